using System.Drawing;
using System.Windows.Forms;
using App.Connections;
using Controls;
using WinSQL.Properties;
using static System.StringComparison;

namespace Dialogs
{
    /// <summary>
    ///     This grid is for editing binds.
    /// </summary>
    public class ColumnSchemaGrid : FilterableDataGrid
    {
        #region Constants

        public const short NameColumn = 0;

        public const short DatatypeColumn = 1;

        public const short ValueColumn = 2;

        #endregion

        #region Variables

        private readonly ProcedureInfo smartList;

        #endregion

        #region Constructors

        /// <summary>
        ///     New
        /// </summary>
        /// <param name="structure"></param>
        /// <param name="smartList"></param>
        public ColumnSchemaGrid(Database3 structure, ProcedureInfo smartList)
            : base(3, smartList.GetColumns(structure).Count, Strings.Name, Strings.Type, Strings.Value)
        {
            this.smartList = smartList;
            ReadOnly = false;
            CreateColumns();

            var i = 0;
            foreach (var bind in smartList.Columns)
            {
                // The name column shows the name with its datatype in brackets.
                GridDataSource.SetCell(NameColumn, i, bind.ColumnName + Strings.OpenParen + bind.DatatypeName + Strings.CloseParen);
                GridDataSource.SetCell(DatatypeColumn, i, bind.GetTypeLabel());
                GridDataSource.SetCell(ValueColumn, i, Strings.EmptyStr);
                i++;
            }

            CellValuePushed += ModifyBind;
            RefreshRowCount();
            // Must run after the rows exist, because it walks RowCount and indexes Parameters by
            // row.
            DbColumns();
            RemoveOnHeaderClick = false;
            SortClickEnabled = false;
        }

        /// <summary>
        /// </summary>
        private void CreateColumns()
        {
            Columns[0].MinimumWidth = 50;
            Columns[1].MinimumWidth = 50;
            Columns[2].MinimumWidth = 50;

            Columns[0].FillWeight = 30.0F;
            Columns[1].FillWeight = 15.0F;
            Columns[2].FillWeight = 55.0F;

            Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            Columns[0].ReadOnly = true;
            Columns[1].ReadOnly = true;
            RowHeadersVisible = false;
            MultiSelect = false;
        }

        #endregion

        #region Grid

        /// <summary>
        ///     We overwrite the method because we want to show the font
        ///     of the header different from the others
        /// </summary>
        /// <param name="e"></param>
        /// <param name="bgcolor"></param>
        /// <param name="geom"></param>
        /// <param name="dirs"></param>
        /// <param name="text"></param>
        /// <param name="dirs2"></param>
        /// <param name="brush3"></param>
        /// <param name="empty"></param>
        protected override void PaintCellStyled(DataGridViewCellPaintingEventArgs e, Brush bgcolor, Rectangle geom, Pen dirs,
            string text, Rectangle dirs2, Brush brush3,
            bool empty)
        {
            // The font depends on whether it is the header
            var textColor = e.RowIndex == -1 ? HeaderFont : MeasureLabel.Font;

            PaintCellText(e, bgcolor, geom, dirs, text, dirs2, brush3, textColor);
        }

        /// <summary>
        ///     Update the model
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ModifyBind(object sender, DataGridViewCellValueEventArgs e)
        {
            GridDataSource.SetCell(e.ColumnIndex, e.RowIndex, e.Value == null ? string.Empty : e.Value.ToString());
        }

        /// <summary>
        ///     Makes read-only the rows whose parameter has one of the two fixed column types
        /// </summary>
        public new void DbColumns()
        {
            for (var i = 0; i < RowCount; i++)
            {
                if (smartList.Columns[i].ColumnType == global::App.Connections.ColumnType.ReturnValue ||
                    smartList.Columns[i].ColumnType == global::App.Connections.ColumnType.Output)
                {
                    Rows[i].ReadOnly = true;
                }
            }
        }

        #endregion
    }
}
