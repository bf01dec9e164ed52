/*
 * About dialog that opens the link label's text through Process.Start when the link is clicked.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;


namespace Dashboard
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
        }

        private void About_Load(object sender, EventArgs e)
        {
            GetVersion();
        }

        private void GetVersion()
        {
            // Appends rather than replaces, so the label reads "Dashboard " followed by the main
            // form's version.
            LBL_Version.Text += MainClass.Main_Form.Version;
        }

        private void LL_PelviriaSports_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(LL_PelviriaSports.Text);
        }

    }
}
