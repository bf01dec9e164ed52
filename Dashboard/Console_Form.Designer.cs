namespace Dashboard
{
    partial class Console_Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.RTB_Console = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // RTB_Console
            // 
            this.RTB_Console.Enabled = false;
            this.RTB_Console.Location = new System.Drawing.Point(12, 12);
            this.RTB_Console.Name = "RTB_Console";
            this.RTB_Console.Size = new System.Drawing.Size(870, 583);
            this.RTB_Console.TabIndex = 0;
            this.RTB_Console.Text = "";
            // 
            // Console_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 607);
            this.Controls.Add(this.RTB_Console);
            this.Name = "Console_Form";
            this.Text = "Console_Form";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RichTextBox RTB_Console;
    }
}
