/*
 * Shows an IResultSet in a virtual-mode DataGridView and adds column hiding, sorting, row
 * bookmarks, foreign-key navigation, clipboard copy and file export. InitializeGrid or
 * SetDataSource calls BuildColumns, which sizes the shared per-column state: HiddenColumnMarks
 * ('Y' or 'N' per data column), ColumnMap (display column to data column) and ColumnFlags.
 * ProvideCellValue then feeds each visible cell through ColumnMap. ToDataIndex turns display
 * indexes into data indexes for flags, sorting and lookups. Painting runs PaintCellDecorations,
 * then PaintCellStyled, then PaintCellText. Copying runs CaptureSelection, FormatSelection and
 * CopySelection in that order, and ExportData sends file exports to the delimited, HTML or INSERT
 * writers.
 */
namespace Controls {
    using App.Connections;
    using App.Core;
    using App.DataBagWizard;
    using App.History;
    using Data.Generation;
    using Dialogs;
    using Resources2;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using WinSQL.Logic;
    using WinSQL.Properties;

    public class FilterableDataGrid : DataGridView {
        /// <summary>
        /// Holds everything CaptureSelection reads from the grid, so the static FormatSelection can
        /// build text without touching the control. The constructor stores the given arrays as
        /// references.
        /// </summary>
        public sealed class GridSnapshot {
            /// <summary>
            /// The export flag bits in effect after CaptureSelection, which replaces them with 3
            /// while range-select mode is on.
            /// </summary>
            public int Mode { get; }

            /// <summary>
            /// Top-left corner of the selection: X is a data column index and Y is a row index.
            /// </summary>
            public Point StartCell { get; }

            public Point EndCell { get; }

            public bool[] HiddenColumns { get; }

            public int RowTotal { get; }

            public int ColumnTotal { get; }

            public string[] Headers { get; }

            /// <summary>
            /// Captured rows indexed from the first captured row, which is row 0 when a selection,
            /// all-rows or current-cell flag is set and the selection's first row otherwise.
            /// </summary>
            public string[][] Cells { get; }

            /// <summary>
            /// Flattened as rowOffset * ColumnTotal + dataColumn and filled only for visible
            /// selected cells when ExportWithHeaders is set; null otherwise.
            /// </summary>
            public string[] FormattedValues { get; }

            public GridSnapshot(int mode, Point startCell, Point endCell, bool[] hiddenColumns, int rowTotal, int columnTotal, string[] headers, string[][] cells, string[] formattedValues) {
                Mode = mode;
                StartCell = startCell;
                EndCell = endCell;
                HiddenColumns = hiddenColumns;
                RowTotal = rowTotal;
                ColumnTotal = columnTotal;
                Headers = headers;
                Cells = cells;
                FormattedValues = formattedValues;
            }
        }

        /// <summary>
        /// Carries one foreign-key choice on a context-menu item, so the click handler can filter
        /// without looking the keys up again. ColumnIndex is already a data index.
        /// </summary>
        class ForeignKeyMenuTag {
            public int ColumnIndex;

            public string CellValue;

            public bool IsIncoming;

            public FkField ForeignKey;
        }
        /// <summary>
        /// Picks the writer in ExportData; Xml has no branch there, so ExportData returns false for
        /// it.
        /// </summary>
        public enum CopyMode {
            Csv,
            TabDelimited,
            Html,
            Xml,
            InsertStatements,
        }
        /// <summary>
        /// Bit flags that are ORed into the mode passed to CaptureSelection and FormatSelection.
        /// For example, ExportSelection | ExportAllRows = 3 selects the header-plus-every-row
        /// branch.
        /// </summary>
        internal const int NoExportFlags = 0;

        internal const int ExportSelection = 1;

        internal const int ExportAllRows = 2;

        internal const int ExportWithHeaders = 4;

        internal const int ExportCurrentCell = 8;

        internal const int SortAscending = 1;

        internal const int SortDescending = 2;

        /// <summary>
        /// Bits kept per data column in ColumnFlags. MarkerPrimary paints text red and
        /// MarkerSecondary paints it blue, and either one adds the expand button and the top-left
        /// click navigation. MarkerPrimary in HeaderOptions also draws the header remove box.
        /// </summary>
        internal const int MarkerPrimary = 1;

        internal const int MarkerSecondary = 2;

        /// <summary>
        /// A cell value longer than this is painted as OverflowText, and a click on its top-left
        /// corner can open the object properties.
        /// </summary>
        protected readonly int MaxCellLength = AppSettings.A().b().an();

        protected readonly StringFormat CellStringFormat = new StringFormat {
            Alignment = StringAlignment.Near, Trimming = StringTrimming.EllipsisCharacter,
            FormatFlags = StringFormatFlags.NoWrap
        };

        /// <summary>
        /// Maps a display column to its data column. ProvideCellValue reads it, and HideColumn,
        /// ResizeHiddenMarks and RebuildColumns rebuild it.
        /// </summary>
        protected short[] ColumnMap;

        protected bool SortClickEnabled;

        protected bool RemoveOnHeaderClick;

        /// <summary>
        /// Never shown; its font name supplies the family for the header, bold-underline and
        /// strikeout fonts.
        /// </summary>
        protected Label MeasureLabel = new Label();

        protected Font BoldUnderlineFont;

        protected Font HeaderFont;

        protected Font EmphasisFont;

        /// <summary>
        /// One bitmask per data column, indexed by data index, never by display index.
        /// </summary>
        protected int[] ColumnFlags;

        /// <summary>
        /// When the MarkerPrimary bit is set, each header draws a remove box that hides the column
        /// on click.
        /// </summary>
        public int HeaderOptions;

        /// <summary>
        /// Row indexes that are painted in light gray strikeout; ToggleBookmark adds and removes
        /// them.
        /// </summary>
        protected HashSet<int> BookmarkedRows = new HashSet<int>();

        /// <summary>
        /// Text is cut to this many characters before PaintCellText draws it.
        /// </summary>
        protected int MaxDisplayLength = AppSettings.A().b().an();

        protected IConnectionAware ForeignKeyResolver;

        /// <summary>
        /// Set by BeginRangeSelect. While it is on, every data cell paints yellow and
        /// CaptureSelection forces mode 3; the next selection change clears it.
        /// </summary>
        protected bool ForceRangeSelect;

        /// <summary>
        /// Display index of the last sorted column, or -1 when none. Its header shows the sort
        /// arrow.
        /// </summary>
        protected int FocusedColumn = -1;

        protected IResultSet GridDataSource;

        /// <summary>
        /// One char per data column: 'Y' for hidden and 'N' for visible. It stays null until
        /// BuildColumns runs.
        /// </summary>
        protected char[] HiddenColumnMarks;

        protected string OverflowText = LazyStringTable.aOn();

        /// <summary>
        /// Cached display-coordinate selection bounds used during painting. OnSelectionChanged sets
        /// it to null so it is recomputed once per change.
        /// </summary>
        protected Point[] SelectionBounds;

        /// <summary>
        /// Direction for FocusedColumn: false means ascending and true means descending.
        /// </summary>
        protected bool SortDescending2;

        protected Font StrikeoutFont;

        public TableInfo CurrentTable { get; set; }

        public List<DBColumn> DbColumns { get; set; }

        public bool LookupEnabled { get; set; }

        public FilterableDataGrid(IResultSet dataSource) {
            GridDataSource = dataSource;
            InitializeGrid();
        }

        /// <summary>
        /// Uses a 5-column, 10-row ResultTable so the designer and empty grids still have columns
        /// to build.
        /// </summary>
        public FilterableDataGrid() {
            GridDataSource = new ResultTable(5, 10);
            InitializeGrid();
        }

        /// <summary>
        /// Headers are stored by index before InitializeGrid so BuildColumns picks them up as
        /// header text.
        /// </summary>
        public FilterableDataGrid(int columnCount, int rowCount, params string[] headers) {
            GridDataSource = new ResultTable(columnCount, rowCount);
            for (ushort k = 0; k < headers.Length; k++) {
                GridDataSource.SetHeader(headers[k], k);
            }
            InitializeGrid();
        }

        /// <summary>
        /// ORs the bits into the column's mask and returns the combined value, so flags 1 plus
        /// SetFlag(c, 2) gives 3. The column here is a data index, while IsFlagSet takes a display
        /// index.
        /// </summary>
        public int SetFlag(int column, int flag) {
            ColumnFlags[column] = ColumnFlags[column] | flag;
            return ColumnFlags[column];
        }

