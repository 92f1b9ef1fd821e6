/*
 * Lets a user split fixed-width text lines into fields by editing start positions in a
 * three-column virtual grid (name, start, length), then cuts lines into a GridBuffer with that
 * layout. Initialize must run first: it sets the total width, creates the backing GridBuffer and
 * adds the first row at start 1. Edits arrive through OnCellValuePushed. RecalculateLengths then
 * sets each row's length to the gap before the next row's start and gives the last row whatever
 * remains of totalLength. A recalculation that finds every gap valid raises the rows-changed
 * event. AppendNextRow and RemoveLastRow add or merge rows, and BuildResultTable applies the
 * layout.
 */
using Localization;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using App.Search;

namespace App.Dialogs
{
    public class VirtualGridView : DataGridView
    {
        public const int NameColumn = 0;

        public const int StartColumn = 1;

        public const int LengthColumn = 2;

        public const string ErrorLabel = "Error";

        /// <summary>
        /// Width that all fields together must cover. RecalculateLengths and RemoveLastRow keep the
        /// lengths summing to it by putting the remainder in the last row.
        /// </summary>
        private int totalLength;

        private IQueryBuilder source;

        /// <summary>
        /// Multicast handler list, changed only through AddRowsChangedHandler and
        /// RemoveRowsChangedHandler and invoked by RaiseRowsChanged.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private EventHandler
            rowsChanged;

        public VirtualGridView()
        {
            SetupGrid();
        }

        /// <summary>
        /// Appends at index equal to the current depth. The first length is totalLength minus the
        /// lengths of the earlier rows; with totalLength 80 and no earlier rows, the new row gets
        /// 80.
        /// </summary>
        private void AddRow(int start)
        {
            int row = source.GetDepth();
            source.Insert(NameColumn, row, StringTable.GetString385() + (row + 1).ToString());
            source.Insert(StartColumn, row, start.ToString());
            source.Insert(LengthColumn, row, (totalLength - SumLengths(row)).ToString());
            RowCount = source.GetDepth();
        }

        public void AppendNextRow()
        {
            // Refuses to append when the last row's start does not parse, since the new start is
            // derived from it.
            if ((source.GetDepth() > 0) && !int.TryParse(source.Slice(StartColumn, (source.GetDepth() - 1), false), out _))
            {
                return;
            }

            // The new field starts 10 positions after the last start. With total 80 and starts 1
            // and 21, the new row starts at 31; recalculation gives lengths 20, 10 and 80 - 30 =
            // 50.
            AddRow(GetNextStart() + 10);
            if (RecalculateLengths())
            {
                RaiseRowsChanged();
            }
        }

