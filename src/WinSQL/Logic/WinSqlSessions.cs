using System;

namespace WinSQL.Logic
{
    /// <summary>
    /// The index of the sessions the main window saved on closing (LastSession.xml): how many
    /// editor pages were saved, which was active, and when. Each page's connection and queries lie
    /// in numbered files beside it.
    /// </summary>
    public class WinSqlSessions
    {
        public int TotalChildren { get; set; }
        public int ActiveIndex { get; set; }
        public DateTime SavedOn { get; set; }
        public TimeSpan SavedDuration { get; set; }
    }
}
