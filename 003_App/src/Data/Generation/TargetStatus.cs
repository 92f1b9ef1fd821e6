namespace Data.Generation
{
    /// <summary>
    /// Outcome of DbObjectScripter.ResolveTarget (the comment table): ja = not looked up yet,
    /// JZ = not found or no table list, Jz = not found (kept), JB = found without the expected
    /// column, Jy = found with it.
    /// </summary>
    public enum TargetStatus
    {
        ja,
        JZ,
        Jz,
        JB,
        Jy
    }
}
