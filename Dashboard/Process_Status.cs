/*
 * Shows one transfer's progress. SetProgressBarMax resets the bar and sets its range and label,
 * ProgressBarStep moves the bar to a byte count, and ProcessComplete writes the outcome. These
 * three update the controls through InvokeFunctions.
 */
using System;
using System.Windows.Forms;

namespace Dashboard
{
    /// <summary>
    /// Progress of one FTP transfer. All but SetStatusLabel are called from the transfer thread.
    /// </summary>
    public partial class Process_Status : Form
    {
        private long maximum;

        public Process_Status()
        {
            InitializeComponent();
        }

        public void SetStatusLabel(string text)
        {
            LBL_Status.Text = text;
        }

        public void SetProgressBarMax(long size, string text)
        {
            // Kept so ProgressBarStep can clamp to it.
            maximum = size;
            InvokeFunctions.SetProgressBarValue(PB_Progress, 0);
            InvokeFunctions.SetProgressBarMax(PB_Progress, (int)size);
            InvokeFunctions.SetLabelText(LBL_Status, text);
        }

        public void ProgressBarStep(long bytes)
        {
            // Counts past the size are clamped, so 1200 bytes on a 1000-byte transfer shows 1000.
            InvokeFunctions.SetProgressBarValue(PB_Progress, (int)Math.Min(bytes, maximum));
        }

        public void ProcessComplete(bool ok)
        {
            InvokeFunctions.SetLabelText(LBL_Status, ok ? "Transfer complete" : "Transfer failed");
        }
    }
}
