/*
 * Pairs a remote FTP path, without scheme, with a local file path.
 */
namespace Dashboard
{
    public class FtpDownloadFiles
    {
        public string ReomoteFile = string.Empty;
        public string LocalFile = string.Empty;
    }
}
