namespace Dashboard
{
    partial class ReplayFile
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
            this.LBL_From = new System.Windows.Forms.Label();
            this.DTP_From = new System.Windows.Forms.DateTimePicker();
            this.LBL_To = new System.Windows.Forms.Label();
            this.DTP_To = new System.Windows.Forms.DateTimePicker();
            this.BTN_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LBL_From
            // 
            this.LBL_From.Location = new System.Drawing.Point(12, 15);
            this.LBL_From.Name = "LBL_From";
            this.LBL_From.Size = new System.Drawing.Size(60, 23);
            this.LBL_From.TabIndex = 0;
            this.LBL_From.Text = "From";
            // 
            // DTP_From
            // 
            this.DTP_From.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.DTP_From.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTP_From.Location = new System.Drawing.Point(80, 12);
            this.DTP_From.Name = "DTP_From";
            this.DTP_From.Size = new System.Drawing.Size(220, 22);
            this.DTP_From.TabIndex = 1;
            // 
            // LBL_To
            // 
            this.LBL_To.Location = new System.Drawing.Point(12, 50);
            this.LBL_To.Name = "LBL_To";
            this.LBL_To.Size = new System.Drawing.Size(60, 23);
            this.LBL_To.TabIndex = 2;
            this.LBL_To.Text = "To";
            // 
            // DTP_To
            // 
            this.DTP_To.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.DTP_To.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTP_To.Location = new System.Drawing.Point(80, 47);
            this.DTP_To.Name = "DTP_To";
            this.DTP_To.Size = new System.Drawing.Size(220, 22);
            this.DTP_To.TabIndex = 3;
            // 
            // BTN_OK
            // 
            this.BTN_OK.Location = new System.Drawing.Point(80, 85);
            this.BTN_OK.Name = "BTN_OK";
            this.BTN_OK.Size = new System.Drawing.Size(100, 30);
            this.BTN_OK.TabIndex = 4;
            this.BTN_OK.Text = "Replay";
            this.BTN_OK.UseVisualStyleBackColor = true;
            this.BTN_OK.Click += new System.EventHandler(this.BTN_OK_Click);
            // 
            // ReplayFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 130);
            this.Controls.Add(this.BTN_OK);
            this.Controls.Add(this.DTP_To);
            this.Controls.Add(this.LBL_To);
            this.Controls.Add(this.DTP_From);
            this.Controls.Add(this.LBL_From);
            this.Name = "ReplayFile";
            this.Text = "Replay";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label LBL_From;
        private System.Windows.Forms.DateTimePicker DTP_From;
        private System.Windows.Forms.Label LBL_To;
        private System.Windows.Forms.DateTimePicker DTP_To;
        private System.Windows.Forms.Button BTN_OK;
    }
}
