/*
 * Pairs one target column with its position and a flag marking that it has no matching source
 * column.
 */
using WinSQL.Logic;

namespace App.Editing2
{
    public class ColumnMapping
    {
        public DBColumn Column;
        public bool IsNewColumn;
        public int Position;

        public ColumnMapping(DBColumn column, int position)
        {
            Position = position;
            Column = column;
            IsNewColumn = false;
        }
    }
}
