/*
 * Checks files against an MD5 checksum file, and drives the pscp and plink tools as child
 * processes to copy a file to a reader or run one command on it as root. Each run starts the tool
 * with redirected streams and opens a Console_Form on its own thread, which receives every output
 * chunk through DataReceived. Standard output is read asynchronously in 1024-byte chunks, and each
 * chunk is matched against known prompts: host-key questions go to the user in a message box,
 * password prompts are answered, and plink gets the stored command once a shell appears. A
 * one-shot 10-second timer answers a host-key prompt that never showed up as text. The calling
 * thread blocks until the tool exits and then raises ProcessComplete with the last status text.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Timers;
using Timer = System.Timers.Timer;

namespace Dashboard
{
    public static class Md5sum
    {
        /// <summary>
        /// Hashes the whole file and returns 32 lowercase hex characters, two per byte through
        /// "x2"; for example, the byte 0x0a becomes "0a".
        /// </summary>
        public static string GetMd5sum(string file_name)
        {
            // The hash and the file are released when reading fails too.
            using (MD5 md5 = System.Security.Cryptography.MD5.Create())
            using (Stream stream = new StreamReader(file_name).BaseStream)
            {
                byte[] calcChecksum = md5.ComputeHash(stream);
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < calcChecksum.Length; i++)
                    sb.Append(calcChecksum[i].ToString("x2"));
                return sb.ToString();
            }
        }

        /// <summary>
        /// Returns false when either file is missing. Otherwise the first line of md5_file is cut
        /// at its first space, as in "hash  name", and the hash part is compared with the computed
        /// one.
        /// </summary>
        public static bool VerifyMd5sum(string file_name, string md5_file)
        {
            if (File.Exists(file_name) && File.Exists(md5_file))
            {
                StreamReader reader = new StreamReader(md5_file);
                string md5sum_file = reader.ReadLine();
                reader.Close();
                // An empty checksum file matches no file.
                string MD5ReadFromFile = (md5sum_file ?? string.Empty).Split(' ')[0];
                string MD5Calculated = Md5sum.GetMd5sum(file_name);
                // The comparison is exact and case-sensitive, and GetMd5sum gives lowercase hex,
                // so a checksum file written in uppercase never matches.
                if (MD5ReadFromFile == MD5Calculated)
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Uploads LocalFile to the reader with pscp. Both public fields must be set before UploadFile
    /// is called.
    /// </summary>
    public class PlinkSCP
    {
        Process ssh_process = new Process();
        string status = string.Empty;
        /// <summary>
        /// One-shot after AutoReset is cleared in UploadFile. The prompt handlers stop it, so it
        /// fires only if no handled prompt arrives within 10 seconds.
        /// </summary>
        Timer ConnectTimer = new Timer(10000);
        string Command = string.Empty;

        public string LocalFile = string.Empty;
        /// <summary>
        /// Written after "root@" in the pscp arguments, so it has to carry the host and the remote
        /// path in pscp's host:path form.
        /// </summary>
        public string RemoteFile = string.Empty;
        Console_Form console_form = new Console_Form();

        public event DataReceivedDelegate DataReceived;
        public event ProcessCompleteDelegate ProcessComplete;
        public delegate void DataReceivedDelegate(string data);
        public delegate void ProcessCompleteDelegate(string status);

        public PlinkSCP()
        {

        }

        /// <summary>
        /// The path is relative, so this checks the current working folder, which is also where
        /// Path.GetFullPath looks when the upload starts.
        /// </summary>
        public bool TestPlink()
        {
            if (File.Exists("pscp.exe"))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Runs a message loop for the console form on its own thread, so the form keeps responding
        /// while UploadFile blocks in WaitForExit.
        /// </summary>
        void StartForm(object form)
        {
            Application.Run((Form)form);
        }

        public void UploadFile()
        {
            // When either field is empty, nothing is started and ProcessComplete is not raised.
            if ((LocalFile != string.Empty) & (RemoteFile != string.Empty))
            {
                ssh_process = new Process();
                // A full path, so that Mono runs the tool from the working folder as Windows does.
                ssh_process.StartInfo.FileName = Path.GetFullPath("pscp.exe");
                // Double quotes are removed from both values so they cannot end the quoting and
                // add arguments. For example, a"b becomes "ab".
                ssh_process.StartInfo.Arguments = "\"" + LocalFile.Replace("\"", "") + "\" \"root@" + RemoteFile.Replace("\"", "") + "\"";
                ssh_process.StartInfo.UseShellExecute = false;
                ssh_process.StartInfo.RedirectStandardInput = true;
                ssh_process.StartInfo.RedirectStandardOutput = true;
                ssh_process.StartInfo.RedirectStandardError = true;
                ssh_process.StartInfo.CreateNoWindow = true;

                console_form = new Console_Form();

                DataReceived += console_form.AddText;

                Thread t = new Thread(StartForm);
                t.Start(console_form);

                ssh_process.Start();

                StateObject so = new StateObject();
                so.workProcess = ssh_process;
                // Starts the read loop. Each ReadCallBack issues the next read, so output keeps
                // flowing while this thread waits.
                ssh_process.StandardOutput.BaseStream.BeginRead(so.buffer, 0, StateObject.BufferSize, new AsyncCallback(ReadCallBack), so);

                ConnectTimer.Elapsed += new ElapsedEventHandler(ConnectTimer_Elapsed);
                ConnectTimer.AutoReset = false;
                ConnectTimer.Start();

                // Blocks the caller until pscp exits, however that exit comes about.
                ssh_process.WaitForExit();
                if (ProcessComplete != null)
                {
                    // An empty status means no output chunk was handled before the exit, and this
                    // is reported as a timeout.
                    if (status == string.Empty)
                    {
                        status = "Process timed out!";
                    }
                    ProcessComplete(status);
                }
            }
        }

        void ConnectTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // No password prompt yet: pscp may be waiting on an unknown or changed host key, which
            // is accepted only when the user says so; else Return cancels the connection.
            ssh_process.StandardInput.WriteLine(PlinkSSH.AcceptHostKey(PlinkSSH.NoPasswordPrompt) ? "y" : "");
        }

        /// <summary>
        /// Carries the process and the read buffer from one asynchronous read to the next. The same
        /// buffer is used for every read.
        /// </summary>
        public class StateObject
        {
            public const int BufferSize = 1024;

            public Process workProcess;
            public byte[] buffer = new byte[BufferSize];
            public StringBuilder sb = new StringBuilder();
        }

        /// <summary>
        /// Runs on a thread-pool thread. It ends the read, decodes the bytes as ASCII, handles the
        /// chunk, and then starts the next read. A read of zero bytes means the stream has ended,
        /// so the loop stops, and any exception is logged and also stops it.
        /// </summary>
        public void ReadCallBack(IAsyncResult ar)
        {
            StateObject state = (StateObject)ar.AsyncState;
            try
            {
                int bytesRead = state.workProcess.StandardOutput.BaseStream.EndRead(ar);

                if (bytesRead > 0)
                {
                    string data = Encoding.ASCII.GetString(state.buffer, 0, bytesRead);
                    data.Trim('\n');
                    Process_SSH_Data(data);
                    state.workProcess.StandardOutput.BaseStream.BeginRead(state.buffer, 0, StateObject.BufferSize, new AsyncCallback(ReadCallBack), state);
                }
            }
            catch (Exception e)
            {
                ExceptionLogger.logger.LogExceiption(e);
            }
        }

        /// <summary>
        /// Each chunk goes to DataReceived subscribers first and is then matched on its own against
        /// the prompts, in order. The first match sets status and returns.
        /// </summary>
        void Process_SSH_Data(string data)
        {
            if (DataReceived != null)
            {
                DataReceived(data);
            }

            if (data == null)
                return;

                //Plink
                if (data.Contains("Store key in cache? (y/n)"))
                {
                    // Connects once without storing the key, only when the user accepts it.
                    ConnectTimer.Stop();
                    ssh_process.StandardInput.WriteLine(PlinkSSH.AcceptHostKey(data) ? "n" : "");
                    status = "Store key in cache?";
                    return;
                }

                if (data.Contains("Are you sure you want to continue connecting (yes/no)?"))
                {
                    ConnectTimer.Stop();
                    ssh_process.StandardInput.WriteLine(PlinkSSH.AcceptHostKey(data) ? "yes" : "no");
                    status = "Are you sure you want to continue connecting";
                    return;
                }

                if (data.Contains("Password:"))
                {
                    ConnectTimer.Stop();
                    status = "Password";
                    // Sends the password line as soon as the prompt is seen, without the delay
                    // used by PlinkSSH.
                    ssh_process.StandardInput.WriteLine("<ssh-password>");
                    return;
                }

                if (data.Contains("logout"))
                {
                    status = "logout";
                    // Closing the handle here ends the read loop, since the next EndRead or
                    // BeginRead fails and is logged.
                    ssh_process.Close();
                    return;
                }

                // pscp prints a percentage as it copies, so "100%" marks the end of the transfer
                // and closes the console form.
                if (data.Contains("100%"))
                {
                    status = "File sending completed!";
                    console_form.CloseForm(true);
                    return;
                }
                else
                {
                    // Any unmatched chunk becomes the status, so ProcessComplete reports the last
                    // such output, such as an error line.
                    status = data;
                }
            
        }
    }

    /// <summary>
    /// Opens a plink SSH session to a reader as root, writes one command when a shell appears, and
    /// ends when the reader logs out or restarts.
    /// </summary>
    public class PlinkSSH
    {
        Process ssh_process = new Process();
        string status = string.Empty;
        Timer ConnectTimer = new Timer(10000);
        /// <summary>
        /// Delays the password by 500 ms after the prompt is seen. It is started only by the
        /// "Password:" handler.
        /// </summary>
        Timer PasswordTimer = new Timer(500);
        string Command = string.Empty;

        Console_Form console_form = new Console_Form();

        public event DataReceivedDelegate DataReceived;
        public event ProcessCompleteDelegate ProcessComplete;
        public delegate void DataReceivedDelegate(string data);
        public delegate void ProcessCompleteDelegate(string status);

        public PlinkSSH()
        {

        }

        public bool TestPlink()
        {
            if (File.Exists("plink.exe"))
            {
                return true;
            }
            else
                return false;
        }

        void StartForm(object form)
        {
            Application.Run((Form)form);
        }

        /// <summary>
        /// Blocks until plink exits and then raises ProcessComplete with the status set by the
        /// output handler. Quotes are removed from ReaderIP so it cannot add arguments.
        /// </summary>
        public void ConnectSSH(string ReaderIP, string command)
        {
            Command = command;

            ssh_process = new Process();
            // A full path, so that Mono runs the tool from the working folder as Windows does.
            ssh_process.StartInfo.FileName = Path.GetFullPath("plink.exe");
            ssh_process.StartInfo.Arguments = "-ssh \"root@" + ReaderIP.ToString().Replace("\"", "") + "\"";
            ssh_process.StartInfo.UseShellExecute = false;
            ssh_process.StartInfo.RedirectStandardInput = true;
            ssh_process.StartInfo.RedirectStandardOutput = true;
            ssh_process.StartInfo.RedirectStandardError = true;
            ssh_process.StartInfo.CreateNoWindow = true;

            console_form = new Console_Form();

            DataReceived += console_form.AddText;

            Thread t = new Thread(StartForm);
            t.Start(console_form);

            ssh_process.Start();

            StateObject so = new StateObject();
            so.workProcess = ssh_process;
            ssh_process.StandardOutput.BaseStream.BeginRead(so.buffer, 0, StateObject.BufferSize, new AsyncCallback(ReadCallBack), so);

            ConnectTimer.Elapsed += new ElapsedEventHandler(ConnectTimer_Elapsed);
            ConnectTimer.AutoReset = false;
            ConnectTimer.Start();

            PasswordTimer.Elapsed += new ElapsedEventHandler(PasswordTimer_Elapsed);
            // The handler is attached here, but the timer starts only when a password prompt
            // arrives.
            PasswordTimer.AutoReset = false;

            ssh_process.WaitForExit();
            if (ProcessComplete != null)
            {
                ProcessComplete(status);
            }
        }

        /// <summary>
        /// Fires once, 500 ms after the "Password:" prompt, on a timer thread.
        /// </summary>
        void PasswordTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            PasswordTimer.Stop();
            ssh_process.StandardInput.WriteLine("<ssh-password>");
        }

        void ConnectTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // No password prompt yet: plink may be waiting on an unknown or changed host key, which
            // is accepted only when the user says so; else Return cancels the connection.
            ssh_process.StandardInput.WriteLine(AcceptHostKey(NoPasswordPrompt) ? "y" : "");
        }

        /// <summary>
        /// Shown when ConnectTimer fires. The ten seconds in the text match that timer's interval.
        /// </summary>
        internal const string NoPasswordPrompt = "The reader did not ask for a password within 10 seconds: its host key may be unknown or changed. Accept the reader's host key?";

        /// <summary>
        /// An unknown or changed host key is accepted only when the user says so.
        /// </summary>
        internal static bool AcceptHostKey(string prompt)
        {
            // Blocks the calling thread until the user answers, which is a timer thread or the
            // read-callback thread, so no output is handled meanwhile. Only Yes returns true.
            return MessageBox.Show(prompt, "Reader host key", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
        }

        public class StateObject
        {
            public const int BufferSize = 1024;

            public Process workProcess;
            public byte[] buffer = new byte[BufferSize];
            public StringBuilder sb = new StringBuilder();
        }

        public void ReadCallBack(IAsyncResult ar)
        {
            StateObject state = (StateObject)ar.AsyncState;
            try
            {
                int bytesRead = state.workProcess.StandardOutput.BaseStream.EndRead(ar);

                if (bytesRead > 0)
                {
                    string data = Encoding.ASCII.GetString(state.buffer, 0, bytesRead);
                    data.Trim('\n');
                    Process_SSH_Data(data);
                    state.workProcess.StandardOutput.BaseStream.BeginRead(state.buffer, 0, StateObject.BufferSize, new AsyncCallback(ReadCallBack), state);
                }
            }
            catch (Exception e)
            {
                ExceptionLogger.logger.LogExceiption(e);
            }
        }
        /// <summary>
        /// Set on the first shell prompt and never cleared, so each instance writes its command at
        /// most once.
        /// </summary>
        bool command_written = false;
        void Process_SSH_Data(string data)
        {
            if (DataReceived != null)
            {
                DataReceived(data);
            }

            if (data == null)
                return;

                //Plink
                if (data.Contains("Store key in cache? (y/n)"))
                {
                    ConnectTimer.Stop();
                    ssh_process.StandardInput.WriteLine(AcceptHostKey(data) ? "y" : "");
                    status = "Store key in cache?";
                }

                if (data.Contains("Are you sure you want to continue connecting (yes/no)?"))
                {
                    ConnectTimer.Stop();
                    ssh_process.StandardInput.WriteLine(AcceptHostKey(data) ? "yes" : "no");
                    status = "Are you sure you want to continue connecting";
                    return;
                }

                if (data.Contains("Password:"))
                {
                    ConnectTimer.Stop();
                    status = "Password";
                    PasswordTimer.Start();
                    return;
                }

                // Either the login banner or a "#" root prompt shows a ready shell. Once the
                // command has been written, a banner chunk skips the remaining checks because of
                // the else-if chain.
                if (data.Contains("Last login:"))
                {
                    ConnectTimer.Stop();
                    PasswordTimer.Stop();
                    if (!command_written)
                    {
                        ssh_process.StandardInput.WriteLine(Command);
                        command_written = true;
                        status = "Command done!";
                        return;
                    }
                }
                else if (data.Contains("#"))
                {
                    if (!command_written)
                    {
                        ssh_process.StandardInput.WriteLine(Command);
                        command_written = true;
                        status = "Command done!";
                        return;
                    }
                }
                else if (data.Contains("logout"))
                {
                    // Ends the session from the local side and closes the console form, which lets
                    // ConnectSSH's WaitForExit return.
                    ssh_process.Close();
                    console_form.CloseForm(true);
                    return;
                }
                else if (data.Trim(new char[] {'\r', '\n'}) == "Restarting!")
                {
                    status = "Patching done! Restarting!";
                    Thread.Sleep(100);
                    // Killing plink makes WaitForExit return, and ProcessComplete then reports
                    // "Patching done! Restarting!".
                    ssh_process.Kill();
                    console_form.CloseForm(true);
                }
        }

        /// <summary>
        /// Sends "exit" to the remote shell. Its "logout" reply then closes the session through
        /// Process_SSH_Data.
        /// </summary>
        public void CloseSSH()
        {
            ssh_process.StandardInput.WriteLine("exit");
        }

    }
}
