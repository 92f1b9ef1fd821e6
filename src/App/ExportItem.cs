/*
 * Pairs a display name and a selection flag with a DbTable.
 */
namespace App
{
    public class ExportItem
    {
        public string Name;
        public bool IsSelected;
        public DbTable Table;
    }
}