        /// <summary>
        /// Sizes each column from its longest value in the first 50 rows or its header name,
        /// whichever is longer, capped at 35 characters. The width comes from measuring the
        /// LazyStringTable.aOO string padded on the left with 'w' to maxLen + 5 characters. For
        /// example, a 12-character longest value against an 8-character header measures a
        /// 17-character string. ColWidth counts DbColumns and also serves as the grid column index.
        /// </summary>
        public virtual void FitColumnWidths() {
            if (DbColumns == null) {
                return;
            }
            var ColWidth = 0;
            var rowIndex = 0;
            // Any failure logs the column and row reached; widths already set before the failure
            // stay in place.
            try {
                Graphics g = CreateGraphics();
                foreach (DBColumn col in DbColumns) {
                    uint maxLen = 0;
                    for (int row = 0; row < RowCount; row++) {
                        rowIndex = row;
                        // Sampling stops at 50 rows so that wide results don't measure every row.
                        if (row >= 50) {
                            break;
                        }
                        string val = GridDataSource.GetCell(ColWidth, row, false);
                        if (string.IsNullOrEmpty(val)) {
                            continue;
                        }
                        if (maxLen < val.Length) {
                            maxLen = (uint)val.Length;
                        }
                    }
                    if (maxLen < col.ColumnName.Length) {
                        maxLen = (uint)col.ColumnName.Length;
                    }
                    if (maxLen > 35) {
                        maxLen = 35;
                    }
                    var cw = LazyStringTable.aOO().PadLeft((int)maxLen + 5, 'w');
                    var size = g.MeasureString(cw, Font);
                    Columns[ColWidth].Width = (int)size.Width;
                    ColWidth++;
                }
            } catch (Exception ex) {
                Logger.A(Logger.LogLevel.Error2, LazyStringTable.aOo() + ColWidth + LazyStringTable.aOP() + rowIndex + LazyStringTable.Py() + ex.Message);
            }
        }

        /// <summary>
        /// Converts the display column to a data column first, and returns true only when every bit
        /// in flag is set.
        /// </summary>
        protected bool IsFlagSet(int column, int flag) {
            column = ToDataIndex(column);
            return (ColumnFlags[column] & flag) == flag;
        }

        public bool HasHiddenColumns() => HiddenColumnMarks.Any(mark => mark == 'Y');

        /// <summary>
        /// Reads headers, hidden marks, the selection bounds in data columns, the cell rows and,
        /// with ExportWithHeaders, formatted values. When ExportSelection, ExportCurrentCell or
        /// ExportAllRows is set, every row is captured; otherwise only the selection's rows are.
        /// For example, mode 0 with rows 4 to 6 selected captures three rows, and Cells[0] is row
        /// 4.
        /// </summary>
        public GridSnapshot CaptureSelection(int mode) {
            // Mode 3 is ExportSelection | ExportAllRows, so range-select mode always copies
            // headers plus every row.
            if (ForceRangeSelect) {
                mode = 3;
            }
            int colCount = GridDataSource.GetColumnCount();
            int rowCount = GridDataSource.RowCount();
            bool[] hiddenColumns = new bool[colCount];
            for (int i = 0; i < colCount; i++) {
                hiddenColumns[i] = HiddenColumnMarks[i] == 'Y';
            }
            string[] colLabels = new string[colCount];
            for (int i = 0; i < colCount; i++) {
                colLabels[i] = GridDataSource.GetHeader(i);
            }
            Point[] rng = GetSelectionBounds();
            Point cs = rng[0];
            Point ce = rng[1];
            int rs = (mode & ExportSelection) == ExportSelection || (mode & ExportCurrentCell) == ExportCurrentCell ? 0 : cs.Y;
            int re = (mode & ExportSelection) == ExportSelection || (mode & ExportCurrentCell) == ExportCurrentCell ? rowCount - 1 : ce.Y;
            if ((mode & ExportAllRows) == ExportAllRows) {
                rs = 0;
                re = rowCount - 1;
            }
            // Math.Max keeps an empty result at zero rows, since rowCount 0 makes re equal -1.
            int len = Math.Max(0, re - rs + 1);
            string[][] rows = new string[len][];
            for (int r = 0; r < len; r++) {
                int absRow = rs + r;
                rows[r] = new string[colCount];
                for (int i = 0; i < colCount; i++) {
                    rows[r][i] = GridDataSource.GetCell(i, absRow, true);
                }
            }
            string[] formatted = null;
            // Only visible cells inside the selected block are formatted; every other slot in the
            // flattened array stays null.
            if ((mode & ExportWithHeaders) == ExportWithHeaders) {
                List<DBColumn> cols = GridDataSource.GetColumns();
                int selRowCount = ce.Y - cs.Y + 1;
                formatted = new string[selRowCount * colCount];
                for (int r = cs.Y; r <= ce.Y; r++) {
                    int rowIdx = r - cs.Y;
                    for (int ci = cs.X; ci <= ce.X; ci++) {
                        if (hiddenColumns[ci]) {
                            continue;
                        }
                        string v = GridDataSource.GetCell(ci, r, true);
                        formatted[rowIdx * colCount + ci] = cols[ci].FormatFieldValue(v);
                    }
                }
            }
            return new GridSnapshot(
                mode,
                cs,
                ce,
                hiddenColumns,
                rowCount,
                colCount,
                colLabels,
                rows,
                formatted);
        }

