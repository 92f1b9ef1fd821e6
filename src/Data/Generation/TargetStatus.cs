namespace Data.Generation
{
    /// <summary>
    /// Outcome of DbObjectScripter.ResolveTarget (the comment table): Unresolved = not looked up yet,
    /// NotFound = not found or no table list, NotFoundCached = not found (kept), FoundWithoutColumn = found without the expected
    /// column, FoundWithColumn = found with it.
    /// </summary>
    public enum TargetStatus
    {
        Unresolved,
        NotFound,
        NotFoundCached,
        FoundWithoutColumn,
        FoundWithColumn
    }
}
