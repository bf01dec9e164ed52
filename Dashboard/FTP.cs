using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace Dashboard
{
    public class FTP
    {
        /// <summary>
        /// Milliseconds set as each request's Timeout. Send_File never sets it, so its requests
        /// keep the FtpWebRequest default.
        /// </summary>
        public int RequestTimeout = 10000;
        /// <summary>
        /// host_path and local_filepath are read only by the parameterless Get_Binary_File and
        /// Send_Binary_File; the other methods take paths as arguments.
        /// </summary>
        public string host_path;
        public string local_filepath;
        /// <summary>
        /// Read by the parameterless Get_Binary_File and Send_Binary_File, and by every entry of
        /// Get_Binary_Files.
        /// </summary>
        public NetworkCredential network_credential;

        /// <summary>
        /// Backing fields of the events below. A null field means no handler, and each raise site
        /// checks for null before calling.
        /// </summary>
        private GotFileLengthDelegate gotFileLength;

        private BinaryReadStepDelegate binaryReadStep;

        private ErrorReceivedDelegate errorReceived;

        private TransferCompleteDelegate transferComplete;

        private BinaryWriteStepDelegate binaryWriteStep;

        /// <summary>
        /// Downloads a remote file as text: StreamReader reads the whole reply into one string and
        /// StreamWriter writes it out, so the bytes pass through text decoding and encoding. Any
        /// exception is logged and gives false; success gives true. No events are raised.
        /// </summary>
        public bool Get_File(string host_path, string local_filepath, NetworkCredential network_credential)
        {
            StreamReader streamReader = null;
            StreamWriter streamWriter = null;
            FtpWebResponse ftpWebResponse = null;
            try
            {
                FtpWebRequest ftpWebRequest = (FtpWebRequest) WebRequest.Create("ftp://" + host_path);
                ftpWebRequest.Method = "RETR";
                ftpWebRequest.Credentials = network_credential;
                ftpWebRequest.Timeout = RequestTimeout;
                ftpWebResponse = (FtpWebResponse) ftpWebRequest.GetResponse();
                var responseStream = ftpWebResponse.GetResponseStream();
                streamReader = new StreamReader(responseStream);
                // StreamWriter creates local_filepath or overwrites an existing file.
                streamWriter = new StreamWriter(local_filepath);
                streamWriter.Write(streamReader.ReadToEnd());
                // On success everything is closed here. The catch repeats the closes only for
                // objects already created, because a failure can come before any of them exists.
                streamWriter.Close();
                streamReader.Close();
                ftpWebResponse.Close();
            }
            catch (Exception ex)
            {
                if (streamWriter != null)
                {
                    streamWriter.Close();
                }
                if (streamReader != null)
                {
                    streamReader.Close();
                }
                if (ftpWebResponse != null)
                {
                    ftpWebResponse.Close();
                }
                ExceptionLogger.logger.LogExceiption(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Binary download without progress: SIZE gives the length, then RETR fills the local file
        /// with exactly that many bytes in a single read. A failure is only logged and returns
        /// false, with no ErrorReceived or TransferComplete(false). Success raises
        /// TransferComplete(true) before returning true.
        /// </summary>
        public bool Get_Binary_File(string host_path, string local_filepath, NetworkCredential network_credential)
        {
            try
            {
                var ftpWebRequest = (FtpWebRequest) WebRequest.Create("ftp://" + host_path);
                ftpWebRequest.Method = "SIZE";
                ftpWebRequest.Timeout = RequestTimeout;
                ftpWebRequest.Credentials = network_credential;
                ftpWebRequest.KeepAlive = false;
                ftpWebRequest.Proxy = null;
                // ContentLength of the SIZE reply is the remote file's size in bytes and sets the
                // size of the later read.
                long contentLength = ftpWebRequest.GetResponse().ContentLength;
                ftpWebRequest.GetResponse().Close();
                // A request that has been sent cannot switch to another command, so RETR goes out
                // on a new request.
                ftpWebRequest = (FtpWebRequest)WebRequest.Create("ftp://" + host_path);
                ftpWebRequest.Method = "RETR";
                ftpWebRequest.Credentials = network_credential;
                ftpWebRequest.Timeout = RequestTimeout;
                // The reply, its reader and the file are closed when a read or write fails too.
                using (var ftpWebResponse = (FtpWebResponse) ftpWebRequest.GetResponse())
                using (var binaryReader = new BinaryReader(ftpWebResponse.GetResponseStream()))
                using (var fileStream = new FileStream(local_filepath, FileMode.Create))
                {
                    // The whole file is held in one array of contentLength bytes. If the stream
                    // ends early, ReadBytes returns fewer bytes and Write throws
                    // ArgumentException, which the catch turns into false.
                    fileStream.Write(binaryReader.ReadBytes((int) contentLength), 0, (int) contentLength);
                }
                if (transferComplete != null)
                {
                    transferComplete(true);
                }
            }
            catch (Exception excp)
            {
                ExceptionLogger.logger.LogExceiption(excp);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Subscription without locks: the accessor reads the current delegate and builds the
        /// combined or reduced one. CompareExchange stores it only if the field still holds what
        /// was read; otherwise the loop retries with the newer value, so no concurrent add or
        /// remove is lost. The other events repeat this pattern. GotFileLength carries the total
        /// length and a label before a chunked transfer starts.
        /// </summary>
        public event GotFileLengthDelegate GotFileLength
        {
            add
            {
                GotFileLengthDelegate gotFileLengthDelegate = gotFileLength;
                GotFileLengthDelegate gotFileLengthDelegate2;
                do
                {
                    gotFileLengthDelegate2 = gotFileLengthDelegate;
                    var value2 =
                        (GotFileLengthDelegate) Delegate.Combine(gotFileLengthDelegate2, value);
                    // CompareExchange returns the value it found. When that equals the snapshot,
                    // the swap took effect and the loop ends.
                    gotFileLengthDelegate = Interlocked.CompareExchange(ref gotFileLength, value2, gotFileLengthDelegate2);
                } while (gotFileLengthDelegate != gotFileLengthDelegate2);
            }
            remove
            {
                GotFileLengthDelegate gotFileLengthDelegate = gotFileLength;
                GotFileLengthDelegate gotFileLengthDelegate2;
                do
                {
                    gotFileLengthDelegate2 = gotFileLengthDelegate;
                    var value2 =
                        (GotFileLengthDelegate) Delegate.Remove(gotFileLengthDelegate2, value);
                    gotFileLengthDelegate = Interlocked.CompareExchange(ref gotFileLength, value2, gotFileLengthDelegate2);
                } while (gotFileLengthDelegate != gotFileLengthDelegate2);
            }
        }

        /// <summary>
        /// Reports the running byte total after each 1024-byte chunk, or the shorter last chunk, of
        /// the chunked downloads.
        /// </summary>
        public event BinaryReadStepDelegate BinaryReadStep
        {
            add
            {
                BinaryReadStepDelegate binaryReadStepDelegate = binaryReadStep;
                BinaryReadStepDelegate binaryReadStepDelegate2;
                do
                {
                    binaryReadStepDelegate2 = binaryReadStepDelegate;
                    var value2 =
                        (BinaryReadStepDelegate) Delegate.Combine(binaryReadStepDelegate2, value);
                    binaryReadStepDelegate = Interlocked.CompareExchange(ref binaryReadStep, value2, binaryReadStepDelegate2);
                } while (binaryReadStepDelegate != binaryReadStepDelegate2);
            }
            remove
            {
                BinaryReadStepDelegate binaryReadStepDelegate = binaryReadStep;
                BinaryReadStepDelegate binaryReadStepDelegate2;
                do
                {
                    binaryReadStepDelegate2 = binaryReadStepDelegate;
                    var value2 =
                        (BinaryReadStepDelegate) Delegate.Remove(binaryReadStepDelegate2, value);
                    binaryReadStepDelegate = Interlocked.CompareExchange(ref binaryReadStep, value2, binaryReadStepDelegate2);
                } while (binaryReadStepDelegate != binaryReadStepDelegate2);
            }
        }

        /// <summary>
        /// Carries the exception message when a chunked download or Send_Binary_File fails.
        /// Get_File, Get_Web_TextFile and the parameterized Get_Binary_File do not raise it.
        /// </summary>
        public event ErrorReceivedDelegate ErrorReceived
        {
            add
            {
                ErrorReceivedDelegate errorReceivedDelegate = errorReceived;
                ErrorReceivedDelegate errorReceivedDelegate2;
                do
                {
                    errorReceivedDelegate2 = errorReceivedDelegate;
                    var value2 =
                        (ErrorReceivedDelegate) Delegate.Combine(errorReceivedDelegate2, value);
                    errorReceivedDelegate = Interlocked.CompareExchange(ref errorReceived, value2, errorReceivedDelegate2);
                } while (errorReceivedDelegate != errorReceivedDelegate2);
            }
            remove
            {
                ErrorReceivedDelegate errorReceivedDelegate = errorReceived;
                ErrorReceivedDelegate errorReceivedDelegate2;
                do
                {
                    errorReceivedDelegate2 = errorReceivedDelegate;
                    var value2 =
                        (ErrorReceivedDelegate) Delegate.Remove(errorReceivedDelegate2, value);
                    errorReceivedDelegate = Interlocked.CompareExchange(ref errorReceived, value2, errorReceivedDelegate2);
                } while (errorReceivedDelegate != errorReceivedDelegate2);
            }
        }

        /// <summary>
        /// True after a successful transfer, false after a failed chunked one. In Get_Binary_Files,
        /// whether a handler exists also decides if a failure ends the batch.
        /// </summary>
        public event TransferCompleteDelegate TransferComplete
        {
            add
            {
                TransferCompleteDelegate transferCompleteDelegate = transferComplete;
                TransferCompleteDelegate transferCompleteDelegate2;
                do
                {
                    transferCompleteDelegate2 = transferCompleteDelegate;
                    var value2 =
                        (TransferCompleteDelegate) Delegate.Combine(transferCompleteDelegate2, value);
                    transferCompleteDelegate = Interlocked.CompareExchange(ref transferComplete, value2, transferCompleteDelegate2);
                } while (transferCompleteDelegate != transferCompleteDelegate2);
            }
            remove
            {
                TransferCompleteDelegate transferCompleteDelegate = transferComplete;
                TransferCompleteDelegate transferCompleteDelegate2;
                do
                {
                    transferCompleteDelegate2 = transferCompleteDelegate;
                    var value2 =
                        (TransferCompleteDelegate) Delegate.Remove(transferCompleteDelegate2, value);
                    transferCompleteDelegate = Interlocked.CompareExchange(ref transferComplete, value2, transferCompleteDelegate2);
                } while (transferCompleteDelegate != transferCompleteDelegate2);
            }
        }

        /// <summary>
        /// Reports the running total of bytes sent after each chunk of Send_Binary_File.
        /// </summary>
        public event BinaryWriteStepDelegate BinaryWriteStep
        {
            add
            {
                BinaryWriteStepDelegate binaryWriteStepDelegate = binaryWriteStep;
                BinaryWriteStepDelegate binaryWriteStepDelegate2;
                do
                {
                    binaryWriteStepDelegate2 = binaryWriteStepDelegate;
                    var value2 =
                        (BinaryWriteStepDelegate) Delegate.Combine(binaryWriteStepDelegate2, value);
                    binaryWriteStepDelegate = Interlocked.CompareExchange(ref binaryWriteStep, value2, binaryWriteStepDelegate2);
                } while (binaryWriteStepDelegate != binaryWriteStepDelegate2);
            }
            remove
            {
                BinaryWriteStepDelegate binaryWriteStepDelegate = binaryWriteStep;
                BinaryWriteStepDelegate binaryWriteStepDelegate2;
                do
                {
                    binaryWriteStepDelegate2 = binaryWriteStepDelegate;
                    var value2 =
                        (BinaryWriteStepDelegate) Delegate.Remove(binaryWriteStepDelegate2, value);
                    binaryWriteStepDelegate = Interlocked.CompareExchange(ref binaryWriteStep, value2, binaryWriteStepDelegate2);
                } while (binaryWriteStepDelegate != binaryWriteStepDelegate2);
            }
        }

        /// <summary>
        /// Chunked binary download from host_path into local_filepath using the fields, with
        /// progress events. Errors are logged, passed to ErrorReceived and end with
        /// TransferComplete(false). Nothing is returned, so callers learn the outcome only from the
        /// events.
        /// </summary>
        public void Get_Binary_File()
        {
            try
            {
                var ftpWebRequest = (FtpWebRequest) WebRequest.Create("ftp://" + host_path);
                ftpWebRequest.Method = "SIZE";
                ftpWebRequest.Timeout = RequestTimeout;
                ftpWebRequest.Credentials = network_credential;
                ftpWebRequest.KeepAlive = true;
                ftpWebRequest.Proxy = null;
                var ftpWebResponse = (FtpWebResponse) ftpWebRequest.GetResponse();
                var contentLength = ftpWebResponse.ContentLength;
                ftpWebRequest.GetResponse().Close();
                if (gotFileLength != null)
                {
                    // The label uses the text after the last backslash: C:\data\a.bin gives
                    // "Downloading a.bin". A path with no backslash is used whole.
                    gotFileLength(contentLength, "Downloading " + local_filepath.Split('\\')[local_filepath.Split('\\').Length - 1]);
                }
                // The SIZE request and its reply are released before RETR starts.
                ftpWebRequest.Abort();
                ftpWebResponse.Close();
                ftpWebRequest = (FtpWebRequest) WebRequest.Create("ftp://" + host_path);
                ftpWebRequest.Method = "RETR";
                ftpWebRequest.Credentials = network_credential;
                ftpWebRequest.Timeout = RequestTimeout;
                // The reply, its reader and the file are closed when a read or write fails too.
                using (ftpWebResponse = (FtpWebResponse) ftpWebRequest.GetResponse())
                using (var binaryReader = new BinaryReader(ftpWebResponse.GetResponseStream()))
                using (var fileStream = new FileStream(local_filepath, FileMode.Create))
                {
                    long bytesRead = 0L;
                    var chunkSize = 1024;
                    // A contentLength of zero or below skips the loop and leaves an empty local
                    // file, since FileMode.Create has already truncated it.
                    while (bytesRead < contentLength)
                    {
                        // Only the last chunk shrinks, to the remaining count, so the read never
                        // asks past the reported length.
                        if (contentLength - bytesRead < chunkSize)
                        {
                            chunkSize = (int) (contentLength - bytesRead);
                        }
                        // At end of stream ReadBytes returns a shorter array. Writing chunkSize
                        // bytes from it then throws ArgumentException, and the catch reports the
                        // failure.
                        fileStream.Write(binaryReader.ReadBytes(chunkSize), 0, chunkSize);
                        // Counts the bytes of this chunk, so the final progress value is
                        // contentLength. Example: for 2500 bytes it reports 1024, 2048, 2500.
                        bytesRead += chunkSize;
                        if (binaryReadStep != null)
                        {
                            binaryReadStep(bytesRead);
                        }
                    }
                }
                // Raised only after the using blocks have closed the file.
                if (transferComplete != null)
                {
                    transferComplete(true);
                }
            }
            catch (Exception ex)
            {
                // An exception thrown by a handler inside the try, such as a progress handler,
                // also lands here and is reported as a failed transfer.
                ExceptionLogger.logger.LogExceiption(ex);
                if (errorReceived != null)
                {
                    errorReceived(ex.Message);
                }
                if (transferComplete != null)
                {
                    transferComplete(false);
                }
            }
        }

        /// <summary>
        /// Downloads each FtpDownloadFiles entry in list order with the same SIZE-then-chunked-RETR
        /// steps. It raises GotFileLength and BinaryReadStep for each file and uses
        /// network_credential for all of them. The argument must be a List&lt;FtpDownloadFiles&gt;;
        /// any other type throws InvalidCastException out of the method.
        /// </summary>
        public void Get_Binary_Files(object download_files_list)
        {
            using (var enumerator = ((List<FtpDownloadFiles>) download_files_list).GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var current = enumerator.Current;
                    try
                    {
                        var ftpWebRequest = (FtpWebRequest) WebRequest.Create("ftp://" + current.ReomoteFile);
                        ftpWebRequest.Method = "SIZE";
                        ftpWebRequest.Timeout = RequestTimeout;
                        ftpWebRequest.Credentials = network_credential;
                        ftpWebRequest.KeepAlive = true;
                        ftpWebRequest.Proxy = null;
                        var ftpWebResponse = (FtpWebResponse) ftpWebRequest.GetResponse();
                        var contentLength = ftpWebResponse.ContentLength;
                        ftpWebRequest.GetResponse().Close();
                        if (gotFileLength != null)
                        {
                            gotFileLength(contentLength,
                                "Downloading " + current.LocalFile.Split('\\')[current.LocalFile.Split('\\').Length - 1]);
                        }
                        ftpWebRequest.Abort();
                        ftpWebResponse.Close();
                        ftpWebRequest = (FtpWebRequest) WebRequest.Create("ftp://" + current.ReomoteFile);
                        ftpWebRequest.Method = "RETR";
                        ftpWebRequest.Credentials = network_credential;
                        ftpWebRequest.Timeout = RequestTimeout;
                        // The reply, its reader and the file are closed when a read or write fails too.
                        using (ftpWebResponse = (FtpWebResponse) ftpWebRequest.GetResponse())
                        using (var binaryReader = new BinaryReader(ftpWebResponse.GetResponseStream()))
                        using (var fileStream = new FileStream(current.LocalFile, FileMode.Create))
                        {
                            long bytesRead = 0L;
                            var chunkSize = 1024;
                            // Progress starts again from zero for each file, after that file's
                            // GotFileLength.
                            while (bytesRead < contentLength)
                            {
                                if (contentLength - bytesRead < chunkSize)
                                {
                                    chunkSize = (int) (contentLength - bytesRead);
                                }
                                fileStream.Write(binaryReader.ReadBytes(chunkSize), 0, chunkSize);
                                bytesRead += chunkSize;
                                if (binaryReadStep != null)
                                {
                                    binaryReadStep(bytesRead);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ExceptionLogger.logger.LogExceiption(ex);
                        if (errorReceived != null)
                        {
                            errorReceived(ex.Message);
                        }
                        // With a TransferComplete handler, the first failure raises false and ends
                        // the whole batch. With no handler, the failing entry is skipped and the
                        // loop moves to the next one.
                        if (transferComplete != null)
                        {
                            transferComplete(false);
                            return;
                        }
                    }
                }
            }
            // Reached when the batch was not stopped by a failure.
            if (transferComplete != null)
            {
                // Raised once for the whole batch after the last entry; an empty list raises it at
                // once.
                transferComplete(true);
            }
        }

        /// <summary>
        /// Reads a remote text file into a string, joining lines with "\n": a reply "a\r\nb\r\n"
        /// yields "a\nb", with no trailing newline. WebException and ObjectDisposedException are
        /// dropped without logging; other exceptions are logged. In every case the text read so
        /// far, or an empty string, is returned.
        /// </summary>
        public string Get_Web_TextFile(string host, NetworkCredential network_credential)
        {
            var result = string.Empty;
            try
            {
                var ftpWebRequest = (FtpWebRequest) WebRequest.Create("ftp://" + host);
                ftpWebRequest.Method = "RETR";
                ftpWebRequest.Credentials = network_credential;
                ftpWebRequest.Timeout = RequestTimeout;
                // The reply and its reader are closed when a read fails too.
                using (var ftpWebResponse = (FtpWebResponse) ftpWebRequest.GetResponse())
                using (var streamReader = new StreamReader(ftpWebResponse.GetResponseStream()))
                {
                    while (!streamReader.EndOfStream)
                    {
                        result += streamReader.ReadLine();
                        // The separator is added only when more text follows, so the last line
                        // gets none.
                        if (!streamReader.EndOfStream)
                        {
                            result += "\n";
                        }
                    }
                }
            }
            catch (WebException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            catch (Exception ex)
            {
                ExceptionLogger.logger.LogExceiption(ex);
            }
            return result;
        }

        /// <summary>
        /// Fetches a fixed log file from host with anonymous login. It returns the time parsed from
        /// the last line that holds the marker text, because later matches overwrite earlier ones.
        /// With no match or any failure, the result is DateTime.Now as taken at the start of the
        /// call.
        /// </summary>
        public DateTime Get_Elite_Startup_Time(string host)
        {
            var dateTime = DateTime.Now;
            try
            {
                var ftpWebRequest = (FtpWebRequest) WebRequest.Create("ftp://" + host + "/infod.log");
                ftpWebRequest.Method = "RETR";
                ftpWebRequest.Credentials = new NetworkCredential("anonymous", "anonymous@test.com");
                ftpWebRequest.Timeout = RequestTimeout;
                // The reply and its reader are closed when a read or a short line fails too.
                using (var ftpWebResponse = (FtpWebResponse) ftpWebRequest.GetResponse())
                using (var streamReader = new StreamReader(ftpWebResponse.GetResponseStream()))
                {
                    while (!streamReader.EndOfStream)
                    {
                        var line = streamReader.ReadLine();
                        if (line.Contains("Starting serial ports"))
                        {
                            dateTime = GetStartupTime(line);
                        }
                    }
                }
                return dateTime;
            }
            catch (Exception ex)
            {
                ExceptionLogger.logger.LogExceiption(ex);
                return dateTime;
            }
        }

        /// <summary>
        /// Keeps the first 15 characters and inserts the current year and a space at index 7, so a
        /// prefix shaped "Mmm dd hh:mm:ss" becomes "Mmm dd yyyy hh:mm:ss" before TryParse runs in
        /// the current culture. The year is always the current one. A line shorter than 15
        /// characters makes Remove throw; a result that does not parse returns DateTime.MinValue.
        /// </summary>
        private DateTime GetStartupTime(string starup_str)
        {
            starup_str = starup_str.Remove(15, starup_str.Length - 15);
            starup_str = starup_str.Insert(7, DateTime.Now.Year + " ");
            DateTime result;
            DateTime.TryParse(starup_str, out result);
            return result;
        }

        /// <summary>
        /// Upload with anonymous login: the file's bytes are sent as they are.
        /// Exceptions are not caught here and go to the caller.
        /// </summary>
        public void Send_File(string host, string filepath)
        {
            var ftpWebRequest = (FtpWebRequest) WebRequest.Create("ftp://" + host);
            ftpWebRequest.Method = "STOR";
            ftpWebRequest.Credentials = new NetworkCredential("anonymous", "anonymous@test.com");
            var bytes = File.ReadAllBytes(filepath);
            // ContentLength is set from the array before GetRequestStream opens the data transfer.
            ftpWebRequest.ContentLength = bytes.Length;
            ftpWebRequest.Proxy = null;
            // The request stream is closed when the write fails too.
            using (var requestStream = ftpWebRequest.GetRequestStream())
            {
                requestStream.Write(bytes, 0, bytes.Length);
            }
            // The reply is fetched only after the request stream has closed; it carries the
            // server's final status for the upload.
            var ftpWebResponse = (FtpWebResponse) ftpWebRequest.GetResponse();
            ftpWebResponse.Close();
        }

        /// <summary>
        /// Binary upload of local_filepath to host_path, with GotFileLength, BinaryWriteStep per
        /// chunk and TransferComplete; as in the download, progress adds the real chunk size, so
        /// the last value equals the file length.
        /// </summary>
        public void Send_Binary_File()
        {
            BinaryReader binaryReader = null;
            try
            {
                var ftpWebRequest = (FtpWebRequest) WebRequest.Create("ftp://" + host_path);
                ftpWebRequest.UseBinary = true;
                ftpWebRequest.Method = "STOR";
                ftpWebRequest.Credentials = network_credential;
                ftpWebRequest.Proxy = null;
                ftpWebRequest.Timeout = RequestTimeout;
                // FileMode.Open throws FileNotFoundException for a missing file, and the catch
                // reports it like any other failure.
                var fileStream = new FileStream(local_filepath, FileMode.Open);
                // The reader owns the file stream, so closing the reader, in the try or the catch,
                // closes the file too.
                binaryReader = new BinaryReader(fileStream);
                var length = binaryReader.BaseStream.Length;
                // The request's ContentLength must be set before GetRequestStream is called.
                ftpWebRequest.ContentLength = length;
                if (gotFileLength != null)
                {
                    gotFileLength(length, "Sending file: " + local_filepath.Split('\\')[local_filepath.Split('\\').Length - 1]);
                }
                // The request stream is closed when a read or write fails too.
                using (var requestStream = ftpWebRequest.GetRequestStream())
                {
                    long bytesSent = 0L;
                    int chunkSize = 1024;
                    while (bytesSent < length)
                    {
                        if (length - bytesSent < chunkSize)
                        {
                            chunkSize = (int) (length - bytesSent);
                        }
                        var chunk = binaryReader.ReadBytes(chunkSize);
                        // Writes chunk.Length, the count ReadBytes actually returned, which can be
                        // shorter than chunkSize at end of file.
                        requestStream.Write(chunk, 0, chunk.Length);
                        bytesSent += chunkSize;
                        if (binaryWriteStep != null)
                        {
                            binaryWriteStep(bytesSent);
                        }
                    }
                }
                binaryReader.Close();
                if (transferComplete != null)
                {
                    transferComplete(true);
                }
            }
            catch (Exception excp)
            {
                if (binaryReader != null)
                {
                    binaryReader.Close();
                }
                ExceptionLogger.logger.LogExceiption(excp);
                if (errorReceived != null)
                {
                    errorReceived(excp.Message);
                }
                if (transferComplete != null)
                {
                    transferComplete(false);
                }
            }
        }

        /// <summary>
        /// Handlers receive the cumulative byte count, not the size of the last chunk.
        /// </summary>
        public delegate void BinaryReadStepDelegate(long bytes_read);

        public delegate void BinaryWriteStepDelegate(long bytes_writen);

        public delegate void ErrorReceivedDelegate(string message);

        /// <summary>
        /// file_size is the length in bytes; label_text is a ready-made status string such as
        /// "Downloading a.bin".
        /// </summary>
        public delegate void GotFileLengthDelegate(long file_size, string label_text);

        public delegate void TransferCompleteDelegate(bool transfer_sucsess);
    }
}
