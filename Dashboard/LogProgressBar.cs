/*
 * A self-drawn bar control in which every property setter stores its value and calls Invalidate.
 * OnPaint then clears the background and fills a left-hand share of the width in proportion to
 * Value within Minimum..Maximum. It finishes by drawing a gray border and centering
 * ProgressBarText over the bar.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Dashboard
{
    /// <summary>
    /// A progress bar that paints its filled share in ProgressBarColor, with a text on top.
    /// </summary>
    public class LogProgressBar : Control
    {
        private int value;
        private int minimum;
        private int maximum = 100;
        private Color progressBarColor = Color.LightGreen;
        private string progressBarText = string.Empty;

        public LogProgressBar()
        {
            // UserPaint and AllPaintingInWmPaint leave all drawing to OnPaint, double buffering
            // avoids flicker, and ResizeRedraw repaints the whole bar after a size change.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public int Value { get { return value; } set { this.value = value; Invalidate(); } }
        public int Minimum { get { return minimum; } set { minimum = value; Invalidate(); } }
        public int Maximum { get { return maximum; } set { maximum = value; Invalidate(); } }
        public Color ProgressBarColor { get { return progressBarColor; } set { progressBarColor = value; Invalidate(); } }
        public string ProgressBarText { get { return progressBarText; } set { progressBarText = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            // A range of zero or less would divide by zero, so in that case no fill is drawn and
            // only the border and text appear.
            if (maximum > minimum)
            {
                // Value is clamped into the range first, so with Width 200, Minimum 0 and Maximum
                // 100, a Value of 25 fills 50 pixels and a Value of 150 fills all 200.
                int share = Width * (System.Math.Min(System.Math.Max(value, minimum), maximum) - minimum) / (maximum - minimum);
                using (Brush brush = new SolidBrush(progressBarColor))
                {
                    e.Graphics.FillRectangle(brush, 0, 0, share, Height);
                }
            }
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.Gray, ButtonBorderStyle.Solid);
            TextRenderer.DrawText(e.Graphics, progressBarText, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
