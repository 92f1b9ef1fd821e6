/*
 * Packs a result grid into one archive file and opens such a file again as a query source.
 * SaveBundle writes the grid's columns as XML beside the target path, calls the cell store's
 * Accepts with the same base name, and requires three more files under that base before adding all
 * four to a BundleArchive at the path. OpenBundle goes the other way: it takes the archive's
 * entries under tempDir, picks the four files by extension, reads the columns back and loads a
 * GridSource from the index file. Failures return null or false and leave a message in LastError,
 * and found files are recorded for DeleteTempFiles.
 */
using System;
using System.Collections.Generic;
using System.IO;
using App.Dialogs;
using App.Search;
using Localization;
using WinSQL.Logic;

namespace App
{
    public class DatabaseBundle
    {
        /// <summary>
        /// Message for the latest failure; a successful OpenBundle sets it to GridSource.Select's
        /// null result, while a successful SaveBundle leaves any earlier message in place.
        /// </summary>
        public string LastError;
        /// <summary>
        /// Paths this instance created through OpenBundle; nothing here clears the list, so each
        /// DeleteTempFiles call tries every recorded path again.
        /// </summary>
        private readonly List<string> tempFiles;

        public DatabaseBundle()
        {
            this.tempFiles = new List<string>();
        }

        public void DeleteTempFiles ()
        {
            // A failed delete is logged and the loop goes on, so one locked file does not stop the
            // rest; File.Delete does not throw for a file that is already gone.
            foreach (string text in tempFiles)
            {
                try
                {
                    File.Delete(text);
                }
                catch (Exception ex)
                {
                    Helpers.LogMessage(StringTable.GetString417() + text + StringTable.GetString418() + ex.Message);
                }
            }
        }

        public IQueryBuilder OpenBundle(string path)
        {
            if (!File.Exists(path))
            {
                LastError = StringTable.GetString419() + path + StringTable.GetString420();
                return null;
            }
            // Every file path below is tempDir combined with an entry name, so the entries are
            // expected to be found under this directory.
            string tempDir = Serializer.k();
            BundleArchive archive = new BundleArchive(path);
            // A null list is the failure case; an empty list passes here and fails at the file
            // checks below.
            List<BundleEntry> list = archive.A(tempDir, true);
            if (list == null)
            {
                LastError = StringTable.GetString421() + path;
                return null;
            }

            string binPath = null;
            string metaPath = null;
            string indexPath = null;
            string columnsPath = null;
            using (List<BundleEntry>.Enumerator enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    BundleEntry entry = enumerator.Current;
                    // Null entries and nameless entries are skipped; extensions match
                    // case-insensitively, and if two entries share an extension the later one's
                    // path wins.
                    if (entry != null)
                    {
                        string name = entry.dU;
                        if (string.IsNullOrEmpty(name))
                        {
                            continue;
                        }
                        if (Path.GetExtension(name).Equals(StringTable.GetString342(), StringComparison.OrdinalIgnoreCase))
                        {
                            binPath = Path.Combine(tempDir, name);
                        }
                        else if (Path.GetExtension(name).Equals(StringTable.GetString341(), StringComparison.OrdinalIgnoreCase))
                        {
                            metaPath = Path.Combine(tempDir, name);
                        }
                        else if (Path.GetExtension(name).Equals(StringTable.GetString343(), StringComparison.OrdinalIgnoreCase))
                        {
                            indexPath = Path.Combine(tempDir, name);
                        }
                        else if (Path.GetExtension(name).Equals(StringTable.GetString422(), StringComparison.OrdinalIgnoreCase))
                        {
                            columnsPath = Path.Combine(tempDir, name);
                        }
                    }
                }
            }

