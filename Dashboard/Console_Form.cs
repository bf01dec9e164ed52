/*
 * Shows streamed output in a disabled rich text box, callable from any thread: AddText re-enters
 * itself on the UI thread through Invoke, then either overwrites the last line or appends.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Dashboard
{

    public partial class Console_Form : Form
    {
        public Console_Form()
        {
            InitializeComponent();
        }

        public void AddText(String text)
        {
            if (RTB_Console.InvokeRequired)
            {
                setTextDelegate d = new setTextDelegate(AddText);
                // Invoke waits until the UI thread has run AddText with the same text.
                this.Invoke(d, new object[] { text });
                return;
            }
            try {
                int lines_cnt = RTB_Console.Lines.Count();
                //If the text contains % then replace the last line else append the new output
                if (lines_cnt > 0 && text.Contains('%')) {
                    // A progress line like "45%\r" becomes "45%" and takes the last line's place
                    // instead of stacking.
                    text = text.Trim('\r');
                    string[] lines = RTB_Console.Lines;
                    lines[lines_cnt - 1] = text;
                    RTB_Console.Lines = lines;
                }
                else {
                    RTB_Console.AppendText(text);
                }
                
                // Enabled only around ScrollToCaret, then disabled again so the user cannot edit
                // the box.
                RTB_Console.Enabled = true;
                RTB_Console.ScrollToCaret();
                RTB_Console.Enabled = false;
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// The status argument is not used.
        /// </summary>
        public void CloseForm(Boolean status) {
            InvokeFunctions.CloseForm(this);        
        }

        private delegate void setTextDelegate(String text);
    }

}
