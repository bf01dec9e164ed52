/*
 * Shows the tag events of one database table in a grid and lets the user filter, import, export,
 * shift times, clear and apply first/last-seen (FSLS) processing to them. Tag_Event_List is the
 * list bound to the grid. UpdateReport reloads every row of Table_Name from Data_Base, narrows it
 * with the filter controls and rebinds it through GenerateReport. Most actions that change the
 * table call UpdateReport afterwards, so the grid and the list stay in step. Export, Fix times and
 * Apply FSLS work on Tag_Event_List, so they act on the rows the filters leave visible, not on the
 * whole table.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dashboard
{
    public partial class TagsView : UserControl
    {
        #region class private variables
        /// <summary>
        /// The table that every database call in this control reads or writes; set once by the
        /// constructor.
        /// </summary>
        private string Table_Name = "";
        private FileHandler File_Handler = new FileHandler();
        private DataBase Data_Base;
        /// <summary>
        /// The same list object the grid shows as its DataSource, so the export and time-shift code
        /// sees exactly the rows on screen.
        /// </summary>
        private List<tag_t> Tag_Event_List;
        /// <summary>
        /// Row and column of the last grid click; -1 means no cell has been hit, which Copy_Click
        /// treats as nothing to copy.
        /// </summary>
        private int CurrentRow = -1;
        private int CurrentColumn = -1;
        #endregion

        #region Constructur
        /// <summary>
        /// InitializeComponent must run first, because UpdateDataSet binds and sizes columns of
        /// DGV_Tags, which it creates.
        /// </summary>
        public TagsView(DataBase data_base,string table_name)
        {
            InitializeComponent();
            Data_Base = data_base;
            Table_Name = table_name;
            UpdateDataSet();
        }
        #endregion

        #region GenerateReport
        /// <summary>
        /// Rebinding the DataSource replaces the grid contents; the field and the grid then share
        /// this list.
        /// </summary>
        public void GenerateReport(List<tag_t> tag_event_list)
        {
            Tag_Event_List = tag_event_list;
            DGV_Tags.DataSource = Tag_Event_List;
        }
        #endregion
        #region UpdateDataSet
        /// <summary>
        /// Loads every row of the table unfiltered and sets fixed column widths; the column names
        /// must match tag_t's bound members, since the columns come from binding the list.
        /// </summary>
        private void UpdateDataSet()
        {
            Tag_Event_List = Data_Base.GetAll_Tag_Events(Table_Name);
            DGV_Tags.DataSource = Tag_Event_List;
            DGV_Tags.Columns["id"].Width = 50;
            DGV_Tags.Columns["reader"].Width = 50;
            DGV_Tags.Columns["uid"].Width = 190;
            DGV_Tags.Columns["icount"].Width = 70;
            DGV_Tags.Columns["qcount"].Width = 70;
            DGV_Tags.Columns["date"].Width = 100;
            DGV_Tags.Columns["time"].Width = 100;
            DGV_Tags.Columns["ms"].Width = 60;
            DGV_Tags.Columns["fsls"].Width = 60;
            DGV_Tags.Columns["comp_datetime"].Width = 200;
        }
        #endregion

        #region BTN_Update_Click
        /// <summary>
        /// UpdateReport catches its own exceptions, so the arrow cursor is restored even when a
        /// filter value cannot be parsed.
        /// </summary>
        private void BTN_Update_Click(object sender, EventArgs e)
        {
            try
            {
                MainClass.Main_Form.Cursor= Cursors.WaitCursor;
                UpdateReport();
                MainClass.Main_Form.Cursor = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                ExceptionLogger.logger.LogExceiption(ex);
            }
        }
        #endregion
        #region UpdateReport
        /// <summary>
        /// Each active filter narrows the previous result with FindAll, so the filters combine as
        /// AND; the table is read again on each call, so changes made elsewhere show up.
        /// </summary>
        private void UpdateReport()
        {
            try
            {
                List<tag_t> tag_event_list = Data_Base.GetAll_Tag_Events(Table_Name);

                // A filter is skipped while its box is empty or still shows its initial
                // placeholder text; the UID match is a case-sensitive substring test.
                if (TB_UID.Text != "[Contains text]" & TB_UID.Text != string.Empty)
                    tag_event_list = tag_event_list.FindAll(u => u.uid.Contains(TB_UID.Text));
                // A non-numeric reader ID makes Convert.ToInt16 throw inside FindAll; the catch
                // below logs it and GenerateReport is not reached, so the grid keeps its previous
                // rows.
                if (TB_ReaderID.Text != "[Dec id]" & TB_ReaderID.Text != string.Empty)
                    tag_event_list = tag_event_list.FindAll(u => u.reader == Convert.ToInt16(TB_ReaderID.Text));

                if (!CB_I_Chan.Checked)
                    tag_event_list = tag_event_list.FindAll(u => u.qcount > 0);
                if (!CB_Q_Chan.Checked)
                    tag_event_list = tag_event_list.FindAll(u => u.icount > 0); 
                
                // Dates are compared as integers, so "230101" as From date keeps a row dated
                // "230315" because 230315 >= 230101; the bounds are inclusive.
                if (TB_Date_Start.Text != "[From date]" & TB_Date_Start.Text != string.Empty)
                    tag_event_list = tag_event_list.FindAll(u => Convert.ToInt32(u.date) >= Convert.ToInt32(TB_Date_Start.Text));
                if (TB_Date_End.Text != "[To date]" & TB_Date_End.Text != string.Empty)
                    tag_event_list = tag_event_list.FindAll(u => Convert.ToInt32(u.date) <= Convert.ToInt32(TB_Date_End.Text));

                if (TB_TimeStart.Text != "[From time]" & TB_TimeStart.Text != string.Empty)
                    tag_event_list = tag_event_list.FindAll(u => Convert.ToInt32(u.time) >= Convert.ToInt32(TB_TimeStart.Text));
                if (TB_TimeEnd.Text != "[To time]" & TB_TimeEnd.Text != string.Empty)
                    tag_event_list = tag_event_list.FindAll(u => Convert.ToInt32(u.time) <= Convert.ToInt32(TB_TimeEnd.Text));

                // Computer times are parsed with Convert.ToDateTime under the current culture,
                // both for the stored value and for the typed bound.
                if (TB_CompDate_Start.Text != "[From computer time]" & TB_CompDate_Start.Text != string.Empty)
                    tag_event_list = tag_event_list.FindAll(u => Convert.ToDateTime(u.comp_datetime) >= Convert.ToDateTime(TB_CompDate_Start.Text));
                if (TB_CompDate_End.Text != "[To computer time]" & TB_CompDate_End.Text != string.Empty)
                    tag_event_list = tag_event_list.FindAll(u => Convert.ToDateTime(u.comp_datetime) <= Convert.ToDateTime(TB_CompDate_End.Text));

                // "All", or any text not listed, matches no case and leaves the FSLS filter off.
                switch (CB_FSLS.Text)
                {
                    case "FS": tag_event_list = tag_event_list.FindAll(u => u.fsls == tag_t.FSLS_Options.FS); break;
                    case "LS": tag_event_list = tag_event_list.FindAll(u => u.fsls == tag_t.FSLS_Options.LS); break;
                    case "None": tag_event_list = tag_event_list.FindAll(u => u.fsls == tag_t.FSLS_Options.None); break;
                }

                GenerateReport(tag_event_list);
            }
            catch (Exception ex)
            {
                ExceptionLogger.logger.LogExceiption(ex);
            }
        }
        #endregion
        #region BTN_Export_Click
        /// <summary>
        /// Exports the filtered list that is currently shown, not the whole table.
        /// </summary>
        private void BTN_Export_Click(object sender, EventArgs e)
        {
            MainClass.Main_Form.Cursor = Cursors.WaitCursor;
            File_Handler.Export_Tags(Tag_Event_List);
            MainClass.Main_Form.Cursor = Cursors.Arrow;

        }
        #endregion
        #region ExportCSV
        /// <summary>
        /// Writes a header and then one comma-separated line per shown tag; StreamWriter(fileName)
        /// replaces an existing file, and on failure the error is logged, shown and false returned.
        /// </summary>
        public bool ExportCSV(string fileName)
        {
            try
            {
                using (System.IO.StreamWriter file = new System.IO.StreamWriter(fileName))
                {
                    file.WriteLine("ReaderID, UID, Chan1,Chan2,Date,Time,ms,FSLS, Computer Time");
                    Tag_Event_List.ForEach(u => file.WriteLine(CreateTagCSVLine(u)));
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.logger.LogExceiption(ex);
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }
        private string CreateTagCSVLine(tag_t tagE)
        {
            // reader, icount and qcount are written as upper-case hex of at least two digits, so
            // reader 10 becomes "0A" and 300 becomes "12C".
            string line = tagE.reader.ToString("X2") + "," + tagE.uid + "," + tagE.icount.ToString("X2") + "," + tagE.qcount.ToString("X2") + "," + tagE.date + "," + tagE.time + "," + tagE.ms + "," + tagE.fsls + "," + tagE.comp_datetime;
            return line;
        }
        #endregion
        #region ExportTxt
        public bool ExportTxt(string fileName)
        {
            try
            {
                using (System.IO.StreamWriter file = new System.IO.StreamWriter(fileName))
                {
                    Tag_Event_List.ForEach(u => file.WriteLine(CreateTagTextLine(u)));
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.logger.LogExceiption(ex);
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Joins the fields with no separators after a fixed literal prefix, so the hex fields keep
        /// a fixed width only while their values are below 256.
        /// </summary>
        private string CreateTagTextLine(tag_t tag)
        {
            string line = "aa" + tag.reader.ToString("X2") + tag.uid + tag.icount.ToString("X2") + tag.qcount.ToString("X2") + tag.date + tag.time + tag.ms + tag.lrc;
            return line;
        }
        #endregion
        #region BTN_Import_Click
        /// <summary>
        /// Only lines that Pelviria.isIPXTag accepts are parsed; all of them go into the table in
        /// one InsertInto_Tags call, and the grid is refreshed even when the dialog is cancelled.
        /// </summary>
        private void BTN_Import_Click(object sender, EventArgs e)
        {
            MainClass.Main_Form.Cursor = Cursors.WaitCursor;

            OpenFileDialog oFile = new OpenFileDialog();
            oFile.Filter = "All files (*.log, *.txt)|*.log;*.txt|log file (*.log)|*.log|txt file (*.txt)|*.txt";

            DialogResult dr = oFile.ShowDialog();
            if (dr == DialogResult.OK)
            {
                System.IO.StreamReader _file = new System.IO.StreamReader(oFile.FileName);
                List<tag_t> Tag_List = new List<tag_t>();
                while (!_file.EndOfStream)
                {
                    string line = _file.ReadLine();
                    if (Pelviria.isIPXTag(line))
                    {
                        tag_t tagg = Pelviria.GetTag(line);
                        // Substring(36, 2) needs at least 38 characters, which Length > 37
                        // guarantees; a 38-character line ending in "LS" is marked LS, and shorter
                        // lines get None.
                        if (line.Length > 37)
                        {
                            switch (line.Substring(36, 2))
                            {
                                case "FS": tagg.fsls = tag_t.FSLS_Options.FS; break;
                                case "LS": tagg.fsls = tag_t.FSLS_Options.LS; break;
                                default: tagg.fsls = tag_t.FSLS_Options.None; break;
                            }
                        }
                        else
                        {
                            tagg.fsls = tag_t.FSLS_Options.None;
                        }
                        Tag_List.Add(tagg);
                    }
                }
                _file.Close();
                Data_Base.InsertInto_Tags(Table_Name,Tag_List);
            }
            UpdateReport();
            MainClass.Main_Form.Cursor = Cursors.Arrow;
        }
        #endregion

        #region BTN_ClearDatabase_Click
        private void BTN_ClearDatabase_Click(object sender, EventArgs e)
        {
            MainClass.Main_Form.Cursor = Cursors.WaitCursor;
            Data_Base.ClearTable(Table_Name);
            UpdateReport();
            MainClass.Main_Form.Cursor = Cursors.Arrow;
        }
        #endregion

        #region BTN_Fix_Times_Click
        /// <summary>
        /// The window gets the first shown tag and runs only when at least one row is shown;
        /// ftw_ChangeTime runs each time the window raises ChangeTime.
        /// </summary>
        private void BTN_Fix_Times_Click(object sender, EventArgs e)
        {
            MainClass.Main_Form.Cursor = Cursors.WaitCursor;
            if (Tag_Event_List.Count > 0)
            {
                FixTimesWindow ftw = new FixTimesWindow(Tag_Event_List[0]);
                ftw.ChangeTime += new FixTimesWindow.ChangeTimeDelegate(ftw_ChangeTime);
                ftw.ShowDialog();
            }
            MainClass.Main_Form.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Shifts the date and time of every shown tag, writes them back with Update_Tags_date_time
        /// and reloads; a failure anywhere is logged and shown to the user.
        /// </summary>
        void ftw_ChangeTime(TimeSpan timespan, bool plus_time)
        {
            try
            {
                Tag_Event_List.ForEach(u => AddTime(u, timespan, plus_time));
                Data_Base.Update_Tags_date_time(Table_Name, Tag_Event_List);
                UpdateReport();
            }
            catch (Exception ex)
            {
                ExceptionLogger.logger.LogExceiption(ex);
                MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Expects date as yymmdd and time as hhmmss, each six characters; other lengths are left
        /// as they are. The two-digit year is used as the DateTime year, so "23" means year 23. A
        /// year of 00, or a part that fails TryParse and becomes 0, makes the DateTime constructor
        /// throw, which ftw_ChangeTime catches.
        /// </summary>
        private void AddTime(tag_t tag, TimeSpan timespan, bool plus_time)
        {
            if (tag.date.Length == 6 & tag.time.Length == 6)
            {
                int year; int.TryParse(tag.date.Substring(0, 2), out year);
                int month; int.TryParse(tag.date.Substring(2, 2), out month);
                int day; int.TryParse(tag.date.Substring(4, 2), out day);
                int hour; int.TryParse(tag.time.Substring(0, 2), out hour);
                int minute; int.TryParse(tag.time.Substring(2, 2), out minute);
                int second; int.TryParse(tag.time.Substring(4, 2), out second);

                DateTime tagTime = new DateTime(year, month, day, hour, minute, second);
                if (plus_time)
                    tagTime += timespan;
                else
                    tagTime -= timespan;

                // Example: "230131" "235930" plus one minute gives 0023-02-01 00:00:30, written
                // back as "230201" and "000030".
                tag.date = tagTime.Year.ToString("D2").Substring(0,2) + tagTime.Month.ToString("D2") + tagTime.Day.ToString("D2");
                tag.time = tagTime.Hour.ToString("D2") + tagTime.Minute.ToString("D2") + tagTime.Second.ToString("D2");
            }
        }
        #endregion

        #region Copy_Click
        private void Copy_Click(object sender, EventArgs e)
        {
            // HitTest returns -1 for a click outside the cells, so Copy does nothing until a cell
            // has been clicked; a row that a filter took away, or an empty cell, copies nothing.
            if (CurrentRow >= 0 & CurrentColumn >= 0 && CurrentRow < DGV_Tags.Rows.Count && !string.IsNullOrEmpty(Convert.ToString(DGV_Tags.Rows[CurrentRow].Cells[CurrentColumn].Value)))
            {
                Clipboard.SetText(DGV_Tags.Rows[CurrentRow].Cells[CurrentColumn].Value.ToString());
            }
        }
        #endregion

        #region DGV_Tags_MouseClick
        /// <summary>
        /// Records the cell under any mouse click; a click outside the cells gives -1 for both
        /// indexes.
        /// </summary>
        private void DGV_Tags_MouseClick(object sender, MouseEventArgs e)
        {
            CurrentRow = DGV_Tags.HitTest(e.X, e.Y).RowIndex;
            CurrentColumn = DGV_Tags.HitTest(e.X, e.Y).ColumnIndex;
        }
        #endregion

        #region TSMI_PasteTextBox_Click
        /// <summary>
        /// One paste menu serves every filter text box, so SourceControl tells which box opened it;
        /// the cast relies on that menu being attached only to TextBoxes.
        /// </summary>
        private void TSMI_PasteTextBox_Click(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender).Owner).SourceControl;
            tb.Text = Clipboard.GetText();
        }
        #endregion


        #region BTN_FSLS_Click
        private void BTN_FSLS_Click(object sender, EventArgs e)
        {
            MainClass.Main_Form.Cursor = Cursors.WaitCursor;
            PelviriaFSLS ipfsls = new PelviriaFSLS();
            // Tag_Event_List is the filtered list on screen, so only those rows are replaced by
            // their first/last reads; rows hidden by the filters are written back as they were.
            HashSet<int> shown_ids = new HashSet<int>(Tag_Event_List.ConvertAll(u => u.id));
            // Rows outside the filtered view are read before ClearTable, since clearing would
            // otherwise lose them.
            List<tag_t> hidden_rows = Data_Base.GetAll_Tag_Events(Table_Name).FindAll(u => !shown_ids.Contains(u.id));
            Tag_Event_List = ipfsls.GetFSLS_FromList(Tag_Event_List);
            // The table is emptied and refilled with the hidden rows and then the FSLS result,
            // after which UpdateReport re-reads it and applies the filters again.
            Data_Base.ClearTable(Table_Name);
            Data_Base.InsertInto_Tags(Table_Name, hidden_rows);
            Data_Base.InsertInto_Tags(Table_Name, Tag_Event_List);
            UpdateReport();
            MainClass.Main_Form.Cursor = Cursors.Arrow;

        }
        #endregion

        #region CB_FSLS_SelectedIndexChanged
        /// <summary>
        /// Changing the FS/LS choice re-filters at once, without pressing Update.
        /// </summary>
        private void CB_FSLS_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateReport();
        }
        #endregion
    }
}
