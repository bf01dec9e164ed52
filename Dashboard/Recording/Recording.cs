#region Includes

using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

#endregion

namespace Dashboard.Recording
{
    #region Recording Form class

    public partial class Recording : Form
    {
        #region Variables and Objects

        /// <summary>
        /// The form sends every command through this reader and subscribes to its receive events in
        /// the constructor.
        /// </summary>
        private ReaderForm reader;
        /// <summary>
        /// Holds the last parsed status. It is null until one is passed in or a "0d4b" message
        /// arrives.
        /// </summary>
        private RecordStatus recordStatus = null;

        /// <summary>
        /// Stays null until a replay file is chosen. Replay lines are written only while it is set.
        /// </summary>
        private StreamWriter streamWriter;

        /// <summary>
        /// Set only by BTN_Erase_Click. The clear-records branch acts only while it is true, then
        /// resets it.
        /// </summary>
        private bool erasingData;

        #endregion

        #region Constructor

        /// <summary>
        /// recordStatus may be null. The two handlers are attached here, so messages reach this
        /// form from the start.
        /// </summary>
        public Recording(ReaderForm reader,
                         RecordStatus recordStatus)
        {
            InitializeComponent();

            this.reader = reader;
            this.recordStatus = recordStatus;

            //Create the handlers
            reader.recordMessageReceived +=
                new ReaderForm.recordMessageDelegate(reader_recordMessageReceived);

            reader.replayRecordReceived +=
                 new ReaderForm.replayMessageDelegate(reader_replayRecordReceived);
        }

        #endregion

        #region Functions

        #region Form Functions

        /// <summary>
        /// Shows any status already known, then pauses 200 ms before asking the reader for the main
        /// menu.
        /// </summary>
        private void Recording_Load(object sender, EventArgs e)
        {
            #region Display the known record status

            if (recordStatus != null)
            {
                //Display the current status
                setDisplayRecordsStatus(recordStatus);
            }

            #endregion

            //Give the reader chance to change menu
            Thread.Sleep(200);

            //Get the record status
            reader.TCP_Data.Send("ab00ff0995" + "\r\n");
        }

        /// <summary>
        /// Lets go of the two handlers attached in the constructor, so the reader no longer calls
        /// into the closed form.
        /// </summary>
        private void Recording_FormClosed(object sender, FormClosedEventArgs e)
        {
            reader.recordMessageReceived -=
                new ReaderForm.recordMessageDelegate(reader_recordMessageReceived);

            reader.replayRecordReceived -=
                 new ReaderForm.replayMessageDelegate(reader_replayRecordReceived);
        }

        #endregion

        #region Event Handler Functions

        /// <summary>
        /// Called whenever the form has received a replay message
        /// </summary>
        /// <param name="message"></param>
        void reader_replayRecordReceived(String message)
        {
            // Replay lines that arrive before a file is chosen, or after a cancelled dialog, are
            // dropped.
            if (streamWriter != null)
            {
                streamWriter.WriteLine(message);
            }
        }

