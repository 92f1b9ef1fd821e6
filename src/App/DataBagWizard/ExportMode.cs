namespace App.DataBagWizard
{
    /// <summary>
    /// What an INSERT script export does with a row whose values cannot be written as they are.
    /// </summary>
    public enum ExportMode
    {
        ReplaceWithCharFunctions,
        IgnoreRow,
        PrintAsIs,
        CommentOutRow
    }
}