        /// <summary>
        /// Branches are tried in a fixed order: ExportWithHeaders, then selection plus all rows,
        /// then current cell, then all rows alone, then selection alone, then the plain selected
        /// block. The returned Kind (1 to 7) names the branch taken, and the text is trimmed.
        /// </summary>
        public static (string Text, int Kind) FormatSelection(GridSnapshot s) {
            int flags = s.Mode;
            int kind;
            StringBuilder sb = new StringBuilder();
            // This must pick the first captured row the same way CaptureSelection did, so that
            // CellAt can turn an absolute row into a Cells index. With mode 0 and the selection
            // starting at row 4, CellAt(c, 5) reads Cells[1].
            int startRow = (flags & (ExportSelection | ExportAllRows | ExportCurrentCell)) != 0 ? 0 : s.StartCell.Y;
            string CellAt(int column, int row) => s.Cells[row - startRow][column];
            if ((flags & ExportWithHeaders) == ExportWithHeaders) {
                for (int r = s.StartCell.Y; r <= s.EndCell.Y; r++) {
                    // The separator goes between rows only, never before the first.
                    if (r > s.StartCell.Y) {
                        sb.Append(LazyStringTable.os());
                    }
                    int rowIdx = r - s.StartCell.Y;
                    for (int ci = s.StartCell.X; ci <= s.EndCell.X; ci++) {
                        if (s.HiddenColumns[ci]) {
                            continue;
                        }
                        if (ci > s.StartCell.X) {
                            sb.Append(LazyStringTable.os());
                        }
                        sb.Append(s.FormattedValues[rowIdx * s.ColumnTotal + ci]);
                    }
                }
                kind = 1;
            } else if ((flags & ExportAllRows) == ExportAllRows && (flags & ExportSelection) == ExportSelection) {
                for (int ci = 0; ci < s.ColumnTotal; ci++) {
                    if (s.HiddenColumns[ci]) {
                        continue;
                    }
                    if (ci > 0) {
                        sb.Append(LazyStringTable.aL());
                    }
                    sb.Append(s.Headers[ci]);
                }
                sb.Append(Environment.NewLine);
                for (int r = 0; r < s.RowTotal; r++) {
                    for (int ci = 0; ci < s.ColumnTotal; ci++) {
                        if (s.HiddenColumns[ci]) {
                            continue;
                        }
                        if (ci > 0) {
                            sb.Append(LazyStringTable.aL());
                        }
                        sb.Append(s.Cells[r][ci]);
                    }
                    sb.Append(Environment.NewLine);
                }
                kind = 2;
            } else if ((flags & ExportCurrentCell) == ExportCurrentCell) {
                bool singleRow = s.StartCell.X == s.EndCell.X && s.StartCell.Y == s.EndCell.Y;
                sb.Append(LazyStringTable.aOp());
                if (!singleRow) {
                    sb.Append(Environment.NewLine)
                      .Append(LazyStringTable.aL()).Append(LazyStringTable.aOQ()).Append(Environment.NewLine)
                      .Append(LazyStringTable.Ua());
                    for (int ci = s.StartCell.X; ci <= s.EndCell.X; ci++) {
                        if (s.HiddenColumns[ci]) {
                            continue;
                        }
                        // Headers and cell values are HTML-encoded before they go between the
                        // markup strings.
                        sb.Append(LazyStringTable.aIQ()).Append(System.Web.HttpUtility.HtmlEncode(s.Headers[ci])).Append(LazyStringTable.aIq());
                    }
                    sb.Append(Environment.NewLine);
                    sb.Append(LazyStringTable.aL());
                    sb.Append(LazyStringTable.aOq());
                    // Cells begin at row 0 in this mode, so CellAt reads absolute rows directly.
                    for (int abs = s.StartCell.Y; abs <= s.EndCell.Y; abs = abs + 1) {
                        sb.Append(Environment.NewLine)
                          .Append(LazyStringTable.aL()).Append(LazyStringTable.aOQ()).Append(Environment.NewLine)
                          .Append(LazyStringTable.Ua());
                        for (int ci = s.StartCell.X; ci <= s.EndCell.X; ci++) {
                            if (s.HiddenColumns[ci]) {
                                continue;
                            }
                            sb.Append(LazyStringTable.aOR()).Append(System.Web.HttpUtility.HtmlEncode(CellAt(ci, abs))).Append(LazyStringTable.aOr());
                        }
                        sb.Append(Environment.NewLine);
                        sb.Append(LazyStringTable.aL());
                        sb.Append(LazyStringTable.aOq());
                    }
                    sb.Append(Environment.NewLine);
                    kind = 3;
                } else {
                    sb.Append(Environment.NewLine);
                    for (int i = 0; i < s.RowTotal; i++) {
                        // The header row is written just before the first data row, so a result
                        // with no rows produces neither headers nor rows.
                        if (i == 0) {
                            sb.Append(LazyStringTable.aOS()).Append(Environment.NewLine).Append(LazyStringTable.Ua());
                            for (int c = 0; c < s.ColumnTotal; c++) {
                                if (s.HiddenColumns[c]) {
                                    continue;
                                }
                                sb.Append(LazyStringTable.aIQ()).Append(System.Web.HttpUtility.HtmlEncode(s.Headers[c])).Append(LazyStringTable.aIq());
                            }
                            sb.Append(Environment.NewLine).Append(LazyStringTable.aOs()).Append(Environment.NewLine);
                        }
                        sb.Append(LazyStringTable.aOS()).Append(Environment.NewLine).Append(LazyStringTable.Ua());
                        for (int c = 0; c < s.ColumnTotal; c++) {
                            if (s.HiddenColumns[c]) {
                                continue;
                            }
                            sb.Append(LazyStringTable.aOR()).Append(System.Web.HttpUtility.HtmlEncode(s.Cells[i][c])).Append(LazyStringTable.aOr());
                        }
                        sb.Append(Environment.NewLine).Append(LazyStringTable.aOs()).Append(Environment.NewLine);
                    }
                    kind = 4;
                }
                sb.Append(LazyStringTable.aIT());
            } else if ((flags & ExportAllRows) == ExportAllRows) {
                sb.Append(s.Headers[s.StartCell.X]);
                sb.Append(Environment.NewLine);
                for (int r = 0; r < s.RowTotal; r++) {
                    sb.Append(s.Cells[r][s.StartCell.X]);
                    if (r < s.RowTotal - 1) {
                        sb.Append(Environment.NewLine);
                    }
                }
                kind = 5;
            } else if ((flags & ExportSelection) == ExportSelection) {
                for (int ci = 0; ci < s.ColumnTotal; ci++) {
                    if (s.HiddenColumns[ci]) {
                        continue;
                    }
                    if (ci > 0) {
                        sb.Append(LazyStringTable.aL());
                    }
                    sb.Append(s.Headers[ci]);
                }
                sb.Append(Logger.Ma);
                for (int ci = 0; ci < s.ColumnTotal; ci++) {
                    if (s.HiddenColumns[ci]) {
                        continue;
                    }
                    if (ci > 0) {
                        sb.Append(LazyStringTable.aL());
                    }
                    sb.Append(CellAt(ci, s.StartCell.Y));
                }
                kind = 6;
            } else {
                for (int abs = s.StartCell.Y; abs <= s.EndCell.Y; abs = abs + 1) {
                    for (int ci = s.StartCell.X; ci <= s.EndCell.X; ci++) {
                        if (s.HiddenColumns[ci]) {
                            continue;
                        }
                        if (ci > s.StartCell.X) {
                            sb.Append(LazyStringTable.aL());
                        }
                        sb.Append(CellAt(ci, abs));
                    }
                    sb.Append(Environment.NewLine);
                }
                kind = 7;
            }
            // Trim removes the trailing newline that several branches leave; empty output stays
            // empty.
            string text = sb.Length > 0 ? sb.ToString().Trim() : string.Empty;
            return (text, kind);
        }

        /// <summary>
        /// Captures, formats and places the text on the clipboard through a temporary multiline
        /// TextBox's Copy. If that throws, it falls back to Clipboard.SetData. Empty text copies
        /// nothing and only logs the branch kind.
        /// </summary>
        public void CopySelection(int mode) {
            GridSnapshot state = CaptureSelection(mode);
            var (Text, Kind) = FormatSelection(state);
            string text = Text;
            int kind = Kind;
            if (text.Length > 0) {
                try {
                    TextBox t = new TextBox { Multiline = true, Text = text };
                    t.SelectAll();
                    t.Copy();
                    t.Dispose();
                } catch (Exception ex) {
                    Logger.A(Logger.LogLevel.Info2, LazyStringTable.aOT() + ex.Message);
                    Clipboard.SetData(DataFormats.StringFormat, text);
                }
                Logger.A(Logger.LogLevel.Info2, LazyStringTable.aOt() + kind + LazyStringTable.aOU() + text.Length);
            } else {
                Logger.A(Logger.LogLevel.Info2, LazyStringTable.aOu() + kind);
            }
        }

        /// <summary>
        /// Shows every hidden column again and returns early when none is hidden. Marks reset to
        /// 'N', ColumnMap becomes the identity, and plain text columns are rebuilt from the
        /// headers, so button columns from BuildColumns come back as text columns. ColumnFlags are
        /// left as they are.
        /// </summary>
        public void RebuildColumns() {
            if (HiddenColumnMarks == null) {
                return;
            }
            int oColumns = GridDataSource.GetColumnCount();
            bool containsHidden = false;
            for (short i = 0; i < oColumns; i++) {
                if (HiddenColumnMarks[i] == 'Y') {
                    containsHidden = true;
                    break;
                }
            }
            if (!containsHidden) {
                return;
            }
            char[] newFieldHiddenFlags = new char[oColumns];
            ColumnMap = new short[oColumns];
            for (short i = 0; i < oColumns; i++) {
                newFieldHiddenFlags[i] = 'N';
                ColumnMap[i] = i;
            }
            HiddenColumnMarks = newFieldHiddenFlags;
            Columns.Clear();
            for (int i = 0; i < oColumns; i++) {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn { HeaderText = GridDataSource.GetHeader(i) };
                Columns.Add(col);
            }
            RefreshRowCount();
            Invalidate();
        }

        /// <summary>
        /// Needs both CurrentTable and a resolver. Both key lists are fetched for the data column,
        /// and isIncoming picks the list fetched with false. A single match filters straight away,
        /// none logs a message, and several open a menu so the user can choose.
        /// </summary>
        void NavigateForeignKey(bool isIncoming, DataGridViewCellMouseEventArgs e) {
            if (CurrentTable == null || ForeignKeyResolver == null) {
                Logger.A(LazyStringTable.aOV());
                return;
            }
            string oItemText = GetCellValue(e.ColumnIndex, e.RowIndex);
            List<FkField> flist1 = ForeignKeyResolver.GetForeignKeyFields(true, this, CurrentTable, ToDataIndex(e.ColumnIndex));
            List<FkField> flist2 = ForeignKeyResolver.GetForeignKeyFields(false, this, CurrentTable, ToDataIndex(e.ColumnIndex));
            if (isIncoming) {
                if (flist2.Count == 1) {
                    string colName = flist2[0].OtherFieldName;
                    TableInfo searchTable = ForeignKeyResolver.FindTable(flist2[0].OtherTableName, flist2[0].OtherTableOwner, true);
                    ForeignKeyResolver.FilterByColumnValue(this, CurrentTable, searchTable, colName, ToDataIndex(e.ColumnIndex), oItemText);
                } else if (flist2.Count == 0) {
                    Logger.A(LazyStringTable.aOv());
                } else {
                    ShowForeignKeyMenu(true, flist2, ToDataIndex(e.ColumnIndex), oItemText);
                }
            } else {
                if (flist1.Count == 1) {
                    string colName = flist1[0].OtherFieldName;
                    TableInfo searchTable = ForeignKeyResolver.FindTable(flist1[0].OtherTableName, flist1[0].OtherTableOwner, true);
                    ForeignKeyResolver.FilterByColumnValue(this, CurrentTable, searchTable, colName, ToDataIndex(e.ColumnIndex), oItemText);
                } else if (flist1.Count == 0) {
                    Logger.A(LazyStringTable.aOW());
                } else {
                    ShowForeignKeyMenu(false, flist1, ToDataIndex(e.ColumnIndex), oItemText);
                }
            }
        }

