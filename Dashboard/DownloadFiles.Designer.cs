namespace Dashboard
{
    partial class DownloadFiles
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
            this.LB_Files = new System.Windows.Forms.ListBox();
            this.BTN_DownloadSelected = new System.Windows.Forms.Button();
            this.BTN_DownloadAll = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LB_Files
            // 
            this.LB_Files.Location = new System.Drawing.Point(12, 12);
            this.LB_Files.Name = "LB_Files";
            this.LB_Files.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.LB_Files.Size = new System.Drawing.Size(300, 260);
            this.LB_Files.TabIndex = 0;
            // 
            // BTN_DownloadSelected
            // 
            this.BTN_DownloadSelected.Image = global::Dashboard.Properties.Resources.dl_byfile_files;
            this.BTN_DownloadSelected.Location = new System.Drawing.Point(322, 12);
            this.BTN_DownloadSelected.Name = "BTN_DownloadSelected";
            this.BTN_DownloadSelected.Size = new System.Drawing.Size(150, 40);
            this.BTN_DownloadSelected.TabIndex = 1;
            this.BTN_DownloadSelected.Text = "Download selected";
            this.BTN_DownloadSelected.UseVisualStyleBackColor = true;
            this.BTN_DownloadSelected.Click += new System.EventHandler(this.BTN_DownloadSelected_Click);
            // 
            // BTN_DownloadAll
            // 
            this.BTN_DownloadAll.Image = global::Dashboard.Properties.Resources.dl_folder_files;
            this.BTN_DownloadAll.Location = new System.Drawing.Point(322, 62);
            this.BTN_DownloadAll.Name = "BTN_DownloadAll";
            this.BTN_DownloadAll.Size = new System.Drawing.Size(150, 40);
            this.BTN_DownloadAll.TabIndex = 2;
            this.BTN_DownloadAll.Text = "Download all";
            this.BTN_DownloadAll.UseVisualStyleBackColor = true;
            this.BTN_DownloadAll.Click += new System.EventHandler(this.BTN_DownloadAll_Click);
            // 
            // DownloadFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 284);
            this.Controls.Add(this.BTN_DownloadAll);
            this.Controls.Add(this.BTN_DownloadSelected);
            this.Controls.Add(this.LB_Files);
            this.Name = "DownloadFiles";
            this.Text = "Download records";
            this.Load += new System.EventHandler(this.DownloadFiles_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox LB_Files;
        private System.Windows.Forms.Button BTN_DownloadSelected;
        private System.Windows.Forms.Button BTN_DownloadAll;
    }
}
