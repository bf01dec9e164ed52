namespace Dashboard
{
    partial class EliteVersionsForm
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
            this.LBL_CF_Version_Name = new System.Windows.Forms.Label();
            this.LBL_CF_Version = new System.Windows.Forms.Label();
            this.LBL_Kernel_Version_Name = new System.Windows.Forms.Label();
            this.LBL_Kernel_Version = new System.Windows.Forms.Label();
            this.LBL_Deltad_Version_Name = new System.Windows.Forms.Label();
            this.LBL_Deltad_Version = new System.Windows.Forms.Label();
            this.LBL_Dec1_Version_Name = new System.Windows.Forms.Label();
            this.LBL_Dec1_Version = new System.Windows.Forms.Label();
            this.LBL_Dec2_Version_Name = new System.Windows.Forms.Label();
            this.LBL_Dec2_Version = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // LBL_CF_Version_Name
            // 
            this.LBL_CF_Version_Name.Location = new System.Drawing.Point(12, 12);
            this.LBL_CF_Version_Name.Name = "LBL_CF_Version_Name";
            this.LBL_CF_Version_Name.Size = new System.Drawing.Size(150, 23);
            this.LBL_CF_Version_Name.TabIndex = 0;
            this.LBL_CF_Version_Name.Text = "CF version";
            // 
            // LBL_CF_Version
            // 
            this.LBL_CF_Version.Location = new System.Drawing.Point(170, 12);
            this.LBL_CF_Version.Name = "LBL_CF_Version";
            this.LBL_CF_Version.Size = new System.Drawing.Size(420, 23);
            this.LBL_CF_Version.TabIndex = 1;
            // 
            // LBL_Kernel_Version_Name
            // 
            this.LBL_Kernel_Version_Name.Location = new System.Drawing.Point(12, 42);
            this.LBL_Kernel_Version_Name.Name = "LBL_Kernel_Version_Name";
            this.LBL_Kernel_Version_Name.Size = new System.Drawing.Size(150, 23);
            this.LBL_Kernel_Version_Name.TabIndex = 2;
            this.LBL_Kernel_Version_Name.Text = "Kernel version";
            // 
            // LBL_Kernel_Version
            // 
            this.LBL_Kernel_Version.Location = new System.Drawing.Point(170, 42);
            this.LBL_Kernel_Version.Name = "LBL_Kernel_Version";
            this.LBL_Kernel_Version.Size = new System.Drawing.Size(420, 23);
            this.LBL_Kernel_Version.TabIndex = 3;
            // 
            // LBL_Deltad_Version_Name
            // 
            this.LBL_Deltad_Version_Name.Location = new System.Drawing.Point(12, 72);
            this.LBL_Deltad_Version_Name.Name = "LBL_Deltad_Version_Name";
            this.LBL_Deltad_Version_Name.Size = new System.Drawing.Size(150, 23);
            this.LBL_Deltad_Version_Name.TabIndex = 4;
            this.LBL_Deltad_Version_Name.Text = "Deltad version";
            // 
            // LBL_Deltad_Version
            // 
            this.LBL_Deltad_Version.Location = new System.Drawing.Point(170, 72);
            this.LBL_Deltad_Version.Name = "LBL_Deltad_Version";
            this.LBL_Deltad_Version.Size = new System.Drawing.Size(420, 23);
            this.LBL_Deltad_Version.TabIndex = 5;
            // 
            // LBL_Dec1_Version_Name
            // 
            this.LBL_Dec1_Version_Name.Location = new System.Drawing.Point(12, 102);
            this.LBL_Dec1_Version_Name.Name = "LBL_Dec1_Version_Name";
            this.LBL_Dec1_Version_Name.Size = new System.Drawing.Size(150, 23);
            this.LBL_Dec1_Version_Name.TabIndex = 6;
            this.LBL_Dec1_Version_Name.Text = "Dec 1 version";
            // 
            // LBL_Dec1_Version
            // 
            this.LBL_Dec1_Version.Location = new System.Drawing.Point(170, 102);
            this.LBL_Dec1_Version.Name = "LBL_Dec1_Version";
            this.LBL_Dec1_Version.Size = new System.Drawing.Size(420, 23);
            this.LBL_Dec1_Version.TabIndex = 7;
            // 
            // LBL_Dec2_Version_Name
            // 
            this.LBL_Dec2_Version_Name.Location = new System.Drawing.Point(12, 132);
            this.LBL_Dec2_Version_Name.Name = "LBL_Dec2_Version_Name";
            this.LBL_Dec2_Version_Name.Size = new System.Drawing.Size(150, 23);
            this.LBL_Dec2_Version_Name.TabIndex = 8;
            this.LBL_Dec2_Version_Name.Text = "Dec 2 version";
            // 
            // LBL_Dec2_Version
            // 
            this.LBL_Dec2_Version.Location = new System.Drawing.Point(170, 132);
            this.LBL_Dec2_Version.Name = "LBL_Dec2_Version";
            this.LBL_Dec2_Version.Size = new System.Drawing.Size(420, 23);
            this.LBL_Dec2_Version.TabIndex = 9;
            // 
            // EliteVersionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 174);
            this.Controls.Add(this.LBL_CF_Version);
            this.Controls.Add(this.LBL_CF_Version_Name);
            this.Controls.Add(this.LBL_Kernel_Version);
            this.Controls.Add(this.LBL_Kernel_Version_Name);
            this.Controls.Add(this.LBL_Deltad_Version);
            this.Controls.Add(this.LBL_Deltad_Version_Name);
            this.Controls.Add(this.LBL_Dec1_Version);
            this.Controls.Add(this.LBL_Dec1_Version_Name);
            this.Controls.Add(this.LBL_Dec2_Version);
            this.Controls.Add(this.LBL_Dec2_Version_Name);
            this.Name = "EliteVersionsForm";
            this.Text = "Elite versions";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label LBL_CF_Version_Name;
        private System.Windows.Forms.Label LBL_CF_Version;
        private System.Windows.Forms.Label LBL_Kernel_Version_Name;
        private System.Windows.Forms.Label LBL_Kernel_Version;
        private System.Windows.Forms.Label LBL_Deltad_Version_Name;
        private System.Windows.Forms.Label LBL_Deltad_Version;
        private System.Windows.Forms.Label LBL_Dec1_Version_Name;
        private System.Windows.Forms.Label LBL_Dec1_Version;
        private System.Windows.Forms.Label LBL_Dec2_Version_Name;
        private System.Windows.Forms.Label LBL_Dec2_Version;
    }
}
