/*
 * Shows a query result in a virtual-mode DataGridView whose cell texts come from an IQueryBuilder
 * store, mapping grid column positions to store column indices through HiddenColumnMarks and
 * ColumnOrder so that columns can be hidden and restored. Painting is custom: alternating
 * backgrounds, a cached selection box, struck-out marked rows, red or blue key columns and an icon
 * for over-long texts, with clicks on those markers routed to an IQueryExecutor. The same walk
 * over visible columns feeds clipboard copies in bit-selected layouts and file exports.
 * SetCellStore swaps the store and rebuilds marks, flags and grid columns for it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using App.Search;
using App.Sessions;
using Localization;

namespace App.Dialogs
{
    public class ResultGrid : DataGridView
    {
        /// <summary>
        /// Output formats for ExportData; TabSeparated and CommaSeparated go to ExportDelimited,
        /// Html to ExportHtml, and Unsupported makes ExportData return false without writing.
        /// </summary>
        public enum ExportFormat
        {
            TabSeparated = 0,
            CommaSeparated = 1,
            Html = 2,
            Unsupported = 3,
        }
        /// <summary>
        /// Bit values stored per data column in ColumnFlags and combined with OR, for example
        /// FlagMarkedRed | FlagPinned gives 5. In painting and clicks, 1 draws the column red with
        /// a link marker and follows keys in reverse, and 2 draws it blue and follows keys forward.
        /// </summary>
        internal const int FlagNone = 0;
        internal const int FlagMarkedRed = 1;
        internal const int FlagMarkedBlue = 2;
        internal const int FlagPinned = 4;
        internal const int FlagLocked = 8;
        internal const int SortAscendingFlag = 0x01;
        internal const int SortDescendingFlag = 0x02;
        internal const int FilterActiveFlag = 0x01;
        internal const int FilterInvertedFlag = 0x02;

        /// <summary>
        /// Over-long threshold: painted texts longer than this are replaced by EllipsisText with an
        /// icon, and a click on that icon calls ActionHandler.Dispatch.
        /// </summary>
        protected readonly int TextLengthLimit = Search.AppContext.A().b().an();

        /// <summary>
        /// Maps a grid column position to a store column index for OnCellValueNeeded; HideColumn
        /// rewrites it, while ResizeHiddenMarks and RebuildColumns reset it to the identity order.
        /// </summary>
        protected short[] ColumnOrder;
        protected bool SortEnabled;
        protected bool ColumnResizeEnabled;
        /// <summary>
        /// BoldUnderlineFont, HeaderFont, StrikeoutFont and EmphasisFont are all created in
        /// InitializeGrid at the grid font's size.
        /// </summary>
        protected Font BoldUnderlineFont;
        protected Font HeaderFont;
        protected Font EmphasisFont;
        /// <summary>
        /// One flag word per store column, indexed by store index; HasColumnFlag maps a grid index
        /// before reading it, AddColumnFlags does not.
        /// </summary>
        protected int[] ColumnFlags;
        /// <summary>
        /// Bit 0x01 makes DrawHeaderDecorations paint a close box in each header cell.
        /// </summary>
        public int ButtonFlags;
        /// <summary>
        /// Receives key-follow and long-text actions; while it is null, FollowForeignKey only logs
        /// and the icon click does nothing.
        /// </summary>
        protected IQueryExecutor ActionHandler;
        /// <summary>
        /// While set, every cell paints with the selected background and CopySelection forces mode
        /// 0x03; the next selection change clears it.
        /// </summary>
        protected bool SelectionOnlyMode;
        /// <summary>
        /// One entry per store column, 'Y' for hidden and 'N' for shown; all visible-column walks
        /// in this class skip entries equal to 'Y'.
        /// </summary>
        protected char[] HiddenColumnMarks;
        /// <summary>
        /// Bounds of the selected cells that are on screen, in grid coordinates; filled lazily by
        /// IsCellInSelection and cleared in OnSelectionChanged so painting does not rescan the
        /// selection for each cell.
        /// </summary>
        protected Point[] CachedSelectionBounds;
        /// <summary>
        /// Draws each cell on one line, trimming with an ellipsis where the text is wider than the
        /// text rectangle.
        /// </summary>
        protected readonly StringFormat CellStringFormat = new StringFormat { Alignment = StringAlignment.Near, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
        protected bool SortDescending;
        protected Font StrikeoutFont;
        protected IQueryBuilder CellStore;
        protected Label MeasureLabel;
        /// <summary>
        /// Row indices toggled by ToggleRowMark; DrawCellBody paints them in StrikeoutFont and
        /// light gray.
        /// </summary>
        protected HashSet<int> MarkedRows;
        /// <summary>
        /// Cap on characters passed to DrawString; longer texts are cut before drawing.
        /// </summary>
        protected int MaxDisplayChars;
        /// <summary>
        /// Grid column showing the sort arrow, or -1 for none; ToggleSort maps it to a store index
        /// before sorting.
        /// </summary>
        protected int SortedColumnIndex;
        protected string EllipsisText;
        private DbTable table;
        private List<WinSQL.Logic.DBColumn> dbColumns;
        private bool rowSelectMode;

        /// <summary>
        /// Wraps an existing store; the three constructors differ only in where CellStore comes
        /// from, and each calls InitializeGrid last because it builds grid columns from CellStore.
        /// </summary>
        public ResultGrid(IQueryBuilder store)
        {
            MeasureLabel = new Label();
            MarkedRows = new HashSet<int>();
            MaxDisplayChars = Search.AppContext.A().b().an();
            CellStore = store;
            SortedColumnIndex = -1;
            EllipsisText = StringTable.CachedString988();
            InitializeGrid();
        }

        public ResultGrid()
        {
            MeasureLabel = new Label();
            MarkedRows = new HashSet<int>();
            MaxDisplayChars = Search.AppContext.A().b().an();
            // Without a store, an empty GridBuffer is created with the arguments 5 and 10.
            CellStore = new GridBuffer(5, 10);
            SortedColumnIndex = -1;
            EllipsisText = StringTable.CachedString988();
            InitializeGrid();
        }

        /// <summary>
        /// Creates a GridBuffer of the given size and hands each header string with its position to
        /// SetWidth before the grid columns are built; headers must not be null.
        /// </summary>
        public ResultGrid(int columnCount, int rowCount, string[] headers)
        {
            MeasureLabel = new Label();
            MarkedRows = new HashSet<int>();
            MaxDisplayChars = Search.AppContext.A().b().an();
            CellStore = new GridBuffer(columnCount, rowCount);
            for (ushort index = 0; index < headers.Length; index++)
            {
                CellStore.SetWidth(headers[index], index);
            }
            SortedColumnIndex = -1;
            EllipsisText = StringTable.CachedString988();
            InitializeGrid();
        }

        public DbTable GetTable()
        {
            return table;
        }
        public void SetTable(DbTable value)
        {
            table = value;
        }
        public List<WinSQL.Logic.DBColumn> GetDbColumns()
        {
            return dbColumns;
        }
        public void SetDbColumns(List<WinSQL.Logic.DBColumn> value)
        {
            dbColumns = value;
        }
        public bool GetRowSelectMode()
        {
            return rowSelectMode;
        }
        public void SetRowSelectMode(bool value)
        {
            rowSelectMode = value;
        }
        /// <summary>
        /// ORs the bits into the entry at this store index and returns the combined value, so flags
        /// accumulate; ClearColumnFlags is the only way shown to remove them.
        /// </summary>
        public int AddColumnFlags(int column, int flags)
        {
            ColumnFlags[column] = ColumnFlags[column] | flags;
            return ColumnFlags[column];
        }
        /// <summary>
        /// Sets each column width from a text sample: for every DBColumn, in order, the longest
        /// non-empty cell among the first 50 rows (fewer if RowCount is smaller) is found, raised
        /// to the column name length and capped at 35 characters. CachedString989 is then
        /// left-padded with 'w' to that length plus 5 and measured with the grid font. For example
        /// a longest cell of 12 characters and a 6-character name give a 17-character sample.
        /// Without DbColumns nothing changes.
        /// </summary>
        public virtual void AutoSizeColumns()
        {
            if (this.GetDbColumns() == null)
            {
            }
            else
            {
                Graphics graphics = this.CreateGraphics();
                int columnIndex = 0;
                foreach (WinSQL.Logic.DBColumn column in this.GetDbColumns())
                {
                    uint maxLength = 0;
                    int row = 0;
                    while (row < this.RowCount)
                    {
                        // Sampling stops at row 50 so wide results are sized without reading every
                        // row.
                        if (!(row < 50))
                        {
                            break;
                        }

                        string text = CellStore.Slice(columnIndex, row, false);
                        if (string.IsNullOrEmpty(text))
                        {
                        }
                        else if (maxLength < text.Length)
                        {
                            maxLength = (uint)text.Length;
                        }

                        row++;
                    }
                    if (maxLength < column.ColumnName.Length)
                    {
                        maxLength = (uint)column.ColumnName.Length;
                    }

                    if (maxLength > 35)
                    {
                        maxLength = 35;
                    }

                    // PadLeft only lengthens, so if CachedString989 is already longer than
                    // maxLength + 5 it is measured as it is.
                    string sample = StringTable.CachedString989().PadLeft((int)maxLength + 5, 'w');
                    SizeF size = graphics.MeasureString(sample, this.Font);
                    this.Columns[columnIndex].Width = (int)size.Width;
                    columnIndex++;
                }
            }
        }
        /// <summary>
        /// Maps the grid column to its store column first, and is true only when every bit of flag
        /// is set there.
        /// </summary>
        protected bool HasColumnFlag(int column, int flag)
        {
            column = this.ToDataColumnIndex(column);
            return (ColumnFlags[column] & flag) == flag;
        }
        public bool HasHiddenColumns()
        {
            // True when any store column is marked hidden; RebuildColumns uses the same test
            // before restoring columns.
            return HiddenColumnMarks.Any(mark => mark == 'Y');
        }
        /// <summary>
        /// Copies grid content to the clipboard in a layout picked by the mode bits, tested in this
        /// order: 0x04 copies the selection box with GetString94 between cells and rows and each
        /// value formatted by its column; 0x01 and 0x02 together copy every row with headers; 0x08
        /// builds HTML; 0x02 alone copies one whole column; 0x01 alone copies headers and one row;
        /// otherwise the selection box is copied. Selection bounds are in store indices, matching
        /// HiddenColumnMarks.
        /// </summary>
        public void CopySelection(int mode)
        {
            StringBuilder builder = new StringBuilder();
            // Selection-only mode always copies the whole result with headers.
            if (SelectionOnlyMode)
            {
                mode = 0x03;
            }

            if ((mode & 0x04) == 0x04)
            {
                Point[] bounds = this.GetSelectionBounds(true, false);
                for (int row = bounds[0].Y; row <= bounds[1].Y; row++)
                {
                    // GetString94 is appended before each row after the first and before each cell
                    // after the first in a row, so no separator leads or trails.
                    if (row > bounds[0].Y)
                    {
                        builder.Append(StringTable.GetString94());
                    }

                    int column = bounds[0].X;
                    while (column <= bounds[1].X)
                    {
                        if (HiddenColumnMarks[column] == 'Y')
                        {
                        }
                        else
                        {
                            if (column > bounds[0].X)
                            {
                                builder.Append(StringTable.GetString94());
                            }

                            string text = CellStore.Slice(column, row, true);
                            builder.Append(CellStore.GetColumns()[column].FormatFieldValue(text));
                        }
                        column++;
                    }
                }
            }
            else if ((mode & 0x02) == 0x02 && (mode & 0x01) == 0x01)
            {
                // The header line is written inside the loop at row 0, so an empty result copies
                // nothing and the clipboard is left as it was.
                for (int row = 0; row < CellStore.GetDepth(); row++)
                {
                    if (row == 0)
                    {
                        builder.Append(this.BuildHeaderLine(StringTable.GetString250(), StringTable.GetString43(), StringTable.GetString43()));
                        builder.Append(Environment.NewLine);
                    }

                    builder.Append(this.BuildRowLine(row, StringTable.GetString250(), StringTable.GetString43(), StringTable.GetString43()));
                    builder.Append(Environment.NewLine);
                }
            }
            else if ((mode & 0x08) == 0x08)
            {
                Point[] bounds = this.GetSelectionBounds();
                // A single selected cell copies the whole result as an HTML table instead of the
                // cell; a larger selection copies only its box.
                bool singleCell = bounds[0].X == bounds[1].X && bounds[0].Y == bounds[1].Y;
                builder.Append(StringTable.CachedString990());
                if (!singleCell)
                {
                    // Each row is opened with GetString250, CachedString991, a newline and
                    // GetString451, and closed with GetString250 and CachedString994; headers and
                    // cells are HTML-encoded.
                    builder.Append(Environment.NewLine).Append(StringTable.GetString250()).Append(StringTable.CachedString991()).Append(Environment.NewLine).Append(StringTable.GetString451());
                    int headerColumn = bounds[0].X;
                    while (headerColumn <= bounds[1].X)
                    {
                        if (HiddenColumnMarks[headerColumn] == 'Y')
                        {
                        }
                        else
                        {
                            string header = CellStore.Format(headerColumn);
                            builder.Append(StringTable.CachedString992()).Append(System.Web.HttpUtility.HtmlEncode(header)).Append(StringTable.CachedString993());
                        }
                        headerColumn++;
                    }
                    builder.Append(Environment.NewLine);
                    builder.Append(StringTable.GetString250());
                    builder.Append(StringTable.CachedString994());
                    for (int row = bounds[0].Y; row <= bounds[1].Y; row++)
                    {
                        builder.Append(Environment.NewLine).Append(StringTable.GetString250()).Append(StringTable.CachedString991()).Append(Environment.NewLine).Append(StringTable.GetString451());
                        int column = bounds[0].X;
                        while (column <= bounds[1].X)
                        {
                            if (HiddenColumnMarks[column] == 'Y')
                            {
                            }
                            else
                            {
                                string cell = CellStore.Slice(column, row, true);
                                builder.Append(StringTable.CachedString995()).Append(System.Web.HttpUtility.HtmlEncode(cell)).Append(StringTable.CachedString996());
                            }
                            column++;
                        }
                        builder.Append(Environment.NewLine);
                        builder.Append(StringTable.GetString250());
                        builder.Append(StringTable.CachedString994());
                    }
                    builder.Append(Environment.NewLine);
                }
                else
                {
                    builder.Append(Environment.NewLine);
                    for (int row = 0; row < CellStore.GetDepth(); row++)
                    {
                        if (row == 0)
                        {
                            builder.Append(StringTable.GetString250());
                            builder.Append(StringTable.CachedString991());
                            builder.Append(Environment.NewLine);
                            builder.Append(StringTable.GetString451());
                            builder.Append(this.BuildHeaderLine(StringTable.GetString43(), StringTable.CachedString992(), StringTable.CachedString993(), true));
                            builder.Append(Environment.NewLine);
                            builder.Append(StringTable.GetString250());
                            builder.Append(StringTable.CachedString994());
                            builder.Append(Environment.NewLine);
                        }

                        builder.Append(StringTable.GetString250());
                        builder.Append(StringTable.CachedString991());
                        builder.Append(Environment.NewLine);
                        builder.Append(StringTable.GetString451());
                        builder.Append(this.BuildRowLine(row, StringTable.GetString43(), StringTable.CachedString995(), StringTable.CachedString996(), true));
                        builder.Append(Environment.NewLine);
                        builder.Append(StringTable.GetString250());
                        builder.Append(StringTable.CachedString994());
                        builder.Append(Environment.NewLine);
                    }
                }

                // CachedString997 closes the HTML in both the single-cell and box cases.
                builder.Append(StringTable.CachedString997());
            }
            else if ((mode & 0x02) == 0x02)
            {
                // Only the left column of the selection is used: its header, then one line per row
                // of the whole result, including rows outside the selection.
                Point[] bounds = this.GetSelectionBounds();
                for (int row = 0; row < CellStore.GetDepth(); row++)
                {
                    if (row > 0)
                    {
                        builder.Append(Environment.NewLine);
                    }
                    else
                    {
                        builder.Append(CellStore.Format(bounds[0].X));
                        builder.Append(Environment.NewLine);
                    }

                    builder.Append(CellStore.Slice(bounds[0].X, row, true));
                }
            }
            else if ((mode & 0x01) == 0x01)
            {
                // The separator test uses the store index, so when column 0 is hidden a separator
                // precedes the first visible header.
                int headerColumn = 0;
                while (headerColumn < CellStore.CountColumns())
                {
                    if (HiddenColumnMarks[headerColumn] == 'Y')
                    {
                    }
                    else
                    {
                        if (headerColumn > 0)
                        {
                            builder.Append(StringTable.GetString250());
                        }

                        builder.Append(CellStore.Format(headerColumn));
                    }

                    headerColumn++;
                }

                builder.Append(Helpers.LineBreak);
                // The values copied come from the top row of the selection, across all visible
                // columns rather than only selected ones.
                Point[] bounds = this.GetSelectionBounds();
                int column = 0;
                while (column < CellStore.CountColumns())
                {
                    if (HiddenColumnMarks[column] == 'Y')
                    {
                    }
                    else
                    {
                        if (column > 0)
                        {
                            builder.Append(StringTable.GetString250());
                        }

                        builder.Append(CellStore.Slice(column, bounds[0].Y, true));
                    }

                    column++;
                }
            }
            else
            {
                // Each row ends with a newline; the Trim at the end removes the last one.
                Point[] bounds = this.GetSelectionBounds();
                for (int row = bounds[0].Y; row <= bounds[1].Y; row++)
                {
                    int column = bounds[0].X;
                    while (column <= bounds[1].X)
                    {
                        if (HiddenColumnMarks[column] == 'Y')
                        {
                        }
                        else
                        {
                            if (column > bounds[0].X)
                            {
                                builder.Append(StringTable.GetString250());
                            }

                            string cell = CellStore.Slice(column, row, true);
                            builder.Append(cell);
                        }

                        column++;
                    }

                    builder.Append(Environment.NewLine);
                }
            }

            // The text is trimmed of surrounding whitespace and set only when something was built,
            // so an empty copy leaves the clipboard unchanged.
            if (builder.Length > 0)
            {
                Clipboard.SetData(DataFormats.Text, builder.ToString().Trim());
            }
        }
        /// <summary>
        /// Shows all hidden columns again: if any mark is 'Y', every mark becomes 'N', ColumnOrder
        /// returns to the identity order and the grid columns are recreated as text columns titled
        /// from the store. Without marks, or with none hidden, nothing changes.
        /// </summary>
        public void RebuildColumns()
        {
            if (HiddenColumnMarks == null)
            {
                return;
            }
            int count = CellStore.CountColumns();
            bool anyHidden = false;
            for (short index = 0; index < count; index++)
            {
                if (HiddenColumnMarks[index] == 'Y')
                {
                    anyHidden = true;
                    break;
                }
            }
            if (!anyHidden)
            {
                return;
            }
            char[] marks = new char[count];
            ColumnOrder = new short[count];
            for (short position = 0; position < count; position++)
            {
                marks[position] = 'N';
                ColumnOrder[position] = position;
            }
            HiddenColumnMarks = marks;
            // The grid columns are rebuilt from scratch because HideColumn removed grid columns,
            // so their count no longer matches the store.
            base.Columns.Clear();
            for (int idx = 0; idx < count; idx++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.HeaderText = CellStore.Format(idx);
                base.Columns.Add(column);
            }
            UpdateRowCount();
            this.Invalidate();
        }
        /// <summary>
        /// Follows a key relation from the clicked cell: both key lists are fetched for the cell's
        /// store column, then reverse picks one. One key runs ActionHandler directly with the table
        /// compiled from its Schema and Catalog, its Table and the cell text; no key logs a
        /// message; several keys open a menu to choose from.
        /// </summary>
        private void FollowForeignKey(bool reverse, DataGridViewCellMouseEventArgs e)
        {
            if (GetTable() == null || ActionHandler == null)
            {
                Helpers.LogMessage(StringTable.CachedString998());
                return;
            }
            string cellText = GetCellText(e.ColumnIndex, e.RowIndex);
            List<CacheKey> forwardKeys = ActionHandler.Fetch(true, this, GetTable(), ToDataColumnIndex(e.ColumnIndex));
            List<CacheKey> reverseKeys = ActionHandler.Fetch(false, this, GetTable(), ToDataColumnIndex(e.ColumnIndex));
            if (reverse)
            {
                if (reverseKeys.Count == 1)
                {
                    string tableName = reverseKeys[0].Table;
                    DbTable target = ActionHandler.Compile(reverseKeys[0].Schema, reverseKeys[0].Catalog, true);
                    ActionHandler.Run(this, GetTable(), target, tableName, ToDataColumnIndex(e.ColumnIndex), cellText);
                    return;
                }
                if (reverseKeys.Count == 0)
                {
                    Helpers.LogMessage(StringTable.CachedString999());
                    return;
                }
                ShowForeignKeyMenu(true, reverseKeys, ToDataColumnIndex(e.ColumnIndex), cellText);
                return;
            }
            else
            {
                if (forwardKeys.Count == 1)
                {
                    string tableName = forwardKeys[0].Table;
                    DbTable target = ActionHandler.Compile(forwardKeys[0].Schema, forwardKeys[0].Catalog, true);
                    ActionHandler.Run(this, GetTable(), target, tableName, ToDataColumnIndex(e.ColumnIndex), cellText);
                    return;
                }
                if (forwardKeys.Count == 0)
                {
                    Helpers.LogMessage(StringTable.CachedString1000());
                    return;
                }
                ShowForeignKeyMenu(false, forwardKeys, ToDataColumnIndex(e.ColumnIndex), cellText);
                return;
            }
        }
        /// <summary>
        /// Builds a popup with one item per key, labelled by its Catalog, and shows it at the mouse
        /// pointer; each item's tag carries the key, store column, direction and cell text so
        /// OnForeignKeyMenuItemClick can run it later.
        /// </summary>
        private void ShowForeignKeyMenu(bool reverse, IEnumerable<CacheKey> keys, int column, string value)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (CacheKey key in keys)
            {
                ToolStripItem item = menu.Items.Add(key.Catalog);
                ActionMenuTag tag = new ActionMenuTag();
                tag.Item = key;
                tag.ColumnIndex = column;
                tag.IsRowAction = reverse;
                tag.Key = value;
                item.Tag = tag;
                item.Click += OnForeignKeyMenuItemClick;
            }
            menu.Show(Cursor.Position);
        }
        /// <summary>
        /// Picks the font: HeaderFont for an emphasized header, EmphasisFont for an emphasized data
        /// cell, otherwise the cell style font. A text equal to GetString248 is drawn as
        /// GetString271 with GridPalette.Hi before DrawCellBody paints it.
        /// </summary>
        protected virtual void PaintCellEmphasis(DataGridViewCellPaintingEventArgs e, Brush background, Rectangle bounds, Pen gridPen, string text, Rectangle textBounds, Brush foreground, bool emphasized)
        {
            Font font;
            if (emphasized && e.RowIndex == -1)
            {
                font = HeaderFont;
            }
            else if (emphasized && e.RowIndex >= 0)
            {
                font = EmphasisFont;
            }
            else
            {
                font = e.CellStyle.Font;
            }

            if (!string.IsNullOrEmpty(text) && text.Equals(StringTable.GetString248(), StringComparison.Ordinal))
            {
                foreground = GridPalette.Hi;
                text = StringTable.GetString271();
            }
            DrawCellBody(e, background, bounds, gridPen, text, textBounds, foreground, font);
        }
        /// <summary>
        /// Paints a cell by hand: the text is cut to MaxDisplayChars, marked rows switch to
        /// StrikeoutFont in light gray whatever colour was chosen, the background is filled, and
        /// grid lines are drawn on the bottom and right edges of e.CellBounds before the text goes
        /// into textBounds.
        /// </summary>
        protected virtual void DrawCellBody(DataGridViewCellPaintingEventArgs e, Brush background, Rectangle bounds, Pen gridPen, string text, Rectangle textBounds, Brush foreground, Font font)
        {
            if (text.Length > MaxDisplayChars)
            {
                text = text.Substring(0, MaxDisplayChars);
            }

            int row = e.RowIndex;
            if (IsRowMarked(row))
            {
                font = StrikeoutFont;
                foreground = Brushes.LightGray;
            }

            e.Graphics.FillRectangle(background, bounds);
            e.Graphics.DrawLine(gridPen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
            e.Graphics.DrawLine(gridPen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);
            e.Graphics.DrawString(text, font, foreground, textBounds, CellStringFormat);
        }
        /// <summary>
        /// Draws a 10-by-10 box with a cross, 16 pixels left of the right edge and 3 pixels below
        /// the top of bounds, and returns the box so the sort arrow can be placed left of it.
        /// </summary>
        private Rectangle DrawCloseButton(Rectangle bounds, DataGridViewCellPaintingEventArgs e)
        {
            Graphics graphics = e.Graphics;
            Rectangle box = new Rectangle((bounds.X + bounds.Width) - 16, bounds.Y + 3, 10, 10);
            graphics.FillRectangle(GridPalette.HH, box);
            graphics.DrawRectangle(GridPalette.Hn, box);
            graphics.DrawLine(GridPalette.Hn, box.X, box.Y, box.X + box.Width, box.Y + box.Height);
            graphics.DrawLine(GridPalette.Hn, box.X + box.Width, box.Y, box.X, box.Y + box.Height);
            return box;
        }
        /// <summary>
        /// Places header glyphs from the right edge leftward. With bounds at X 1 and width 100, the
        /// glyph starts at 101; a close box moves it to the box's X, 85; a sort arrow on this
        /// column is then drawn 16 pixels further left, at 69.
        /// </summary>
        private void DrawHeaderDecorations(Rectangle bounds, DataGridViewCellPaintingEventArgs e)
        {
            Rectangle glyph = new Rectangle(bounds.X + bounds.Width, bounds.Y, 10, 10);
            if ((ButtonFlags & 0x01) == 0x01)
            {
                glyph.X = (DrawCloseButton(bounds, e).X);
            }
            if (SortedColumnIndex == e.ColumnIndex)
            {
                string arrow = SortDescending ? StringTable.CachedString1002() : StringTable.CachedString1001();
                glyph.X -= 16;
                e.Graphics.DrawString(arrow, this.Font, GridPalette.HG, glyph.X, glyph.Y);
            }
        }
        /// <summary>
        /// Draws a 10-by-10 box at 2,2 in the cell with a plus sign inside and the right and bottom
        /// edges redrawn in GridPalette.Hn; OnCellMouseClick tests a region near this corner to
        /// follow keys.
        /// </summary>
        private static void DrawLinkMarker(DataGridViewCellPaintingEventArgs e, Rectangle bounds)
        {
            Rectangle box = new Rectangle(bounds.X + 2, bounds.Y + 2, 10, 10);
            e.Graphics.DrawRectangle(GridPalette.Hk, box);
            e.Graphics.DrawLine(GridPalette.Hn, box.X + box.Width / 2, box.Y + 1, box.X + box.Width / 2, box.Y + box.Height - 1);
            e.Graphics.DrawLine(GridPalette.Hn, box.X + 1, box.Y + box.Height / 2, box.Right - 1, box.Y + box.Height / 2);
            e.Graphics.DrawLine(GridPalette.Hn, box.Right, box.Y, box.Right, box.Y + box.Height);
            e.Graphics.DrawLine(GridPalette.Hn, box.X, box.Bottom, box.Right, box.Bottom);
        }
        /// <summary>
        /// Converts a grid column position to a store index by counting shown columns until the
        /// count reaches visibleIndex. With marks N, Y, N and visibleIndex 1: index 0 makes the
        /// count 0, index 1 is hidden, index 2 makes it 1 and 2 is returned. If the count never
        /// reaches visibleIndex, visibleIndex itself is returned.
        /// </summary>
        protected int ToDataColumnIndex(int visibleIndex)
        {
            int count = CellStore.CountColumns();
            int visible = -1;
            for (int index = 0; index < count; index++)
            {
                if (HiddenColumnMarks[index] == 'N')
                {
                    visible++;
                }

                if (!(visible < visibleIndex))
                {
                    return index;
                }
            }
            return visibleIndex;
        }
        /// <summary>
        /// Takes a grid column, maps it to the store column and reads the raw text for that row.
        /// </summary>
        public string GetCellText(int column, int row)
        {
            column = this.ToDataColumnIndex(column);
            return CellStore.Slice(column, row, false);
        }
        /// <summary>
        /// Header texts of the shown columns in store order, matching the order of the grid
        /// columns.
        /// </summary>
        public List<string> GetVisibleHeaders()
        {
            List<string> headers = new List<string>();
            int index = 0;
            while (index < CellStore.CountColumns())
            {
                if (HiddenColumnMarks[index] == 'Y')
                {
                }
                else
                    headers.Add(CellStore.Format(index));
                index++;
            }
            return headers;
        }
        /// <summary>
        /// Same lookup as GetCellText for CurrentCell, which must be set.
        /// </summary>
        public string GetCurrentCellText()
        {
            int column = this.ToDataColumnIndex(CurrentCell.ColumnIndex);
            return CellStore.Slice(column, CurrentCell.RowIndex, false);
        }
        public IQueryBuilder GetCellStore()
        {
            return CellStore;
        }
        /// <summary>
        /// Returns the bounding box of selected cells as two points, top-left then bottom-right.
        /// visibleOnly scans only cells on screen, including partly shown rows and columns;
        /// otherwise every entry of SelectedCells is used. mapToData converts the column bounds to
        /// store indices. With nothing selected the first point keeps 0x7FFFFFFE and the second
        /// stays 0, so loops from first to second run no times.
        /// </summary>
        public Point[] GetSelectionBounds(bool mapToData = true, bool visibleOnly = false)
        {
            int minColumn = 0x7FFFFFFE;
            int maxColumn = 0;
            int minRow = 0x7FFFFFFE;
            int maxRow = 0;
            if (visibleOnly)
            {
                Helpers.WriteLog(Helpers.LogLevel.Info, StringTable.CachedString1003());
                // The scan runs from the first displayed row and column up to, but not including,
                // first plus the displayed count.
                int firstRow = FirstDisplayedCell.RowIndex;
                int lastRow = DisplayedRowCount(true) + firstRow;
                int firstColumn = FirstDisplayedCell.ColumnIndex;
                int lastColumn = DisplayedColumnCount(true) + firstColumn;
                for (int row = firstRow; row < lastRow; row++)
                {
                    for (int column = firstColumn; column < lastColumn; column++)
                    {
                        if (Rows[row].Cells[column].Selected)
                        {
                            if (minColumn > column)
                            {
                                minColumn = column;
                            }

                            if (maxColumn < column)
                            {
                                maxColumn = column;
                            }

                            if (minRow > row)
                            {
                                minRow = row;
                            }

                            if (maxRow < row)
                            {
                                maxRow = row;
                            }
                        }
                    }
                }
                Helpers.WriteLog(Helpers.LogLevel.Info, StringTable.CachedString1004() + minColumn + StringTable.CachedString1005() + maxColumn + StringTable.CachedString1006() + minRow + StringTable.CachedString1005() + maxRow + StringTable.GetString56());
            }
            else
            {
                Helpers.WriteLog(Helpers.LogLevel.Info, StringTable.CachedString1007());
                for (int index = 0; index < SelectedCells.Count; index++)
                {
                    if (SelectedCells[index].ColumnIndex < minColumn)
                    {
                        minColumn = SelectedCells[index].ColumnIndex;
                    }

                    if (SelectedCells[index].ColumnIndex > maxColumn)
                    {
                        maxColumn = SelectedCells[index].ColumnIndex;
                    }

                    if (SelectedCells[index].RowIndex < minRow)
                    {
                        minRow = SelectedCells[index].RowIndex;
                    }

                    if (SelectedCells[index].RowIndex > maxRow)
                    {
                        maxRow = SelectedCells[index].RowIndex;
                    }
                }
                Helpers.WriteLog(Helpers.LogLevel.Info, StringTable.CachedString1004() + minColumn + StringTable.CachedString1005() + maxColumn + StringTable.CachedString1006() + minRow + StringTable.CachedString1005() + maxRow + StringTable.GetString56());
            }
            Point[] bounds = new Point[2];
            // Row indices are not mapped; only columns differ between grid and store.
            if (mapToData)
            {
                bounds[0] = new Point(this.ToDataColumnIndex(minColumn), minRow);
                bounds[1] = new Point(this.ToDataColumnIndex(maxColumn), maxRow);
            }
            else
            {
                bounds[0] = new Point(minColumn, minRow);
                bounds[1] = new Point(maxColumn, maxRow);
            }
            Helpers.WriteLog(Helpers.LogLevel.Info, StringTable.CachedString1008());
            return bounds;
        }
        public string GetScriptText()
        {
            return CellStore.GetBundle().ScriptWithoutParams;
        }
        /// <summary>
        /// Joins the visible headers, each wrapped in prefix and suffix. The separator test uses
        /// the data index, so the same leading-separator case applies when column 0 is hidden. For
        /// HTML the headers are HTML-encoded.
        /// </summary>
        private string BuildHeaderLine(string separator, string prefix, string suffix, bool htmlEncode = false)
        {
            StringBuilder builder = new StringBuilder();
            int index = 0;
            while (index < CellStore.CountColumns())
            {
                if (HiddenColumnMarks[index] == 'Y')
                {
                }
                else
                {
                    if (index > 0)
                    {
                        builder.Append(separator);
                    }

                    string header = CellStore.Format(index);
                    builder.Append(prefix).Append(htmlEncode ? System.Web.HttpUtility.HtmlEncode(header) : header).Append(suffix);
                }

                index++;
            }
            return builder.ToString();
        }
        public void HideColumn(int column)
        {
            // Finds the store column to hide by adding to the grid index the number of hidden
            // marks up to the mapped store column, then rebuilds ColumnOrder from the shown
            // columns and removes the grid column. With marks N, Y, N and grid column 1, the store
            // column is 2, one hidden mark is counted, and mark 2 becomes 'Y'.
            int target = column;
            int dataColumn = ToDataColumnIndex(column);
            int index = 0;
            while (index <= dataColumn)
            {
                if (HiddenColumnMarks[index] == 'Y')
                {
                    target++;
                }

                index++;
            }
            int count = CellStore.CountColumns();
            HiddenColumnMarks[target] = 'Y';
            // Shown columns are written to the front of ColumnOrder in store order; entries past
            // the new shown count keep their old values.
            short visible = -1;
            int position = 0;
            while (position < count)
            {
                if (HiddenColumnMarks[position] == 'Y')
                {
                }
                else
                {
                    visible++;
                    ColumnOrder[visible] = (short)position;
                }

                position++;
            }
            base.Columns.RemoveAt(column);
        }
        /// <summary>
        /// Resizes ColumnFlags to count entries, keeping flags for indices present in both arrays
        /// and zeroing the rest.
        /// </summary>
        protected void ResizeColumnFlags(int count)
        {
            int[] flags = new int[count];
            for (short index = 0; index < count; index++)
            {
                flags[index] = 0;
            }
            if (ColumnFlags == null)
            {
                ColumnFlags = flags;
            }
            else
            {
                for (int index = 0; index < ColumnFlags.Length; index++)
                {
                    if (!(index < count))
                    {
                        break;
                    }

                    flags[index] = ColumnFlags[index];
                }
                ColumnFlags = flags;
            }
        }
        /// <summary>
        /// Resizes HiddenColumnMarks the same way, new entries 'N', and always resets ColumnOrder
        /// to the identity order of length count.
        /// </summary>
        protected void ResizeHiddenMarks(int count)
        {
            char[] marks = new char[count];
            ColumnOrder = new short[count];
            for (short index = 0; index < count; index++)
            {
                marks[index] = 'N';
                ColumnOrder[index] = index;
            }
            if (HiddenColumnMarks == null)
            {
                HiddenColumnMarks = marks;
            }
            else
            {
                for (int index = 0; index < HiddenColumnMarks.Length; index++)
                {
                    if (!(index < count))
                    {
                        break;
                    }

                    marks[index] = HiddenColumnMarks[index];
                }
                HiddenColumnMarks = marks;
            }
        }
        public bool IsRowMarked(int row)
        {
            return MarkedRows.Contains(row);
        }
        /// <summary>
        /// Tests a grid cell against the cached on-screen selection box; in row-select mode only
        /// the row range counts, so whole rows light up. With nothing selected it returns false
        /// before the cache is computed.
        /// </summary>
        protected bool IsCellInSelection(int column, int row)
        {
            if (SelectedCells.Count == 0)
            {
                return false;
            }

            if (CachedSelectionBounds == null)
            {
                CachedSelectionBounds = GetSelectionBounds(false, true);
            }

            Point[] bounds = CachedSelectionBounds;
            int left = bounds[0].X;
            int top = bounds[0].Y;
            int right = bounds[1].X;
            int bottom = bounds[1].Y;
            if (this.GetRowSelectMode())
            {
                return top <= row && row <= bottom;
            }
            return left <= column && column <= right && top <= row && row <= bottom;
        }
        /// <summary>
        /// A press on the top-left corner cell opens the grid's context menu at the pointer instead
        /// of running the base handler; a failure to show it is logged.
        /// </summary>
        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == -1 && e.RowIndex == -1)
            {
                if (ContextMenuStrip != null)
                {
                    try
                    {
                        Point location = PointToScreen(new Point(e.X, e.Y));
                        ContextMenuStrip.Show(location);
                    }
                    catch (Exception ex)
                    {
                        Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.CachedString1009() + ex.Message);
                    }
                }
            }
            else
                base.OnCellMouseDown(e);
        }
        /// <summary>
        /// Drops the cached selection box so the next paint recomputes it, and leaves
        /// selection-only mode with a repaint since every cell was highlighted.
        /// </summary>
        protected override void OnSelectionChanged(EventArgs e)
        {
            CachedSelectionBounds = null;
            if (this.SelectionOnlyMode)
            {
                this.SelectionOnlyMode = false;
                this.Invalidate();
            }
            base.OnSelectionChanged(e);
        }
        /// <summary>
        /// In row-select mode the highlighted row follows CurrentCell, so the whole grid is
        /// repainted when the current cell changes.
        /// </summary>
        protected override void OnCellLeave(DataGridViewCellEventArgs e)
        {
            if (this.GetRowSelectMode())
            {
                this.Invalidate();
            }
            base.OnCellLeave(e);
        }
        /// <summary>
        /// Builds one row like BuildHeaderLine. When the prefix equals the quote string, each value
        /// is passed through Serializer.d first. For HTML the values are HTML-encoded.
        /// </summary>
        private string BuildRowLine(int row, string separator, string prefix, string suffix, bool htmlEncode = false)
        {
            StringBuilder builder = new StringBuilder();
            bool quoted = prefix.Equals(StringTable.GetString58(), StringComparison.InvariantCulture);
            int index = 0;
            while (index < CellStore.CountColumns())
            {
                if (HiddenColumnMarks[index] == 'Y')
                {
                }
                else
                {
                    if (index > 0)
                    {
                        builder.Append(separator);
                    }

                    string value = CellStore.Slice(index, row, true);
                    if (quoted)
                    {
                        value = Serializer.d(value);
                    }
                    if (htmlEncode)
                    {
                        value = System.Web.HttpUtility.HtmlEncode(value);
                    }

                    builder.Append(prefix).Append(value).Append(suffix);
                }
                index++;
            }
            return builder.ToString();
        }
        /// <summary>
        /// Runs the key chosen from ShowForeignKeyMenu with the store column and cell text saved in
        /// the item's tag, the same call FollowForeignKey makes when only one key exists.
        /// </summary>
        private void OnForeignKeyMenuItemClick(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            if (item != null)
            {
                ActionMenuTag tag = item.Tag as ActionMenuTag;
                if (tag != null)
                {
                    DbTable target = ActionHandler.Compile(tag.Item.Schema, tag.Item.Catalog, true);
                    ActionHandler.Run(this, GetTable(), target, tag.Item.Table, tag.ColumnIndex, tag.Key);
                }
            }
        }
        /// <summary>
        /// The old store's Build is called before it is replaced. Flags and hidden marks are dropped
        /// so that RebuildColumnsFromData reallocates them for the new column count, with no flags
        /// or hidden columns kept from the previous result.
        /// </summary>
        public void SetCellStore(IQueryBuilder store)
        {
            if (CellStore != null)
            {
                CellStore.Build();
            }
            ColumnFlags = null;
            HiddenColumnMarks = null;
            CellStore = store;
            // Old grid columns must go before RebuildColumnsFromData, which only appends columns
            // for the new store.
            Columns.Clear();
            RebuildColumnsFromData();
            UpdateRowCount();
        }
        /// <summary>
        /// Zeroes every flag, removing red and blue link marking from all columns; ColumnFlags must
        /// already be allocated.
        /// </summary>
        public void ClearColumnFlags()
        {
            for (int index = 0; index < ColumnFlags.Length; index++)
            {
                ColumnFlags[index] = 0;
            }
        }
        /// <summary>
        /// Comparing with 0 selects TabSeparated; Html writes HTML, and any other value returns
        /// false with no file written.
        /// </summary>
        public bool ExportData(ExportFormat format, string path, bool withRowNumbers)
        {
            if (format == 0 || format == ExportFormat.CommaSeparated)
            {
                return ExportDelimited(format, path, withRowNumbers);
            }
            if (format == ExportFormat.Html)
            {
                return ExportHtml(path, withRowNumbers);
            }
            return false;
        }
        /// <summary>
        /// Returns the style text for HTML export and extracts a style link from it. The text is
        /// read from CachedString1010 in the folder from Serializer.d(); if the file is missing or
        /// unreadable, a default text is built and written there. The first regex match is trimmed,
        /// stripped of the CachedString1014 prefix and its last 3 characters, and wrapped in
        /// CachedString1015 and GetString58. With no match, or if the cutting throws, the link is
        /// GetString43 and the error is logged.
        /// </summary>
        private string LoadHtmlStyle(out string styleLink)
        {
            string content = StringTable.GetString43();
            bool createDefault = true;
            string stylePath = Path.Combine(Serializer.d(), StringTable.CachedString1010());
            if (File.Exists(stylePath))
            {
                if (Serializer.A(stylePath, out content, -1))
                {
                    createDefault = false;
                }
            }
            if (createDefault)
            {
                content = StringTable.CachedString1011() + Helpers.LineBreak + StringTable.CachedString1012();
                Serializer.b(content, stylePath);
            }
            RegexSearch search = new RegexSearch();
            List<MatchResult> matches = search.MatchAll(content, StringTable.CachedString1013());
            if (matches == null || matches.Count == 0)
            {
                styleLink = StringTable.GetString43();
            }
            else
            {
                try
                {
                    string value = matches[0].Value.Trim();
                    value = value.Substring(StringTable.CachedString1014().Length);
                    value = value.Substring(0, value.Length - 3);
                    styleLink = StringTable.CachedString1015() + value.Trim() + StringTable.GetString58();
                }
                catch (Exception ex)
                {
                    Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.CachedString1016() + ex.Message);
                    styleLink = StringTable.GetString43();
                }
            }
            return content;
        }
        /// <summary>
        /// Writes an HTML file: the opening text, the style text, a line holding the style link,
        /// then a header row and one row per store row, and the closing text. With row numbers,
        /// each row starts with an extra cell holding the 1-based row number and the header row
        /// with CachedString1020. It returns true after the writer closes.
        /// </summary>
        private bool ExportHtml(string path, bool withRowNumbers)
        {
            TextFileWriter writer = new TextFileWriter(path, true);
            writer.WriteLine(StringTable.CachedString1017());
            string styleLink;
            writer.WriteLine(LoadHtmlStyle(out styleLink));
            writer.WriteLine(StringTable.CachedString1018() + styleLink + StringTable.CachedString1019());
            writer.WriteLine(StringTable.CachedString991());
            if (withRowNumbers)
            {
                writer.WriteLine(StringTable.CachedString1020() + BuildHeaderLine(StringTable.GetString43(), StringTable.CachedString992(), StringTable.CachedString993(), true));
            }
            else
            {
                writer.WriteLine(BuildHeaderLine(StringTable.GetString43(), StringTable.CachedString992(), StringTable.CachedString993(), true));
            }
            writer.WriteLine(StringTable.CachedString994());
            for (int row = 0; row < CellStore.GetDepth(); row++)
            {
                writer.WriteLine(StringTable.CachedString991());
                if (withRowNumbers)
                {
                    writer.WriteLine(StringTable.CachedString995() + (row + 1) + StringTable.CachedString996() + BuildRowLine(row, StringTable.GetString43(), StringTable.CachedString995(), StringTable.CachedString996(), true));
                }
                else
                {
                    writer.WriteLine(BuildRowLine(row, StringTable.GetString43(), StringTable.CachedString995(), StringTable.CachedString996(), true));
                }
                writer.WriteLine(StringTable.CachedString994());
            }
            writer.WriteLine(StringTable.CachedString1021());
            writer.Close();
            return true;
        }
        /// <summary>
        /// Writes a delimited file: format 0 uses GetString130 as separator and GetString58 as
        /// quote, other formats GetString250 and GetString43. Because BuildRowLine compares its
        /// prefix with GetString58, values pass through Serializer.d when the quote chosen here
        /// equals it, as for format 0. Row numbers, when asked for, form a quoted first column
        /// counting from 1.
        /// </summary>
        private bool ExportDelimited(ExportFormat format, string path, bool withRowNumbers)
        {
            string separator = (format == 0) ? StringTable.GetString130() : StringTable.GetString250();
            string quote = (format == 0) ? StringTable.GetString58() : StringTable.GetString43();
            TextFileWriter writer = new TextFileWriter(path, true);
            if (withRowNumbers)
            {
                writer.WriteLine(quote + StringTable.CachedString1022() + quote + separator + BuildHeaderLine(separator, quote, quote));
            }
            else
            {
                writer.WriteLine(BuildHeaderLine(separator, quote, quote));
            }
            for (int row = 0; row < CellStore.GetDepth(); row++)
            {
                if (withRowNumbers)
                {
                    writer.WriteLine(quote + (row + 1) + quote + separator + BuildRowLine(row, separator, quote, quote));
                }
                else
                {
                    writer.WriteLine(BuildRowLine(row, separator, quote, quote));
                }
            }
            writer.Close();
            return true;
        }
        /// <summary>
        /// In virtual mode RowCount is refreshed on scroll so rows added to the store since the
        /// last update become reachable.
        /// </summary>
        protected void OnGridScrolled(object sender, ScrollEventArgs e)
        {
            UpdateRowCount();
        }
        /// <summary>
        /// Highlights every cell until the next selection change, and makes CopySelection copy the
        /// whole result.
        /// </summary>
        public void EnableSelectionOnlyMode()
        {
            this.SelectionOnlyMode = true;
            this.Invalidate();
        }
        /// <summary>
        /// Also gates the link-marker click in OnCellMouseClick, so with sorting off key columns
        /// cannot be followed by click.
        /// </summary>
        public void SetSortEnabled(bool value)
        {
            this.SortEnabled = value;
        }
        public void SetActionHandler(IQueryExecutor handler)
        {
            ActionHandler = handler;
        }
        /// <summary>
        /// Allocates marks and flags for the store's column count, then adds one grid column per
        /// store column: a header starting with CachedString1023 gives a button column labelled
        /// CachedString1024, any other header a text column titled with it and FillWeight 10.
        /// </summary>
        protected void RebuildColumnsFromData()
        {
            int count = CellStore.CountColumns();
            ResizeHiddenMarks(count);
            ResizeColumnFlags(count);
            for (int index = 0; index < count; index++)
            {
                string header = CellStore.Format(index);
                if (header.StartsWith(StringTable.CachedString1023()))
                {
                    DataGridViewButtonColumn buttonColumn = new DataGridViewButtonColumn();
                    buttonColumn.Text = StringTable.CachedString1024();
                    Columns.Add(buttonColumn);
                }
                else
                {
                    DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn();
                    textColumn.HeaderText = header;
                    textColumn.FillWeight = 10;
                    Columns.Add(textColumn);
                }
            }
        }
        /// <summary>
        /// Puts the grid in virtual, read-only, multi-cell selection mode and hooks the handlers
        /// that supply values and paint cells. The fonts are built after Font is set because they
        /// take its size; HeaderFont, BoldUnderlineFont and StrikeoutFont use the Label's default
        /// font name while EmphasisFont uses the grid's.
        /// </summary>
        protected void InitializeGrid()
        {
            VirtualMode = true;
            base.Dock = System.Windows.Forms.DockStyle.Fill;
            ReadOnly = true;
            AllowUserToAddRows = false;
            DoubleBuffered = true;
            AllowUserToResizeRows = false;
            SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            MultiSelect = true;
            ColumnResizeEnabled = true;
            SortEnabled = true;
            this.CellValueNeeded += OnCellValueNeeded;
            Scroll += OnGridScrolled;
            RebuildColumnsFromData();
            this.Font = Search.AppContext.A().b().ap();
            HeaderFont = new Font(MeasureLabel.Font.Name, Font.Size, FontStyle.Bold);
            EmphasisFont = new Font(Font.Name, Font.Size, FontStyle.Bold);
            BoldUnderlineFont = new Font(MeasureLabel.Font.Name, Font.Size, FontStyle.Bold | FontStyle.Underline);
            StrikeoutFont = new Font(MeasureLabel.Font.Name, Font.Size, FontStyle.Strikeout);
            CellPainting += OnCellPainting;
            CellMouseClick += OnCellMouseClick;
        }
        /// <summary>
        /// Clicking a new column sorts it ascending; clicking the same column again flips the
        /// direction. The store sorts by the mapped store column with true meaning ascending,
        /// passing flag through, and the grid repaints.
        /// </summary>
        public void ToggleSort(int column, bool flag)
        {
            if (SortedColumnIndex != column)
            {
                SortedColumnIndex = column;
                SortDescending = false;
            }
            else
            {
                SortDescending = !SortDescending;
            }
            CellStore.Toggle(ToDataColumnIndex(column), !SortDescending, flag);
            this.Invalidate();
        }
        /// <summary>
        /// Adds or removes the row from MarkedRows; the strikeout shows on the next paint.
        /// </summary>
        public void ToggleRowMark(int row)
        {
            if (MarkedRows.Contains(row))
            {
                MarkedRows.Remove(row);
            }
            else
            {
                MarkedRows.Add(row);
            }
        }
        /// <summary>
        /// A negative depth from the store is treated as zero rows.
        /// </summary>
        public void UpdateRowCount()
        {
            int depth = CellStore.GetDepth();
            int rows = depth < 0 ? 0 : depth;
            RowCount = rows;
        }
        /// <summary>
        /// Paints every cell itself except the top-left corner. Data and header cells get
        /// alternating or header backgrounds, the selected colour when highlighted, green
        /// EllipsisText for over-long texts and red or blue for flagged columns, with the text
        /// shifted 17 pixels right to leave room for a marker. Headers then get their glyphs, long
        /// texts the QA icon, and flagged cells the link marker. Row header cells show the 1-based
        /// row number. Setting Handled stops the default painting.
        /// </summary>
        protected virtual void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            bool evenRow = e.RowIndex % 2 == 0;
            Rectangle cellBounds = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height);
            Rectangle textBounds = new Rectangle(e.CellBounds.X + 1, e.CellBounds.Y + 2, e.CellBounds.Width, e.CellBounds.Height - 1);
            Rectangle indentedBounds = new Rectangle(e.CellBounds.X + 17, e.CellBounds.Y + 2, e.CellBounds.Width - 16, e.CellBounds.Height - 1);
            if (e.ColumnIndex >= 0)
            {
                Brush background = evenRow ? GridPalette.HH : GridPalette.Hh;
                // Highlighting needs a current cell; then selection-only mode, the current row in
                // row-select mode, or a cell inside the cached selection box qualifies.
                if (CurrentCell != null && (SelectionOnlyMode || (GetRowSelectMode() && CurrentCell.RowIndex == e.RowIndex) || IsCellInSelection(e.ColumnIndex, e.RowIndex)))
                {
                    background = GridPalette.HI;
                }
                Brush foreground = Brushes.Black;
                string text = e.Value as string ?? StringTable.CachedString1024();
                bool emphasized = false;
                Rectangle targetBounds = textBounds;
                // A long text in a red or blue column becomes EllipsisText but takes the flag
                // colour, and is emphasized, so it gets the link marker instead of the icon.
                if (text.Length > TextLengthLimit)
                {
                    text = EllipsisText;
                    targetBounds = indentedBounds;
                    foreground = Brushes.Green;
                }
                if (e.RowIndex >= 0)
                {
                    if (HasColumnFlag(e.ColumnIndex, FlagMarkedRed))
                    {
                        foreground = Brushes.Red;
                        emphasized = true;
                        targetBounds = indentedBounds;
                    }
                    else if (HasColumnFlag(e.ColumnIndex, FlagMarkedBlue))
                    {
                        foreground = Brushes.Blue;
                        emphasized = true;
                        targetBounds = indentedBounds;
                    }
                }
                if (text != null)
                {
                    PaintCellEmphasis(e, e.RowIndex == -1 ? GridPalette.HJ : background, cellBounds, e.RowIndex == -1 ? GridPalette.Hj : GridPalette.Hk, text, targetBounds, foreground, emphasized);
                }
                if (e.RowIndex == -1)
                {
                    DrawHeaderDecorations(textBounds, e);
                }

                // Only over-long, unflagged cells reach this, which is why the icon at 1,1 matches
                // the click region tested in OnCellMouseClick.
                if (targetBounds == indentedBounds && !emphasized)
                {
                    Point iconPosition = new Point(cellBounds.X + 1, cellBounds.Y + 1);
                    Image icon = ImageCatalog.A().A(ImageCatalog.ImageKey.QA);
                    e.Graphics.DrawImage(icon, iconPosition);
                }

                if (emphasized)
                {
                    DrawLinkMarker(e, cellBounds);
                }

                e.Handled = true;
            }
            else if (e.ColumnIndex == -1 && e.RowIndex >= 0)
            {
                string rowNumber = string.Concat(e.RowIndex + 1);
                PaintCellEmphasis(e, GridPalette.HJ, cellBounds, GridPalette.Hj, rowNumber, textBounds, Brushes.Black, false);
                e.Handled = true;
            }
        }
        /// <summary>
        /// Supplies cell text in virtual mode by mapping the grid column through ColumnOrder; a
        /// mapped index past the store's column count yields GetString43. The store is read under a
        /// lock on the grid instance.
        /// </summary>
        protected void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            int column = e.ColumnIndex;
            int dataColumn = ColumnOrder[column];
            System.Diagnostics.Debug.Assert(dataColumn >= 0);
            if (!(dataColumn < CellStore.CountColumns()))
            {
                e.Value = StringTable.GetString43();
            }
            else
            {
                lock (this)
                {
                    e.Value = CellStore.Slice(dataColumn, e.RowIndex, false);
                }
            }
        }
        /// <summary>
        /// A header click in the small region near the right edge hides that column when column
        /// resizing is enabled. A data-cell click in the top-left marker region of a column with
        /// flag 0x02 follows keys forward, with flag 0x01 in reverse; otherwise a click on the
        /// 16-by-16 icon region of an over-long text calls ActionHandler.Dispatch. The cursor is
        /// reset first unless the application shows a wait cursor.
        /// </summary>
        protected virtual void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (!Application.UseWaitCursor)
            {
                Cursor = Cursors.Default;
            }
            Point location = e.Location;
            if (e.ColumnIndex >= 0 && e.RowIndex == -1)
            {
                if (ColumnResizeEnabled)
                {
                    int width = Columns[e.ColumnIndex].Width;
                    if (location.Y > 2 && location.Y < 13 && location.X > width - 13 && location.X < width - 2)
                    {
                        HideColumn(e.ColumnIndex);
                        Invalidate();
                    }
                }
            }
            else if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                bool handled = false;
                if (SortEnabled)
                {
                    bool onMarker = location.Y > 1 && location.Y < 10 && location.X < 10;
                    if (onMarker && HasColumnFlag(e.ColumnIndex, 0x02))
                    {
                        FollowForeignKey(false, e);
                        handled = true;
                    }
                    else if (onMarker && HasColumnFlag(e.ColumnIndex, 0x01))
                    {
                        FollowForeignKey(true, e);
                        handled = true;
                    }
                }

                if (!handled && ActionHandler != null)
                {
                    bool onIcon = location.Y > 1 && location.Y < 16 && location.X < 16;
                    string text = GetCellText(e.ColumnIndex, e.RowIndex);
                    if (onIcon && text != null && text.Length > TextLengthLimit)
                    {
                        ActionHandler.Dispatch(this);
                    }
                }
            }
        }
        /// <summary>
        /// Tag carried by each key menu item from ShowForeignKeyMenu to OnForeignKeyMenuItemClick;
        /// ColumnIndex is a store index and Key is the clicked cell's text.
        /// </summary>
        private class ActionMenuTag
        {
            public bool IsRowAction;
            public int ColumnIndex;
            public CacheKey Item;
            public string Key;
        }
    }
}
