/*
 * Lists a table's columns in an editable grid built on ResultGrid's CellStore, with three columns:
 * name with datatype, kind label and a default value. The constructor takes the row count from
 * GetColumnsWithKeyFirst but fills the rows from qualifiedTable.Columns in order. GetDbColumns
 * then makes Hidden and Unique rows read-only by matching grid rows to table.Columns by index.
 * Edits are written straight into CellStore by OnCellValuePushed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using App;
using App.Dialogs;
using Localization;

namespace App.Search
{
    public class ColumnListGrid : ResultGrid
    {
        private readonly QualifiedTable table;
        public const short NameColumn = 0;
        public const short TypeColumn = 1;
        public const short DefaultColumn = 2;

        /// <summary>
        /// Passes 3 columns (DefaultColumn + 1), the row count and three header texts to the base
        /// grid.
        /// </summary>
        public ColumnListGrid(ICatalog catalog, QualifiedTable qualifiedTable) : base(DefaultColumn + 1, qualifiedTable.GetColumnsWithKeyFirst(catalog).Count,
            new string[] {StringTable.Om(), StringTable.GetString220(), StringTable.GetString383()})
        {
            table = qualifiedTable;
            ReadOnly = false;
            SetupColumns();
            int row = 0;
            foreach (TypedColumn column in qualifiedTable.Columns)
            {
                // The name cell shows the column name and its datatype name between two fixed
                // texts.
                CellStore.Insert(NameColumn, row, column.ColumnName + StringTable.GetString268() + column.DatatypeName + StringTable.GetString251());
                CellStore.Insert(TypeColumn, row, column.GetKindLabel());
                // The default cell starts as the GetString43 text. It is the only editable column,
                // because SetupColumns makes the name and type columns read-only.
                CellStore.Insert(DefaultColumn, row, StringTable.GetString43());
                row++;
            }

            CellValuePushed += OnCellValuePushed;
            UpdateRowCount();
            GetDbColumns();
            ColumnResizeEnabled = false;
            SortEnabled = false;
        }

        private void SetupColumns()
        {
            Columns[NameColumn].MinimumWidth = 50;
            Columns[TypeColumn].MinimumWidth = 50;
            Columns[DefaultColumn].MinimumWidth = 50;
            // Weights 30, 15 and 55 split the width in proportion: at 400 px, about 120, 60 and
            // 220, with no column below 50 px.
            Columns[NameColumn].FillWeight = 30;
            Columns[TypeColumn].FillWeight = 15;
            Columns[DefaultColumn].FillWeight = 55;
            Columns[NameColumn].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Columns[TypeColumn].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Columns[DefaultColumn].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Columns[NameColumn].ReadOnly = true;
            Columns[TypeColumn].ReadOnly = true;
            RowHeadersVisible = false;
            MultiSelect = false;
        }

        protected override void PaintCellEmphasis(DataGridViewCellPaintingEventArgs e, Brush background, Rectangle cellBounds, Pen border, string text,
            Rectangle textBounds, Brush textBrush, bool emphasis)
        {
            // The header row (index -1) uses HeaderFont; body cells use the measuring label's
            // font.
            Font font = e.RowIndex == -1 ? HeaderFont : MeasureLabel.Font;
            DrawCellBody(e, background, cellBounds, border, text, textBounds, textBrush, font);
        }

        private void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            CellStore.Insert(e.ColumnIndex, e.RowIndex, (e.Value == null) ? StringTable.GetString43() : e.Value.ToString());
        }

        /// <summary>
        /// Uses the grid row as an index into table.Columns, so the rows must stay in Columns
        /// order. Hidden and Unique rows get read-only defaults.
        /// </summary>
        public void GetDbColumns()
        {
            for (int row = 0; row < RowCount; row++)
            {
                if ((table.Columns[row].Kind == ColumnFlags.Hidden) || (table.Columns[row].Kind == ColumnFlags.Unique))
                {
                    Rows[row].ReadOnly = true;
                }
            }
        }
    }
}