        /// <summary>
        /// Adds one menu item per key, labelled with the other table's name, and shows the menu at
        /// the mouse position.
        /// </summary>
        void ShowForeignKeyMenu(bool isIncoming, IEnumerable<FkField> keys, int column, string value) {
            ContextMenuStrip fkItems = new ContextMenuStrip();
            foreach (var item in keys) {
                ToolStripItem menuItem = fkItems.Items.Add(item.OtherTableName);
                ForeignKeyMenuTag tag = new ForeignKeyMenuTag { ForeignKey = item, ColumnIndex = column, IsIncoming = isIncoming, CellValue = value };
                menuItem.Tag = tag;
                menuItem.Click += OnForeignKeyMenuItemClick;
            }
            fkItems.Show(Cursor.Position);
        }

        /// <summary>
        /// Picks the font: emphasized header cells use HeaderFont, emphasized data cells use
        /// EmphasisFont, and all others use the cell style font. Text equal to LazyStringTable.qZ,
        /// the same value BuildInsertValues writes as null, is replaced by RJ and drawn in blue
        /// violet.
        /// </summary>
        protected virtual void PaintCellStyled(
            DataGridViewCellPaintingEventArgs e,
            Brush background,
            Rectangle bounds,
            Pen gridPen,
            string text,
            Rectangle textBounds,
            Brush foreBrush,
            bool emphasize) {
            Font oFontToUsed;
            if (emphasize && e.RowIndex == -1) {
                oFontToUsed = HeaderFont;
            } else if (emphasize && e.RowIndex >= 0) {
                oFontToUsed = EmphasisFont;
            } else {
                oFontToUsed = e.CellStyle.Font;
            }
            if (!string.IsNullOrEmpty(text) && text.Equals(LazyStringTable.qZ(), StringComparison.Ordinal)) {
                foreBrush = GraphicsResources.BlueVioletBrush;
                text = LazyStringTable.RJ();
            }
            PaintCellText(e, background, bounds, gridPen, text, textBounds, foreBrush, oFontToUsed);
        }

        /// <summary>
        /// Bookmarked rows override the font and brush. The background is filled, then only the
        /// bottom and right grid lines are drawn one pixel inside the cell, and the text is drawn
        /// on one line with an ellipsis when it doesn't fit.
        /// </summary>
        protected virtual void PaintCellText(
            DataGridViewCellPaintingEventArgs e,
            Brush background,
            Rectangle bounds,
            Pen gridPen,
            string text,
            Rectangle textBounds,
            Brush foreBrush,
            Font font) {
            if (text.Length > MaxDisplayLength) {
                text = text.Substring(0, MaxDisplayLength);
            }
            int row = e.RowIndex;
            if (IsBookmarked(row)) {
                font = StrikeoutFont;
                foreBrush = Brushes.LightGray;
            }
            e.Graphics.FillRectangle(background, bounds);
            e.Graphics.DrawLine(gridPen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1,
                e.CellBounds.Bottom - 1);
            e.Graphics.DrawLine(gridPen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);
            e.Graphics.DrawString(text, font, foreBrush, textBounds, CellStringFormat);
        }

        /// <summary>
        /// Draws a 10x10 box with an X, 16 pixels in from the right edge and 3 from the top. It
        /// returns the box so the sort arrow can go to its left; HandleCellMouseClick hides the
        /// column on a click in roughly this area.
        /// </summary>
        Rectangle DrawRemoveButton(Rectangle bounds, DataGridViewCellPaintingEventArgs e) {
            Graphics graphics = e.Graphics;
            Rectangle sortArrow = new Rectangle(bounds.X + bounds.Width - 16, bounds.Y + 3, 10, 10);
            graphics.FillRectangle(GraphicsResources.WhiteBrush, sortArrow);
            graphics.DrawRectangle(GraphicsResources.Black1PxPen, sortArrow);
            graphics.DrawLine(GraphicsResources.Black1PxPen, sortArrow.X, sortArrow.Y, sortArrow.X + sortArrow.Width,
                sortArrow.Y + sortArrow.Height);
            graphics.DrawLine(GraphicsResources.Black1PxPen, sortArrow.X + sortArrow.Width, sortArrow.Y, sortArrow.X, sortArrow.Y + sortArrow.Height);
            return sortArrow;
        }
        /// <summary>
        /// The arrow position starts at the right edge and moves to the remove box's X when that
        /// box is drawn, then 16 pixels further left. For a right edge of 180, the box is at 164
        /// and the arrow at 148; without the box the arrow is at 164. FocusedColumn is compared
        /// with the display column index.
        /// </summary>
        void DrawHeaderGlyphs(Rectangle bounds, DataGridViewCellPaintingEventArgs e) {
            Rectangle buttonRect = new Rectangle(bounds.X + bounds.Width, bounds.Y, 10, 10);
            if ((HeaderOptions & MarkerPrimary) == MarkerPrimary) {
                buttonRect.X = DrawRemoveButton(bounds, e).X;
            }
            if (FocusedColumn == e.ColumnIndex) {
                string sortDir = SortDescending2 ? LazyStringTable.aOX() : LazyStringTable.aOw();
                buttonRect.X -= 16;
                e.Graphics.DrawString(sortDir, Font, GraphicsResources.BlackBrush, buttonRect.X, buttonRect.Y);
            }
        }
        /// <summary>
        /// Draws a 10x10 plus-sign box 2 pixels in from the top-left corner of cells whose column
        /// has a marker flag. HandleCellMouseClick treats clicks in about that area as foreign-key
        /// navigation.
        /// </summary>
        static void DrawExpandButton(DataGridViewCellPaintingEventArgs e, Rectangle bounds) {
            Rectangle buttonRect = new Rectangle(bounds.X + 2, bounds.Y + 2, 10, 10);
            e.Graphics.DrawRectangle(GraphicsResources.LightGrayPen, buttonRect);
            e.Graphics.DrawLine(GraphicsResources.Black1PxPen, buttonRect.X + buttonRect.Width / 2, buttonRect.Y + 1,
                buttonRect.X + buttonRect.Width / 2,
                buttonRect.Y + buttonRect.Height - 1);
            e.Graphics.DrawLine(GraphicsResources.Black1PxPen, buttonRect.X + 1, buttonRect.Y + buttonRect.Height / 2,
                buttonRect.Right - 1,
                buttonRect.Y + buttonRect.Height / 2);
            e.Graphics.DrawLine(GraphicsResources.Black1PxPen, buttonRect.Right, buttonRect.Y, buttonRect.Right,
                buttonRect.Y + buttonRect.Height);
            e.Graphics.DrawLine(GraphicsResources.Black1PxPen, buttonRect.X, buttonRect.Bottom, buttonRect.Right, buttonRect.Bottom);
        }

        /// <summary>
        /// Reads raw cell values for columns 0 to columnCount - 1 in data order, hidden ones
        /// included. A value equal to qZ becomes null and is written as qz; other values go through
        /// their column's FormatFieldValue, and the list is wrapped between rD and Qp.
        /// </summary>
        string BuildInsertValues(ushort columnCount, int row, List<DBColumn> columns) {
            StringBuilder sb = new StringBuilder();
            sb.Append(LazyStringTable.rD());
            for (ushort k = 0; k < columnCount; k++) {
                string val = GridDataSource.GetCell(k, row, false);
                if (k > 0) {
                    sb.Append(LazyStringTable.os());
                }
                if (!string.IsNullOrEmpty(val) && val.Equals(LazyStringTable.qZ(), StringComparison.Ordinal)) {
                    val = null;
                }
                sb.Append(val == null ? LazyStringTable.qz() : columns[k].FormatFieldValue(val));
            }
            sb.Append(LazyStringTable.Qp());
            return sb.ToString();
        }

