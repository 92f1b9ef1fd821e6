/*
 * Caches table lists and per-table metadata as files in a folder under the data folder, governed
 * by a three-value state. SetCacheFolder chooses the folder or disables caching, CheckCacheFile
 * and LoadEntries record whether a named list file exists, and SaveEntries marks the cache Saved
 * after writing. Every path comes from GetCachePath, which creates the folder on demand. PrintJob,
 * also declared here, bundles the lists, catalog and owner window that ReportPrinter prints.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using App.Dialogs;
using Localization;
using WinSQL.Logic;

namespace App.Sessions
{
    public class SchemaCache
    {
        private string folderName;
        private CacheState state = CacheState.Disabled;

        /// <summary>
        /// Returns false without touching the disk while disabled; otherwise sets state to Saved or
        /// Configured depending on whether the named file exists.
        /// </summary>
        public bool CheckCacheFile(string name)
        {
            if (state == CacheState.Disabled)
            {
                return false;
            }
            string file = GetCachePath(name);
            state = File.Exists(file) ? CacheState.Saved : CacheState.Configured;
            return state == CacheState.Saved;
        }

        /// <summary>
        /// Removes the folder and its contents recursively; any failure, including a null folder
        /// name rejected by Path.Combine, is logged rather than thrown.
        /// </summary>
        public void DeleteCacheFolder()
        {
            try
            {
                string folder = GetCachePath(null);
                Directory.Delete(folder, true);
            }
            catch (Exception ex)
            {
                Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.GetString201() + ex.Message);
            }
        }

        /// <summary>
        /// Fills a table that has no loaded data yet from its stored metadata and returns a bit
        /// mask of what was found: 1 columns, 2 primary keys, 4 foreign keys. Example: stored
        /// columns and foreign keys without keys give 1 | 4 = 5. Returns 0 when the table already
        /// has columns, foreign keys or key columns, or after logging any error.
        /// </summary>
        public int FillTableSchema(DbTable table)
        {
            if (!(table.Columns == null && table.ForeignKeys == null) || table.KeyColumns != null)
            {
                return 0;
            }
            try
            {
                string folder = GetCachePath(null);
                TableMetadataStore store = new TableMetadataStore(folder, table.QualifiedName(StringTable.GetString43()), table.Owner);
                List<DBColumn> columns = store.GetColumns();
                List<TableRef> primaryKeys = store.GetPrimaryKeys();
                List<CacheKey> foreignKeys = store.GetForeignKeys();
                int flags = 0;
                // Each list is assigned only when the store returned one, so a missing part leaves
                // that property null for a later load.
                if (columns != null)
                {
                    table.Columns = columns;
                    flags |= 1;
                }
                if (foreignKeys != null)
                {
                    table.ForeignKeys = foreignKeys;
                    flags |= 4;
                }
                if (primaryKeys != null)
                {
                    table.KeyColumns = primaryKeys;
                    flags |= 2;
                }
                return flags;
            }
            catch (Exception ex)
            {
                Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.GetString202() + ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Creates the folder on first use as a side effect; a null name returns the folder itself,
        /// any other name becomes a file in it with the extension from StringTable.
        /// </summary>
        private string GetCachePath(string name)
        {
            string folder = Path.Combine(Serializer.GetDataFolder(), folderName);
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            if (name == null)
            {
                return folder;
            }
            return Path.Combine(folder, name + StringTable.GetString203());
        }

        /// <summary>
        /// Parses each line of the named file into a DbTable and appends those that pass filter to
        /// tables, which is not cleared first. Returns true on success and false after logging any
        /// exception.
        /// </summary>
        public bool LoadEntries(List<DbTable> tables, string name, IFilterMatcher filter)
        {
            if (state == CacheState.Disabled)
            {
                return false;
            }
            try
            {
                string file = GetCachePath(name);
                state = File.Exists(file) ? CacheState.Saved : CacheState.Configured;
                List<string> lines = Serializer.ReadLines(file, -1);
                foreach (string line in lines)
                {
                    DbTable table = new DbTable();
                    // Lines that ParseDefinition rejects are skipped without any log entry.
                    if (table.ParseDefinition(line))
                    {
                        if (filter.Matches(table))
                        {
                            tables.Add(table);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.GetString204() + ex.Message);
                return false;
            }
        }

        public void SaveTableInfo(DbTable table)
        {
            if (state == CacheState.Disabled)
            {
                return;
            }
            try
            {
                string folder = GetCachePath(null);
                TableMetadataStore store = new TableMetadataStore();
                store.Save(folder, table);
            }
            catch (Exception ex)
            {
                Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.GetString205() + ex.Message);
            }
        }

        /// <summary>
        /// Writes one ToKey line per table, each followed by the StringTable separator, then marks
        /// the cache Saved. Unlike the other methods, write failures are not caught here and reach
        /// the caller.
        /// </summary>
        public void SaveEntries(List<DbTable> tables, string name)
        {
            if (state == CacheState.Disabled)
            {
                return;
            }
            string file = GetCachePath(name);
            StringBuilder builder = new StringBuilder();
            foreach (DbTable table in tables)
            {
                builder.Append(table.ToKey()).Append(StringTable.GetString54());
            }
            Serializer.WriteText(builder.ToString(), file);
            state = CacheState.Saved;
        }

        /// <summary>
        /// A null name disables every state-checking method; any other name enables them, with
        /// state Configured until a file is found or written.
        /// </summary>
        public void SetCacheFolder(string name)
        {
            if (name == null)
            {
                state = CacheState.Disabled;
                folderName = null;
            }
            else
            {
                state = CacheState.Configured;
                folderName = name;
            }
        }

        public enum CacheState
        {
            Disabled = 0,
            Configured = 1,
            Saved = 2
        }
    }

    /// <summary>
    /// Passed to ReportPrinter.ShowPrintDialog: Tables, Views and Objects feed the three print
    /// sections, Server supplies names, columns and row counts, Owner parents the dialogs, and
    /// Options goes to CountRows.
    /// </summary>
    internal class PrintJob
    {
        internal List<QualifiedTable> Objects;
        internal List<DbTable> Tables;
        internal List<DbTable> Views;
        internal ICatalog Server;
        internal string Title;
        internal System.Windows.Forms.IWin32Window Owner;
        internal ConnectionInfo Options;
        internal IQueryExecutor Session;
    }
}
