namespace Dashboard
{
    partial class LiteVersionsForm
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
            this.LBL_Arm_Version_Name = new System.Windows.Forms.Label();
            this.LBL_Arm_Version = new System.Windows.Forms.Label();
            this.LBL_FPGA_Version_Name = new System.Windows.Forms.Label();
            this.LBL_FPGA_Version = new System.Windows.Forms.Label();
            this.LBL_Arm_Banner_Name = new System.Windows.Forms.Label();
            this.LBL_Arm_Banner = new System.Windows.Forms.Label();
            this.LBL_Vdrive_Version_Name = new System.Windows.Forms.Label();
            this.LBL_Vdrive_Version = new System.Windows.Forms.Label();
            this.LBL_MB_Version_Name = new System.Windows.Forms.Label();
            this.LBL_MB_Version = new System.Windows.Forms.Label();
            this.LBL_Lantronix_Version_Name = new System.Windows.Forms.Label();
            this.LBL_Lantronix_Version = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // LBL_Arm_Version_Name
            // 
            this.LBL_Arm_Version_Name.Location = new System.Drawing.Point(12, 12);
            this.LBL_Arm_Version_Name.Name = "LBL_Arm_Version_Name";
            this.LBL_Arm_Version_Name.Size = new System.Drawing.Size(150, 23);
            this.LBL_Arm_Version_Name.TabIndex = 0;
            this.LBL_Arm_Version_Name.Text = "ARM version";
            // 
            // LBL_Arm_Version
            // 
            this.LBL_Arm_Version.Location = new System.Drawing.Point(170, 12);
            this.LBL_Arm_Version.Name = "LBL_Arm_Version";
            this.LBL_Arm_Version.Size = new System.Drawing.Size(420, 23);
            this.LBL_Arm_Version.TabIndex = 1;
            // 
            // LBL_FPGA_Version_Name
            // 
            this.LBL_FPGA_Version_Name.Location = new System.Drawing.Point(12, 42);
            this.LBL_FPGA_Version_Name.Name = "LBL_FPGA_Version_Name";
            this.LBL_FPGA_Version_Name.Size = new System.Drawing.Size(150, 23);
            this.LBL_FPGA_Version_Name.TabIndex = 2;
            this.LBL_FPGA_Version_Name.Text = "FPGA version";
            // 
            // LBL_FPGA_Version
            // 
            this.LBL_FPGA_Version.Location = new System.Drawing.Point(170, 42);
            this.LBL_FPGA_Version.Name = "LBL_FPGA_Version";
            this.LBL_FPGA_Version.Size = new System.Drawing.Size(420, 23);
            this.LBL_FPGA_Version.TabIndex = 3;
            // 
            // LBL_Arm_Banner_Name
            // 
            this.LBL_Arm_Banner_Name.Location = new System.Drawing.Point(12, 72);
            this.LBL_Arm_Banner_Name.Name = "LBL_Arm_Banner_Name";
            this.LBL_Arm_Banner_Name.Size = new System.Drawing.Size(150, 23);
            this.LBL_Arm_Banner_Name.TabIndex = 4;
            this.LBL_Arm_Banner_Name.Text = "ARM banner";
            // 
            // LBL_Arm_Banner
            // 
            this.LBL_Arm_Banner.Location = new System.Drawing.Point(170, 72);
            this.LBL_Arm_Banner.Name = "LBL_Arm_Banner";
            this.LBL_Arm_Banner.Size = new System.Drawing.Size(420, 23);
            this.LBL_Arm_Banner.TabIndex = 5;
            // 
            // LBL_Vdrive_Version_Name
            // 
            this.LBL_Vdrive_Version_Name.Location = new System.Drawing.Point(12, 102);
            this.LBL_Vdrive_Version_Name.Name = "LBL_Vdrive_Version_Name";
            this.LBL_Vdrive_Version_Name.Size = new System.Drawing.Size(150, 23);
            this.LBL_Vdrive_Version_Name.TabIndex = 6;
            this.LBL_Vdrive_Version_Name.Text = "Vdrive version";
            // 
            // LBL_Vdrive_Version
            // 
            this.LBL_Vdrive_Version.Location = new System.Drawing.Point(170, 102);
            this.LBL_Vdrive_Version.Name = "LBL_Vdrive_Version";
            this.LBL_Vdrive_Version.Size = new System.Drawing.Size(420, 23);
            this.LBL_Vdrive_Version.TabIndex = 7;
            // 
            // LBL_MB_Version_Name
            // 
            this.LBL_MB_Version_Name.Location = new System.Drawing.Point(12, 132);
            this.LBL_MB_Version_Name.Name = "LBL_MB_Version_Name";
            this.LBL_MB_Version_Name.Size = new System.Drawing.Size(150, 23);
            this.LBL_MB_Version_Name.TabIndex = 8;
            this.LBL_MB_Version_Name.Text = "MB version";
            // 
            // LBL_MB_Version
            // 
            this.LBL_MB_Version.Location = new System.Drawing.Point(170, 132);
            this.LBL_MB_Version.Name = "LBL_MB_Version";
            this.LBL_MB_Version.Size = new System.Drawing.Size(420, 23);
            this.LBL_MB_Version.TabIndex = 9;
            // 
            // LBL_Lantronix_Version_Name
            // 
            this.LBL_Lantronix_Version_Name.Location = new System.Drawing.Point(12, 162);
            this.LBL_Lantronix_Version_Name.Name = "LBL_Lantronix_Version_Name";
            this.LBL_Lantronix_Version_Name.Size = new System.Drawing.Size(150, 23);
            this.LBL_Lantronix_Version_Name.TabIndex = 10;
            this.LBL_Lantronix_Version_Name.Text = "Lantronix version";
            // 
            // LBL_Lantronix_Version
            // 
            this.LBL_Lantronix_Version.Location = new System.Drawing.Point(170, 162);
            this.LBL_Lantronix_Version.Name = "LBL_Lantronix_Version";
            this.LBL_Lantronix_Version.Size = new System.Drawing.Size(420, 23);
            this.LBL_Lantronix_Version.TabIndex = 11;
            // 
            // LiteVersionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 204);
            this.Controls.Add(this.LBL_Arm_Version);
            this.Controls.Add(this.LBL_Arm_Version_Name);
            this.Controls.Add(this.LBL_FPGA_Version);
            this.Controls.Add(this.LBL_FPGA_Version_Name);
            this.Controls.Add(this.LBL_Arm_Banner);
            this.Controls.Add(this.LBL_Arm_Banner_Name);
            this.Controls.Add(this.LBL_Vdrive_Version);
            this.Controls.Add(this.LBL_Vdrive_Version_Name);
            this.Controls.Add(this.LBL_MB_Version);
            this.Controls.Add(this.LBL_MB_Version_Name);
            this.Controls.Add(this.LBL_Lantronix_Version);
            this.Controls.Add(this.LBL_Lantronix_Version_Name);
            this.Name = "LiteVersionsForm";
            this.Text = "Lite versions";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label LBL_Arm_Version_Name;
        private System.Windows.Forms.Label LBL_Arm_Version;
        private System.Windows.Forms.Label LBL_FPGA_Version_Name;
        private System.Windows.Forms.Label LBL_FPGA_Version;
        private System.Windows.Forms.Label LBL_Arm_Banner_Name;
        private System.Windows.Forms.Label LBL_Arm_Banner;
        private System.Windows.Forms.Label LBL_Vdrive_Version_Name;
        private System.Windows.Forms.Label LBL_Vdrive_Version;
        private System.Windows.Forms.Label LBL_MB_Version_Name;
        private System.Windows.Forms.Label LBL_MB_Version;
        private System.Windows.Forms.Label LBL_Lantronix_Version_Name;
        private System.Windows.Forms.Label LBL_Lantronix_Version;
    }
}
