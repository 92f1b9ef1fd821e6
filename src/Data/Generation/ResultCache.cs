/*
 * Shares one cache of query results used to draw values from other tables. Callers register table
 * and column pairs with AddMessage, then ExecutePending runs one query per registered table and
 * stores each successful result under the table name. GetValueByColumn and GetValue return cells
 * from a row chosen per seed, so requests with the same seed read the same row of a table.
 * GetValue instead builds its entry from a source string on first use. ClearCache empties the
 * results but keeps the registrations.
 */
using App.Connections;
using App.Core;
using App.History;
using Dialogs;
using Dialogs2;
using Resources2;
using WinSQL.Logic;
using System;
using System.Collections.Generic;

namespace Data.Generation
{
    public class ResultCache
    {
        /// <summary>
        /// Created on the first GetInstance call and shared afterwards.
        /// </summary>
        private static ResultCache instance;
        /// <summary>
        /// Appends columnName to the list for tableName, creating the list on first use; duplicate
        /// names are kept.
        /// </summary>
        public void AddMessage(string tableName, string columnName)
        {
            if (!pendingColumns.ContainsKey(tableName))
            {
                pendingColumns.Add(tableName, new System.Collections.Generic.List<string>());
            }

            System.Collections.Generic.List<string> columnNames = pendingColumns[tableName];
            columnNames.Add(columnName);
        }
        public void ClearCache()
        {
            cachedQueries.Clear();
        }

        /// <summary>
        /// Builds and stores a CachedQuery from source on first use, so later calls with the same
        /// source reuse the loaded rows.
        /// </summary>
        public string GetValue(string source, int column, int seed)
        {
            ResultCache.CachedQuery query;
            if (cachedQueries.ContainsKey(source))
            {
                query = cachedQueries[source];
            }
            else
            {
                query = new ResultCache.CachedQuery(source);
                cachedQueries.Add(source, query);
            }

            cachedQueries[source] = query;
            return query.GetRandomValue(column, seed);
        }
        /// <summary>
        /// Returns the UM() string when the table was never loaded, for instance because its query
        /// failed, and the Um() string when it has no such column.
        /// </summary>
        public string GetValueByColumn(string tableName, string columnName, int seed)
        {
            ResultCache.CachedQuery query;
            if (cachedQueries.ContainsKey(tableName))
            {
                query = cachedQueries[tableName];
            }
            else
            {
                return LazyStringTable.UM();
            }

            cachedQueries[tableName] = query;
            int columnIndex = query.FindColumnIndex(columnName);
            if (columnIndex == -1)
            {
                return LazyStringTable.Um();
            }
            return query.GetRandomValue(columnIndex, seed);
        }

        public static ResultCache GetInstance()
        {
            return instance ?? (instance = new ResultCache());
        }
        /// <summary>
        /// Returns null when nothing is registered or every query succeeds; otherwise the failures'
        /// display names are joined by Logger.Ma.
        /// </summary>
        public string ExecutePending(Database3 database)
        {
            if (pendingColumns.Count == 0)
            {
                return null;
            }
            string errors = null;
            foreach (string tableName in pendingColumns.Keys)
            {
                TableInfo table = new TableInfo(tableName);
                // The query text comes from a TableInfo for the name and the columns registered
                // for it.
                string sql = table.BuildKeyClause(database, pendingColumns[tableName], false);
                ExportableResult result = new ExportableResult();
                System.Collections.Generic.List<WinSQL.Logic.DBColumn> columns = new System.Collections.Generic.List<WinSQL.Logic.DBColumn>();
                result.SetQueryBundle(new WinSQL.Logic.QueryBundle(sql, null));
                ColumnStatusBase status = database.ExecuteAndFill(result.GetQueryBundle(), result, columns, -1);
                // A failed table is left out of the cache, so later lookups by column report it as
                // missing.
                if (status.IsAcceptable(true))
                {
                    // Add throws on a name already cached, so ClearCache has to run before tables
                    // are loaded again.
                    cachedQueries.Add(tableName, new ResultCache.CachedQuery(result, columns));
                }
                else if (errors == null)
                {
                    errors = status.GetDisplayName();
                }
                else
                {
                    errors = errors + Logger.Ma + status.GetDisplayName();
                }
            }
            return errors;
        }

        private readonly System.Collections.Generic.Dictionary<string, ResultCache.CachedQuery> cachedQueries = new System.Collections.Generic.Dictionary<string, ResultCache.CachedQuery>();
        /// <summary>
        /// Column names registered per table, waiting for ExecutePending.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> pendingColumns = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>();
        /// <summary>
        /// One loaded result plus the row picked for the last seed, so values for one seed come
        /// from one row.
        /// </summary>
        public class CachedQuery
        {
            public ExportableResult Query;
            /// <summary>
            /// Row picked for currentSeed; -1 before any pick.
            /// </summary>
            public int selectedRow;
            public int currentSeed;
            /// <summary>
            /// Set only by the second constructor; FindColumnIndex relies on it.
            /// </summary>
            private System.Collections.Generic.List<DBColumn> columns = null;

            public CachedQuery(string source)
            {
                Query = ExportableResult.A(source, LazyStringTable.ajY());
                selectedRow = -1;
                currentSeed = -1;
            }

            public CachedQuery(ExportableResult result, System.Collections.Generic.List<WinSQL.Logic.DBColumn> resultColumns)
            {
                Query = result;
                selectedRow = -1;
                currentSeed = -1;
                columns = resultColumns;
            }

            /// <summary>
            /// Case-insensitive search that returns the first matching position, or -1.
            /// </summary>
            public int FindColumnIndex(string columnName)
            {
                for (int index = 0; index < columns.Count; index++)
                {
                    WinSQL.Logic.DBColumn column = columns[index];
                    if (column.ColumnName.Equals(columnName, System.StringComparison.OrdinalIgnoreCase))
                    {
                        return index;
                    }
                }
                return -1;
            }

            /// <summary>
            /// Picks a new row only when the seed changes: calls with seed 5 for columns 0 and 2
            /// read the same row, and a call with seed 6 picks again through FileHelper.A(0,
            /// RowCount() - 1).
            /// </summary>
            public string GetRandomValue(int column, int seed)
            {
                if (currentSeed == seed)
                {
                    return Query.GetCell(column, selectedRow, false);
                }
                selectedRow = FileHelper.A(0, Query.RowCount() - 1);
                currentSeed = seed;
                return Query.GetCell(column, selectedRow, false);
            }
        }
    }
}
