/*
 * Implements IResultSet as a write-through sink. Each SetCell writes its value straight to an
 * EntryStream instead of storing it, and only header texts are kept in memory. Most other members
 * are no-ops or return fixed values, and GetCell never reflects written data.
 */
using System;
using System.Collections.Generic;
using WinSQL.Logic;
using WinSQL.Config;
using App.Core;
using Controls;
using App.Connections;
using Resources2;

namespace Dialogs2
{
    public class ImportRowWriter : ResultSetBase, IResultSet
    {
        public const string NullMarker = "$$$NULL$$$";
        /// <summary>
        /// Header texts, one slot per column, filled by SetHeader.
        /// </summary>
        private readonly string[] values;
        private readonly EntryStream output;
        private int rowCount;

        public ImportRowWriter(EntryStream stream, int count)
        {
            output = stream;
            columnCount = count;
            values = new string[columnCount];
            // Starts empty; SetCell indexes columns[column], so the list must be filled before any
            // cell is written.
            columns = new List<DBColumn>(columnCount);
        }

        public void ClearRows()
        {

        }

        public string LookupValue(string value, List<DBColumn> columnList)
        {
            return LazyStringTable.E();
        }

        public void Reset()
        {

        }

        public string GetHeader(int index)
        {
            // An index at or above columnCount returns the table's E() string instead of throwing.
            return index < columnCount ? values[index] : LazyStringTable.E();
        }

        public int GetColumnCount()
        {
            return columnCount;
        }

        public override int RowCount()
        {
            return rowCount;
        }

        public override string GetCell(int row, int column, Boolean raw = false)
        {
            return LazyStringTable.E();
        }

        public void TrimRows(int length)
        {

        }

        public bool IsKnownColumn(string value)
        {
            return false;
        }

        public void SetHeader(string value, ushort index)
        {
            // An index at or above columnCount is ignored silently.
            if (index < columnCount)
            {
                values[index] = value;
            }
        }

        public void Initialize(int width)
        {
            // Overwrites the row count, which SetCell then only ever raises.
            rowCount = width;
        }

        public void SetCell(int column, int row, string value)
        {
            // rowCount tracks the highest row index plus one; after Initialize(0), SetCell on row
            // 4 gives 5, and a later row 2 leaves it at 5.
            if (row + 1 > rowCount)
            {
                rowCount = row + 1;
            }
            // Values go to the stream in call order; row and column only pick the date check and
            // the count, never a position.
            if (value == null || value.Equals(LazyStringTable.qZ()))
            {
                output.WriteString(LazyStringTable.ayc());
            }
            else if (columns[column].IsDateType() && WinSqlPref.GetInstance().EscapeDateDuringTextImport)
            {
                // When the preference is on, date-column values are wrapped between the xK and xI
                // strings.
                output.WriteString(LazyStringTable.xK() + value + LazyStringTable.xI());
            }
            else
            {
                output.WriteString(value);
            }
        }

        public void SortByColumn(int code, Boolean first, Boolean second)
        {

            Logger.A(Logger.LogLevel.Error2, LazyStringTable.ayD());
        }

        public void SetCellValue(int column, int row, string value)
        {

        }

    }
}
