namespace Dashboard
{
    partial class LiteReaderConfigurationForm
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
            this.LBL_ReaderID = new System.Windows.Forms.Label();
            this.TB_ReaderID = new System.Windows.Forms.TextBox();
            this.BTN_Set = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LBL_ReaderID
            // 
            this.LBL_ReaderID.Location = new System.Drawing.Point(12, 15);
            this.LBL_ReaderID.Name = "LBL_ReaderID";
            this.LBL_ReaderID.Size = new System.Drawing.Size(120, 23);
            this.LBL_ReaderID.TabIndex = 0;
            this.LBL_ReaderID.Text = "Reader ID (hex)";
            // 
            // TB_ReaderID
            // 
            this.TB_ReaderID.Location = new System.Drawing.Point(140, 12);
            this.TB_ReaderID.Name = "TB_ReaderID";
            this.TB_ReaderID.Size = new System.Drawing.Size(60, 22);
            this.TB_ReaderID.TabIndex = 1;
            // 
            // BTN_Set
            // 
            this.BTN_Set.Location = new System.Drawing.Point(210, 9);
            this.BTN_Set.Name = "BTN_Set";
            this.BTN_Set.Size = new System.Drawing.Size(70, 28);
            this.BTN_Set.TabIndex = 2;
            this.BTN_Set.Text = "Set";
            this.BTN_Set.UseVisualStyleBackColor = true;
            this.BTN_Set.Click += new System.EventHandler(this.BTN_Set_Click);
            // 
            // LiteReaderConfigurationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 50);
            this.Controls.Add(this.BTN_Set);
            this.Controls.Add(this.TB_ReaderID);
            this.Controls.Add(this.LBL_ReaderID);
            this.Name = "LiteReaderConfigurationForm";
            this.Text = "Reader configuration";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LBL_ReaderID;
        private System.Windows.Forms.TextBox TB_ReaderID;
        private System.Windows.Forms.Button BTN_Set;
    }
}
