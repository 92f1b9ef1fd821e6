/*
 * Wraps a package entry's kind code, file name, folder and column list as an import table that can
 * be sorted by sortKey. The kind code's first letter is mapped to an ObjectKind and to a label.
 * Column names are reduced to one dotted segment each, and display names are cut from the entry
 * name. ResolveTableName loads the entry file through ExportJob and caches the BuildCreateScript
 * result in tableName along with sourceTableName, which GetQuotedTableName then combines.
 */
using System;
using System.IO;
using App.Core;
using App.Connections;
using Data.Generation;
using Resources2;

namespace Dialogs2
{
    class ImportTable : DatabaseObject, IComparable<ImportTable>
    {
        internal const string TableNamePlaceholder = "###TABLE_NAME###";
        /// <summary>
        /// Holds the BuildCreateScript result. Once it is non-empty, ResolveTableName returns it
        /// without reloading.
        /// </summary>
        internal string tableName;
        internal string sourceTableName;

        public int CompareTo(ImportTable other)
        {

            // Orders by ascending sortKey, so entries still at -1 come before any with a
            // non-negative key; a null other throws.
            return sortKey.CompareTo(other.sortKey);
        }

        internal string GetFullPath()
        {
            return Path.Combine(Folder, EntryName);
        }

        internal ObjectKind GetKind()
        {
            // The first character of KindCode picks the kind; empty or unknown values fall back to the
            // same default as an unmatched letter.
            if (string.IsNullOrEmpty(KindCode))
            {
                return ObjectKind.HH;
            }
            else
            {
                // The match is case-sensitive, so 'r' falls through to the default like any
                // unknown letter.
                switch (KindCode[0])
                {
                    case 'R':
                        return ObjectKind.Hg;
                    case 'V':
                        return ObjectKind.Hf;
                    case 'P':
                        return ObjectKind.HG;
                    case 'T':
                        return ObjectKind.HF;
                    default:
                        return ObjectKind.HH;
                }
            }
        }

        internal string[] ParseColumns()
        {
            // The trim test catches whitespace-only lists, which IsNullOrEmpty lets through.
            if (string.IsNullOrEmpty(ColumnNames) || ColumnNames.Trim().Length == 0)
            {
                return null;
            }
            else
            {
                string fallback = LazyStringTable.aye();
                char[] separators = new char[] { ',' };
                char[] dots = new char[] { '.' };
                string [] names = ColumnNames.Split (separators);
                // Each comma part keeps one segment of the FileHelper.A result: "x.y.z" gives "y",
                // "x.y" gives "x", and one or four segments give the fallback. Any such count gets
                // the fallback.
                for(int index = 0; index < names.Length; index++) {
                    string part = names[index];
                    string inner = FileHelper.A(part, '(', ')');
                    string [] pieces = inner.Split (dots);
                    if(pieces.Length == 3) {
                    names[index] = pieces[1];
                    } else if(pieces.Length == 2) {
                    names[index] = pieces[0];
                    } else {
                    names[index] = fallback;
                    }
                }
                return names;
            }
        }

        internal string GetQuotedTableName()
        {

            // Reads only the cached fields, so ResolveTableName must have run for both to be
            // filled.
            return FileHelper.a(tableName, LazyStringTable.apK(), sourceTableName);
        }

        internal string ReadFileContent()
        {
            string content;
            // A failed read returns the E() string instead of throwing.
            if (FileHelper.a(this.GetFullPath(), out content))
            {
                return content;
            }
            else return LazyStringTable.E();
        }

        internal string GetDisplayName(bool clean = true)
        {
            string name = this.GetNameWithoutPrefix();
            // Drops the last four characters when the name is longer than four; "abcdefgh" gives
            // "abcd", which clean then passes through FileHelper.I.
            if (name.Length > 4)
            {
                string trimmed = name.Substring(0, name.Length - 4);
                if (clean)
                {
                    return FileHelper.I(trimmed);
                }
                else return trimmed;
            }
            else return name;
        }

        internal string GetNameWithoutPrefix()
        {
            // Drops the first seven characters only when EntryName is longer than seven; a name of
            // exactly seven comes back whole.
            if (!(EntryName.Length > 7))
            {
                return EntryName;
            }
            else return EntryName.Substring(7);
        }

        internal string GetKindLabel()
        {
            // Uses the same letters as GetKind, mapped to label strings, with the same fallback
            // for empty or unknown codes.
            if (string.IsNullOrEmpty(KindCode))
            {
                return LazyStringTable.awB();
            }
            else
            {
                switch (KindCode[0])
                {
                    case 'R':
                        return LazyStringTable.qg();
                    case 'V':
                        return LazyStringTable.nu();
                    case 'P':
                        return LazyStringTable.ayF();
                    case 'T':
                        return LazyStringTable.qG();
                    default:
                        return LazyStringTable.awB();
                }
            }
        }

        internal string ResolveTableName(Database3 database, string placeholder = TableNamePlaceholder)
        {
            try
            {
                if (!string.IsNullOrEmpty(tableName))
                {
                    return tableName;
                }
                ExportJob job = new ExportJob();
                // Reads the entry's own file, joined from Folder and EntryName.
                ImportSettings settings = job.LoadFile(database, Path.Combine(Folder, EntryName));
                if (settings == null)
                {
                    Logger.A(Logger.LogLevel.Error2, LazyStringTable.ayf() + EntryName);
                    // Returning here leaves tableName empty, so the next call retries the load.
                    return LazyStringTable.E();
                }
                tableName = settings.BuildCreateScript(database, placeholder);
                // If this line throws, tableName is already set and later calls return it even
                // though this call returned E().
                sourceTableName = FileHelper.I(settings.TableName);
            }
            catch (Exception ex)
            {
                Logger.A(Logger.LogLevel.Error2, LazyStringTable.apk() + ex.Message);
                return LazyStringTable.E();
            }
            return tableName;
        }

        /// <summary>
        /// Stays -1 until A copies the entry's key.
        /// </summary>
        internal int sortKey = -1;

        public ImportTable()
        {
        }

        /// <summary>
        /// Takes over the package entry's kind, file name, folder and columns.
        /// </summary>
        internal void A(DatabaseObject entry)
        {
            // Copies the entry fields but leaves tableName and sourceTableName untouched, so an
            // earlier cached name survives.
            KindCode = entry.KindCode;
            EntryName = entry.EntryName;
            Folder = entry.Folder;
            ColumnNames = entry.ColumnNames;
            sortKey = entry.sortKey;
        }
    }
}
