/*
 * Keeps a per-folder cache of database object lists and per-table schema files under the template
 * folder. SetFolder enables the cache and names its subfolder; until then state stays Disabled and
 * the list validate, load and save methods return early. ResolvePath builds every location and
 * creates the folder on demand. A file per db holds the object definitions, written by SaveObjects
 * and read back by LoadObjects. Per-table columns and keys go through TableMetadata: SaveTable
 * writes them and LoadSchema reads them back into a TableInfo.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using WinSQL.Logic;
using WinSQL.Config;
using App.Core;
using App.DataBagWizard;
using Resources2;

namespace App.Connections
{
    public class ObjectCacheStore
    {

        /// <summary>
        /// Disabled means no folder is set. Pending means a folder is set but the db list file was
        /// not found or not yet written. Ready means the file existed at the last check or was just
        /// written.
        /// </summary>
        public enum CatalogState
        {
            Disabled = 0,
            Pending  = 1,
            Ready    = 2
        };

        private CatalogState state = CatalogState.Disabled;
        private String folderName = null;

        public ObjectCacheStore()
        {
        }

        /// <summary>
        /// Besides answering, this updates state, so a false result leaves the store Pending and
        /// later calls still try to load and save.
        /// </summary>
        public bool ValidateFile(string db)
        {
            if (this.state == CatalogState.Disabled)
                return false;

            string path = this.ResolvePath(db);

            bool exists = File.Exists(path);
            this.state = exists ? CatalogState.Ready : CatalogState.Pending;

            return (this.state == CatalogState.Ready);
        }

        /// <summary>
        /// Deletes the whole catalog folder with its contents. Errors are logged and swallowed,
        /// including the one Path.Combine throws while the folder name is null.
        /// </summary>
        public void DeleteCatalog()
        {
            try
            {
                string catalogFolderPath = this.ResolvePath(null);
                System.IO.Directory.Delete(catalogFolderPath, true);
            }
            catch(Exception ex)
            {
                Logger.WriteLog(Logger.LogLevel.Persistent, LazyStringTable.GetString1647() + ex.Message);
            }
        }

        /// <summary>
        /// Returns a bit mask of what was filled: 1 for columns, 2 for primary keys and 4 for
        /// foreign keys. For example, finding columns and foreign keys but no primary keys gives 1
        /// | 4 = 5. It returns 0 without reading if the table already has any of the three lists,
        /// and 0 on any exception. It does not check state.
        /// </summary>
        public int LoadSchema(TableInfo table)
        {
            if (table.Columns != null || table.ForeignKeys != null || table.PrimaryKeys != null)
                return 0;

            try
            {
                string catalogFolderPath = this.ResolvePath(null);

                TableMetadata xmlUtil = new TableMetadata(catalogFolderPath, table.QuoteQualifiedName(LazyStringTable.GetString8()), table.ObjectKind);
                System.Collections.Generic.List<DBColumn> resultColumns = xmlUtil.GetColumns();
                System.Collections.Generic.List<PkField> iks = xmlUtil.GetPrimaryKeys();
                System.Collections.Generic.List<FkField> fks = xmlUtil.GetForeignKeys();

                int r = 0;
                if (resultColumns != null)
                {
                    table.Columns = resultColumns;
                    r |= 1;
                }
                if (fks != null)
                {
                    table.ForeignKeys = fks;
                    r |= 4;
                }
                if (iks != null)
                {
                    table.PrimaryKeys = iks;
                    r |= 2;
                }

                return r;
            }
            catch (Exception ex)
            {
                Logger.WriteLog(Logger.LogLevel.Persistent, LazyStringTable.GetString1648() + ex.Message);

                return 0;
            }
        }

        /// <summary>
        /// Creates the folder as a side effect, even when the caller only wants a path. A null db
        /// returns the folder itself; any other value returns the db name plus a fixed suffix from
        /// LazyStringTable. Path.Combine throws ArgumentNullException while folderName is null.
        /// </summary>
        public string ResolvePath(string db)
        {
            string catalogFolderPath = Path.Combine(FileHelper.GetTemplateFolder(), this.folderName);
            if (!System.IO.Directory.Exists(catalogFolderPath))
                System.IO.Directory.CreateDirectory(catalogFolderPath);

            if (db == null)
                return catalogFolderPath;
            else
                return Path.Combine(catalogFolderPath, db + LazyStringTable.GetString1649());
        }

        internal string GetFolderName()
        {
            return folderName;
        }

        /// <summary>
        /// Appends to objects rather than replacing them. The MaxObjectsInCatalog cap counts
        /// entries already in the list: with a cap of 100 and 40 existing entries, at most 60 are
        /// added. A cap of 0 or less means no cap. Lines that fail ParseDefinition or that filter
        /// rejects are skipped. Errors are logged and return false.
        /// </summary>
        public bool LoadObjects(List<TableInfo> objects, string db, ObjectFilter filter)
        {
            if (this.state == CatalogState.Disabled)
                return false;

            try
            {
                string path = this.ResolvePath(db);

                bool exists = File.Exists(path);
                this.state = exists ? CatalogState.Ready : CatalogState.Pending;

                System.Collections.Generic.List<string> lines = FileHelper.ReadLinesFromFile(path, -1);

                foreach (string line in lines) 
                {
                    if (WinSqlPref.GetInstance().MaxObjectsInCatalog > 0 
                        && objects.Count >= WinSqlPref.GetInstance().MaxObjectsInCatalog)
                        break;

                    TableInfo table = new TableInfo();

                    if (table.ParseDefinition(line))
                    {
                        if (filter.Accept(table))
                        {
                            objects.Add(table);
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteLog(Logger.LogLevel.Persistent, LazyStringTable.GetString1650() + ex.Message);

                return false;
            }
        }

        public void SaveTable(TableInfo table)
        {
            if (this.state == CatalogState.Disabled)
                return;

            try
            {
                string catalogFolderPath = this.ResolvePath(null);
                TableMetadata metadata = new TableMetadata();
                metadata.Save(catalogFolderPath, table);
            }
            catch (Exception ex)
            {
                Logger.WriteLog(Logger.LogLevel.Persistent, LazyStringTable.GetString1651() + ex.Message);
            }
        }

        /// <summary>
        /// Not wrapped in a try, so write errors reach the caller and leave state unchanged. State
        /// becomes Ready only after the write returns.
        /// </summary>
        public void SaveObjects(List<TableInfo> objects, string db)
        {
            if (this.state == CatalogState.Disabled)
                return;

            string path = this.ResolvePath(db);

            System.Text.StringBuilder text = new StringBuilder();
            foreach (TableInfo table in objects)
            {
                text.Append(table.GetDefinitionKey()).Append(LazyStringTable.GetString19());
            }

            FileHelper.WriteTextToFile(text.ToString(), path, false);
            this.state = CatalogState.Ready;
        }

        /// <summary>
        /// Null disables the cache; any other value, even an empty string, enables it as Pending.
        /// </summary>
        public void SetFolder(String folder)
        {
            if(null == folder)
            {
                this.state = CatalogState.Disabled;
                this.folderName = null;
            }
            else
            {
                this.state = CatalogState.Pending;
                this.folderName = folder;
            }
        }
    }
}
