/*
 * Appends exception entries to the one file given at construction, so earlier entries are kept;
 * each entry is a timestamped message line followed by the stack trace.
 */
using System;
using System.IO;

namespace Dashboard
{
    /// <summary>
    /// Appends caught exceptions to the program's log file.
    /// </summary>
    public class Logger
    {
        private string log_file;

        public Logger(string log_file)
        {
            this.log_file = log_file;
        }

        public void LogExceiption(Exception ex)
        {
            try
            {
                // An IOException from this append is swallowed, so a failed write of that kind
                // does not reach the caller.
                File.AppendAllText(log_file, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine);
            }
            catch (IOException)
            {
            }
        }

        public void DeleteLog()
        {
            File.Delete(log_file);
        }
    }
}
