/*
 * Static helpers that change a progress bar, a label or the running application from any thread by
 * queuing the change on the control's UI thread with BeginInvoke, returning without waiting for it
 * to run.
 */
using System.Windows.Forms;

namespace Dashboard_Update
{
    class InvokeFunctions
    {
        static MethodInvoker m;

        public static void SetProgressBarMax(ProgressBar pb, int max)
        {
            MethodInvoker m = () => { pb.Maximum = max; };
            pb.BeginInvoke(m);
        }

        public static void SetProgressBarValue(ProgressBar pb, int value)
        {
            MethodInvoker m = () => { pb.Value = value; };
            pb.BeginInvoke(m);
        }

        public static void StepProgressBarValue(ProgressBar pb)
        {
            MethodInvoker m = () =>
            {
                // The bound is checked when the queued step runs on the UI thread, so steps past
                // Maximum are ignored.
                if (pb.Value < pb.Maximum)
                {
                    pb.Value += 1;
                }
            };
            pb.BeginInvoke(m);
        }

        public static void SetLabelText(Label lbl, string str)
        {
            MethodInvoker m = () => { lbl.Text = str; };
            lbl.BeginInvoke(m);
        }

        public static void QuitApp(MainForm mf)
        {
            MethodInvoker m = () =>
            {
                // Queued on the form's thread, so exit runs after changes queued there earlier.
                Application.Exit();
            };
            mf.BeginInvoke(m);
        }
    }
}
