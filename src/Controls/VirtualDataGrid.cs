using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WinSQL.Logic;
using App.Connections;
using App.Core;
using Resources2;

namespace Controls
{
    /// <summary>
    /// Virtual mode data grid which reads its cells from a result set
    /// </summary>
    public class VirtualDataGrid : DataGridView
    {
        /// <summary>
        /// Result set shown in the grid
        /// </summary>
        private IResultSet _CustomDataSet;

        /// <summary>
        /// Construction
        /// </summary>
        public VirtualDataGrid()
        {
            InitializeMyComponents();
        }

        /// <summary>
        /// Build an INSERT INTO statement for the columns which are in the grid
        /// </summary>
        /// <param name="tableName">Table name for which INSERT INTO is generated</param>
        /// <param name="connectionAlias">Alias of connection</param>
        /// <param name="dataSet">Data set from which column names are taken</param>
        /// <returns>Query String</returns>
        public string BuildInsertStatement(string tableName,
            string connectionAlias, IResultSet dataSet)
        {
            // A null or empty table name returns a prompt text instead of a statement.
            if (string.IsNullOrEmpty(tableName)) return LazyStringTable.SelectInsertIntoTable();

            StringBuilder sb = new StringBuilder();

            string identifierQuoteChar = LazyStringTable.EmptyString();
            // If the alias is not cached, the quote stays empty and identifiers are written
            // unquoted.
            DbConnectionInfo dbCi = DbConnectionInfo.ReadFromCache(connectionAlias);
            if (dbCi != null) identifierQuoteChar = dbCi.IdentifierQuoteChar;

            // Trimming happens after the empty check, so a name of only spaces still produces a
            // statement with an empty table name.
            tableName = tableName.Trim();

            // insert into <table_Name> (
            sb.Append(LazyStringTable.InsertInto()).Append(identifierQuoteChar).Append(tableName)
                .Append(identifierQuoteChar).Append(LazyStringTable.ParenthesisOpen()).Append(Logger.NEW_LINE);

            // This uses the grid's bound result set rather than the dataSet argument, so
            // BindDataSource must have run first. Otherwise _CustomDataSet is null and this
            // throws.
            int columnsCount = _CustomDataSet.GetColumnCount();
            string colSeperator = LazyStringTable.Comma();
            for (int col = 0; col < columnsCount; col++)
            {
                string columnName = GetColumnHeaderText(col, dataSet);
                // The last column gets no separator, so the list closes without a trailing comma.
                if (col == columnsCount - 1) colSeperator = LazyStringTable.EmptyString();

                // "COLUMN_NAME" <COMMA>
                sb.Append(LazyStringTable.Pad()).Append(identifierQuoteChar)
                    .Append(columnName.Trim())
                    .Append(identifierQuoteChar)
                    .Append(LazyStringTable.ColumnTypeSeparator()).Append(GetTypeAlignment(col, connectionAlias))
                    .Append(colSeperator).Append(Logger.NEW_LINE);
            }

            sb.Append(LazyStringTable.ParenthesisClose());

            return sb.ToString();
        }

        /// <summary>
        /// Return column name for the output as query
        /// </summary>
        /// <param name="columnIndex">0 based column index</param>
        /// <param name="dataSet">Data set</param>
        /// <returns>Return string</returns>
        public string GetColumnHeaderText(int columnIndex, IResultSet dataSet)
        {
            // When a data set is passed, the name comes from its cell (0, columnIndex). In the
            // grid's own calls the first argument is the column and the second is the row.
            if (dataSet != null) return dataSet.GetCell(0, columnIndex, false); // while generating queries data has to be extracted from data set
            if (ColumnHeadersVisible) return _CustomDataSet.GetHeader(columnIndex);
            return LazyStringTable.ColumnPrefix() + (columnIndex + 1).ToString();
        }

