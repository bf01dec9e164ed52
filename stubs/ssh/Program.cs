// Stand-in for the PuTTY tools plink.exe and pscp.exe (outside programs that are not here). The
// same exe acts as plink or pscp by its file name. Instead of a network, "root@<ip>" names the
// reader stand-in's root folder, $DASHBOARD_STANDINS/readers/<ip>; nothing outside it is touched.
//   plink -ssh "root@<ip>"            asks a password, then runs one command line there
//   pscp "<local>" "root@<ip>:<path>" asks a password, then copies the file there
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

static class Program
{
    static string Root(string target)
    {
        string ip = target.Split('@')[1].Split(':')[0];
        string standins = Environment.GetEnvironmentVariable("DASHBOARD_STANDINS") ?? "/tmp/dashboard-standins";
        return Path.GetFullPath(Path.Combine(standins, "readers", ip));
    }

    static string Inside(string root, string cwd, string path)
    {
        string full = Path.GetFullPath(path.StartsWith("/") ? root + path : root + cwd + path);
        if (!full.StartsWith(root)) throw new InvalidOperationException("outside the reader: " + path);
        return full;
    }

    static int Main(string[] args)
    {
        string[] targets = args.Where(a => a.Contains("root@")).ToArray();
        Console.Write("Password: ");
        Console.Out.Flush();
        Console.ReadLine();
        if (Path.GetFileNameWithoutExtension(Environment.GetCommandLineArgs()[0]).ToLower() == "pscp")
        {
            string local = args.First(a => !a.Contains("root@"));
            string remote = Inside(Root(targets[0]), "/", targets[0].Substring(targets[0].IndexOf(':') + 1));
            Directory.CreateDirectory(Path.GetDirectoryName(remote));
            File.Copy(local, remote, true);
            Console.WriteLine(Path.GetFileName(local) + " | " + new FileInfo(local).Length / 1024 + " kB | 100%");
            Console.Out.Flush();
            // As the real tool does, close the connection a moment after the last progress line.
            System.Threading.Thread.Sleep(300);
            return 0;
        }
        string root = Root(targets[0]);
        Console.WriteLine("Last login: " + DateTime.Now.ToString("ddd MMM d HH:mm:ss yyyy"));
        Console.Write("# ");
        Console.Out.Flush();
        string cwd = "/";
        foreach (string command in (Console.ReadLine() ?? "exit").Split(';').Select(c => c.Trim()))
        {
            string[] words = command.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            string name = Path.GetFileName(words[0]);
            if (name == "cd") cwd = Inside(root, cwd, words.Length > 1 ? words[1] : "/").Substring(root.Length) + "/";
            else if (name == "echo") Console.WriteLine(string.Join(" ", words.Skip(1)));
            else if (name == "head") Console.WriteLine(string.Join("\n", File.ReadLines(Inside(root, cwd, words[1])).Take(10)));
            else if (name == "tar")
            {
                string archive = Inside(root, cwd, words[2]);
                Process tar = Process.Start(new ProcessStartInfo("tar", "-xzf \"" + archive + "\" -C \"" + root + cwd + "\" --no-same-owner") { UseShellExecute = false });
                tar.WaitForExit();
            }
            else if (name == "exit")
            {
                Console.WriteLine("logout");
                return 0;
            }
            Console.Out.Flush();
            System.Threading.Thread.Sleep(200);
        }
        Console.WriteLine("logout");
        return 0;
    }
}
