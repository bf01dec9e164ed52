namespace Dashboard
{
    partial class Check_delta_updates_form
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
            this.BTN_Update = new System.Windows.Forms.Button();
            this.LBL_WhatsNew = new System.Windows.Forms.Label();
            this.LBL_CurrentVersion = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.LBL_NewVersion = new System.Windows.Forms.Label();
            this.LBL_NewVersionStatus = new System.Windows.Forms.Label();
            this.RTB_ReleaseNotes = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // BTN_Update
            // 
            this.BTN_Update.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BTN_Update.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Update.Location = new System.Drawing.Point(12, 512);
            this.BTN_Update.Name = "BTN_Update";
            this.BTN_Update.Size = new System.Drawing.Size(150, 50);
            this.BTN_Update.TabIndex = 12;
            this.BTN_Update.Text = "Update";
            this.BTN_Update.UseVisualStyleBackColor = true;
            this.BTN_Update.Click += new System.EventHandler(this.BTN_Update_Click);
            // 
            // LBL_WhatsNew
            // 
            this.LBL_WhatsNew.AutoSize = true;
            this.LBL_WhatsNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_WhatsNew.Location = new System.Drawing.Point(12, 115);
            this.LBL_WhatsNew.Name = "LBL_WhatsNew";
            this.LBL_WhatsNew.Size = new System.Drawing.Size(101, 20);
            this.LBL_WhatsNew.TabIndex = 11;
            this.LBL_WhatsNew.Text = "What's new:";
            // 
            // LBL_CurrentVersion
            // 
            this.LBL_CurrentVersion.AutoSize = true;
            this.LBL_CurrentVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_CurrentVersion.Location = new System.Drawing.Point(12, 83);
            this.LBL_CurrentVersion.Name = "LBL_CurrentVersion";
            this.LBL_CurrentVersion.Size = new System.Drawing.Size(44, 20);
            this.LBL_CurrentVersion.TabIndex = 10;
            this.LBL_CurrentVersion.Text = "0.0.0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 20);
            this.label1.TabIndex = 9;
            this.label1.Text = "Current version:";
            // 
            // LBL_NewVersion
            // 
            this.LBL_NewVersion.AutoSize = true;
            this.LBL_NewVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_NewVersion.Location = new System.Drawing.Point(12, 31);
            this.LBL_NewVersion.Name = "LBL_NewVersion";
            this.LBL_NewVersion.Size = new System.Drawing.Size(44, 20);
            this.LBL_NewVersion.TabIndex = 8;
            this.LBL_NewVersion.Text = "0.0.0";
            // 
            // LBL_NewVersionStatus
            // 
            this.LBL_NewVersionStatus.AutoSize = true;
            this.LBL_NewVersionStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_NewVersionStatus.Location = new System.Drawing.Point(12, 9);
            this.LBL_NewVersionStatus.Name = "LBL_NewVersionStatus";
            this.LBL_NewVersionStatus.Size = new System.Drawing.Size(356, 20);
            this.LBL_NewVersionStatus.TabIndex = 7;
            this.LBL_NewVersionStatus.Text = "A newer version of Delta firmware is available:";
            // 
            // RTB_ReleaseNotes
            // 
            this.RTB_ReleaseNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RTB_ReleaseNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RTB_ReleaseNotes.Location = new System.Drawing.Point(12, 142);
            this.RTB_ReleaseNotes.Name = "RTB_ReleaseNotes";
            this.RTB_ReleaseNotes.Size = new System.Drawing.Size(759, 364);
            this.RTB_ReleaseNotes.TabIndex = 13;
            this.RTB_ReleaseNotes.Text = "";
            // 
            // Check_delta_updates_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(782, 565);
            this.Controls.Add(this.RTB_ReleaseNotes);
            this.Controls.Add(this.BTN_Update);
            this.Controls.Add(this.LBL_WhatsNew);
            this.Controls.Add(this.LBL_CurrentVersion);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LBL_NewVersion);
            this.Controls.Add(this.LBL_NewVersionStatus);
            this.Name = "Check_delta_updates_form";
            this.Text = "Check for delta updates";
            this.Load += new System.EventHandler(this.Check_delta_updates_form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button BTN_Update;
        private System.Windows.Forms.Label LBL_WhatsNew;
        private System.Windows.Forms.Label LBL_CurrentVersion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LBL_NewVersion;
        private System.Windows.Forms.Label LBL_NewVersionStatus;
        private System.Windows.Forms.RichTextBox RTB_ReleaseNotes;
    }
}