        /// <summary>
        /// Walks the data columns and counts visible ones in j, returning the first data index
        /// where j reaches displayIndex. With marks N,Y,N and displayIndex 1, j is 0 at i=0, still
        /// 0 at the hidden i=1, and 1 at i=2, so it returns 2. A display index past the visible
        /// count comes back unchanged.
        /// </summary>
        public int ToDataIndex(int displayIndex) {
            int colCount = GridDataSource.GetColumnCount();
            int j = -1;
            for (int i = 0; i < colCount; i++) {
                if (HiddenColumnMarks[i] == 'N') {
                    j++;
                }
                if (j >= displayIndex) {
                    return i;
                }
            }
            return displayIndex;
        }

        public string GetCellValue(int column, int row) {
            column = ToDataIndex(column);
            return GridDataSource.GetCell(column, row, false);
        }

        /// <summary>
        /// Visible headers are returned in data-column order.
        /// </summary>
        public List<string> GetVisibleHeaders() {
            List<string> fieldList = new List<string>();
            for (int i = 0; i < GridDataSource.GetColumnCount(); i++) {
                if (HiddenColumnMarks[i] == 'Y') {
                    continue;
                }
                fieldList.Add(GridDataSource.GetHeader(i));
            }
            return fieldList;
        }

        /// <summary>
        /// CurrentCell must not be null, since its column and row are read directly.
        /// </summary>
        public string GetCurrentCellValue() {
            int column = ToDataIndex(CurrentCell.ColumnIndex);
            return GridDataSource.GetCell(column, CurrentCell.RowIndex, false);
        }

        public IResultSet GetDataSource() => GridDataSource;

        /// <summary>
        /// Returns the bounding rectangle of the selected cells as two points, min and max, so
        /// selecting (1,1) and (3,5) yields (1,1)-(3,5) even if cells in between are unselected.
        /// With no selection the start sentinels 2147483646 stay above the end values of 0. With
        /// displayedOnly, only the visible window is scanned.
        /// </summary>
        public Point[] GetSelectionBounds(bool mapToData = true, bool displayedOnly = false) {
            int col_start = 2147483646;
            int col_end = 0;
            int row_start = 2147483646;
            int row_end = 0;
            // Mono's DataGridView never sets FirstDisplayedCell; without it every selected cell is scanned.
            if (displayedOnly && FirstDisplayedCell != null) {
                int firstDisplayedRow = FirstDisplayedCell.RowIndex;
                // These bounds are exclusive, and the counts include partly shown rows and
                // columns.
                int lastDisplayedRow = DisplayedRowCount(true) + firstDisplayedRow;
                int firstDisplayedCol = FirstDisplayedCell.ColumnIndex;
                int lastDisplayedCol = DisplayedColumnCount(true) + firstDisplayedCol;
                for (int i2 = firstDisplayedRow; i2 < lastDisplayedRow; i2++) {
                    for (int j = firstDisplayedCol; j < lastDisplayedCol; j++) {
                        if (!Rows[i2].Cells[j].Selected) {
                            continue;
                        }
                        if (col_start > j) {
                            col_start = j;
                        }
                        if (col_end < j) {
                            col_end = j;
                        }
                        if (row_start > i2) {
                            row_start = i2;
                        }
                        if (row_end < i2) {
                            row_end = i2;
                        }
                    }
                }
                Logger.A(Logger.LogLevel.Info2, LazyStringTable.aOx() + col_start + LazyStringTable.Ut() + col_end + LazyStringTable.aOY() + row_start + LazyStringTable.Ut() + row_end + LazyStringTable.k());
            } else {
                Logger.A(Logger.LogLevel.Info2, LazyStringTable.aOy());
                for (int idx = 0; idx < SelectedCells.Count; idx++) {
                    if (SelectedCells[idx].ColumnIndex < col_start) {
                        col_start = SelectedCells[idx].ColumnIndex;
                    }
                    if (SelectedCells[idx].ColumnIndex > col_end) {
                        col_end = SelectedCells[idx].ColumnIndex;
                    }
                    if (SelectedCells[idx].RowIndex < row_start) {
                        row_start = SelectedCells[idx].RowIndex;
                    }
                    if (SelectedCells[idx].RowIndex > row_end) {
                        row_end = SelectedCells[idx].RowIndex;
                    }
                }
                Logger.A(Logger.LogLevel.Info2, LazyStringTable.aOx() + col_start + LazyStringTable.Ut() + col_end + LazyStringTable.aOY() + row_start + LazyStringTable.Ut() + row_end + LazyStringTable.k());
            }
            Point[] oResult = new Point[2];
            // Only the columns are mapped, because hiding removes columns but never rows.
            if (mapToData) {
                oResult[0] = new Point(ToDataIndex(col_start), row_start);
                oResult[1] = new Point(ToDataIndex(col_end), row_end);
            } else {
                oResult[0] = new Point(col_start, row_start);
                oResult[1] = new Point(col_end, row_end);
            }
            Logger.A(Logger.LogLevel.Info2, LazyStringTable.aOZ());
            return oResult;
        }

        public string GetScriptText() => GridDataSource.GetQueryBundle().ScriptWithoutParams;

        /// <summary>
        /// Reads the template file from FileHelper.E's folder, or writes a default one and uses
        /// that when the file is missing or unreadable. The title comes from the first regex match:
        /// the aob prefix length is cut from the front and 3 characters from the end, then the rest
        /// is wrapped. Any failure in that gives an empty title. The file content is returned and
        /// the title goes out through the parameter.
        /// </summary>
        string LoadExportTemplate(out string templateTitle) {
            string scriptContent = LazyStringTable.E();
            bool flag = true;
            string tempFile = Path.Combine(FileHelper.E(), LazyStringTable.aOz());
            if (File.Exists(tempFile) && FileHelper.A(tempFile, out scriptContent, -1)) {
                flag = false;
            }
            if (flag) {
                scriptContent = LazyStringTable.aoA() + Logger.Ma + LazyStringTable.aoa();
                FileHelper.A(scriptContent, tempFile, false);
            }
            RegexMatcher matcher = new RegexMatcher();
            List<ParamMatch> list = matcher.MatchAll(scriptContent, LazyStringTable.aoB());
            if (list == null || list.Count == 0) {
                templateTitle = LazyStringTable.E();
            } else {
                try {
                    string scriptText = list[0].Label.Trim();
                    scriptText = scriptText.Substring(LazyStringTable.aob().Length);
                    scriptText = scriptText.Substring(0, scriptText.Length - 3);
                    templateTitle = LazyStringTable.aoC() + scriptText.Trim() + LazyStringTable.l();
                } catch (Exception ex) {
                    Logger.A(Logger.LogLevel.Error2, LazyStringTable.aoc() + ex.Message);
                    templateTitle = LazyStringTable.E();
                }
            }
            return scriptContent;
        }

        /// <summary>
        /// Hidden columns are skipped, but the separator check uses the data index, so a hidden
        /// column 0 yields a leading separator. For HTML the headers are HTML-encoded.
        /// </summary>
        string JoinVisibleHeaders(string separator, string prefix, string suffix, bool htmlEncode = false) {
            StringBuilder sb = new StringBuilder();
            for (int c = 0; c < GridDataSource.GetColumnCount(); c++) {
                if (HiddenColumnMarks[c] == 'Y') {
                    continue;
                }
                if (c > 0) {
                    sb.Append(separator);
                }
                string header = GridDataSource.GetHeader(c);
                sb.Append(prefix).Append(htmlEncode ? System.Web.HttpUtility.HtmlEncode(header) : header).Append(suffix);
            }
            return sb.ToString();
        }

        /// <summary>
        /// oCol starts at the display index and gains one for each hidden mark up to targetCol.
        /// With marks N,Y,N and display index 1, targetCol is 2 and one mark is hidden, so data
        /// column 2 is marked. ColumnMap is then refilled with visible columns in order, leaving
        /// its tail entries unchanged, and the grid column is removed.
        /// </summary>
        public void HideColumn(int displayIndex) {
            int oCol = displayIndex;
            int targetCol = ToDataIndex(displayIndex);
            for (int i = 0; i <= targetCol; i++) {
                if (HiddenColumnMarks[i] == 'Y') {
                    oCol++;
                }
            }
            int numberOfColumnsListedInResultset = GridDataSource.GetColumnCount();
            HiddenColumnMarks[oCol] = 'Y';
            short j = -1;
            for (int i = 0; i < numberOfColumnsListedInResultset; i++) {
                if (HiddenColumnMarks[i] == 'Y') {
                    continue;
                }
                j++;
                ColumnMap[j] = (short)i;
            }
            Columns.RemoveAt(displayIndex);
        }

