using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using App.Connections;
using App.Core;
using Data.Generation;
using Resources2;
using WinSQL.Logic;

namespace Dialogs2
{
    /// <summary>
    /// Writes whole tables to text files, delimited or fixed-width, for the export-to-text forms.
    /// The forms poll its counters from a timer while it runs on a worker thread, and stop it by
    /// setting CancelRequested.
    /// </summary>
    public class ExportRunner
    {
        public volatile bool CancelRequested;
        public volatile bool IsDone;
        public string CurrentTable;
        public long RowsExported;
        public long ErrorCount;
        public int TotalTables;
        public int TablesDone;
        public long TotalRows;
        private bool succeeded;
        private TableInfo table;
        private Database3 database;
        private DialectOption option;

        /// <summary>
        /// Sets up the export of one table to the file named in option.Description; Start runs it.
        /// </summary>
        public void Prepare(TableInfo table, Database3 database, DialectOption option)
        {
            this.table = table;
            this.database = database;
            this.option = option;
        }

        /// <summary>
        /// Runs the prepared export on a new thread.
        /// </summary>
        public void Start()
        {
            new Thread(() =>
            {
                try
                {
                    TotalTables = 1;
                    succeeded = ExportTable(table, option.Description);
                    TablesDone = 1;
                }
                catch (Exception ex)
                {
                    ErrorCount++;
                    Logger.Log(Logger.LogLevel.Error2, ex.Message);
                }
                finally
                {
                    IsDone = true;
                }
            }).Start();
        }

        /// <summary>
        /// True once the run has ended without an error or a stop.
        /// </summary>
        public bool IsSucceeded()
        {
            return IsDone && succeeded;
        }

        /// <summary>
        /// Exports every table and view given, each to its own file in the folder named in
        /// option.Description, on the calling thread. A table that fails is counted and the next
        /// one follows.
        /// </summary>
        public void ExportAll(Database3 database, DialectOption option, List<TableInfo> tables, List<TableInfo> views)
        {
            this.database = database;
            this.option = option;
            List<TableInfo> all = new List<TableInfo>();
            if (tables != null)
            {
                all.AddRange(tables);
            }
            if (views != null)
            {
                all.AddRange(views);
            }
            TotalTables = all.Count;
            succeeded = true;
            foreach (TableInfo item in all)
            {
                if (CancelRequested)
                {
                    succeeded = false;
                    break;
                }
                // The file takes the extension the single-table form gives each mode.
                string extension = option.Mode == DialectOption.ModeKind.Primary ? LazyStringTable.tt() : LazyStringTable.sc();
                string fileName = Path.Combine(option.Description, item.QuoteQualifiedName() + extension);
                if (!ExportTable(item, fileName))
                {
                    succeeded = false;
                }
                TablesDone++;
            }
            IsDone = true;
        }

        /// <summary>
        /// Writes the rows of one table, with the column names first when option.IsEnabled. In the
        /// delimited mode values are separated by commas and text is quoted; in the fixed-width
        /// mode every value is padded to its column's display size.
        /// </summary>
        private bool ExportTable(TableInfo item, string fileName)
        {
            CurrentTable = item.QuoteQualifiedName();
            RowsExported = 0;
            bool delimited = option.Mode == DialectOption.ModeKind.Primary;
            ColumnStatusBase status = database.ExecuteBundle(new QueryBundle("SELECT * FROM " + item.QuoteQualifiedName(), null));
            if (!status.IsAcceptable(true))
            {
                ErrorCount++;
                Logger.Log(Logger.LogLevel.Error2, CurrentTable + ": " + status.GetDisplayName());
                return false;
            }
            int columnCount = database.GetStatusCode(status);
            List<DBColumn> columns = new List<DBColumn>(columnCount);
            for (ushort index = 0; index < columnCount; index++)
            {
                columns.Add(database.GetColumnAt((ushort)(index + 1)));
            }
            using (StreamWriter writer = new StreamWriter(fileName, false, Encoding.UTF8))
            {
                StringBuilder line = new StringBuilder();
                if (option.IsEnabled)
                {
                    for (int index = 0; index < columns.Count; index++)
                    {
                        AppendValue(line, columns[index], columns[index].ColumnName, index, delimited, false);
                    }
                    writer.WriteLine(line);
                }
                while (!CancelRequested)
                {
                    status = database.FetchNextRow();
                    if (!status.IsAcceptable(true))
                    {
                        break;
                    }
                    line.Length = 0;
                    for (int index = 0; index < columns.Count; index++)
                    {
                        CellValue cell = database.GetCellValue(columns[index]);
                        string value = cell.IsNull ? string.Empty : (cell.IsBinary ? cell.BinaryData : cell.Value)?.ToString() ?? string.Empty;
                        AppendValue(line, columns[index], value, index, delimited, !cell.IsNull);
                    }
                    writer.WriteLine(line);
                    RowsExported++;
                    TotalRows++;
                }
            }
            database.CloseCursor();
            return !CancelRequested;
        }

        private static void AppendValue(StringBuilder line, DBColumn column, string value, int index, bool delimited, bool quote)
        {
            if (delimited)
            {
                if (index > 0)
                {
                    line.Append(',');
                }
                line.Append(quote && !column.IsNumericType() ? FileHelper.QuoteValue(value) : value);
            }
            else
            {
                int width = (int)Math.Min(Math.Max(column.DisplaySize, (uint)column.ColumnName.Length), 32768);
                line.Append(FileHelper.PadToWidth(value, width, ' '));
            }
        }
    }
}
