using System;
using System.Windows.Forms;

namespace Dashboard
{
    /// <summary>
    /// Asks for the span of reads the Elite reader should send again.
    /// </summary>
    public partial class ReplayFile : Form
    {
        public string replay_cmd = string.Empty;

        public ReplayFile()
        {
            InitializeComponent();
        }

        private void BTN_OK_Click(object sender, EventArgs e)
        {
            replay_cmd = "replay " + DTP_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + " " + DTP_To.Value.ToString("yyyy-MM-dd HH:mm:ss");
            DialogResult = DialogResult.OK;
        }
    }
}
