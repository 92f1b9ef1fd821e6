namespace App.Core
{
    /// <summary>
    /// A message of the agent protocol for the data requests (kinds 14 to 33), like its siblings
    /// Dialogs2.IndexedDialog and Dialogs2.IntegerEntry.
    /// </summary>
    internal class IndexedEntry : ServerMessage
    {
        public IndexedEntry(int kind) : base(kind)
        {
        }
    }
}
