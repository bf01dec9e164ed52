/*
 * Builds and reads hex-text frames. getLRC turns a string into a two-digit lowercase hex checksum.
 * GetIpxCommand and GetSetDateCmnd append that checksum, checkLRC recomputes it, and GetTag and
 * GetGunTime cut fixed-position fields out of received strings.
 */
using System;

namespace Dashboard
{
    public static class Pelviria
    {
        /// <summary>
        /// Adds the character codes and keeps the last two hex digits, so the result is the sum
        /// modulo 256 in lowercase: "AB" sums to 131, hex "83". A sum below 16, including empty
        /// input, gives a single digit, and Substring throws ArgumentOutOfRangeException.
        /// </summary>
        public static string getLRC(string DataPacket)
        {
            // Calc the checksum
            char[] buff = DataPacket.ToCharArray();
            int intChecksum = 0;
            for (int i = 0; i < DataPacket.Length; i++)
            {
                intChecksum += buff[i];
            }

            // Format hexadecimal checksum 
            string hexSumStr = String.Format("{0:X}", intChecksum);

            // strip off the 10's column. 
            hexSumStr = hexSumStr.Substring(hexSumStr.Length - 2, 2);
            hexSumStr = hexSumStr.ToLower();
            return hexSumStr;
        }

        public static string GetIpxCommand(string commandstring)
        {
            if (commandstring.Length >= 6)
            {
                // The first two characters are left out of the checksum but kept in the result, so
                // "aa1234" gets getLRC("1234") appended. Strings shorter than 6 give an empty
                // string.
                return commandstring + getLRC(commandstring.Substring(2, commandstring.Length - 2));
            }
            return string.Empty;
        }

        public static string GetSetDateCmnd(DateTime dt)
        {
            string day = dt.DayOfWeek.ToString();
            string torun;
            switch (day)
            {
                case "Monday":
                    day = "01";
                    break;
                case "Tuesday":
                    day = "02";
                    break;
                case "Wednesday":
                    day = "03";
                    break;
                case "Thursday":
                    day = "04";
                    break;
                case "Friday":
                    day = "05";
                    break;
                case "Saturday":
                    day = "06";
                    break;
                case "Sunday":
                    day = "00";
                    break;
            }
            // The checksum covers the body before "ab" is put in front. Weekdays run from "00" for
            // Sunday to "06" for Saturday.
            torun = "000701" + dt.ToString("yyMMdd") + day + dt.ToString("HHmmss");
            string lrc = getLRC(torun);
            torun = "ab" + torun + lrc;
            return torun;
        }

        public static bool isIPXTag(string myStr)
        {
            // The length is tested first, so shorter strings never reach Substring. A true result
            // guarantees the 36 characters that GetTag reads.
            if (myStr.Length > 35 && myStr.Substring(0, 2).Equals("aa"))
                return true;
            else
                return false;
        }

        public static tag_t GetTag(string tag_line)
        {
            tag_t temp = new tag_t();

            // Fixed layout from index 2: reader, 12-character uid, icount, qcount, date, time, ms
            // and lrc. Numeric fields are two hex digits, so "1A" gives 26; text that is not hex
            // throws FormatException.
            temp.reader = Convert.ToInt16(tag_line.Substring(2, 2), 16);
            temp.uid = tag_line.Substring(4, 12);
            temp.icount = Convert.ToInt16(tag_line.Substring(16, 2), 16);
            temp.qcount = Convert.ToInt16(tag_line.Substring(18, 2), 16);
            temp.date = tag_line.Substring(20, 6);
            temp.time = tag_line.Substring(26, 6);
            temp.ms = Convert.ToInt16(tag_line.Substring(32, 2), 16);
            temp.lrc = tag_line.Substring(34, 2);
            return temp;
        }

        public static bool checkLRC(string data, string lrc)
        {
            // The comparison is exact and case-sensitive, and getLRC returns lowercase, so an
            // uppercase lrc never matches.
            string temp_lrc = getLRC(data);
            if (lrc == temp_lrc)
                return true;
            else
                return false;
        }

        public static DateTime GetGunTime(string dateStr)
        {
            // Digits sit at fixed offsets, with 14 and 15 skipped. A field TryParse rejects
            // becomes 0, and a zero month or day makes the constructor throw, which returns
            // DateTime.Now. Two-digit years above 60 gain 1900, others 2000. A string under 24
            // characters throws from Substring to the caller, since these reads are outside the
            // try.
            int y, m, d, h, min, s, ms;
            int.TryParse(dateStr.Substring(8, 2), out y);
            if (y > 60)
                y += 1900;
            else
                y += 2000;
            int.TryParse(dateStr.Substring(10, 2), out m);
            int.TryParse(dateStr.Substring(12, 2), out d);
            int.TryParse(dateStr.Substring(16, 2), out h);
            int.TryParse(dateStr.Substring(18, 2), out min);
            int.TryParse(dateStr.Substring(20, 2), out s);
            try
            {
                // Hex hundredths of a second turned into milliseconds. Example: "32" is 50, giving
                // 500 ms; a pair that is not hex throws and the current time is returned.
                ms = Convert.ToInt16(dateStr.Substring(22, 2), 16) * 10;
                return new DateTime(y, m, d, h, min, s, ms);
            }
            catch
            {
                return DateTime.Now;
            }
        }
    }
}
