namespace Dashboard
{
    partial class ChangeName_Form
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
            this.LB_EnterName = new System.Windows.Forms.Label();
            this.TB_NewName = new System.Windows.Forms.TextBox();
            this.BTN_Confirm = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LB_EnterName
            // 
            this.LB_EnterName.AutoSize = true;
            this.LB_EnterName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_EnterName.Location = new System.Drawing.Point(51, 25);
            this.LB_EnterName.Name = "LB_EnterName";
            this.LB_EnterName.Size = new System.Drawing.Size(159, 25);
            this.LB_EnterName.TabIndex = 0;
            this.LB_EnterName.Text = "Enter new name:";
            // 
            // TB_NewName
            // 
            this.TB_NewName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_NewName.Location = new System.Drawing.Point(56, 74);
            this.TB_NewName.Name = "TB_NewName";
            this.TB_NewName.Size = new System.Drawing.Size(154, 30);
            this.TB_NewName.TabIndex = 1;
            // 
            // BTN_Confirm
            // 
            this.BTN_Confirm.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Confirm.Location = new System.Drawing.Point(56, 129);
            this.BTN_Confirm.Name = "BTN_Confirm";
            this.BTN_Confirm.Size = new System.Drawing.Size(154, 43);
            this.BTN_Confirm.TabIndex = 2;
            this.BTN_Confirm.Text = "Confirm";
            this.BTN_Confirm.UseVisualStyleBackColor = true;
            this.BTN_Confirm.Click += new System.EventHandler(this.BTN_Confirm_Click);
            // 
            // ChangeName_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(299, 212);
            this.Controls.Add(this.BTN_Confirm);
            this.Controls.Add(this.TB_NewName);
            this.Controls.Add(this.LB_EnterName);
            this.Name = "ChangeName_Form";
            this.Text = "ChangeName_Form";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LB_EnterName;
        private System.Windows.Forms.TextBox TB_NewName;
        private System.Windows.Forms.Button BTN_Confirm;
    }
}
