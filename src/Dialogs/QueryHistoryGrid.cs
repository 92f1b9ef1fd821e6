/*
 * Shows query history entries in a six-column grid: object, type, path, run time, duration and row
 * count. When the data source is a QueryHistory, the painting override relabels and colours the
 * type column by each entry's kind, shortens and flattens the path, and draws the current row in
 * yellow. Any other data source falls back to the base painting. DbColumns returns the path of the
 * first selected cell's row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using App.Connections;
using App.Core;
using App.History;
using Controls;
using WinSQL.Properties;
using static System.StringComparison;

namespace Dialogs
{
    /// <summary>
    ///     This is a grid that will contain the entries of the query history
    /// </summary>
    public class QueryHistoryGrid : FilterableDataGrid
    {
        #region Constants

        /// <summary>
        /// Column indices in display order; painting tests the literal values 1, 2 and 5 for the
        /// type, path and rows columns.
        /// </summary>
        private const short ObjectColumn = 0;

        private const short TypeColumn = 1;

        private const short PathColumn = 2;

        private const short RanAtColumn = 3;

        private const short RanForColumn = 4;

        private const short RowsColumn = 5;

        #endregion

        #region Constructors

        /// <summary>
        ///     New
        /// </summary>
        public QueryHistoryGrid() : base(6, 50, Strings.Obj, Strings.Type, Strings.Path, Strings.RanAt, Strings.RanFor, Strings.Rows)
        {
            // Header clicks neither remove nor sort in either constructor.
            CreateColumns4();
            RemoveOnHeaderClick = false;
            SortClickEnabled = false;
        }

        /// <summary>
        ///     New
        /// </summary>
        /// <param name="model"></param>
        public QueryHistoryGrid(IResultSet model) : base(model)
        {
            CreateColumns4();
            RemoveOnHeaderClick = false;
            SortClickEnabled = false;
        }

        #endregion

        #region Grid

        /// <summary>
        ///     New
        /// </summary>
        private void CreateColumns4()
        {
            Columns[0].MinimumWidth = 50;
            Columns[1].MinimumWidth = 50;
            Columns[2].MinimumWidth = 50;
            Columns[3].MinimumWidth = 50;
            Columns[4].MinimumWidth = 50;
            Columns[5].MinimumWidth = 50;

            // Fill weights are relative: they add up to 980, so the path column gets 500 / 980,
            // about half of the width.
            Columns[0].FillWeight = 50.0F;
            Columns[1].FillWeight = 80.0F;
            Columns[2].FillWeight = 500.0F;
            Columns[3].FillWeight = 170.0F;
            Columns[4].FillWeight = 100.0F;
            Columns[5].FillWeight = 80.0F;

            Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            RowHeadersVisible = false;
            MultiSelect = false;
            // Highlights the whole current row in yellow instead of just the current cell.
            LookupEnabled = true;
        }

        /// <summary>
        /// </summary>
        /// <returns>Text of the third column of the selected row</returns>
        public new string DbColumns()
        {
            if (SelectedCells.Count == 0)
            {
                return string.Empty;
            }

            // Uses the row of the first selected cell; with full-row selection that is the
            // selected row, and a negative index yields an empty string.
            var rowIndex = SelectedCells[0].RowIndex;
            return rowIndex < 0 ? string.Empty : GridDataSource.GetCell(PathColumn, rowIndex, false);
        }

        /// <summary>
        ///     We are going to modify the color of the type field based on the kind of the entry.
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        protected override void PaintCellDecorations(object s, DataGridViewCellPaintingEventArgs e)
        {
            // Kind-based labels need a QueryHistory source, so any other source is painted by the
            // base class.
            if (!( GridDataSource is QueryHistory explainData ))
            {
                base.PaintCellDecorations(s, e);
                return;
            }

            var isEven = e.RowIndex % 2 == 0;

            var geom = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width,
                e.CellBounds.Height);
            var dirs = new Rectangle(e.CellBounds.X + 1, e.CellBounds.Y + 2, e.CellBounds.Width, e.CellBounds.Height);

            var textfont = e.CellStyle.Font;

            if (e.ColumnIndex >= 0)
            {
                Brush paint;
                var text = (string)e.Value;
                // The type column shows a fixed label and colour per entry kind: Query is purple
                // Strings.LongSql, Updated is green Strings.Note, Executed is navy Strings.File
                // and Failed is red Strings.SQL. Any other kind keeps its text in black.
                if (e.ColumnIndex == 1)
                {
                    var psfOfType = explainData.GetEntryKind(e.RowIndex);
                    if (psfOfType == HistoryEntry.EntryKind.Query)
                    {
                        text = Strings.LongSql;
                        paint = Brushes.Purple;
                    }
                    else if (psfOfType == HistoryEntry.EntryKind.Updated)
                    {
                        text = Strings.Note;
                        paint = Brushes.Green;
                    }
                    else if (psfOfType == HistoryEntry.EntryKind.Executed)
                    {
                        text = Strings.File;
                        paint = Brushes.Navy;
                    }
                    else if (psfOfType == HistoryEntry.EntryKind.Failed)
                    {
                        text = Strings.SQL;
                        paint = Brushes.Red;
                    }
                    else
                    {
                        paint = Brushes.Black;
                    }
                }
                else
                {
                    paint = Brushes.Black;
                }

                var bgcolor = isEven ? GraphicsResources.WhiteBrush : GraphicsResources.WhiteSmokeBrush;
                // LookupEnabled widens the yellow highlight from the current cell to the whole
                // current row.
                if (CurrentCell != null && ( CurrentCell.RowIndex == e.RowIndex &&
                                             CurrentCell.ColumnIndex == e.ColumnIndex ||
                                             LookupEnabled && CurrentCell.RowIndex == e.RowIndex ))
                {
                    bgcolor = GraphicsResources.YellowBrush;
                }

                // The path is cut to its first 50 characters, so an 80-character query shows only
                // characters 1 to 50.
                if (text != null && e.ColumnIndex == 2 && text.Length > 50)
                {
                    text = text.Substring(0, 50);
                }

                // A row count equal to Strings.Unspecified is shown as Strings.Unknown.
                if (text != null && e.ColumnIndex == 5 && text.Equals(Strings.Unspecified))
                {
                    text = Strings.Unknown;
                }

                if (text != null)
                {
                    // Para que aparezca bonito
                    if (e.ColumnIndex == 2)
                    {
                        // Carriage returns and line feeds become spaces, so a multi-line path is
                        // drawn on one line.
                        text = text.Replace('\r', ' ');
                        text = text.Replace('\n', ' ');
                    }

                    // The header uses HeaderFont and columns 0, 3, 4 and 5 use the label font;
                    // columns 1 and 2 keep the cell style's font.
                    if (e.RowIndex == -1)
                    {
                        textfont = HeaderFont;
                    }
                    else if (e.ColumnIndex == 0 || e.ColumnIndex >= 3)
                    {
                        textfont = MeasureLabel.Font;
                    }

                    PaintCellText(e, e.RowIndex == -1 ? GraphicsResources.ButtonFaceBrush : bgcolor, geom,
                        e.RowIndex == -1 ? GraphicsResources.DarkSlateGrayPen : GraphicsResources.LightGrayPen, text,
                        dirs, paint, textfont);
                }

                // Column cells are marked handled even when their text is null, so the default
                // drawing is always skipped for them.
                e.Handled = true;
            }

            else if (e.ColumnIndex == -1 && e.RowIndex >= 0)
            {
                // The row header shows the 1-based row number, painted with the same styled
                // routine the base grid provides.
                var text = ( e.RowIndex + 1 ).ToString() ?? string.Empty;

                PaintCellStyled(e, GraphicsResources.ButtonFaceBrush, geom, GraphicsResources.DarkSlateGrayPen, text, dirs, Brushes.Black, false);
                e.Handled = true;
            }
        }

        #endregion
    }
}
