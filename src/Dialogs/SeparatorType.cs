namespace Dialogs
{
    /// <summary>
    /// Field separator of a text file to import; None means fixed-width columns.
    /// </summary>
    public enum SeparatorType
    {
        None,
        Comma,
        Semicolon,
        Tab,
        Space,
        Pipe,
        Other
    }
}
