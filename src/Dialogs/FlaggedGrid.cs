/*
 * Shows a grid whose rows carry bit flags in rowFlags, which change how each row is painted and
 * which menu items are enabled. The last column (2 when perDistinct, 3 otherwise) is drawn as a
 * drop-down button on the current row, and clicking it opens a context menu whose items rewrite
 * the editable column, copy a path or toggle a flag. Each menu action and each key typed in the
 * editor sets ChangedFlag and raises RowChanged with the row and its new text. rowFlags is public
 * and is not allocated here, so it must hold at least RowCount entries before any painting,
 * clicking or FitColumnWidths runs.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using App.Core;
using Controls;
using WinSQL.Properties;

namespace Dialogs
{
    /// <summary>
    ///     Grid whose rows carry flags, with a drop-down menu in its last column
    /// </summary>
    public class FlaggedGrid : FilterableDataGrid
    {
        #region Constants

        public const short StatusNone = 0;

        public const short StatusPending = 1;

        public const short StatusDone = 2;

        public const short StatusQueued = 1;

        public const short StatusRunning = 2;

        public const short StatusFailed = 3;

        /// <summary>
        /// Row flags are distinct powers of two, so one int per row can hold any mix of them,
        /// combined with | and tested with &amp;.
        /// </summary>
        public const int MarkedFlag = 1;

        public const int EditedFlag = 2;

        public const int ChangedFlag = 4;

        public const int LockedFlag = 8;

        public const int HighlightFlag = 16;

        public const int DisabledFlag = 32;

        #endregion

        #region Delegates

        /// <summary>
        /// Receives the row index and the new text each time a row's editable value is changed.
        /// </summary>
        public delegate void RowChangedHandler(object sender, int rowIndex, string value);

        #endregion

        #region Variables

        /// <summary>
        /// Menu opened beneath the drop-down cell; its items are created in ContextMenu and enabled
        /// per row in HandleCellMouseClick.
        /// </summary>
        private readonly ContextMenuStrip contextGridMenuStrip = new ContextMenuStrip();

        /// <summary>
        /// When true the grid has three columns (label, editable value, drop-down); otherwise it
        /// has four, with the editable value in column 2 and the drop-down in column 3.
        /// </summary>
        private readonly bool perDistinct;

        private ToolStripItem addFileMenu;

        private ToolStripItem addSql;

        private ToolStripItem addText;

        private ToolStripItem autoFiles;

        private ToolStripItem deleteRowMenu;

        /// <summary>
        /// One flag word per row, indexed by row index.
        /// </summary>
        public int[] rowFlags;

        #endregion

        #region Constructors

        /// <summary>
        ///     New
        /// </summary>
        public FlaggedGrid() : base(2, 50, Strings.Profile, Strings.SQL)
        {
            // Every constructor runs the same three steps; LookupEnabled hooks the edit handlers
            // before the columns are sized and the menu is built.
            LookupEnabled();
            CreateColumns();
            ContextMenu();
        }

        /// <summary>
        ///     New
        /// </summary>
        /// <param name="model"></param>
        /// <param name="perDistinct"></param>
        public FlaggedGrid(IResultSet model, bool perDistinct) : base(model)
        {
            this.perDistinct = perDistinct;
            LookupEnabled();
            CreateColumns();
            ContextMenu();
        }

        #endregion

        #region Public methods

        public event RowChangedHandler RowChanged;

        #endregion

        #region Grid

        private void CreateColumns()
        {
            // Column 1 takes most of the width when perDistinct; otherwise columns 1 and 2 split
            // it equally. Only the editable value column is left writable in both layouts.
            if (perDistinct)
            {
                Columns[0].MinimumWidth = 50;
                Columns[1].MinimumWidth = 50;

                Columns[2].MinimumWidth = HighlightFlag;

                Columns[0].FillWeight = 17.0F;
                Columns[1].FillWeight = 80.0F;
                Columns[2].FillWeight = 3.0F;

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
                Columns[3].MinimumWidth = HighlightFlag;

                Columns[0].FillWeight = 17.0F;
                Columns[1].FillWeight = 40.0F;
                Columns[2].FillWeight = 40.0F;
                Columns[3].FillWeight = 3.0F;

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
            // The method named LookupEnabled hides the inherited member of that name, so base. is
            // needed to reach the inherited property, which widens the yellow highlight to the
            // whole current row.
            base.LookupEnabled = true;
        }

        private void ContextMenu()
        {
            // Handlers are wired by field rather than by label: autoFiles toggles EditedFlag,
            // addText writes the Space marker, addFileMenu (four-column layout only) copies column
            // 1 into column 2, and addSql and deleteRowMenu both open AddLongSql, which tells them
            // apart by sender.
            autoFiles = contextGridMenuStrip.Items.Add(Strings.AddFiles);

            addText = contextGridMenuStrip.Items.Add(Strings.AddText);

            if (!perDistinct)
            {
                contextGridMenuStrip.Items.Add(new ToolStripSeparator());
                addFileMenu = contextGridMenuStrip.Items.Add(Strings.AddFile);
                addFileMenu.Click += EditProfile;
            }

            contextGridMenuStrip.Items.Add(new ToolStripSeparator());

            addSql = contextGridMenuStrip.Items.Add(Strings.AddSql);

            deleteRowMenu = contextGridMenuStrip.Items.Add(Strings.DeleteRow);

            autoFiles.Click += simpleDelete;
            addText.Click += SimpleBoxAdd;
            addSql.Click += AddLongSql;
            deleteRowMenu.Click += AddLongSql;
        }

        /// <summary>
        ///     This event updates the information in the model from the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangeDataEvent(object sender, DataGridViewCellValueEventArgs e)
        {
            // Writes the edit into the data source, with null stored as empty.
            GridDataSource.SetCell(e.ColumnIndex, e.RowIndex, e.Value == null ? string.Empty : e.Value.ToString());
        }

        private void EditProfile(object sender, EventArgs e)
        {
            // Copies the row's column 1 value into column 2 and reports it as a change.
            var rowIndex = CurrentCell.RowIndex;
            if (rowIndex < 0)
            {
                return;
            }

            var path = GridDataSource.GetCell(1, rowIndex, false);
            GridDataSource.SetCell(2, rowIndex, path);
            rowFlags[rowIndex] |= ChangedFlag;
            OnRowChanged(rowIndex, path);
            Invalidate();
        }

        /// <summary>
        ///     Hooks the key up of the editing control.
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void EditControlShowingEvent(object s, DataGridViewEditingControlShowingEventArgs e)
        {
            // This runs each time an editing control is shown, so the handler is detached first
            // to keep a reused control at a single KeyUp subscription.
            e.Control.KeyUp -= DeleteLongSqlKey;
            // Runs on every shown editor, so each edit session ends up with one KeyUp handler
            // attached.
            e.Control.KeyUp += DeleteLongSqlKey;
        }

        private void simpleDelete(object sender, EventArgs e)
        {
            var rowIndex = CurrentCell.RowIndex;
            if (rowIndex < 0)
            {
                return;
            }

            // XOR toggles the bit, so a second click restores the row; painting draws rows with
            // EditedFlag struck out in light gray.
            rowFlags[rowIndex] ^= EditedFlag;
            Invalidate();
        }

        /// <summary>
        ///     Key up in the editing textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteLongSqlKey(object sender, KeyEventArgs e)
        {
            // Any key other than Keys.NoName marks the row changed and reports the editor's
            // current text, before the value has been pushed into the data source.
            if (e.KeyCode == Keys.NoName)
            {
            }

            else
            {
                if (sender is TextBox textBox && CurrentCell.RowIndex >= 0)
                {
                    rowFlags[CurrentCell.RowIndex] |= ChangedFlag;
                    OnRowChanged(CurrentCell.RowIndex, textBox.Text);
                }
            }
        }

        /// <summary>
        ///     Modal text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddLongSql(object sender, EventArgs e)
        {
            // A null result ends the action with no change.
            var result = FileHelper.PromptText(null, null, true, null, null);
            if (result == null)
            {
                return;
            }

            string text;
            // The entered text is wrapped between a prefix and Strings.Close; the prefix is
            // Strings.Text for deleteRowMenu and Strings.SQL for addSql.
            if (sender == deleteRowMenu)
            {
                text = Strings.Text + result + Strings.Close;
            }

            else
            {
                text = Strings.SQL + result + Strings.Close;
            }

            var rowIndex = CurrentCell.RowIndex;
            // Column 1 is the editable value in the three-column layout and column 2 in the
            // four-column one.
            GridDataSource.SetCell(perDistinct ? 1 : 2, rowIndex, text);
            rowFlags[rowIndex] |= ChangedFlag;
            OnRowChanged(rowIndex, text);
            Invalidate();
        }

        private void SimpleBoxAdd(object sender, EventArgs e)
        {
            var rowIndex = CurrentCell.RowIndex;
            if (rowIndex < 0)
            {
                return;
            }

            // Strings.Space serves as a marker, and painting shows it as empty text in a
            // blue-violet brush.
            GridDataSource.SetCell(perDistinct ? 1 : 2, rowIndex, Strings.Space);
            rowFlags[rowIndex] |= ChangedFlag;
            OnRowChanged(rowIndex, Strings.Space);
            Invalidate();
        }

        /// <summary>
        ///     This method fire the event
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="value"></param>
        protected virtual void OnRowChanged(int rowIndex, string value)
        {
            RowChanged?.Invoke(this, rowIndex, value);
        }

        /// <summary>
        ///     Initialize
        /// </summary>
        protected new void LookupEnabled()
        {
            // Header clicks neither remove nor sort, so row indices stay aligned with rowFlags.
            RemoveOnHeaderClick = false;
            SortClickEnabled = false;
            ReadOnly = false;
            CellValuePushed += ChangeDataEvent;
            EditingControlShowing += EditControlShowingEvent;
        }

        /// <summary>
        ///     Makes read-only every row whose flags mark it as locked.
        /// </summary>
        public new void FitColumnWidths()
        {
            for (var i = 0; i < RowCount; i++)
            {
                // Only rows with LockedFlag set are made read-only; rows without it keep whatever
                // ReadOnly state they had.
                if ((rowFlags[i] & LockedFlag) == LockedFlag)
                {
                    Rows[i].ReadOnly = true;
                }
            }
        }

        /// <summary>
        ///     Extra by cells
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void PaintCellDecorations(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Even and odd rows take different backgrounds; the current cell, or the whole current
            // row when base.LookupEnabled is true, is shown in yellow.
            var isEven = e.RowIndex % 2 == 0;
            // shape is the full cell used for fill and borders; target is moved 1 pixel right and
            // 2 down to place the text.
            var shape = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width,
                e.CellBounds.Height);
            var target = new Rectangle(e.CellBounds.X + 1, e.CellBounds.Y + 2, e.CellBounds.Width, e.CellBounds.Height);

            if (e.ColumnIndex >= 0)
            {
                // True only for the drop-down column of the current row, which is painted as a
                // button instead of text.
                var oneOf = ( perDistinct && e.ColumnIndex == 2 || !perDistinct && e.ColumnIndex == 3 ) &&
                            CurrentCell != null &&
                            CurrentCell.RowIndex == e.RowIndex;

                Brush statement = Brushes.Black;

                string text = (string)e.Value;
                var surface = isEven ? GraphicsResources.WhiteBrush : GraphicsResources.WhiteSmokeBrush;
                if (CurrentCell != null && ( CurrentCell.RowIndex == e.RowIndex &&
                                             CurrentCell.ColumnIndex == e.ColumnIndex ||
                                             base.LookupEnabled && CurrentCell.RowIndex == e.RowIndex ))
                {
                    // The current cell is drawn yellow, or dark gray when it is the drop-down
                    // button.
                    surface = oneOf ? GraphicsResources.DarkGrayBrush : GraphicsResources.YellowBrush;
                }

                if (oneOf)
                {
                    // The button is drawn with white top and left edges and black bottom and right
                    // edges, then a downward triangle 8 pixels wide centred in the cell; a 20 by
                    // 10 cell at the origin gets its centre at (10, 5) and points (6, 1), (14, 1)
                    // and (10, 8).
                    e.Graphics.FillRectangle(surface, shape);
                    e.Graphics.DrawLine(GraphicsResources.White1PxPen, shape.Left, shape.Top, shape.Right, shape.Top);
                    e.Graphics.DrawLine(GraphicsResources.White1PxPen, shape.Left, shape.Top, shape.Left, shape.Bottom);
                    e.Graphics.DrawLine(GraphicsResources.Black1PxPen, shape.Left, shape.Bottom - 1, shape.Right, shape.Bottom - 1);
                    e.Graphics.DrawLine(GraphicsResources.Black1PxPen, shape.Right - 1, shape.Top, shape.Right - 1, shape.Bottom);
                    var x = shape.Left + ( shape.Right - shape.Left ) / 2;
                    var y = shape.Top + ( shape.Bottom - shape.Top ) / 2;
                    var points = new Point[]
                        { new Point(x - 4, y - 4), new Point(x + 4, y - 4), new Point(x, y + 3) };
                    e.Graphics.FillPolygon(Brushes.Black, points, FillMode.Winding);
                }
                else
                {
                    if (text != null)
                    {
                        Font font;
                        // The steps below run in order, so later ones override earlier ones:
                        // MarkedFlag bolds and underlines column 0, EditedFlag strikes out the
                        // row, LockedFlag replaces column 2 (also column 1 when perDistinct) with
                        // Strings.ErrorCol, HighlightFlag turns column 1 into a green Strings.NA,
                        // and the Space marker becomes empty blue-violet text.
                        if (e.ColumnIndex == 0 && e.RowIndex >= 0 && ( rowFlags[e.RowIndex] & MarkedFlag ) == MarkedFlag)
                        {
                            font = BoldUnderlineFont;
                        }
                        else
                        {
                            font = MeasureLabel.Font;
                        }

                        if (e.RowIndex >= 0 && ( rowFlags[e.RowIndex] & EditedFlag ) == EditedFlag)
                        {
                            font = StrikeoutFont;
                            statement = Brushes.LightGray;
                        }

                        if (e.RowIndex >= 0 &&
                            ( e.ColumnIndex == 2 || ( perDistinct && e.ColumnIndex == 1 ) ) &&
                            ( rowFlags[e.RowIndex] & LockedFlag ) == LockedFlag)
                        {
                            statement = Brushes.LightGray;
                            text = Strings.ErrorCol;
                        }

                        if (e.RowIndex >= 0 &&
                            !perDistinct && e.ColumnIndex == 1 && ( rowFlags[e.RowIndex] & HighlightFlag ) == HighlightFlag)
                        {
                            statement = Brushes.Green;
                            text = Strings.NA;
                        }

                        if (!string.IsNullOrEmpty(text) && text.Equals(Strings.Space, StringComparison.Ordinal))
                        {
                            statement = GraphicsResources.BlueVioletBrush;
                            text = Strings.EmptyStr;
                        }

                        // The header row (index -1) gets a button-face fill and a darker border;
                        // data rows keep the alternating surface.
                        var penICls = e.RowIndex == -1 ? GraphicsResources.DarkSlateGrayPen : GraphicsResources.LightGrayPen;

                        PaintCellText(e, e.RowIndex == -1 ? GraphicsResources.ButtonFaceBrush : surface, shape, penICls, text, target, statement,
                            font);
                    }
                }

                // Marks the cell as painted, so the default drawing is skipped.
                e.Handled = true;
            }

            else if (e.ColumnIndex == -1 && e.RowIndex >= 0)
            {
                // The row header shows the 1-based row number, so row index 4 shows 5.
                var text = ( e.RowIndex + 1 ).ToString() ?? string.Empty;

                PaintCellStyled(e, GraphicsResources.ButtonFaceBrush, shape, GraphicsResources.DarkSlateGrayPen, text, target, Brushes.Black, false);
                e.Handled = true;
            }
        }

        /// <summary>
        ///     This will allow us to handle the click on the down arrow
        /// </summary>
        protected override void HandleCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Resets the cursor unless the application is showing the wait cursor.
            if (!Application.UseWaitCursor)
            {
                Cursor = Cursors.Default;
            }

            var oneOf = ( perDistinct && e.ColumnIndex == 2 || !perDistinct && e.ColumnIndex == 3 ) &&
                        CurrentCell != null &&
                        CurrentCell.RowIndex == e.RowIndex;
            if (!oneOf)
            {
                return;
            }

            // Each item follows one bit of the clicked row: deleteRowMenu is enabled only with
            // DisabledFlag, and addSql only with HighlightFlag.
            deleteRowMenu.Enabled = ( rowFlags[e.RowIndex] & DisabledFlag ) == DisabledFlag;
            addSql.Enabled = ( rowFlags[e.RowIndex] & HighlightFlag ) == HighlightFlag;

            var rectangle = GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
            // Opens the menu one pixel below the left edge of the clicked cell.
            contextGridMenuStrip.Show(this, new Point(rectangle.Left, rectangle.Bottom + 1));
        }

        #endregion
    }
}
