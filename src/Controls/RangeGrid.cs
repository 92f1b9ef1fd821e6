/*
 * Splits each text of a list into fixed-width fields defined by the rows of a virtual-mode grid,
 * where each row holds a label, a 1-based start position and a read-only length. ResetWithLimit
 * must run first: it stores the total character count, builds the three-column model and grid
 * columns, and adds the first row at position 1. Every cell edit is pushed into the model, and
 * Update then recomputes each length as the gap to the next row's position, giving the last row
 * whatever remains of the total and marking bad rows with ErrorMarker. BuildResultTable uses those
 * positions and lengths to cut the texts, and refuses to run while any length is marked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using App.Core;
using Dialogs;
using WinSQL.Properties;

namespace Controls
{
    /// <summary>
    ///     Grids to edit the position and viewing of the queries.
    /// </summary>
    public class RangeGrid : DataGridView
    {
        #region Constants

        /// <summary>
        /// Indices of the label, start-position and length columns; the methods below use the
        /// literal values 0, 1 and 2 for these same columns.
        /// </summary>
        public const int LabelColumn = 0;

        public const int ValueColumn = 1;

        public const int DeltaColumn = 2;

        /// <summary>
        /// Written into a length cell when its row's position, or the next row's, is unparseable or
        /// not increasing; BuildResultTable compares against it case-insensitively and returns null
        /// if any row holds it.
        /// </summary>
        public static readonly string ErrorMarker = Strings.Error;

        #endregion

        #region Variables

        /// <summary>
        /// Total length of the text being split, set by ResetWithLimit; the last row's length is
        /// this value minus the lengths of the rows above it.
        /// </summary>
        private int totalCharacters;

        /// <summary>
        /// Three-column model behind the virtual grid; it is null until ResetWithLimit runs, and
        /// only DgOnCellValueNeeded checks for that.
        /// </summary>
        private IResultSet model;

        #endregion

        #region Constructors

        /// <summary>
        /// </summary>
        public RangeGrid()
        {
            Initialize();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Raised through OnCountError after a row is merged, or after an append or edit leaves
        /// every position valid.
        /// </summary>
        public event EventHandler RowsChanged;

        #endregion

        #region Grid

        /// <summary>
        ///     New
        /// </summary>
        /// <param name="pos"></param>
        private void Add(int pos)
        {
            // Appends a row at the model's current count. Its label is the query text plus its
            // 1-based number, and its length is the total minus the parsable lengths above it, so
            // a total of 30 with one row of length 10 gives 20. Setting RowCount afterwards keeps
            // the virtual grid's row count equal to the model's.
            var rowNumber = model.RowCount();
            model.SetCell(0, rowNumber, Strings.Query + ( rowNumber + 1 ));
            model.SetCell(1, rowNumber, pos.ToString());
            model.SetCell(2, rowNumber, ( totalCharacters - Sum(rowNumber) ).ToString());
            RowCount = model.RowCount();
        }

        /// <summary>
        ///     Add a new row in the position field
        /// </summary>
        public void AppendBlock()
        {
            // The new row starts 10 characters after the last row's position, for example at 21
            // when the last row starts at 11; Update then recomputes every length, and RowsChanged
            // is raised only when all positions are valid.
            Add(GetLastEnd() + 10);
            if (Update())
            {
                OnCountError();
            }
        }

        /// <summary>
        ///     We cut every text of the list into the fields given by the position and length of each row of the grid.
        /// </summary>
        /// <param name="smartList"></param>
        /// <returns></returns>
        public ResultTable BuildResultTable(List<string> smartList)
        {
            // First pass counts the rows and returns null as soon as any length holds ErrorMarker;
            // an empty model also yields null.
            int num = default;
            var rowNumber = model.RowCount();
            for (var i = 0; i < rowNumber; i++)
            {
                if (model.GetCell(2, i, false).Equals(ErrorMarker, StringComparison.OrdinalIgnoreCase))
                {
                    return null;
                }

                num++;
            }

            if (num == 0)
            {
                return null;
            }

            // Output has one column per grid row, headed by that row's label, and one row per
            // text.
            var table = new ResultTable(num, totalCharacters);
            var count = smartList.Count;
            for (ushort p = 0; p < num; p++)
            {
                table.SetHeader(model.GetCell(0, p, false), p);
            }

            for (var j = 0; j < count; j++)
            {
                var text2 = smartList[j];
                var length = text2.Length;
                for (var k = 0; k < num; k++)
                {
                    // Position and length are reparsed for every text, with -1 passed for
                    // unparseable values, so a position below 1 or a negative length puts
                    // ErrorMarker in that field.
                    var intFromString = FileHelper.ParseInt(model.GetCell(1, k, false), -1);
                    var intFromString2 = FileHelper.ParseInt(model.GetCell(2, k, false), -1);
                    if (intFromString < 1 || intFromString2 < 0)
                    {
                        table.SetCell(k, j, ErrorMarker);
                    }
                    else if (intFromString + intFromString2 <= length + 1)
                    {
                        // Positions are 1-based, so the field fits when position + length <= text
                        // length + 1: position 3 and length 4 on an 8-character text give
                        // Substring(2, 4), characters 3 to 6.
                        table.SetCell(k, j, text2.Substring(intFromString - 1, intFromString2));
                    }
                    else
                    {
                        // The field runs past the end, so it is cut to what remains from the
                        // position: position 3 on a 5-character text gives length 3, and position
                        // 7 gives 0, an empty field.
                        intFromString2 = Math.Max(0, length - intFromString + 1);
                        table.SetCell(k, j, intFromString2 == 0 ? string.Empty : text2.Substring(intFromString - 1, intFromString2));
                    }
                }
            }

            return table;
        }

        /// <summary>
        ///     Look at the length of the rows that we have, that is, the size of the rows
        /// </summary>
        /// <returns></returns>
        private bool Update()
        {
            // Each row's length except the last is the gap between its position and the next
            // row's: positions 1, 11 and 25 with a total of 30 give 10, 14 and 30 - 24 = 6.
            // Returns false when any position fails to parse or does not strictly increase, and in
            // that case the earlier row of the pair gets ErrorMarker.
            var num = 0;
            var result = true;
            var rowNumber = model.RowCount();
            for (var i = 1; i < rowNumber; i++)
            {
                var value = FileHelper.ParseInt(model.GetCell(1, i, false), -1);
                var value2 = FileHelper.ParseInt(model.GetCell(1, i - 1, false), -1);
                if (value == -1 || value2 == -1)
                {
                    model.SetCell(2, i - 1, ErrorMarker);
                    result = false;
                }
                else
                {
                    var value3 = value - value2;
                    num += value - value2;
                    if (value3 <= 0)
                    {
                        result = false;
                        model.SetCell(2, i - 1, ErrorMarker);
                    }
                    else
                    {
                        model.SetCell(2, i - 1, value3.ToString());
                    }
                }
            }

            // The last row always receives the remainder of the total, even when an earlier row
            // was marked.
            model.SetCell(2, rowNumber - 1, ( totalCharacters - num ).ToString());
            return result;
        }

        /// <summary>
        ///     Event
        /// </summary>
        /// <param name="h"></param>
        /// <param name="e"></param>
        private void DgOnCellValuePushed(object h, DataGridViewCellValueEventArgs e)
        {
            // Stores the edited value, with null stored as empty, then recomputes all lengths; the
            // grid is redrawn and RowsChanged raised only when Update succeeds.
            model.SetCell(e.ColumnIndex, e.RowIndex, e.Value == null ? string.Empty : e.Value.ToString());
            if (Update())
            {
                OnCountError();
                Invalidate();
            }
        }

        /// <summary>
        ///     Data internal event
        /// </summary>
        /// <param name="h"></param>
        /// <param name="e"></param>
        private void DgOnCellValueNeeded(object h, DataGridViewCellValueEventArgs e)
        {
            // The grid can ask for values before ResetWithLimit has created the model.
            if (model == null)
            {
                e.Value = Strings.EmptyStr;
            }

            else
            {
                e.Value = model.GetCell(e.ColumnIndex, e.RowIndex, false);
            }
        }

        /// <summary>
        ///     Event
        /// </summary>
        private void OnCountError()
        {
            RowsChanged?.Invoke(this, new EventArgs());
        }

        /// <summary>
        ///     The last row will get the characters remaining in the query.
        /// </summary>
        public void MergeLastRows()
        {
            // Folds the last row into the one above it, and does nothing unless both lengths
            // parse. With lengths 10 and 20, the model is trimmed to drop the last row, and the
            // new last row gets 30.
            var rowNumber = model.RowCount();
            if (rowNumber <= 1)
            {
                return;
            }

            var rowIndex = rowNumber - 1;
            if (!int.TryParse(model.GetCell(2, rowIndex, false), out var result))
            {
                return;
            }

            if (!int.TryParse(model.GetCell(2, rowIndex - 1, false), out var value))
            {
                return;
            }

            model.TrimRows(rowNumber - 1);
            model.SetCell(2, rowIndex - 1, ( result + value ).ToString());
            RowCount = model.RowCount();
            OnCountError();
        }

        /// <summary>
        ///     This method launch when calling the form to view the queries. We pass the total number of characters
        /// </summary>
        /// <param name="characters"></param>
        public void ResetWithLimit(int characters)
        {
            // Columns are appended to the grid on each call, one per model column. The length
            // column is made read-only because Update computes it. The first row is added at
            // position 1 and, having no rows above it, gets the whole total as its length.
            totalCharacters = characters;
            model = new ResultTable(3);
            model.SetHeader(Strings.Obj, 0);
            model.SetHeader(Strings.Pos, 1);
            model.SetHeader(Strings.Rows, 2);
            for (var i = 0; i < model.GetColumnCount(); i++)
            {
                var item = new DataGridViewTextBoxColumn
                {
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
                };
                Columns.Add(item);
                var text = model.GetHeader(i);
                if (!string.IsNullOrEmpty(text))
                {
                    if (i == 0)
                    {
                        ColumnHeadersVisible = true;
                    }

                    item.HeaderText = text;
                }

                if (i == 2)
                {
                    item.ReadOnly = true;
                }
            }

            Add(1);
        }

        /// <summary>
        ///     New
        /// </summary>
        private void Initialize()
        {
            // In virtual mode the grid stores no cell values; it reads and writes them in the
            // model through the two handlers hooked below.
            VirtualMode = true;
            ReadOnly = false;
            AllowUserToAddRows = false;
            DoubleBuffered = true;
            AllowUserToResizeRows = false;
            AllowUserToResizeColumns = true;
            ColumnHeadersVisible = true;
            CellValueNeeded += DgOnCellValueNeeded;
            CellValuePushed += DgOnCellValuePushed;
        }

        /// <summary>
        ///     Sum
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        private int Sum(int rowIndex)
        {
            // Adds the lengths of rows 0 to rowIndex - 1, skipping any that do not parse, such as
            // ErrorMarker.
            var num = 0;
            for (var i = 0; i < rowIndex; i++)
            {
                if (int.TryParse(model.GetCell(2, i, false), out var result))
                {
                    num += result;
                }
            }

            return num;
        }

        public IResultSet GetSource()
        {
            return model;
        }

        /// <summary>
        ///     Length of the last row
        /// </summary>
        /// <returns></returns>
        public int GetLastDelta()
        {
            // Expects the last length to be an integer; int.Parse throws when it holds ErrorMarker
            // or other text.
            if (model.RowCount() == 0)
            {
                return 0;
            }

            var charsStore = model.GetCell(2, model.RowCount() - 1, false);
            return int.Parse(charsStore);
        }

        /// <summary>
        ///     Position of the last row
        /// </summary>
        /// <returns></returns>
        public int GetLastEnd()
        {
            // Returns 1 for an empty model and passes 1 as the fallback for an unparseable
            // position, so AppendBlock then places the new row at 11.
            if (model.RowCount() == 0)
            {
                return 1;
            }

            var value = model.GetCell(1, model.RowCount() - 1, false);
            return FileHelper.ParseInt(value, 1);
        }

        #endregion
    }
}
