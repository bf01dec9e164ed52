/*
 * xUnit tests of the Dashboard's tag storage, settings file, export formats and tag views, each
 * working on fresh temporary files. A DataBase is built by NewDataBase and filled with tag_t rows
 * made by Tag. The tests then read rows back, push filter texts into TagsView controls, or click
 * through a TagsEventsForm. Controls, fields and non-public methods and types are reached by name
 * through the Ui helpers or reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dashboard;
using Xunit;

namespace Tests
{
    public class DataTests
    {
        /// <summary>
        /// Builds one read with fixed counts (icount 3, qcount 0), ms 7 and lrc "7c"; only uid,
        /// FS/LS code, time and reader vary, which keeps export lines predictable, e.g. reader 11
        /// is written as hex "0B".
        /// </summary>
        static tag_t Tag(string uid, tag_t.FSLS_Options fsls, string time = "101520", int reader = 1)
        {
            return new tag_t { reader = reader, uid = uid, icount = 3, qcount = 0, date = "261213", time = time, ms = 7, lrc = "7c", fsls = fsls, comp_datetime = "2026-12-13 10:15:20" };
        }

        /// <summary>
        /// Points the exception log at a new temp file, then creates a uniquely named database file
        /// in the temp folder with an empty "tags" table, so tests never share rows.
        /// </summary>
        static DataBase NewDataBase()
        {
            ExceptionLogger.logger = new Logger(Path.GetTempFileName());
            DataBase db = new DataBase();
            db.createDatabase(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + "_tags.db"));
            db.createSqlTagTable("tags");
            return db;
        }

        [Fact]
        public void DataBaseKeepsReadsWithTheirFslsCodes()
        {
            DataBase db = NewDataBase();
            // Three inserts, two of them of uid A, get ids 1 to 3 in insert order;
            // GetNumberOfUniqueTags counts A once, giving 2.
            db.InsertInto_Tags("tags", new List<tag_t> { Tag("A", tag_t.FSLS_Options.FS), Tag("A", tag_t.FSLS_Options.LS), Tag("B", tag_t.FSLS_Options.None) });
            List<tag_t> stored = db.GetAll_Tag_Events("tags");
            Assert.Equal(new[] { "FS", "LS", "None" }, stored.Select(t => t.fsls.ToString()));
            Assert.Equal(new[] { 1, 2, 3 }, stored.Select(t => t.id));
            Assert.Equal("2026-12-13 10:15:20", stored[0].comp_datetime);
            Assert.Equal(2, db.GetNumberOfUniqueTags("tags"));
            Assert.True(db.IdInDatabase("tags", "B"));

            // Only the row passed in is rewritten: the middle read's time becomes 235959 while the
            // other two keep 101520.
            stored[1].time = "235959";
            db.Update_Tags_date_time("tags", new List<tag_t> { stored[1] });
            Assert.Equal(new[] { "101520", "235959", "101520" }, db.GetAll_Tag_Events("tags").Select(t => t.time));

            // ClearTable also restarts the numbering: the next insert, through the single-tag
            // overload, gets id 1 again.
            db.ClearTable("tags");
            Assert.Empty(db.GetAll_Tag_Events("tags"));
            db.InsertInto_Tags("tags", Tag("C", tag_t.FSLS_Options.FS));
            Assert.Equal(1, db.GetAll_Tag_Events("tags").Single().id);
        }

        [Fact]
        public void SettingsAreReadBackAndADamagedFileGivesNull()
        {
            ExceptionLogger.logger = new Logger(Path.GetTempFileName());
            // GetTempFileName creates the file, so the later check that it is gone shows that
            // GetSettings removed it.
            string file = Path.GetTempFileName();
            SettingsContainer settings = new SettingsContainer { AcceptedLicense = true };
            settings.ReaderTabs.Add(new ReaderSettings("Finish", "127.0.0.2"));
            Settings.SaveSettings(file, settings);
            SettingsContainer read = Settings.GetSettings(file);
            Assert.True(read.AcceptedLicense);
            Assert.Equal("127.0.0.2", read.ReaderTabs.Single(r => r.ReaderName == "Finish").ReaderIP);

            // Unreadable contents make GetSettings return null and delete the file rather than
            // throw.
            File.WriteAllText(file, "not a settings file");
            Assert.Null(Settings.GetSettings(file));
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void ExportLinesCarryHexFieldsAndTheFslsMark()
        {
            // FileHandler is looked up by name in the Dashboard assembly and created by
            // reflection; its export methods are then called through Ui.Call.
            object handler = Activator.CreateInstance(typeof(DataBase).Assembly.GetType("Dashboard.FileHandler"));
            string txt = Path.GetTempFileName(), csv = Path.GetTempFileName();
            List<tag_t> tags = new List<tag_t> { Tag("04a1b2c3d4e5", tag_t.FSLS_Options.LS, reader: 11), Tag("04a1b2c3d4e5", tag_t.FSLS_Options.None) };
            Ui.Call(handler, "ExportTxt", txt, tags);
            Ui.Call(handler, "ExportCSV", csv, tags);
            // A text line is "aa", the reader as two hex digits, the uid, icount and qcount as two
            // digits each, date, time, ms as two hex digits, lrc, then "LS" or "FS" only when
            // marked: reader 11 gives "0B", reader 1 gives "01", and the None read ends at "7c".
            Assert.Equal(new[] { "aa0B04a1b2c3d4e5030026121310152007" + "7cLS", "aa0104a1b2c3d4e5030026121310152007" + "7c" }, File.ReadAllLines(txt));
            // The CSV row is read from index 1, past the first line. It uses commas, keeps the hex
            // reader field, writes ms in decimal (7) and ends with comp_datetime.
            Assert.Equal("0B,04a1b2c3d4e5,03,00,261213,101520,7,LS,2026-12-13 10:15:20", File.ReadAllLines(csv)[1]);
        }

        [Fact]
        public void TagsViewFiltersNarrowTheGrid()
        {
            DataBase db = NewDataBase();
            db.InsertInto_Tags("tags", new List<tag_t>
            {
                Tag("AAA1", tag_t.FSLS_Options.FS, "090000", 1), Tag("AAA2", tag_t.FSLS_Options.LS, "100000", 2),
                Tag("BBB1", tag_t.FSLS_Options.FS, "110000", 1),
            });
            // The view shows all three rows before any filter is set; shown reads the uids
            // straight from the grid's data source.
            TagsView view = new TagsView(db, "tags");
            Func<string[]> shown = () => ((List<tag_t>)Ui.Get<DataGridView>(view, "DGV_Tags").DataSource).Select(t => t.uid).ToArray();
            Assert.Equal(3, shown().Length);

            Ui.Get<TextBox>(view, "TB_UID").Text = "AAA";
            Ui.Call(view, "UpdateReport");
            Assert.Equal(new[] { "AAA1", "AAA2" }, shown());

            // Filters add up: with UID still "AAA", a start of 093000 drops AAA1, which was read
            // at 090000.
            Ui.Get<TextBox>(view, "TB_TimeStart").Text = "093000";
            Ui.Call(view, "UpdateReport");
            Assert.Equal(new[] { "AAA2" }, shown());

            // With UID cleared but the start time kept, reader 1 and FS leave only BBB1: AAA1
            // fails the time filter and AAA2 is from reader 2.
            Ui.Get<TextBox>(view, "TB_UID").Text = string.Empty;
            Ui.Get<TextBox>(view, "TB_ReaderID").Text = "1";
            Ui.Get<ComboBox>(view, "CB_FSLS").Text = "FS";
            Ui.Call(view, "UpdateReport");
            Assert.Equal(new[] { "BBB1" }, shown());

            // A filter text that is not a number leaves the grid as it was.
            Ui.Get<TextBox>(view, "TB_TimeEnd").Text = "noon";
            Ui.Call(view, "UpdateReport");
            Assert.Equal(new[] { "BBB1" }, shown());
        }

        [Fact]
        public void TagsWindowImportsFixesTimesMarksPassagesExportsCopiesAndClears()
        {
            MainForm main_form = Ui.NewMainForm();
            DataBase db = NewDataBase();
            string import = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            // Builds an import line in the export text format: reader 01, counts 03 and 00, the
            // same date, the given time, ms 0a and lrc 7c.
            Func<string, string, string> line = (uid, time) => "aa01" + uid + "0300261213" + time + "0a7c";
            // Five lines, one of them "noise", which the import skips, and one ending in "LS";
            // four rows are expected after the import.
            File.WriteAllLines(import, new[] { line("0000000000a1", "100000"), line("0000000000b2", "100001"), line("0000000000a1", "100002") + "LS", "noise", line("0000000000a1", "100020") });
            TagsEventsForm window = new TagsEventsForm(db, "tags", "Finish");
            window.Show();
            TagsView view = window.Controls.OfType<TagsView>().Single();
            Func<string> rows = () => string.Join(" ", db.GetAll_Tag_Events("tags").Select(t => t.uid.Substring(10) + t.time + t.fsls));

            Ui.Dialogs(() => Ui.Click(view, "BTN_Import"), f => Ui.FileDialog(f, import));
            Assert.Equal("a1100000None b2100001None a1100002LS a1100020None", rows());

            // The fix-times dialog starts at the earliest read, 10:00:00; moving it back 30 s
            // shifts every row by the same amount, e.g. 100020 becomes 095950.
            Ui.Dialogs(() => Ui.Click(view, "BTN_Fix_Times"), f =>
            {
                DateTimePicker first = Ui.Get<DateTimePicker>(f, "DTP_FirstRead");
                Assert.Equal(new DateTime(2026, 12, 13, 10, 0, 0), first.Value);
                first.Value = first.Value.AddSeconds(-30);
                Ui.Get<Button>(f, "BTN_OK").PerformClick();
            });
            Assert.Equal("a1095930None b2095931None a1095932LS a1095950None", rows());

            // With a filter, only the rows shown are marked; the hidden ones stay as they were.
            Ui.Get<TextBox>(view, "TB_UID").Text = "a1";
            Ui.Click(view, "BTN_Update");
            Ui.Click(view, "BTN_FSLS");
            // For a1 the first read becomes FS, its LS read stays, and the last read at 095950 is
            // stored twice, as FS and as LS; the untouched b2 row now comes first.
            Assert.Equal("b2095931None a1095930FS a1095932LS a1095950FS a1095950LS", rows());
            Ui.Get<TextBox>(view, "TB_UID").Text = string.Empty;
            Ui.Click(view, "BTN_Update");
            // Unfiltered, the lone b2 read likewise turns into an FS row and an LS row, while the
            // a1 marks already set are left as they were.
            Ui.Click(view, "BTN_FSLS");
            Assert.Equal("a1095930FS b2095931FS b2095931LS a1095932LS a1095950FS a1095950LS", rows());

            string csv = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            Ui.Dialogs(() => Ui.Click(view, "BTN_Export"), f => Ui.FileDialog(f, csv));
            // Six rows give seven lines, the first one ahead of the rows. Imported reads have no
            // comp_datetime, so row 1 ends in an empty field, and ms 0a is written as 10.
            Assert.Equal(7, File.ReadAllLines(csv).Length);
            Assert.Equal("01,0000000000a1,03,00,261213,095930,10,FS,", File.ReadAllLines(csv)[1]);

            // Row 1, column 2 is the uid of the b2 FS row in the grid's current order.
            Ui.Set(view, "CurrentRow", 1);
            Ui.Set(view, "CurrentColumn", 2);
            Ui.Click(view, "Copy");
            Assert.Equal("0000000000b2", Clipboard.GetText());
            // An empty cell, or a row that is no longer shown, copies nothing.
            Ui.Set(view, "CurrentColumn", Ui.Get<DataGridView>(view, "DGV_Tags").Columns["comp_datetime"].Index);
            Ui.Click(view, "Copy");
            Ui.Set(view, "CurrentRow", 60);
            Ui.Click(view, "Copy");
            Assert.Equal("0000000000b2", Clipboard.GetText());
            TextBox uid_filter = Ui.Get<TextBox>(view, "TB_UID");
            // What a right click on the filter box does before its menu opens.
            Ui.Call(Ui.Get<ContextMenuStrip>(view, "CMS_PasteTextBox"), "SetSourceControl", uid_filter);
            // The paste item writes the clipboard text into the control the menu was opened from,
            // here the UID filter.
            Ui.Click(view, "TSMI_PasteTextBox");
            Assert.Equal("0000000000b2", uid_filter.Text);

            // Clearing from the view empties the table in the DataBase that was passed to the
            // window.
            Ui.Click(view, "BTN_ClearDatabase");
            Assert.Empty(db.GetAll_Tag_Events("tags"));
            window.Close();
            main_form.Dispose();
        }
    }
}
