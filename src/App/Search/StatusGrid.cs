/*
 * Six-column status list (number, kind, script, detail, info, state) built on ResultGrid. When
 * CellStore is a StatusSource, custom painting colours the kind column by the row's kind from
 * StatusSource.C, shortens and flattens script text, and swaps one state text for another. Any
 * other store falls back to base painting. GetDbColumns returns the full stored script of the
 * first selected cell's row.
 */
using System.Drawing;
using System.Windows.Forms;
using App.Dialogs;
using App.Sessions;
using Localization;

namespace App.Search
{
    public class StatusGrid : ResultGrid
    {
        private const short NumberColumn = 0;
        private const short KindColumn = 1;
        private const short ScriptColumn = 2;
        private const short DetailColumn = 3;
        private const short InfoColumn = 4;

        private const short StateColumn = 5;

        /// <summary>
        /// The column count is StateColumn + 1 = 6, with one header text per column.
        /// </summary>
        public StatusGrid() : base(StateColumn + 1, 50,
            new string[] {StringTable.CachedString1261(), StringTable.GetString220(), StringTable.CachedString1262(), StringTable.CachedString1263(), StringTable.CachedString1264(), StringTable.GetString380()})
        {
            SetupColumns();
            ColumnResizeEnabled = false;
            SortEnabled = false;
        }

        public StatusGrid(IQueryBuilder source) : base(source)
        {
            SetupColumns();
            ColumnResizeEnabled = false;
            SortEnabled = false;
        }

        private void SetupColumns()
        {
            Columns[NumberColumn].MinimumWidth = 50;
            Columns[KindColumn].MinimumWidth = 50;
            Columns[ScriptColumn].MinimumWidth = 50;
            Columns[DetailColumn].MinimumWidth = 50;
            Columns[InfoColumn].MinimumWidth = 50;
            Columns[StateColumn].MinimumWidth = 50;
            // The weights add up to 980, so at 980 px the script column gets about 500 px and the
            // number column about 50 px.
            Columns[NumberColumn].FillWeight = 50;
            Columns[KindColumn].FillWeight = 80;
            Columns[ScriptColumn].FillWeight = 500;
            Columns[DetailColumn].FillWeight = 170;
            Columns[InfoColumn].FillWeight = 100;
            Columns[StateColumn].FillWeight = 80;
            Columns[NumberColumn].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Columns[KindColumn].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Columns[ScriptColumn].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Columns[DetailColumn].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Columns[InfoColumn].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Columns[StateColumn].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            RowHeadersVisible = false;
            MultiSelect = false;
            SetRowSelectMode(true);
        }

        /// <summary>
        /// Returns the stored, untruncated script rather than the painted text. With no selection
        /// or a negative row index it returns the GetString43 text.
        /// </summary>
        public string GetDbColumns()
        {
            if (SelectedCells.Count == 0)
            {
                return StringTable.GetString43();
            }

            int row = SelectedCells[0].RowIndex;
            if (row < 0)
            {
                return StringTable.GetString43();
            }

            string script = CellStore.Slice(ScriptColumn, row, false);
            return script;
        }

        protected override void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only a StatusSource can report row kinds; any other store gets the base painting.
            StatusSource statusSource = CellStore as StatusSource;
            if (statusSource == null)
            {
                base.OnCellPainting(sender, e);
                return;
            }

            bool evenRow = e.RowIndex % 2 == 0;
            Rectangle cellBounds = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height);
            Rectangle textBounds = new Rectangle(e.CellBounds.X + 1, e.CellBounds.Y + 2, e.CellBounds.Width,
                e.CellBounds.Height);
            Font font = e.CellStyle.Font;
            if (e.ColumnIndex >= 0)
            {
                string text = (string) e.Value;
                Brush textBrush;
                // Multiple is purple, Single green, None navy and Pinned red, each with its own
                // text; any other kind keeps the stored text in black.
                if (e.ColumnIndex == KindColumn)
                {
                    SessionRecord.RecordKind kind = statusSource.C(e.RowIndex);
                    if (kind == SessionRecord.RecordKind.Multiple)
                    {
                        text = StringTable.OK();
                        textBrush = Brushes.Purple;
                    }
                    else
                    {
                        if (kind == SessionRecord.RecordKind.Single)
                        {
                            text = StringTable.Ok();
                            textBrush = Brushes.Green;
                        }
                        else
                        {
                            if (kind == SessionRecord.RecordKind.None)
                            {
                                text = StringTable.OL();
                                textBrush = Brushes.Navy;
                            }
                            else
                            {
                                if (kind == SessionRecord.RecordKind.Pinned)
                                {
                                    text = StringTable.GetString390();
                                    textBrush = Brushes.Red;
                                }
                                else
                                {
                                    textBrush = Brushes.Black;
                                }
                            }
                        }
                    }
                }
                else
                {
                    textBrush = Brushes.Black;
                }

                Brush background = evenRow ? GridPalette.HH : GridPalette.Hh;
                if (CurrentCell != null && ((CurrentCell.RowIndex == e.RowIndex &&
                                             CurrentCell.ColumnIndex ==
                                             e.ColumnIndex) || (GetRowSelectMode() && CurrentCell.RowIndex == e.RowIndex)))
                {
                    background = GridPalette.HI;
                }

                // Cuts the text to 50 characters before line breaks become spaces, so a
                // 120-character script shows its first 50 characters on one line, breaks included
                // in the count.
                if (text != null && e.ColumnIndex == ScriptColumn && text.Length > 50)
                {
                    text = text.Substring(0, 50);
                }

                // A state equal to the Ol text is shown as the OM text.
                if (text != null && e.ColumnIndex == StateColumn && text.Equals(StringTable.Ol()))
                {
                    text = StringTable.OM();
                }

                if (text != null)
                {
                    if (e.ColumnIndex == ScriptColumn)
                    {
                        text = text.Replace('\r', ' ');
                        text = text.Replace('\n', ' ');
                    }

                    // The header uses HeaderFont. The number, detail, info and state columns use
                    // the label font; kind and script keep the cell style's font.
                    if (e.RowIndex == -1)
                    {
                        font = HeaderFont;
                    }
                    else
                    {
                        if (e.ColumnIndex == NumberColumn || e.ColumnIndex >= DetailColumn)
                        {
                            font = MeasureLabel.Font;
                        }
                    }

                    DrawCellBody(e, e.RowIndex == -1 ? GridPalette.HJ : background, cellBounds, e.RowIndex == -1 ? GridPalette.Hj : GridPalette.Hk, text, textBounds, textBrush, font);
                }

                // Marks the cell handled even when the text is null, so nothing is drawn for it.
                e.Handled = true;
            }
            else if (e.ColumnIndex == -1 && e.RowIndex >= 0)
            {
                // Row headers show the 1-based row number.
                string rowNumber = (e.RowIndex + 1).ToString();
                PaintCellEmphasis(e, GridPalette.HJ, cellBounds, GridPalette.Hj, rowNumber, textBounds, Brushes.Black, false);
                e.Handled = true;
            }
        }
    }
}