        /// <summary>
        /// Return type alignment just query purpose based in connection Alias.
        /// </summary>
        /// <param name="columnIndex">0 based column index</param>
        /// <param name="connectionAlias">Alias of connection</param>
        /// <returns>Type alignment</returns>
        private string GetTypeAlignment(int columnIndex, string connectionAlias)
        {
            CatalogOptions cfs = ScriptRegistry.GetInstance().Lookup(connectionAlias);
            // An alias with no registered catalog options gets no conversion at all.
            if (cfs == null) return LazyStringTable.StringBlank();

            DataTypeFamily dataType = GetColumnType(columnIndex);

            // The number and date conversions are used only when they are non-empty. Otherwise the
            // code falls through to the string conversion.
            if ((dataType == DataTypeFamily.DtfInteger) && (!string.IsNullOrEmpty(cfs.ValueToNumber))) return cfs.ValueToNumber;
            else if ((dataType == DataTypeFamily.DtfDateTime) && (!string.IsNullOrEmpty(cfs.ValueToDate))) return cfs.ValueToDate;
            // This checks only for null, so an empty ValueToString still gets the suffix appended.
            if (cfs.ValueToString != null) return cfs.ValueToString + LazyStringTable.TypeAlignmentSuffix();

            return LazyStringTable.StringBlank();
        }

        /// <summary>
        /// Guess the type family of a column from its first data value
        /// </summary>
        /// <param name="columnIndex">0 based column index</param>
        /// <returns>Type family of the column</returns>
        private DataTypeFamily GetColumnType(int columnIndex)
        {
            int columnTypeCount = _CustomDataSet.RowCount();
            if (columnTypeCount == 0) return DataTypeFamily.DtfChar;
            // This samples the second row when there are at least two rows, and the first row
            // otherwise. Only that one value decides the family of the whole column.
            string firstValue = _CustomDataSet.GetCell(columnIndex, (columnTypeCount > 1 ? 1 : 0), false);
            if (string.IsNullOrEmpty(firstValue)) return DataTypeFamily.DtfChar;
            // Only whole numbers in Int32 range count as integers. "3000000000" or "1.5" falls
            // through to the date check and then to character.
            if (int.TryParse(firstValue, out int a)) return DataTypeFamily.DtfInteger;
            else if (firstValue.StartsWith(LazyStringTable.DataDelimiter()) ||
                firstValue.StartsWith(LazyStringTable.SingleQuote()) ||
                firstValue.StartsWith(LazyStringTable.UsdCite())) return DataTypeFamily.DtfDateTime;
            return DataTypeFamily.DtfChar;
        }

        /// <summary>
        /// Supply cell values from the result set
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void gsGrid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // With nothing bound, every cell shows a fixed placeholder text instead of throwing.
            if (_CustomDataSet == null) e.Value = LazyStringTable.GetString520();
            else e.Value = _CustomDataSet.GetCell(e.ColumnIndex, e.RowIndex, false);
        }

        /// <summary>
        /// Initialize Data Set View
        /// </summary>
        /// <param name="dataSet">Data Table</param>
        public void BindDataSource(IResultSet dataSet)
        {
            _CustomDataSet = dataSet;

            // Rebinding replaces all earlier columns, so a new result set with fewer columns
            // leaves none behind.
            Columns.Clear();
            ColumnHeadersVisible = false;
            for (int i = 0; i < dataSet.GetColumnCount(); i++)
            {
                DataGridViewTextBoxColumn dgvTbc = new DataGridViewTextBoxColumn()
                {
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells
                };
                Columns.Add(dgvTbc);
                string header = dataSet.GetHeader(i);
                if (!string.IsNullOrEmpty(header))
                {
                    // Header visibility is switched on only when column 0 has a header. Headers on
                    // later columns alone leave it off.
                    if (i == 0) ColumnHeadersVisible = true;
                    dgvTbc.HeaderText = header;
                }
            }

            // In virtual mode, setting RowCount makes the grid ask for cell values. It must
            // therefore come after _CustomDataSet and the columns are set.
            RowCount = dataSet.RowCount();
        }

        /// <summary>
        /// Initialize my component
        /// </summary>
        private void InitializeMyComponents()
        {
            VirtualMode = true; ReadOnly = true;
            // Without the new-row line, RowCount matches the result set's row count exactly.
            AllowUserToAddRows = false; DoubleBuffered = true;
            AllowUserToResizeRows = false;
            AllowUserToResizeColumns = true;
            // Headers stay hidden until a bound result set supplies a name for column 0.
            ColumnHeadersVisible = false;

            CellValueNeeded += gsGrid_CellValueNeeded;
        }
    }
}
