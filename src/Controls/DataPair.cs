/*
 * Holds a FilterableDataGrid and an IResultSet together as First and Second; the constructor sets
 * both and they stay writable.
 */
using System.Windows.Forms;


namespace Controls
{
    class DataPair
    {
        public DataPair(FilterableDataGrid grid, IResultSet data)
        {
            First = grid;
            Second = data;
        }

        public FilterableDataGrid First { get; set; }

        public IResultSet Second { get; set; }
    }

}