            // An extension that never matched leaves its path null; File.Exists(null) returns
            // false, so the message is built with an empty path.
            if (!File.Exists(binPath))
            {
                LastError = StringTable.GetString423() + binPath + StringTable.GetString424();
                return null;
            }
            if (!File.Exists(metaPath))
            {
                LastError = StringTable.GetString423() + metaPath + StringTable.GetString424();
                return null;
            }
            if (!File.Exists(indexPath))
            {
                LastError = StringTable.GetString423() + indexPath + StringTable.GetString424();
                return null;
            }
            if (!File.Exists(columnsPath))
            {
                LastError = StringTable.GetString423() + columnsPath + StringTable.GetString424();
                return null;
            }
            // Paths are recorded only after all four files are found.
            tempFiles.Add(metaPath);
            tempFiles.Add(indexPath);
            tempFiles.Add(binPath);
            tempFiles.Add(columnsPath);
            WinSQL.Logic.SerializedColumns serializedColumns = new WinSQL.Logic.SerializedColumns();
            string failReason;
            // Serializer.A yields null on failure and puts the reason in failReason, which ends up
            // in LastError.
            serializedColumns = (WinSQL.Logic.SerializedColumns)Serializer.A(columnsPath, serializedColumns.GetType(), out failReason);
            if (serializedColumns == null)
            {
                LastError = StringTable.GetString425() + columnsPath + StringTable.GetString132() + failReason;
                return null;
            }
            // GridSource is sized by the column count, then Select loads the index file against
            // those columns and returns an error message, or null on success.
            GridSource gridSource = new GridSource(serializedColumns.Columns.Count);
            this.LastError = gridSource.Select(indexPath, serializedColumns.Columns);
            if (this.LastError != null)
            {
                return null;
            }
            return gridSource;
        }

        public bool SaveBundle(ResultGrid grid, string path)
        {
            IQueryBuilder cellStore = grid.GetCellStore();
            List<DBColumn> columns = grid.GetDbColumns();
            // An empty path returns false without setting LastError, so the caller sees whatever
            // message was there before.
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            // GetDirectoryName returns null for a root path such as C:\, which ends the save.
            string directoryName = Path.GetDirectoryName(path);
            if (directoryName == null)
            {
                LastError = StringTable.GetString426() + path;
                return false;
            }
            // The base name shared by all four files is the path without its extension, e.g.
            // C:\out\result.dat gives C:\out\result, and each file is that base plus one
            // extension.
            string text = Path.Combine(directoryName, Path.GetFileNameWithoutExtension(path));
            WinSQL.Logic.SerializedColumns serializedColumns = new WinSQL.Logic.SerializedColumns();
            serializedColumns.Columns.AddRange(columns);
            // The column XML uses the same extension OpenBundle later looks for to find the
            // columns file.
            Serializer.a(serializedColumns, text + StringTable.GetString422());
            // Accepts gets the base path; the three existence checks after it require files under
            // that same base.
            if (!cellStore.Accepts(text))
            {
                this.LastError = StringTable.GetString427();
                return false;
            }
            if (!File.Exists(text + StringTable.GetString341()))
            {
                this.LastError = StringTable.GetString428();
                return false;
            }
            if (!File.Exists(text + StringTable.GetString342()))
            {
                this.LastError = StringTable.GetString429();
                return false;
            }
            if (!File.Exists(text + StringTable.GetString343()))
            {
                this.LastError = StringTable.GetString430();
                return false;
            }

            // The archive is created at path and each file is added with a one-letter tag; the
            // result of D() is returned after A() has been called on the archive.
            BundleArchive archive = new BundleArchive();
            archive.dZ = path;
            archive.A(text + StringTable.GetString422(), 'c', StringTable.GetString43());
            archive.A(text + StringTable.GetString341(), 'd', StringTable.GetString43());
            archive.A(text + StringTable.GetString342(), 'i', StringTable.GetString43());
            archive.A(text + StringTable.GetString343(), 'm', StringTable.GetString43());
            bool result = archive.D();
            archive.A();
            return result;
        }
    }
}
