using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Dashboard
{
    public partial class Check_updates_form : Form
    {
        /// <summary>
        /// Used for the remote version file and the remote changelog.
        /// </summary>
        private FTP ftp = new FTP();
        private NetworkCredential network_credentials = new NetworkCredential("files", "PASSWORD_PLACEHOLDER");
        private string webversion = String.Empty;

        public Check_updates_form()
        {
            InitializeComponent();
        }

        public delegate void UpdateAvailableDelegate(string version);

        public event UpdateAvailableDelegate UpdateAvailable;

        public void Check_For_Updates()
        {
            webversion = ftp.Get_Web_TextFile(MainClass.Main_Form.RemoteVersion, network_credentials);
            if (MainClass.Main_Form.Version != webversion && webversion != String.Empty)   //If version on the web is different from the local version
            {
                long web_val = GetIntVersion(webversion);
                long local_val = GetIntVersion(MainClass.Main_Form.Version);
                if (web_val > local_val && UpdateAvailable != null)
                {
                    UpdateAvailable(webversion);
                }
            }
        }

        private void Check_updates_form_Load(object sender, EventArgs e)
        {
            try
            {
                MainClass.Main_Form.Cursor = Cursors.WaitCursor;
                // Reuses the version from Check_For_Updates and asks the server only if none is
                // held; an empty answer selects the server-error branch.
                if (webversion == String.Empty)
                {
                    webversion = ftp.Get_Web_TextFile(MainClass.Main_Form.RemoteVersion, network_credentials);
                }

                LBL_NewVersion.Text = webversion;
                LBL_CurrentVersion.Text = MainClass.Main_Form.Version;

                if (MainClass.Main_Form.Version == webversion)  //If version on the web is the same as the local version
                {
                    LBL_NewVersionStatus.Text = "Program is up to date, web version:";
                    BTN_Update.Text = "Close";

                    LoadLocalReleaseNotes();
                }
                else if (webversion == String.Empty)    //If we can't get a response from the server (Or no internet connection is available)
                {
                    LBL_NewVersionStatus.Text = "Could not get a response from the server:";
                    MessageBox.Show("Unable to connect to server. Check your internet connection!");
                    BTN_Update.Text = "Close";
                }
                else    //There's a version on the web, check if it's older or newer than the local version
                {
                    long web_val = GetIntVersion(webversion);
                    long local_val = GetIntVersion(MainClass.Main_Form.Version);

                    // A remote version that is older, or that parses to 0, is treated as up to
                    // date.
                    if (web_val > local_val)    //If local version is older
                    {
                        LBL_NewVersionStatus.Text = "A newer version of Dashboard is available:";
                        BTN_Update.Text = "Update";

                        string release_notes = ftp.Get_Web_TextFile(MainClass.Main_Form.RemoteChangelog, network_credentials);
                        RTB_ReleaseNotes.Text += release_notes;
                    }
                    else    //If local version is not older
                    {
                        LBL_NewVersionStatus.Text = "Program is up to date, web version:";
                        BTN_Update.Text = "Close";

                        LoadLocalReleaseNotes();
                    }
                }
            }
            catch (Exception error) {
                ExceptionLogger.logger.LogExceiption(error);
                MessageBox.Show("Unable to connect to server. Check your internet connection!");
                MainClass.Main_Form.Cursor = Cursors.Arrow;
                return;
            }
            MainClass.Main_Form.Cursor = Cursors.Arrow;
        }

        //This function spli the version string (X.Y.Z.U) and return an integer value for comparison;
        //each part has 16 bits of its own, as in an assembly version, so a part of 10 or more keeps its order
        private long GetIntVersion(string version_str) {

            string[] version = version_str.Split('.');
            long val = 0;

            if (version.Length == 4)
            {
                int major = 0, minor = 0, build = 0, revision = 0;
                Int32.TryParse(version[0], out major);
                Int32.TryParse(version[1], out minor);
                Int32.TryParse(version[2], out build);
                Int32.TryParse(version[3], out revision);

                val = ((long)major << 48) + ((long)minor << 32) + ((long)build << 16) + revision;
            }

            return val;
        }

        //This function download the latest release notes and writes them into the local release_notes.txt
        private void LoadLocalReleaseNotes() {
            // Despite its name, this fetches the remote changelog, shows it, and overwrites the
            // file at Changelog_Path with it.
            string release_notes = ftp.Get_Web_TextFile(MainClass.Main_Form.RemoteChangelog, network_credentials);
            RTB_ReleaseNotes.Text += release_notes;

            StreamWriter sw = new StreamWriter(MainClass.Main_Form.Changelog_Path);
            sw.WriteLine(release_notes);
            sw.Close();
        }

        private void BTN_Update_Click(object sender, EventArgs e)
        {
            // The "runas" verb asks Windows for elevation and needs UseShellExecute set to true.
            // If the start throws, for instance when elevation is declined, the error is logged
            // and shown and the application keeps running; otherwise it exits.
            if (BTN_Update.Text == "Update")
            {
                try
                {
                    ExceptionLogger.logger.DeleteLog();
                    Process.Start(new ProcessStartInfo
                    {
                        UseShellExecute = true,
                        WorkingDirectory = Environment.CurrentDirectory,
                        FileName = MainClass.Main_Form.UpdateProgram_file,
                        Verb = "runas"
                    });

                    Application.Exit();
                }
                catch (Exception error)
                {
                    ExceptionLogger.logger.LogExceiption(error);
                    MessageBox.Show(error.Message);
                }
            }
            else
            {
                Close();
            }
        }

        private void ftp_ErrorReceived(string message)
        {
            MessageBox.Show(message);
        }
    }
}
