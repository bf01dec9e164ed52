/*
 * Opens with the current reader ID as hex text; Set parses the edited text, wraps it in a command
 * string and passes it to SetReaderID subscribers.
 */
using System;
using System.Windows.Forms;

namespace Dashboard
{
    /// <summary>
    /// Shows the Lite reader's ID (hex) and sends a new one.
    /// </summary>
    public partial class LiteReaderConfigurationForm : Form
    {
        public delegate void SetReaderIdDelegate(string cmnd);
        public event SetReaderIdDelegate SetReaderID;

        public LiteReaderConfigurationForm(string readerIdHex)
        {
            InitializeComponent();
            TB_ReaderID.Text = readerIdHex;
        }

        private void BTN_Set_Click(object sender, EventArgs e)
        {
            // The text is read as hex, so non-hex text throws here. x2 pads to two digits: "A"
            // becomes 10, then "0a", which is appended to the fixed prefix.
            int id = Convert.ToInt32(TB_ReaderID.Text, 16);
            if (SetReaderID != null)
            {
                SetReaderID(Pelviria.GetIpxCommand("ab00010a" + id.ToString("x2")) + "\r\n");
            }
        }
    }
}
