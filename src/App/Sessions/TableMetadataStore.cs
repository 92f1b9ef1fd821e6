/*
 * Persists a table's columns, primary keys and foreign keys in one bundle archive per table and
 * reads them back. Load extracts every entry to the shared temp folder and picks the
 * deserialization type from the prefix of each entry name. It sets one bit of loadedFlags for each
 * part that deserialized, and the getters return null for parts whose bit is unset. Save
 * serializes each part to its own file in the folder, adds the files to the archive under
 * one-letter tags, then commits and closes it.
 */
using System.Collections.Generic;
using System.IO;
using Localization;
using WinSQL.Logic;

namespace App.Sessions
{
    internal class TableMetadataStore
    {
        private const string ColumnPrefix = "Col_";

        private const string PrimaryKeyPrefix = "PK_";

        private const string ForeignKeyPrefix = "FK_";

        public const int ColumnsFlag = 1;

        public const int PrimaryKeyFlag = 2;

        public const int ForeignKeyFlag = 4;

        /// <summary>
        /// Bit set of the parts read by Load, built from ColumnsFlag, PrimaryKeyFlag and
        /// ForeignKeyFlag. It stays 0 for the parameterless constructor or a missing archive, so
        /// every getter then returns null.
        /// </summary>
        private int loadedFlags;
        private SerializedColumns columnsFile = new SerializedColumns();

        private FieldListFile foreignKeysFile = new FieldListFile();

        private ColumnListFile primaryKeysFile = new ColumnListFile();

        internal TableMetadataStore(string folder, string tableName, string owner)
        {
            Load(folder, tableName, owner);
        }

        internal TableMetadataStore()
        {
        }

        internal List<DBColumn> GetColumns()
        {
            return HasColumns() ? columnsFile.Columns : null;
        }

        internal List<CacheKey> GetForeignKeys()
        {
            return HasForeignKeys() ? foreignKeysFile.Fields : null;
        }

        internal List<TableRef> GetPrimaryKeys()
        {
            return HasPrimaryKeys() ? primaryKeysFile.Columns : null;
        }

        /// <summary>
        /// The file name is owner + StringTable.GetString150() + tableName +
        /// StringTable.GetString195(), except that three specific owner strings get a fixed prefix
        /// instead. Save also calls this with an entry prefix in the owner slot to name the
        /// per-part files.
        /// </summary>
        private static string BuildArchivePath(string folder, string tableName, string owner)
        {
            string prefix = owner + StringTable.GetString150();
            if (owner.Equals(StringTable.GetString189()))
            {
                prefix = StringTable.GetString190();
            }
            else if (owner.Equals(StringTable.GetString191()))
            {
                prefix = StringTable.GetString192();
            }
            else if (owner.Equals(StringTable.GetString193()))
            {
                prefix = StringTable.GetString194();
            }

            string path = Path.Combine(folder, prefix + tableName + StringTable.GetString195());
            return path;
        }

        /// <summary>
        /// Each flag is a single bit, so comparing the masked value with the flag's own value tests
        /// that bit alone.
        /// </summary>
        private bool HasColumns()
        {
            return (loadedFlags & ColumnsFlag) == 1;
        }

        private bool HasForeignKeys()
        {
            return (loadedFlags & ForeignKeyFlag) == 4;
        }

        private bool HasPrimaryKeys()
        {
            return (loadedFlags & PrimaryKeyFlag) == 2;
        }

