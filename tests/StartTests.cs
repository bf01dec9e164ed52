/*
 * Drives MainForm through first start, licence, reader tabs, window size, the tags window, About
 * and saving tags. Each test starts from Ui.NewMainForm, which gives a fresh settings file with
 * the licence accepted. A restart is simulated by a new MainForm reading the same Settings_File
 * that the previous one wrote. Ui.Dialogs watches the windows that open and answers them,
 * recording the type name of each new window.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dashboard;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartShowsReaderOneAndADamagedSettingsFileStartsAnew()
        {
            MainForm form = Ui.NewMainForm();
            // The settings are overwritten with invalid text, so the next MainForm must fall back
            // to a single Reader 1 tab.
            File.WriteAllText(form.Settings_File, "damaged");
            form.Dispose();
            form = new MainForm();
            TabPage page = Ui.Get<TabControl>(form, "TC_Readers").TabPages.Cast<TabPage>().Single();
            Assert.Equal("Reader 1", page.Text);
            // The reader view knows the tab page that hosts it.
            Assert.Same(page, Ui.Reader(form).parentPage);
            Assert.Equal("1.0.0.0", form.Version);
            form.Dispose();
        }

        [Fact]
        public void LicenceMustBeAcceptedOnFirstStartAndIsRemembered()
        {
            MainForm form = Ui.NewMainForm();
            // With no settings file, the licence counts as not yet accepted.
            File.Delete(form.Settings_File);
            form.Dispose();
            form = new MainForm();
            // Declining closes the licence window, the main window never becomes visible, and the
            // refusal is saved.
            Assert.Equal(new[] { "License_form" }, Ui.Dialogs(() => form.Show(), f => Ui.Get<Button>(f, "BTN_Decline").PerformClick()));
            Assert.False(form.Visible);
            Assert.False(Settings.GetSettings(form.Settings_File).AcceptedLicense);

            form = new MainForm();
            // Accepting shows the licence window first and then the main window; once the form
            // closes, the acceptance is in the settings file.
            Assert.Equal(new[] { "License_form", "MainForm" }, Ui.Dialogs(() => form.Show(), f => Ui.Get<Button>(f, "BTN_Accept").PerformClick()));
            Assert.True(form.Visible);
            form.Close();
            Assert.True(Settings.GetSettings(form.Settings_File).AcceptedLicense);
            form = new MainForm();
            // A third start finds the acceptance and shows no licence window.
            Assert.Equal(new[] { "MainForm" }, Ui.Dialogs(() => form.Show()));
            form.Close();
        }

        [Fact]
        public void AddedAndRenamedReadersSurviveARestart()
        {
            MainForm form = Ui.NewMainForm();
            form.Show();
            Ui.Click(form, "addReaderToolStripMenuItem");
            Ui.Reader(form, 1).ReaderName = "Finish";
            // Pumping lets the new name reach the tab title before it is read.
            Ui.Pump(300);
            Assert.Equal("Finish", Ui.Get<TabControl>(form, "TC_Readers").TabPages[1].Text);
            form.Close();

            form = new MainForm();
            // Both tabs come back after the restart, in order and with their names.
            Assert.Equal(new[] { "Reader 1", "Finish" }, Ui.Get<TabControl>(form, "TC_Readers").TabPages.Cast<TabPage>().Select(p => p.Text));
            form.Dispose();
        }

        [Fact]
        public void WindowRollsUpAndDown()
        {
            MainForm form = Ui.NewMainForm();
            form.Show();
            Ui.Click(Ui.Reader(form), "rollupWindowToolStripMenuItem");
            // Rolling up sets the height to 100, and rolling down restores 450.
            Assert.Equal(100, form.Height);
            Ui.Click(Ui.Reader(form), "rolldownWindowToolStripMenuItem");
            Assert.Equal(450, form.Height);
            form.Close();
        }

        [Fact]
        public void ViewTagsOpensTheTagsWindowOnTheReadersDatabase()
        {
            MainForm form = Ui.NewMainForm();
            form.Show();
            // Lets the reader view finish its start-up work before the click.
            Ui.Pump(300);
            Ui.Click(Ui.Reader(form), "BTN_ViewTags");
            TagsEventsForm tags = Application.OpenForms.OfType<TagsEventsForm>().Single();
            DataGridView grid = Ui.Get<DataGridView>(tags.Controls.OfType<TagsView>().Single(), "DGV_Tags");
            // A fresh reader database shows an empty grid that still has its comp_datetime column.
            Assert.Equal(0, grid.Rows.Count);
            Assert.NotNull(grid.Columns["comp_datetime"]);
            tags.Close();
            form.Close();
        }

        [Fact]
        public void AboutShowsTheVersionAndReleaseNotesWithoutNotesOpenTheUpdateWindow()
        {
            MainForm form = Ui.NewMainForm();
            form.Show();
            // Without a local changelog, Release notes has no notes to show, so it opens the
            // update window instead.
            File.Delete(form.Changelog_Path);
            string about = null;
            // The label is read inside the answer callback, before Dialogs closes the About box.
            Assert.Equal(new[] { "About" }, Ui.Dialogs(() => Ui.Click(Ui.Reader(form), "aboutToolStripMenuItem"), f => about = Ui.Get<Label>(f, "LBL_Version").Text));
            Assert.Equal("Dashboard 1.0.0.0", about);
            Assert.Contains("Check_updates_form", Ui.Dialogs(() => Ui.Click(Ui.Reader(form), "releaseNotesToolStripMenuItem")));
            form.Close();
        }

        [Fact]
        public void SaveTagsAsWritesTheReadersTags()
        {
            MainForm form = Ui.NewMainForm();
            form.Show();
            Ui.Pump(300);
            DataBase db = new DataBase();
            // The reader's database is Reader 1_tags.db in Databases_Dir; here it is built with
            // one tag in its tags table.
            db.createDatabase(Path.Combine(form.Databases_Dir, "Reader 1_tags.db"));
            db.createSqlTagTable("tags");
            db.InsertInto_Tags("tags", new tag_t { reader = 1, uid = "0000000000c3", date = "261213", time = "101010", ms = 5, lrc = "7c", fsls = tag_t.FSLS_Options.FS });
            string file = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + ".txt");
            // The save dialog is answered with a fresh temporary path.
            Ui.Dialogs(() => Ui.Click(Ui.Reader(form), "saveTagsAsToolStripMenuItem"), f => Ui.FileDialog(f, file));
            // The saved line is aa, reader 01, the uid, icount and qcount as 00 each, the date and
            // time digits, ms 5 as hex 05, checksum 7c and the FS mark.
            Assert.Equal(new[] { "aa010000000000c3000026121310101005" + "7cFS" }, File.ReadAllLines(file));
            form.Close();
        }
    }
}
