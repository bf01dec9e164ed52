namespace Dashboard
{
    partial class About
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
            this.LBL_Version = new System.Windows.Forms.Label();
            this.LL_PelviriaSports = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // LBL_Version
            // 
            this.LBL_Version.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Version.Location = new System.Drawing.Point(12, 100);
            this.LBL_Version.Name = "LBL_Version";
            this.LBL_Version.Size = new System.Drawing.Size(480, 32);
            this.LBL_Version.TabIndex = 0;
            this.LBL_Version.Text = "Dashboard ";
            this.LBL_Version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LL_PelviriaSports
            // 
            this.LL_PelviriaSports.Location = new System.Drawing.Point(12, 218);
            this.LL_PelviriaSports.Name = "LL_PelviriaSports";
            this.LL_PelviriaSports.Size = new System.Drawing.Size(480, 23);
            this.LL_PelviriaSports.TabIndex = 1;
            this.LL_PelviriaSports.TabStop = true;
            this.LL_PelviriaSports.Text = "www.timing-vendor.example";
            this.LL_PelviriaSports.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LL_PelviriaSports.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LL_PelviriaSports_LinkClicked);
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 256);
            this.Controls.Add(this.LL_PelviriaSports);
            this.Controls.Add(this.LBL_Version);
            this.Name = "About";
            this.Text = "About";
            this.Load += new System.EventHandler(this.About_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label LBL_Version;
        private System.Windows.Forms.LinkLabel LL_PelviriaSports;
    }
}
