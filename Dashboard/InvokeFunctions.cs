/*
 * Sets Windows Forms properties from any thread by wrapping each change in a MethodInvoker and
 * posting it with BeginInvoke. The caller returns at once, and the change runs later on the thread
 * that owns the control's handle. ToolStrip items are not controls, so their methods post through
 * a parent control instead. Changes posted from one thread run in the order they were posted,
 * using the argument values captured at the call.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Dashboard
{
    public static class InvokeFunctions
    {
        public static void SetTabPageText(TabPage tp, string text)
        {
            MethodInvoker mi = new MethodInvoker(delegate { tp.Text = text; });
            tp.BeginInvoke(mi);
        }

        public static void SetTSSL_Color(Control parent, ToolStripStatusLabel tssl, Color color)
        {
            MethodInvoker mi = new MethodInvoker(delegate { tssl.BackColor = color; });
            parent.BeginInvoke(mi);
        }

        /// <summary>
        /// This overload sets the label's Text, like SetTSSLText; only the parameter type sets it
        /// apart from the color overload.
        /// </summary>
        public static void SetTSSL_Color(Control parent, ToolStripStatusLabel tssl, string text)
        {
            MethodInvoker mi = new MethodInvoker(delegate { tssl.Text = text; });
            parent.BeginInvoke(mi);
        }

        public static void SetButtonText(Button btn, string str)
        {
            MethodInvoker mi = new MethodInvoker(delegate { btn.Text = str; });
            btn.BeginInvoke(mi);
        }

        public static void SetTextboxText(TextBox tb, string str)
        {
            MethodInvoker mi = new MethodInvoker(delegate { tb.Text = str; });

            // Unlike the other methods, this one skips a text box that has no handle yet and drops
            // the text. The others call BeginInvoke anyway, which throws InvalidOperationException
            // in that case.
            if (tb.IsHandleCreated)
            {
                tb.BeginInvoke(mi);
            }
        }

        public static void SetLabelText(Label lbl, string str)
        {
            MethodInvoker mi = new MethodInvoker(delegate { lbl.Text = str; });
            lbl.BeginInvoke(mi);
        }

        public static void SetTSSLText(Control parent, ToolStripStatusLabel tssl, string str)
        {
            MethodInvoker mi = new MethodInvoker(delegate { tssl.Text = str; });
            parent.BeginInvoke(mi);
        }

        public static void SetComboBoxText(ComboBox cb, string str)
        {
            MethodInvoker mi = new MethodInvoker(delegate { cb.Text = str; });
            cb.BeginInvoke(mi);
        }

        public static void AddRichTextText(RichTextBox rtb, string str)
        {
            // The += runs on the UI thread when the delegate executes, so each append adds to the
            // text as it is at that moment, and appends posted one after another keep their order.
            MethodInvoker mi = new MethodInvoker(delegate { rtb.Text += str; });
            rtb.BeginInvoke(mi);
        }
        public static void SetControlVisibility(Control control, bool visable)
        {
            MethodInvoker mi = new MethodInvoker(delegate { control.Visible = visable; });
            control.BeginInvoke(mi);
        }

        public static void SetControlLocation(Control control, Point point)
        {
            MethodInvoker mi = new MethodInvoker(delegate { control.Location = point; });
            control.BeginInvoke(mi);
        }

        public static void SetControlSize(Control control, Size size)
        {
            MethodInvoker mi = new MethodInvoker(delegate { control.Size = size; });
            control.BeginInvoke(mi);
        }

        public static void SetControlEnabled(Control control, bool enabled)
        {
            MethodInvoker mi = new MethodInvoker(delegate { control.Enabled = enabled; });
            control.BeginInvoke(mi);
        }

        public static void SetControlBackColor(Control control, Color backColor)
        {
            MethodInvoker mi = new MethodInvoker(delegate { control.BackColor = backColor; });
            control.BeginInvoke(mi);
        }

        public static void SetControlBackImage(Control control, Image image)
        {
            MethodInvoker mi = new MethodInvoker(delegate { control.BackgroundImage = image; });
            control.BeginInvoke(mi);
        }

        public static void SetCheckbox(CheckBox cb, bool isChecked)
        {
            MethodInvoker mi = new MethodInvoker(delegate { cb.Checked = isChecked; });
            cb.BeginInvoke(mi);
        }

        public static void SetRadioButton(RadioButton rb, bool isChecked)
        {
            MethodInvoker mi = new MethodInvoker(delegate { rb.Checked = isChecked; });
            rb.BeginInvoke(mi);
        }

        public static void SetToolStripStatusLabelVisibility(Control parent, ToolStripStatusLabel tssl, bool visable)
        {
            MethodInvoker mi = new MethodInvoker(delegate { tssl.Visible = visable; });
            parent.BeginInvoke(mi);
        }

        public static void SetTabPageImageIndex(TabPage tp, int index)
        {
            MethodInvoker mi = new MethodInvoker(delegate { tp.ImageIndex = index; });
            tp.BeginInvoke(mi);
        }

        public static void SetToolStripDropDownButton_Visibility(Control parent, ToolStripDropDownButton tsddb, bool visible)
        {
            MethodInvoker mi = new MethodInvoker(delegate { tsddb.Visible = visible; });
            parent.BeginInvoke(mi);
        }

        public static void SetToolStripLabel_Visibility(Control parent, ToolStripLabel tsl, bool visible)
        {
            MethodInvoker mi = new MethodInvoker(delegate { tsl.Visible = visible; });
            parent.BeginInvoke(mi);
        }

        public static void SetProgressBarMax(ProgressBar pb, int max)
        {
            MethodInvoker mi = new MethodInvoker(delegate { pb.Maximum = max; });
            pb.BeginInvoke(mi);
        }

        public static void SetProgressBarValue(ProgressBar pb, int value)
        {
            // A value outside Minimum to Maximum throws ArgumentOutOfRangeException on the UI
            // thread when the delegate runs, not in the caller.
            MethodInvoker mi = new MethodInvoker(delegate { pb.Value = value; });
            pb.BeginInvoke(mi);
        }

        public static void SetLogProgressBarValue(LogProgressBar pb, int value)
        {
            MethodInvoker mi = new MethodInvoker(delegate { pb.Value = value; });
            pb.BeginInvoke(mi);
        }

        public static void SetLogProgressBarColor(LogProgressBar pb, Color color)
        {
            MethodInvoker mi = new MethodInvoker(delegate { pb.ProgressBarColor = color; });
            pb.BeginInvoke(mi);
        }

        public static void SetLogProgressBarText(LogProgressBar pb, string text)
        {
            MethodInvoker mi = new MethodInvoker(delegate { pb.ProgressBarText = text; });
            pb.BeginInvoke(mi);
        }

        public static void SetLogProgressBarMax(LogProgressBar pb, int max)
        {
            MethodInvoker mi = new MethodInvoker(delegate { pb.Maximum = max; });
            pb.BeginInvoke(mi);
        }

        public static void StepProgressBarValue(ProgressBar pb)
        {
            // The bound is checked on the UI thread, so stepping never pushes Value past Maximum;
            // at Maximum the call does nothing.
            MethodInvoker mi = new MethodInvoker(delegate { if (pb.Value < pb.Maximum) pb.Value += 1; });
            pb.BeginInvoke(mi);
        }

        public static void ShowForm(Control control, Form form)
        {
            MethodInvoker mi = new MethodInvoker(delegate { form.Show(); });
            control.BeginInvoke(mi);
        }

        public static void ShowMessagebox(Form form, string message)
        {
            // The box is owned by form and is modal on that form's thread once the posted delegate
            // runs; the caller is not blocked.
            MethodInvoker mi = new MethodInvoker(delegate { MessageBox.Show(form, message); });
            form.BeginInvoke(mi);
        }

        public static void CloseForm(Form form)
        {
            // BeginInvoke throws InvalidOperationException when the form has no handle, for
            // example after it has closed; the catch turns that into a no-op.
            try
            {
                MethodInvoker mi = new MethodInvoker(delegate { form.Close(); });
                form.BeginInvoke(mi);
            }
            catch (InvalidOperationException) { }
        }
    }
}
