/*
 * Holds a download's percentage, done flag, running total and error text.
 */
namespace WinSQL.Logic
{
    public class DownloadStatus
    {
        public int PercentComplete;
        public bool Done;
        public long TotalDownloadedSoFar;
        public string ErrorStr;


    }
}
