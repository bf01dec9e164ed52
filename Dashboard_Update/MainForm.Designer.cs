namespace Dashboard_Update
{
    partial class MainForm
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
            this.LBL_Status = new System.Windows.Forms.Label();
            this.PB_Download = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // LBL_Status
            // 
            this.LBL_Status.Location = new System.Drawing.Point(12, 9);
            this.LBL_Status.Name = "LBL_Status";
            this.LBL_Status.Size = new System.Drawing.Size(460, 40);
            this.LBL_Status.TabIndex = 0;
            this.LBL_Status.Text = "Downloading the new Dashboard...";
            // 
            // PB_Download
            // 
            this.PB_Download.Location = new System.Drawing.Point(12, 55);
            this.PB_Download.Name = "PB_Download";
            this.PB_Download.Size = new System.Drawing.Size(460, 23);
            this.PB_Download.TabIndex = 1;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 95);
            this.Controls.Add(this.PB_Download);
            this.Controls.Add(this.LBL_Status);
            this.Name = "MainForm";
            this.Text = "Dashboard update";
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label LBL_Status;
        private System.Windows.Forms.ProgressBar PB_Download;
    }
}