        /// <summary>
        /// Returns null when there are no rows or when any length cell equals the GetString119
        /// text, compared ignoring case. Otherwise every row becomes one field, named from the name
        /// column.
        /// </summary>
        public GridBuffer BuildResultTable(List<String> lines)
        {
            int fieldCount = 0;
            int rowCount = source.GetDepth();
            for (int row = 0; row < rowCount; row++)
            {
                if (source.Slice(LengthColumn, row, false).Equals(StringTable.GetString119(), StringComparison.OrdinalIgnoreCase))
                {
                    return null;
                }

                fieldCount++;
            }

            if (fieldCount == 0)
            {
                return null;
            }

            GridBuffer result = new GridBuffer(fieldCount, totalLength);
            int lineCount = lines.Count;
            for (ushort field = 0; field < fieldCount; field++)
            {
                result.SetWidth(source.Slice(NameColumn, field, false), field);
            }

            for (int lineIndex = 0; lineIndex < lineCount; lineIndex++)
            {
                string line = lines[lineIndex];
                int lineLength = line.Length;
                for (int field = 0; field < fieldCount; field++)
                {
                    // A start below 1 or a negative length, as C returns them, puts the
                    // GetString119 text in the cell instead of a slice.
                    int start = Serializer.C(source.Slice(StartColumn, field, false), -1);
                    int length = Serializer.C(source.Slice(LengthColumn, field, false), -1);
                    if ((start < 1) || (length < 0))
                    {
                        result.Insert(field, lineIndex, StringTable.GetString119());
                    }
                    else
                    {
                        // Starts are 1-based. Start 5 and length 4 on a 10-character line fit (9
                        // <= 11), giving Substring(4, 4). Start 12 is past the end and gives the
                        // GetString43 text. Start 8 with length 5 overruns, so the length is cut
                        // to 10 - 8 + 1 = 3.
                        if ((start + length) <= (lineLength + 1))
                        {
                            result.Insert(field, lineIndex, line.Substring(start - 1, length));
                        }
                        else if (start > lineLength)
                        {
                            result.Insert(field, lineIndex, StringTable.GetString43());
                        }
                        else
                        {
                            length = (lineLength - start + 1);
                            result.Insert(field, lineIndex, line.Substring(start - 1, length));
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Each row's length becomes the next row's start minus its own start. A start that comes
        /// back as -1, or a gap of zero or less, writes the GetString119 text and makes the result
        /// false. Starts 1, 11, 11 with total 50 give length 10, then the marker, and the last row
        /// gets 50 - 10 = 40.
        /// </summary>
        private bool RecalculateLengths()
        {
            int usedLength = 0;
            bool valid = true;
            int rowCount = source.GetDepth();
            for (int row = 1; row < rowCount; row++)
            {
                int start = Serializer.C(source.Slice(StartColumn, row, false), -1);
                int previousStart = Serializer.C(source.Slice(StartColumn, (row - 1), false), -1);
                if ((start == -1) || (previousStart == -1))
                {
                    source.Insert(LengthColumn, (row - 1), StringTable.GetString119());
                    valid = false;
                }
                else
                {
                    int length = start - previousStart;
                    usedLength += start - previousStart;
                    if (length <= 0)
                    {
                        valid = false;
                        source.Insert(LengthColumn, (row - 1), StringTable.GetString119());
                    }
                    else
                    {
                        source.Insert(LengthColumn, (row - 1), length.ToString());
                    }
                }
            }

            // With one row the loop does not run and that row gets all of totalLength.
            source.Insert(LengthColumn, (rowCount - 1), (totalLength - usedLength).ToString());
            return valid;
        }

        public IQueryBuilder GetSource()
        {
            return source;
        }

        /// <summary>
        /// The last length must be numeric text; int.Parse throws otherwise.
        /// </summary>
        public int GetLastLength()
        {
            if (source.GetDepth() == 0)
            {
                return 0;
            }

            string length = source.Slice(LengthColumn, (source.GetDepth() - 1), false);
            return int.Parse(length);
        }

        /// <summary>
        /// Returns the last row's start itself, or 1 when the grid is empty.
        /// </summary>
        public int GetNextStart()
        {
            if (source.GetDepth() == 0)
            {
                return 1;
            }

            string start = source.Slice(StartColumn, (source.GetDepth() - 1), false);
            return int.Parse(start);
        }

        private int SumLengths(int rowCount)
        {
            int sum = 0;
            for (int row = 0; row < rowCount; row++)
            {
                // Lengths that do not parse add nothing to the sum.
                if (int.TryParse(source.Slice(LengthColumn, row, false), out int length))
                {
                    sum += length;
                }
            }

            return sum;
        }

        /// <summary>
        /// A null edit is stored as the GetString43 text. The event and the repaint follow only
        /// when the recalculation finds every start valid and increasing.
        /// </summary>
        private void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            source.Insert(e.ColumnIndex, e.RowIndex, (e.Value == null) ? StringTable.GetString43() : e.Value.ToString());
            if (RecalculateLengths())
            {
                RaiseRowsChanged();
                Invalidate();
            }
        }

        private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (source == null)
            {
                e.Value = StringTable.GetString119();
                return;
            }

            e.Value = source.Slice(e.ColumnIndex, e.RowIndex, false);
        }

        private void RaiseRowsChanged()
        {
            if (rowsChanged != null)
            {
                EventArgs args = new EventArgs();
                rowsChanged(this, args);
            }
        }

        /// <summary>
        /// Always keeps at least one row. Folds the last row's length into the row before it so the
        /// total stays the same: lengths 30 and 50 leave one row of 80. Nothing changes if either
        /// length is non-numeric.
        /// </summary>
        public void RemoveLastRow()
        {
            int rowCount = source.GetDepth();
            if (rowCount <= 1)
            {
                return;
            }

            int lastRow = rowCount - 1;
            if (int.TryParse(source.Slice(LengthColumn, lastRow, false), out int lastLength)
                && int.TryParse(source.Slice(LengthColumn, (lastRow - 1), false), out int previousLength))
            {
                source.Limit(rowCount - 1);
                source.Insert(LengthColumn, lastRow - 1, (lastLength + previousLength).ToString());
                RowCount = source.GetDepth();
                RaiseRowsChanged();
            }
        }

        /// <summary>
        /// Columns fill the width. The length column is read-only because RecalculateLengths
        /// computes it. AddRow(1) then creates row 0 with start 1 and length totalLength.
        /// </summary>
        public void Initialize(int length)
        {
            totalLength = length;
            source = new GridBuffer(3);
            source.SetWidth(StringTable.CachedString979(), NameColumn);
            source.SetWidth(StringTable.CachedString980(), StartColumn);
            source.SetWidth(StringTable.CachedString981(), LengthColumn);
            for (int column = 0; column < source.CountColumns(); column++)
            {
                DataGridViewTextBoxColumn gridColumn = new DataGridViewTextBoxColumn()
                    {AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill};
                Columns.Add(gridColumn);
                string header = source.Format(column);
                if (!string.IsNullOrEmpty(header))
                {
                    if (column == NameColumn)
                    {
                        ColumnHeadersVisible = true;
                    }

                    gridColumn.HeaderText = header;
                }

                if (column == LengthColumn)
                {
                    gridColumn.ReadOnly = true;
                }
            }

            AddRow(1);
        }

        private void SetupGrid()
        {
            VirtualMode = true;
            ReadOnly = false;
            AllowUserToAddRows = false;
            DoubleBuffered = true;
            AllowUserToResizeRows = false;
            AllowUserToResizeColumns = true;
            ColumnHeadersVisible = true;
            CellValueNeeded += OnCellValueNeeded;
            CellValuePushed += OnCellValuePushed;
        }

        public void AddRowsChangedHandler(EventHandler handler)
        {
            rowsChanged = (EventHandler) Delegate.Combine(rowsChanged, handler);
        }

        public void RemoveRowsChangedHandler(EventHandler handler)
        {
            rowsChanged = (EventHandler) Delegate.Remove(rowsChanged, handler);
        }
    }
}
