namespace Dashboard
{
    partial class ReleaseNotes_Form
    {
        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so only the base call releases
            // anything here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Disposes the RichTextBox as a child control of the form.
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.RTB_ReleaseNotes = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // RTB_ReleaseNotes
            // 
            this.RTB_ReleaseNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RTB_ReleaseNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RTB_ReleaseNotes.Location = new System.Drawing.Point(0, 0);
            this.RTB_ReleaseNotes.Name = "RTB_ReleaseNotes";
            this.RTB_ReleaseNotes.Size = new System.Drawing.Size(797, 470);
            this.RTB_ReleaseNotes.TabIndex = 1;
            this.RTB_ReleaseNotes.Text = "";
            // 
            // ReleaseNotes_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(797, 470);
            this.Controls.Add(this.RTB_ReleaseNotes);
            this.Name = "ReleaseNotes_Form";
            this.Text = "Release Notes";
            this.Load += new System.EventHandler(this.ReleaseNotes_Form_Load);
            this.ResumeLayout(false);

        }

        #endregion

        #region Variables

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// RichTextBox used to display the build notes
        /// </summary>
        private System.Windows.Forms.RichTextBox RTB_ReleaseNotes;

        #endregion
    }
}
