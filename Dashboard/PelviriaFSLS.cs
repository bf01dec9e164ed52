using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Dashboard
{
    /// <summary>
    /// First-seen / last-seen marking of stored reads, as the live path marks them: per uid, a gap
    /// of more than 5 seconds starts a new passage, whose first read is FS and whose last read is LS.
    /// </summary>
    public class PelviriaFSLS
    {
        private const double PassageGapSeconds = 5.0;

        public List<tag_t> GetFSLS_FromList(List<tag_t> tag_list)
        {
            List<tag_t> result = new List<tag_t>();
            foreach (var uid_reads in tag_list.GroupBy(u => u.uid))
            {
                List<tag_t> reads = uid_reads.OrderBy(ReadTime).ToList();
                int first = 0;
                for (int i = 1; i <= reads.Count; i++)
                {
                    if (i == reads.Count || (ReadTime(reads[i]) - ReadTime(reads[i - 1])).TotalSeconds > PassageGapSeconds)
                    {
                        result.Add(Marked(reads[first], tag_t.FSLS_Options.FS));
                        result.Add(Marked(reads[i - 1], tag_t.FSLS_Options.LS));
                        first = i;
                    }
                }
            }
            return result.OrderBy(ReadTime).ToList();
        }

        private static DateTime ReadTime(tag_t tag)
        {
            DateTime time;
            DateTime.TryParseExact(tag.date + tag.time, "yyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out time);
            return time.AddMilliseconds(tag.ms * 10);
        }

        private static tag_t Marked(tag_t tag, tag_t.FSLS_Options fsls)
        {
            return new tag_t
            {
                reader = tag.reader, uid = tag.uid, icount = tag.icount, qcount = tag.qcount, date = tag.date,
                time = tag.time, ms = tag.ms, lrc = tag.lrc, comp_datetime = tag.comp_datetime, fsls = fsls
            };
        }
    }
}
