namespace Dashboard.Recording
{
    partial class Recording
    {
        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null. The controls are
            // disposed by base.Dispose as children of the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Must run whether disposing is true or false, so the base Form releases its own
            // handle.
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.GB_Records = new System.Windows.Forms.GroupBox();
            this.LBL_PlayedRecordsCount = new System.Windows.Forms.Label();
            this.LBL_PlayedRecords = new System.Windows.Forms.Label();
            this.BTN_Update = new System.Windows.Forms.Button();
            this.LBL_DeletedRecordsCount = new System.Windows.Forms.Label();
            this.BTN_Erase = new System.Windows.Forms.Button();
            this.LBL_DeletedRecords = new System.Windows.Forms.Label();
            this.LBL_FreeSpaceCount = new System.Windows.Forms.Label();
            this.LBL_FreeSpace = new System.Windows.Forms.Label();
            this.LBL_RecordedRecordsCount = new System.Windows.Forms.Label();
            this.LBL_RecordedRecords = new System.Windows.Forms.Label();
            this.LBL_TotalRecordsCount = new System.Windows.Forms.Label();
            this.LBL_TotalRecords = new System.Windows.Forms.Label();
            this.PB_Progress = new System.Windows.Forms.ProgressBar();
            this.BTN_Replay = new System.Windows.Forms.Button();
            this.LBL_PlayingBackValue = new System.Windows.Forms.Label();
            this.LBL_PlayingBack = new System.Windows.Forms.Label();
            this.LBL_RecordingValue = new System.Windows.Forms.Label();
            this.LBL_Recording = new System.Windows.Forms.Label();
            this.BTN_RecordingStop = new System.Windows.Forms.Button();
            this.BTN_RecordingStart = new System.Windows.Forms.Button();
            this.GB_Recording = new System.Windows.Forms.GroupBox();
            this.GB_PlayingBack = new System.Windows.Forms.GroupBox();
            this.GB_MessageMode = new System.Windows.Forms.GroupBox();
            this.LBL_MessageMode = new System.Windows.Forms.Label();
            this.LBL_MessageModeValue = new System.Windows.Forms.Label();
            this.GB_Records.SuspendLayout();
            this.GB_Recording.SuspendLayout();
            this.GB_PlayingBack.SuspendLayout();
            this.GB_MessageMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // GB_Records
            // 
            this.GB_Records.Controls.Add(this.LBL_PlayedRecordsCount);
            this.GB_Records.Controls.Add(this.LBL_PlayedRecords);
            this.GB_Records.Controls.Add(this.BTN_Update);
            this.GB_Records.Controls.Add(this.LBL_DeletedRecordsCount);
            this.GB_Records.Controls.Add(this.BTN_Erase);
            this.GB_Records.Controls.Add(this.LBL_DeletedRecords);
            this.GB_Records.Controls.Add(this.LBL_FreeSpaceCount);
            this.GB_Records.Controls.Add(this.LBL_FreeSpace);
            this.GB_Records.Controls.Add(this.LBL_RecordedRecordsCount);
            this.GB_Records.Controls.Add(this.LBL_RecordedRecords);
            this.GB_Records.Controls.Add(this.LBL_TotalRecordsCount);
            this.GB_Records.Controls.Add(this.LBL_TotalRecords);
            this.GB_Records.Location = new System.Drawing.Point(12, 32);
            this.GB_Records.Name = "GB_Records";
            this.GB_Records.Size = new System.Drawing.Size(549, 206);
            this.GB_Records.TabIndex = 0;
            this.GB_Records.TabStop = false;
            this.GB_Records.Text = "Records information";
            // 
            // LBL_PlayedRecordsCount
            // 
            this.LBL_PlayedRecordsCount.AutoSize = true;
            this.LBL_PlayedRecordsCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_PlayedRecordsCount.Location = new System.Drawing.Point(239, 159);
            this.LBL_PlayedRecordsCount.Name = "LBL_PlayedRecordsCount";
            this.LBL_PlayedRecordsCount.Size = new System.Drawing.Size(26, 29);
            this.LBL_PlayedRecordsCount.TabIndex = 9;
            this.LBL_PlayedRecordsCount.Text = "0";
            // 
            // LBL_PlayedRecords
            // 
            this.LBL_PlayedRecords.AutoSize = true;
            this.LBL_PlayedRecords.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_PlayedRecords.Location = new System.Drawing.Point(18, 159);
            this.LBL_PlayedRecords.Name = "LBL_PlayedRecords";
            this.LBL_PlayedRecords.Size = new System.Drawing.Size(175, 29);
            this.LBL_PlayedRecords.TabIndex = 8;
            this.LBL_PlayedRecords.Text = "Played records";
            // 
            // BTN_Update
            // 
            this.BTN_Update.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Update.Location = new System.Drawing.Point(378, 138);
            this.BTN_Update.Name = "BTN_Update";
            this.BTN_Update.Size = new System.Drawing.Size(127, 49);
            this.BTN_Update.TabIndex = 15;
            this.BTN_Update.Text = "Update";
            this.BTN_Update.UseVisualStyleBackColor = true;
            this.BTN_Update.Click += new System.EventHandler(this.BTN_Update_Click);
            // 
            // LBL_DeletedRecordsCount
            // 
            this.LBL_DeletedRecordsCount.AutoSize = true;
            this.LBL_DeletedRecordsCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_DeletedRecordsCount.Location = new System.Drawing.Point(239, 130);
            this.LBL_DeletedRecordsCount.Name = "LBL_DeletedRecordsCount";
            this.LBL_DeletedRecordsCount.Size = new System.Drawing.Size(26, 29);
            this.LBL_DeletedRecordsCount.TabIndex = 7;
            this.LBL_DeletedRecordsCount.Text = "0";
            // 
            // BTN_Erase
            // 
            this.BTN_Erase.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Erase.Location = new System.Drawing.Point(378, 60);
            this.BTN_Erase.Name = "BTN_Erase";
            this.BTN_Erase.Size = new System.Drawing.Size(127, 49);
            this.BTN_Erase.TabIndex = 10;
            this.BTN_Erase.Text = "Erase";
            this.BTN_Erase.UseVisualStyleBackColor = true;
            this.BTN_Erase.Click += new System.EventHandler(this.BTN_Erase_Click);
            // 
            // LBL_DeletedRecords
            // 
            this.LBL_DeletedRecords.AutoSize = true;
            this.LBL_DeletedRecords.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_DeletedRecords.Location = new System.Drawing.Point(18, 130);
            this.LBL_DeletedRecords.Name = "LBL_DeletedRecords";
            this.LBL_DeletedRecords.Size = new System.Drawing.Size(186, 29);
            this.LBL_DeletedRecords.TabIndex = 6;
            this.LBL_DeletedRecords.Text = "Deleted records";
            // 
            // LBL_FreeSpaceCount
            // 
            this.LBL_FreeSpaceCount.AutoSize = true;
            this.LBL_FreeSpaceCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_FreeSpaceCount.Location = new System.Drawing.Point(239, 101);
            this.LBL_FreeSpaceCount.Name = "LBL_FreeSpaceCount";
            this.LBL_FreeSpaceCount.Size = new System.Drawing.Size(26, 29);
            this.LBL_FreeSpaceCount.TabIndex = 5;
            this.LBL_FreeSpaceCount.Text = "0";
            // 
            // LBL_FreeSpace
            // 
            this.LBL_FreeSpace.AutoSize = true;
            this.LBL_FreeSpace.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_FreeSpace.Location = new System.Drawing.Point(18, 101);
            this.LBL_FreeSpace.Name = "LBL_FreeSpace";
            this.LBL_FreeSpace.Size = new System.Drawing.Size(135, 29);
            this.LBL_FreeSpace.TabIndex = 4;
            this.LBL_FreeSpace.Text = "Free space";
            // 
            // LBL_RecordedRecordsCount
            // 
            this.LBL_RecordedRecordsCount.AutoSize = true;
            this.LBL_RecordedRecordsCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_RecordedRecordsCount.Location = new System.Drawing.Point(239, 72);
            this.LBL_RecordedRecordsCount.Name = "LBL_RecordedRecordsCount";
            this.LBL_RecordedRecordsCount.Size = new System.Drawing.Size(26, 29);
            this.LBL_RecordedRecordsCount.TabIndex = 3;
            this.LBL_RecordedRecordsCount.Text = "0";
            // 
            // LBL_RecordedRecords
            // 
            this.LBL_RecordedRecords.AutoSize = true;
            this.LBL_RecordedRecords.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_RecordedRecords.Location = new System.Drawing.Point(18, 72);
            this.LBL_RecordedRecords.Name = "LBL_RecordedRecords";
            this.LBL_RecordedRecords.Size = new System.Drawing.Size(208, 29);
            this.LBL_RecordedRecords.TabIndex = 2;
            this.LBL_RecordedRecords.Text = "Recorded records";
            // 
            // LBL_TotalRecordsCount
            // 
            this.LBL_TotalRecordsCount.AutoSize = true;
            this.LBL_TotalRecordsCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_TotalRecordsCount.Location = new System.Drawing.Point(239, 43);
            this.LBL_TotalRecordsCount.Name = "LBL_TotalRecordsCount";
            this.LBL_TotalRecordsCount.Size = new System.Drawing.Size(26, 29);
            this.LBL_TotalRecordsCount.TabIndex = 1;
            this.LBL_TotalRecordsCount.Text = "0";
            // 
            // LBL_TotalRecords
            // 
            this.LBL_TotalRecords.AutoSize = true;
            this.LBL_TotalRecords.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_TotalRecords.Location = new System.Drawing.Point(18, 43);
            this.LBL_TotalRecords.Name = "LBL_TotalRecords";
            this.LBL_TotalRecords.Size = new System.Drawing.Size(156, 29);
            this.LBL_TotalRecords.TabIndex = 0;
            this.LBL_TotalRecords.Text = "Total records";
            // 
            // PB_Progress
            // 
            this.PB_Progress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_Progress.Location = new System.Drawing.Point(12, 462);
            this.PB_Progress.Name = "PB_Progress";
            this.PB_Progress.Size = new System.Drawing.Size(860, 48);
            this.PB_Progress.TabIndex = 8;
            // 
            // BTN_Replay
            // 
            this.BTN_Replay.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Replay.Location = new System.Drawing.Point(347, 20);
            this.BTN_Replay.Name = "BTN_Replay";
            this.BTN_Replay.Size = new System.Drawing.Size(104, 36);
            this.BTN_Replay.TabIndex = 9;
            this.BTN_Replay.Text = "Replay";
            this.BTN_Replay.UseVisualStyleBackColor = true;
            this.BTN_Replay.Click += new System.EventHandler(this.BTN_Replay_Click);
            // 
            // LBL_PlayingBackValue
            // 
            this.LBL_PlayingBackValue.AutoSize = true;
            this.LBL_PlayingBackValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_PlayingBackValue.Location = new System.Drawing.Point(216, 23);
            this.LBL_PlayingBackValue.Name = "LBL_PlayingBackValue";
            this.LBL_PlayingBackValue.Size = new System.Drawing.Size(26, 29);
            this.LBL_PlayingBackValue.TabIndex = 12;
            this.LBL_PlayingBackValue.Text = "0";
            // 
            // LBL_PlayingBack
            // 
            this.LBL_PlayingBack.AutoSize = true;
            this.LBL_PlayingBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_PlayingBack.Location = new System.Drawing.Point(8, 23);
            this.LBL_PlayingBack.Name = "LBL_PlayingBack";
            this.LBL_PlayingBack.Size = new System.Drawing.Size(149, 29);
            this.LBL_PlayingBack.TabIndex = 11;
            this.LBL_PlayingBack.Text = "Playing back";
            // 
            // LBL_RecordingValue
            // 
            this.LBL_RecordingValue.AutoSize = true;
            this.LBL_RecordingValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_RecordingValue.Location = new System.Drawing.Point(218, 23);
            this.LBL_RecordingValue.Name = "LBL_RecordingValue";
            this.LBL_RecordingValue.Size = new System.Drawing.Size(26, 29);
            this.LBL_RecordingValue.TabIndex = 14;
            this.LBL_RecordingValue.Text = "0";
            // 
            // LBL_Recording
            // 
            this.LBL_Recording.AutoSize = true;
            this.LBL_Recording.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Recording.Location = new System.Drawing.Point(10, 23);
            this.LBL_Recording.Name = "LBL_Recording";
            this.LBL_Recording.Size = new System.Drawing.Size(125, 29);
            this.LBL_Recording.TabIndex = 13;
            this.LBL_Recording.Text = "Recording";
            // 
            // BTN_RecordingStop
            // 
            this.BTN_RecordingStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_RecordingStop.Location = new System.Drawing.Point(446, 19);
            this.BTN_RecordingStop.Name = "BTN_RecordingStop";
            this.BTN_RecordingStop.Size = new System.Drawing.Size(93, 38);
            this.BTN_RecordingStop.TabIndex = 16;
            this.BTN_RecordingStop.Text = "Stop";
            this.BTN_RecordingStop.UseVisualStyleBackColor = true;
            this.BTN_RecordingStop.Click += new System.EventHandler(this.BTN_RecordingStop_Click);
            // 
            // BTN_RecordingStart
            // 
            this.BTN_RecordingStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_RecordingStart.Location = new System.Drawing.Point(347, 19);
            this.BTN_RecordingStart.Name = "BTN_RecordingStart";
            this.BTN_RecordingStart.Size = new System.Drawing.Size(93, 38);
            this.BTN_RecordingStart.TabIndex = 17;
            this.BTN_RecordingStart.Text = "Start";
            this.BTN_RecordingStart.UseVisualStyleBackColor = true;
            this.BTN_RecordingStart.Click += new System.EventHandler(this.BTN_RecordingStart_Click);
            // 
            // GB_Recording
            // 
            this.GB_Recording.Controls.Add(this.BTN_RecordingStop);
            this.GB_Recording.Controls.Add(this.BTN_RecordingStart);
            this.GB_Recording.Controls.Add(this.LBL_Recording);
            this.GB_Recording.Controls.Add(this.LBL_RecordingValue);
            this.GB_Recording.Location = new System.Drawing.Point(12, 313);
            this.GB_Recording.Name = "GB_Recording";
            this.GB_Recording.Size = new System.Drawing.Size(549, 64);
            this.GB_Recording.TabIndex = 18;
            this.GB_Recording.TabStop = false;
            this.GB_Recording.Text = "Recording";
            // 
            // GB_PlayingBack
            // 
            this.GB_PlayingBack.Controls.Add(this.LBL_PlayingBack);
            this.GB_PlayingBack.Controls.Add(this.LBL_PlayingBackValue);
            this.GB_PlayingBack.Controls.Add(this.BTN_Replay);
            this.GB_PlayingBack.Location = new System.Drawing.Point(12, 244);
            this.GB_PlayingBack.Name = "GB_PlayingBack";
            this.GB_PlayingBack.Size = new System.Drawing.Size(549, 63);
            this.GB_PlayingBack.TabIndex = 19;
            this.GB_PlayingBack.TabStop = false;
            this.GB_PlayingBack.Text = "Playback";
            // 
            // GB_MessageMode
            // 
            this.GB_MessageMode.Controls.Add(this.LBL_MessageMode);
            this.GB_MessageMode.Controls.Add(this.LBL_MessageModeValue);
            this.GB_MessageMode.Location = new System.Drawing.Point(12, 383);
            this.GB_MessageMode.Name = "GB_MessageMode";
            this.GB_MessageMode.Size = new System.Drawing.Size(549, 64);
            this.GB_MessageMode.TabIndex = 19;
            this.GB_MessageMode.TabStop = false;
            this.GB_MessageMode.Text = "Message mode";
            // 
            // LBL_MessageMode
            // 
            this.LBL_MessageMode.AutoSize = true;
            this.LBL_MessageMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_MessageMode.Location = new System.Drawing.Point(10, 23);
            this.LBL_MessageMode.Name = "LBL_MessageMode";
            this.LBL_MessageMode.Size = new System.Drawing.Size(180, 29);
            this.LBL_MessageMode.TabIndex = 13;
            this.LBL_MessageMode.Text = "Message mode";
            // 
            // LBL_MessageModeValue
            // 
            this.LBL_MessageModeValue.AutoSize = true;
            this.LBL_MessageModeValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_MessageModeValue.Location = new System.Drawing.Point(218, 23);
            this.LBL_MessageModeValue.Name = "LBL_MessageModeValue";
            this.LBL_MessageModeValue.Size = new System.Drawing.Size(26, 29);
            this.LBL_MessageModeValue.TabIndex = 14;
            this.LBL_MessageModeValue.Text = "0";
            // 
            // Recording
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 522);
            this.Controls.Add(this.GB_MessageMode);
            this.Controls.Add(this.GB_PlayingBack);
            this.Controls.Add(this.GB_Recording);
            this.Controls.Add(this.PB_Progress);
            this.Controls.Add(this.GB_Records);
            this.Name = "Recording";
            this.Text = "Recording";
            this.Load += new System.EventHandler(this.Recording_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Recording_FormClosed);
            this.GB_Records.ResumeLayout(false);
            this.GB_Records.PerformLayout();
            this.GB_Recording.ResumeLayout(false);
            this.GB_Recording.PerformLayout();
            this.GB_PlayingBack.ResumeLayout(false);
            this.GB_PlayingBack.PerformLayout();
            this.GB_MessageMode.ResumeLayout(false);
            this.GB_MessageMode.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Variables

