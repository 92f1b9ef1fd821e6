namespace App.Core
{
    /// <summary>
    /// Progress of one download started by FileHelper.DownloadFileWithProgress; the download
    /// thread writes the fields and the installer's timer reads them.
    /// </summary>
    public class DriverDownloader
    {
        public bool Completed;
        public int Progress;
        public string ErrorMessage;
        public long TotalBytes;


    }
}
