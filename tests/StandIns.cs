using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The stand-ins of stubs/ for the tests: update server on 127.0.0.11, Lite reader on
    /// 127.0.0.12, Elite reader on 127.0.0.13, each with its folder under one temporary folder.
    /// </summary>
    public class StandIns : IDisposable
    {
        public const string Server_Address = "127.0.0.11", LiteIP = "127.0.0.12", EliteIP = "127.0.0.13";
        /// <summary>
        /// Resolved two folders above the test output folder.
        /// </summary>
        public static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "stubs"));
        /// <summary>
        /// A new Guid per instance keeps each run's files apart.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "standins-" + Guid.NewGuid().ToString("N"));
        public readonly string ServerFolder;
        public Process Lite, Elite, Server;

        public StandIns()
        {
            // The folder is published through DASHBOARD_STANDINS for whatever reads that variable.
            Environment.SetEnvironmentVariable("DASHBOARD_STANDINS", Folder);
            // Both programs' update server setting points at the stand-in.
            Dashboard.Properties.Settings.Default["UpdateServer"] = Server_Address;
            Dashboard_Update.Properties.Settings.Default["UpdateServer"] = Server_Address;
            ServerFolder = Path.Combine(Folder, "server", "products", "dashboard", "dashboard_32bit");
            Directory.CreateDirectory(ServerFolder);
            Serve("version.txt", "1.0.0.0");
            Serve("changelog.txt", "Dashboard 1.0.0.0 notes");
            Server = Start("update_server.py", Server_Address, Path.Combine(Folder, "server"));
            Lite = Start("reader.py", "lite", LiteIP, ReaderRoot(LiteIP));
            Elite = Start("reader.py", "elite", EliteIP, ReaderRoot(EliteIP));
            // A fixed pause gives the scripts time to start listening before the first test;
            // nothing checks that they are ready.
            Thread.Sleep(1500);
        }

        public string ReaderRoot(string ip)
        {
            return Path.Combine(Folder, "readers", ip);
        }

        public void Serve(string name, string text)
        {
            File.WriteAllText(Path.Combine(ServerFolder, name), text);
        }

        static Process Start(string script, params string[] args)
        {
            Process p = Process.Start(new ProcessStartInfo("/usr/bin/python3", "\"" + Path.Combine(Stubs, script) + "\" " + string.Join(" ", args))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardError = true,
            });
            // Reading stderr asynchronously keeps the redirected pipe drained, so a script that
            // writes a lot cannot block on it.
            p.BeginErrorReadLine();
            return p;
        }

        public static void Antenna(Process reader, string line)
        {
            // Feeds one line to a reader script's standard input, and the flush makes it arrive at
            // once.
            reader.StandardInput.WriteLine(line);
            reader.StandardInput.Flush();
        }

        public void Dispose()
        {
            foreach (Process p in new[] { Lite, Elite, Server })
            {
                // Kill throws InvalidOperationException for a process that has already exited, and
                // that case is ignored.
                try { p.Kill(); } catch (InvalidOperationException) { }
            }
        }
    }

    [CollectionDefinition("stand-ins")]
    public class StandInsCollection : ICollectionFixture<StandIns> { }
}
