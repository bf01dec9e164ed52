/*
 * Writes a list of tag reads to a file the user picks, either as CSV or as packed text lines, and
 * reads such text lines back into tag reads. Export_Tags shows a save dialog and picks the writer
 * from the chosen name's extension. Each writer opens a StreamWriter and builds one line per tag
 * with its matching line builder. On any exception it logs the error, shows its message and
 * returns false. The import handler shows an open dialog, passes each line through Pelviria's
 * check and parser, and sets fsls from two characters at a fixed position.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;


namespace Dashboard
{
    class FileHandler
    {
        /// <summary>
        /// Nothing happens if the dialog is cancelled. The filter entry the user selects does not
        /// decide the format; only the file name does.
        /// </summary>
        public void Export_Tags(List<tag_t> tag_event_list)
        {
            SaveFileDialog sfd_dashboard = new SaveFileDialog();
            sfd_dashboard.Filter = "log file (*.log)|*.log|txt file (*.txt)|*.txt|csv file (*.csv)|*.csv";

            DialogResult result = sfd_dashboard.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The text after the last dot decides the format and is compared case-sensitively,
                // so "reads.csv" goes to ExportCSV, while "reads.CSV", "reads.log" or a name with
                // no dot such as "reads" go to ExportTxt.
                string[] filenameparts = sfd_dashboard.FileName.Split('.');
                if (filenameparts[filenameparts.ToList().Count() - 1] == "csv")
                {
                    ExportCSV(sfd_dashboard.FileName, tag_event_list);
                }
                else
                {
                    ExportTxt(sfd_dashboard.FileName, tag_event_list);
                }


            }

        }
        private bool ExportCSV(string fileName, List<tag_t> tag_event_list)
        {
            try
            {
                // The file is closed on the error path too.
                using (System.IO.StreamWriter file = new System.IO.StreamWriter(fileName))
                {
                    // The header names nine columns, in the same order as the nine fields that
                    // CreateTagCSVLine joins with commas.
                    file.WriteLine("ReaderID, UID, Chan1,Chan2,Date,Time,ms,FSLS, Computer Time");
                    tag_event_list.ForEach(u => file.WriteLine(CreateTagCSVLine(u)));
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
            string line;


            // reader and both counts are formatted with X2, which for integral values gives at
            // least two uppercase hex digits, so 10 becomes 0A. ms keeps its default formatting
            // here, unlike in the text format. Values are not quoted, so a comma inside one would
            // shift the later columns.
            line = tagE.reader.ToString("X2") + ","
                + tagE.uid + ","
                + tagE.icount.ToString("X2") + ","
                + tagE.qcount.ToString("X2") + ","
                + tagE.date + ","
                + tagE.time + ","
                + tagE.ms + ","
                + tagE.fsls + ","
                + tagE.comp_datetime;
            return line;
        }
        private bool ExportTxt(string fileName, List<tag_t> tag_event_list)
        {
            try
            {
                using (System.IO.StreamWriter file = new System.IO.StreamWriter(fileName))
                {
                    // No header is written; the file holds only one line per tag, in list order.
                    tag_event_list.ForEach(u => file.WriteLine(CreateTagTextLine(u)));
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

        private string CreateTagTextLine(tag_t tag)
        {
            // Fields follow the fixed "aa" prefix with no separators, so each field's width
            // decides where the next one starts. Here ms is written in hex, unlike in the CSV
            // line.
            String line = "aa" + tag.reader.ToString("X2")
                + tag.uid
                + tag.icount.ToString("X2")
                + tag.qcount.ToString("X2")
                + tag.date
                + tag.time
                + tag.ms.ToString("X2")
                + tag.lrc;
            // The enum name is appended only for FS or LS, so a None read ends with the lrc field.
            if (tag.fsls != tag_t.FSLS_Options.None)
            {
                line += tag.fsls.ToString();
            }
            return line;
        }
        
        /// <summary>
        /// Keeps only lines that Pelviria.isIPXTag accepts, and sets fsls on each kept read from its
        /// marker.
        /// </summary>
        private void BTN_Import_Click(Object sender, EventArgs e)
        {
            OpenFileDialog ofd_Import = new OpenFileDialog();
            ofd_Import.Filter = "txt file (*.txt)|*.txt|log file (*.log)|*.log";
            DialogResult result = ofd_Import.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Lines are read one at a time until EndOfStream, and the reader is closed after
                // the loop.
                var sr = new System.IO.StreamReader(ofd_Import.FileName);
                List<tag_t> tag_event_list = new List<tag_t>();
                while (!sr.EndOfStream)
                {
                    String line = sr.ReadLine();
                    if (Pelviria.isIPXTag(line))
                    {
                        tag_t tag = Pelviria.GetTag(line);


                        // A length over 37 is needed for Substring(36, 2), which reads the
                        // characters at indices 36 and 37. A 38-character line ending in "LS" gets
                        // LS; a shorter line or any other pair gets None.
                        if (line.Length > 37)
                        {
                            switch (line.Substring(36, 2))
                            {
                                case "FS":
                                    tag.fsls = tag_t.FSLS_Options.FS;
                                    break;
                                case "LS":
                                    tag.fsls = tag_t.FSLS_Options.LS;
                                    break;
                                default:
                                    tag.fsls = tag_t.FSLS_Options.None;
                                    break;
                            }
                        }
                        else
                        {
                            tag.fsls = tag_t.FSLS_Options.None;
                        }
                        tag_event_list.Add(tag);
                    }

                }
                sr.Close();
            }
        }
    }
}
