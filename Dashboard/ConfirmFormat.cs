using System.Windows.Forms;

namespace Dashboard
{
    /// <summary>
    /// Erase warning: Erase returns OK, Download first returns Yes, Cancel returns Cancel.
    /// </summary>
    public partial class ConfirmFormat : Form
    {
        public ConfirmFormat()
        {
            InitializeComponent();
        }
    }
}
