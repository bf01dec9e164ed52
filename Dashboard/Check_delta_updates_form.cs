/*
 * Checks a remote FTP changelog for a newer Delta firmware version, reports it to subscribers, and
 * lets the user download the files. Check_For_Updates fills web_change_log, webversion and
 * localversion. The Load handler reads those fields, so it sees only their defaults unless
 * Check_For_Updates ran first. It then picks one of three states (up to date, no server reply,
 * newer version) and builds downloads_list. The button's text holds that state: "Download" starts
 * a background FTP transfer of downloads_list, and any other text closes the form. When the
 * transfer ends, the local changelog is reread to confirm the version.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.Threading;
using System.IO;

namespace Dashboard
{
    public partial class Check_delta_updates_form : Form
    {

        /// <summary>
        /// Raised with the remote version string in two cases: when a newer version exists, or,
        /// with equal versions, when a local image or patch fails its MD5 check.
        /// </summary>
        public delegate void UpdateAvailableDelegate(string version);
        public event UpdateAvailableDelegate UpdateAvailable;

        /// <summary>
        /// Used only to fetch the remote changelog text; downloads use a separate FTP instance
        /// wired to a progress window.
        /// </summary>
        FTP ftp = new FTP();
        NetworkCredential network_credentials = new NetworkCredential("ftp_user", "FTP_PASSWORD_PLACEHOLDER");

        string webversion = string.Empty;
        string web_change_log = string.Empty;
        string localversion = "v0.0.0.0";

        /// <summary>
        /// Files to fetch, filled by the Load handler and handed to the download thread.
        /// </summary>
        List<FtpDownloadFiles> downloads_list = new List<FtpDownloadFiles>();

        public Check_delta_updates_form()
        {
            InitializeComponent();
        }

        public void Check_For_Updates()
        {
            // Get Remote Version
            web_change_log = ftp.Get_Web_TextFile(MainClass.Main_Form.RemoteDeltaChangelog, network_credentials);
            webversion = web_change_log.Split('\n')[0];

            string[] web_ver = webversion.Split(' ');
            if (web_ver.Length > 1) webversion = web_ver[1];

            // Get Local Version
            GetLocalVersion(MainClass.Main_Form.LocalDeltaChangelog);

            // Only unequal, non-empty versions are compared numerically; an older remote version
            // raises nothing.
            if ((localversion != webversion)&&(webversion!=string.Empty))
            {

                long iweb_ver = GetIntVersion(webversion);
                long ilocal_ver = GetIntVersion(localversion);

                if (iweb_ver > ilocal_ver)
                {
                    if (UpdateAvailable != null)
                        UpdateAvailable(webversion);
                }

            }
            else //if versions are equal, verify image intregrity
            {
                // Equal versions, or an empty remote version, lead here: a failed MD5 check of
                // either the image or the patch still reports an update so the files can be
                // fetched again.
                if (!Md5sum.VerifyMd5sum(MainClass.Main_Form.LocalDeltaImage, MainClass.Main_Form.LocalDeltaImageMd5)
                    || !Md5sum.VerifyMd5sum(MainClass.Main_Form.LocalDeltaPatch, MainClass.Main_Form.LocalDeltaPatchMd5))
                {
                    if (UpdateAvailable != null)
                        UpdateAvailable(webversion);
                }
            }
        }

        /// <summary>
        /// Reads the first line of the local changelog, keeps its second word as in the remote
        /// case, stores it in localversion and returns it; if the file is absent, the previous
        /// value stays.
        /// </summary>
        private string GetLocalVersion(string changelog_path)
        {
            if (File.Exists(changelog_path))
            {
                StreamReader sr = new StreamReader(changelog_path);
                localversion = sr.ReadLine();
                string[] loc_ver = localversion.Split(' ');

                if (loc_ver.Length > 1) localversion = loc_ver[1];

                sr.Close();
            }
            return localversion;
        }

        private void Check_delta_updates_form_Load(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is reset both in the catch and after it, so it returns to the
                // arrow on every path.
                MainClass.Main_Form.Cursor = Cursors.WaitCursor;
                // Fallback parse of the cached changelog text, done the same way as in
                // Check_For_Updates.
                if (webversion == string.Empty)
                {
                    webversion = web_change_log.Split('\n')[0];

                    string[] web_ver = webversion.Split(' ');
                    if (web_ver.Length > 1) webversion = web_ver[1];
                }
                LBL_NewVersion.Text = webversion;
                LBL_CurrentVersion.Text = localversion;

                // Equal versions: the button becomes Close unless an MD5 check below fails.
                if(localversion==webversion)
                {
                    LBL_NewVersionStatus.Text = "Delta firmware is up to date, web version:";
                    BTN_Update.Text = "Close";
                    LoadLocalReleaseNotes();

                    // Each failed check queues the file together with its MD5 file, and the
                    // Download label makes the button start the transfer.
                    if (!Md5sum.VerifyMd5sum(MainClass.Main_Form.LocalDeltaImage, MainClass.Main_Form.LocalDeltaImageMd5))
                    {
                        LBL_NewVersionStatus.Text = "Md5 sum mismatch, re-download the files!:";
                        BTN_Update.Text = "Download";

                        FtpDownloadFiles item = new FtpDownloadFiles();
                        item.LocalFile = MainClass.Main_Form.LocalDeltaImage;
                        item.ReomoteFile = MainClass.Main_Form.RemoteDeltaImage;
                        downloads_list.Add(item);

                        item = new FtpDownloadFiles();
                        item.LocalFile = MainClass.Main_Form.LocalDeltaImageMd5;
                        item.ReomoteFile = MainClass.Main_Form.RemoteDeltaImageMd5;
                        downloads_list.Add(item);
                    }
                    if (!Md5sum.VerifyMd5sum(MainClass.Main_Form.LocalDeltaPatch, MainClass.Main_Form.LocalDeltaPatchMd5))
                    {
                        LBL_NewVersionStatus.Text = "Md5 sum mismatch, re-download the files!:";
                        BTN_Update.Text = "Download";

                        FtpDownloadFiles item = new FtpDownloadFiles();
                        item.LocalFile = MainClass.Main_Form.LocalDeltaPatch;
                        item.ReomoteFile = MainClass.Main_Form.RemoteDeltaPatch;
                        downloads_list.Add(item);

                        item = new FtpDownloadFiles();
                        item.LocalFile = MainClass.Main_Form.LocalDeltaPatchMd5;
                        item.ReomoteFile = MainClass.Main_Form.RemoteDeltaPatchMd5;
                        downloads_list.Add(item);
                    }

                }
                else if(webversion==string.Empty)
                {
                    LBL_NewVersionStatus.Text = "Could not get a response from the server:";
                    System.Windows.Forms.MessageBox.Show("Unable to connect to server. Check your internet connection!");
                    BTN_Update.Text = "Close";
                }
                else
                {
                    long iweb_ver = GetIntVersion(webversion);
                    long ilocal_ver = GetIntVersion(localversion);

                    if (iweb_ver > ilocal_ver)
                    {
                        LBL_NewVersionStatus.Text = "A newer Delta image is available:";
                        BTN_Update.Text = "Download";
                        RTB_ReleaseNotes.Text += web_change_log;

                        // The list is replaced, not appended; the changelog comes last, and
                        // ftp_TransferComplete rereads it to confirm the new version.
                        downloads_list = new List<FtpDownloadFiles>()
                        {
                            new FtpDownloadFiles(){LocalFile = MainClass.Main_Form.LocalDeltaPatch,ReomoteFile = MainClass.Main_Form.RemoteDeltaPatch},
                            new FtpDownloadFiles(){LocalFile = MainClass.Main_Form.LocalDeltaPatchMd5,ReomoteFile = MainClass.Main_Form.RemoteDeltaPatchMd5},
                            new FtpDownloadFiles(){LocalFile = MainClass.Main_Form.LocalDeltaImage,ReomoteFile = MainClass.Main_Form.RemoteDeltaImage},
                            new FtpDownloadFiles(){LocalFile = MainClass.Main_Form.LocalDeltaImageMd5,ReomoteFile = MainClass.Main_Form.RemoteDeltaImageMd5},
                            new FtpDownloadFiles(){LocalFile = MainClass.Main_Form.LocalDeltaChangelog,ReomoteFile = MainClass.Main_Form.RemoteDeltaChangelog},
                        };
                    }
                    else
                    {
                        // Reached when the remote number is not greater, including when a version
                        // string lacks four parts and so counts as 0.
                        LBL_NewVersionStatus.Text = "Delta image is up to date, web version:";
                        BTN_Update.Text = "Close";
                        LoadLocalReleaseNotes();
                    }
                }
            }
            catch(Exception ex)
            {
                // Any error is logged and then shown as a connection problem, whatever its cause.
                ExceptionLogger.logger.LogExceiption(ex);

                System.Windows.Forms.MessageBox.Show("Unable to connect to server. Check your internet connection!");
                MainClass.Main_Form.Cursor = Cursors.Arrow;
            }
            MainClass.Main_Form.Cursor = Cursors.Arrow;
        }

        // Each version part has 16 bits of its own, so a part of 10 or more keeps its order.
        private long GetIntVersion(string version_str)
        {
            string vstr = version_str.TrimStart('v');
            string[] strVals = vstr.Split('.');
            long ver_out = 0;

            if (strVals.Length == 4)
            {
                int v0, v1, v2, v3=0;

                int.TryParse(strVals[0], out v0);
                int.TryParse(strVals[1], out v1);
                int.TryParse(strVals[2], out v2);
                int.TryParse(strVals[3], out v3);

                ver_out = ((long)v0 << 48) + ((long)v1 << 32) + ((long)v2 << 16) + v3;
            }

            return ver_out;
        }

        /// <summary>
        /// Appends the remote changelog text held from Check_For_Updates to the notes box.
        /// </summary>
        private void LoadLocalReleaseNotes()
        {
            RTB_ReleaseNotes.Text += web_change_log;
        }

        private void BTN_Update_Click(object sender, EventArgs e)
        {
            // The button's text, set in the Load handler or after a transfer, decides between
            // downloading and closing.
            if (BTN_Update.Text == "Download")
                DownloadFTP_Files(downloads_list);
            else
                this.Close();
        }

        /// <summary>
        /// Progress window for the current download, kept so the completion handler can parent its
        /// message box to it.
        /// </summary>
        Process_Status ps;
        private bool DownloadFTP_Files(List<FtpDownloadFiles> downloads_list)
        {
            try
            {
                ps = new Process_Status();
                ps.Show();

                FTP ftp = new FTP();
                ftp.BinaryReadStep += new FTP.BinaryReadStepDelegate(ps.ProgressBarStep);
                ftp.GotFileLength += new FTP.GotFileLengthDelegate(ps.SetProgressBarMax);
                // Multicast handlers run in the order added, so the version check and message box
                // in ftp_TransferComplete come before ps.ProcessComplete.
                ftp.TransferComplete += new FTP.TransferCompleteDelegate(ftp_TransferComplete);
                ftp.TransferComplete += new FTP.TransferCompleteDelegate(ps.ProcessComplete);
                ftp.ErrorReceived += new FTP.ErrorReceivedDelegate(ftp_ErrorReceived);

                ps.SetStatusLabel("Downloading file");

                NetworkCredential nc = new NetworkCredential("ftp_user", "FTP_PASSWORD_PLACEHOLDER");
                ftp.network_credential = nc;

                // The transfer runs on its own thread, with the list passed as the thread's start
                // argument, so the form stays responsive.
                Thread tr = new Thread(ftp.Get_Binary_Files);
                tr.Start(downloads_list);

                // True only means the thread started; the outcome arrives later through
                // TransferComplete or ErrorReceived.
                return true;
            }
            catch(Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Controls are changed through InvokeFunctions because this handler is tied to the
        /// transfer running on a separate thread.
        /// </summary>
        private void ftp_TransferComplete(bool transfer_sucsess)
        {
            if (transfer_sucsess)
            {
                // verify the files has new version number
                GetLocalVersion(MainClass.Main_Form.LocalDeltaChangelog);

                // A reread version that matches the expected one means the new changelog is on
                // disk, so the label shows it and the button switches to Close.
                if ((localversion == webversion) || (webversion == string.Empty)) //if versions are equal download went okay
                {
                    InvokeFunctions.SetLabelText(LBL_CurrentVersion, localversion);
                    InvokeFunctions.SetButtonText(BTN_Update, "Close");
                }
                // The success message appears whether or not the version matched.
                InvokeFunctions.ShowMessagebox(ps, "Download successful, run the update or patch command when connected to a Elite reader!");
            }
            else
            {
                InvokeFunctions.ShowMessagebox(ps, "Download failed, try to re-download the files");
            }
        }

        /// <summary>
        /// Shows any FTP error text in a plain message box.
        /// </summary>
        private void ftp_ErrorReceived(string message)
        {
            System.Windows.Forms.MessageBox.Show(message);
        }

    }
}
