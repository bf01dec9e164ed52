namespace Dashboard
{
    partial class TagsView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DGV_Tags = new System.Windows.Forms.DataGridView();
            this.CMS_CopyDGVI = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.TB_ReaderID = new System.Windows.Forms.TextBox();
            this.CMS_PasteTextBox = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TSMI_PasteTextBox = new System.Windows.Forms.ToolStripMenuItem();
            this.TB_UID = new System.Windows.Forms.TextBox();
            this.TB_Date_End = new System.Windows.Forms.TextBox();
            this.TB_Date_Start = new System.Windows.Forms.TextBox();
            this.TB_TimeStart = new System.Windows.Forms.TextBox();
            this.TB_TimeEnd = new System.Windows.Forms.TextBox();
            this.CB_FSLS = new System.Windows.Forms.ComboBox();
            this.TB_CompDate_End = new System.Windows.Forms.TextBox();
            this.TB_CompDate_Start = new System.Windows.Forms.TextBox();
            this.BTN_Update = new System.Windows.Forms.Button();
            this.BTN_Import = new System.Windows.Forms.Button();
            this.BTN_Export = new System.Windows.Forms.Button();
            this.CB_I_Chan = new System.Windows.Forms.CheckBox();
            this.CB_Q_Chan = new System.Windows.Forms.CheckBox();
            this.BTN_Fix_Times = new System.Windows.Forms.Button();
            this.GB_From = new System.Windows.Forms.GroupBox();
            this.GB_To = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.BTN_ClearDatabase = new System.Windows.Forms.Button();
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.BTN_FSLS = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Tags)).BeginInit();
            this.CMS_CopyDGVI.SuspendLayout();
            this.CMS_PasteTextBox.SuspendLayout();
            this.GB_From.SuspendLayout();
            this.GB_To.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // DGV_Tags
            // 
            this.DGV_Tags.AllowUserToAddRows = false;
            this.DGV_Tags.AllowUserToDeleteRows = false;
            this.DGV_Tags.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGV_Tags.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGV_Tags.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV_Tags.ContextMenuStrip = this.CMS_CopyDGVI;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV_Tags.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGV_Tags.Location = new System.Drawing.Point(4, 84);
            this.DGV_Tags.Margin = new System.Windows.Forms.Padding(4);
            this.DGV_Tags.Name = "DGV_Tags";
            this.DGV_Tags.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGV_Tags.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DGV_Tags.Size = new System.Drawing.Size(1102, 532);
            this.DGV_Tags.TabIndex = 19;
            this.DGV_Tags.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DGV_Tags_MouseClick);
            // 
            // CMS_CopyDGVI
            // 
            this.CMS_CopyDGVI.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Copy});
            this.CMS_CopyDGVI.Name = "CMS_CopyDGVI";
            this.CMS_CopyDGVI.Size = new System.Drawing.Size(113, 28);
            // 
            // Copy
            // 
            this.Copy.Name = "Copy";
            this.Copy.Size = new System.Drawing.Size(112, 24);
            this.Copy.Text = "Copy";
            this.Copy.Click += new System.EventHandler(this.Copy_Click);
            // 
            // TB_ReaderID
            // 
            this.TB_ReaderID.ContextMenuStrip = this.CMS_PasteTextBox;
            this.TB_ReaderID.Location = new System.Drawing.Point(91, 52);
            this.TB_ReaderID.Name = "TB_ReaderID";
            this.TB_ReaderID.Size = new System.Drawing.Size(58, 22);
            this.TB_ReaderID.TabIndex = 20;
            this.TB_ReaderID.Text = "[Dec id]";
            this.ToolTip.SetToolTip(this.TB_ReaderID, "Enter the number of the reader ID to get only the fields containing the specific reader ID");
            // 
            // CMS_PasteTextBox
            // 
            this.CMS_PasteTextBox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMI_PasteTextBox});
            this.CMS_PasteTextBox.Name = "CMS_CopyDGVI";
            this.CMS_PasteTextBox.Size = new System.Drawing.Size(114, 28);
            // 
            // TSMI_PasteTextBox
            // 
            this.TSMI_PasteTextBox.Name = "TSMI_PasteTextBox";
            this.TSMI_PasteTextBox.Size = new System.Drawing.Size(113, 24);
            this.TSMI_PasteTextBox.Text = "Paste";
            this.TSMI_PasteTextBox.Click += new System.EventHandler(this.TSMI_PasteTextBox_Click);
            // 
            // TB_UID
            // 
            this.TB_UID.ContextMenuStrip = this.CMS_PasteTextBox;
            this.TB_UID.Location = new System.Drawing.Point(165, 52);
            this.TB_UID.Name = "TB_UID";
            this.TB_UID.Size = new System.Drawing.Size(162, 22);
            this.TB_UID.TabIndex = 21;
            this.TB_UID.Text = "[Contains text]";
            this.ToolTip.SetToolTip(this.TB_UID, "Enter a part of a UID to get only the fields where the UID contains the specified text");
            // 
            // TB_Date_End
            // 
            this.TB_Date_End.ContextMenuStrip = this.CMS_PasteTextBox;
            this.TB_Date_End.Location = new System.Drawing.Point(15, 15);
            this.TB_Date_End.Name = "TB_Date_End";
            this.TB_Date_End.Size = new System.Drawing.Size(87, 22);
            this.TB_Date_End.TabIndex = 22;
            this.TB_Date_End.Text = "[To date]";
            this.ToolTip.SetToolTip(this.TB_Date_End, "Get only the fields before the entered date");
            // 
            // TB_Date_Start
            // 
            this.TB_Date_Start.ContextMenuStrip = this.CMS_PasteTextBox;
            this.TB_Date_Start.Location = new System.Drawing.Point(14, 15);
            this.TB_Date_Start.Name = "TB_Date_Start";
            this.TB_Date_Start.Size = new System.Drawing.Size(87, 22);
            this.TB_Date_Start.TabIndex = 23;
            this.TB_Date_Start.Text = "[From date]";
            this.ToolTip.SetToolTip(this.TB_Date_Start, "Get only the fields after the entered date");
            // 
            // TB_TimeStart
            // 
            this.TB_TimeStart.ContextMenuStrip = this.CMS_PasteTextBox;
            this.TB_TimeStart.Location = new System.Drawing.Point(118, 12);
            this.TB_TimeStart.Name = "TB_TimeStart";
            this.TB_TimeStart.Size = new System.Drawing.Size(87, 22);
            this.TB_TimeStart.TabIndex = 24;
            this.TB_TimeStart.Text = "[From time]";
            this.ToolTip.SetToolTip(this.TB_TimeStart, "Get only the fields after the entered time");
            // 
            // TB_TimeEnd
            // 
            this.TB_TimeEnd.ContextMenuStrip = this.CMS_PasteTextBox;
            this.TB_TimeEnd.Location = new System.Drawing.Point(119, 15);
            this.TB_TimeEnd.Name = "TB_TimeEnd";
            this.TB_TimeEnd.Size = new System.Drawing.Size(87, 22);
            this.TB_TimeEnd.TabIndex = 25;
            this.TB_TimeEnd.Text = "[To time]";
            this.ToolTip.SetToolTip(this.TB_TimeEnd, "Get only the fields before the entered time");
            // 
            // CB_FSLS
            // 
            this.CB_FSLS.FormattingEnabled = true;
            this.CB_FSLS.Items.AddRange(new object[] {
            "FS",
            "LS",
            "None",
            "All"});
            this.CB_FSLS.Location = new System.Drawing.Point(729, 47);
            this.CB_FSLS.Name = "CB_FSLS";
            this.CB_FSLS.Size = new System.Drawing.Size(61, 24);
            this.CB_FSLS.TabIndex = 26;
            this.ToolTip.SetToolTip(this.CB_FSLS, "Select Firstseen, Lastseen, None or All");
            this.CB_FSLS.SelectedIndexChanged += new System.EventHandler(this.CB_FSLS_SelectedIndexChanged);
            // 
            // TB_CompDate_End
            // 
            this.TB_CompDate_End.ContextMenuStrip = this.CMS_PasteTextBox;
            this.TB_CompDate_End.Location = new System.Drawing.Point(29, 14);
            this.TB_CompDate_End.Name = "TB_CompDate_End";
            this.TB_CompDate_End.Size = new System.Drawing.Size(171, 22);
            this.TB_CompDate_End.TabIndex = 27;
            this.TB_CompDate_End.Text = "[To computer time]";
            this.ToolTip.SetToolTip(this.TB_CompDate_End, "Get only the fields before the entered computer date time");
            // 
            // TB_CompDate_Start
            // 
            this.TB_CompDate_Start.ContextMenuStrip = this.CMS_PasteTextBox;
            this.TB_CompDate_Start.Location = new System.Drawing.Point(28, 15);
            this.TB_CompDate_Start.Name = "TB_CompDate_Start";
            this.TB_CompDate_Start.Size = new System.Drawing.Size(171, 22);
            this.TB_CompDate_Start.TabIndex = 28;
            this.TB_CompDate_Start.Text = "[From computer time]";
            this.ToolTip.SetToolTip(this.TB_CompDate_Start, "Get only the fields after the entered computer date time");
            // 
            // BTN_Update
            // 
            this.BTN_Update.Location = new System.Drawing.Point(45, 10);
            this.BTN_Update.Name = "BTN_Update";
            this.BTN_Update.Size = new System.Drawing.Size(75, 29);
            this.BTN_Update.TabIndex = 29;
            this.BTN_Update.Text = "Update";
            this.ToolTip.SetToolTip(this.BTN_Update, "Update the items from the database and apply the filter");
            this.BTN_Update.UseVisualStyleBackColor = true;
            this.BTN_Update.Click += new System.EventHandler(this.BTN_Update_Click);
            // 
            // BTN_Import
            // 
            this.BTN_Import.Location = new System.Drawing.Point(126, 10);
            this.BTN_Import.Name = "BTN_Import";
            this.BTN_Import.Size = new System.Drawing.Size(75, 29);
            this.BTN_Import.TabIndex = 30;
            this.BTN_Import.Text = "Import";
            this.ToolTip.SetToolTip(this.BTN_Import, "Import log or text files");
            this.BTN_Import.UseVisualStyleBackColor = true;
            this.BTN_Import.Click += new System.EventHandler(this.BTN_Import_Click);
            // 
            // BTN_Export
            // 
            this.BTN_Export.Location = new System.Drawing.Point(207, 10);
            this.BTN_Export.Name = "BTN_Export";
            this.BTN_Export.Size = new System.Drawing.Size(75, 29);
            this.BTN_Export.TabIndex = 31;
            this.BTN_Export.Text = "Export";
            this.ToolTip.SetToolTip(this.BTN_Export, "Export to .csv, .log or .txt");
            this.BTN_Export.UseVisualStyleBackColor = true;
            this.BTN_Export.Click += new System.EventHandler(this.BTN_Export_Click);
            // 
            // CB_I_Chan
            // 
            this.CB_I_Chan.AutoSize = true;
            this.CB_I_Chan.Checked = true;
            this.CB_I_Chan.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CB_I_Chan.Location = new System.Drawing.Point(377, 54);
            this.CB_I_Chan.Name = "CB_I_Chan";
            this.CB_I_Chan.Size = new System.Drawing.Size(18, 17);
            this.CB_I_Chan.TabIndex = 32;
            this.ToolTip.SetToolTip(this.CB_I_Chan, "Check box to include all fields where this channel is larger than 0.\r\n");
            this.CB_I_Chan.UseVisualStyleBackColor = true;
            // 
            // CB_Q_Chan
            // 
            this.CB_Q_Chan.AutoSize = true;
            this.CB_Q_Chan.Checked = true;
            this.CB_Q_Chan.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CB_Q_Chan.Location = new System.Drawing.Point(440, 54);
            this.CB_Q_Chan.Name = "CB_Q_Chan";
            this.CB_Q_Chan.Size = new System.Drawing.Size(18, 17);
            this.CB_Q_Chan.TabIndex = 33;
            this.ToolTip.SetToolTip(this.CB_Q_Chan, "Check box to include all fields where this channel is larger than 0.");
            this.CB_Q_Chan.UseVisualStyleBackColor = true;
            // 
            // BTN_Fix_Times
            // 
            this.BTN_Fix_Times.Location = new System.Drawing.Point(288, 10);
            this.BTN_Fix_Times.Name = "BTN_Fix_Times";
            this.BTN_Fix_Times.Size = new System.Drawing.Size(75, 29);
            this.BTN_Fix_Times.TabIndex = 34;
            this.BTN_Fix_Times.Text = "Fix times";
            this.ToolTip.SetToolTip(this.BTN_Fix_Times, "Add a specific time to all the tag event times");
            this.BTN_Fix_Times.UseVisualStyleBackColor = true;
            this.BTN_Fix_Times.Click += new System.EventHandler(this.BTN_Fix_Times_Click);
            // 
            // GB_From
            // 
            this.GB_From.Controls.Add(this.TB_Date_Start);
            this.GB_From.Controls.Add(this.TB_TimeStart);
            this.GB_From.Location = new System.Drawing.Point(475, -2);
            this.GB_From.Name = "GB_From";
            this.GB_From.Size = new System.Drawing.Size(221, 40);
            this.GB_From.TabIndex = 35;
            this.GB_From.TabStop = false;
            this.GB_From.Text = "From";
            // 
            // GB_To
            // 
            this.GB_To.Controls.Add(this.TB_Date_End);
            this.GB_To.Controls.Add(this.TB_TimeEnd);
            this.GB_To.Location = new System.Drawing.Point(474, 37);
            this.GB_To.Name = "GB_To";
            this.GB_To.Size = new System.Drawing.Size(221, 40);
            this.GB_To.TabIndex = 36;
            this.GB_To.TabStop = false;
            this.GB_To.Text = "To";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.TB_CompDate_End);
            this.groupBox1.Location = new System.Drawing.Point(793, 37);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(221, 40);
            this.groupBox1.TabIndex = 38;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "To";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.TB_CompDate_Start);
            this.groupBox2.Location = new System.Drawing.Point(793, -2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(221, 40);
            this.groupBox2.TabIndex = 37;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "From";
            // 
            // BTN_ClearDatabase
            // 
            this.BTN_ClearDatabase.Location = new System.Drawing.Point(369, 10);
            this.BTN_ClearDatabase.Name = "BTN_ClearDatabase";
            this.BTN_ClearDatabase.Size = new System.Drawing.Size(75, 29);
            this.BTN_ClearDatabase.TabIndex = 39;
            this.BTN_ClearDatabase.Text = "Clear DB";
            this.ToolTip.SetToolTip(this.BTN_ClearDatabase, "Delete all items form the current database");
            this.BTN_ClearDatabase.UseVisualStyleBackColor = true;
            this.BTN_ClearDatabase.Click += new System.EventHandler(this.BTN_ClearDatabase_Click);
            // 
            // BTN_FSLS
            // 
            this.BTN_FSLS.Location = new System.Drawing.Point(700, 7);
            this.BTN_FSLS.Name = "BTN_FSLS";
            this.BTN_FSLS.Size = new System.Drawing.Size(90, 29);
            this.BTN_FSLS.TabIndex = 42;
            this.BTN_FSLS.Text = "Apply FSLS";
            this.ToolTip.SetToolTip(this.BTN_FSLS, "Do FSLS on all fields in the current database and replace all the fields with the FSLS fields");
            this.BTN_FSLS.UseVisualStyleBackColor = true;
            this.BTN_FSLS.Click += new System.EventHandler(this.BTN_FSLS_Click);
            // 
            // TagsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BTN_FSLS);
            this.Controls.Add(this.BTN_ClearDatabase);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.GB_To);
            this.Controls.Add(this.GB_From);
            this.Controls.Add(this.BTN_Fix_Times);
            this.Controls.Add(this.CB_Q_Chan);
            this.Controls.Add(this.CB_I_Chan);
            this.Controls.Add(this.BTN_Export);
            this.Controls.Add(this.BTN_Import);
            this.Controls.Add(this.BTN_Update);
            this.Controls.Add(this.CB_FSLS);
            this.Controls.Add(this.TB_UID);
            this.Controls.Add(this.TB_ReaderID);
            this.Controls.Add(this.DGV_Tags);
            this.Name = "TagsView";
            this.Size = new System.Drawing.Size(1110, 620);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Tags)).EndInit();
            this.CMS_CopyDGVI.ResumeLayout(false);
            this.CMS_PasteTextBox.ResumeLayout(false);
            this.GB_From.ResumeLayout(false);
            this.GB_From.PerformLayout();
            this.GB_To.ResumeLayout(false);
            this.GB_To.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView DGV_Tags;
        private System.Windows.Forms.TextBox TB_ReaderID;
        private System.Windows.Forms.TextBox TB_UID;
        private System.Windows.Forms.TextBox TB_Date_End;
        private System.Windows.Forms.TextBox TB_Date_Start;
        private System.Windows.Forms.TextBox TB_TimeStart;
        private System.Windows.Forms.TextBox TB_TimeEnd;
        private System.Windows.Forms.ComboBox CB_FSLS;
        private System.Windows.Forms.TextBox TB_CompDate_End;
        private System.Windows.Forms.TextBox TB_CompDate_Start;
        private System.Windows.Forms.Button BTN_Update;
        private System.Windows.Forms.Button BTN_Import;
        private System.Windows.Forms.Button BTN_Export;
        private System.Windows.Forms.CheckBox CB_I_Chan;
        private System.Windows.Forms.CheckBox CB_Q_Chan;
        private System.Windows.Forms.Button BTN_Fix_Times;
        private System.Windows.Forms.GroupBox GB_From;
        private System.Windows.Forms.GroupBox GB_To;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button BTN_ClearDatabase;
        private System.Windows.Forms.ToolTip ToolTip;
        private System.Windows.Forms.ContextMenuStrip CMS_CopyDGVI;
        private System.Windows.Forms.ToolStripMenuItem Copy;
        private System.Windows.Forms.ContextMenuStrip CMS_PasteTextBox;
        private System.Windows.Forms.ToolStripMenuItem TSMI_PasteTextBox;
        private System.Windows.Forms.Button BTN_FSLS;
    }
}
