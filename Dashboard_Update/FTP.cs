using System;
using System.IO;
using System.Windows.Forms;
using System.Net;

namespace Dashboard_Update
{
    class FTP
    {
        public string host_path;
        public string local_filepath;
        public NetworkCredential network_credential;
        /// <summary>
        /// Timeout in milliseconds for both requests of the parameterless Get_Binary_File; the
        /// other methods use a fixed 2000.
        /// </summary>
        public int RequestTimeout = 5000;

        /// <summary>
        /// Downloads host_path as text and writes it to local_filepath, replacing any existing
        /// file; returns false on any exception, such as a failed connection or a missing remote
        /// file, and true otherwise.
        /// </summary>
        public bool Get_File(string host_path, string local_filepath, NetworkCredential network_credential)
        {
            try
            {
                FtpWebRequest ftp_request = (FtpWebRequest)WebRequest.Create("ftp://" + host_path);
                ftp_request.Method = WebRequestMethods.Ftp.DownloadFile;
                ftp_request.Credentials = network_credential;
                ftp_request.Timeout = 2000;

                // The reply, its reader and the file are closed when a read or write fails too.
                using (FtpWebResponse ftp_response = (FtpWebResponse)ftp_request.GetResponse())
                using (StreamReader reader = new StreamReader(ftp_response.GetResponseStream()))
                using (StreamWriter writer = new StreamWriter(local_filepath))
                {
                    // The whole reply is held in memory as one string before it is written, using
                    // StreamWriter's default encoding.
                    writer.Write(reader.ReadToEnd());
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public delegate void GotFileLengthDelegate(long file_size);
        public event GotFileLengthDelegate GotFileLength;

        public delegate void BinaryReadStepDelegate(long bytes_read);
        public event BinaryReadStepDelegate BinaryReadStep;

        public delegate void ErrorReceivedDelegate(string message);
        public event ErrorReceivedDelegate ErrorReceived;

        public delegate void TransferCompleteDelegate(bool transfer_sucsess);
        public event TransferCompleteDelegate TransferComplete;

        /// <summary>
        /// Uses the host_path, local_filepath, network_credential and RequestTimeout fields, not
        /// arguments. Raises GotFileLength once, BinaryReadStep after each chunk, then
        /// TransferComplete(true); an exception instead raises ErrorReceived with its message and
        /// then TransferComplete(false). Handlers run on the calling thread, so UI updates from
        /// them need marshalling.
        /// </summary>
        public void Get_Binary_File()
        {
            try
            {
                FtpWebRequest ftp_request = (FtpWebRequest)WebRequest.Create("ftp://" + host_path);
                ftp_request.Method = WebRequestMethods.Ftp.GetFileSize;
                ftp_request.Timeout = this.RequestTimeout;
                ftp_request.Credentials = this.network_credential;
                ftp_request.KeepAlive = false;
                ftp_request.Proxy = null;
                // The size is taken from the reply's ContentLength and bounds the copy loop below;
                // a new request is created for the download itself.
                long file_size = ftp_request.GetResponse().ContentLength;
                ftp_request.GetResponse().Close();
                if (GotFileLength != null)
                    GotFileLength(file_size);

                ftp_request = (FtpWebRequest)WebRequest.Create("ftp://" + host_path);
                ftp_request.Method = WebRequestMethods.Ftp.DownloadFile;
                ftp_request.Credentials = this.network_credential;
                ftp_request.Timeout = RequestTimeout;
                // The reply, its reader and the file are closed when a read or write fails too.
                using (FtpWebResponse ftp_response = (FtpWebResponse)ftp_request.GetResponse())
                using (BinaryReader reader = new BinaryReader(ftp_response.GetResponseStream()))
                using (FileStream writer = new FileStream(local_filepath, FileMode.Create))
                {
                    long transferred = 0;
                    int read = 1024;
                    // Copies in 1024-byte chunks, with the last chunk cut to the remainder: for a
                    // 2500-byte file the reads are 1024, 1024 and 452, and BinaryReadStep reports
                    // 1024, 2048 and 2500. A size of zero skips the loop and leaves an empty file.
                    while (transferred < file_size)
                    {
                        if ((file_size - transferred) < 1024)
                            read = (int)(file_size - transferred);
                        // If the stream ends early, ReadBytes returns fewer bytes than read and
                        // FileStream.Write throws, which leads to the error events.
                        writer.Write(reader.ReadBytes(read), 0, read);
                        transferred += read;
                        if (BinaryReadStep != null)
                            BinaryReadStep(transferred);
                    }
                }
                if (TransferComplete != null)
                    TransferComplete(true);
            }
            catch (Exception e)
            {
                if (ErrorReceived != null)
                    ErrorReceived(e.Message);
                if (TransferComplete != null)
                    TransferComplete(false);
            }
        }

        /// <summary>
        /// Same two-request download as the parameterless version, but with arguments, a fixed 2000
        /// ms timeout and no events; the file is read with one ReadBytes call of the full reported
        /// size and written at once. Returns false on any exception.
        /// </summary>
        public bool Get_Binary_File(string host_path, string local_filepath, NetworkCredential network_credential)
        {
            try
            {
                FtpWebRequest ftp_request = (FtpWebRequest)WebRequest.Create("ftp://" + host_path);
                ftp_request.Method = WebRequestMethods.Ftp.GetFileSize;
                ftp_request.Timeout = 2000;
                ftp_request.Credentials = network_credential;
                ftp_request.KeepAlive = false;
                ftp_request.Proxy = null;
                long file_size = ftp_request.GetResponse().ContentLength;
                ftp_request.GetResponse().Close();

                ftp_request = (FtpWebRequest)WebRequest.Create("ftp://" + host_path);
                ftp_request.Method = WebRequestMethods.Ftp.DownloadFile;
                ftp_request.Credentials = network_credential;
                ftp_request.Timeout = 2000;
                // The reply, its reader and the file are closed when a read or write fails too.
                using (FtpWebResponse ftp_response = (FtpWebResponse)ftp_request.GetResponse())
                using (BinaryReader reader = new BinaryReader(ftp_response.GetResponseStream()))
                using (FileStream writer = new FileStream(local_filepath, FileMode.Create))
                {
                    writer.Write(reader.ReadBytes((int)file_size), 0, (int)file_size);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the file's lines joined with "\n" and no trailing newline, since ReadLine drops
        /// both \n and \r\n endings. Exceptions are swallowed: the result is empty if the
        /// connection fails, or holds the lines read so far if reading fails midway.
        /// </summary>
        public string Get_Web_TextFile(string host, NetworkCredential network_credential)
        {
            string str_response = string.Empty;
            try
            {
                FtpWebRequest ftp_request = (FtpWebRequest)WebRequest.Create("ftp://" + host);
                ftp_request.Method = WebRequestMethods.Ftp.DownloadFile;
                ftp_request.Credentials = network_credential;
                ftp_request.Timeout = 2000;
                FtpWebResponse ftp_response = (FtpWebResponse)ftp_request.GetResponse();
                Stream response_stream = ftp_response.GetResponseStream();
                StreamReader reader = new StreamReader(response_stream);
                while (!reader.EndOfStream)
                {
                    str_response += reader.ReadLine();
                    if (!reader.EndOfStream)
                        str_response += "\n";
                }

                reader.Close();
                ftp_response.Close();
            }
            catch (Exception)
            {

            }
            return str_response;
        }

        /// <summary>
        /// Reads infod.log at host anonymously and returns the time from the last line containing
        /// "Starting serial ports". If no line matches or anything fails first, the result is the
        /// default DateTime; a failure after a match returns that match's time.
        /// </summary>
        public DateTime Get_Elite_Startup_Time(string host)
        {
            DateTime startup_time = new DateTime();
            try
            {
                FtpWebRequest ftp_request = (FtpWebRequest)WebRequest.Create("ftp://" + host + "/infod.log");
                ftp_request.Method = WebRequestMethods.Ftp.DownloadFile;
                ftp_request.Credentials = new NetworkCredential("anonymous", "anonymous@test.com");
                ftp_request.Timeout = 2000;
                FtpWebResponse ftp_response = (FtpWebResponse)ftp_request.GetResponse();
                Stream response_stream = ftp_response.GetResponseStream();
                StreamReader reader = new StreamReader(response_stream);
                while (!reader.EndOfStream)
                {
                    string str_read = reader.ReadLine();
                    if (str_read.Contains("Starting serial ports"))
                        startup_time = GetStartupTime(str_read);
                }

                reader.Close();
                ftp_response.Close();
                return startup_time;
            }
            catch (Exception)
            {
                return startup_time;
            }
        }

        /// <summary>
        /// Keeps only the first 15 characters and inserts the current year plus a space after the
        /// seventh, so a 15-character stamp becomes 20 characters before DateTime.Parse. A line
        /// shorter than 15 characters, or a stamp that will not parse, throws here and is caught by
        /// the caller.
        /// </summary>
        private DateTime GetStartupTime(string starup_str)
        {
            starup_str = starup_str.Remove(15, starup_str.Length - 15);
            starup_str = starup_str.Insert(7, DateTime.Now.Year.ToString() + " ");
            DateTime startup_time = DateTime.Parse(starup_str);
            return startup_time;
        }

        /// <summary>
        /// Uploads the file at filepath to host with anonymous credentials. Unlike the download
        /// methods it catches nothing, so a missing local file or a refused upload throws to the
        /// caller; the final GetResponse completes the upload and its reply is closed at once.
        /// </summary>
        public void Send_File(string host, string filepath)
        {
            string ftp_path = "ftp://" + host;
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftp_path);
            request.Method = WebRequestMethods.Ftp.UploadFile;
            request.Credentials = new NetworkCredential("anonymous", "anonymous@test.com");
            // The file's bytes are sent as they are.
            byte[] file_contents = File.ReadAllBytes(filepath);
            request.ContentLength = file_contents.Length;
            request.Proxy = null;
            // The request stream is closed when the upload fails too.
            using (Stream request_stream = request.GetRequestStream())
            {
                request_stream.Write(file_contents, 0, file_contents.Length);
            }
            FtpWebResponse response = (FtpWebResponse)request.GetResponse();
            response.Close();
        }
    }
}
