/*
 * Drives one reader tab. It connects to a reader over up to five TCP ports, works out from which
 * port answers whether the reader is Lite or Elite, and keeps the reader clock, tag counts,
 * transmitter levels and onboard logging status on screen. Replies arrive on connector threads,
 * are parsed by fixed character offsets or "Label: value" text, and are pushed to controls through
 * InvokeFunctions. Tag reads are tracked in TagFSLS_List under a lock shared with the one-second
 * UpdateTimeTimer, which ages them and writes first-seen and last-seen rows to a per-reader
 * database. Other System.Timers timers poll the reader time, mark the link down after 40 s of
 * silence and schedule clock setting, while patch, image and certificate transfers run over FTP,
 * plink SSH and SCP on background threads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Dashboard.EliteClasses;
using Dashboard.Recording;

namespace Dashboard
{
    /// <summary>
    /// The control for one reader. The constructor stores only the name and address; events, timers
    /// and the database are set up on the Load event, through doStartup.
    /// </summary>
    public class ReaderForm : UserControl
    {
        // Fields
        public TabPage parentPage;
        /// <summary>
        /// Last logging status parsed from a "0d4b" reply. It stays null until the first such reply
        /// arrives, and BTN_Recording_Click treats null as hardware without logging.
        /// </summary>
        private RecordStatus recordStatus;
        /// <summary>
        /// Elite start time fetched over FTP by GetStartupTime. UpdateTimeTimer shows up time from
        /// it only when GotStarupDate is set and the link is up.
        /// </summary>
        private DateTime StartupDate;
        private bool GotStarupDate;
        /// <summary>
        /// Parsed as hex from characters 10-11 of an "ab" reply with "0a" at offset 6, so "1f"
        /// gives 31. readerConfigurationToolStripMenuItem_Click hands it back as the hex text "1f".
        /// </summary>
        private int ReaderID;
        /// <summary>
        /// UIDs already counted as unique. It is loaded from the database by SetupDatabase,
        /// extended by TCP_Data_DataReceived, and cleared by the Reset button.
        /// </summary>
        private List<string> TagsFS_List;
        /// <summary>
        /// While true, tag lines from the data port go to replayRecordReceived, and so to
        /// streamWriter, instead of to live tracking.
        /// </summary>
        public bool playingBack;
        /// <summary>
        /// Null until a "0209" reply is parsed. While it is null, each GetTimeTimer tick sends the
        /// mode query again for Lite readers.
        /// </summary>
        private MessageMode messageMode;
        /// <summary>
        /// Ticks of GetTimeTimer since the last Connect. Once it passes 3, polling slows from 2 s
        /// to 30 s.
        /// </summary>
        private int getDateCount;
        /// <summary>
        /// Set when the reader acknowledges with "0030" or "0031" at offset 4. Until then
        /// SetPatterns resends the matching command on every Lite polling tick.
        /// </summary>
        private bool PatternSet;
        private bool MaskSet;
        private string reader_name;
        /// <summary>
        /// Backs AdminControlsVisible, which shows or hides the time-difference label.
        /// </summary>
        private bool admin_controls_visible;
        private bool connected;
        /// <summary>
        /// Reader clock as last shown. SetReaderDate sets it from a reply, and
        /// UpdateReaderTimeTimer moves it on a second at a time in between.
        /// </summary>
        private DateTime reader_time;
        private int unique_tags;
        private string ReaderIP;
        /// <summary>
        /// Held in a field so the UpdateAvailable handler, raised on the checker thread, can show
        /// this same form instance.
        /// </summary>
        private Check_delta_updates_form check_delta_updates_form;
        /// <summary>
        /// Set when an SCP upload finishes and "init 3" is started, so that the next "Command
        /// done!" status shows the restart message once.
        /// </summary>
        private bool updating_image;
        /// <summary>
        /// Set by the version menu items. The next SSH output chunk containing "Delta " becomes the
        /// CF version and clears the flag.
        /// </summary>
        private bool getVersion;
        private PlinkSCP plink_scp;
        private string last_ftp_transfer;
        /// <summary>
        /// Set by BTN_DeleteRecords_Click for Lite readers. A "0c4b" reply that arrives while it is
        /// set restores the bar scale, clears the flag and restarts recording.
        /// </summary>
        private bool erasingLogData;
        /// <summary>
        /// Open only while a Lite log download runs. It is closed and set to null when the status
        /// reply shows that every recorded record has been played.
        /// </summary>
        private StreamWriter streamWriter;
        private FTP FtpClass = new FTP();
        /// <summary>
        /// Set-date command built by BTN_SetTime_Click and sent once by SetTimeTimer. An empty
        /// string means nothing is pending, and SetReaderTime then sends nothing.
        /// </summary>
        private string SetDateCmndString = string.Empty;
        private DataBase Data_base = new DataBase();
        private string rtcErrorString = string.Empty;
        /// <summary>
        /// Table name used for every query against the per-reader database file.
        /// </summary>
        private string tagsTableName = "tags";
        /// <summary>
        /// Tags currently in view, each with an idle tick counter. The list is also the lock object
        /// that guards TempTagList, TagsFS_List and the unique count.
        /// </summary>
        private List<TagFSLS> TagFSLS_List = new List<TagFSLS>();
        /// <summary>
        /// First-seen tags waiting to be written. UpdateTimeTimer drains it under the lock about
        /// once a second.
        /// </summary>
        private List<tag_t> TempTagList = new List<tag_t>();
        private List<string> UniqueIDsClearList = new List<string>();
        /// <summary>
        /// Shows computer time. It is re-armed on every tick so that it fires close to each whole
        /// second.
        /// </summary>
        private System.Timers.Timer UpdateTimeTimer = new System.Timers.Timer(1000.0);
        /// <summary>
        /// Moves the shown reader time on by a second between time replies. Its first interval
        /// comes from SetReaderDate, and later ticks come every 995 ms.
        /// </summary>
        private System.Timers.Timer UpdateReaderTimeTimer = new System.Timers.Timer(1000.0);
        /// <summary>
        /// Polls the reader time and, for Lite readers, the mode and logging status. It runs every
        /// 2 s after Connect and every 30 s after the fourth tick.
        /// </summary>
        private System.Timers.Timer GetTimeTimer = new System.Timers.Timer(2000.0);
        /// <summary>
        /// Marks the reader disconnected if nothing restarts it within 40 s. Tag traffic, time
        /// replies and every Connected = true restart it.
        /// </summary>
        private System.Timers.Timer DisconnectTimer = new System.Timers.Timer(40000.0);
        /// <summary>
        /// One-shot timer for clock setting. Each Set time click sets its interval, and its Elapsed
        /// handler stops it.
        /// </summary>
        private System.Timers.Timer SetTimeTimer = new System.Timers.Timer();
        /// <summary>
        /// Blinks the record button once a second while the reader reports recording.
        /// </summary>
        private System.Timers.Timer RecordTimer = new System.Timers.Timer(1000.0);
        /// <summary>
        /// Blink phase: true means the next RecordTimer tick paints red.
        /// </summary>
        private bool blackBackground = true;
        /// <summary>
        /// Unknown until a port identifies the reader: a command-port connection means Elite, and a
        /// date reply on the data port means Lite.
        /// </summary>
        private ReaderTypes reader_type = ReaderTypes.Unknown;
        /// <summary>
        /// Reader time minus computer time, taken at the last date reply.
        /// </summary>
        private TimeSpan time_diff = default(TimeSpan);
        /// <summary>
        /// Tx level below which a channel label turns red and the tab shows the warning icon.
        /// </summary>
        private double tx_low_level = 50.0;
        /// <summary>
        /// A value of -1 means no reading yet. CheckWarning ignores negative levels, so no warning
        /// appears before the first monitor line.
        /// </summary>
        private double txa_level = -1.0;
        private double txb_level = -1.0;
        /// <summary>
        /// ConnectorName strings are matched in TCP_ConnectionChanged, so "Command_port" and "Data"
        /// must keep these exact values.
        /// </summary>
        public TCP_Connector TCP_Data = new TCP_Connector("Data");
        private TCP_Connector TCP_Command_port = new TCP_Connector("Command_port");
        private TCP_Connector TCP_FSLS_port = new TCP_Connector("FSLS");
        private TCP_Connector TCP_DMonitor_port = new TCP_Connector("DMonitor");
        private TCP_Connector TCP_Infod_port = new TCP_Connector("Infod");
        /// <summary>
        /// Ports opened on ReaderIP. Connect opens the command and data ports; the monitor and info
        /// ports open once the reader is found to be Elite.
        /// </summary>
        private int command_port = 9999;
        private int data_port = 10000;
        private int fsls_port = 10200;
        private int dmonitor_port = 9997;
        private int infod_port = 9998;
        /// <summary>
        /// Elite disk space and network details, filled from command-port text by CheckEliteInfo
        /// and the Used/Available parser.
        /// </summary>
        private EliteInfo eliteInfo = new EliteInfo();
        private EleteVersions Elite_Versions = new EleteVersions();
        private LiteVersions Lite_Versions = new LiteVersions();
        private FileHandler File_Handler = new FileHandler();
        private System.Timers.Timer PatchRetryTimer = new System.Timers.Timer(1000.0);
        private int patch_retry = 3;
        private PlinkSSH plink_ssh = new PlinkSSH();
        private string ssh_data = string.Empty;
        private List<string> ftp_download_list = new List<string>();

        // Controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label LBL_ReaderType;
        private System.Windows.Forms.TextBox TB_reader_time;
        private System.Windows.Forms.GroupBox GB_Statistics;
        private System.Windows.Forms.Label LBL_up_time;
        private System.Windows.Forms.Label LBL_UpTime;
        private System.Windows.Forms.Label LBL_tags_count;
        private System.Windows.Forms.Label LBL_UniqueTags;
        private System.Windows.Forms.Button BTN_Connect;
        private System.Windows.Forms.GroupBox GB_ReaderTime;
        private System.Windows.Forms.TextBox TB_computer_time;
        private System.Windows.Forms.Label LBL_ReaderTime;
        private System.Windows.Forms.Label LBL_ComputerTime;
        private System.Windows.Forms.ComboBox CB_Reader;
        private System.Windows.Forms.StatusStrip SS_Buttons;
        private System.Windows.Forms.ToolStripStatusLabel TSSL_Connected;
        private System.Windows.Forms.Button BTN_SetTime;
        private System.Windows.Forms.ToolStripDropDownButton TSDDB_About;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem licenceToolStripMenuItem;
        private System.Windows.Forms.Button BTN_ViewTags;
        private System.Windows.Forms.ToolStripDropDownButton TSDDB_WindowOptions;
        private System.Windows.Forms.ToolStripDropDownButton TSDDB_Elite_Options;
        private System.Windows.Forms.ToolStripMenuItem fileReplayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearReaderHistoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton TSDDB_Data_Options;
        private System.Windows.Forms.ToolStripMenuItem viewTagsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveTagsAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rollupWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel TSSL_TimeDiff;
        private System.Windows.Forms.Button BTN_Replay_Files;
        private System.Windows.Forms.ToolStripDropDownButton TSDDB_Lite_Options;
        private System.Windows.Forms.ToolStripMenuItem firstSeenFilterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem armToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disarmToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readerConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rolldownWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel TSSL_TxStat;
        private System.Windows.Forms.ToolStripStatusLabel TSSL_CHA;
        private System.Windows.Forms.ToolStripStatusLabel TSSL_CHB;
        private System.Windows.Forms.ToolStripMenuItem releaseNotesToolStripMenuItem;
        private System.Windows.Forms.Button BTN_Clear_Counter;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateDeltaImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadPatchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openUserDirToolStripMenuItem;
        private System.Windows.Forms.Label LBL_Format;
        private System.Windows.Forms.ToolStripMenuItem sSHWindowToolStripMenuItem;
        private System.Windows.Forms.Label LBL_Version;
        private System.Windows.Forms.ToolStripMenuItem getVersionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startUpdateToolStripMenuItem;
        private System.Windows.Forms.CheckBox CB_SentDate;
        private System.Windows.Forms.ToolStripMenuItem scpDeltaImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getVersionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadPatchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadDeltaImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getMd5SumToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readerUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadPatchV24OrLaterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateDeltaImageV23ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getVersionsToolStripMenuItem1;
        private System.Windows.Forms.Button BTN_RTC_Error;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fSLSLineNumbersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TSMI_enableFSLS_lineNumbers;
        private System.Windows.Forms.ToolStripMenuItem TSMI_disableFSLS_lineNumbers;
        private System.Windows.Forms.GroupBox GB_OnboardLogging;
        private System.Windows.Forms.Button BTN_DeleteRecords;
        private System.Windows.Forms.Button BTN_DownloadRecords;
        private System.Windows.Forms.Button BTN_Recording;
        private LogProgressBar logProgressBar;
        private System.Windows.Forms.Label LBL_LoggingStatus;
        private System.Windows.Forms.ToolStripMenuItem actionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uploadGPRSCertificateToolStripMenuItem;
        private System.Windows.Forms.ToolTip TT_Logging;
        private System.Windows.Forms.RadioButton RB_FS;
        private System.Windows.Forms.RadioButton RB_FSLS;
        private System.Windows.Forms.RadioButton RB_Normal;
        private System.Windows.Forms.GroupBox GB_MessageMode;
        private System.Windows.Forms.ToolStripMenuItem updateInfoToolStripMenuItem;
        private System.Windows.Forms.Label label1;

        // Events
        public event recordMessageDelegate recordMessageReceived;
        /// <summary>
        /// Raised for tag lines while playingBack is set. doStartup attaches
        /// reader_replayRecordReceived, which writes each line to streamWriter.
        /// </summary>
        public event replayMessageDelegate replayRecordReceived;

        /// <summary>
        /// Only stores name and address. The ReaderName setter also renames any saved settings
        /// entry found under the previous name.
        /// </summary>
        public ReaderForm(string reader_name, string reader_ip)
        {
            this.InitializeComponent();
            this.ReaderName = reader_name;
            this.ReaderIP = reader_ip;
        }

        // Other methods
        private void ReaderForm_recordMessageReceived(string message)
        {
            // Handles logging replies from the data port. "0d4b" at offset 4 carries a full
            // status: it rebuilds recordStatus, enables the logging group, ends a finished
            // download, sets the record button and redraws the bar. "014bd0" and "034bd0" track an
            // erase, and "0c4b" ends one.
            if (message.Substring(4, 4) == "0d4b")
            {
                recordStatus = new RecordStatus(message);
                InvokeFunctions.SetControlEnabled(this.GB_OnboardLogging, true);
                // A download has finished once PlayedRecords has reached RecordsRecorded while the
                // reader still reports playback. The flag is cleared first so that later tag lines
                // return to live tracking.
                if ((recordStatus.PlayedRecords >= recordStatus.RecordsRecorded) && recordStatus.PlayingBack)
                {
                    this.playingBack = false;
                    this.TCP_Data.Send("ab00024b010019\r\n");
                    Thread.Sleep(200);
                    this.TCP_Data.Send("ab00024b07001f\r\n");
                    // Setting the writer to null stops reader_replayRecordReceived from writing,
                    // and keeps BTN_DownloadRecords_Click from closing the writer a second time.
                    if (this.streamWriter != null)
                    {
                        this.streamWriter.Close();
                        this.streamWriter = null;
                    }
                    Thread.Sleep(200);
                    // A fresh status request after playback ends lets the next "0d4b" reply draw
                    // the bar in its normal form.
                    this.TCP_Data.Send("ab00ff4bc2\r\n");
                }
                // RecordTimer blinks the button only while recording. When recording stops, the
                // button is left gray with the off image.
                if (recordStatus.Recording)
                {
                    this.RecordTimer.Start();
                    InvokeFunctions.SetControlBackImage(this.BTN_Recording, Dashboard.Properties.Resources.RecOn_32);
                }
                else
                {
                    this.RecordTimer.Stop();
                    InvokeFunctions.SetControlBackColor(this.BTN_Recording, System.Drawing.Color.Gray);
                    InvokeFunctions.SetControlBackImage(this.BTN_Recording, Dashboard.Properties.Resources.RecOff_32);
                }
                this.setLoggingStatus();
            }
            if (message.Substring(4, 6) == "014bd0")
            {
                // Erase progress uses a scale of 90 instead of the usual 100.
                InvokeFunctions.SetLogProgressBarMax(this.logProgressBar, 90);
            }
            if (message.Substring(4, 6) == "034bd0")
            {
                InvokeFunctions.SetLogProgressBarMax(this.logProgressBar, 90);
                InvokeFunctions.SetLogProgressBarColor(this.logProgressBar, System.Drawing.Color.Red);
                // The progress sits in characters 10-11 as hex, so "2d" gives 45, which is half of
                // the 90 scale.
                InvokeFunctions.SetLogProgressBarValue(this.logProgressBar, Convert.ToInt16(message.Substring(10, 2), 16));
                InvokeFunctions.SetLogProgressBarText(this.logProgressBar, "Deleting records");
            }
            // recordStatus must already be set when this runs. The caller's catch logs any failure
            // here.
            if (((message.Substring(4, 4) == "0c4b") && !recordStatus.PlayingBack) && erasingLogData)
            {
                // Restores the 100-step scale that setLoggingStatus uses for percentages.
                InvokeFunctions.SetLogProgressBarMax(this.logProgressBar, 100);
                this.erasingLogData = false;
                // The erase stopped recording, so the click starts it again.
                recordStatus.Recording = false;
                this.BTN_Recording_Click(this.BTN_Recording, new EventArgs());
            }
        }

        private void ReaderForm_Load(object sender, EventArgs e)
        {
            // All setup waits for Load, when the control is in place on its page, rather than
            // running in the constructor.
            this.doStartup();
        }

        private void doStartup()
        {
            // Order matters. Connector events are attached before anything can connect, and the
            // database is opened before tags arrive. Both own events get handlers before
            // TCP_Data_DataReceived can raise recordMessageReceived, which it does without a null
            // check.
            this.SetEvents();
            this.SetTimersEvents();
            this.SetupDatabase();
            this.CB_Reader.Text = this.ReaderIP;
            this.SetLabels();
            this.recordMessageReceived += new recordMessageDelegate(this.ReaderForm_recordMessageReceived);
            this.replayRecordReceived += new replayMessageDelegate(this.reader_replayRecordReceived);
            this.LoadProgressBar();
        }

        private void ReaderForm_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets sample Elite space figures and a sample status, then draws the bar from them.
        /// </summary>
        private void testProgressBar()
        {
            this.ReaderType = ReaderTypes.Elite;
            this.eliteInfo.AvailableSpace = 600.5;
            this.eliteInfo.UsedSpace = 3.3;
            this.recordStatus = new RecordStatus("ab000d4b015702d3000000005904bc3e005f");
            this.setLoggingStatus();
        }

        private void LoadProgressBar()
        {
        }

        /// <summary>
        /// Redraws the logging bar and the mode buttons, from recordStatus for Lite readers or from
        /// eliteInfo for Elite readers. An Unknown reader changes nothing. For Lite readers
        /// recordStatus must be non-null.
        /// </summary>
        private void setLoggingStatus()
        {
            if (this.ReaderType == ReaderTypes.Lite)
            {
                // During a download the bar counts played records against recorded ones, for
                // example 1200 of 5000.
                if (recordStatus.PlayingBack)
                {
                    InvokeFunctions.SetLogProgressBarMax(this.logProgressBar, recordStatus.RecordsRecorded);
                    InvokeFunctions.SetLogProgressBarValue(this.logProgressBar, recordStatus.PlayedRecords);
                    InvokeFunctions.SetLogProgressBarColor(this.logProgressBar, System.Drawing.Color.LightGreen);
                    InvokeFunctions.SetLogProgressBarText(this.logProgressBar, "Saving records");
                }
                else
                {
                    InvokeFunctions.SetLogProgressBarMax(this.logProgressBar, 100);
                    // The fill percentage is truncated toward zero: 30000 of 40000 gives 75, which
                    // falls in the Goldenrod band below.
                    int percent = (int)(((double)recordStatus.RecordsRecorded / recordStatus.TotalNumRecords) * 100.0);
                    // Counts are shown in thousands. The FS/LS text and this fallback divide by
                    // 2000, while FS and streaming divide by 1000, so 30000 of 40000 in FS mode
                    // reads "30K/40K FS".
                    string str = ((recordStatus.RecordsRecorded / 2000)).ToString() + "K/" + ((recordStatus.TotalNumRecords / 2000)).ToString() + "K FS/LS";
                    if (this.messageMode != null)
                    {
                        if (this.messageMode.mode == MesgModes.fsls)
                        {
                            str = (recordStatus.RecordsRecorded / 2000).ToString() + "K/" + (recordStatus.TotalNumRecords / 2000).ToString() + "K FS/LS";
                        }
                        else if (this.messageMode.mode == MesgModes.event1)
                        {
                            str = ((recordStatus.RecordsRecorded / 1000)).ToString() + "K/" + (recordStatus.TotalNumRecords / 1000).ToString() + "K FS";
                        }
                        else
                        {
                            str = ((recordStatus.RecordsRecorded / 1000)).ToString() + "K/" + ((recordStatus.TotalNumRecords / 1000)).ToString() + "K";
                        }
                    }
                    InvokeFunctions.SetLogProgressBarText(this.logProgressBar, str);
                    InvokeFunctions.SetLogProgressBarValue(this.logProgressBar, percent);
                    // Colour bands: below 67 is green, 67 to 99 is Goldenrod, and 100 or more is
                    // red.
                    if (percent < 67)
                    {
                        InvokeFunctions.SetLogProgressBarColor(this.logProgressBar, System.Drawing.Color.LightGreen);
                    }
                    else if (percent < 100)
                    {
                        InvokeFunctions.SetLogProgressBarColor(this.logProgressBar, System.Drawing.Color.Goldenrod);
                    }
                    else
                    {
                        InvokeFunctions.SetLogProgressBarColor(this.logProgressBar, System.Drawing.Color.Red);
                    }
                }
                // Syncs the radio buttons to the mode the reader reports, so a change made by a
                // command also shows here.
                if (this.messageMode != null)
                {
                    if (this.messageMode.mode == MesgModes.event1)
                    {
                        InvokeFunctions.SetRadioButton(this.RB_FS, true);
                    }
                    else if (this.messageMode.mode == MesgModes.fsls)
                    {
                        InvokeFunctions.SetRadioButton(this.RB_FSLS, true);
                    }
                    else if (this.messageMode.mode == MesgModes.normal)
                    {
                        InvokeFunctions.SetRadioButton(this.RB_Normal, true);
                    }
                }
            }
            else
            {
                if (this.ReaderType == ReaderTypes.Elite)
                {
                    InvokeFunctions.SetLogProgressBarMax(this.logProgressBar, 100);
                    // The bar text shows the raw megabyte figures, for example "3.3M/600.5M".
                    InvokeFunctions.SetLogProgressBarText(this.logProgressBar, this.eliteInfo.UsedSpace.ToString() + "M/" + this.eliteInfo.AvailableSpace.ToString() + "M");
                    // The bar shows used space as a share of used plus available: 3.3 used and
                    // 600.5 available gives about 0.55 percent.
                    double usedPercent = (this.eliteInfo.UsedSpace / (this.eliteInfo.AvailableSpace + this.eliteInfo.UsedSpace)) * 100.0;
                    // Any non-zero use under 10 percent is drawn as 10 so that it stays visible.
                    // The 0.55 above becomes 10, while exactly 0 stays empty.
                    if ((usedPercent > 0.0) && (usedPercent < 10.0))
                    {
                        usedPercent = 10.0;
                    }
                    InvokeFunctions.SetLogProgressBarValue(this.logProgressBar, (int)usedPercent);
                    InvokeFunctions.SetLogProgressBarColor(this.logProgressBar, System.Drawing.Color.LightGreen);
                }
            }
        }

        private void SetLabels()
        {
        }

        /// <summary>
        /// Opens or creates "&lt;ReaderName&gt;_tags.db" in the databases folder and makes sure the
        /// tags table exists. It then loads the unique count and UID list from it, replacing the
        /// in-memory values.
        /// </summary>
        private void SetupDatabase()
        {
            if (!Directory.Exists(MainClass.Main_Form.Databases_Dir))
            {
                Directory.CreateDirectory(MainClass.Main_Form.Databases_Dir);
            }
            try
            {
                this.Data_base.createDatabase(MainClass.Main_Form.Databases_Dir + @"\" + this.ReaderName + "_tags.db");
                this.Data_base.createSqlTagTable(this.tagsTableName);
                this.Unique_Tags = this.Data_base.GetNumberOfUniqueTags(this.tagsTableName);
                this.TagsFS_List = this.Data_base.Get_Distinct_UIDs(this.tagsTableName);
            }
            catch (FileNotFoundException e)
            {
                ExceptionLogger.logger.LogExceiption(e);
                // Only a missing SQLite assembly is fatal: the user is told, the download page
                // opens, and the main form closes. Any other missing file is only logged, and
                // other exceptions pass to the caller.
                if (e.Message.Contains("System.Data.SQLite.dll"))
                {
                    MessageBox.Show("SQLite required for this application. Download it from: http://system.data.sqlite.org/index.html/doc/trunk/www/downloads.wiki");
                    Process.Start("http://system.data.sqlite.org/index.html/doc/trunk/www/downloads.wiki");
                    MainClass.Main_Form.Close();
                }
            }
        }

        /// <summary>
        /// Only UpdateTimeTimer starts here. The others start from connection, time replies, clicks
        /// and status replies.
        /// </summary>
        private void SetTimersEvents()
        {
            this.UpdateTimeTimer.Elapsed += new ElapsedEventHandler(this.UpdateTimeTimer_Elapsed);
            this.GetTimeTimer.Elapsed += new ElapsedEventHandler(this.GetTimeTimer_Elapsed);
            this.UpdateReaderTimeTimer.Elapsed += new ElapsedEventHandler(this.UpdateReaderTimeTimer_Elapsed);
            this.DisconnectTimer.Elapsed += new ElapsedEventHandler(this.DisconnectTimer_Elapsed);
            this.SetTimeTimer.Elapsed += new ElapsedEventHandler(this.SetTimeTimer_Elapsed);
            this.RecordTimer.Elapsed += new ElapsedEventHandler(this.RecordTimer_Elapsed);
            // AutoReset keeps the blink running until a status reply reports that recording has
            // stopped.
            this.RecordTimer.AutoReset = true;
            this.UpdateTimeTimer.Start();
        }

        private void RecordTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Alternates red and black on each one-second tick, which gives a two-second blink
            // cycle.
            if (this.blackBackground)
            {
                InvokeFunctions.SetControlBackColor(this.BTN_Recording, System.Drawing.Color.Red);
                this.blackBackground = false;
            }
            else
            {
                InvokeFunctions.SetControlBackColor(this.BTN_Recording, System.Drawing.Color.Black);
                this.blackBackground = true;
            }
        }

        /// <summary>
        /// Fires once, at the moment picked by BTN_SetTime_Click. Clearing the string means any
        /// later SetReaderTime call sends nothing until a new click, and Stop keeps AutoReset from
        /// repeating the send.
        /// </summary>
        private void SetTimeTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            this.SetReaderTime();
            this.SetDateCmndString = string.Empty;
            this.SetTimeTimer.Stop();
        }

        /// <summary>
        /// After 40 s without traffic the link is shown as down and a time request is sent. Any
        /// reply on the data or command port sets Connected back to true.
        /// </summary>
        private void DisconnectTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            this.Connected = false;
            this.DisconnectTimer.Stop();
            this.GetReaderTime();
        }

        /// <summary>
        /// Each polling tick requests the time. For Lite readers it also requests the mode (until
        /// it is known), the logging status and any unacknowledged pattern or mask command, with
        /// sleeps on the timer thread between sends.
        /// </summary>
        private void GetTimeTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            this.GetReaderTime();
            this.getDateCount++;
            // Fast polling lasts only for the first few ticks: on the fourth tick after Connect
            // the interval becomes 30 s. Connect restores 2 s.
            if ((this.GetTimeTimer.Interval < 30000.0) && (this.getDateCount > 3))
            {
                this.GetTimeTimer.Interval = 30000.0;
            }
            if (this.ReaderType == ReaderTypes.Lite)
            {
                if (this.messageMode == null)
                {
                    Thread.Sleep(300);
                    this.TCP_Data.Send("ab00ff0995\r\n");
                }
                Thread.Sleep(200);
                this.getLoggingStatus();
                this.SetPatterns();
            }
            if ((this.ReaderType == ReaderTypes.Elite) && (this.Elite_Versions == null))
            {
                this.TCP_Command_port.Send("showversions\r\n");
            }
        }

        /// <summary>
        /// Sends the pattern and mask commands until the reader acknowledges them. It is called on
        /// every Lite polling tick.
        /// </summary>
        private void SetPatterns()
        {
            if (!this.PatternSet)
            {
                Thread.Sleep(300);
                this.TCP_Data.Send("ab000830058000000000000038\r\n");
            }
            if (!this.MaskSet)
            {
                Thread.Sleep(300);
                this.TCP_Data.Send("ab000831bdff000000000000fe\r\n");
            }
        }

        /// <summary>
        /// Sends the same request on the data port for Lite readers and on the command port for
        /// Elite readers, and nothing for an Unknown reader. SetReaderDate parses the reply.
        /// </summary>
        private void GetReaderTime()
        {
            switch (this.ReaderType)
            {
                case ReaderTypes.Lite:
                    this.TCP_Data.Send("ab00000222\r\n");
                    break;

                case ReaderTypes.Elite:
                    this.TCP_Command_port.Send("ab00000222\r\n");
                    break;
            }
        }

        /// <summary>
        /// Sends the pending set-date command only while connected and while a command is pending.
        /// Elite readers use the command port and any other type uses the data port, each only if
        /// that port is connected. Failures are logged.
        /// </summary>
        private void SetReaderTime()
        {
            try
            {
                if (this.Connected & (this.SetDateCmndString != string.Empty))
                {
                    if (this.ReaderType == ReaderTypes.Elite)
                    {
                        if (this.TCP_Command_port.Connected)
                        {
                            this.TCP_Command_port.Send(this.SetDateCmndString + "\r\n");
                        }
                    }
                    else if (this.TCP_Data.Connected)
                    {
                        this.TCP_Data.Send(this.SetDateCmndString + "\r\n");
                    }
                }
            }
            catch (Exception exception)
            {
                ExceptionLogger.logger.LogExceiption(exception);
            }
        }

        /// <summary>
        /// Runs about once a second on a pool thread. It shows computer time, re-aligns itself,
        /// shows up time, and moves the tag queue into the database through DoLastSeen.
        /// </summary>
        private void UpdateTimeTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            DateTime now = DateTime.Now;
            InvokeFunctions.SetTextboxText(this.TB_computer_time, now.ToString());
            this.UpdateTimeTimer.Stop();
            // Re-arms so the next tick lands near the next whole second: at 12:00:00.250 the
            // interval becomes 750 ms.
            this.UpdateTimeTimer.Interval = 1000 - now.Millisecond;
            this.UpdateTimeTimer.Start();
            if (this.GotStarupDate & this.Connected)
            {
                // Up time is shown as hours, minutes and seconds, with hours not wrapped at a day:
                // 26 h 5 min 3 s shows "26:05:03".
                TimeSpan span = DateTime.Now - this.StartupDate;
                InvokeFunctions.SetLabelText(this.LBL_up_time, (((int)span.TotalHours).ToString("D2") + ":" + span.Minutes.ToString("D2") + ":" + span.Seconds.ToString("D2")));
            }
            // The receive thread adds to these lists at the same time, so both hold this lock.
            lock (this.TagFSLS_List)
            {
                // Takes a snapshot and removes exactly those items, so each queued tag is passed
                // on once.
                List<tag_t> list = this.TempTagList.ToList<tag_t>();
                this.TempTagList.RemoveRange(0, list.Count);
                // New tags count as traffic and push the 40 s disconnect back.
                if (list.Count > 0)
                {
                    this.DisconnectTimer.Stop();
                    this.DisconnectTimer.Start();
                }
                this.DoLastSeen(list);
            }
        }

        /// <summary>
        /// Ages each tracked tag by one tick. Tags not seen for 5 ticks leave the list, are marked
        /// LS and join ListToAdd, which is then inserted in one call. The receive handler resets a
        /// tag's count to 0 on each read, and the caller holds the lock.
        /// </summary>
        private void DoLastSeen(List<tag_t> ListToAdd)
        {
            try
            {
                if (this.TagFSLS_List.Count > 0)
                {
                    this.TagFSLS_List.ForEach(delegate(TagFSLS u)
                    {
                        u.count++;
                    });
                    List<TagFSLS> list = this.TagFSLS_List.FindAll(delegate(TagFSLS u)
                    {
                        // The test is for exactly 5 because an entry is removed on the tick it
                        // reaches 5, so counts never go higher. With one-second ticks, a tag
                        // closes about 5 s after its last read.
                        return u.count == 5;
                    }).ToList<TagFSLS>();
                    if (list.Count > 0)
                    {
                        list.ForEach(delegate(TagFSLS u)
                        {
                            this.TagFSLS_List.Remove(u);
                        });
                        list.ForEach(delegate(TagFSLS u)
                        {
                            u.tag.fsls = tag_t.FSLS_Options.LS;
                        });
                        list.ForEach(delegate(TagFSLS u)
                        {
                            ListToAdd.Add(u.tag);
                        });
                    }
                    if (ListToAdd.Count > 0)
                    {
                        this.Data_base.InsertInto_Tags(this.tagsTableName, ListToAdd);
                    }
                }
            }
            catch (Exception exception)
            {
                ExceptionLogger.logger.LogExceiption(exception);
            }
        }

        /// <summary>
        /// Moves the shown reader time on only while connected. The next time reply replaces the
        /// value through SetReaderDate.
        /// </summary>
        private void UpdateReaderTimeTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (this.Connected)
            {
                this.ReaderTime = this.ReaderTime.AddSeconds(1.0);
                this.UpdateReaderTimeTimer.Stop();
                // After the first interval set by SetReaderDate, ticks follow every 995 ms until
                // the next reply re-aligns them.
                this.UpdateReaderTimeTimer.Interval = 995.0;
                this.UpdateReaderTimeTimer.Start();
            }
        }

        // Properties
        public string ReaderName
        {
            get
            {
                return this.reader_name;
            }
            // Looks up the saved settings entry by the old name before changing the name, so the
            // saved entry is renamed along with the tab text.
            set
            {
                ReaderSettings settings = MainClass.Main_Form.Program_Settings.ReaderTabs.Find(delegate(ReaderSettings u)
                {
                    return u.ReaderName == this.reader_name;
                });
                this.reader_name = value;
                if (this.parentPage != null)
                {
                    InvokeFunctions.SetTabPageText(this.parentPage, this.reader_name);
                }
                if (settings != null)
                {
                    settings.ReaderName = value;
                }
            }
        }

        public bool AdminControlsVisible
        {
            get
            {
                return this.admin_controls_visible;
            }
            set
            {
                this.admin_controls_visible = value;
                InvokeFunctions.SetToolStripStatusLabelVisibility(this, this.TSSL_TimeDiff, value);
            }
        }

        public bool Connected
        {
            get
            {
                return this.connected;
            }
            // Each true value turns the status label green, restarts the 40 s disconnect timer,
            // and picks tab icon 1, or icon 2 when a Tx level is low. False turns it red, sets
            // icon 0, hides the Elite options and disables the logging group.
            set
            {
                this.connected = value;
                // Parent is cast to TabPage, so the control is expected to sit directly on a tab
                // page.
                TabPage parent = (TabPage)base.Parent;
                if (value)
                {
                    InvokeFunctions.SetTSSL_Color(this, this.TSSL_Connected, System.Drawing.Color.ForestGreen);
                    InvokeFunctions.SetTSSL_Color(this, this.TSSL_Connected, "Connected");
                    InvokeFunctions.SetButtonText(this.BTN_Connect, "Disconnect");
                    this.DisconnectTimer.Stop();
                    this.DisconnectTimer.Start();
                    if (this.CheckWarning())
                    {
                        InvokeFunctions.SetTabPageImageIndex(parent, 2);
                    }
                    else
                    {
                        InvokeFunctions.SetTabPageImageIndex(parent, 1);
                    }
                }
                else
                {
                    InvokeFunctions.SetTSSL_Color(this, this.TSSL_Connected, System.Drawing.Color.Red);
                    InvokeFunctions.SetTSSL_Color(this, this.TSSL_Connected, "Disconnected");
                    InvokeFunctions.SetButtonText(this.BTN_Connect, "Connect");
                    InvokeFunctions.SetTabPageImageIndex(parent, 0);
                    InvokeFunctions.SetToolStripDropDownButton_Visibility(this, this.TSDDB_Elite_Options, false);
                    this.SetDisconnectMenus();
                }
            }
        }

        public ReaderTypes ReaderType
        {
            get
            {
                return this.reader_type;
            }
            // The setter has side effects on every call. Lite shows the Lite menus and asks for
            // versions; Elite shows the Elite menus and opens the monitor and info ports. Unknown
            // only stores the value, which is why callers compare the current type first.
            set
            {
                this.reader_type = value;
                switch (this.reader_type)
                {
                    case ReaderTypes.Lite:
                        this.SetLiteMenues();
                        this.Get_lite_versions();
                        break;

                    case ReaderTypes.Elite:
                        this.SetEliteMenues();
                        this.TCP_DMonitor_port.Connect(this.ReaderIP, this.dmonitor_port);
                        this.TCP_Infod_port.Connect(this.ReaderIP, this.infod_port);
                        break;
                }
            }
        }

        /// <summary>
        /// Sends three version requests on the data port, 200 ms apart. CheckLiteVersionString
        /// picks up the replies.
        /// </summary>
        public void Get_lite_versions()
        {
            this.TCP_Data.Send("ab0000e055\r\n");
            Thread.Sleep(200);
            this.TCP_Data.Send("ab00000a51\r\n");
            Thread.Sleep(200);
            this.TCP_Data.Send("ab0000372a\r\n");
        }

        public DateTime ReaderTime
        {
            get
            {
                return this.reader_time;
            }
            set
            {
                this.reader_time = value;
                InvokeFunctions.SetTextboxText(this.TB_reader_time, this.reader_time.ToString());
            }
        }

        public int Unique_Tags
        {
            get
            {
                return this.unique_tags;
            }
            // Unique_Tags++ also goes through this setter, so the label follows every increment.
            set
            {
                this.unique_tags = value;
                InvokeFunctions.SetLabelText(this.LBL_tags_count, value.ToString());
            }
        }

        public TimeSpan Time_Diff
        {
            get
            {
                return this.time_diff;
            }
            set
            {
                this.time_diff = value;
                // Shown as seconds with two decimals, so a reader 1.25 s behind shows "TD:-1.25s".
                InvokeFunctions.SetTSSLText(this, this.TSSL_TimeDiff, ("TD:" + this.time_diff.TotalSeconds.ToString("0.00") + "s"));
            }
        }

        public double TxA_Level
        {
            get
            {
                return this.txa_level;
            }
            // Colours the A label against tx_low_level, so 42 shows red and 55 green. It then sets
            // tab icon 2 when either channel is low and icon 1 otherwise.
            set
            {
                this.txa_level = value;
                if (this.txa_level < this.tx_low_level)
                {
                    InvokeFunctions.SetTSSL_Color(this, this.TSSL_CHA, System.Drawing.Color.Red);
                }
                else
                {
                    InvokeFunctions.SetTSSL_Color(this, this.TSSL_CHA, System.Drawing.Color.ForestGreen);
                }
                if (this.CheckWarning())
                {
                    TabPage parent = (TabPage)base.Parent;
                    InvokeFunctions.SetTabPageImageIndex(parent, 2);
                }
                else
                {
                    TabPage parent = (TabPage)base.Parent;
                    InvokeFunctions.SetTabPageImageIndex(parent, 1);
                }
            }
        }

        public double TxB_Level
        {
            get
            {
                return this.txb_level;
            }
            // Follows the same rules as TxA_Level, for channel B.
            set
            {
                this.txb_level = value;
                if (this.txb_level < this.tx_low_level)
                {
                    InvokeFunctions.SetTSSL_Color(this, this.TSSL_CHB, System.Drawing.Color.Red);
                }
                else
                {
                    InvokeFunctions.SetTSSL_Color(this, this.TSSL_CHB, System.Drawing.Color.ForestGreen);
                }
                if (this.CheckWarning())
                {
                    TabPage parent = (TabPage)base.Parent;
                    InvokeFunctions.SetTabPageImageIndex(parent, 2);
                }
                else
                {
                    TabPage parent = (TabPage)base.Parent;
                    InvokeFunctions.SetTabPageImageIndex(parent, 1);
                }
            }
        }

        /// <summary>
        /// True when either channel has a reading of 0 or more below tx_low_level. The starting -1
        /// never warns; with A at 42 and B at -1 the result is true.
        /// </summary>
        private bool CheckWarning()
        {
            return (((this.txa_level < this.tx_low_level) && (this.txa_level >= 0.0)) || ((this.txb_level < this.tx_low_level) && (this.txb_level >= 0.0)));
        }

        /// <summary>
        /// Shows the Elite controls: up time, replay, channel labels and the logging group, with
        /// the record button showing the on image but disabled. The Lite options and the mode group
        /// are hidden.
        /// </summary>
        private void SetEliteMenues()
        {
            InvokeFunctions.SetLabelText(this.LBL_ReaderType, "Elite reader");
            InvokeFunctions.SetControlVisibility(this.LBL_UpTime, true);
            InvokeFunctions.SetControlVisibility(this.LBL_up_time, true);
            InvokeFunctions.SetControlVisibility(this.BTN_Replay_Files, true);
            InvokeFunctions.SetToolStripDropDownButton_Visibility(this, this.TSDDB_Elite_Options, true);
            InvokeFunctions.SetToolStripDropDownButton_Visibility(this, this.TSDDB_Lite_Options, false);
            InvokeFunctions.SetToolStripLabel_Visibility(this, this.TSSL_CHA, true);
            InvokeFunctions.SetToolStripLabel_Visibility(this, this.TSSL_CHB, true);
            InvokeFunctions.SetToolStripLabel_Visibility(this, this.TSSL_TxStat, true);
            InvokeFunctions.SetControlEnabled(this.GB_OnboardLogging, true);
            InvokeFunctions.SetControlBackImage(this.BTN_Recording, Dashboard.Properties.Resources.RecOn_32);
            InvokeFunctions.SetControlEnabled(this.BTN_Recording, false);
            InvokeFunctions.SetControlVisibility(this.BTN_Replay_Files, true);
            InvokeFunctions.SetControlVisibility(this.GB_MessageMode, false);
        }

        /// <summary>
        /// Shows the mode group and the Lite options, and hides up time, replay, channel labels and
        /// the Elite options.
        /// </summary>
        private void SetLiteMenues()
        {
            InvokeFunctions.SetLabelText(this.LBL_ReaderType, "Lite reader");
            InvokeFunctions.SetControlVisibility(this.LBL_UpTime, false);
            InvokeFunctions.SetControlVisibility(this.LBL_up_time, false);
            InvokeFunctions.SetToolStripDropDownButton_Visibility(this, this.TSDDB_Lite_Options, true);
            InvokeFunctions.SetToolStripDropDownButton_Visibility(this, this.TSDDB_Elite_Options, false);
            InvokeFunctions.SetToolStripLabel_Visibility(this, this.TSSL_CHA, false);
            InvokeFunctions.SetToolStripLabel_Visibility(this, this.TSSL_CHB, false);
            InvokeFunctions.SetToolStripLabel_Visibility(this, this.TSSL_TxStat, false);
            InvokeFunctions.SetControlVisibility(this.BTN_Replay_Files, false);
            InvokeFunctions.SetControlVisibility(this.GB_MessageMode, true);
        }

        /// <summary>
        /// Disconnecting only disables the logging group; the menus stay as the last reader type
        /// set them.
        /// </summary>
        private void SetDisconnectMenus()
        {
            InvokeFunctions.SetControlEnabled(this.GB_OnboardLogging, false);
        }

        /// <summary>
        /// All five connectors report connection changes to TCP_ConnectionChanged. The monitor and
        /// info ports share one data handler, and the FSLS port has no data handler here. This must
        /// run before Connect.
        /// </summary>
        private void SetEvents()
        {
            this.TCP_Data.ConnectionChanged += new Dashboard.TCP_Connector.connectionChangedDelegate(this.TCP_ConnectionChanged);
            this.TCP_Command_port.ConnectionChanged += new Dashboard.TCP_Connector.connectionChangedDelegate(this.TCP_ConnectionChanged);
            this.TCP_FSLS_port.ConnectionChanged += new Dashboard.TCP_Connector.connectionChangedDelegate(this.TCP_ConnectionChanged);
            this.TCP_DMonitor_port.ConnectionChanged += new TCP_Connector.connectionChangedDelegate(this.TCP_ConnectionChanged);
            this.TCP_DMonitor_port.DataReceived += new TCP_Connector.stringMessageDelegate(this.TCP_DMonitor_port_DataReceived);
            this.TCP_Infod_port.ConnectionChanged += new TCP_Connector.connectionChangedDelegate(this.TCP_ConnectionChanged);
            this.TCP_Infod_port.DataReceived += new TCP_Connector.stringMessageDelegate(this.TCP_DMonitor_port_DataReceived);
            this.TCP_Command_port.ErrorMessage += new Dashboard.TCP_Connector.stringMessageDelegate(this.TCP_Command_port_ErrorMessage);
            this.TCP_Command_port.DataReceived += new Dashboard.TCP_Connector.stringMessageDelegate(this.TCP_Command_port_DataReceived);
            this.TCP_Data.DataReceived += new Dashboard.TCP_Connector.stringMessageDelegate(this.TCP_Data_DataReceived);
        }

        /// <summary>
        /// Runs on the data connector's thread, and any line marks the link up. Lines over 8
        /// characters that start with "aa", "ab" or "ac" must pass the LRC check; tag lines feed
        /// tracking or playback, and other lines are dispatched by codes at fixed offsets. Lines
        /// with any other start go to the Lite version text parser.
        /// </summary>
        private void TCP_Data_DataReceived(TCP_Connector tcp_connector, string message)
        {
            try
            {
                if (!this.Connected)
                {
                    this.Connected = true;
                }
                message = message.Trim(new char[] { '\n', '\r' });
                if (message.Length > 8)
                {
                    if (((message.Substring(0, 2) == "aa") || (message.Substring(0, 2) == "ab")) || (message.Substring(0, 2) == "ac"))
                    {
                        // The check covers the characters between the 2-character prefix and the
                        // last two, which hold the expected value. For a 10-character line that
                        // means characters 2-7 checked against 8-9. Lines that fail are dropped.
                        if (Pelviria.checkLRC(message.Substring(2, message.Length - 4), message.Substring(message.Length - 2, 2)))
                        {
                            if (Pelviria.isIPXTag(message))
                            {
                                // Playback takes priority: tag lines go to the file and are
                                // neither counted nor stored.
                                if (this.playingBack && (this.replayRecordReceived != null))
                                {
                                    this.replayRecordReceived(message);
                                }
                                else
                                {
                                    // The timer thread takes these lists at the same time, so both hold this lock.
                                    lock (this.TagFSLS_List)
                                    {
                                        tag_t tag = Pelviria.GetTag(message);
                                        // Each read is stamped with computer time at receipt.
                                        tag.comp_datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                        TagFSLS tfsls = this.TagFSLS_List.Find(delegate(TagFSLS u)
                                        {
                                            return u.tag.uid == tag.uid;
                                        });
                                        // A tag not being tracked starts a new entry and is queued
                                        // for insertion. It counts as unique only if its UID is
                                        // not yet in TagsFS_List.
                                        if (tfsls == null)
                                        {
                                            this.TagFSLS_List.Add(new TagFSLS(tag));
                                            this.TempTagList.Add(tag);
                                            string str = this.TagsFS_List.Find(delegate(string u)
                                            {
                                                return u == tag.uid;
                                            });
                                            if (str == null)
                                            {
                                                this.Unique_Tags++;
                                                this.TagsFS_List.Add(tag.uid);
                                            }
                                            tag.fsls = tag_t.FSLS_Options.FS;
                                        }
                                        else
                                        {
                                            // A repeat read resets the idle count so the tag stays
                                            // open, and keeps the newest read for the LS record.
                                            tfsls.count = 0;
                                            tfsls.tag = tag;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A date reply on the data port means a Lite reader. The type is
                                // set only when it differs, because the ReaderType setter asks for
                                // versions every time.
                                if (((message.Length > 22) && (message.Substring(0, 2) == "ab")) && (message.Substring(4, 4) == "0902"))
                                {
                                    this.SetReaderDate(message);
                                    if (this.ReaderType != ReaderTypes.Lite)
                                    {
                                        this.ReaderType = ReaderTypes.Lite;
                                    }
                                }
                                if (((message.Length > 20) && (message.Substring(0, 2) == "ab")) && (message.Substring(6, 2) == "0a"))
                                {
                                    this.ReaderID = Convert.ToInt16(message.Substring(10, 2), 16);
                                }
                                // Acknowledges a set-date command. After 200 ms the time is read
                                // back, and the sent-date checkbox ticked by BTN_SetTime_Click is
                                // cleared.
                                if (((message.Length >= 10) && (message.Substring(0, 2) == "ab")) && (message.Substring(4, 6) == "000121"))
                                {
                                    Thread.Sleep(200);
                                    this.GetReaderTime();
                                    InvokeFunctions.SetCheckbox(this.CB_SentDate, false);
                                }
                                // A gun time is copied to the clipboard on an STA thread. The
                                // message box then blocks this receive thread until it is
                                // dismissed.
                                if (((message.Length >= 30) && (message.Substring(0, 2) == "ab")) && (message.Substring(4, 4) == "0a2c"))
                                {
                                    DateTime gunTime = Pelviria.GetGunTime(message);
                                    RunAsSTAThread(delegate
                                    {
                                        Clipboard.Clear();
                                        string str = gunTime.ToString("yyyy-MM-dd HH:mm:ss:ff");
                                        Clipboard.SetText(str);
                                    });
                                    MessageBox.Show("A gun time signal was sent to Dashboard as: " + gunTime.ToString("yyyy-MM-dd HH:mm:ss:ff") + "(yyyy-MM-dd HH:mm:ss:ff). The time was copied to the clipboard.");
                                }
                                // Logging replies ("4b" at offset 6) and mode replies ("0209" at
                                // offset 4) go to recordMessageReceived.
                                if ((message.Substring(0, 2) == "ab") && ((message.Substring(6, 2) == "4b") || (message.Substring(4, 4) == "0209")))
                                {
                                    this.recordMessageReceived(message);
                                }
                                if (message.Substring(4, 4) == "0209")
                                {
                                    // The stored mode stops GetTimeTimer from sending further mode
                                    // queries, and refreshes the bar text and radio buttons.
                                    this.messageMode = new MessageMode(message);
                                    this.setLoggingStatus();
                                }
                                if (message.Substring(4, 4) == "0030")
                                {
                                    this.PatternSet = true;
                                }
                                if (message.Substring(4, 4) == "0031")
                                {
                                    this.MaskSet = true;
                                }
                                // Every checked non-tag line is also offered to the Lite version
                                // parser.
                                this.CheckLiteVersionString(message);
                            }
                        }
                    }
                    else
                    {
                        this.CheckLiteVersionString(message);
                    }
                }
            }
            catch (Exception exception)
            {
                ExceptionLogger.logger.LogExceiption(exception);
            }
        }

        /// <summary>
        /// Runs the action on a new STA thread, since the clipboard needs one, and blocks the
        /// caller until the action has finished.
        /// </summary>
        private static void RunAsSTAThread(Action goForIt)
        {
            AutoResetEvent waitHandle = new AutoResetEvent(false);
            Thread thread = new Thread(delegate()
            {
                // The waiting thread is released even when the action fails, and the failure is
                // logged rather than ending the program.
                try
                {
                    goForIt();
                }
                catch (Exception exception)
                {
                    ExceptionLogger.logger.LogExceiption(exception);
                }
                finally
                {
                    waitHandle.Set();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            waitHandle.WaitOne();
        }

        /// <summary>
        /// Runs on the command connector's thread, and any line marks the link up. Each line is
        /// checked in turn for date replies, acknowledgements, fixed status texts, version lines,
        /// info lines and disk space.
        /// </summary>
        private void TCP_Command_port_DataReceived(TCP_Connector tcp_connector, string message)
        {
            try
            {
                if (!this.Connected)
                {
                    this.Connected = true;
                }
                message = message.Trim(new char[] { '\n', '\r' });
                // Elite date replies may start with either "ab" or "aa".
                if ((message.Length > 22) && (((message.Substring(0, 2) == "ab") || (message.Substring(0, 2) == "aa")) & (message.Substring(4, 4) == "0902")))
                {
                    this.SetReaderDate(message);
                }
                if (((message.Length >= 10) && (message.Substring(0, 2) == "ab")) && (message.Substring(4, 6) == "000121"))
                {
                    Thread.Sleep(200);
                    this.GetReaderTime();
                    InvokeFunctions.SetCheckbox(this.CB_SentDate, false);
                }
                // These exact reply texts answer the menu commands in this class and become
                // message boxes.
                if (message.Contains("Patching done!"))
                {
                    MessageBox.Show("Patching done!");
                }
                if (message == "history_cleared")
                {
                    MessageBox.Show("History cleared!");
                }
                if (message == "Set /mnt/config/sysconfig/fsls_ln to enable")
                {
                    MessageBox.Show("FSLS line numbers enabled! You need to reconnect to the FSLS port.");
                }
                if (message == "Set /mnt/config/sysconfig/fsls_ln to disable")
                {
                    MessageBox.Show("FSLS line numbers disabled! You need to reconnect to the FSLS port.");
                }
                this.CheckEliteVersionString(message);
                this.CheckEliteInfo(message);
                // The used value is the text between "Used:" and the first 'M' in the line, so
                // "Used: 3.3M" gives 3.3. Failing that, a value ending in 'G' is scaled by 1000,
                // so "Used: 1.2G" gives 1200. A value that does not parse becomes 0.
                if (message.Contains("Used:"))
                {
                    int index = message.IndexOf("Used:") + 5;
                    int unitIndex = message.IndexOf('M');
                    if (((index > 0) & (unitIndex > 0)) & (index < unitIndex))
                    {
                        double usedMb;
                        double.TryParse(message.Substring(index, unitIndex - index), out usedMb);
                        this.eliteInfo.UsedSpace = usedMb;
                    }
                    else
                    {
                        unitIndex = message.IndexOf('G');
                        if ((index > 0) & (unitIndex > 0))
                        {
                            double usedGb;
                            double.TryParse(message.Substring(index, unitIndex - index), out usedGb);
                            this.eliteInfo.UsedSpace = usedGb * 1000.0;
                        }
                    }
                }
                // The available value is parsed from the text after "Available:" by the same M/G
                // rule, so "Available: 600.5M" gives 600.5. The bar is redrawn only here, so a
                // Used value that arrives later shows at the next Available line.
                if (message.Contains("Available:"))
                {
                    int availableIndex = message.IndexOf("Available:") + 10;
                    string str = message.Substring(availableIndex, message.Length - availableIndex);
                    int unitIndex = str.IndexOf('M');
                    if ((availableIndex > 0) & (unitIndex > 0))
                    {
                        double availableMb;
                        double.TryParse(str.Substring(0, unitIndex), out availableMb);
                        this.eliteInfo.AvailableSpace = availableMb;
                    }
                    else
                    {
                        unitIndex = str.IndexOf('G');
                        if ((availableIndex > 0) & (unitIndex > 0))
                        {
                            double availableGb;
                            double.TryParse(str.Substring(0, unitIndex), out availableGb);
                            this.eliteInfo.AvailableSpace = availableGb * 1000.0;
                        }
                    }
                    this.setLoggingStatus();
                }
            }
            catch (Exception exception)
            {
                ExceptionLogger.logger.LogExceiption(exception);
            }
        }

        /// <summary>
        /// A "Getting versions:" line starts a new version record, and later lines fill it in.
        /// Values come from the second colon-separated field, so only the text up to the next colon
        /// is kept; the deltad line is stored whole.
        /// </summary>
        private void CheckEliteVersionString(string message)
        {
            string[] fields = message.Split(new char[] { ':' });
            if (fields.Length > 0)
            {
                if (message.Contains("Getting versions:"))
                {
                    this.Elite_Versions = new EleteVersions();
                }
                if (this.Elite_Versions != null)
                {
                    if (message.Contains("Delta v"))
                    {
                        foreach (string str in fields)
                        {
                            if (str.Contains("Delta v"))
                            {
                                // Only the field holding "Delta v" is kept, with leading tabs
                                // removed, and it is shown in the version label.
                                this.Elite_Versions.CF_Version = str.TrimStart(new char[] { '\t' });
                                InvokeFunctions.SetLabelText(this.LBL_Version, this.Elite_Versions.CF_Version);
                            }
                        }
                    }
                    if (message.Contains("Kernel version:"))
                    {
                        this.Elite_Versions.Kernel_Version = fields[1].TrimStart(new char[] { ' ' });
                    }
                    if (message.Contains("deltad,"))
                    {
                        this.Elite_Versions.Deltad_Version = message;
                    }
                    if (message.Contains("Dec 1 version:"))
                    {
                        this.Elite_Versions.Dec1_Version = fields[1].TrimStart(new char[] { ' ' });
                    }
                    if (message.Contains("Dec 2 version:"))
                    {
                        this.Elite_Versions.Dec2_Version = fields[1].TrimStart(new char[] { ' ' });
                    }
                }
            }
        }

        /// <summary>
        /// Parses "Label: value" lines from showinfo into eliteInfo. The else-if chain stops at the
        /// first label found, so a new label that contains an earlier one must go above it. Values
        /// keep only the text up to the next colon.
        /// </summary>
        private void CheckEliteInfo(string message)
        {
            string[] fields = message.Split(new char[] { ':' });
            if (fields.Length > 1)
            {
                if (message.Contains("Hostname: "))
                {
                    this.eliteInfo.HostName = fields[1].TrimStart(new char[] { ' ' });
                }
                else if (message.Contains("MAC: "))
                {
                    // A MAC address splits into 7 fields on its colons, so "MAC:
                    // 00:11:22:33:44:55" is rejoined as "00:11:22:33:44:55". Any other field count
                    // leaves Mac unchanged.
                    if (fields.Length == 7)
                    {
                        this.eliteInfo.Mac = string.Concat(new object[] { fields[1].TrimStart(new char[] { ' ' }), ":", fields[2], ":", fields[3], ":", fields[4], ":", fields[5], ":", fields[6] });
                    }
                }
                else if (message.Contains("IP: "))
                {
                    this.eliteInfo.IP = fields[1].TrimStart(new char[] { ' ' });
                }
                else if (message.Contains("SUBNET MASK: "))
                {
                    this.eliteInfo.SubnetMask = fields[1].TrimStart(new char[] { ' ' });
                }
                else if (message.Contains("DHCP: "))
                {
                    this.eliteInfo.DHCP = fields[1].TrimStart(new char[] { ' ' });
                }
                else if (message.Contains("GATEWAY: "))
                {
                    this.eliteInfo.Gateway = fields[1].TrimStart(new char[] { ' ' });
                }
                else if (message.Contains("LS Timeout: "))
                {
                    int lsTimeout;
                    // A number that does not parse is stored as 0; Powerout below follows the same
                    // rule.
                    int.TryParse(fields[1].TrimStart(new char[] { ' ' }), out lsTimeout);
                    this.eliteInfo.LS_Timeout = lsTimeout;
                }
                else if (message.Contains("Rx Silent: "))
                {
                    this.eliteInfo.RxSilent = fields[1].TrimStart(new char[] { ' ' });
                }
                else if (message.Contains("GPRS Profile: "))
                {
                    this.eliteInfo.GPRS_Profile = fields[1].TrimStart(new char[] { ' ' });
                }
                else if (message.Contains("GPRS Device ID: "))
                {
                    this.eliteInfo.GPRS_DeviceID = fields[1].TrimStart(new char[] { ' ' });
                }
                else if (message.Contains("OpenVPN Status: "))
                {
                    this.eliteInfo.OpenVPN_Status = fields[1].TrimStart(new char[] { ' ' });
                }
                else if (message.Contains("Time zone: "))
                {
                    this.eliteInfo.TimeZone = fields[1].TrimStart(new char[] { ' ' });
                }
                else if (message.Contains("NTP: "))
                {
                    this.eliteInfo.NTP = fields[1].TrimStart(new char[] { ' ' });
                }
                else if (message.Contains("Master Timeserver: "))
                {
                    this.eliteInfo.MasterTimeserver = fields[1].TrimStart(new char[] { ' ' });
                }
                else if (message.Contains("Nameserver: "))
                {
                    this.eliteInfo.NameServer = fields[1].TrimStart(new char[] { ' ' });
                }
                else if (message.Contains("Promiscuous mode: "))
                {
                    this.eliteInfo.PromiscuousMode = fields[1].TrimStart(new char[] { ' ' });
                }
                else if (message.Contains("FSLS line number: "))
                {
                    this.eliteInfo.FSLS_LineNumber = fields[1].TrimStart(new char[] { ' ' });
                }
                else if (message.Contains("Test tag setup: "))
                {
                    this.eliteInfo.TestTagSetup = fields[1].TrimStart(new char[] { ' ' });
                }
                else if (message.Contains("Comment: "))
                {
                    // The Comment line is stored as Serial.
                    this.eliteInfo.Serial = fields[1].TrimStart(new char[] { ' ' });
                }
                else if (message.Contains("Powerout: "))
                {
                    int powerout;
                    int.TryParse(fields[1].TrimStart(new char[] { ' ' }), out powerout);
                    this.eliteInfo.Powerout = powerout;
                }
                else if (message.Contains("Expiry date: "))
                {
                    this.eliteInfo.ExpiryDate = fields[1].TrimStart(new char[] { ' ' });
                }
            }
            else
            {
                if (message.Contains("GPRS:"))
                {
                    this.eliteInfo.GPRS_Status = fields[0].TrimStart(new char[] { ' ' });
                }
                else if (message.Contains("OpenVPN"))
                {
                    this.eliteInfo.OpenVPN_Status = fields[0].TrimStart(new char[] { ' ' });
                }
            }
        }

        /// <summary>
        /// Reads Lite version data: the "Vdrive :" and "MB :" text lines, the banner line, and
        /// replies with "0a" at offset 6. In those replies, characters 20-21 and 22-23 hold the
        /// FPGA and ARM versions, and the ARM value decides whether the logging controls are shown.
        /// </summary>
        private void CheckLiteVersionString(string message)
        {
            string[] fields = message.Split(new char[] { ':' });
            if (fields.Length > 0)
            {
                if (message.Contains("Vdrive :"))
                {
                    this.Lite_Versions.Vdrive_Version = fields[1].TrimStart(new char[] { ' ' });
                }
                if (message.Contains("MB :"))
                {
                    this.Lite_Versions.MB_Version = fields[1].TrimStart(new char[] { ' ' });
                }
            }
            if ((message.Substring(0, 2) == "ab") && (message.Substring(6, 2) == "0a"))
            {
                this.Lite_Versions.Arm_Version = message.Substring(22, 2);
                this.Lite_Versions.FPGA_Version = message.Substring(20, 2);
                // The label joins the two ARM characters with a dot, so "16" reads "Decoder
                // Version: 1.6".
                InvokeFunctions.SetLabelText(this.LBL_Version, "Decoder Version: " + this.Lite_Versions.Arm_Version[0] + "." + this.Lite_Versions.Arm_Version[1]);
                // Compared as hex: "16" is 22, so logging is shown and the status and versions are
                // requested again. "13" is 19 and gets the firmware message; "a0" is 160 and gets
                // the Rx card message.
                int armVersion = Convert.ToInt16(this.Lite_Versions.Arm_Version, 16);
                if (armVersion >= 20)
                {
                    if (armVersion >= 160)
                    {
                        this.HideLoggingControls();
                        InvokeFunctions.SetLabelText(this.LBL_LoggingStatus, "Upgrade Rx card to enable logging.");
                    }
                    else
                    {
                        this.ShowLoggingControls();
                        Thread.Sleep(200);
                        this.TCP_Data.Send("ab00ff4bc2\r\n");
                        Thread.Sleep(200);
                        this.TCP_Data.Send("ab0000372a\r\n");
                    }
                }
                else
                {
                    this.HideLoggingControls();
                    InvokeFunctions.SetLabelText(this.LBL_LoggingStatus, "Upgrade firmware to enable logging.");
                }
            }
            if (message.Contains("ARM9 Controller"))
            {
                this.Lite_Versions.Arm_Banner = message;
            }
        }

        /// <summary>
        /// Swaps the logging buttons and bar for the status label; ShowLoggingControls does the
        /// reverse.
        /// </summary>
        private void HideLoggingControls()
        {
            InvokeFunctions.SetControlVisibility(this.BTN_Recording, false);
            InvokeFunctions.SetControlVisibility(this.BTN_DownloadRecords, false);
            InvokeFunctions.SetControlVisibility(this.BTN_DeleteRecords, false);
            InvokeFunctions.SetControlVisibility(this.logProgressBar, false);
            InvokeFunctions.SetControlVisibility(this.LBL_LoggingStatus, true);
        }

        private void ShowLoggingControls()
        {
            InvokeFunctions.SetControlVisibility(this.BTN_Recording, true);
            InvokeFunctions.SetControlVisibility(this.BTN_DownloadRecords, true);
            InvokeFunctions.SetControlVisibility(this.BTN_DeleteRecords, true);
            InvokeFunctions.SetControlVisibility(this.logProgressBar, true);
            InvokeFunctions.SetControlVisibility(this.LBL_LoggingStatus, false);
        }

        /// <summary>
        /// Handles monitor and info port lines. Comma-separated lines with exactly 13 fields give
        /// Tx levels in fields 5 and 8; other lines are ignored, and a field that does not parse
        /// leaves the old level. The link is marked up only if the data port is connected.
        /// </summary>
        private void TCP_DMonitor_port_DataReceived(TCP_Connector tcp_connector, string message)
        {
            if (this.TCP_Data.Connected)
            {
                this.Connected = true;
            }
            message = message.Trim(new char[] { '\n', '\r' });
            string[] fields = message.Split(new char[] { ',' });
            if (fields.Length == 13)
            {
                double txaLevel;
                double txbLevel;
                if (double.TryParse(fields[5], out txaLevel))
                {
                    this.TxA_Level = txaLevel;
                }
                if (double.TryParse(fields[8], out txbLevel))
                {
                    this.TxB_Level = txbLevel;
                }
            }
        }

        /// <summary>
        /// Decodes a date reply by position: characters 8-9 year, 10-11 month, 12-13 day, 16-17
        /// hour, 18-19 minute and 20-21 second as decimal, with 22-23 as hex hundredths. It sets
        /// ReaderTime and Time_Diff, then re-aligns the reader-clock, disconnect and polling
        /// timers.
        /// </summary>
        private void SetReaderDate(string dateStr)
        {
            string s = dateStr.Substring(8, 2);
            int year = 0;
            int.TryParse(s, out year);
            // A two-digit year above 60 falls in the 1900s and any other in the 2000s, so "99" is
            // 1999 and "24" is 2024.
            if (year > 60)
            {
                year += 1900;
            }
            else
            {
                year += 2000;
            }
            s = dateStr.Substring(10, 2);
            int month = 0;
            int.TryParse(s, out month);
            s = dateStr.Substring(12, 2);
            int day = 0;
            int.TryParse(s, out day);
            s = dateStr.Substring(16, 2);
            int hour = 0;
            int.TryParse(s, out hour);
            s = dateStr.Substring(18, 2);
            int minute = 0;
            int.TryParse(s, out minute);
            s = dateStr.Substring(20, 2);
            int second = 0;
            int.TryParse(s, out second);
            // Hex hundredths become milliseconds: "32" is 50, which gives 500 ms.
            int millisecond = Convert.ToInt16(dateStr.Substring(22, 2), 16) * 10;
            try
            {
                // new DateTime throws ArgumentOutOfRangeException on an impossible date, such as
                // month 0 from an unparsable field. The empty catch then leaves time, difference
                // and timers as they were.
                this.ReaderTime = new DateTime(year, month, day, hour, minute, second, millisecond);
                this.Time_Diff = this.ReaderTime - DateTime.Now;
                // The first tick delay is (1000 minus the computer's milliseconds) plus the
                // difference's milliseconds. At .300 with a difference of +200 ms that gives 900.
                // At .300 with -800 ms it gives -100, so the shown time moves on a second and the
                // delay becomes 900.
                int interval = ((1000 - DateTime.Now.Millisecond) + this.Time_Diff.Milliseconds);
                if (interval <= 0)
                {
                    this.ReaderTime = this.ReaderTime.AddSeconds(1.0);
                    interval += 1000;
                }
                this.UpdateReaderTimeTimer.Stop();
                this.UpdateReaderTimeTimer.Interval = interval;
                this.UpdateReaderTimeTimer.Start();
                this.DisconnectTimer.Stop();
                this.DisconnectTimer.Start();
                // Each Stop and Start pair keeps the interval just set and restarts that timer's
                // count from now.
                this.UpdateReaderTimeTimer.Stop();
                this.UpdateReaderTimeTimer.Start();
                this.GetTimeTimer.Stop();
                this.GetTimeTimer.Start();
            }
            catch (ArgumentOutOfRangeException)
            {
            }
        }

        /// <summary>
        /// Command-port errors are shown only for Elite readers, and "Operation aborted" messages
        /// are skipped.
        /// </summary>
        private void TCP_Command_port_ErrorMessage(TCP_Connector tcp_connector, string message)
        {
            if ((this.ReaderType == ReaderTypes.Elite) && !message.Contains("Operation aborted"))
            {
                MessageBox.Show(message);
            }
        }

        /// <summary>
        /// Acts only on connect. When the command port connects, the reader is Elite: versions are
        /// requested, this thread waits 2 s, the time is requested, polling starts, and the start
        /// time and info are fetched. When the data port connects before the command port, it sends
        /// its own time and version requests and starts polling. Either way, Connected turns true
        /// once the data port is up.
        /// </summary>
        private void TCP_ConnectionChanged(TCP_Connector connector)
        {
            if (connector.Connected)
            {
                string connectorName;
                if ((connectorName = connector.ConnectorName) != null)
                {
                    switch (connectorName)
                    {
                        case "Command_port":
                            this.ReaderType = ReaderTypes.Elite;
                            this.TCP_Command_port.Send("showversions\r\n");
                            // Blocks the connector thread for 2 s between the version and time
                            // requests.
                            Thread.Sleep(2000);
                            connector.Send("ab00000222\r\n");
                            this.GetTimeTimer.Start();
                            this.GetStartupTime();
                            break;

                        case "Data":
                            if (!this.TCP_Command_port.Connected)
                            {
                                connector.Send("ab00000222\r\n");
                                this.GetTimeTimer.Start();
                                Thread.Sleep(200);
                                connector.Send("ab00000a51\r\n");
                            }
                            break;
                    }
                }
                if (this.TCP_Data.Connected)
                {
                    this.Connected = true;
                }
            }
        }

        /// <summary>
        /// Up time needs the reader's start time, which is fetched over FTP. Failures are logged
        /// and up time stays hidden, and showinfo is sent either way.
        /// </summary>
        private void GetStartupTime()
        {
            try
            {
                this.StartupDate = this.FtpClass.Get_Elite_Startup_Time(this.ReaderIP);
                // A start line that does not parse gives DateTime.MinValue: no up time then.
                this.GotStarupDate = this.StartupDate != DateTime.MinValue;
            }
            catch (Exception exception)
            {
                ExceptionLogger.logger.LogExceiption(exception);
            }
            this.TCP_Command_port.Send("showinfo\r\n");
        }

        private void TCP_Command_port_ConnectionChanged(TCP_Connector connector)
        {
            MessageBox.Show("Command port connected");
        }

        /// <summary>
        /// Toggles on Connected. Disconnect closes every port, and the flag is then cleared here.
        /// </summary>
        private void BTN_Connect_Click(object sender, EventArgs e)
        {
            if (!this.Connected)
            {
                this.Connect();
            }
            else
            {
                this.Disconnect();
                this.Connected = false;
            }
        }

        /// <summary>
        /// Resets version info and type, then opens the command port before the data port. If the
        /// command port connects first, the data port skips its own requests. An empty address does
        /// nothing.
        /// </summary>
        public void Connect()
        {
            this.Elite_Versions = new EleteVersions();
            InvokeFunctions.SetLabelText(this.LBL_Version, "Unknown version");
            this.ReaderType = ReaderTypes.Unknown;
            if (this.ReaderIP != string.Empty)
            {
                this.TCP_Command_port.Connect(this.ReaderIP, this.command_port);
                this.TCP_Data.Connect(this.ReaderIP, this.data_port);
                // The settings entry for this ReaderName must exist, since its IP is written at
                // once and the settings saved.
                ReaderSettings settings = MainClass.Main_Form.Program_Settings.ReaderTabs.Find(delegate(ReaderSettings u)
                {
                    return u.ReaderName == this.ReaderName;
                });
                settings.ReaderIP = this.ReaderIP;
                Dashboard.Settings.SaveSettings(MainClass.Main_Form.Settings_File, MainClass.Main_Form.Program_Settings);
                // Restores fast polling: 2 s until the fourth tick.
                this.getDateCount = 0;
                this.GetTimeTimer.Interval = 2000.0;
            }
        }

        public void Disconnect()
        {
            this.TCP_Command_port.Disconnect();
            this.TCP_Data.Disconnect();
            this.TCP_FSLS_port.Disconnect();
            this.TCP_DMonitor_port.Disconnect();
            this.TCP_Infod_port.Disconnect();
        }

        /// <summary>
        /// Schedules the set-date command for .920 of a second on Elite or .470 on Lite, built from
        /// the current time plus one second. On a Lite reader at 12:00:00.300 the delay is 170 ms
        /// and the command is built from 12:00:01.300. At .600 the delay would be negative, so both
        /// move on a second: the send happens at 12:00:01.470, built from 12:00:02.600.
        /// </summary>
        private void BTN_SetTime_Click(object sender, EventArgs e)
        {
            this.CB_SentDate.Checked = true;
            DateTime now = DateTime.Now;
            int interval = 0;
            if (this.ReaderType == ReaderTypes.Elite)
            {
                interval = 920 - now.Millisecond;
            }
            else
            {
                interval = 470 - now.Millisecond;
            }
            if (interval <= 0)
            {
                now = now.AddSeconds(1.0);
                interval += 1000;
            }
            now = now.AddSeconds(1.0);
            this.SetDateCmndString = Pelviria.GetSetDateCmnd(now);
            this.SetTimeTimer.Interval = interval;
            this.SetTimeTimer.Start();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About about = new About();
            about.ShowDialog();
        }

        private void PB_Dowbload_Files_MouseEnter(object sender, EventArgs e)
        {
            // Highlights the border of a hovered PictureBox; the sender must be a PictureBox.
            PictureBox box = (PictureBox)sender;
            box.BorderStyle = BorderStyle.FixedSingle;
        }

        private void PB_Dowbload_Files_MouseLeave(object sender, EventArgs e)
        {
            PictureBox box = (PictureBox)sender;
            box.BorderStyle = BorderStyle.None;
        }

        /// <summary>
        /// Opens the replay dialog and sends the chosen command on the command port, ended with a
        /// line feed.
        /// </summary>
        private void BTN_DL_Files_Click(object sender, EventArgs e)
        {
            ReplayFile file = new ReplayFile();
            file.ShowDialog();
            if (file.DialogResult == DialogResult.OK)
            {
                this.TCP_Command_port.Send(file.replay_cmd + '\n');
            }
        }

        private void CB_Reader_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ReaderIP follows the combo text, and the next Connect uses it.
            this.ReaderIP = this.CB_Reader.Text;
        }

        private void CB_Reader_TextUpdate(object sender, EventArgs e)
        {
            this.ReaderIP = this.CB_Reader.Text;
        }

        private void BTN_ViewTags_Click(object sender, EventArgs e)
        {
            // Shows the wait cursor while the tag view is built.
            MainClass.Main_Form.Cursor = Cursors.WaitCursor;
            TagsEventsForm form = new TagsEventsForm(this.Data_base, this.tagsTableName, this.ReaderName);
            form.Show();
            MainClass.Main_Form.Cursor = Cursors.Arrow;
        }

        private void viewTagsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TagsEventsForm form = new TagsEventsForm(this.Data_base, this.tagsTableName, this.ReaderName);
            form.Show();
        }

        private void saveTagsAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Running SetupDatabase first also reloads the unique count and UID list from the
            // database, which replaces a count cleared by Reset.
            this.SetupDatabase();
            this.File_Handler.Export_Tags(this.Data_base.GetAll_Tag_Events(this.tagsTableName));
        }

        private void clearReaderHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TCP_Command_port_DataReceived shows a message when the reply "history_cleared"
            // arrives.
            this.TCP_Command_port.Send("clear_history\n");
        }

        private void uploadGPRSCertificateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uploads the chosen .tar.gz to the reader over FTP on a background thread, with a
            // progress window. When the transfer reports completion, openVpn_TransferComplete
            // sends install_vpn on the command port.
            OpenFileDialog dialog = new OpenFileDialog
            {
                Filter = "Compressed Archive (*.tar.gz)|*.tar.gz"
            };
            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                Process_Status status = new Process_Status();
                status.Show();
                FTP ftp = new FTP();
                ftp.BinaryWriteStep += new FTP.BinaryWriteStepDelegate(status.ProgressBarStep);
                ftp.GotFileLength += new FTP.GotFileLengthDelegate(status.SetProgressBarMax);
                ftp.TransferComplete += new FTP.TransferCompleteDelegate(this.openVpn_TransferComplete);
                ftp.TransferComplete += new FTP.TransferCompleteDelegate(status.ProcessComplete);
                ftp.ErrorReceived += new FTP.ErrorReceivedDelegate(this.ftp_ErrorReceived);
                status.SetStatusLabel("Sending file");
                NetworkCredential credential = new NetworkCredential("anonymous", "anonymous@test.com");
                ftp.host_path = this.ReaderIP + "/pub/openvpn.tgz";
                ftp.local_filepath = dialog.FileName;
                ftp.network_credential = credential;
                ThreadStart start = new ThreadStart(ftp.Send_Binary_File);
                Thread thread = new Thread(start);
                thread.Start();
            }
        }

        private void openVpn_TransferComplete(bool transfer_sucsess)
        {
            this.TCP_Command_port.Send("install_vpn\r\n");
        }

        private void armToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sends the same command SetMessageMode sends for event1 (FS); Disarm sends the same
            // command used for normal mode.
            this.TCP_Data.Send("ab0003090305075b\r\n");
        }

        private void disarmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.TCP_Data.Send("ab00030900050758\r\n");
        }

        private void readerConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ReaderID is passed in hex, so 31 becomes "1f". The dialog hands back a ready command
            // through SetReaderID.
            LiteReaderConfigurationForm form = new LiteReaderConfigurationForm(System.Convert.ToString(this.ReaderID, 16));
            form.SetReaderID += new Dashboard.LiteReaderConfigurationForm.SetReaderIdDelegate(this.lite_form_SetReaderID);
            form.ShowDialog();
        }

        private void lite_form_SetReaderID(string cmnd)
        {
            // Sends the dialog's command, then, 200 ms later, repeats the request the data port
            // sends when it connects.
            this.TCP_Data.Send(cmnd);
            Thread.Sleep(200);
            this.TCP_Data.Send("ab00000a51\r\n");
        }

        private void rollupWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainClass.Main_Form.Height = 100;
        }

        private void rolldownWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainClass.Main_Form.Height = 450;
        }

        private void licenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            License_form form = new License_form();
            form.ShowDialog();
        }

        private void releaseNotesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReleaseNotes_Form form = new ReleaseNotes_Form();
            form.ShowDialog();
            // Abort from the release notes dialog opens the update check.
            if (form.DialogResult == DialogResult.Abort)
            {
                Check_updates_form updatesForm = new Check_updates_form();
                updatesForm.ShowDialog();
            }
        }

        private void BTN_Clear_Counter_Click(object sender, EventArgs e)
        {
            // Runs under the tag lock because the receive thread updates both the count and the
            // list. Database rows are kept.
            lock (this.TagFSLS_List)
            {
                this.Unique_Tags = 0;
                this.TagsFS_List.Clear();
            }
        }

        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Check_updates_form form = new Check_updates_form();
            form.ShowDialog();
        }

        private void StartForm(object form)
        {
            // Runs a message loop for the form on the calling thread until the form closes.
            Application.Run((Form)form);
        }

        private void loadPatchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both "Load patch" items land here. The local patch must match its stored MD5 before
            // it is uploaded over FTP, and ftp_PatchTransferComplete then runs the SSH step. On a
            // mismatch a background update check starts and a message is shown.
            if (Md5sum.VerifyMd5sum(MainClass.Main_Form.LocalDeltaPatch, MainClass.Main_Form.LocalDeltaPatchMd5))
            {
                Process_Status status = new Process_Status();
                status.Show();
                FTP ftp = new FTP();
                ftp.BinaryWriteStep += new FTP.BinaryWriteStepDelegate(status.ProgressBarStep);
                ftp.GotFileLength += new FTP.GotFileLengthDelegate(status.SetProgressBarMax);
                ftp.TransferComplete += new FTP.TransferCompleteDelegate(status.ProcessComplete);
                ftp.TransferComplete += new FTP.TransferCompleteDelegate(this.ftp_PatchTransferComplete);
                ftp.ErrorReceived += new FTP.ErrorReceivedDelegate(this.ftp_ErrorReceived);
                status.SetStatusLabel("Sending file");
                NetworkCredential credential = new NetworkCredential("anonymous", "anonymous@test.com");
                ftp.host_path = this.ReaderIP + "/pub/patch.tgz";
                ftp.local_filepath = MainClass.Main_Form.LocalDeltaPatch;
                ftp.network_credential = credential;
                ThreadStart start = new ThreadStart(ftp.Send_Binary_File);
                Thread thread = new Thread(start);
                thread.Start();
            }
            else
            {
                this.Check_For_Deltad_Update();
                MessageBox.Show("Md5sum does not match, re-download the files and try again!");
            }
        }

        /// <summary>
        /// Runs the update check on a new thread. The form is shown through InvokeFunctions only if
        /// UpdateAvailable fires.
        /// </summary>
        private void Check_For_Deltad_Update()
        {
            check_delta_updates_form = new Check_delta_updates_form();
            check_delta_updates_form.UpdateAvailable += new Check_delta_updates_form.UpdateAvailableDelegate(this.check_delta_updates_form_UpdateAvailable);
            ThreadStart start = new ThreadStart(check_delta_updates_form.Check_For_Updates);
            Thread thread = new Thread(start);
            thread.Start();
        }

        private void check_delta_updates_form_UpdateAvailable(string version)
        {
            InvokeFunctions.ShowForm(this, check_delta_updates_form);
        }

        private void ftp_ErrorReceived(string message)
        {
            MessageBox.Show(message);
        }

        private void ftp_PatchTransferComplete(bool transfer_sucsess)
        {
            // Runs only after a successful transfer. The command makes root writable, unpacks the
            // patch over /, sets root read-only again and reboots.
            if (transfer_sucsess)
            {
                this.RunSshCommand("/usr/local/bin/root_rw; cd /; /bin/tar -xzvpf /mnt/data/pub/patch.tgz; /usr/local/bin/root_ro; echo Restarting! ; reboot");
            }
        }

        private void PatchRetryTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // While patch_retry is above zero, each tick resends patch_delta and restarts the
            // timer; at zero the timer stops.
            if (this.patch_retry > 0)
            {
                this.TCP_Command_port.Send("patch_delta\n");
                this.PatchRetryTimer.Start();
            }
            else
            {
                this.PatchRetryTimer.Stop();
            }
        }

        private void ftp_UpdateTransferComplete(bool transfer_sucsess)
        {
            // After a successful upload, waits 1 s and then sends update_delta.
            if (transfer_sucsess)
            {
                Thread.Sleep(1000);
                this.TCP_Command_port.Send("update_delta\n");
            }
        }

        private void updateDeltaImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both "Update delta image (V2.3)" items use the SCP path in StartUpdateV2_3.
            this.StartUpdateV2_3();
        }

        private void UpdateDeltaImage()
        {
            // Uploads a chosen .tgz over FTP; a successful transfer leads to update_delta through
            // ftp_UpdateTransferComplete.
            OpenFileDialog dialog = new OpenFileDialog
            {
                Filter = "Compressed Archive (*.tgz)|*.tgz"
            };
            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                Process_Status status = new Process_Status();
                status.Show();
                FTP ftp = new FTP();
                ftp.BinaryWriteStep += new FTP.BinaryWriteStepDelegate(status.ProgressBarStep);
                ftp.GotFileLength += new FTP.GotFileLengthDelegate(status.SetProgressBarMax);
                ftp.TransferComplete += new FTP.TransferCompleteDelegate(this.ftp_UpdateTransferComplete);
                ftp.TransferComplete += new FTP.TransferCompleteDelegate(status.ProcessComplete);
                ftp.ErrorReceived += new FTP.ErrorReceivedDelegate(this.ftp_ErrorReceived);
                status.SetStatusLabel("Sending file");
                NetworkCredential credential = new NetworkCredential("anonymous", "anonymous@test.com");
                ftp.host_path = this.ReaderIP + "/pub/update.tar.gz";
                ftp.local_filepath = dialog.FileName;
                ftp.network_credential = credential;
                ThreadStart start = new ThreadStart(ftp.Send_Binary_File);
                Thread thread = new Thread(start);
                thread.Start();
            }
        }

        private void openUserDirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(MainClass.Main_Form.AppDataFolder);
        }

        private void sSHWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void RunSshCommand(string cmd)
        {
            // A fresh PlinkSSH is made for each call, so handlers from earlier runs stay on the
            // old object.
            this.plink_ssh = new PlinkSSH();
            this.plink_ssh.DataReceived += new PlinkSSH.DataReceivedDelegate(this.plink_ssh_DataReceived);
            this.plink_ssh.ProcessComplete += new PlinkSSH.ProcessCompleteDelegate(this.plink_ssh_ProcessComplete);
            // Without plink, the program relaunches itself elevated with -getssh, and the command
            // is not run. A refused elevation shows the Win32Exception message.
            if (this.plink_ssh.TestPlink())
            {
                this.plink_ssh.ConnectSSH(this.ReaderIP, cmd);
            }
            else
            {
                ProcessStartInfo info = new ProcessStartInfo
                {
                    UseShellExecute = true,
                    WorkingDirectory = Environment.CurrentDirectory,
                    FileName = MainClass.Main_Form.DashboardProgram_file,
                    Arguments = "-getssh",
                    Verb = "runas"
                };
                try
                {
                    Process.Start(info);
                }
                catch (Win32Exception exception)
                {
                    MessageBox.Show(exception.Message);
                }
            }
        }

        /// <summary>
        /// Image-update chain: SCP completion starts "init 3; exit" with updating_image set, and
        /// the next "Command done!" shows the restart message once. A "Command done!" without the
        /// flag is silent, and any other status is shown as it stands.
        /// </summary>
        private void plink_ssh_ProcessComplete(string status)
        {
            if (status == "File sending completed!")
            {
                this.updating_image = true;
                this.RunSshCommand("init 3; exit");
            }
            else if (status == "Command done!")
            {
                if (this.updating_image)
                {
                    this.updating_image = false;
                    MessageBox.Show("Updating delta image, your reader should restart now! Update will take a few minutes.");
                }
            }
            else
            {
                MessageBox.Show(status);
            }
        }

        private void plink_ssh_DataReceived(string data)
        {
            // All output is appended to ssh_data.
            this.ssh_data = this.ssh_data + data;
            if (data.Contains("FATAL ERROR: Server unexpectedly closed network connection"))
            {
                MessageBox.Show("Reader closed the connection!");
            }
            // "Restarting now." in the output closes the session.
            if (data.Contains("Restarting now."))
            {
                MessageBox.Show("Restarting delta!");
                this.plink_ssh.CloseSSH();
            }
            // The first chunk containing "Delta " after a version request is shown whole as the CF
            // version.
            if (data.Contains("Delta ") && this.getVersion)
            {
                this.getVersion = false;
                this.Elite_Versions.CF_Version = data;
                InvokeFunctions.SetLabelText(this.LBL_Version, this.Elite_Versions.CF_Version);
            }
        }

        private void getVersionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.getVersion = true;
            this.RunSshCommand("head /etc/sysconfig/CHANGELOG; exit");
        }

        private void LBL_Version_Click(object sender, EventArgs e)
        {
            // Opens the versions dialog for the current type; an Unknown reader does nothing.
            if (this.ReaderType == ReaderTypes.Elite)
            {
                EliteVersionsForm form = new EliteVersionsForm(this.Elite_Versions);
                form.ShowDialog();
            }
            else if (this.ReaderType == ReaderTypes.Lite)
            {
                LiteVersionsForm form = new LiteVersionsForm(this.Lite_Versions);
                form.ShowDialog();
            }
        }

        private void startUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs the same command the SCP completion chain runs.
            this.RunSshCommand("init 3; exit");
        }

        private void fileReplayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReplayFile file = new ReplayFile();
            file.ShowDialog();
            if (file.DialogResult == DialogResult.OK)
            {
                this.TCP_Command_port.Send(file.replay_cmd + '\n');
            }
        }

        private void BTN_DL_Folder_Click(object sender, EventArgs e)
        {
        }

        private void StartUpdateV2_3()
        {
            // Needs plink, or else relaunches elevated with -getscp, and a local image whose MD5
            // matches. The image goes to /mnt/data/update.tar.gz on the reader, and the shared SSH
            // handlers carry on after the upload.
            this.plink_scp = new PlinkSCP();
            if (this.plink_scp.TestPlink())
            {
                if (Md5sum.VerifyMd5sum(MainClass.Main_Form.LocalDeltaImage, MainClass.Main_Form.LocalDeltaImageMd5))
                {
                    this.plink_scp.RemoteFile = this.ReaderIP + ":/mnt/data/update.tar.gz";
                    this.plink_scp.LocalFile = MainClass.Main_Form.LocalDeltaImage;
                    this.plink_scp.DataReceived += new PlinkSCP.DataReceivedDelegate(this.plink_ssh_DataReceived);
                    this.plink_scp.ProcessComplete += new PlinkSCP.ProcessCompleteDelegate(this.plink_ssh_ProcessComplete);
                    this.plink_scp.UploadFile();
                }
                else
                {
                    this.Check_For_Deltad_Update();
                    MessageBox.Show("Md5sum does not match, re-download the files and try again!");
                }
            }
            else
            {
                ProcessStartInfo info = new ProcessStartInfo
                {
                    UseShellExecute = true,
                    WorkingDirectory = Environment.CurrentDirectory,
                    FileName = MainClass.Main_Form.DashboardProgram_file,
                    Arguments = "-getscp",
                    Verb = "runas"
                };
                try
                {
                    Process.Start(info);
                }
                catch (Win32Exception exception)
                {
                    MessageBox.Show(exception.Message);
                }
            }
        }

        private void scpDeltaImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void getVersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.getVersion = true;
            this.RunSshCommand("head /etc/sysconfig/CHANGELOG; exit");
        }

        private void downloadPatchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds local and remote pairs for the patch, the image and their MD5 files in
            // AppDataFolder.
            List<FtpDownloadFiles> list = new List<FtpDownloadFiles>();
            list.Add(new FtpDownloadFiles
            {
                LocalFile = MainClass.Main_Form.AppDataFolder + @"patch.tar.gz",
                ReomoteFile = "files.vendor.example/products/dashboard/dashboard_32bit/patch.tar.gz"
            });
            list.Add(new FtpDownloadFiles
            {
                LocalFile = MainClass.Main_Form.AppDataFolder + @"patch.md5",
                ReomoteFile = "files.vendor.example/products/dashboard/dashboard_32bit/patch.md5"
            });
            list.Add(new FtpDownloadFiles
            {
                LocalFile = MainClass.Main_Form.AppDataFolder + @"stk-Delta.tgz",
                ReomoteFile = "files.vendor.example/products/dashboard/dashboard_32bit/stk-Delta.tgz"
            });
            list.Add(new FtpDownloadFiles
            {
                LocalFile = MainClass.Main_Form.AppDataFolder + @"stk-Delta.md5",
                ReomoteFile = "files.vendor.example/products/dashboard/dashboard_32bit/stk-Delta.md5"
            });
        }

        private void downloadDeltaImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DownloadFTP_File(MainClass.Main_Form.AppDataFolder + @"stk-Delta.tgz", "files.vendor.example/products/dashboard/dashboard_32bit/stk-Delta.tgz");
        }

        /// <summary>
        /// Returns true as soon as the download thread starts; the transfer's outcome comes only
        /// through the FTP events. It returns false only if setup throws.
        /// </summary>
        private bool DownloadFTP_File(string localfile, string remotefile)
        {
            try
            {
                string filepath = localfile;
                Process_Status status = new Process_Status();
                status.Show();
                FTP ftp = new FTP();
                ftp.BinaryReadStep += new FTP.BinaryReadStepDelegate(status.ProgressBarStep);
                ftp.GotFileLength += new FTP.GotFileLengthDelegate(status.SetProgressBarMax);
                ftp.TransferComplete += new FTP.TransferCompleteDelegate(status.ProcessComplete);
                ftp.ErrorReceived += new FTP.ErrorReceivedDelegate(this.ftp_ErrorReceived);
                status.SetStatusLabel("Downloading file");
                NetworkCredential credential = new NetworkCredential("FTP_USERNAME", "FTP_PASSWORD");
                ftp.host_path = remotefile;
                ftp.local_filepath = filepath;
                ftp.network_credential = credential;
                ThreadStart start = new ThreadStart(ftp.Get_Binary_File);
                Thread thread = new Thread(start);
                thread.Start();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void getMd5SumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the MD5 of the downloaded patch file.
            string filename = MainClass.Main_Form.AppDataFolder + @"patch.tar.gz";
            MessageBox.Show(Md5sum.GetMd5sum(filename));
        }

        /// <summary>
        /// Toggles Lite logging. It needs a status reply and an ARM version of at least 14, read as
        /// two decimal digits, so "16" is 16 and "13" is refused. Starting sends the start command
        /// and switches to FS mode; stopping sends the stop command and switches to streaming. The
        /// status request in between lets the reply update the button.
        /// </summary>
        private void BTN_Recording_Click(object sender, EventArgs e)
        {
            if (this.recordStatus == null)
            {
                MessageBox.Show("Upgrade decoder hardware to be able to use logging.");
                return;
            }
            if (((((this.Lite_Versions.Arm_Version[0] - '0') * 10) + (this.Lite_Versions.Arm_Version[1] - '0')) < 14))
            {
                MessageBox.Show("Upgrade decoder firmware to be able to use logging.");
                return;
            }
            string cmd;

            if (!this.recordStatus.Recording)
            {
                // The command is built from this prefix by Pelviria before sending.
                cmd = Pelviria.GetIpxCommand("ab00024b0001");
                this.TCP_Data.Send(cmd + "\r\n");
                Thread.Sleep(300);
                this.TCP_Data.Send("ab00ff4bc2\r\n");
                Thread.Sleep(300);
                this.SetMessageMode(MesgModes.event1);
            }
            else
            {
                cmd = Pelviria.GetIpxCommand("ab00024b0000");
                this.TCP_Data.Send(cmd + "\r\n");
                Thread.Sleep(300);
                this.TCP_Data.Send("ab00ff4bc2\r\n");
                Thread.Sleep(300);
                this.SetMessageMode(MesgModes.normal);
            }
        }

        private void BTN_RTC_Error_Click(object sender, EventArgs e)
        {
            // Shows rtcErrorString, then sends a command on the data port after 200 ms.
            MessageBox.Show("RTC error occured!" + "\r\n" + this.rtcErrorString);
            Thread.Sleep(200);
            this.TCP_Data.Send("ab0000472b\r\n");
        }

        private void TSMI_enableFSLS_lineNumbers_Click(object sender, EventArgs e)
        {
            // The reply text leads to a message asking the user to reconnect to the FSLS port.
            this.TCP_Command_port.Send("set fsls_ln enable\n");
        }

        private void TSMI_disableFSLS_lineNumbers_Click(object sender, EventArgs e)
        {
            this.TCP_Command_port.Send("set fsls_ln disable\n");
        }

        /// <summary>
        /// ConfirmFormat result: OK erases and Yes takes the other path. On Elite, OK sends
        /// clear_history and Yes opens the replay dialog. On Lite, OK sends three commands and sets
        /// erasingLogData, and Yes starts a download instead.
        /// </summary>
        private void BTN_DeleteRecords_Click(object sender, EventArgs e)
        {
            if (this.ReaderType == ReaderTypes.Elite)
            {
                ConfirmFormat format = new ConfirmFormat();
                DialogResult result = format.ShowDialog();
                if (result == DialogResult.OK)
                {
                    this.TCP_Command_port.Send("clear_history\n");
                }
                else
                {
                    if (result == DialogResult.Yes)
                    {
                        BTN_DL_Files_Click(this.BTN_Replay_Files, new EventArgs());
                    }
                }
            }
            else if (this.ReaderType == ReaderTypes.Lite)
            {
                ConfirmFormat format2 = new ConfirmFormat();
                DialogResult result = format2.ShowDialog();
                if (result == DialogResult.OK)
                {
                    this.TCP_Data.Send("ab00024b000018\r\n");
                    Thread.Sleep(200);
                    this.TCP_Data.Send("ab00024b010019\r\n");
                    Thread.Sleep(200);
                    this.TCP_Data.Send("ab00014bd0eb\r\n");
                    // The flag lets the later "0c4b" reply restart recording once the erase ends.
                    this.erasingLogData = true;
                }
                else
                {
                    if (result == DialogResult.Yes)
                    {
                        this.BTN_DownloadRecords_Click(this.BTN_DownloadRecords, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Elite readers use the DownloadFiles dialog. Lite readers replay records into a chosen
        /// file: any open writer is closed, a new one is opened, and playingBack is set before the
        /// commands so the first lines reach the file. ReaderForm_recordMessageReceived ends the
        /// download.
        /// </summary>
        private void BTN_DownloadRecords_Click(object sender, EventArgs e)
        {
            if (this.ReaderType == ReaderTypes.Elite)
            {
               DownloadFiles f = new DownloadFiles(this.ReaderName, this.ReaderIP);
               f.ShowDialog();
            }
            else if (this.ReaderType == ReaderTypes.Lite)
            {
                SaveFileDialog dialog = new SaveFileDialog();
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    if (this.streamWriter != null)
                    {
                        this.streamWriter.Close();
                    }
                    this.streamWriter = new StreamWriter(dialog.FileName);
                    this.playingBack = true;
                    this.TCP_Data.Send("ab00014b02b9\r\n");
                    Thread.Sleep(200);
                    this.TCP_Data.Send("ab00034b07010586\r\n");
                    Thread.Sleep(200);
                    this.TCP_Data.Send("ab00024b01011a\r\n");
                    Thread.Sleep(200);
                    this.TCP_Data.Send("ab00ff4bc2\r\n");
                }
            }
        }

        private void reader_replayRecordReceived(string message)
        {
            // Runs on the data thread for each tag line during playback and writes the raw line.
            if (this.streamWriter != null)
            {
                this.streamWriter.WriteLine(message);
            }
        }

        private void logProgressBar_Click(object sender, EventArgs e)
        {
            // A click on the bar, or entering or hovering over the logging group, asks for fresh
            // status.
            this.getLoggingStatus();
        }

        private void GB_OnboardLogging_Enter(object sender, EventArgs e)
        {
            this.getLoggingStatus();
        }

        private void GB_OnboardLogging_MouseHover(object sender, EventArgs e)
        {
            this.getLoggingStatus();
        }

        private void getLoggingStatus()
        {
            // Sends only for Lite readers; the reply is a "0d4b" status.
            if (this.ReaderType == ReaderTypes.Lite)
            {
                this.TCP_Data.Send("ab00ff4bc2\r\n");
            }
        }

        /// <summary>
        /// Lite only: sends the mode command and then, 300 ms later, the same mode query
        /// GetTimeTimer sends while messageMode is null.
        /// </summary>
        private void SetMessageMode(MesgModes mode)
        {
            if (this.ReaderType == ReaderTypes.Lite)
            {
                if (mode == MesgModes.fsls)
                {
                    this.TCP_Data.Send("ab0003090505075d\r\n");
                }
                else if (mode == MesgModes.event1)
                {
                    this.TCP_Data.Send("ab0003090305075b\r\n");
                }
                else if (mode == MesgModes.normal)
                {
                    this.TCP_Data.Send("ab00030900050758\r\n");
                }
                Thread.Sleep(300);
                this.TCP_Data.Send("ab00ff0995\r\n");
            }
        }
        private void RB_FS_Click(object sender, EventArgs e)
        {
            this.SetMessageMode(MesgModes.event1);
        }

        private void RB_FSLS_Click(object sender, EventArgs e)
        {
            this.SetMessageMode(MesgModes.fsls);
        }

        private void RB_Normal_Click(object sender, EventArgs e)
        {
            this.SetMessageMode(MesgModes.normal);
        }

        private void updateInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // CheckEliteInfo parses the replies.
            this.TCP_Command_port.Send("showinfo\r\n");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls. Starting states: the logging group is disabled, the
        /// Elite and Lite option menus stay hidden until ReaderType sets them, the FS radio is
        /// checked and the FS/LS radio is hidden. Both "Get versions" items share a handler, as do
        /// both "Load patch" items and both "Update delta image" items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReaderForm));
            this.TB_reader_time = new System.Windows.Forms.TextBox();
            this.GB_Statistics = new System.Windows.Forms.GroupBox();
            this.BTN_Clear_Counter = new System.Windows.Forms.Button();
            this.LBL_up_time = new System.Windows.Forms.Label();
            this.LBL_UpTime = new System.Windows.Forms.Label();
            this.LBL_tags_count = new System.Windows.Forms.Label();
            this.LBL_UniqueTags = new System.Windows.Forms.Label();
            this.BTN_ViewTags = new System.Windows.Forms.Button();
            this.BTN_Replay_Files = new System.Windows.Forms.Button();
            this.BTN_Connect = new System.Windows.Forms.Button();
            this.GB_ReaderTime = new System.Windows.Forms.GroupBox();
            this.CB_SentDate = new System.Windows.Forms.CheckBox();
            this.BTN_RTC_Error = new System.Windows.Forms.Button();
            this.LBL_Format = new System.Windows.Forms.Label();
            this.BTN_SetTime = new System.Windows.Forms.Button();
            this.TB_computer_time = new System.Windows.Forms.TextBox();
            this.LBL_ReaderTime = new System.Windows.Forms.Label();
            this.LBL_ComputerTime = new System.Windows.Forms.Label();
            this.CB_Reader = new System.Windows.Forms.ComboBox();
            this.SS_Buttons = new System.Windows.Forms.StatusStrip();
            this.TSDDB_Data_Options = new System.Windows.Forms.ToolStripDropDownButton();
            this.viewTagsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveTagsAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSDDB_Elite_Options = new System.Windows.Forms.ToolStripDropDownButton();
            this.fileReplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearReaderHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadDeltaImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadPatchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sSHWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scpDeltaImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getVersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getVersionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getMd5SumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateDeltaImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadPatchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.actionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadGPRSCertificateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fSLSLineNumbersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_enableFSLS_lineNumbers = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_disableFSLS_lineNumbers = new System.Windows.Forms.ToolStripMenuItem();
            this.readerUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getVersionsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadPatchV24OrLaterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateDeltaImageV23ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSDDB_Lite_Options = new System.Windows.Forms.ToolStripDropDownButton();
            this.firstSeenFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.armToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disarmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readerConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSDDB_WindowOptions = new System.Windows.Forms.ToolStripDropDownButton();
            this.rollupWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rolldownWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSSL_Connected = new System.Windows.Forms.ToolStripStatusLabel();
            this.TSSL_TimeDiff = new System.Windows.Forms.ToolStripStatusLabel();
            this.TSSL_TxStat = new System.Windows.Forms.ToolStripStatusLabel();
            this.TSSL_CHA = new System.Windows.Forms.ToolStripStatusLabel();
            this.TSSL_CHB = new System.Windows.Forms.ToolStripStatusLabel();
            this.TSDDB_About = new System.Windows.Forms.ToolStripDropDownButton();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.licenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openUserDirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.releaseNotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LBL_ReaderType = new System.Windows.Forms.Label();
            this.LBL_Version = new System.Windows.Forms.Label();
            this.GB_OnboardLogging = new System.Windows.Forms.GroupBox();
            this.BTN_DeleteRecords = new System.Windows.Forms.Button();
            this.BTN_Recording = new System.Windows.Forms.Button();
            this.BTN_DownloadRecords = new System.Windows.Forms.Button();
            this.LBL_LoggingStatus = new System.Windows.Forms.Label();
            this.RB_Normal = new System.Windows.Forms.RadioButton();
            this.RB_FS = new System.Windows.Forms.RadioButton();
            this.RB_FSLS = new System.Windows.Forms.RadioButton();
            this.TT_Logging = new System.Windows.Forms.ToolTip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.GB_MessageMode = new System.Windows.Forms.GroupBox();
            this.logProgressBar = new LogProgressBar();
            this.GB_Statistics.SuspendLayout();
            this.GB_ReaderTime.SuspendLayout();
            this.SS_Buttons.SuspendLayout();
            this.GB_OnboardLogging.SuspendLayout();
            this.GB_MessageMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // TB_reader_time
            // 
            this.TB_reader_time.Enabled = false;
            this.TB_reader_time.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_reader_time.Location = new System.Drawing.Point(31, 114);
            this.TB_reader_time.Name = "TB_reader_time";
            this.TB_reader_time.Size = new System.Drawing.Size(281, 27);
            this.TB_reader_time.TabIndex = 3;
            // 
            // GB_Statistics
            // 
            this.GB_Statistics.Controls.Add(this.BTN_Clear_Counter);
            this.GB_Statistics.Controls.Add(this.LBL_up_time);
            this.GB_Statistics.Controls.Add(this.LBL_UpTime);
            this.GB_Statistics.Controls.Add(this.LBL_tags_count);
            this.GB_Statistics.Controls.Add(this.LBL_UniqueTags);
            this.GB_Statistics.Controls.Add(this.BTN_ViewTags);
            this.GB_Statistics.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_Statistics.Location = new System.Drawing.Point(36, 186);
            this.GB_Statistics.Name = "GB_Statistics";
            this.GB_Statistics.Size = new System.Drawing.Size(353, 195);
            this.GB_Statistics.TabIndex = 6;
            this.GB_Statistics.TabStop = false;
            this.GB_Statistics.Text = "Statistics / Status";
            // 
            // BTN_Clear_Counter
            // 
            this.BTN_Clear_Counter.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Clear_Counter.Location = new System.Drawing.Point(239, 90);
            this.BTN_Clear_Counter.Name = "BTN_Clear_Counter";
            this.BTN_Clear_Counter.Size = new System.Drawing.Size(87, 30);
            this.BTN_Clear_Counter.TabIndex = 11;
            this.BTN_Clear_Counter.Text = "Reset";
            this.BTN_Clear_Counter.UseVisualStyleBackColor = true;
            this.BTN_Clear_Counter.Click += new System.EventHandler(this.BTN_Clear_Counter_Click);
            // 
            // LBL_up_time
            // 
            this.LBL_up_time.AutoSize = true;
            this.LBL_up_time.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_up_time.Location = new System.Drawing.Point(154, 125);
            this.LBL_up_time.Name = "LBL_up_time";
            this.LBL_up_time.Size = new System.Drawing.Size(23, 25);
            this.LBL_up_time.TabIndex = 3;
            this.LBL_up_time.Text = "0";
            this.LBL_up_time.Visible = false;
            // 
            // LBL_UpTime
            // 
            this.LBL_UpTime.AutoSize = true;
            this.LBL_UpTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_UpTime.Location = new System.Drawing.Point(26, 125);
            this.LBL_UpTime.Name = "LBL_UpTime";
            this.LBL_UpTime.Size = new System.Drawing.Size(78, 25);
            this.LBL_UpTime.TabIndex = 2;
            this.LBL_UpTime.Text = "Up time";
            this.LBL_UpTime.Visible = false;
            // 
            // LBL_tags_count
            // 
            this.LBL_tags_count.AutoSize = true;
            this.LBL_tags_count.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_tags_count.Location = new System.Drawing.Point(154, 92);
            this.LBL_tags_count.Name = "LBL_tags_count";
            this.LBL_tags_count.Size = new System.Drawing.Size(67, 25);
            this.LBL_tags_count.TabIndex = 1;
            this.LBL_tags_count.Text = "50000";
            // 
            // LBL_UniqueTags
            // 
            this.LBL_UniqueTags.AutoSize = true;
            this.LBL_UniqueTags.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_UniqueTags.Location = new System.Drawing.Point(26, 92);
            this.LBL_UniqueTags.Name = "LBL_UniqueTags";
            this.LBL_UniqueTags.Size = new System.Drawing.Size(116, 25);
            this.LBL_UniqueTags.TabIndex = 0;
            this.LBL_UniqueTags.Text = "Unique tags";
            // 
            // BTN_ViewTags
            // 
            this.BTN_ViewTags.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_ViewTags.Location = new System.Drawing.Point(29, 34);
            this.BTN_ViewTags.Name = "BTN_ViewTags";
            this.BTN_ViewTags.Size = new System.Drawing.Size(148, 42);
            this.BTN_ViewTags.TabIndex = 9;
            this.BTN_ViewTags.Text = "View tags";
            this.BTN_ViewTags.UseVisualStyleBackColor = true;
            this.BTN_ViewTags.Click += new System.EventHandler(this.BTN_ViewTags_Click);
            // 
            // BTN_Replay_Files
            // 
            this.BTN_Replay_Files.Image = Dashboard.Properties.Resources.replay_32;
            this.BTN_Replay_Files.Location = new System.Drawing.Point(105, 27);
            this.BTN_Replay_Files.Name = "BTN_Replay_Files";
            this.BTN_Replay_Files.Size = new System.Drawing.Size(50, 50);
            this.BTN_Replay_Files.TabIndex = 8;
            this.TT_Logging.SetToolTip(this.BTN_Replay_Files, "Replay data on network port.");
            this.BTN_Replay_Files.UseVisualStyleBackColor = true;
            this.BTN_Replay_Files.Visible = false;
            this.BTN_Replay_Files.Click += new System.EventHandler(this.BTN_DL_Files_Click);
            // 
            // BTN_Connect
            // 
            this.BTN_Connect.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Connect.Location = new System.Drawing.Point(257, 61);
            this.BTN_Connect.Name = "BTN_Connect";
            this.BTN_Connect.Size = new System.Drawing.Size(132, 42);
            this.BTN_Connect.TabIndex = 5;
            this.BTN_Connect.Text = "Connect";
            this.BTN_Connect.UseVisualStyleBackColor = true;
            this.BTN_Connect.Click += new System.EventHandler(this.BTN_Connect_Click);
            // 
            // GB_ReaderTime
            // 
            this.GB_ReaderTime.Controls.Add(this.CB_SentDate);
            this.GB_ReaderTime.Controls.Add(this.BTN_RTC_Error);
            this.GB_ReaderTime.Controls.Add(this.LBL_Format);
            this.GB_ReaderTime.Controls.Add(this.BTN_SetTime);
            this.GB_ReaderTime.Controls.Add(this.TB_reader_time);
            this.GB_ReaderTime.Controls.Add(this.TB_computer_time);
            this.GB_ReaderTime.Controls.Add(this.LBL_ReaderTime);
            this.GB_ReaderTime.Controls.Add(this.LBL_ComputerTime);
            this.GB_ReaderTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_ReaderTime.Location = new System.Drawing.Point(409, 186);
            this.GB_ReaderTime.Name = "GB_ReaderTime";
            this.GB_ReaderTime.Size = new System.Drawing.Size(384, 195);
            this.GB_ReaderTime.TabIndex = 7;
            this.GB_ReaderTime.TabStop = false;
            this.GB_ReaderTime.Text = "Reader Time";
            // 
            // CB_SentDate
            // 
            this.CB_SentDate.AutoSize = true;
            this.CB_SentDate.Enabled = false;
            this.CB_SentDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_SentDate.Location = new System.Drawing.Point(179, 160);
            this.CB_SentDate.Name = "CB_SentDate";
            this.CB_SentDate.Size = new System.Drawing.Size(18, 17);
            this.CB_SentDate.TabIndex = 11;
            this.CB_SentDate.UseVisualStyleBackColor = true;
            // 
            // BTN_RTC_Error
            // 
            this.BTN_RTC_Error.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BTN_RTC_Error.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_RTC_Error.Image = Dashboard.Properties.Resources.error;
            this.BTN_RTC_Error.Location = new System.Drawing.Point(263, 147);
            this.BTN_RTC_Error.Name = "BTN_RTC_Error";
            this.BTN_RTC_Error.Size = new System.Drawing.Size(45, 43);
            this.BTN_RTC_Error.TabIndex = 14;
            this.BTN_RTC_Error.UseVisualStyleBackColor = true;
            this.BTN_RTC_Error.Visible = false;
            this.BTN_RTC_Error.Click += new System.EventHandler(this.BTN_RTC_Error_Click);
            // 
            // LBL_Format
            // 
            this.LBL_Format.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Format.Location = new System.Drawing.Point(31, 17);
            this.LBL_Format.Name = "LBL_Format";
            this.LBL_Format.Size = new System.Drawing.Size(281, 20);
            this.LBL_Format.TabIndex = 10;
            this.LBL_Format.Text = "YYYY/dd/MM HH:mm:ss";
            this.LBL_Format.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.LBL_Format.Visible = false;
            // 
            // BTN_SetTime
            // 
            this.BTN_SetTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_SetTime.Location = new System.Drawing.Point(31, 153);
            this.BTN_SetTime.Name = "BTN_SetTime";
            this.BTN_SetTime.Size = new System.Drawing.Size(119, 33);
            this.BTN_SetTime.TabIndex = 9;
            this.BTN_SetTime.Text = "Set time";
            this.BTN_SetTime.UseVisualStyleBackColor = true;
            this.BTN_SetTime.Click += new System.EventHandler(this.BTN_SetTime_Click);
            // 
            // TB_computer_time
            // 
            this.TB_computer_time.Enabled = false;
            this.TB_computer_time.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_computer_time.Location = new System.Drawing.Point(31, 57);
            this.TB_computer_time.Name = "TB_computer_time";
            this.TB_computer_time.Size = new System.Drawing.Size(281, 27);
            this.TB_computer_time.TabIndex = 2;
            // 
            // LBL_ReaderTime
            // 
            this.LBL_ReaderTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_ReaderTime.Location = new System.Drawing.Point(31, 90);
            this.LBL_ReaderTime.Name = "LBL_ReaderTime";
            this.LBL_ReaderTime.Size = new System.Drawing.Size(281, 20);
            this.LBL_ReaderTime.TabIndex = 1;
            this.LBL_ReaderTime.Text = "Reader time";
            this.LBL_ReaderTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LBL_ComputerTime
            // 
            this.LBL_ComputerTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_ComputerTime.Location = new System.Drawing.Point(31, 34);
            this.LBL_ComputerTime.Name = "LBL_ComputerTime";
            this.LBL_ComputerTime.Size = new System.Drawing.Size(277, 20);
            this.LBL_ComputerTime.TabIndex = 0;
            this.LBL_ComputerTime.Text = "Computer time";
            this.LBL_ComputerTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // CB_Reader
            // 
            this.CB_Reader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Reader.FormattingEnabled = true;
            this.CB_Reader.Location = new System.Drawing.Point(36, 65);
            this.CB_Reader.Name = "CB_Reader";
            this.CB_Reader.Size = new System.Drawing.Size(183, 33);
            this.CB_Reader.TabIndex = 4;
            this.CB_Reader.SelectedIndexChanged += new System.EventHandler(this.CB_Reader_SelectedIndexChanged);
            this.CB_Reader.TextUpdate += new System.EventHandler(this.CB_Reader_TextUpdate);
            // 
            // SS_Buttons
            // 
            this.SS_Buttons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSDDB_Data_Options,
            this.TSDDB_Elite_Options,
            this.TSDDB_Lite_Options,
            this.TSDDB_WindowOptions,
            this.TSSL_Connected,
            this.TSSL_TimeDiff,
            this.TSSL_TxStat,
            this.TSSL_CHA,
            this.TSSL_CHB,
            this.TSDDB_About});
            this.SS_Buttons.Location = new System.Drawing.Point(0, 411);
            this.SS_Buttons.Name = "SS_Buttons";
            this.SS_Buttons.Size = new System.Drawing.Size(846, 25);
            this.SS_Buttons.TabIndex = 8;
            this.SS_Buttons.Text = "statusStrip1";
            // 
            // TSDDB_Data_Options
            // 
            this.TSDDB_Data_Options.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TSDDB_Data_Options.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewTagsToolStripMenuItem,
            this.saveTagsAsToolStripMenuItem});
            this.TSDDB_Data_Options.Image = Dashboard.Properties.Resources.cache_opt;
            this.TSDDB_Data_Options.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSDDB_Data_Options.Name = "TSDDB_Data_Options";
            this.TSDDB_Data_Options.Size = new System.Drawing.Size(29, 23);
            this.TSDDB_Data_Options.Text = "toolStripDropDownButton2";
            // 
            // viewTagsToolStripMenuItem
            // 
            this.viewTagsToolStripMenuItem.Name = "viewTagsToolStripMenuItem";
            this.viewTagsToolStripMenuItem.Size = new System.Drawing.Size(159, 24);
            this.viewTagsToolStripMenuItem.Text = "View tags";
            this.viewTagsToolStripMenuItem.Click += new System.EventHandler(this.viewTagsToolStripMenuItem_Click);
            // 
            // saveTagsAsToolStripMenuItem
            // 
            this.saveTagsAsToolStripMenuItem.Name = "saveTagsAsToolStripMenuItem";
            this.saveTagsAsToolStripMenuItem.Size = new System.Drawing.Size(159, 24);
            this.saveTagsAsToolStripMenuItem.Text = "Save tags as";
            this.saveTagsAsToolStripMenuItem.Click += new System.EventHandler(this.saveTagsAsToolStripMenuItem_Click);
            // 
            // TSDDB_Elite_Options
            // 
            this.TSDDB_Elite_Options.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TSDDB_Elite_Options.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileReplayToolStripMenuItem,
            this.clearReaderHistoryToolStripMenuItem,
            this.downloadDeltaImageToolStripMenuItem,
            this.downloadPatchToolStripMenuItem,
            this.sSHWindowToolStripMenuItem,
            this.getVersionsToolStripMenuItem,
            this.getMd5SumToolStripMenuItem,
            this.updateDeltaImageToolStripMenuItem,
            this.loadPatchToolStripMenuItem,
            this.actionsToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.readerUpdateToolStripMenuItem});
            this.TSDDB_Elite_Options.Image = Dashboard.Properties.Resources.elite_options;
            this.TSDDB_Elite_Options.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSDDB_Elite_Options.Name = "TSDDB_Elite_Options";
            this.TSDDB_Elite_Options.Size = new System.Drawing.Size(29, 23);
            this.TSDDB_Elite_Options.Text = "toolStripDropDownButton3";
            this.TSDDB_Elite_Options.Visible = false;
            // 
            // fileReplayToolStripMenuItem
            // 
            this.fileReplayToolStripMenuItem.Name = "fileReplayToolStripMenuItem";
            this.fileReplayToolStripMenuItem.Size = new System.Drawing.Size(253, 24);
            this.fileReplayToolStripMenuItem.Text = "File replay";
            this.fileReplayToolStripMenuItem.Visible = false;
            this.fileReplayToolStripMenuItem.Click += new System.EventHandler(this.fileReplayToolStripMenuItem_Click);
            // 
            // clearReaderHistoryToolStripMenuItem
            // 
            this.clearReaderHistoryToolStripMenuItem.Name = "clearReaderHistoryToolStripMenuItem";
            this.clearReaderHistoryToolStripMenuItem.Size = new System.Drawing.Size(253, 24);
            this.clearReaderHistoryToolStripMenuItem.Text = "Clear reader history";
            this.clearReaderHistoryToolStripMenuItem.Visible = false;
            this.clearReaderHistoryToolStripMenuItem.Click += new System.EventHandler(this.clearReaderHistoryToolStripMenuItem_Click);
            // 
            // downloadDeltaImageToolStripMenuItem
            // 
            this.downloadDeltaImageToolStripMenuItem.Name = "downloadDeltaImageToolStripMenuItem";
            this.downloadDeltaImageToolStripMenuItem.Size = new System.Drawing.Size(253, 24);
            this.downloadDeltaImageToolStripMenuItem.Text = "Download delta image";
            this.downloadDeltaImageToolStripMenuItem.Visible = false;
            this.downloadDeltaImageToolStripMenuItem.Click += new System.EventHandler(this.downloadDeltaImageToolStripMenuItem_Click);
            // 
            // downloadPatchToolStripMenuItem
            // 
            this.downloadPatchToolStripMenuItem.Name = "downloadPatchToolStripMenuItem";
            this.downloadPatchToolStripMenuItem.Size = new System.Drawing.Size(253, 24);
            this.downloadPatchToolStripMenuItem.Text = "Download patch";
            this.downloadPatchToolStripMenuItem.Visible = false;
            this.downloadPatchToolStripMenuItem.Click += new System.EventHandler(this.downloadPatchToolStripMenuItem_Click);
            // 
            // sSHWindowToolStripMenuItem
            // 
            this.sSHWindowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startUpdateToolStripMenuItem,
            this.scpDeltaImageToolStripMenuItem,
            this.getVersionToolStripMenuItem});
            this.sSHWindowToolStripMenuItem.Name = "sSHWindowToolStripMenuItem";
            this.sSHWindowToolStripMenuItem.Size = new System.Drawing.Size(253, 24);
            this.sSHWindowToolStripMenuItem.Text = "SSH window";
            this.sSHWindowToolStripMenuItem.Visible = false;
            this.sSHWindowToolStripMenuItem.Click += new System.EventHandler(this.sSHWindowToolStripMenuItem_Click);
            // 
            // startUpdateToolStripMenuItem
            // 
            this.startUpdateToolStripMenuItem.Name = "startUpdateToolStripMenuItem";
            this.startUpdateToolStripMenuItem.Size = new System.Drawing.Size(186, 24);
            this.startUpdateToolStripMenuItem.Text = "Start update";
            this.startUpdateToolStripMenuItem.Click += new System.EventHandler(this.startUpdateToolStripMenuItem_Click);
            // 
            // scpDeltaImageToolStripMenuItem
            // 
            this.scpDeltaImageToolStripMenuItem.Name = "scpDeltaImageToolStripMenuItem";
            this.scpDeltaImageToolStripMenuItem.Size = new System.Drawing.Size(186, 24);
            this.scpDeltaImageToolStripMenuItem.Text = "Scp delta image";
            this.scpDeltaImageToolStripMenuItem.Click += new System.EventHandler(this.scpDeltaImageToolStripMenuItem_Click);
            // 
            // getVersionToolStripMenuItem
            // 
            this.getVersionToolStripMenuItem.Name = "getVersionToolStripMenuItem";
            this.getVersionToolStripMenuItem.Size = new System.Drawing.Size(186, 24);
            this.getVersionToolStripMenuItem.Text = "Get version";
            this.getVersionToolStripMenuItem.Click += new System.EventHandler(this.getVersionToolStripMenuItem_Click);
            // 
            // getVersionsToolStripMenuItem
            // 
            this.getVersionsToolStripMenuItem.Name = "getVersionsToolStripMenuItem";
            this.getVersionsToolStripMenuItem.Size = new System.Drawing.Size(253, 24);
            this.getVersionsToolStripMenuItem.Text = "Get versions";
            this.getVersionsToolStripMenuItem.Visible = false;
            this.getVersionsToolStripMenuItem.Click += new System.EventHandler(this.getVersionsToolStripMenuItem_Click);
            // 
            // getMd5SumToolStripMenuItem
            // 
            this.getMd5SumToolStripMenuItem.Name = "getMd5SumToolStripMenuItem";
            this.getMd5SumToolStripMenuItem.Size = new System.Drawing.Size(253, 24);
            this.getMd5SumToolStripMenuItem.Text = "Get Md5Sum";
            this.getMd5SumToolStripMenuItem.Visible = false;
            this.getMd5SumToolStripMenuItem.Click += new System.EventHandler(this.getMd5SumToolStripMenuItem_Click);
            // 
            // updateDeltaImageToolStripMenuItem
            // 
            this.updateDeltaImageToolStripMenuItem.Name = "updateDeltaImageToolStripMenuItem";
            this.updateDeltaImageToolStripMenuItem.Size = new System.Drawing.Size(253, 24);
            this.updateDeltaImageToolStripMenuItem.Text = "Update delta image (V2.3)";
            this.updateDeltaImageToolStripMenuItem.Visible = false;
            this.updateDeltaImageToolStripMenuItem.Click += new System.EventHandler(this.updateDeltaImageToolStripMenuItem_Click);
            // 
            // loadPatchToolStripMenuItem
            // 
            this.loadPatchToolStripMenuItem.Name = "loadPatchToolStripMenuItem";
            this.loadPatchToolStripMenuItem.Size = new System.Drawing.Size(253, 24);
            this.loadPatchToolStripMenuItem.Text = "Load patch (V2.4 or later)";
            this.loadPatchToolStripMenuItem.Visible = false;
            this.loadPatchToolStripMenuItem.Click += new System.EventHandler(this.loadPatchToolStripMenuItem_Click);
            // 
            // actionsToolStripMenuItem
            // 
            this.actionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uploadGPRSCertificateToolStripMenuItem,
            this.updateInfoToolStripMenuItem});
            this.actionsToolStripMenuItem.Name = "actionsToolStripMenuItem";
            this.actionsToolStripMenuItem.Size = new System.Drawing.Size(253, 24);
            this.actionsToolStripMenuItem.Text = "Actions";
            // 
            // uploadGPRSCertificateToolStripMenuItem
            // 
            this.uploadGPRSCertificateToolStripMenuItem.Name = "uploadGPRSCertificateToolStripMenuItem";
            this.uploadGPRSCertificateToolStripMenuItem.Size = new System.Drawing.Size(229, 24);
            this.uploadGPRSCertificateToolStripMenuItem.Text = "Upload VPN certificate";
            this.uploadGPRSCertificateToolStripMenuItem.Click += new System.EventHandler(this.uploadGPRSCertificateToolStripMenuItem_Click);
            // 
            // updateInfoToolStripMenuItem
            // 
            this.updateInfoToolStripMenuItem.Name = "updateInfoToolStripMenuItem";
            this.updateInfoToolStripMenuItem.Size = new System.Drawing.Size(229, 24);
            this.updateInfoToolStripMenuItem.Text = "Update info";
            this.updateInfoToolStripMenuItem.Click += new System.EventHandler(this.updateInfoToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fSLSLineNumbersToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(253, 24);
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // fSLSLineNumbersToolStripMenuItem
            // 
            this.fSLSLineNumbersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMI_enableFSLS_lineNumbers,
            this.TSMI_disableFSLS_lineNumbers});
            this.fSLSLineNumbersToolStripMenuItem.Name = "fSLSLineNumbersToolStripMenuItem";
            this.fSLSLineNumbersToolStripMenuItem.Size = new System.Drawing.Size(197, 24);
            this.fSLSLineNumbersToolStripMenuItem.Text = "FSLS line numbers";
            // 
            // TSMI_enableFSLS_lineNumbers
            // 
            this.TSMI_enableFSLS_lineNumbers.Name = "TSMI_enableFSLS_lineNumbers";
            this.TSMI_enableFSLS_lineNumbers.Size = new System.Drawing.Size(128, 24);
            this.TSMI_enableFSLS_lineNumbers.Text = "Enable";
            this.TSMI_enableFSLS_lineNumbers.Click += new System.EventHandler(this.TSMI_enableFSLS_lineNumbers_Click);
            // 
            // TSMI_disableFSLS_lineNumbers
            // 
            this.TSMI_disableFSLS_lineNumbers.Name = "TSMI_disableFSLS_lineNumbers";
            this.TSMI_disableFSLS_lineNumbers.Size = new System.Drawing.Size(128, 24);
            this.TSMI_disableFSLS_lineNumbers.Text = "Disable";
            this.TSMI_disableFSLS_lineNumbers.Click += new System.EventHandler(this.TSMI_disableFSLS_lineNumbers_Click);
            // 
            // readerUpdateToolStripMenuItem
            // 
            this.readerUpdateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.getVersionsToolStripMenuItem1,
            this.loadPatchV24OrLaterToolStripMenuItem,
            this.updateDeltaImageV23ToolStripMenuItem});
            this.readerUpdateToolStripMenuItem.Name = "readerUpdateToolStripMenuItem";
            this.readerUpdateToolStripMenuItem.Size = new System.Drawing.Size(253, 24);
            this.readerUpdateToolStripMenuItem.Text = "Reader update";
            // 
            // getVersionsToolStripMenuItem1
            // 
            this.getVersionsToolStripMenuItem1.Name = "getVersionsToolStripMenuItem1";
            this.getVersionsToolStripMenuItem1.Size = new System.Drawing.Size(253, 24);
            this.getVersionsToolStripMenuItem1.Text = "Get versions";
            this.getVersionsToolStripMenuItem1.Click += new System.EventHandler(this.getVersionsToolStripMenuItem_Click);
            // 
            // loadPatchV24OrLaterToolStripMenuItem
            // 
            this.loadPatchV24OrLaterToolStripMenuItem.Name = "loadPatchV24OrLaterToolStripMenuItem";
            this.loadPatchV24OrLaterToolStripMenuItem.Size = new System.Drawing.Size(253, 24);
            this.loadPatchV24OrLaterToolStripMenuItem.Text = "Load patch (V2.4 or later)";
            this.loadPatchV24OrLaterToolStripMenuItem.Click += new System.EventHandler(this.loadPatchToolStripMenuItem_Click);
            // 
            // updateDeltaImageV23ToolStripMenuItem
            // 
            this.updateDeltaImageV23ToolStripMenuItem.Name = "updateDeltaImageV23ToolStripMenuItem";
            this.updateDeltaImageV23ToolStripMenuItem.Size = new System.Drawing.Size(253, 24);
            this.updateDeltaImageV23ToolStripMenuItem.Text = "Update delta image (V2.3)";
            this.updateDeltaImageV23ToolStripMenuItem.Click += new System.EventHandler(this.updateDeltaImageToolStripMenuItem_Click);
            // 
            // TSDDB_Lite_Options
            // 
            this.TSDDB_Lite_Options.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TSDDB_Lite_Options.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.firstSeenFilterToolStripMenuItem,
            this.readerConfigurationToolStripMenuItem});
            this.TSDDB_Lite_Options.Image = Dashboard.Properties.Resources.elite_options;
            this.TSDDB_Lite_Options.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSDDB_Lite_Options.Name = "TSDDB_Lite_Options";
            this.TSDDB_Lite_Options.Size = new System.Drawing.Size(29, 23);
            this.TSDDB_Lite_Options.Text = "toolStripDropDownButton3";
            this.TSDDB_Lite_Options.Visible = false;
            // 
            // firstSeenFilterToolStripMenuItem
            // 
            this.firstSeenFilterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.armToolStripMenuItem,
            this.disarmToolStripMenuItem});
            this.firstSeenFilterToolStripMenuItem.Name = "firstSeenFilterToolStripMenuItem";
            this.firstSeenFilterToolStripMenuItem.Size = new System.Drawing.Size(218, 24);
            this.firstSeenFilterToolStripMenuItem.Text = "First-Seen filter";
            this.firstSeenFilterToolStripMenuItem.Visible = false;
            // 
            // armToolStripMenuItem
            // 
            this.armToolStripMenuItem.Name = "armToolStripMenuItem";
            this.armToolStripMenuItem.Size = new System.Drawing.Size(125, 24);
            this.armToolStripMenuItem.Text = "Arm";
            this.armToolStripMenuItem.Click += new System.EventHandler(this.armToolStripMenuItem_Click);
            // 
            // disarmToolStripMenuItem
            // 
            this.disarmToolStripMenuItem.Name = "disarmToolStripMenuItem";
            this.disarmToolStripMenuItem.Size = new System.Drawing.Size(125, 24);
            this.disarmToolStripMenuItem.Text = "Disarm";
            this.disarmToolStripMenuItem.Click += new System.EventHandler(this.disarmToolStripMenuItem_Click);
            // 
            // readerConfigurationToolStripMenuItem
            // 
            this.readerConfigurationToolStripMenuItem.Name = "readerConfigurationToolStripMenuItem";
            this.readerConfigurationToolStripMenuItem.Size = new System.Drawing.Size(218, 24);
            this.readerConfigurationToolStripMenuItem.Text = "Reader configuration";
            this.readerConfigurationToolStripMenuItem.Click += new System.EventHandler(this.readerConfigurationToolStripMenuItem_Click);
            // 
            // TSDDB_WindowOptions
            // 
            this.TSDDB_WindowOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TSDDB_WindowOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rollupWindowToolStripMenuItem,
            this.rolldownWindowToolStripMenuItem});
            this.TSDDB_WindowOptions.Image = Dashboard.Properties.Resources.window_options;
            this.TSDDB_WindowOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSDDB_WindowOptions.Name = "TSDDB_WindowOptions";
            this.TSDDB_WindowOptions.Size = new System.Drawing.Size(29, 23);
            this.TSDDB_WindowOptions.Text = "toolStripDropDownButton2";
            // 
            // rollupWindowToolStripMenuItem
            // 
            this.rollupWindowToolStripMenuItem.Name = "rollupWindowToolStripMenuItem";
            this.rollupWindowToolStripMenuItem.Size = new System.Drawing.Size(197, 24);
            this.rollupWindowToolStripMenuItem.Text = "Rollup window";
            this.rollupWindowToolStripMenuItem.Click += new System.EventHandler(this.rollupWindowToolStripMenuItem_Click);
            // 
            // rolldownWindowToolStripMenuItem
            // 
            this.rolldownWindowToolStripMenuItem.Name = "rolldownWindowToolStripMenuItem";
            this.rolldownWindowToolStripMenuItem.Size = new System.Drawing.Size(197, 24);
            this.rolldownWindowToolStripMenuItem.Text = "Rolldown window";
            this.rolldownWindowToolStripMenuItem.Click += new System.EventHandler(this.rolldownWindowToolStripMenuItem_Click);
            // 
            // TSSL_Connected
            // 
            this.TSSL_Connected.BackColor = System.Drawing.Color.Red;
            this.TSSL_Connected.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSSL_Connected.ForeColor = System.Drawing.Color.White;
            this.TSSL_Connected.Name = "TSSL_Connected";
            this.TSSL_Connected.Size = new System.Drawing.Size(103, 20);
            this.TSSL_Connected.Text = "Disconnected";
            // 
            // TSSL_TimeDiff
            // 
            this.TSSL_TimeDiff.Name = "TSSL_TimeDiff";
            this.TSSL_TimeDiff.Size = new System.Drawing.Size(31, 20);
            this.TSSL_TimeDiff.Text = "TD:";
            this.TSSL_TimeDiff.Visible = false;
            // 
            // TSSL_TxStat
            // 
            this.TSSL_TxStat.Name = "TSSL_TxStat";
            this.TSSL_TxStat.Size = new System.Drawing.Size(57, 20);
            this.TSSL_TxStat.Text = "Tx Stat:";
            this.TSSL_TxStat.Visible = false;
            // 
            // TSSL_CHA
            // 
            this.TSSL_CHA.BackColor = System.Drawing.SystemColors.Control;
            this.TSSL_CHA.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSSL_CHA.ForeColor = System.Drawing.Color.White;
            this.TSSL_CHA.Name = "TSSL_CHA";
            this.TSSL_CHA.Size = new System.Drawing.Size(20, 20);
            this.TSSL_CHA.Text = "A";
            this.TSSL_CHA.Visible = false;
            // 
            // TSSL_CHB
            // 
            this.TSSL_CHB.BackColor = System.Drawing.SystemColors.Control;
            this.TSSL_CHB.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSSL_CHB.ForeColor = System.Drawing.Color.White;
            this.TSSL_CHB.Name = "TSSL_CHB";
            this.TSSL_CHB.Size = new System.Drawing.Size(19, 20);
            this.TSSL_CHB.Text = "B";
            this.TSSL_CHB.Visible = false;
            // 
            // TSDDB_About
            // 
            this.TSDDB_About.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TSDDB_About.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem,
            this.licenceToolStripMenuItem,
            this.openUserDirToolStripMenuItem,
            this.releaseNotesToolStripMenuItem});
            this.TSDDB_About.Image = ((System.Drawing.Image)(resources.GetObject("TSDDB_About.Image")));
            this.TSDDB_About.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSDDB_About.Name = "TSDDB_About";
            this.TSDDB_About.Size = new System.Drawing.Size(29, 23);
            this.TSDDB_About.Text = "toolStripDropDownButton1";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(197, 24);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(197, 24);
            this.checkForUpdatesToolStripMenuItem.Text = "Check for updates";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // licenceToolStripMenuItem
            // 
            this.licenceToolStripMenuItem.Name = "licenceToolStripMenuItem";
            this.licenceToolStripMenuItem.Size = new System.Drawing.Size(197, 24);
            this.licenceToolStripMenuItem.Text = "Licence";
            this.licenceToolStripMenuItem.Click += new System.EventHandler(this.licenceToolStripMenuItem_Click);
            // 
            // openUserDirToolStripMenuItem
            // 
            this.openUserDirToolStripMenuItem.Name = "openUserDirToolStripMenuItem";
            this.openUserDirToolStripMenuItem.Size = new System.Drawing.Size(197, 24);
            this.openUserDirToolStripMenuItem.Text = "Open user dir";
            this.openUserDirToolStripMenuItem.Click += new System.EventHandler(this.openUserDirToolStripMenuItem_Click);
            // 
            // releaseNotesToolStripMenuItem
            // 
            this.releaseNotesToolStripMenuItem.Name = "releaseNotesToolStripMenuItem";
            this.releaseNotesToolStripMenuItem.Size = new System.Drawing.Size(197, 24);
            this.releaseNotesToolStripMenuItem.Text = "Release notes";
            this.releaseNotesToolStripMenuItem.Click += new System.EventHandler(this.releaseNotesToolStripMenuItem_Click);
            // 
            // LBL_ReaderType
            // 
            this.LBL_ReaderType.AutoSize = true;
            this.LBL_ReaderType.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_ReaderType.Location = new System.Drawing.Point(37, 10);
            this.LBL_ReaderType.Name = "LBL_ReaderType";
            this.LBL_ReaderType.Size = new System.Drawing.Size(222, 32);
            this.LBL_ReaderType.TabIndex = 10;
            this.LBL_ReaderType.Text = "Unknown reader";
            // 
            // LBL_Version
            // 
            this.LBL_Version.AutoSize = true;
            this.LBL_Version.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Version.Location = new System.Drawing.Point(332, 12);
            this.LBL_Version.Name = "LBL_Version";
            this.LBL_Version.Size = new System.Drawing.Size(197, 29);
            this.LBL_Version.TabIndex = 12;
            this.LBL_Version.Text = "Unknown version";
            this.LBL_Version.Click += new System.EventHandler(this.LBL_Version_Click);
            // 
            // GB_OnboardLogging
            // 
            this.GB_OnboardLogging.Controls.Add(this.BTN_DeleteRecords);
            this.GB_OnboardLogging.Controls.Add(this.BTN_Replay_Files);
            this.GB_OnboardLogging.Controls.Add(this.logProgressBar);
            this.GB_OnboardLogging.Controls.Add(this.BTN_Recording);
            this.GB_OnboardLogging.Controls.Add(this.BTN_DownloadRecords);
            this.GB_OnboardLogging.Controls.Add(this.LBL_LoggingStatus);
            this.GB_OnboardLogging.Enabled = false;
            this.GB_OnboardLogging.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_OnboardLogging.Location = new System.Drawing.Point(409, 55);
            this.GB_OnboardLogging.Name = "GB_OnboardLogging";
            this.GB_OnboardLogging.Size = new System.Drawing.Size(384, 93);
            this.GB_OnboardLogging.TabIndex = 15;
            this.GB_OnboardLogging.TabStop = false;
            this.GB_OnboardLogging.Text = "Onboard Logging";
            this.GB_OnboardLogging.Enter += new System.EventHandler(this.GB_OnboardLogging_Enter);
            this.GB_OnboardLogging.MouseHover += new System.EventHandler(this.GB_OnboardLogging_MouseHover);
            // 
            // BTN_DeleteRecords
            // 
            this.BTN_DeleteRecords.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BTN_DeleteRecords.Image = Dashboard.Properties.Resources.Delete_Icon_32;
            this.BTN_DeleteRecords.Location = new System.Drawing.Point(155, 27);
            this.BTN_DeleteRecords.Name = "BTN_DeleteRecords";
            this.BTN_DeleteRecords.Size = new System.Drawing.Size(50, 50);
            this.BTN_DeleteRecords.TabIndex = 15;
            this.TT_Logging.SetToolTip(this.BTN_DeleteRecords, "Clear all event data.");
            this.BTN_DeleteRecords.UseVisualStyleBackColor = true;
            this.BTN_DeleteRecords.Click += new System.EventHandler(this.BTN_DeleteRecords_Click);
            // 
            // BTN_Recording
            // 
            this.BTN_Recording.BackColor = System.Drawing.Color.DimGray;
            this.BTN_Recording.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BTN_Recording.ForeColor = System.Drawing.Color.White;
            this.BTN_Recording.Location = new System.Drawing.Point(5, 27);
            this.BTN_Recording.Name = "BTN_Recording";
            this.BTN_Recording.Size = new System.Drawing.Size(50, 50);
            this.BTN_Recording.TabIndex = 16;
            this.TT_Logging.SetToolTip(this.BTN_Recording, "Enable/disable logging. Always enabled for elite readers.");
            this.BTN_Recording.UseVisualStyleBackColor = false;
            this.BTN_Recording.Click += new System.EventHandler(this.BTN_Recording_Click);
            // 
            // BTN_DownloadRecords
            // 
            this.BTN_DownloadRecords.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BTN_DownloadRecords.Image = Dashboard.Properties.Resources.download_32;
            this.BTN_DownloadRecords.Location = new System.Drawing.Point(55, 27);
            this.BTN_DownloadRecords.Name = "BTN_DownloadRecords";
            this.BTN_DownloadRecords.Size = new System.Drawing.Size(50, 50);
            this.BTN_DownloadRecords.TabIndex = 14;
            this.TT_Logging.SetToolTip(this.BTN_DownloadRecords, "Download files to computer.");
            this.BTN_DownloadRecords.UseVisualStyleBackColor = true;
            this.BTN_DownloadRecords.Click += new System.EventHandler(this.BTN_DownloadRecords_Click);
            // 
            // LBL_LoggingStatus
            // 
            this.LBL_LoggingStatus.BackColor = System.Drawing.SystemColors.Control;
            this.LBL_LoggingStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_LoggingStatus.Location = new System.Drawing.Point(10, 30);
            this.LBL_LoggingStatus.Name = "LBL_LoggingStatus";
            this.LBL_LoggingStatus.Size = new System.Drawing.Size(368, 43);
            this.LBL_LoggingStatus.TabIndex = 18;
            this.LBL_LoggingStatus.Text = "Upgrade firmware to enable logging.";
            this.LBL_LoggingStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LBL_LoggingStatus.Visible = false;
            // 
            // RB_Normal
            // 
            this.RB_Normal.AutoSize = true;
            this.RB_Normal.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_Normal.Location = new System.Drawing.Point(19, 30);
            this.RB_Normal.Name = "RB_Normal";
            this.RB_Normal.Size = new System.Drawing.Size(93, 21);
            this.RB_Normal.TabIndex = 19;
            this.RB_Normal.Text = "Streaming";
            this.TT_Logging.SetToolTip(this.RB_Normal, "Continuously generate tag strings while a tag is seen.");
            this.RB_Normal.UseVisualStyleBackColor = false;
            this.RB_Normal.Click += new System.EventHandler(this.RB_Normal_Click);
            // 
            // RB_FS
            // 
            this.RB_FS.AutoSize = true;
            this.RB_FS.Checked = true;
            this.RB_FS.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_FS.Location = new System.Drawing.Point(158, 30);
            this.RB_FS.Name = "RB_FS";
            this.RB_FS.Size = new System.Drawing.Size(46, 21);
            this.RB_FS.TabIndex = 17;
            this.RB_FS.TabStop = true;
            this.RB_FS.Text = "FS";
            this.TT_Logging.SetToolTip(this.RB_FS, "Generate only a First Seen (FS) record for each tag seen. It is suggested to use this mode while logging is enabled.");
            this.RB_FS.UseVisualStyleBackColor = false;
            this.RB_FS.Click += new System.EventHandler(this.RB_FS_Click);
            // 
            // RB_FSLS
            // 
            this.RB_FSLS.AutoSize = true;
            this.RB_FSLS.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_FSLS.Location = new System.Drawing.Point(250, 30);
            this.RB_FSLS.Name = "RB_FSLS";
            this.RB_FSLS.Size = new System.Drawing.Size(67, 21);
            this.RB_FSLS.TabIndex = 16;
            this.RB_FSLS.Text = "FS/LS";
            this.TT_Logging.SetToolTip(this.RB_FSLS, "Generate only a First Seen (FS) and Last Seen (LS) record for each tag seen.");
            this.RB_FSLS.UseVisualStyleBackColor = true;
            this.RB_FSLS.Visible = false;
            this.RB_FSLS.Click += new System.EventHandler(this.RB_FSLS_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(625, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(123, 29);
            this.label1.TabIndex = 17;
            this.label1.Text = "SN: --------";
            this.TT_Logging.SetToolTip(this.label1, "Right click to set");
            this.label1.Visible = false;
            // 
            // GB_MessageMode
            // 
            this.GB_MessageMode.Controls.Add(this.RB_Normal);
            this.GB_MessageMode.Controls.Add(this.RB_FSLS);
            this.GB_MessageMode.Controls.Add(this.RB_FS);
            this.GB_MessageMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_MessageMode.Location = new System.Drawing.Point(36, 115);
            this.GB_MessageMode.Name = "GB_MessageMode";
            this.GB_MessageMode.Size = new System.Drawing.Size(353, 61);
            this.GB_MessageMode.TabIndex = 16;
            this.GB_MessageMode.TabStop = false;
            this.GB_MessageMode.Text = "Operational Mode";
            this.GB_MessageMode.Visible = false;
            // 
            // logProgressBar
            // 
            this.logProgressBar.BackColor = System.Drawing.Color.White;
            this.logProgressBar.Location = new System.Drawing.Point(208, 27);
            this.logProgressBar.Maximum = 100;
            this.logProgressBar.Minimum = 0;
            this.logProgressBar.Name = "logProgressBar";
            this.logProgressBar.ProgressBarColor = System.Drawing.Color.LightGreen;
            this.logProgressBar.ProgressBarText = "";
            this.logProgressBar.Size = new System.Drawing.Size(170, 50);
            this.logProgressBar.TabIndex = 17;
            this.logProgressBar.Value = 0;
            this.logProgressBar.Click += new System.EventHandler(this.logProgressBar_Click);
            // 
            // ReaderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.GB_OnboardLogging);
            this.Controls.Add(this.GB_MessageMode);
            this.Controls.Add(this.LBL_Version);
            this.Controls.Add(this.SS_Buttons);
            this.Controls.Add(this.LBL_ReaderType);
            this.Controls.Add(this.GB_Statistics);
            this.Controls.Add(this.BTN_Connect);
            this.Controls.Add(this.GB_ReaderTime);
            this.Controls.Add(this.CB_Reader);
            this.Name = "ReaderForm";
            this.Size = new System.Drawing.Size(846, 436);
            this.Load += new System.EventHandler(this.ReaderForm_Load);
            this.Enter += new System.EventHandler(this.ReaderForm_Enter);
            this.GB_Statistics.ResumeLayout(false);
            this.GB_Statistics.PerformLayout();
            this.GB_ReaderTime.ResumeLayout(false);
            this.GB_ReaderTime.PerformLayout();
            this.SS_Buttons.ResumeLayout(false);
            this.SS_Buttons.PerformLayout();
            this.GB_OnboardLogging.ResumeLayout(false);
            this.GB_MessageMode.ResumeLayout(false);
            this.GB_MessageMode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Unknown is the starting value and the value Connect resets to; only Lite and Elite
        /// change the menus in the ReaderType setter.
        /// </summary>
        public enum ReaderTypes
        {
            Lite = 0,
            Elite = 1,
            Unknown = 2
        }

        /// <summary>
        /// Signature of recordMessageReceived: one raw, trimmed data-port line.
        /// </summary>
        public delegate void recordMessageDelegate(string message);

        public delegate void replayMessageDelegate(string message);
    }
}
