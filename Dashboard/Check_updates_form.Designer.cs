namespace Dashboard
{
    partial class Check_updates_form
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
            this.LBL_NewVersionStatus = new System.Windows.Forms.Label();
            this.LBL_NewVersion = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.LBL_CurrentVersion = new System.Windows.Forms.Label();
            this.LBL_WhatsNew = new System.Windows.Forms.Label();
            this.RTB_ReleaseNotes = new System.Windows.Forms.RichTextBox();
            this.BTN_Update = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LBL_NewVersionStatus
            // 
            this.LBL_NewVersionStatus.AutoSize = true;
            this.LBL_NewVersionStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_NewVersionStatus.Location = new System.Drawing.Point(12, 5);
            this.LBL_NewVersionStatus.Name = "LBL_NewVersionStatus";
            this.LBL_NewVersionStatus.Size = new System.Drawing.Size(328, 20);
            this.LBL_NewVersionStatus.TabIndex = 0;
            this.LBL_NewVersionStatus.Text = "A newer version of Dashboard is available:";
            // 
            // LBL_NewVersion
            // 
            this.LBL_NewVersion.AutoSize = true;
            this.LBL_NewVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_NewVersion.Location = new System.Drawing.Point(12, 27);
            this.LBL_NewVersion.Name = "LBL_NewVersion";
            this.LBL_NewVersion.Size = new System.Drawing.Size(44, 20);
            this.LBL_NewVersion.TabIndex = 1;
            this.LBL_NewVersion.Text = "0.0.0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "Current version:";
            // 
            // LBL_CurrentVersion
            // 
            this.LBL_CurrentVersion.AutoSize = true;
            this.LBL_CurrentVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_CurrentVersion.Location = new System.Drawing.Point(12, 79);
            this.LBL_CurrentVersion.Name = "LBL_CurrentVersion";
            this.LBL_CurrentVersion.Size = new System.Drawing.Size(44, 20);
            this.LBL_CurrentVersion.TabIndex = 3;
            this.LBL_CurrentVersion.Text = "0.0.0";
            // 
            // LBL_WhatsNew
            // 
            this.LBL_WhatsNew.AutoSize = true;
            this.LBL_WhatsNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_WhatsNew.Location = new System.Drawing.Point(12, 111);
            this.LBL_WhatsNew.Name = "LBL_WhatsNew";
            this.LBL_WhatsNew.Size = new System.Drawing.Size(101, 20);
            this.LBL_WhatsNew.TabIndex = 4;
            this.LBL_WhatsNew.Text = "What's new:";
            // 
            // RTB_ReleaseNotes
            // 
            this.RTB_ReleaseNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RTB_ReleaseNotes.Location = new System.Drawing.Point(12, 138);
            this.RTB_ReleaseNotes.Name = "RTB_ReleaseNotes";
            this.RTB_ReleaseNotes.Size = new System.Drawing.Size(759, 364);
            this.RTB_ReleaseNotes.TabIndex = 5;
            this.RTB_ReleaseNotes.Text = "";
            // 
            // BTN_Update
            // 
            this.BTN_Update.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Update.Location = new System.Drawing.Point(12, 508);
            this.BTN_Update.Name = "BTN_Update";
            this.BTN_Update.Size = new System.Drawing.Size(150, 50);
            this.BTN_Update.TabIndex = 6;
            this.BTN_Update.Text = "Update";
            this.BTN_Update.UseVisualStyleBackColor = true;
            this.BTN_Update.Click += new System.EventHandler(this.BTN_Update_Click);
            // 
            // Check_updates_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(782, 565);
            this.Controls.Add(this.BTN_Update);
            this.Controls.Add(this.RTB_ReleaseNotes);
            this.Controls.Add(this.LBL_WhatsNew);
            this.Controls.Add(this.LBL_CurrentVersion);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LBL_NewVersion);
            this.Controls.Add(this.LBL_NewVersionStatus);
            this.Name = "Check_updates_form";
            this.Text = "Check for updates";
            this.Load += new System.EventHandler(this.Check_updates_form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LBL_NewVersionStatus;
        private System.Windows.Forms.Label LBL_NewVersion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LBL_CurrentVersion;
        private System.Windows.Forms.Label LBL_WhatsNew;
        private System.Windows.Forms.RichTextBox RTB_ReleaseNotes;
        private System.Windows.Forms.Button BTN_Update;
    }
}