        void reader_recordMessageReceived(String message)
        {
            #region Record Status Information Received

            // The message type sits in characters 4 to 7, so a message shorter than 8 characters
            // makes Substring throw ArgumentOutOfRangeException.
            if (message.Substring(4, 4) == "0d4b")
            {
                // Each status message replaces the whole stored status. It is not merged with the
                // old one.
                recordStatus = new RecordStatus(message);

                //If the record status shows that the data is played back
                //and the play back is finished
                if (recordStatus.PlayedRecords >= recordStatus.RecordsRecorded
                    && recordStatus.PlayingBack)
                {
                    //Stop playing back
                    reader.playingBack = false;

                    //Stop playing back
                    reader.TCP_Data.Send("ab00024b010019" + "\r\n");

                    // Each command is followed by a 200 ms pause before the next is sent, here and
                    // in the button handlers.
                    Thread.Sleep(200);

                    //Stop replaying back the data
                    reader.TCP_Data.Send("ab00024b07001f" + "\r\n");

                    #region Close the stream

                    // Closes the file opened in BTN_Replay_Click once the played count reaches the
                    // recorded count; later replay lines are then dropped.
                    if (streamWriter != null)
                    {
                        streamWriter.Close();
                        streamWriter = null;
                    }

                    #endregion

                    Thread.Sleep(200);

                    //Get the record status
                    reader.TCP_Data.Send("ab00ff4bc2" + "\r\n");
                }

                //Update the record status information
                setDisplayRecordsStatus(recordStatus);
            }

            #endregion

            #region Progress bar set size

            // Only shows the bar and sets its maximum to 90. The value is left as it was.
            if (message.Substring(4, 6) == "014bd0")
            {
                //Display
                InvokeFunctions.SetControlVisibility(PB_Progress, true);

                //Default
                InvokeFunctions.SetProgressBarMax(PB_Progress, 90);
            }

            // The value is the hex pair in characters 10 and 11, e.g. "2d" gives 45 of 90. A
            // non-hex pair makes Convert.ToInt16 throw FormatException.
            if (message.Substring(4, 6) == "034bd0")
            {
                //Display
                InvokeFunctions.SetControlVisibility(PB_Progress, true);

                //Default
                InvokeFunctions.SetProgressBarMax(PB_Progress, 90);

                //Set the value
                InvokeFunctions.SetProgressBarValue(PB_Progress,
                                                    Convert.ToInt16(message.Substring(10, 2), 16));
            }

            #endregion

            #region Hide the progress bar

            // Requires erasingData, so a clear message without a confirmed erase does not restart
            // recording. With no status received yet, nothing is known to be playing back.
            if (message.Substring(4, 4) == "0c4b" && //Clear records information
                (recordStatus == null || recordStatus.PlayingBack == false) &&
                erasingData == true)
            {
                //Hide the progress bar
                InvokeFunctions.SetControlVisibility(PB_Progress, false);

                Thread.Sleep(200);

                //Start recording
                reader.TCP_Data.Send(Pelviria.GetIpxCommand("ab00024b0001") + "\r\n");

                Thread.Sleep(200);

                //Update the record status information
                reader.TCP_Data.Send("ab00ff4bc2" + "\r\n");

                //Stop erasing data
                erasingData = false;
            }

            #endregion

            #region Message mode

            // The mode is the single hex digit at index 9, e.g. "3" shows "event".
            if (message.Substring(4, 4) == "0209") //Message mode information
            {
                //Get the value
                Int16 messageMode = Convert.ToInt16(message.Substring(9, 1), 16);

                // Modes 6 to 15 match no case and leave the label empty.
                String labelValue = String.Empty;

                switch (messageMode)
                {
                    case 0: { labelValue = "normal"; break; }
                    case 1: { labelValue = "trigger1"; break; }
                    case 2: { labelValue = "trigger2"; break; }
                    case 3: { labelValue = "event"; break; }
                    case 4: { labelValue = "event2"; break; }
                    case 5: { labelValue = "first/last"; break; }
                }

                InvokeFunctions.SetLabelText(LBL_MessageModeValue,
                                             labelValue);
            }

            #endregion
        }

        /// <summary>
        /// Displays the RecordStatus class
        /// </summary>
        /// <param name="recordStatus"></param>
        private void setDisplayRecordsStatus(RecordStatus recordStatus)
        {
            // All updates go through InvokeFunctions, because this runs both from Load and from
            // the receive handler.
            InvokeFunctions.SetLabelText(LBL_TotalRecordsCount,
                                         recordStatus.TotalNumRecords.ToString());

            InvokeFunctions.SetLabelText(LBL_RecordedRecordsCount,
                                         recordStatus.RecordsRecorded.ToString());

            // Free space is total minus recorded, e.g. 1000 - 250 = 750.
            InvokeFunctions.SetLabelText(LBL_FreeSpaceCount,
                                         (recordStatus.TotalNumRecords -
                                          recordStatus.RecordsRecorded).ToString());

            InvokeFunctions.SetLabelText(LBL_DeletedRecordsCount,
                                         recordStatus.ErasedRecords.ToString());

            InvokeFunctions.SetLabelText(LBL_PlayedRecordsCount,
                                         recordStatus.PlayedRecords.ToString());

            InvokeFunctions.SetLabelText(LBL_RecordingValue,
                                         recordStatus.Recording.ToString());

            InvokeFunctions.SetLabelText(LBL_PlayingBackValue,
                                         recordStatus.PlayingBack.ToString());

            //Set the usage of the progress bar
            if (recordStatus.PlayingBack == true)
            {
                //Show the progress bar
                InvokeFunctions.SetControlVisibility(PB_Progress, true);

                // The maximum is the recorded count and the value is the played count, e.g. 120 of
                // 400 fills 30 %.
                InvokeFunctions.SetProgressBarMax(PB_Progress,
                                                  recordStatus.RecordsRecorded);

                InvokeFunctions.SetProgressBarValue(PB_Progress,
                                                    recordStatus.PlayedRecords);
            }
            else
            {
                //Hide the progress bar
                InvokeFunctions.SetControlVisibility(PB_Progress, false);
            }
        }

