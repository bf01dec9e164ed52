namespace Dashboard
{
    partial class License_form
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
            this.RTB_License = new System.Windows.Forms.RichTextBox();
            this.BTN_Accept = new System.Windows.Forms.Button();
            this.BTN_Decline = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // RTB_License
            // 
            this.RTB_License.Location = new System.Drawing.Point(12, 12);
            this.RTB_License.Name = "RTB_License";
            this.RTB_License.ReadOnly = true;
            this.RTB_License.Size = new System.Drawing.Size(560, 320);
            this.RTB_License.TabIndex = 0;
            this.RTB_License.Text = "";
            // 
            // BTN_Accept
            // 
            this.BTN_Accept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BTN_Accept.Location = new System.Drawing.Point(352, 345);
            this.BTN_Accept.Name = "BTN_Accept";
            this.BTN_Accept.Size = new System.Drawing.Size(100, 30);
            this.BTN_Accept.TabIndex = 1;
            this.BTN_Accept.Text = "Accept";
            this.BTN_Accept.UseVisualStyleBackColor = true;
            // 
            // BTN_Decline
            // 
            this.BTN_Decline.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BTN_Decline.Location = new System.Drawing.Point(472, 345);
            this.BTN_Decline.Name = "BTN_Decline";
            this.BTN_Decline.Size = new System.Drawing.Size(100, 30);
            this.BTN_Decline.TabIndex = 2;
            this.BTN_Decline.Text = "Decline";
            this.BTN_Decline.UseVisualStyleBackColor = true;
            // 
            // License_form
            // 
            this.AcceptButton = this.BTN_Accept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BTN_Decline;
            this.ClientSize = new System.Drawing.Size(584, 387);
            this.Controls.Add(this.BTN_Decline);
            this.Controls.Add(this.BTN_Accept);
            this.Controls.Add(this.RTB_License);
            this.Name = "License_form";
            this.Text = "Licence";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RichTextBox RTB_License;
        private System.Windows.Forms.Button BTN_Accept;
        private System.Windows.Forms.Button BTN_Decline;
    }
}