        /// <summary>
        /// Keeps existing flags for indexes below count and zeroes the rest, so shrinking from 5 to
        /// 3 keeps the first three masks.
        /// </summary>
        protected void ResizeColumnFlags(int count) {
            int[] numArray = new int[count];
            for (short i = 0; i < count; i++) {
                numArray[i] = 0;
            }
            if (ColumnFlags == null) {
                ColumnFlags = numArray;
                return;
            }
            for (int i = 0; i < ColumnFlags.Length; i++) {
                if (i >= count) {
                    break;
                }
                numArray[i] = ColumnFlags[i];
            }
            ColumnFlags = numArray;
        }

        /// <summary>
        /// Copies old marks for indexes below count and sets new ones to 'N'; ColumnMap always
        /// becomes the identity mapping. SetDataSource and the constructors reach this with null
        /// marks, so every column starts visible.
        /// </summary>
        protected void ResizeHiddenMarks(int count) {
            char[] newFieldHiddenFlags = new char[count];
            ColumnMap = new short[count];
            for (short i = 0; i < count; i++) {
                newFieldHiddenFlags[i] = 'N';
                ColumnMap[i] = i;
            }
            if (HiddenColumnMarks == null) {
                HiddenColumnMarks = newFieldHiddenFlags;
                return;
            }
            for (int j = 0; j < HiddenColumnMarks.Length; j++) {
                if (j >= count) {
                    break;
                }
                newFieldHiddenFlags[j] = HiddenColumnMarks[j];
            }
            HiddenColumnMarks = newFieldHiddenFlags;
        }

        public bool IsBookmarked(int row) => this.BookmarkedRows.Contains(row);

        /// <summary>
        /// Works in display coordinates, reading from the bounds cache. With LookupEnabled, whole
        /// rows inside the bounds count as selected. Otherwise every cell in the bounding rectangle
        /// counts, even unselected ones.
        /// </summary>
        protected bool IsInSelection(int column, int row) {
            if (SelectedCells.Count == 0) {
                return false;
            }
            // Computing once per selection change avoids scanning the selection for every painted
            // cell.
            if (SelectionBounds == null) {
                SelectionBounds = GetSelectionBounds(false, true);
            }
            Point[] coords = SelectionBounds;
            int startCol = coords[0].X;
            int startRow = coords[0].Y;
            int endCol = coords[1].X;
            int endRow = coords[1].Y;
            if (LookupEnabled) {
                return startRow <= row && row <= endRow;
            }
            return startCol <= column && column <= endCol && startRow <= row && row <= endRow;
        }

        /// <summary>
        /// With LookupEnabled the whole current row is highlighted, so leaving a cell repaints so
        /// the old row loses its highlight.
        /// </summary>
        protected override void OnCellLeave(DataGridViewCellEventArgs e) {
            if (LookupEnabled) {
                Invalidate();
            }
            base.OnCellLeave(e);
        }

        /// <summary>
        /// A click on the top-left corner cell opens the grid's context menu at the click point and
        /// skips the base handling. Every other click goes to the base class.
        /// </summary>
        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e) {
            if (e.ColumnIndex == -1 && e.RowIndex == -1) {
                if (ContextMenuStrip != null) {
                    try {
                        Point pointToScreen = PointToScreen(new Point(e.X, e.Y));
                        ContextMenuStrip.Show(pointToScreen);
                    } catch (Exception ex) {
                        Logger.A(Logger.LogLevel.Error2, LazyStringTable.aoD() + ex.Message);
                    }
                }
            } else {
                base.OnCellMouseDown(e);
            }
        }

        /// <summary>
        /// Values are passed through FileHelper.E only when the prefix equals the CSV text
        /// delimiter, so the tab export writes raw values. For HTML the values are HTML-encoded.
        /// </summary>
        string JoinRowValues(int row, string separator, string prefix, string suffix, bool htmlEncode = false) {
            // Cells are read formatted (the true argument), so exported values match what
            // CaptureSelection copies.
            StringBuilder sb = new StringBuilder();
            bool wrapStrings = prefix.Equals(LazyStringTable.l(), StringComparison.InvariantCulture);
            for (int c = 0; c < GridDataSource.GetColumnCount(); c++) {
                if (HiddenColumnMarks[c] == 'Y') {
                    continue;
                }
                if (c > 0) {
                    sb.Append(separator);
                }
                string value = GridDataSource.GetCell(c, row, true);
                if (wrapStrings) {
                    value = FileHelper.E(value);
                }
                if (htmlEncode) {
                    value = System.Web.HttpUtility.HtmlEncode(value);
                }
                sb.Append(prefix).Append(value).Append(suffix);
            }
            return sb.ToString();
        }

        /// <summary>
        /// The bounds cache is dropped first so painting after this change recomputes it.
        /// Range-select mode ends on any selection change.
        /// </summary>
        protected override void OnSelectionChanged(EventArgs e) {
            SelectionBounds = null;
            if (ForceRangeSelect) {
                ForceRangeSelect = false;
                Invalidate();
            }
            base.OnSelectionChanged(e);
        }

        /// <summary>
        /// Filters using the values stored in the item's tag when the menu was built.
        /// </summary>
        void OnForeignKeyMenuItemClick(object sender, EventArgs e) {
            ToolStripItem cm = sender as ToolStripItem;
            if (cm != null) {
                ForeignKeyMenuTag tag = cm.Tag as ForeignKeyMenuTag;
                if (tag != null) {
                    TableInfo table = ForeignKeyResolver.FindTable(tag.ForeignKey.OtherTableName, tag.ForeignKey.OtherTableOwner, true);
                    ForeignKeyResolver.FilterByColumnValue(this, CurrentTable, table, tag.ForeignKey.OtherFieldName, tag.ColumnIndex, tag.CellValue);
                }
            }
        }

        /// <summary>
        /// The table and column names are quoted through the result set's options, and the columns
        /// are listed in data order, hidden ones included, between rc/Rh and Qp.
        /// </summary>
        string BuildInsertHeader(string tableName, ushort columnCount) {
            StringBuilder sb = new StringBuilder();
            sb.Append(LazyStringTable.rc() + GridDataSource.GetOptions().QuoteIdentifiers(tableName, false) + LazyStringTable.Rh());
            for (ushort k = 0; k < columnCount; k++) {
                DBColumn col = GridDataSource.GetColumns()[k];
                if (k > 0) {
                    sb.Append(LazyStringTable.os());
                }
                sb.Append(GridDataSource.GetOptions().QuoteIdentifiers(col.ColumnName, false));
            }
            sb.Append(LazyStringTable.Qp());
            return sb.ToString();
        }

        /// <summary>
        /// Releases the old data source before replacing it. Flags and hidden marks are cleared so
        /// BuildColumns sizes them anew, and the sort column is reset because indexes from the old
        /// result no longer apply.
        /// </summary>
        public void SetDataSource(IResultSet dataSource) {
            GridDataSource?.Reset();
            ColumnFlags = null;
            HiddenColumnMarks = null;
            GridDataSource = dataSource;
            FocusedColumn = -1;
            Columns.Clear();
            BuildColumns();
            RefreshRowCount();
        }

        /// <summary>
        /// ColumnFlags must already exist, so BuildColumns has to have run first.
        /// </summary>
        public void ClearFlags() {
            for (var q = 0; q < ColumnFlags.Length; q++) {
                ColumnFlags[q] = 0;
            }
        }

        /// <summary>
        /// Returns false for modes without a writer.
        /// </summary>
        public bool ExportData(CopyMode mode, string fileName, bool withRowNumbers) {
            if (mode == CopyMode.Csv || mode == CopyMode.TabDelimited) {
                return ExportDelimited(mode, fileName, withRowNumbers);
            }
            if (mode == CopyMode.Html) {
                return ExportHtml(fileName, withRowNumbers);
            }
            if (mode == CopyMode.InsertStatements) {
                return ExportInsertStatements(fileName);
            }
            return false;
        }