        #endregion

        #region Button Functions

        /// <summary>
        /// Nothing is opened or sent if the dialog is cancelled. The file is created before any
        /// playback command goes out.
        /// </summary>
        private void BTN_Replay_Click(object sender, EventArgs e)
        {
            #region Get a save path

            //Ask for a place to put the file
            SaveFileDialog saveFileDialog_NameFile = new SaveFileDialog();

            //Ask
            if (saveFileDialog_NameFile.ShowDialog() == DialogResult.OK)
            {
                //Close the file of an earlier replay, then create the stream
                if (streamWriter != null)
                {
                    streamWriter.Close();
                }
                streamWriter = new StreamWriter(saveFileDialog_NameFile.FileName);

                //Start playing back
                reader.playingBack = true;

                //Start playing back
                reader.TCP_Data.Send("ab00014b02b9" + "\r\n");

                Thread.Sleep(200);

                //Start replaying back the data
                reader.TCP_Data.Send("ab00034b07010586" + "\r\n");

                Thread.Sleep(200);

                //Replay data
                reader.TCP_Data.Send("ab00024b01011a" + "\r\n");

                Thread.Sleep(200);

                //Get the record status
                reader.TCP_Data.Send("ab00ff4bc2" + "\r\n");
            }

            #endregion
        }

        /// <summary>
        /// Only asks for status. The labels change when the "0d4b" reply arrives.
        /// </summary>
        private void BTN_Update_Click(object sender, EventArgs e)
        {
            //Get the record status
            reader.TCP_Data.Send("ab00ff4bc2" + "\r\n");
        }

        /// <summary>
        /// Start recording, refresh status, set the IPX-server ident, then return to the main menu,
        /// with 200 ms between each step.
        /// </summary>
        private void BTN_RecordingStart_Click(object sender, EventArgs e)
        {
            //Start recording
            reader.TCP_Data.Send(Pelviria.GetIpxCommand("ab00024b0001") + "\r\n");

            Thread.Sleep(200);

            //Get the record status
            reader.TCP_Data.Send("ab00ff4bc2" + "\r\n");

            Thread.Sleep(200);

            //Set IPX-server ident
            reader.TCP_Data.Send("ab000309050a0789" + "\r\n");

            Thread.Sleep(200);

            //Get the main menu
            reader.TCP_Data.Send("ab00ff0995" + "\r\n");
        }

        private void BTN_RecordingStop_Click(object sender, EventArgs e)
        {
            //Stop recording
            reader.TCP_Data.Send(Pelviria.GetIpxCommand("ab00024b0000") + "\r\n");

            Thread.Sleep(200);

            //Make sure that the record status will be updated
            reader.TCP_Data.Send("ab00ff4bc2" + "\r\n");

            Thread.Sleep(200);

            reader.TCP_Data.Send("ab00030900010754" + "\r\n");

            Thread.Sleep(200);

            //Get the main menu
            reader.TCP_Data.Send("ab00ff0995" + "\r\n");
        }

        /// <summary>
        /// Recording and playback are stopped before the erase command. Nothing is sent if the user
        /// answers No.
        /// </summary>
        private void BTN_Erase_Click(object sender, EventArgs e)
        {
            #region Ask for confirmation

            DialogResult result = MessageBox.Show("All data will be lost! Are you sure?",
                                                  "Confirm format operation",
                                                  MessageBoxButtons.YesNo);

            #endregion

            // erasingData is set after the erase command, so the "0c4b" reply restarts recording
            // and hides the progress bar.
            if (result == DialogResult.Yes)
            {
                //Stop recording
                reader.TCP_Data.Send("ab00024b000018" + "\r\n");

                Thread.Sleep(200);

                //Stop playing back
                reader.TCP_Data.Send("ab00024b010019" + "\r\n");

                Thread.Sleep(200);

                //Erase data
                reader.TCP_Data.Send("ab00014bd0eb" + "\r\n");

                //Indicate erasing data
                erasingData = true;
            }
        }

        #endregion

        #endregion
    }

    #endregion
}
