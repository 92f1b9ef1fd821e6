/*
 * Shows pairs of strings in a two-column virtual-mode grid whose values are kept in a ResultTable
 * rather than in the control's cells. The grid reads each visible value from the table through
 * CellValueNeeded and writes user edits back through CellValuePushed. LoadRows fills the table
 * from each entity's user name and password and sets RowCount. SaveRows reads the same two columns
 * back into new ConnectionCredentials objects, one per grid row.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using App.History;
using Dialogs;
using Dialogs2;
using static System.StringComparison;
using Strings = WinSQL.Properties.Strings;

namespace Controls
{
    /// <summary>
    ///     This grid will contain the pairs of values that the user has configured.
    /// </summary>
    public class RecordGrid : DataGridView
    {
        #region Variables

        /// <summary>
        /// Backing store for every cell, addressed as (column, row); column 0 holds the user name
        /// and column 1 the password.
        /// </summary>
        private ResultTable table;

        #endregion

        #region Constructors

        public RecordGrid()
        {
            InitializeChild();
        }

        #endregion

        #region Public methods

        /// <summary>
        ///     This method fills the grid with the given entries.
        /// </summary>
        /// <param name="variables"></param>
        internal void LoadRows(List<EntityBase> variables)
        {
            table.TrimRows(variables.Count);

            var r = 0;
            foreach (var variable in variables)
            {
                table.SetCell(0, r, variable.FetchUserName());
                table.SetCell(1, r, variable.FetchPassword());
                r++;
            }

            // RowCount is set after filling so the grid shows one row per entry; an empty list
            // leaves zero rows.
            RowCount = r;
        }

        /// <summary>
        ///     This method returns one entry for every row of the grid.
        /// </summary>
        internal List<EntityBase> SaveRows()
        {
            var list = new List<EntityBase>();
            // RowCount decides how many entries come back, so right after construction this
            // returns ten entries even if nothing was loaded.
            for (var i = 0; i < RowCount; i++)
            {
                var text = ((ResultSetBase)table).GetCell(0, i, false);
                var text2 = ((ResultSetBase)table).GetCell(1, i, false);
                var export = new ConnectionCredentials(text, text2);
                list.Add(export);
            }

            return list;
        }

        #endregion

        #region Grid

        /// <summary>
        /// </summary>
        /// <param name="h"></param>
        /// <param name="e"></param>
        private void DgvOnCellValueNeeded(object h, DataGridViewCellValueEventArgs e)
        {
            // Supplies the empty resource string while the table is still null, since this handler
            // is attached before the table is created.
            e.Value = table == null ? Strings.EmptyStr : ((ResultSetBase)table).GetCell(e.ColumnIndex, e.RowIndex, false);
        }

        /// <summary>
        /// </summary>
        /// <param name="h"></param>
        /// <param name="e"></param>
        private void OnCellValuePushed(object h, DataGridViewCellValueEventArgs e)
        {
            // A null value, such as a cleared cell, is stored as an empty string rather than null.
            table.SetCell(e.ColumnIndex, e.RowIndex, e.Value == null ? string.Empty : e.Value.ToString());
        }

        /// <summary>
        ///     New
        /// </summary>
        private void InitializeChild()
        {
            // In virtual mode the cells hold no values themselves; the two handlers attached below
            // supply and store them.
            VirtualMode = true;
            ReadOnly = false;
            AllowUserToAddRows = false;
            DoubleBuffered = true;
            AllowUserToResizeRows = false;
            AllowUserToResizeColumns = true;
            ColumnHeadersVisible = true;
            CellValueNeeded += DgvOnCellValueNeeded;
            CellValuePushed += OnCellValuePushed;

            // Two columns and ten initial rows, matching the RowCount of 10 set at the end.
            table = new ResultTable(2, 10);

            // The first column is bold and read-only, so only the second column can be edited.
            var column = new DataGridViewTextBoxColumn
            {
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                ReadOnly = true,
                DefaultCellStyle =
                {
                    Font = new Font(Font, FontStyle.Bold)
                }
            };
            Columns.Add(column);
            var column2 = new DataGridViewTextBoxColumn
            {
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
            };
            Columns.Add(column2);
            column.HeaderText = Strings.Name;
            column2.HeaderText = Strings.Type;
            RowCount = 10;
        }

        #endregion
    }
}
