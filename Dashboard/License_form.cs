using System;
using System.IO;
using System.Windows.Forms;

namespace Dashboard
{
    /// <summary>
    /// Shows the licence text shipped beside the program; Accept returns OK.
    /// </summary>
    public partial class License_form : Form
    {
        public License_form()
        {
            InitializeComponent();
            RTB_License.Text = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "License.txt"));
        }
    }
}
