/*
 * Lists the reader's FTP root and downloads chosen files into a local folder. On Load, the form
 * sends an anonymous FTP directory-details request and adds the name of each non-folder entry to
 * the list box. Both buttons pass a list (the selected items or all of them) to Download. Download
 * builds remote/local path pairs, opens a Process_Status window, wires the FTP progress events to
 * it and starts the transfer on a worker thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace Dashboard
{
    /// <summary>
    /// Lists the files in the Elite reader's FTP root and downloads the selected ones, or all,
    /// into a folder named after the reader in the user folder.
    /// </summary>
    public partial class DownloadFiles : Form
    {
        private string readerIP;
        private string localFolder;
        private NetworkCredential anonymous = new NetworkCredential("anonymous", "anonymous@test.com");

        public DownloadFiles(string readerName, string readerIP)
        {
            InitializeComponent();
            this.readerIP = readerIP;
            // The reader name is appended directly, with no separator inserted between it and
            // AppDataFolder.
            localFolder = MainClass.Main_Form.AppDataFolder + readerName;
            Text = "Download records - " + readerName;
        }

        private void DownloadFiles_Load(object sender, EventArgs e)
        {
            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + readerIP + "/");
                request.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
                request.Credentials = anonymous;
                using (StreamReader reader = new StreamReader(request.GetResponse().GetResponseStream()))
                {
                    while (!reader.EndOfStream)
                    {
                        // Unix listing: folders start with "d", the name is the last field.
                        string[] fields = reader.ReadLine().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        // More than eight fields fits an ls -l style line (permissions, links,
                        // owner, group, size, three date parts, name), so short lines such as a
                        // "total" header are skipped.
                        if (fields.Length > 8 && !fields[0].StartsWith("d"))
                        {
                            LB_Files.Items.Add(fields[fields.Length - 1]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any connection or listing failure is logged and shown, and the list keeps
                // whatever entries were added before the failure.
                ExceptionLogger.logger.LogExceiption(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void BTN_DownloadSelected_Click(object sender, EventArgs e)
        {
            Download(LB_Files.SelectedItems);
        }

        private void BTN_DownloadAll_Click(object sender, EventArgs e)
        {
            Download(LB_Files.Items);
        }

        private void Download(System.Collections.IList files)
        {
            // CreateDirectory does nothing if the folder already exists.
            Directory.CreateDirectory(localFolder);
            List<FtpDownloadFiles> downloads_list = new List<FtpDownloadFiles>();
            foreach (string file in files)
            {
                // For a file a.txt, this pairs readerIP/a.txt with a.txt inside localFolder.
                downloads_list.Add(new FtpDownloadFiles { ReomoteFile = readerIP + "/" + file, LocalFile = Path.Combine(localFolder, file) });
            }
            Process_Status ps = new Process_Status();
            ps.Show();
            ps.SetStatusLabel("Downloading files");
            FTP ftp = new FTP();
            ftp.network_credential = anonymous;
            // The handlers are attached before the thread starts, so no event from the transfer
            // can fire before they are in place.
            ftp.BinaryReadStep += new FTP.BinaryReadStepDelegate(ps.ProgressBarStep);
            ftp.GotFileLength += new FTP.GotFileLengthDelegate(ps.SetProgressBarMax);
            ftp.TransferComplete += new FTP.TransferCompleteDelegate(ps.ProcessComplete);
            // The list is passed as the thread's start argument, and Download returns at once
            // while the transfer goes on.
            new Thread(ftp.Get_Binary_Files).Start(downloads_list);
        }
    }
}
