/*
 * Editable value grid on ResultGrid with per-row bit flags in RowFlags that change painting,
 * editability and which context-menu items are enabled. The single-value layout has column 1
 * editable and column 2 as a drop-down button; the other layout has column 2 editable and column 3
 * as the button. Editing, key presses in the editor and the context-menu actions write into
 * CellStore, set FlagModified and raise the cell-text-changed callback. RowFlags is public and
 * never allocated here, so it must be set to one entry per row before painting, clicks or
 * AutoSizeColumns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using App.Dialogs;
using Localization;

namespace App.Search
{
    public class MarkableGrid :
        ResultGrid
    {
        /// <summary>
        /// Callback for text changes in a row; it receives the row index and the new text.
        /// </summary>
        public delegate void CellTextChangedHandler(object sender, int rowIndex, string text);

        public const short ColumnDataIndex = 0;
        public const short ColumnNameIndex = 1;
        /// <summary>
        /// Each flag is a distinct power of two, so a row's bits combine; every test uses (flags
        /// &amp; bit) == bit. For example, 10 means dimmed and locked.
        /// </summary>
        public const int FlagBold = 1;
        public const int FlagDimmed = 2;
        public const int FlagModified = 4;
        public const int FlagLocked2 = 8;
        public const int FlagApproved = 16;
        public const int FlagRevertable = 32;
        /// <summary>
        /// Index constants overlap in value: ColumnNameIndex and ColumnNameOrdinal are both 1,
        /// ColumnValueIndex and ColumnValueOrdinal are both 2, and the code uses them
        /// interchangeably.
        /// </summary>
        public const short ColumnValueIndex = 2;
        public const short ColumnNameOrdinal = 1;
        public const short ColumnValueOrdinal = 2;
        public const short ColumnExtraIndex = 3;
        private readonly bool singleValueLayout;
        private readonly ContextMenuStrip contextMenu = new ContextMenuStrip();
        /// <summary>
        /// One flag word per row, indexed by row number; painting, clicks and AutoSizeColumns index
        /// it without bounds checks.
        /// </summary>
        public int[] RowFlags;
        private ToolStripItem revertItem;
        private ToolStripItem dimItem;
        private ToolStripItem firstFileItem;
        private ToolStripItem secondFileItem;
        private ToolStripItem clearItem;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private CellTextChangedHandler cellTextChanged;
        public MarkableGrid() : base(2, 50, new string[] {StringTable.CachedString979(), StringTable.GetString383()})
        {
            GetRowSelectMode();
            SetupColumns();
            BuildContextMenu();
        }

        /// <summary>
        /// singleValueLayout must be set before SetupColumns and BuildContextMenu, because both
        /// branch on it.
        /// </summary>
        public MarkableGrid(IQueryBuilder source, bool singleValue) : base(source)
        {
            singleValueLayout = singleValue;
            GetRowSelectMode();
            SetupColumns();
            BuildContextMenu();
        }

        /// <summary>
        /// Single-value layout: only column 1 is writable. Other layout: only column 2 is writable.
        /// In both, the last column sizes to its header and acts as the drop-down button.
        /// </summary>
        private void SetupColumns()
        {
            if (singleValueLayout)
            {
                Columns[0].MinimumWidth = 50;
                Columns[1].MinimumWidth = 50;
                Columns[2].MinimumWidth = FlagApproved;
                Columns[0].FillWeight = 17;
                Columns[1].FillWeight = 80;
                Columns[2].FillWeight = 3;
                Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                Columns[0].ReadOnly = true;
                Columns[1].ReadOnly = false;
                Columns[2].ReadOnly = true;
            }
            else
            {
                Columns[0].MinimumWidth = 50;
                Columns[1].MinimumWidth = 50;
                Columns[2].MinimumWidth = 50;
                Columns[3].MinimumWidth = FlagApproved;
                Columns[0].FillWeight = 17;
                Columns[1].FillWeight = 40;
                Columns[2].FillWeight = 40;
                Columns[3].FillWeight = 3;
                Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                Columns[0].ReadOnly = true;
                Columns[1].ReadOnly = true;
                Columns[2].ReadOnly = false;
                Columns[3].ReadOnly = true;
            }

            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            RowHeadersVisible = false;
            MultiSelect = false;
            SetRowSelectMode(true);
        }

        /// <summary>
        /// The revert item exists only in the two-value layout, because it copies column 1 into
        /// column 2. Both file items share one handler, which tells them apart by sender.
        /// </summary>
        private void BuildContextMenu()
        {
            dimItem = contextMenu.Items.Add(StringTable.OF());
            clearItem = contextMenu.Items.Add(StringTable.Of());
            if (!singleValueLayout)
            {
                contextMenu.Items.Add(new ToolStripSeparator());
                revertItem = contextMenu.Items.Add(StringTable.OG());
                revertItem.Click += OnRevertClick;
            }

            contextMenu.Items.Add(new ToolStripSeparator());
            firstFileItem = contextMenu.Items.Add(StringTable.Og());
            secondFileItem = contextMenu.Items.Add(StringTable.OH());
            dimItem.Click += OnToggleDimmedClick;
            clearItem.Click += OnSetNullClick;
            firstFileItem.Click += OnBrowseFileClick;
            secondFileItem.Click += OnBrowseFileClick;
        }

        private void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            CellStore.Insert(e.ColumnIndex, e.RowIndex, e.Value == null ? StringTable.GetString43() : e.Value.ToString());
        }

        /// <summary>
        /// Copies the row's column 1 text into column 2, marks the row modified and reports the
        /// copied text.
        /// </summary>
        private void OnRevertClick(object sender, EventArgs e)
        {
            int row = CurrentCell.RowIndex;
            if (row < 0)
            {
                return;
            }

            string original = CellStore.Slice(1, row, false);
            CellStore.Insert(2, row, original);
            RowFlags[row] |= FlagModified;
            RaiseCellTextChanged(row, original);
            Invalidate();
        }

        private void OnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Removing before adding leaves one subscription when the grid shows the same editing
            // control again.
            e.Control.KeyUp -= OnEditorKeyUp;
            e.Control.KeyUp += OnEditorKeyUp;
        }

        private void OnToggleDimmedClick(object sender, EventArgs e)
        {
            int row = CurrentCell.RowIndex;
            if (row < 0)
            {
                return;
            }

            // XOR switches the dimmed bit: 0 becomes 2, and 2 becomes 0.
            RowFlags[row] ^= FlagDimmed;
            Invalidate();
        }

        /// <summary>
        /// Every key release marks the row modified and reports the editor's current text, before
        /// the grid pushes the value.
        /// </summary>
        private void OnEditorKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.NoName)
            {
                return;
            }

            TextBox editor = sender as TextBox;
            if (editor != null && CurrentCell.RowIndex >= 0)
            {
                RowFlags[CurrentCell.RowIndex] |= FlagModified;
                RaiseCellTextChanged(CurrentCell.RowIndex, editor.Text);
            }
        }

        private void OnBrowseFileClick(object sender, EventArgs e)
        {
            // A null result from Serializer.A leaves the row unchanged.
            string fileName = Serializer.A(null, null, true, null);
            if (fileName == null)
            {
                return;
            }

            string text;
            // The two items build the text with different prefixes and the same suffix.
            if (sender == secondFileItem)
            {
                text = StringTable.Oh() + fileName + StringTable.OI();
            }
            else
            {
                text = StringTable.Oi() + fileName + StringTable.OI();
            }

            int row = CurrentCell.RowIndex;
            // Writes to whichever column is editable in the current layout. Row is not checked
            // for -1 here.
            CellStore.Insert(singleValueLayout ? ColumnNameOrdinal : ColumnValueIndex, row, text);
            RowFlags[row] |= FlagModified;
            RaiseCellTextChanged(row, text);
            Invalidate();
        }

        private void OnSetNullClick(object sender, EventArgs e)
        {
            int row = CurrentCell.RowIndex;
            if (row < 0)
            {
                return;
            }

            // Writes the GetString248 text; painting shows that text as the GetString271 text in
            // its own brush.
            CellStore.Insert(singleValueLayout ? ColumnNameOrdinal : ColumnValueOrdinal, row, StringTable.GetString248());
            RowFlags[row] |= FlagModified;
            RaiseCellTextChanged(row, StringTable.GetString248());
            Invalidate();
        }

        protected virtual void RaiseCellTextChanged(int rowIndex, string text)
        {
            // Copies the field before the null check, then calls the handlers with the grid as
            // sender.
            CellTextChangedHandler handler = cellTextChanged;
            if (handler != null)
            {
                handler(this, rowIndex, text);
            }
        }

        /// <summary>
        /// Called once from each constructor. It turns off resizing and sorting, makes the grid
        /// editable and subscribes the push and editor handlers, so a second call would subscribe
        /// them twice.
        /// </summary>
        protected void GetRowSelectMode()
        {
            ColumnResizeEnabled = false;
            SortEnabled = false;
            ReadOnly = false;
            CellValuePushed += OnCellValuePushed;
            EditingControlShowing += OnEditingControlShowing;
        }

        public void AddCellTextChangedHandler(CellTextChangedHandler handler)
        {
            cellTextChanged = (CellTextChangedHandler) Delegate.Combine(cellTextChanged, handler);
        }

        public void RemoveCellTextChangedHandler(CellTextChangedHandler handler)
        {
            cellTextChanged = (CellTextChangedHandler) Delegate.Remove(cellTextChanged, handler);
        }

        /// <summary>
        /// Makes rows with FlagLocked2 read-only; it never clears read-only on rows without the
        /// flag.
        /// </summary>
        public void AutoSizeColumns()
        {
            for (int row = 0; row < RowCount; row++)
            {
                if ((RowFlags[row] & FlagLocked2) == FlagLocked2)
                {
                    Rows[row].ReadOnly = true;
                }
            }
        }

        protected override void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            bool evenRow = e.RowIndex % 2 == 0;
            Rectangle cellBounds = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height);
            Rectangle textBounds = new Rectangle(e.CellBounds.X + 1, e.CellBounds.Y + 2, e.CellBounds.Width,
                e.CellBounds.Height);
            if (e.ColumnIndex >= 0)
            {
                // Only the button column of the current row is drawn as a drop-down.
                bool isDropDown = ((singleValueLayout && e.ColumnIndex == 2) || (!singleValueLayout && e.ColumnIndex == 3)) && CurrentCell != null &&
                         CurrentCell.RowIndex == e.RowIndex;
                Brush textBrush = Brushes.Black;
                string text = (string) e.Value;
                Brush background = evenRow ? GridPalette.HH : GridPalette.Hh;
                // Highlights the current cell, or its whole row in row-select mode.
                // base.GetRowSelectMode() is the base class's query, not this class's method of
                // the same name.
                if (CurrentCell != null && ((CurrentCell.RowIndex == e.RowIndex &&
                                             CurrentCell.ColumnIndex ==
                                             e.ColumnIndex) || (base.GetRowSelectMode() && CurrentCell.RowIndex == e.RowIndex)))
                {
                    background = isDropDown ? GridPalette.Hg : GridPalette.HI;
                }

                if (isDropDown)
                {
                    e.Graphics.FillRectangle(background, cellBounds);
                    e.Graphics.DrawLine(GridPalette.Ho, cellBounds.Left, cellBounds.Top, cellBounds.Right, cellBounds.Top);
                    e.Graphics.DrawLine(GridPalette.Ho, cellBounds.Left, cellBounds.Top, cellBounds.Left, cellBounds.Bottom);
                    e.Graphics.DrawLine(GridPalette.Hn, cellBounds.Left, cellBounds.Bottom - 1, cellBounds.Right, cellBounds.Bottom - 1);
                    e.Graphics.DrawLine(GridPalette.Hn, cellBounds.Right - 1, cellBounds.Top, cellBounds.Right - 1, cellBounds.Bottom);
                    int centerX = cellBounds.Left + (cellBounds.Right - cellBounds.Left) / 2;
                    int centerY = cellBounds.Top + (cellBounds.Bottom - cellBounds.Top) / 2;
                    Point[] arrow = new Point[3];
                    arrow[0] = new Point(centerX - 4, centerY - 4);
                    arrow[1] = new Point(centerX + 4, centerY - 4);
                    arrow[2] = new Point(centerX, centerY + 3);
                    e.Graphics.FillPolygon(Brushes.Black, arrow,
                        System.Drawing.Drawing2D.FillMode.Winding);
                }
                else
                {
                    if (text != null)
                    {
                        Font font;
                        // Later checks override earlier ones. Bold rows get a bold underline in
                        // column 0; dimming switches to strikeout and light gray; locked rows show
                        // the OJ text in the value column; approved rows show the Oj text in the
                        // name column of the two-value layout. With flags 10, the value cell shows
                        // the OJ text in strikeout light gray.
                        if (e.ColumnIndex == 0 && e.RowIndex >= 0 && (RowFlags[e.RowIndex] & FlagBold) == FlagBold)
                        {
                            font = BoldUnderlineFont;
                        }
                        else
                        {
                            font = MeasureLabel.Font;
                        }

                        if (e.RowIndex >= 0 && (RowFlags[e.RowIndex] & FlagDimmed) == FlagDimmed)
                        {
                            font = StrikeoutFont;
                            textBrush = Brushes.LightGray;
                        }

                        if (e.RowIndex >= 0 && ((e.ColumnIndex == ColumnValueOrdinal) ||
                                                (singleValueLayout && e.ColumnIndex == ColumnNameOrdinal)) &&
                            (RowFlags[e.RowIndex] & FlagLocked2) == FlagLocked2)
                        {
                            textBrush = Brushes.LightGray;
                            text = StringTable.OJ();
                        }

                        if (e.RowIndex >= 0 && !singleValueLayout && e.ColumnIndex == ColumnNameOrdinal &&
                            ((RowFlags[e.RowIndex] & FlagApproved) == FlagApproved))
                        {
                            textBrush = Brushes.Green;
                            text = StringTable.Oj();
                        }

                        // Runs last, so only text still equal to the GetString248 marker is
                        // swapped.
                        if (!string.IsNullOrEmpty(text) && text.Equals(StringTable.GetString248(), StringComparison.Ordinal))
                        {
                            textBrush = GridPalette.Hi;
                            text = StringTable.GetString271();
                        }

                        Pen border = e.RowIndex == -1 ? GridPalette.Hj : GridPalette.Hk;
                        DrawCellBody(e, e.RowIndex == -1 ? GridPalette.HJ : background, cellBounds, border, text, textBounds, textBrush, font);
                    }
                }

                // Marks the cell handled, so default painting does not run; when a non-button
                // cell's text is null, nothing is drawn.
                e.Handled = true;
            }
            else if (e.ColumnIndex == -1 && e.RowIndex >= 0)
            {
                // Row headers show the 1-based row number: index 0 shows "1".
                string rowNumber = (e.RowIndex + 1).ToString();
                PaintCellEmphasis(e, GridPalette.HJ, cellBounds, GridPalette.Hj, rowNumber, textBounds, Brushes.Black, false);
                e.Handled = true;
            }
        }

        /// <summary>
        /// The menu opens only for a click in the button column of the current row. The first file
        /// item is enabled by FlagApproved and the second by FlagRevertable, and the menu opens
        /// just below the cell.
        /// </summary>
        protected override void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (!Application.UseWaitCursor)
            {
                Cursor = Cursors.Default;
            }

            bool isDropDown = ((singleValueLayout && e.ColumnIndex == ColumnValueOrdinal) || (!singleValueLayout && e.ColumnIndex == ColumnExtraIndex)) && CurrentCell != null &&
                     CurrentCell.RowIndex == e.RowIndex;
            if (isDropDown)
            {
                firstFileItem.Enabled = (RowFlags[e.RowIndex] & FlagApproved) == FlagApproved;
                secondFileItem.Enabled = (RowFlags[e.RowIndex] & FlagRevertable) == FlagRevertable;
                Rectangle bounds = GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                contextMenu.Show(this, new Point(bounds.Left, bounds.Bottom + 1));
            }
        }
    }
}
