namespace Data.Generation
{
    /// <summary>
    /// Receives the progress of a TableExporter run, which calls it from the export thread.
    /// </summary>
    public interface IExportListener
    {
        void ReportError(long row, string message);

        void ReportProgress(long rows, long errors);

        void ReportFinished(long rows, long errors);

        bool IsCancelled();
    }
}
