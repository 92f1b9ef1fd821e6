/*
 * Loads and saves a table's cached column, primary key and foreign key lists as serialized files
 * packed into one archive per database and object kind under a static folder. The constructor with
 * arguments calls Load, which extracts the archive and deserializes entries by name prefix,
 * setting one bit in loadedMask for each list that comes back non-null. The getters hand out a
 * list only when its bit is set, so a missing archive or unread entry gives null, not an empty
 * list. Save takes the lists from a TableInfo, writes each non-null one to its own file, adds it
 * to the archive, then commits and closes it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using App.Core;
using Data.Generation;
using Resources2;
using WinSQL.Logic;

namespace App.Connections {
    internal class TableMetadata {
#region Fields

        private const string ColumnPrefix = "Col_";
        private const string PrimaryKeyPrefix = "PK_";
        private const string ForeignKeyPrefix = "FK_";
        /// <summary>
        /// Each flag is a distinct power of two, so each list has its own bit in loadedMask; for
        /// example, columns and foreign keys loaded gives 1 | 4 = 5.
        /// </summary>
        public const int ColumnsFlag = 1;
        public const int PrimaryKeyFlag = 2;
        public const int ForeignKeyFlag = 4;

        // bit mask of the lists that were loaded
        private int loadedMask;

        /// <summary>
        /// These start as empty instances, but Load replaces them with whatever deserialization
        /// returns, which can be null; Save recreates a null one before use.
        /// </summary>
        private SerializedColumns columns = new SerializedColumns();
        private SerializedFkFields fkFields = new SerializedFkFields();
        private SerializedPkFields pkFields = new SerializedPkFields();

        #endregion

#region Constructor and Destructor

        internal TableMetadata(string staticPath, string dbName, string dbUser) {
            Load(staticPath, dbName, dbUser);
        }

        // empty for deserialization purposes
        internal TableMetadata() {
        }

        #endregion

#region Methods

        /// <summary>
        /// Returns null rather than an empty list when the columns bit is unset, so callers must
        /// check for null; the two getters below follow the same rule.
        /// </summary>
        internal List<DBColumn> GetColumns() {
            return HasColumns() ? columns.Columns : null;
        }

        internal List<FkField> GetForeignKeys() {
            return HasForeignKeys() ? fkFields.FkFields : null;
        }

        internal List<PkField> GetPrimaryKeys() {
            return HasPrimaryKeys() ? pkFields.PkFields : null;
        }

        /// <summary>
        ///     Get static objects using database and user, prefix db and user
        /// </summary>
        /// <param name="staticPath"></param>
        /// <param name="dbName"></param>
        /// <param name="dbUser"></param>
        /// <returns></returns>
        private static string GetArchivePath(string staticPath, string dbName, string dbUser) {
            // By default the user name plus a fixed suffix becomes the file name prefix; three
            // specific user values are mapped to their own fixed prefixes instead.
            string objectType = dbUser + LazyStringTable.PT();

            if (dbUser.Equals(LazyStringTable.aF())) {
                objectType = LazyStringTable.pm();
            }
            else if (dbUser.Equals(LazyStringTable.aP())) {
                objectType = LazyStringTable.pN();
            }
            else if (dbUser.Equals(LazyStringTable.ao())) {
                objectType = LazyStringTable.pn();
            }

            // The same three inputs always give the same path. Load and Save rely on this to reach
            // the same archive, with Save passing the qualified table name as dbName and the
            // object kind as dbUser.
            string path = Path.Combine(staticPath, objectType + dbName +
                                                   LazyStringTable.pO());

            return path;
        }

        private bool HasColumns() {
            return (loadedMask & ColumnsFlag) == ColumnsFlag;
        }

        private bool HasForeignKeys() {
            return (loadedMask & ForeignKeyFlag) == ForeignKeyFlag;
        }

        private bool HasPrimaryKeys() {
            return (loadedMask & PrimaryKeyFlag) == PrimaryKeyFlag;
        }

        private void Load(string staticPath, string dbName, string dbUser) {
            // obtain proper sql static database

            string info = GetArchivePath(staticPath, dbName, dbUser);

            // if not exists needed file than return
            if (!File.Exists(info)) {
                // With no archive the mask is cleared, so every getter returns null.
                loadedMask = 0;
                return;
            }

            // if so init bitmask
            PackageFile zipper = new PackageFile(info);
            string path = FileHelper.N();
            List<DatabaseObject> entries = zipper.ExtractAll(path, true);
            // The three prefix checks are separate ifs, not an else chain, so a later entry with
            // the same prefix replaces the list read from an earlier one.
            foreach (DatabaseObject entry in entries) {
                string f = Path.Combine(path, entry.EntryName);

                if (entry.EntryName.StartsWith(LazyStringTable.po())) {
                    columns = FileHelper.A(f, new SerializedColumns().GetType(), out string error) as SerializedColumns;
                    // A null result leaves ColumnsFlag unset, so GetColumns keeps returning null;
                    // the error text is not used here.
                    if (columns != null) {
                        loadedMask |= ColumnsFlag;
                    }
                }

                if (entry.EntryName.StartsWith(LazyStringTable.pP())) {
                    pkFields = FileHelper.A(f, new SerializedPkFields().GetType(), out string error) as SerializedPkFields;
                    if (pkFields != null) {
                        loadedMask |= PrimaryKeyFlag;
                    }
                }

                if (entry.EntryName.StartsWith(LazyStringTable.pp())) {
                    fkFields = FileHelper.A(f, new SerializedFkFields().GetType(), out string error) as SerializedFkFields;
                    if (fkFields != null) {
                        loadedMask |= ForeignKeyFlag;
                    }
                }
            }
        }

        internal void Save(string staticPath, TableInfo tableInfo) {
            string info = GetArchivePath(staticPath,
                tableInfo.QuoteQualifiedName(LazyStringTable.E()), tableInfo.ObjectKind);
            PackageFile zipper = new PackageFile(info);

            // set columns
            (columns ??= new SerializedColumns()).Columns = tableInfo.Columns;

            // set fk fields
            (fkFields ??= new SerializedFkFields()).FkFields = tableInfo.ForeignKeys;

            // set pk fields
            (pkFields ??= new SerializedPkFields()).PkFields = tableInfo.PrimaryKeys;

            string error;
            // A list is written only when TableInfo supplied it; its file path reuses
            // GetArchivePath with a list-specific prefix passed in the user position.
            if (columns.Columns != null) {
                string file = GetArchivePath(staticPath,
                    tableInfo.QuoteQualifiedName(LazyStringTable.E()),
                    LazyStringTable.po());

                // A null return from FileHelper.a is treated as success; only then is the file
                // added to the archive, tagged with a one-letter kind.
                if ((error = FileHelper.a(columns, file)) == null) {
                    zipper.AddFile(file, 'C', LazyStringTable.E());
                }
                else {
                    Logger.A(LazyStringTable.pQ() + error);
                }
            }

            // Foreign keys are saved only for the object kind that GetArchivePath maps to its
            // first special prefix.
            if (tableInfo.ObjectKind.Equals(LazyStringTable.aF()) && fkFields.FkFields != null) {
                string file = GetArchivePath(staticPath,
                    tableInfo.QuoteQualifiedName(LazyStringTable.E()),
                    LazyStringTable.pp());

                if ((error = FileHelper.a(fkFields, file)) == null) {
                    zipper.AddFile(file, 'F', LazyStringTable.E());
                }
                else {
                    Logger.A(LazyStringTable.pq() + error);
                }
            }

            if (pkFields.PkFields != null) {
                string file = GetArchivePath(staticPath,
                    tableInfo.QuoteQualifiedName(LazyStringTable.E()),
                    LazyStringTable.pP());

                if ((error = FileHelper.a(pkFields, file)) == null) {
                    zipper.AddFile(file, 'P', LazyStringTable.E());
                }
                else {
                    Logger.A(LazyStringTable.pq() + error);
                }
            }
            else {
                // With no primary keys, an info-level message naming the table is logged instead
                // of writing a file.
                Logger.A(Logger.LogLevel.Info2,
                    LazyStringTable.pR() +
                    tableInfo.QuoteQualifiedName(LazyStringTable.E()));
            }

            // Commit and Close run even when every write failed, so the archive is committed with
            // whatever files were added.
            zipper.Commit();
            zipper.Close();
        }

#endregion
    }
}
