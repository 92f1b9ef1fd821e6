namespace App.History
{
    /// <summary>
    /// Counters of one import run, written by the import thread and polled by the dialogs.
    /// </summary>
    public class TransferProgress
    {
        public long TotalRows;
        public long CurrentRow;
        public long RowsRead;
        public long RowsWritten;
        public long ErrorCount;
        public bool IsFinished;

        /// <summary>
        /// CurrentRow as a percentage of TotalRows, 0 when the total is unknown and at most 100.
        /// </summary>
        public int GetPercentComplete()
        {
            if (TotalRows <= 0 || CurrentRow <= 0)
            {
                return 0;
            }
            if (CurrentRow >= TotalRows)
            {
                return 100;
            }
            return (int)(CurrentRow * 100 / TotalRows);
        }
    }
}
