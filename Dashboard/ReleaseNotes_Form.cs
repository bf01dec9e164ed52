#region Includes

using System;
using System.Windows.Forms;
using System.IO;

#endregion

namespace Dashboard
{
    #region Release Notes Form class

    public partial class ReleaseNotes_Form : Form
    {
        #region Constructor

        /// <summary>
        /// Main function of the Form class
        /// </summary>
        public ReleaseNotes_Form()
        {
            //Initialize the form
            InitializeComponent();
        }

        #endregion

        #region Functions

        #region Form Specific Functions

        /// <summary>
        /// The form needs the changelog file. Without it, DialogResult becomes Abort, which closes
        /// the form when it is shown with ShowDialog.
        /// </summary>
        private void ReleaseNotes_Form_Load(object sender, EventArgs e)
        {
            //Check to see that the Changelog file is there
            if (File.Exists(MainClass.Main_Form.Changelog_Path) == true)
            {
                //Get all the lines into a string
                StreamReader streamReader =
                    new StreamReader(MainClass.Main_Form.Changelog_Path);

                #region Read the lines

                while (streamReader.EndOfStream == false)
                {
                    // Each line is re-added with "\n", so CRLF endings in the file become LF in
                    // the box.
                    RTB_ReleaseNotes.Text += streamReader.ReadLine() + "\n";
                }

                #endregion

                //Close the reader
                streamReader.Close();
            }
            else
            {
                //Set the dialog as aborted
                this.DialogResult = DialogResult.Abort;
            }
        }

        #endregion

        #endregion
    }

    #endregion
}
