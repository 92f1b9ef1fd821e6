namespace Data.Generation
{
    /// <summary>
    /// Outcome of a TableExporter run; Success is member 0.
    /// </summary>
    public enum ExportStatus
    {
        Success,
        NoColumns,
        QueryFailed,
        FileFailed,
        SourceConnectionFailed,
        TargetConnectionFailed,
        TargetPrepareFailed
    }
}
