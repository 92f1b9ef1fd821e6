namespace Data.Generation
{
    /// <summary>
    /// Layout of a printed result: a grid, cards, or one record per page.
    /// </summary>
    public enum ReportFormat2
    {
        Grid,
        Cards,
        RecordPerPage
    }
}