        /// <summary>
        /// Writes the opening text, the template content, the title between aod and aIp, a header
        /// row and one row per data row. With row numbers, an extra leading header from aoE and a
        /// 1-based number cell come first. Cells are HTML-encoded.
        /// </summary>
        bool ExportHtml(string fileName, bool withRowNumbers) {
            TextFileWriter writer = new TextFileWriter(fileName, true);
            writer.WriteLine(LazyStringTable.aiT());
            string scriptContent;
            writer.WriteLine(LoadExportTemplate(out scriptContent));
            writer.WriteLine(LazyStringTable.aod() + scriptContent + LazyStringTable.aIp());
            writer.WriteLine(LazyStringTable.aOQ());
            if (withRowNumbers) {
                writer.WriteLine(LazyStringTable.aoE() + JoinVisibleHeaders(LazyStringTable.E(), LazyStringTable.aIQ(), LazyStringTable.aIq(), true));
            } else {
                writer.WriteLine(JoinVisibleHeaders(LazyStringTable.E(), LazyStringTable.aIQ(), LazyStringTable.aIq(), true));
            }
            writer.WriteLine(LazyStringTable.aOq());
            for (int j = 0; j < GridDataSource.RowCount(); j++) {
                writer.WriteLine(LazyStringTable.aOQ());
                if (withRowNumbers) {
                    writer.WriteLine(LazyStringTable.aOR() + (j + 1) + LazyStringTable.aOr() + JoinRowValues(j, LazyStringTable.E(), LazyStringTable.aOR(), LazyStringTable.aOr(), true));
                } else {
                    writer.WriteLine(JoinRowValues(j, LazyStringTable.E(), LazyStringTable.aOR(), LazyStringTable.aOr(), true));
                }
                writer.WriteLine(LazyStringTable.aOq());
            }
            writer.WriteLine(LazyStringTable.aoe());
            writer.Close();
            return true;
        }

        /// <summary>
        /// The target holds a file path and a table name. A comma past index 1 splits them as
        /// path,table; otherwise the last space-separated token is the table name and what comes
        /// before its space is the path.
        /// </summary>
        bool ExportInsertStatements(string target) {
            // For example, "exports/rows.sql,Orders" splits at the comma, and "exports/rows.sql
            // Orders" takes Orders as the table name and everything before its space as the path.
            if (string.IsNullOrEmpty(target)) {
                return false;
            }
            string tableName, filePath;
            int idx = target.IndexOf(',');
            if (idx > 1) {
                tableName = target.Substring(idx + 1);
                filePath = target.Substring(0, idx);
            } else {
                string[] tokens = target.Split(' ');
                if (tokens.Length < 2) {
                    return false;
                }
                tableName = tokens[tokens.Length - 1];
                filePath = target.Substring(0, target.Length - tableName.Length - 1);
            }
            return WriteInsertScript(tableName, filePath);
        }

        /// <summary>
        /// Needs the result set's options. Any existing file is deleted, then the create-table
        /// script, the statement separator and a timestamp comment are written, followed by one
        /// header, values and separator per row. The header is built once and reused, and the
        /// writer is closed in finally even when writing throws.
        /// </summary>
        bool WriteInsertScript(string tableName, string fileName) {
            if (GridDataSource.GetOptions() == null) {
                Logger.A(Logger.LogLevel.Error2, LazyStringTable.aoF());
                return false;
            }
            if (File.Exists(fileName)) {
                File.Delete(fileName);
            }
            TextFileWriter writer = new TextFileWriter(fileName, true);
            try {
                TableInfo forEditSqlStatement = new TableInfo { Columns = GridDataSource.GetColumns(), TableName = tableName };
                string editStatement = forEditSqlStatement.BuildCreateTableScript(GridDataSource.GetOptions(), null, false);
                writer.WriteLine(editStatement);
                ushort cols = (ushort)GridDataSource.GetColumns().Count;
                string comment = LazyStringTable.aof() + DateTime.Now + Logger.Ma;
                string columnHeading = BuildInsertHeader(tableName, cols);
                string EOS = AppSettings.GetInstance().GetConnectionProfile().StatementSeparator;
                writer.WriteLine(EOS);
                writer.WriteLine(comment);
                for (int row = 0; row < GridDataSource.RowCount(); row++) {
                    writer.WriteLine(columnHeading);
                    writer.WriteLine(BuildInsertValues(cols, row, GridDataSource.GetColumns()));
                    writer.WriteLine(EOS);
                }
                return true;
            } catch (Exception ex) {
                Logger.A(Logger.LogLevel.Error2, LazyStringTable.aoG() + ex.Message);
                return false;
            } finally {
                writer.Close();
            }
        }

        /// <summary>
        /// CSV uses PI as the delimiter and l as the text delimiter. Tab mode uses aL with an empty
        /// text delimiter, so JoinRowValues leaves its values unwrapped. Row numbers start at 1 and
        /// sit in their own first column.
        /// </summary>
        bool ExportDelimited(CopyMode mode, string fileName, bool withRowNumbers) {
            string delimiter = mode == CopyMode.Csv ? LazyStringTable.PI() : LazyStringTable.aL();
            string textDelim = mode == CopyMode.Csv ? LazyStringTable.l() : LazyStringTable.E();
            TextFileWriter writer = new TextFileWriter(fileName, true);
            if (withRowNumbers) {
                writer.WriteLine(textDelim + LazyStringTable.aog() + textDelim + delimiter + JoinVisibleHeaders(delimiter, textDelim, textDelim));
            } else {
                writer.WriteLine(JoinVisibleHeaders(delimiter, textDelim, textDelim));
            }
            for (int row = 0; row < GridDataSource.RowCount(); row++) {
                if (withRowNumbers) {
                    writer.WriteLine(textDelim + (row + 1) + textDelim + delimiter + JoinRowValues(row, delimiter, textDelim, textDelim));
                } else {
                    writer.WriteLine(JoinRowValues(row, delimiter, textDelim, textDelim));
                }
            }
            writer.Close();
            return true;
        }

        /// <summary>
        /// Re-reading the row count on scroll lets rows that the result set has added since the
        /// last read appear.
        /// </summary>
        protected void OnGridScrolled(object sender, ScrollEventArgs e) {
            RefreshRowCount();
        }

        public void BeginRangeSelect() {
            ForceRangeSelect = true;
            Invalidate();
        }

        public void SetSortClickEnabled(bool enabled) => SortClickEnabled = enabled;

        public void SetForeignKeyResolver(IConnectionAware resolver) => ForeignKeyResolver = resolver;

        /// <summary>
        /// Sizes the hidden marks, ColumnMap and flags to the result's column count, then adds one
        /// grid column per data column. Headers starting with aoH become button columns and the
        /// rest become text columns with FillWeight 10. Existing grid columns are not cleared here,
        /// so SetDataSource clears them first.
        /// </summary>
        protected void BuildColumns() {
            int oColumns = GridDataSource.GetColumnCount();
            ResizeHiddenMarks(oColumns);
            ResizeColumnFlags(oColumns);
            for (int i = 0; i < oColumns; i++) {
                string text = GridDataSource.GetHeader(i);
                if (text.StartsWith(LazyStringTable.aoH())) {
                    DataGridViewButtonColumn buttonColumn = new DataGridViewButtonColumn {
                        Text = Strings.StringValue
                    };
                    Columns.Add(buttonColumn);
                } else {
                    DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn {
                        HeaderText = text,
                        FillWeight = 10
                    };
                    Columns.Add(textColumn);
                }
            }
        }

        /// <summary>
        /// VirtualMode makes the grid request every value through ProvideCellValue, so nothing is
        /// copied into it. BuildColumns runs before painting is hooked up, and the derived fonts
        /// are created after Font is set so their sizes match it.
        /// </summary>
        protected void InitializeGrid() {
            VirtualMode = true;
            Dock = DockStyle.Fill;
            ReadOnly = true;
            AllowUserToAddRows = false;
            DoubleBuffered = true;
            AllowUserToResizeRows = false;
            SelectionMode = DataGridViewSelectionMode.CellSelect;
            MultiSelect = true;
            RemoveOnHeaderClick = true;
            SortClickEnabled = true;
            CellValueNeeded += ProvideCellValue;
            Scroll += OnGridScrolled;
            BuildColumns();
            Font = AppSettings.A().b().ap();
            HeaderFont = new Font(MeasureLabel.Font.Name, Font.Size, FontStyle.Bold);
            EmphasisFont = new Font(Font.Name, Font.Size, FontStyle.Bold);
            BoldUnderlineFont = new Font(MeasureLabel.Font.Name, Font.Size, FontStyle.Bold | FontStyle.Underline);
            StrikeoutFont = new Font(MeasureLabel.Font.Name, Font.Size, FontStyle.Strikeout);
            CellPainting += PaintCellDecorations;
            CellMouseClick += HandleCellMouseClick;
        }

