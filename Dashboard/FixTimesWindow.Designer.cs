namespace Dashboard
{
    partial class FixTimesWindow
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
            this.LBL_FirstRead = new System.Windows.Forms.Label();
            this.DTP_FirstRead = new System.Windows.Forms.DateTimePicker();
            this.BTN_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LBL_FirstRead
            // 
            this.LBL_FirstRead.Location = new System.Drawing.Point(12, 9);
            this.LBL_FirstRead.Name = "LBL_FirstRead";
            this.LBL_FirstRead.Size = new System.Drawing.Size(300, 23);
            this.LBL_FirstRead.TabIndex = 0;
            this.LBL_FirstRead.Text = "Correct time of the first read:";
            // 
            // DTP_FirstRead
            // 
            this.DTP_FirstRead.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.DTP_FirstRead.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTP_FirstRead.Location = new System.Drawing.Point(12, 40);
            this.DTP_FirstRead.Name = "DTP_FirstRead";
            this.DTP_FirstRead.Size = new System.Drawing.Size(300, 22);
            this.DTP_FirstRead.TabIndex = 1;
            // 
            // BTN_OK
            // 
            this.BTN_OK.Location = new System.Drawing.Point(12, 75);
            this.BTN_OK.Name = "BTN_OK";
            this.BTN_OK.Size = new System.Drawing.Size(100, 30);
            this.BTN_OK.TabIndex = 2;
            this.BTN_OK.Text = "OK";
            this.BTN_OK.UseVisualStyleBackColor = true;
            this.BTN_OK.Click += new System.EventHandler(this.BTN_OK_Click);
            // 
            // FixTimesWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 120);
            this.Controls.Add(this.BTN_OK);
            this.Controls.Add(this.DTP_FirstRead);
            this.Controls.Add(this.LBL_FirstRead);
            this.Name = "FixTimesWindow";
            this.Text = "Fix times";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label LBL_FirstRead;
        private System.Windows.Forms.DateTimePicker DTP_FirstRead;
        private System.Windows.Forms.Button BTN_OK;
    }
}
