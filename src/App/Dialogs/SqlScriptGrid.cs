/*
 * Shows an IQueryBuilder in a read-only virtual-mode grid and turns its columns into script text.
 * LoadSource stores the builder, builds one text column per builder column and sets RowCount to
 * the builder's depth; the grid then pulls each shown cell through OnCellValueNeeded.
 * BuildInsertScript reads the same stored builder and writes one line per column, taking the name
 * from GetCellText and the type text from GetTypeText. GetTypeText sorts a column into a type
 * family by sampling a single cell. BuildInsertScript reads the stored builder directly, so
 * LoadSource must run first.
 */
using System;
using System.Text;
using System.Windows.Forms;
using App;
using App.Sessions;
using Localization;
using WinSQL.Logic;

namespace App.Dialogs
{
    public class SqlScriptGrid : DataGridView
    {
        /// <summary>
        /// Builder set by LoadSource and read by every other method here; only OnCellValueNeeded
        /// checks it for null.
        /// </summary>
        private IQueryBuilder source;

        public SqlScriptGrid()
        {
            SetupGrid();
        }

        public string BuildInsertScript(string tableName, string connectionKey, IQueryBuilder headerSource)
        {
            // A null or empty name returns a fixed text before the connection cache or the source
            // is touched.
            if (string.IsNullOrEmpty(tableName))
            {
                return StringTable.CachedString982();
            }

            StringBuilder script = new StringBuilder();
            // Fallback quote text, used when no connection info is cached for the key; otherwise
            // the connection's identifier quote is used, and the same text wraps the table name
            // and every column name.
            string quote = StringTable.GetString43();
            DbConnectionInfo connectionInfo = DbConnectionInfo.ReadFromCache(connectionKey);
            if (connectionInfo != null)
            {
                quote = connectionInfo.IdentifierQuoteChar;
            }

            // The trim comes after the empty check, so a name made only of spaces passes that
            // check and is written as nothing between the quotes.
            tableName = tableName.Trim();
            script.Append(StringTable.GetString301()).Append(quote).Append(tableName).Append(quote).Append(StringTable.GetString93()).Append(Helpers.LineBreak);
            int columnCount = source.CountColumns();
            // Ends every column line except the last, which gets the GetString43 text instead;
            // with 3 columns, columns 0 and 1 end with the GetString130 text and column 2 with the
            // other.
            string separator = StringTable.GetString130();
            for (int column = 0; column < columnCount; column++)
            {
                string columnName = GetCellText(column, headerSource);
                if (column == (columnCount - 1))
                {
                    separator = StringTable.GetString43();
                }

                script.Append(StringTable.GetString250()).Append(quote).Append(columnName.Trim()).Append(quote)
                    .Append(StringTable.GetString57()).Append(GetTypeText(column, connectionKey)).Append(separator).Append(Helpers.LineBreak);
            }

            script.Append(StringTable.GetString251());
            return script.ToString();
        }

        /// <summary>
        /// Chooses the name in this order: row `column` of headerSource's first column when
        /// headerSource is given, so its names run down one column there; then the source's header
        /// when headers are shown; otherwise a fixed label plus the 1-based number, so column 2
        /// gives the label followed by 3.
        /// </summary>
        public string GetCellText(int column, IQueryBuilder headerSource)
        {
            if (headerSource != null)
            {
                return headerSource.Slice(0, column, false);
            }

            // LoadSource makes headers visible only when column 0 has a non-empty header.
            if (ColumnHeadersVisible)
            {
                return source.Format(column);
            }

            return StringTable.GetString385() + (column + 1);
        }

        /// <summary>
        /// The connection's options decide the text: the integer family uses Bw and the date-time
        /// family uses Bv, each only when non-empty; anything else gets BX plus a suffix. Missing
        /// options or a null BX give the fixed fallback.
        /// </summary>
        private string GetTypeText(int column, string connectionKey)
        {
            CatalogOptions options = ProviderRegistry.A().a(connectionKey);
            if (options == null)
            {
                return StringTable.CachedString983();
            }

            DataTypeFamily family = GetColumnFamily(column);
            if ((family == DataTypeFamily.DtfInteger) && !string.IsNullOrEmpty(options.Bw))
            {
                return options.Bw;
            }

            if ((family == DataTypeFamily.DtfDateTime) && !string.IsNullOrEmpty(options.Bv))
            {
                return options.Bv;
            }

            if (options.BX != null)
            {
                return options.BX + StringTable.CachedString984();
            }

            return StringTable.CachedString983();
        }

        /// <summary>
        /// Judges a column from one cell: row 1 when the source has two or more rows, otherwise row
        /// 0. For example, depth 5 reads row 1, depth 1 reads row 0 and depth 0 gives the char
        /// family.
        /// </summary>
        private DataTypeFamily GetColumnFamily(int column)
        {
            int rowCount = source.GetDepth();
            if (rowCount == 0)
            {
                return DataTypeFamily.DtfChar;
            }

            string sample = source.Slice(column, (rowCount > 1) ? 1 : 0, false);
            if (string.IsNullOrEmpty(sample))
            {
                return DataTypeFamily.DtfChar;
            }

            // Only values that fit in an int count as integers; "3000000000" fails this parse and
            // is then checked against the date-time prefixes.
            if (int.TryParse(sample, out int number))
            {
                return DataTypeFamily.DtfInteger;
            }

            if (sample.StartsWith(StringTable.CachedString985()) || sample.StartsWith(StringTable.CachedString986()) || sample.StartsWith(StringTable.CachedString987()))
            {
                return DataTypeFamily.DtfDateTime;
            }

            return DataTypeFamily.DtfChar;
        }

        /// <summary>
        /// Virtual mode asks for each shown cell here; the value is read from the source at the
        /// same column and row.
        /// </summary>
        private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (source == null)
            {
                e.Value = StringTable.GetString119();
                return;
            }

            e.Value = source.Slice(e.ColumnIndex, e.RowIndex, false);
        }

        /// <summary>
        /// Headers are shown only when column 0 has a header text. Later columns still get their
        /// HeaderText, but those stay hidden if column 0 has none. RowCount is set last, after all
        /// the columns exist.
        /// </summary>
        public void LoadSource(IQueryBuilder newSource)
        {
            source = newSource;
            Columns.Clear();
            ColumnHeadersVisible = false;

            for (int column = 0; column < newSource.CountColumns(); column++)
            {
                DataGridViewTextBoxColumn gridColumn = new DataGridViewTextBoxColumn()
                    {AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells};
                Columns.Add(gridColumn);

                string header = newSource.Format(column);
                if (!string.IsNullOrEmpty(header))
                {
                    if (column == 0)
                    {
                        ColumnHeadersVisible = true;
                    }

                    gridColumn.HeaderText = header;
                }
            }

            RowCount = newSource.GetDepth();
        }

        private void SetupGrid()
        {
            // Cells hold no values of their own; every displayed value comes through
            // OnCellValueNeeded.
            VirtualMode = true;
            ReadOnly = true;
            AllowUserToAddRows = false;
            DoubleBuffered = true;
            AllowUserToResizeRows = false;
            AllowUserToResizeColumns = true;
            ColumnHeadersVisible = false;
            CellValueNeeded += OnCellValueNeeded;
        }
    }
}