        /// <summary>
        /// Clicking the same column again flips the direction; a new column always starts
        /// ascending. The display column is turned into its data column before sorting.
        /// </summary>
        public void ToggleSort(int column, bool secondaryFlag) {
            if (FocusedColumn != column) {
                FocusedColumn = column;
                SortDescending2 = false;
            } else {
                SortDescending2 = !SortDescending2;
            }
            GridDataSource.SortByColumn(ToDataIndex(column), !SortDescending2, secondaryFlag);
            Invalidate();
        }

        /// <summary>
        /// Only the set changes; no repaint is requested.
        /// </summary>
        public void ToggleBookmark(int row) {
            if (BookmarkedRows.Contains(row)) {
                BookmarkedRows.Remove(row);
            } else {
                BookmarkedRows.Add(row);
            }
        }

        /// <summary>
        /// A negative count from the result set is shown as zero rows.
        /// </summary>
        public void RefreshRowCount() {
            int numberOfRecords = GridDataSource.RowCount();
            int totalCount = numberOfRecords < 0 ? 0 : numberOfRecords;
            RowCount = totalCount;
        }

        /// <summary>
        /// Paints every data and header cell and sets Handled to true so the default painting is
        /// skipped. Even row indexes use white and odd ones white smoke, so row 0 is white.
        /// Overflowing text is replaced by OverflowText in green, inset 16 pixels, with an image.
        /// Marked columns use red or blue bold text with the expand button. The row-header column
        /// shows 1-based row numbers.
        /// </summary>
        protected virtual void PaintCellDecorations(object sender, DataGridViewCellPaintingEventArgs e) {
            bool oddRow = e.RowIndex % 2 == 0;
            Rectangle bounds = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height);
            Rectangle cellBounds = new Rectangle(e.CellBounds.X + 1, e.CellBounds.Y + 2, e.CellBounds.Width,
                e.CellBounds.Height - 1);
            Rectangle insetCellBounds = new Rectangle(e.CellBounds.X + 17, e.CellBounds.Y + 2, e.CellBounds.Width - 16,
                e.CellBounds.Height - 1);
            if (e.ColumnIndex >= 0) {
                Brush brush = oddRow ? GraphicsResources.WhiteBrush : GraphicsResources.WhiteSmokeBrush;
                // A data cell turns yellow in range-select mode, on the current row when
                // LookupEnabled is set, or inside the selection bounds.
                if (CurrentCell != null && (ForceRangeSelect || (LookupEnabled && CurrentCell.RowIndex == e.RowIndex) || IsInSelection(e.ColumnIndex, e.RowIndex))) {
                    brush = GraphicsResources.YellowBrush;
                }
                Brush cellForeBrush = Brushes.Black;
                string expression = (string)e.Value ?? LazyStringTable.aAJ();
                Rectangle theCellBounds = cellBounds;
                if (expression.Length > MaxCellLength) {
                    expression = OverflowText;
                    theCellBounds = insetCellBounds;
                    cellForeBrush = Brushes.Green;
                }
                bool flag = false;
                // Header cells (row -1) are never marked, so they keep black text and the full
                // cell area.
                if (e.RowIndex >= 0) {
                    if (IsFlagSet(e.ColumnIndex, MarkerPrimary)) {
                        cellForeBrush = Brushes.Red;
                        flag = true;
                        theCellBounds = insetCellBounds;
                    } else if (IsFlagSet(e.ColumnIndex, MarkerSecondary)) {
                        cellForeBrush = Brushes.Blue;
                        flag = true;
                        theCellBounds = insetCellBounds;
                    }
                }
                if (expression != null) {
                    PaintCellStyled(e, e.RowIndex == -1 ? GraphicsResources.ButtonFaceBrush : brush, bounds, e.RowIndex == -1 ? GraphicsResources.DarkSlateGrayPen : GraphicsResources.LightGrayPen,
                        expression, theCellBounds, cellForeBrush, flag);
                }
                if (e.RowIndex == -1) {
                    DrawHeaderGlyphs(cellBounds, e);
                }
                // The image marks overflowing cells without markers; marked cells show the expand
                // button there instead.
                if (theCellBounds == insetCellBounds && !flag) {
                    Point locationInCell = new Point(bounds.X + 1, bounds.Y + 1);
                    Image cellImage = ImageCatalog.A().A(ImageCatalog.ImageKey.aws);
                    e.Graphics.DrawImage(cellImage, locationInCell);
                }
                if (flag) {
                    DrawExpandButton(e, bounds);
                }
                e.Handled = true;
                return;
            }
            if (e.ColumnIndex == -1 && e.RowIndex >= 0) {
                string rowIndexText = (e.RowIndex + 1).ToString() ?? LazyStringTable.E();
                PaintCellStyled(e, GraphicsResources.ButtonFaceBrush, bounds, GraphicsResources.DarkSlateGrayPen, rowIndexText, cellBounds, Brushes.Black, false);
                e.Handled = true;
            }
        }

        /// <summary>
        /// The display column goes through ColumnMap, and a mapped index at or beyond the column
        /// count returns LazyStringTable.E instead of reading the result set. The read is done
        /// under a lock on the grid itself.
        /// </summary>
        protected void ProvideCellValue(object sender, DataGridViewCellValueEventArgs e) {
            int colIndex = e.ColumnIndex;
            int translatedCol = ColumnMap[colIndex];
            Debug.Assert(translatedCol >= 0);
            if (translatedCol >= GridDataSource.GetColumnCount()) {
                e.Value = LazyStringTable.E();
                return;
            }
            lock (this) { e.Value = GridDataSource.GetCell(translatedCol, e.RowIndex, false); }
        }

        /// <summary>
        /// Header clicks inside the remove area hide that column. On data cells, a click on the
        /// top-left expand area follows foreign keys: MarkerSecondary is checked first and goes
        /// outgoing, MarkerPrimary goes incoming. Otherwise, with a resolver, a click near the
        /// top-left of an overflowing cell shows the object's properties.
        /// </summary>
        protected virtual void HandleCellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            if (!Application.UseWaitCursor) { Cursor = Cursors.Default; }
            Point mouseLocation = e.Location;
            if (e.ColumnIndex >= 0 && e.RowIndex == -1) {
                if (RemoveOnHeaderClick) {
                    int columnWidth = Columns[e.ColumnIndex].Width;
                    // Coordinates are relative to the cell. For a 100-pixel column the hit area is
                    // X 88 to 97 and Y 3 to 12.
                    if (mouseLocation.Y > 2 && mouseLocation.Y < 13 && mouseLocation.X > columnWidth - 13 && mouseLocation.X < columnWidth - 2) {
                        HideColumn(e.ColumnIndex);
                        Invalidate();
                        return;
                    }
                }
            } else if (e.ColumnIndex >= 0 && e.RowIndex >= 0) {
                bool w = false;
                if (SortClickEnabled) {
                    // This matches the 10x10 expand button: Y from 2 to 9 and X from 0 to 9.
                    bool isTopLeft = mouseLocation.Y > 1 && mouseLocation.Y < 10 && mouseLocation.X < 10;
                    if (isTopLeft) {
                        if (IsFlagSet(e.ColumnIndex, MarkerSecondary)) {
                            NavigateForeignKey(false, e);
                            w = true;
                        } else if (IsFlagSet(e.ColumnIndex, MarkerPrimary)) {
                            NavigateForeignKey(true, e);
                            w = true;
                        }
                    }
                }
                if (!w && ForeignKeyResolver != null) {
                    // This is a 16-pixel area covering the overflow image that
                    // PaintCellDecorations draws at the cell's top-left.
                    bool isTopLeftCorner = mouseLocation.Y > 1 && mouseLocation.Y < 16 && mouseLocation.X < 16;
                    string text = GetCellValue(e.ColumnIndex, e.RowIndex);
                    if (isTopLeftCorner && text != null && text.Length > MaxCellLength) {
                        ForeignKeyResolver.ShowObjectProperties(this);
                    }
                }
            }
        }
    }
}
