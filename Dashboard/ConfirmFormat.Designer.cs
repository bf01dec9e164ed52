namespace Dashboard
{
    partial class ConfirmFormat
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
            this.LBL_Warning = new System.Windows.Forms.Label();
            this.BTN_Erase = new System.Windows.Forms.Button();
            this.BTN_DownloadFirst = new System.Windows.Forms.Button();
            this.BTN_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LBL_Warning
            // 
            this.LBL_Warning.Location = new System.Drawing.Point(12, 9);
            this.LBL_Warning.Name = "LBL_Warning";
            this.LBL_Warning.Size = new System.Drawing.Size(420, 40);
            this.LBL_Warning.TabIndex = 0;
            this.LBL_Warning.Text = "All records on the reader will be erased! Download them first?";
            // 
            // BTN_Erase
            // 
            this.BTN_Erase.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BTN_Erase.Image = global::Dashboard.Properties.Resources.cl_confirm;
            this.BTN_Erase.Location = new System.Drawing.Point(12, 60);
            this.BTN_Erase.Name = "BTN_Erase";
            this.BTN_Erase.Size = new System.Drawing.Size(130, 40);
            this.BTN_Erase.TabIndex = 1;
            this.BTN_Erase.Text = "Erase";
            this.BTN_Erase.UseVisualStyleBackColor = true;
            // 
            // BTN_DownloadFirst
            // 
            this.BTN_DownloadFirst.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.BTN_DownloadFirst.Image = global::Dashboard.Properties.Resources.dl_confirm;
            this.BTN_DownloadFirst.Location = new System.Drawing.Point(152, 60);
            this.BTN_DownloadFirst.Name = "BTN_DownloadFirst";
            this.BTN_DownloadFirst.Size = new System.Drawing.Size(140, 40);
            this.BTN_DownloadFirst.TabIndex = 2;
            this.BTN_DownloadFirst.Text = "Download first";
            this.BTN_DownloadFirst.UseVisualStyleBackColor = true;
            // 
            // BTN_Cancel
            // 
            this.BTN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BTN_Cancel.Location = new System.Drawing.Point(302, 60);
            this.BTN_Cancel.Name = "BTN_Cancel";
            this.BTN_Cancel.Size = new System.Drawing.Size(130, 40);
            this.BTN_Cancel.TabIndex = 3;
            this.BTN_Cancel.Text = "Cancel";
            this.BTN_Cancel.UseVisualStyleBackColor = true;
            // 
            // ConfirmFormat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BTN_Cancel;
            this.ClientSize = new System.Drawing.Size(444, 112);
            this.Controls.Add(this.BTN_Cancel);
            this.Controls.Add(this.BTN_DownloadFirst);
            this.Controls.Add(this.BTN_Erase);
            this.Controls.Add(this.LBL_Warning);
            this.Name = "ConfirmFormat";
            this.Text = "Confirm format operation";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label LBL_Warning;
        private System.Windows.Forms.Button BTN_Erase;
        private System.Windows.Forms.Button BTN_DownloadFirst;
        private System.Windows.Forms.Button BTN_Cancel;
    }
}
