/*
 * Dialog pre-filled with the current name; Confirm raises ChangeName with the text box contents
 * and then closes, leaving the subscriber to apply the new name.
 */
using System;
using System.Windows.Forms;

namespace Dashboard
{
    public partial class ChangeName_Form : Form
    {

        public delegate void ChangeNameDelegate(string newName);
        public event ChangeNameDelegate ChangeName;

        public ChangeName_Form(string old_name)
        {
            InitializeComponent();
            TB_NewName.Text = old_name;
        }

        private void BTN_Confirm_Click(object sender, EventArgs e)
        {
            ChangeName(TB_NewName.Text);
            this.Close();
        }
    }
}
