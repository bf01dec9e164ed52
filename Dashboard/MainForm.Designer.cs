namespace Dashboard
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            this.MS_Main = new System.Windows.Forms.MenuStrip();
            this.readersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addReaderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameReaderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recordingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TC_Readers = new System.Windows.Forms.TabControl();
            this.IL_TabStates = new System.Windows.Forms.ImageList(this.components);
            this.MS_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // MS_Main
            // 
            this.MS_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readersToolStripMenuItem});
            this.MS_Main.Location = new System.Drawing.Point(0, 0);
            this.MS_Main.Name = "MS_Main";
            this.MS_Main.Size = new System.Drawing.Size(800, 24);
            this.MS_Main.TabIndex = 0;
            // 
            // readersToolStripMenuItem
            // 
            this.readersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addReaderToolStripMenuItem,
            this.renameReaderToolStripMenuItem,
            this.recordingToolStripMenuItem});
            this.readersToolStripMenuItem.Name = "readersToolStripMenuItem";
            this.readersToolStripMenuItem.Text = "Readers";
            // 
            // addReaderToolStripMenuItem
            // 
            this.addReaderToolStripMenuItem.Name = "addReaderToolStripMenuItem";
            this.addReaderToolStripMenuItem.Text = "Add reader";
            this.addReaderToolStripMenuItem.Click += new System.EventHandler(this.addReaderToolStripMenuItem_Click);
            // 
            // renameReaderToolStripMenuItem
            // 
            this.renameReaderToolStripMenuItem.Name = "renameReaderToolStripMenuItem";
            this.renameReaderToolStripMenuItem.Text = "Rename reader";
            this.renameReaderToolStripMenuItem.Click += new System.EventHandler(this.renameReaderToolStripMenuItem_Click);
            // 
            // recordingToolStripMenuItem
            // 
            this.recordingToolStripMenuItem.Name = "recordingToolStripMenuItem";
            this.recordingToolStripMenuItem.Text = "Recording";
            this.recordingToolStripMenuItem.Click += new System.EventHandler(this.recordingToolStripMenuItem_Click);
            // 
            // TC_Readers
            // 
            this.TC_Readers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC_Readers.ImageList = this.IL_TabStates;
            this.TC_Readers.Location = new System.Drawing.Point(0, 24);
            this.TC_Readers.Name = "TC_Readers";
            this.TC_Readers.SelectedIndex = 0;
            this.TC_Readers.Size = new System.Drawing.Size(800, 426);
            this.TC_Readers.TabIndex = 1;
            // 
            // IL_TabStates
            // 
            this.IL_TabStates.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.IL_TabStates.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.TC_Readers);
            this.Controls.Add(this.MS_Main);
            this.Icon = global::Dashboard.Properties.Resources.Pelviria;
            this.MainMenuStrip = this.MS_Main;
            this.Name = "MainForm";
            this.Text = "Dashboard";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.MS_Main.ResumeLayout(false);
            this.MS_Main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip MS_Main;
        private System.Windows.Forms.ToolStripMenuItem readersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addReaderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameReaderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recordingToolStripMenuItem;
        private System.Windows.Forms.TabControl TC_Readers;
        private System.Windows.Forms.ImageList IL_TabStates;
    }
}
