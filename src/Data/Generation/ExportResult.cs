namespace Data.Generation
{
    public class ExportResult
    {
        public string Message;
        public int WarningCount;
        public ExportStatus Status;
        public long RowCount;

        /// <summary>
        /// Message stays null and WarningCount and RowCount stay zero until assigned.
        /// </summary>
        public ExportResult(ExportStatus status)
        {
            this.Status = status;
        }
    }
}
