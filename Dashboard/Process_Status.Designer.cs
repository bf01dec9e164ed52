namespace Dashboard
{
    partial class Process_Status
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
            this.PB_Progress = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // LBL_Status
            // 
            this.LBL_Status.Location = new System.Drawing.Point(12, 9);
            this.LBL_Status.Name = "LBL_Status";
            this.LBL_Status.Size = new System.Drawing.Size(400, 23);
            this.LBL_Status.TabIndex = 0;
            // 
            // PB_Progress
            // 
            this.PB_Progress.Location = new System.Drawing.Point(12, 40);
            this.PB_Progress.Name = "PB_Progress";
            this.PB_Progress.Size = new System.Drawing.Size(400, 23);
            this.PB_Progress.TabIndex = 1;
            // 
            // Process_Status
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 80);
            this.Controls.Add(this.PB_Progress);
            this.Controls.Add(this.LBL_Status);
            this.Name = "Process_Status";
            this.Text = "Process status";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label LBL_Status;
        private System.Windows.Forms.ProgressBar PB_Progress;
    }
}
