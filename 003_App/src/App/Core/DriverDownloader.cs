namespace App.Core
{
    /// <summary>
    /// Progress of one download started by FileHelper.DownloadFileWithProgress; the download
    /// thread writes the fields and the installer's timer reads them.
    /// </summary>
    public class DriverDownloader
    {
        public bool Mg;
        public int MG;
        public string Mh;
        public long MH;

        public int Progress => MG;

        public bool Completed => Mg;
    }
}
