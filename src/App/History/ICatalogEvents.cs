namespace App.History
{
    /// <summary>
    /// Marks the windows that take part in catalog work (the main form and the query editors).
    /// No caller asks anything of it beyond the type.
    /// </summary>
    public interface ICatalogEvents
    {
    }
}
