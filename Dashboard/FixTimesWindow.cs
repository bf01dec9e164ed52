using System;
using System.Globalization;
using System.Windows.Forms;

namespace Dashboard
{
    /// <summary>
    /// Shows the first read's date and time; OK raises ChangeTime with the size of the correction
    /// and whether it moves the reads forward.
    /// </summary>
    public partial class FixTimesWindow : Form
    {
        public delegate void ChangeTimeDelegate(TimeSpan timespan, bool plus_time);
        public event ChangeTimeDelegate ChangeTime;

        private DateTime first_time;

        public FixTimesWindow(tag_t first)
        {
            InitializeComponent();
            first_time = DateTime.ParseExact(first.date + first.time, "yyMMddHHmmss", CultureInfo.InvariantCulture);
            DTP_FirstRead.Value = first_time;
        }

        private void BTN_OK_Click(object sender, EventArgs e)
        {
            TimeSpan difference = DTP_FirstRead.Value - first_time;
            if (ChangeTime != null)
            {
                ChangeTime(difference.Duration(), difference >= TimeSpan.Zero);
            }
            Close();
        }
    }
}