        /// <summary>
        /// Never assigned in InitializeComponent, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox GB_Records;
        private System.Windows.Forms.Label LBL_DeletedRecordsCount;
        private System.Windows.Forms.Label LBL_DeletedRecords;
        private System.Windows.Forms.Label LBL_FreeSpaceCount;
        private System.Windows.Forms.Label LBL_FreeSpace;
        private System.Windows.Forms.Label LBL_RecordedRecordsCount;
        private System.Windows.Forms.Label LBL_RecordedRecords;
        private System.Windows.Forms.Label LBL_TotalRecordsCount;
        private System.Windows.Forms.Label LBL_TotalRecords;
        /// <summary>
        /// Anchored left, right and bottom, so it stretches with the form width. Visibility,
        /// maximum and value are all set at run time.
        /// </summary>
        private System.Windows.Forms.ProgressBar PB_Progress;
        private System.Windows.Forms.Button BTN_Replay;
        private System.Windows.Forms.Button BTN_Erase;
        private System.Windows.Forms.Label LBL_PlayingBackValue;
        private System.Windows.Forms.Label LBL_PlayingBack;
        private System.Windows.Forms.Label LBL_RecordingValue;
        private System.Windows.Forms.Label LBL_Recording;
        private System.Windows.Forms.Label LBL_PlayedRecordsCount;
        private System.Windows.Forms.Label LBL_PlayedRecords;
        private System.Windows.Forms.Button BTN_Update;
        private System.Windows.Forms.Button BTN_RecordingStop;
        private System.Windows.Forms.Button BTN_RecordingStart;
        private System.Windows.Forms.GroupBox GB_Recording;
        private System.Windows.Forms.GroupBox GB_PlayingBack;
        private System.Windows.Forms.GroupBox GB_MessageMode;
        private System.Windows.Forms.Label LBL_MessageMode;
        /// <summary>
        /// Filled from the "0209" message. It shows "0" until the first one arrives.
        /// </summary>
        private System.Windows.Forms.Label LBL_MessageModeValue;

        #endregion
    }
}
