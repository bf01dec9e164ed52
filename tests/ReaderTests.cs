using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Dashboard;
using Dashboard.EliteClasses;
using Dashboard.Recording;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each reader job from the reader view, against the reader stand-ins.
    /// </summary>
    [Collection("stand-ins")]
    public class ReaderTests : IDisposable
    {
        readonly StandIns standIns;
        /// <summary>
        /// The current test's main window; Connect replaces it and Dispose closes it.
        /// </summary>
        MainForm form;

        public ReaderTests(StandIns standIns)
        {
            this.standIns = standIns;
        }

        public void Dispose()
        {
            if (form != null) form.Close();
            // The open forms are copied to a list before closing, since closing a form changes
            // Application.OpenForms; forms whose InvokeRequired is true, made on other threads,
            // are left alone.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList()) f.Close();
        }

        /// <summary>
        /// Opens a new MainForm and connects a reader view to the given IP through it.
        /// </summary>
        ReaderForm Connect(string ip)
        {
            form = Ui.NewMainForm();
            return Ui.Connect(form, ip);
        }

        public static string Text(ReaderForm reader, string label)
        {
            return Ui.Get<Control>(reader, label).Text;
        }

        static RecordStatus Status(ReaderForm reader)
        {
            return Ui.Get<RecordStatus>(reader, "recordStatus");
        }

        static void SetLiteClock(DateTime time)
        {
            using (TcpClient client = new TcpClient(StandIns.LiteIP, 10000))
            {
                byte[] command = Encoding.ASCII.GetBytes(Pelviria.GetSetDateCmnd(time) + "\r\n");
                client.GetStream().Write(command, 0, command.Length);
                Ui.Pump(300);
            }
        }

        [Fact]
        public void LiteConnectsAndDisconnects()
        {
            ReaderForm reader = Connect(StandIns.LiteIP);
            // Connecting shows the Lite type and decoder version; the reader clock must then be
            // within 2 s of the computer's, and tab image index 1 marks a connected reader.
            Assert.True(Ui.WaitFor(() => Text(reader, "LBL_ReaderType") == "Lite reader" && Text(reader, "LBL_Version") == "Decoder Version: 2.4"));
            Assert.True(Ui.WaitFor(() => Text(reader, "TB_reader_time") != string.Empty));
            Assert.InRange(reader.Time_Diff.TotalSeconds, -2, 2);
            Assert.Equal(1, reader.parentPage.ImageIndex);
            // The same button disconnects: its text returns to "Connect" and the tab image index
            // to 0.
            Ui.Click(reader, "BTN_Connect");
            Assert.True(Ui.WaitFor(() => Text(reader, "BTN_Connect") == "Connect" && reader.parentPage.ImageIndex == 0));
            Assert.False(reader.Connected);
        }

        [Fact]
        public void LiveReadsCountUniqueTagsAndStoreFirstAndLastSeen()
        {
            ReaderForm reader = Connect(StandIns.LiteIP);
            StandIns.Antenna(standIns.Lite, "tag 0a0000000001");
            StandIns.Antenna(standIns.Lite, "tag 0a0000000002");
            // The 1200 ms pause separates the two reads of tag 01; the repeat must not raise
            // Unique_Tags above 2.
            Ui.Pump(1200);
            StandIns.Antenna(standIns.Lite, "tag 0a0000000001");
            Assert.True(Ui.WaitFor(() => reader.Unique_Tags == 2));

            DataBase db = new DataBase();
            // Opens the file the reader view writes to, named after the reader, in the main form's
            // database folder.
            db.createDatabase(Path.Combine(form.Databases_Dir, "Reader 1_tags.db"));
            Func<string> rows = () => string.Join(" ", db.GetAll_Tag_Events("tags").OrderBy(t => t.uid).ThenBy(t => t.fsls).Select(t => t.uid.Substring(10) + t.fsls));
            // Each tag must end with one FS row and one LS row. Ordering by uid and then fsls
            // makes the string independent of write order, and the wait allows up to 12 s.
            Assert.True(Ui.WaitFor(() => rows() == "01FS 01LS 02FS 02LS", 12000), rows());
            // The last-seen row of tag 01 is its second read.
            Assert.Equal(2, db.GetAll_Tag_Events("tags").Where(t => t.uid == "0a0000000001").Select(t => t.time).Distinct().Count());

            Ui.Click(reader, "BTN_Clear_Counter");
            Assert.Equal(0, reader.Unique_Tags);
        }

        [Fact]
        public void SetTimeBringsTheReaderClockToTheComputersAndGunTimeIsShown()
        {
            SetLiteClock(DateTime.Now.AddHours(-1));
            ReaderForm reader;
            try
            {
                reader = Connect(StandIns.LiteIP);
                Assert.True(Ui.WaitFor(() => reader.Time_Diff.TotalMinutes < -59));
                Ui.Click(reader, "BTN_SetTime");
                // CB_SentDate is checked at once on the click and must later be cleared, with the
                // difference then under 2 s.
                Assert.True(Ui.Get<CheckBox>(reader, "CB_SentDate").Checked);
                Assert.True(Ui.WaitFor(() => !Ui.Get<CheckBox>(reader, "CB_SentDate").Checked && Math.Abs(reader.Time_Diff.TotalSeconds) < 2));
            }
            finally
            {
                SetLiteClock(DateTime.Now);
            }

            // A gun signal from the antenna opens a message box with today's date, and the text
            // put on the clipboard appears in that message.
            StandIns.Antenna(standIns.Lite, "gun");
            string message = Ui.MessageBoxText();
            Assert.StartsWith("A gun time signal was sent to Dashboard as: " + DateTime.Now.ToString("yyyy-MM-dd"), message);
            Assert.Contains(Clipboard.GetText(), message);
        }

        [Fact]
        public void LiteOnboardLoggingRecordsDownloadsAndDeletes()
        {
            ReaderForm reader = Connect(StandIns.LiteIP);
            Assert.True(Ui.WaitFor(() => Status(reader) != null));
            if (!Status(reader).Recording) Ui.Click(reader, "BTN_Recording");
            Assert.True(Ui.WaitFor(() => Status(reader).Recording));
            StandIns.Antenna(standIns.Lite, "tag 0b0000000001");
            StandIns.Antenna(standIns.Lite, "tag 0b0000000002");
            Ui.Pump(500);
            LogProgressBar bar = Ui.Get<LogProgressBar>(reader, "logProgressBar");
            // Clicking the bar must bring its text to "0K/100K FS" while the status counts at
            // least the two reads.
            Ui.Click(reader, "logProgressBar");
            Assert.True(Ui.WaitFor(() => bar.ProgressBarText == "0K/100K FS" && Status(reader).RecordsRecorded >= 2), bar.ProgressBarText);

            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            Ui.Dialogs(() => Ui.Click(reader, "BTN_DownloadRecords"), f => Ui.FileDialog(f, file));
            // The file is read only after playingBack turns false, which ends the download.
            Assert.True(Ui.WaitFor(() => !reader.playingBack), "still playing back");
            string[] records = File.ReadAllLines(file);
            Assert.Contains(records, l => l.Contains("0b0000000001"));
            Assert.Contains(records, l => l.Contains("0b0000000002"));

            // After a download, a replay from the Recording window still gets every record.
            Ui.Click(form, "recordingToolStripMenuItem");
            Form window = Application.OpenForms.OfType<Recording>().Single();
            string replayed = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            Ui.Dialogs(() => Ui.Click(window, "BTN_Replay"), f => Ui.FileDialog(f, replayed));
            Assert.True(Ui.WaitFor(() => !reader.playingBack && File.Exists(replayed) && File.ReadAllText(replayed).Contains("0b0000000002")), "replay");
            window.Close();

            // ErasedRecords is noted first so the wait can show that a new erase happened.
            // Meanwhile a 50 ms timer samples the bar colour, and red must be among the samples.
            int erased = Status(reader).ErasedRecords;
            List<System.Drawing.Color> colours = new List<System.Drawing.Color>();
            Timer watch = new Timer { Interval = 50 };
            watch.Tick += delegate { colours.Add(bar.ProgressBarColor); };
            watch.Start();
            // Only one dialog, ConfirmFormat, may open; its Erase button starts the erase.
            // Afterwards the count is 0 and recording is on again.
            List<string> seen = Ui.Dialogs(() => Ui.Click(reader, "BTN_DeleteRecords"), f => Ui.Get<Button>(f, "BTN_Erase").PerformClick());
            Assert.Equal(new[] { "ConfirmFormat" }, seen);
            Assert.True(Ui.WaitFor(() => Status(reader).RecordsRecorded == 0 && Status(reader).ErasedRecords > erased && Status(reader).Recording), "after erase");
            watch.Stop();
            Assert.Contains(System.Drawing.Color.Red, colours);
        }

        [Fact]
        public void OperationalModeButtonsSetTheReadersMessageMode()
        {
            ReaderForm reader = Connect(StandIns.LiteIP);
            Ui.Click(reader, "RB_FS");
            // FS must set message mode event1; the wait also covers messageMode being null until
            // the reader reports it.
            Assert.True(Ui.WaitFor(() => Ui.Get<MessageMode>(reader, "messageMode") != null && Ui.Get<MessageMode>(reader, "messageMode").mode == MesgModes.event1));
            Ui.Click(reader, "RB_Normal");
            Assert.True(Ui.WaitFor(() => Ui.Get<MessageMode>(reader, "messageMode").mode == MesgModes.normal && Ui.Get<RadioButton>(reader, "RB_Normal").Checked));
        }

        [Fact]
        public void RecordingWindowShowsAndSwitchesRecording()
        {
            ReaderForm reader = Connect(StandIns.LiteIP);
            Assert.True(Ui.WaitFor(() => Status(reader) != null));
            Ui.Click(form, "recordingToolStripMenuItem");
            Form window = Application.OpenForms.OfType<Dashboard.Recording.Recording>().Single();
            // An erase before the window has any record status restarts recording.
            Timer yes = new Timer { Interval = 300 };
            // Every 300 ms the timer presses Yes on any open message box, answering the question
            // the erase asks while the click has not yet returned.
            yes.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box != null) Ui.All_Controls(box).OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes").PerformClick();
            };
            yes.Start();
            Ui.Click(window, "BTN_Erase");
            yes.Stop();
            // Each attempt clicks Update and then waits 500 ms before reading the recording label
            // again.
            Assert.True(Ui.WaitFor(() => { Ui.Click(window, "BTN_Update"); Ui.Pump(500); return Ui.Get<Label>(window, "LBL_RecordingValue").Text == "True"; }), "after erase");
            Ui.Click(window, "BTN_RecordingStop");
            // Stopping must show False together with a total record count of 100000.
            Assert.True(Ui.WaitFor(() => Ui.Get<Label>(window, "LBL_RecordingValue").Text == "False" && Ui.Get<Label>(window, "LBL_TotalRecordsCount").Text == "100000"));
            Ui.Click(window, "BTN_RecordingStart");
            // Starting again must show True with message mode "first/last".
            Assert.True(Ui.WaitFor(() => Ui.Get<Label>(window, "LBL_RecordingValue").Text == "True" && Ui.Get<Label>(window, "LBL_MessageModeValue").Text == "first/last"));
            window.Close();

            // A closed window lets go of the reader: the next one gets the reader's counts.
            Ui.Click(form, "recordingToolStripMenuItem");
            window = Application.OpenForms.OfType<Dashboard.Recording.Recording>().Single();
            Ui.Click(window, "BTN_Update");
            Assert.True(Ui.WaitFor(() => Ui.Get<Label>(window, "LBL_TotalRecordsCount").Text == "100000"), "second window");
            window.Close();
        }

        [Fact]
        public void LiteReaderConfigurationSetsTheReaderId()
        {
            ReaderForm reader = Connect(StandIns.LiteIP);
            // The reader's ID is read from the private field once it is no longer 0.
            Assert.True(Ui.WaitFor(() => Ui.Get<int>(reader, "ReaderID") != 0));
            Ui.Dialogs(() => Ui.Click(reader, "readerConfigurationToolStripMenuItem"), f =>
            {
                // The ID is entered in hex: "0c" becomes 12, the dialog shows it back as "c"
                // without the leading zero, and "5" then gives 5.
                Ui.Get<TextBox>(f, "TB_ReaderID").Text = "0c";
                Ui.Get<Button>(f, "BTN_Set").PerformClick();
            });
            Assert.True(Ui.WaitFor(() => Ui.Get<int>(reader, "ReaderID") == 12));
            Ui.Dialogs(() => Ui.Click(reader, "readerConfigurationToolStripMenuItem"), f =>
            {
                Assert.Equal("c", Ui.Get<TextBox>(f, "TB_ReaderID").Text);
                Ui.Get<TextBox>(f, "TB_ReaderID").Text = "5";
                Ui.Get<Button>(f, "BTN_Set").PerformClick();
            });
            Assert.True(Ui.WaitFor(() => Ui.Get<int>(reader, "ReaderID") == 5));
        }

        [Fact]
        public void VersionLabelOpensTheVersionsWindowOfEachReaderType()
        {
            ReaderForm reader = Connect(StandIns.LiteIP);
            Assert.True(Ui.WaitFor(() => Ui.Get<LiteVersions>(reader, "Lite_Versions").MB_Version != null));
            string versions = null;
            // The Lite versions dialog has four labels, ARM, FPGA, Vdrive and MB, joined here as
            // 24|11|1.2|2.10.
            Ui.Dialogs(() => Ui.Click(reader, "LBL_Version"), f => versions = string.Join("|", new[] { "LBL_Arm_Version", "LBL_FPGA_Version", "LBL_Vdrive_Version", "LBL_MB_Version" }.Select(l => Ui.Get<Label>(f, l).Text)));
            Assert.Equal("24|11|1.2|2.10", versions);
            form.Close();

            reader = Connect(StandIns.EliteIP);
            Assert.True(Ui.WaitFor(() => Ui.Get<EleteVersions>(reader, "Elite_Versions").Dec2_Version != null));
            Ui.Dialogs(() => Ui.Click(reader, "LBL_Version"), f => versions = Ui.Get<Label>(f, "LBL_Kernel_Version").Text + "|" + Ui.Get<Label>(f, "LBL_Dec2_Version").Text);
            Assert.Equal("2.6.33-stand-in|1.2", versions);
        }

        [Fact]
        public void EliteConnectsWithUpTimeAndTxLevels()
        {
            ReaderForm reader = Connect(StandIns.EliteIP);
            // The Elite must report a "Delta v" version and an up-time label beginning with "00:".
            Assert.True(Ui.WaitFor(() => Text(reader, "LBL_ReaderType") == "Elite reader" && Text(reader, "LBL_Version").StartsWith("Delta v")));
            Assert.True(Ui.WaitFor(() => Text(reader, "LBL_up_time").StartsWith("00:") && Text(reader, "TB_reader_time") != string.Empty));
            // Transmit levels of 30 and 90 switch the tab image to index 2; 80 and 80 bring it
            // back to 1.
            StandIns.Antenna(standIns.Elite, "tx 30 90");
            Assert.True(Ui.WaitFor(() => reader.TxA_Level == 30 && reader.TxB_Level == 90 && reader.parentPage.ImageIndex == 2));
            StandIns.Antenna(standIns.Elite, "tx 80 80");
            Assert.True(Ui.WaitFor(() => reader.TxA_Level == 80 && reader.parentPage.ImageIndex == 1));
        }

        [Fact]
        public void EliteDeletesDownloadsAndReplaysRecords()
        {
            ReaderForm reader = Connect(StandIns.EliteIP);
            string history = Path.Combine(standIns.ReaderRoot(StandIns.EliteIP), "mnt", "data", "history.log");
            StandIns.Antenna(standIns.Elite, "tag 0e0000000001");
            Assert.True(Ui.WaitFor(() => reader.Unique_Tags == 1 && File.ReadAllText(history).Contains("0e0000000001")));

            // Download all must copy both history.log and infod.log into the reader's folder under
            // AppDataFolder.
            Ui.Dialogs(() => Ui.Click(reader, "BTN_DownloadRecords"), f => Ui.Get<Button>(f, "BTN_DownloadAll").PerformClick());
            string folder = form.AppDataFolder + "Reader 1";
            Assert.True(Ui.WaitFor(() => File.Exists(Path.Combine(folder, "history.log")) && File.ReadAllText(Path.Combine(folder, "history.log")).Contains("0e0000000001")), "download");
            Assert.True(File.Exists(Path.Combine(folder, "infod.log")));

            // Once the read has left the field (its last-seen after 5 s), the replayed read counts anew.
            Ui.Pump(6500);
            Ui.Click(reader, "BTN_Clear_Counter");
            // Replays records from five minutes before to five minutes after now, which includes
            // the one read, so Unique_Tags becomes 1 again after the counter was cleared.
            Ui.Dialogs(() => Ui.Click(reader, "BTN_Replay_Files"), f =>
            {
                Ui.Get<DateTimePicker>(f, "DTP_From").Value = DateTime.Now.AddMinutes(-5);
                Ui.Get<DateTimePicker>(f, "DTP_To").Value = DateTime.Now.AddMinutes(5);
                Ui.Get<Button>(f, "BTN_OK").PerformClick();
            });
            Assert.True(Ui.WaitFor(() => reader.Unique_Tags == 1), "replay");

            Ui.Dialogs(() => Ui.Click(reader, "BTN_DeleteRecords"), f => Ui.Get<Button>(f, "BTN_Erase").PerformClick());
            Assert.Equal("History cleared!", Ui.MessageBoxText());
            Assert.Equal(string.Empty, File.ReadAllText(history));
        }

        [Fact]
        public void EliteActionsAndSettings()
        {
            ReaderForm reader = Connect(StandIns.EliteIP);
            string work = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(work);
            File.WriteAllText(Path.Combine(work, "client.conf"), "remote vpn");
            Process.Start(new ProcessStartInfo("tar", "-czf certificate.tar.gz client.conf") { WorkingDirectory = work, UseShellExecute = false }).WaitForExit();
            Ui.Dialogs(() => Ui.Click(reader, "uploadGPRSCertificateToolStripMenuItem"), f => Ui.FileDialog(f, Path.Combine(work, "certificate.tar.gz")));
            string installed = Path.Combine(standIns.ReaderRoot(StandIns.EliteIP), "etc", "openvpn", "client.conf");
            Assert.True(Ui.WaitFor(() => File.Exists(installed)));

            EliteInfo info = Ui.Get<EliteInfo>(reader, "eliteInfo");
            // HostName is cleared first, so the wait proves that the update filled it in again.
            info.HostName = null;
            Ui.Click(reader, "updateInfoToolStripMenuItem");
            Assert.True(Ui.WaitFor(() => info.HostName == "elite-stand-in" && info.AvailableSpace > 0));

            // Both menu items answer with a message asking for a reconnect to the FSLS port.
            Ui.Click(reader, "TSMI_enableFSLS_lineNumbers");
            Assert.Equal("FSLS line numbers enabled! You need to reconnect to the FSLS port.", Ui.MessageBoxText());
            Ui.Click(reader, "TSMI_disableFSLS_lineNumbers");
            Assert.Equal("FSLS line numbers disabled! You need to reconnect to the FSLS port.", Ui.MessageBoxText());
        }
    }
}
