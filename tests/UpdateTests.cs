/*
 * Prepares what the shared update server holds, such as version.txt, a delta patch, an image and
 * their md5 files. An ssh program built under stubs goes onto the server or into the working
 * folder as plink.exe or pscp.exe. Each test then clicks menu items through Ui and checks message
 * box texts, opened windows and the files that end up in the work folder or in the reader's root.
 * The constructor moves the current directory into a fresh work folder. Dispose moves it back,
 * restores the served version.txt and closes the forms owned by the test thread.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dashboard;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Program update, patch and firmware jobs against the update server, reader and plink/pscp
    /// stand-ins. Dashboard runs in a working folder of its own, as it does from its program folder.
    /// </summary>
    [Collection("stand-ins")]
    public class UpdateTests : IDisposable
    {
        readonly StandIns standIns;
        readonly string home = Environment.CurrentDirectory;
        readonly string work = Path.Combine(Path.GetTempPath(), "work-" + Guid.NewGuid().ToString("N"));
        MainForm form;

        public UpdateTests(StandIns standIns)
        {
            this.standIns = standIns;
            Directory.CreateDirectory(work);
            // CurrentDirectory is process-wide; it is restored in Dispose, and tests run one at a
            // time.
            Environment.CurrentDirectory = work;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = home;
            standIns.Serve("version.txt", "1.0.0.0");
            // Forms owned by another thread are skipped, because closing them needs Invoke.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList()) f.Close();
        }

        static string SshStandIn
        {
            // The built ssh program that tests copy in as plink.exe or pscp.exe.
            get { return Path.Combine(StandIns.Stubs, "ssh", "bin", "Debug", "net48", "ssh-stand-in.exe"); }
        }

        /// <summary>
        /// Serves a delta firmware: the patch holds the reader's CHANGELOG of that version.
        /// </summary>
        void ServeDelta(string version)
        {
            // A scratch folder in work holds the patch tree, whose etc/sysconfig/CHANGELOG starts
            // with Delta and the version.
            string patch = Path.Combine(work, "patch");
            Directory.CreateDirectory(Path.Combine(patch, "etc", "sysconfig"));
            File.WriteAllText(Path.Combine(patch, "etc", "sysconfig", "CHANGELOG"), "Delta " + version + "\n");
            File.WriteAllText(Path.Combine(patch, "rootfs.img"), "image " + version);
            // WaitForExit makes each archive complete before its md5 is taken below.
            Process.Start(new ProcessStartInfo("tar", "-czf \"" + Path.Combine(standIns.ServerFolder, "patch.tar.gz") + "\" etc") { WorkingDirectory = patch, UseShellExecute = false }).WaitForExit();
            Process.Start(new ProcessStartInfo("tar", "-czf \"" + Path.Combine(standIns.ServerFolder, "stk-Delta.tgz") + "\" rootfs.img") { WorkingDirectory = patch, UseShellExecute = false }).WaitForExit();
            // The md5 files follow the md5sum layout: the hash, two spaces, then the file name.
            standIns.Serve("patch.md5", Md5sum.GetMd5sum(Path.Combine(standIns.ServerFolder, "patch.tar.gz")) + "  patch.tar.gz");
            standIns.Serve("stk-Delta.md5", Md5sum.GetMd5sum(Path.Combine(standIns.ServerFolder, "stk-Delta.tgz")) + "  stk-Delta.tgz");
            standIns.Serve("CHANGELOG", "Delta " + version + "\nStand-in delta firmware.");
        }

        void DeleteLocalDelta()
        {
            // The paths come from the form, so this runs after NewMainForm; File.Delete ignores
            // files that are absent.
            foreach (string file in new[] { form.LocalDeltaPatch, form.LocalDeltaPatchMd5, form.LocalDeltaImage, form.LocalDeltaImageMd5, form.LocalDeltaChangelog }) File.Delete(file);
        }

        /// <summary>
        /// The program and its files in the working folder, set to the stand-in server.
        /// </summary>
        void InstallProgram()
        {
            // Copies every file of the test output folder into work, including the programs and
            // their configs.
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory)) File.Copy(file, Path.Combine(work, Path.GetFileName(file)), true);
            string config = Path.Combine(work, "Dashboard.exe.config");
            // Every value element of the config is set to the server address.
            File.WriteAllText(config, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(config), "<value>[^<]*</value>", "<value>" + StandIns.Server_Address + "</value>"));
        }

        [Fact]
        public void UpdateCheckAtStartOpensTheUpdateWindowOnlyForANewerVersion()
        {
            // A newer served version must open the update window during start-up; the Pump(3000)
            // inside open gives the check time to finish.
            standIns.Serve("version.txt", "1.0.0.1");
            form = Ui.NewMainForm();
            Assert.Contains("Check_updates_form", Ui.Dialogs(() => { form.Show(); Ui.Pump(3000); }));
            form.Close();

            // With equal versions, only the main window appears.
            standIns.Serve("version.txt", "1.0.0.0");
            form = Ui.NewMainForm();
            Assert.Equal(new[] { "MainForm" }, Ui.Dialogs(() => { form.Show(); Ui.Pump(3000); }));
            form.Close();
        }

        [Fact]
        public void CheckForUpdatesKeepsTheNotesShowsNewerNotesAndSaysWhenNoServerAnswers()
        {
            form = Ui.NewMainForm();
            form.Show();
            ReaderForm reader = Ui.Reader(form);
            // Deleting the notes first shows that the check downloads them again to
            // Changelog_Path.
            File.Delete(form.Changelog_Path);
            string status = null, notes = null, button = null;
            Action<Form> read = f =>
            {
                status = Ui.Get<Label>(f, "LBL_NewVersionStatus").Text;
                notes = Ui.Get<RichTextBox>(f, "RTB_ReleaseNotes").Text;
                button = Ui.Get<Button>(f, "BTN_Update").Text;
            };
            // read captures the status label, the notes box and the button before Dialogs closes
            // the window.
            Ui.Dialogs(() => Ui.Click(reader, "checkForUpdatesToolStripMenuItem"), read);
            Assert.Equal("Program is up to date, web version:", status);
            Assert.Equal("Close", button);
            Assert.Contains("Dashboard 1.0.0.0 notes", File.ReadAllText(form.Changelog_Path));
            Assert.Equal(new[] { "ReleaseNotes_Form" }, Ui.Dialogs(() => Ui.Click(reader, "releaseNotesToolStripMenuItem"), f => notes = Ui.Get<RichTextBox>(f, "RTB_ReleaseNotes").Text));
            Assert.Contains("Dashboard 1.0.0.0 notes", notes);

            standIns.Serve("version.txt", "1.0.0.1");
            Ui.Dialogs(() => Ui.Click(reader, "checkForUpdatesToolStripMenuItem"), read);
            Assert.Equal("A newer version of Dashboard is available:", status);
            Assert.Equal("Update", button);
            // With a newer version, the notes already saved locally are still shown.
            Assert.Contains("Dashboard 1.0.0.0 notes", notes);

            // A version part of ten or more keeps its order: 0.11 is older than 1.0.
            standIns.Serve("version.txt", "0.11.0.0");
            Ui.Dialogs(() => Ui.Click(reader, "checkForUpdatesToolStripMenuItem"), read);
            Assert.Equal("Program is up to date, web version:", status);

            form.RemoteVersion = "127.0.0.19/products/dashboard/dashboard_32bit/version.txt";
            Assert.Contains("MessageBox:Unable to connect to server. Check your internet connection!", Ui.Dialogs(() => Ui.Click(reader, "checkForUpdatesToolStripMenuItem"), read));
            Assert.Equal("Could not get a response from the server:", status);
            form.Close();
        }

        [Fact]
        public void UpdaterLeavesTheOldProgramWhenTheDownloadFails()
        {
            string program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dashboard.exe");
            // The program's bytes are read first so the test can show the failed update left them
            // unchanged.
            byte[] before = File.ReadAllBytes(program);
            Dashboard_Update.MainForm updater = new Dashboard_Update.MainForm();
            updater.Show();
            Label status = Ui.Get<Label>(updater, "LBL_Status");
            // The status text also serves as the assert message if the wait times out.
            Assert.True(Ui.WaitFor(() => status.Text.StartsWith("Download failed, Dashboard was not changed")), status.Text);
            Assert.Equal(before, File.ReadAllBytes(program));
            updater.Close();

            // The updater's download with a login uses that login.
            object ftp = Activator.CreateInstance(typeof(Dashboard_Update.MainForm).Assembly.GetType("Dashboard_Update.FTP"));
            string copy = Path.GetTempFileName();
            // A download with a NetworkCredential must succeed and copy the served version.txt.
            Assert.True((bool)Ui.Call(ftp, "Get_Binary_File", StandIns.Server_Address + "/products/dashboard/dashboard_32bit/version.txt", copy, new System.Net.NetworkCredential("files", "PASSWORD_PLACEHOLDER")));
            Assert.Equal("1.0.0.0", File.ReadAllText(copy));
        }

        [Fact]
        public void GetVersionsFetchesPlinkThenShowsTheReadersVersion()
        {
            // The installed program and its config point at the server, from which plink.exe is
            // fetched.
            InstallProgram();
            File.Copy(SshStandIn, Path.Combine(standIns.ServerFolder, "plink.exe"), true);
            form = Ui.NewMainForm();
            ReaderForm reader = Ui.Connect(form, StandIns.EliteIP);
            // Once connected, the Elite reader reports a Delta version.
            Assert.True(Ui.WaitFor(() => ReaderTests.Text(reader, "LBL_Version").StartsWith("Delta v")));
            Ui.Click(reader, "getVersionsToolStripMenuItem1");
            // The first Get versions click downloads plink.exe into the working folder, which can
            // take up to 30 s.
            Assert.True(Ui.WaitFor(() => File.Exists(Path.Combine(work, "plink.exe")), 30000));

            // Changing the reader's CHANGELOG shows that the second click really asks the reader.
            File.WriteAllText(Path.Combine(standIns.ReaderRoot(StandIns.EliteIP), "etc", "sysconfig", "CHANGELOG"), "Delta v2.4.0.9\n");
            Ui.Click(reader, "getVersionsToolStripMenuItem1");
            Assert.True(Ui.WaitFor(() => ReaderTests.Text(reader, "LBL_Version").Contains("Delta v2.4.0.9")));
            form.Close();
        }

        [Fact]
        public void LoadPatchWithAWrongMd5OpensTheDeltaDownloadAfterWhichThePatchIsLoaded()
        {
            ServeDelta("v2.4.0.5");
            // plink.exe is already in work, so loading the patch goes straight to the md5 check.
            File.Copy(SshStandIn, Path.Combine(work, "plink.exe"));
            form = Ui.NewMainForm();
            // With no local delta files, the md5 check fails and the delta download window opens.
            DeleteLocalDelta();
            ReaderForm reader = Ui.Connect(form, StandIns.EliteIP);
            Assert.Equal(new[] { "MessageBox:Md5sum does not match, re-download the files and try again!" },
                Ui.Dialogs(() => Ui.Click(reader, "loadPatchV24OrLaterToolStripMenuItem")).Where(s => s.StartsWith("MessageBox")));
            Assert.True(Ui.WaitFor(() => Application.OpenForms.OfType<Check_delta_updates_form>().Any()));
            Check_delta_updates_form delta = Application.OpenForms.OfType<Check_delta_updates_form>().Single();

            var seen = Ui.Dialogs(() =>
            {
                Ui.Click(delta, "BTN_Update");
                // The download is done when the changelog is saved and the button has turned into
                // Close.
                Ui.WaitFor(() => File.Exists(form.LocalDeltaChangelog) && Ui.Get<Button>(delta, "BTN_Update").Text == "Close");
            });
            // The names are sorted because the message box and the progress window may appear in
            // either order.
            Assert.Equal(new[] { "MessageBox:Download successful, run the update or patch command when connected to a Elite reader!", "Process_Status" }, seen.OrderBy(s => s));
            Assert.True(Md5sum.VerifyMd5sum(form.LocalDeltaPatch, form.LocalDeltaPatchMd5));

            // This time the patch verifies; the result box may come from another thread, so
            // MessageBoxText waits for it.
            Ui.Click(reader, "loadPatchV24OrLaterToolStripMenuItem");
            Assert.Equal("Patching done! Restarting!", Ui.MessageBoxText(30000));
            // The patch's CHANGELOG has replaced the reader's.
            Assert.Equal("Delta v2.4.0.5", File.ReadLines(Path.Combine(standIns.ReaderRoot(StandIns.EliteIP), "etc", "sysconfig", "CHANGELOG")).First());
            form.Close();
        }

        [Fact]
        public void DeltaCheckOffersAVersionWhosePartsReachTen()
        {
            ServeDelta("v2.4.1.0");
            form = Ui.NewMainForm();
            File.WriteAllText(form.LocalDeltaChangelog, "Delta v2.4.0.10\n");
            Check_delta_updates_form delta = new Check_delta_updates_form();
            string offered = null;
            delta.UpdateAvailable += v => offered = v;
            // UpdateAvailable fires before Check_For_Updates returns, so offered is already set
            // here.
            delta.Check_For_Updates();
            Assert.Equal("v2.4.1.0", offered);
            form.Dispose();
        }

        [Fact]
        public void AFailedDeltaDownloadReportsFailureOnly()
        {
            ServeDelta("v2.4.0.6");
            form = Ui.NewMainForm();
            form.Show();
            DeleteLocalDelta();
            // Points the patch download at a file the server does not have.
            form.RemoteDeltaPatch = form.RemoteDeltaPatch.Replace("patch.tar.gz", "missing.tar.gz");
            Check_delta_updates_form delta = new Check_delta_updates_form();
            delta.Check_For_Updates();
            delta.Show();
            var seen = Ui.Dialogs(() =>
            {
                Ui.Click(delta, "BTN_Update");
                // The error comes in a message box from another thread and carries 550, the FTP
                // reply for an unavailable file.
                Assert.Contains("550", Ui.MessageBoxText());
                Ui.Pump(2000);
            });
            // Only the failure message shows, and no success message follows.
            Assert.Equal(new[] { "MessageBox:Download failed, try to re-download the files", "Process_Status" }, seen.OrderBy(s => s));
            form.Close();
        }

        [Fact]
        public void UpdateDeltaImageFetchesPscpThenCopiesTheImageAndRunsInit()
        {
            InstallProgram();
            ServeDelta("v2.3.0.2");
            File.Copy(SshStandIn, Path.Combine(standIns.ServerFolder, "pscp.exe"), true);
            File.Copy(SshStandIn, Path.Combine(work, "plink.exe"));
            form = Ui.NewMainForm();
            // The local image and its md5 are copies of the served ones, so the md5 check passes.
            File.Copy(Path.Combine(standIns.ServerFolder, "stk-Delta.tgz"), form.LocalDeltaImage, true);
            File.Copy(Path.Combine(standIns.ServerFolder, "stk-Delta.md5"), form.LocalDeltaImageMd5, true);
            ReaderForm reader = Ui.Connect(form, StandIns.EliteIP);
            Ui.Click(reader, "updateDeltaImageV23ToolStripMenuItem");
            // The first click only fetches pscp.exe into work.
            Assert.True(Ui.WaitFor(() => File.Exists(Path.Combine(work, "pscp.exe")), 30000));

            Assert.Contains("MessageBox:Updating delta image, your reader should restart now! Update will take a few minutes.",
                Ui.Dialogs(() => Ui.Click(reader, "updateDeltaImageV23ToolStripMenuItem")));
            // The local image ends up, byte for byte, as mnt/data/update.tar.gz in the reader's
            // root.
            Assert.Equal(File.ReadAllBytes(form.LocalDeltaImage), File.ReadAllBytes(Path.Combine(standIns.ReaderRoot(StandIns.EliteIP), "mnt", "data", "update.tar.gz")));
            form.Close();
        }
    }
}