        /// <summary>
        /// A missing archive resets loadedFlags to 0 and returns without touching the part fields.
        /// An entry name can match more than one prefix check, since each check is tested
        /// independently.
        /// </summary>
        private void Load(string folder, string tableName, string owner)
        {
            string archivePath = BuildArchivePath(folder, tableName, owner);
            if (!File.Exists(archivePath))
            {
                loadedFlags = 0;
                return;
            }

            BundleArchive archive = new BundleArchive(archivePath);
            string tempFolder = global::App.Dialogs.Serializer.GetTempFolder();
            List<BundleEntry> entries = archive.ExtractAll(tempFolder, true);
            foreach (BundleEntry entry in entries)
            {
                string filePath = Path.Combine(tempFolder, entry.FileName);
                string error;
                if (entry.FileName.StartsWith(StringTable.GetString196()))
                {
                    // A failed deserialization yields null through the as cast and leaves the bit
                    // unset; Save recreates null part objects with ??=.
                    columnsFile = global::App.Dialogs.Serializer.Deserialize(filePath, new SerializedColumns().GetType(), out error) as SerializedColumns;
                    if (columnsFile != null)
                    {
                        loadedFlags |= 1;
                    }
                }

                if (entry.FileName.StartsWith(StringTable.GetString197()))
                {
                    primaryKeysFile = global::App.Dialogs.Serializer.Deserialize(filePath, new ColumnListFile().GetType(), out error) as ColumnListFile;
                    if (primaryKeysFile != null)
                    {
                        loadedFlags |= 2;
                    }
                }

                if (!entry.FileName.StartsWith(StringTable.GetString198()))
                {
                    continue;
                }

                foreignKeysFile = global::App.Dialogs.Serializer.Deserialize(filePath, new FieldListFile().GetType(), out error) as FieldListFile;
                if (foreignKeysFile != null)
                {
                    loadedFlags |= 4;
                }
            }
            archive.Close();
        }

        /// <summary>
        /// Replaces the stored parts with the table's current lists. Columns are written whenever
        /// they are non-null, but foreign and primary keys only when the owner equals
        /// StringTable.GetString189(). A part whose serialization reports an error is logged and
        /// left out of the archive, and the remaining parts are still committed.
        /// </summary>
        internal void Save(string folder, DbTable table)
        {
            string archivePath = BuildArchivePath(folder, table.QualifiedName(StringTable.GetString43()), table.Owner);
            BundleArchive archive = new BundleArchive(archivePath);
            (columnsFile ??= new SerializedColumns()).Columns = table.Columns;
            (foreignKeysFile ??= new FieldListFile()).Fields = table.ForeignKeys;
            (primaryKeysFile ??= new ColumnListFile()).Columns = table.KeyColumns;
            string error;
            if (columnsFile.Columns != null)
            {
                string columnsPath = BuildArchivePath(folder, table.QualifiedName(StringTable.GetString43()), StringTable.GetString196());
                error = global::App.Dialogs.Serializer.Serialize(columnsFile, columnsPath);
                if (error == null)
                {
                    archive.AddFile(columnsPath, 'C', StringTable.GetString43());
                }
                else
                {
                    Helpers.LogMessage(StringTable.GetString199() + error);
                }
            }

            if (table.Owner.Equals(StringTable.GetString189()) && foreignKeysFile.Fields != null)
            {
                string foreignKeysPath = BuildArchivePath(folder, table.QualifiedName(StringTable.GetString43()), StringTable.GetString198());
                error = global::App.Dialogs.Serializer.Serialize(foreignKeysFile, foreignKeysPath);
                if (error == null)
                {
                    archive.AddFile(foreignKeysPath, 'F', StringTable.GetString43());
                }
                else
                {
                    Helpers.LogMessage(StringTable.GetString200() + error);
                }
            }

            if (table.Owner.Equals(StringTable.GetString189()) && primaryKeysFile.Columns != null)
            {
                string primaryKeysPath = BuildArchivePath(folder, table.QualifiedName(StringTable.GetString43()), StringTable.GetString197());
                error = global::App.Dialogs.Serializer.Serialize(primaryKeysFile, primaryKeysPath);
                if (error == null)
                {
                    archive.AddFile(primaryKeysPath, 'P', StringTable.GetString43());
                }
                else
                {
                    Helpers.LogMessage(StringTable.GetString200() + error);
                }
            }

            archive.Commit();
            archive.Close();
        }
    }
}
