/*
 * Main window. The constructor builds every data and update path under the user's application-data
 * folder and the update server, loads the saved settings and creates one tab per reader. Load asks
 * for license acceptance once and starts an update check on a separate thread. Menu items add,
 * rename or record the selected reader, and each change is written back to the settings file. That
 * file is saved again on closing, after every reader has been disconnected.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Dashboard
{
    public partial class MainForm : Form
    {
        public string Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        /// <summary>
        /// Ends with a directory separator, so the paths below are built by plain concatenation,
        /// for example AppDataFolder + "settings.dat".
        /// </summary>
        public string AppDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Dashboard") + Path.DirectorySeparatorChar;
        public string Databases_Dir;
        public string Settings_File;
        public string Changelog_Path;
        public SettingsContainer Program_Settings;
        public string UpdateProgram_file = "Dashboard_Update.exe";
        public string DashboardProgram_file = "Dashboard.exe";
        public string RemoteVersion;
        public string RemoteChangelog;
        public string RemoteDeltaImage;
        public string RemoteDeltaImageMd5;
        public string RemoteDeltaPatch;
        public string RemoteDeltaPatchMd5;
        public string RemoteDeltaChangelog;
        public string LocalDeltaImage;
        public string LocalDeltaImageMd5;
        public string LocalDeltaPatch;
        public string LocalDeltaPatchMd5;
        public string LocalDeltaChangelog;

        public MainForm()
        {
            MainClass.Main_Form = this;
            // The folder is created before the logger and settings paths use it; CreateDirectory
            // does nothing if the folder already exists.
            Directory.CreateDirectory(AppDataFolder);
            ExceptionLogger.logger = new Logger(AppDataFolder + "Dashboard.log");
            Databases_Dir = AppDataFolder + "Databases";
            Settings_File = AppDataFolder + "settings.dat";
            Changelog_Path = AppDataFolder + "release_notes.txt";
            // Every remote file shares this folder under the configured update server, and each
            // local copy keeps the same file name inside AppDataFolder.
            string server_folder = Properties.Settings.Default.UpdateServer + "/products/dashboard/dashboard_32bit/";
            RemoteVersion = server_folder + "version.txt";
            RemoteChangelog = server_folder + "changelog.txt";
            RemoteDeltaImage = server_folder + "stk-Delta.tgz";
            RemoteDeltaImageMd5 = server_folder + "stk-Delta.md5";
            RemoteDeltaPatch = server_folder + "patch.tar.gz";
            RemoteDeltaPatchMd5 = server_folder + "patch.md5";
            RemoteDeltaChangelog = server_folder + "CHANGELOG";
            LocalDeltaImage = AppDataFolder + "stk-Delta.tgz";
            LocalDeltaImageMd5 = AppDataFolder + "stk-Delta.md5";
            LocalDeltaPatch = AppDataFolder + "patch.tar.gz";
            LocalDeltaPatchMd5 = AppDataFolder + "patch.md5";
            LocalDeltaChangelog = AppDataFolder + "CHANGELOG";

            InitializeComponent();
            // Three blank 16x16 images give tab image indexes 0 to 2 something to point at; new
            // tabs start at index 0.
            for (int i = 0; i < 3; i++)
            {
                IL_TabStates.Images.Add(new Bitmap(16, 16));
            }

            // A damaged settings file comes back as null: start from a new one.
            Program_Settings = Settings.GetSettings(Settings_File) ?? new SettingsContainer();
            // A start with no saved readers gets one default tab.
            if (Program_Settings.ReaderTabs.Count == 0)
            {
                Program_Settings.ReaderTabs.Add(new ReaderSettings("Reader 1", string.Empty));
            }
            // Runs after InitializeComponent, because AddReaderTab adds pages to TC_Readers.
            Program_Settings.ReaderTabs.ForEach(AddReaderTab);
        }

        private void AddReaderTab(ReaderSettings reader_settings)
        {
            TabPage page = new TabPage(reader_settings.ReaderName);
            page.ImageIndex = 0;
            ReaderForm reader_form = new ReaderForm(reader_settings.ReaderName, reader_settings.ReaderIP);
            reader_form.parentPage = page;
            reader_form.Dock = DockStyle.Fill;
            page.Controls.Add(reader_form);
            TC_Readers.TabPages.Add(page);
        }

        private ReaderForm SelectedReader
        {
            // Relies on each page holding its ReaderForm as its first control, which is how
            // AddReaderTab builds it.
            get { return (ReaderForm)TC_Readers.SelectedTab.Controls[0]; }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Declining closes the form, while accepting is saved at once so the dialog does not
            // return on the next start.
            if (!Program_Settings.AcceptedLicense)
            {
                if (new License_form().ShowDialog() != DialogResult.OK)
                {
                    Close();
                    return;
                }
                Program_Settings.AcceptedLicense = true;
                Settings.SaveSettings(Settings_File, Program_Settings);
            }
            Check_updates_form check_updates_form = new Check_updates_form();
            // Check_For_Updates runs on its own thread below, so the form is shown through
            // InvokeFunctions rather than directly.
            check_updates_form.UpdateAvailable += delegate { InvokeFunctions.ShowForm(this, check_updates_form); };
            new Thread(check_updates_form.Check_For_Updates).Start();
        }

        private void addReaderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starts at the tab count plus one and skips names already in use: with tabs "Reader
            // 1" and "Reader 3", 3 is taken, so the new tab becomes "Reader 4".
            int number = TC_Readers.TabCount + 1;
            while (Program_Settings.ReaderTabs.Exists(u => u.ReaderName == "Reader " + number))
            {
                number++;
            }
            ReaderSettings reader_settings = new ReaderSettings("Reader " + number, string.Empty);
            Program_Settings.ReaderTabs.Add(reader_settings);
            AddReaderTab(reader_settings);
            // Saved only after both the settings list and the tab control hold the new reader.
            Settings.SaveSettings(Settings_File, Program_Settings);
        }

        private void renameReaderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReaderForm reader_form = SelectedReader;
            ChangeName_Form change_name_form = new ChangeName_Form(reader_form.ReaderName);
            // Runs only if the dialog raises ChangeName, so a cancelled rename saves nothing.
            change_name_form.ChangeName += delegate(string new_name)
            {
                reader_form.ReaderName = new_name;
                Settings.SaveSettings(Settings_File, Program_Settings);
            };
            change_name_form.ShowDialog();
        }

        private void recordingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Recording.Recording(SelectedReader, null).Show();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Each reader is disconnected before the settings are written for the last time.
            foreach (TabPage page in TC_Readers.TabPages)
            {
                ((ReaderForm)page.Controls[0]).Disconnect();
            }
            Settings.SaveSettings(Settings_File, Program_Settings);
        }
    }
}
