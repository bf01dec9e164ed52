/*
 * Updates Dashboard.exe in this program's folder. Once the window is shown, an FTP object is set
 * up to fetch the file from the configured update server into Dashboard.exe.new, and it runs on
 * its own thread. The FTP object's events drive the progress bar and the status label. Only a
 * successful transfer replaces Dashboard.exe, deletes the .new file, starts the new program and
 * quits this one.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace Dashboard_Update
{
    /// <summary>
    /// Downloads the new Dashboard.exe beside this program, puts it in place of the old one only
    /// when the download succeeded, starts it and quits.
    /// </summary>
    public partial class MainForm : Form
    {
        private string program_file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dashboard.exe");
        private FTP ftp = new FTP();

        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            ftp.host_path = Properties.Settings.Default.UpdateServer + "/products/dashboard/dashboard_32bit/Dashboard.exe";
            ftp.local_filepath = program_file + ".new";
            ftp.network_credential = new NetworkCredential("files", "PASSWORD_PLACEHOLDER");
            // All four handlers are attached before the thread starts, so no early event, such as
            // the file length, is raised with nobody listening.
            ftp.GotFileLength += ftp_GotFileLength;
            ftp.BinaryReadStep += ftp_BinaryReadStep;
            ftp.ErrorReceived += ftp_ErrorReceived;
            ftp.TransferComplete += ftp_TransferComplete;
            new Thread(ftp.Get_Binary_File).Start();
        }

        private void ftp_GotFileLength(long size)
        {
            InvokeFunctions.SetProgressBarMax(PB_Download, (int)size);
        }

        private void ftp_BinaryReadStep(long bytes_read)
        {
            InvokeFunctions.SetProgressBarValue(PB_Download, (int)bytes_read);
        }

        private void ftp_ErrorReceived(string message)
        {
            InvokeFunctions.SetLabelText(LBL_Status, "Download failed, Dashboard was not changed: " + message);
        }

        private void ftp_TransferComplete(bool transfer_sucsess)
        {
            // On false nothing is copied or started: Dashboard.exe stays as it was and the window
            // stays open with whatever the error handler wrote.
            if (transfer_sucsess)
            {
                File.Copy(ftp.local_filepath, program_file, true);
                File.Delete(ftp.local_filepath);
                Process.Start(new ProcessStartInfo { FileName = program_file, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = true });
                InvokeFunctions.QuitApp(this);
            }
        }
    }
}
