using System;

namespace Dashboard.Recording
{
    /// <summary>
    /// A "0d4b" record status reply: 13 data bytes from index 8, a flags byte (bit 0 recording,
    /// bit 1 playing back), then four 3-byte big-endian counts.
    /// </summary>
    public class RecordStatus
    {
        public bool Recording;
        public bool PlayingBack;
        public int TotalNumRecords;
        public int RecordsRecorded;
        public int ErasedRecords;
        public int PlayedRecords;

        public RecordStatus(string message)
        {
            int flags = Convert.ToInt32(message.Substring(8, 2), 16);
            Recording = (flags & 1) != 0;
            PlayingBack = (flags & 2) != 0;
            TotalNumRecords = Convert.ToInt32(message.Substring(10, 6), 16);
            RecordsRecorded = Convert.ToInt32(message.Substring(16, 6), 16);
            ErasedRecords = Convert.ToInt32(message.Substring(22, 6), 16);
            PlayedRecords = Convert.ToInt32(message.Substring(28, 6), 16);
        }
    }
}
