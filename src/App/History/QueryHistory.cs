using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using App.Connections;
using App.Core;
using Controls;
using Resources2;
using WinSQL.Logic;

namespace App.History
{
    /// <summary>
    /// A fixed six-column, read-only view of the query history; most IResultSet members do nothing.
    /// </summary>
    public class QueryHistory : IResultSet
    {
        public void SetLoaded(bool enabled)
        {
        }

        public void Reset()
        {
        }

        public string LookupValue(string text, List<DBColumn> columns)
        {
            return null;
        }

        public void ClearRows()
        {
        }

        /// <Summary>
        /// Returns the label for a particular column index.
        /// </Summary>
        /// <param name="column">Column index.</param>
        public string GetHeader(int column)
        {
            switch (column)
            {
                case 0:
                    return LazyStringTable.GetString5180();
                case 1:
                    return LazyStringTable.GetString1374();
                case 2:
                    return LazyStringTable.GetString5181();
                case 3:
                    return LazyStringTable.GetString5182();
                case 4:
                    return LazyStringTable.GetString5183();
                case 5:
                    return LazyStringTable.GetCachedString1090();
                default:
                    return LazyStringTable.GetString8();
            }
        }

        public List<DBColumn> GetColumns()
        {
            return null;
        }

        /// <Summary>
        /// Returns the value for a complete row of columns of the query
        /// results at the specified row index.
        /// </Summary>
        /// <param name="row">Row index.</param>
        /// <returns>Array of column values.</returns>
        public string[] GetRow(int row)
        {
            string[] item = new string[6];

            for (int i = 0; i < 6; i++)
            {
                item[i] = this.GetCell(i, row, false);
            }
            return item;
        }

        /// <Summary>
        /// Currently, this method always returns null.
        /// </Summary>
        public Database3 GetOptions()
        {
            return null;
        }

        /// <Summary>
        /// The rows as text, fields joined like ResultSetBase.ToText does, with the column labels
        /// first when asked for.
        /// </Summary>
        public string ToText(bool withHeader)
        {
            var text = new System.Text.StringBuilder();
            for (int row = 0; row < RowCount(); row++)
            {
                if (row == 0 && withHeader)
                {
                    text.Append(string.Join(LazyStringTable.aL(), Enumerable.Range(0, GetColumnCount()).Select(GetHeader))).Append(Environment.NewLine);
                }
                text.Append(string.Join(LazyStringTable.aL(), GetRow(row))).Append(Environment.NewLine);
            }
            return text.ToString();
        }

        /// <returns>Query bundle.</returns>
        public QueryBundle GetQueryBundle()
        {
            return new QueryBundle(LazyStringTable.GetString8(), (List<QueryParameter>)null);
        }

        /// <Summary>
        /// Returns the number of columns.
        /// </Summary>
        public int GetColumnCount() => 6;

        /// <Summary>
        /// Returns the number of rows.
        /// </Summary>
        public int RowCount() => filteredEntries == null ? entries.Count() : filteredEntries.Count();

        /// <Summary>
        /// Gets the value of a specific column and row index.
        /// </Summary>
        /// <param name="column">Column index.</param>
        /// <param name="row">Row index.</param>
        /// <param name="raw">Currently this argument is ignored.</param>
        public string GetCell(int column, int row, bool raw = false)
        {
            HistoryEntry entry;
            if (filteredEntries != null)
            {
                if (row >= filteredEntries.Count)
                    return LazyStringTable.GetString520();
                entry = filteredEntries[row];
            }
            else
            {
                // Row 0 maps to the newest entry, the last one in the queue, so the unfiltered
                // view lists newest first. With 5 entries, row 0 is index 4.
                int index = entries.Count - row;
                index--;
                if (index < 0 || index >= entries.Count)
                    return LazyStringTable.GetString5184();
                // ElementAt on a Queue walks from the head, so each cell costs O(n).
                entry = entries.ElementAt(index);
            }
            switch (column)
            {
                case 0:
                    // The row number starts at 1 and follows display order, not the entry's
                    // position in the queue.
                    return (row + 1).ToString() ?? LazyStringTable.GetString8();
                case 1:
                    return entry.Kind.ToString() ?? LazyStringTable.GetString8();
                case 2:
                    return entry.Message;
                case 3:
                    return entry.Timestamp.ToString(System.Globalization.CultureInfo.CurrentCulture);
                case 4:
                    return entry.Duration.ToString() + LazyStringTable.GetString5185();
                case 5:
                    return entry.RowsAffected.ToString() ?? LazyStringTable.GetString8();
                default:
                    return LazyStringTable.GetString520();
            }
        }

        public bool IsLoaded() => false;

        /// <Summary>
        /// Currently, this method always returns false.
        /// </Summary>
        public bool HasScriptParams() => false;

        public void SetHeader(string column, ushort width) { }
        public void SetColumns(List<DBColumn> columns) { }
        public void SetOptions(Database3 database) { }

        /// <Summary>
        /// This method does nothing and only prints a message to std-output.
        /// </Summary>
        /// <param name="bundle"></param>
        public void SetQueryBundle(QueryBundle bundle)
        {
            Console.WriteLine(LazyStringTable.GetString5186());
        }

        public void Initialize(int row) { }

        public void SetCell(int column, int row, string value)
        {
        }

        public void SortByColumn(int code, bool first, bool second)
        {
            Logger.Log(Logger.LogLevel.Error2, LazyStringTable.GetString5187());
        }

        public void TrimRows(int column)
        {
        }

        /// <Summary>
        /// Writes all the messages to the supplied file path.
        /// </Summary>
        /// <param name="path">File path.</param>
        /// <returns>Boolean value indicating the success of write operation.</returns>
        public bool IsKnownColumn(string path)
        {
            // Writes entries oldest first, the same order that LoadFromFile reads them back in.
            EntryStream fileGenerator = new EntryStream(path, false);
            lock (entries)
            {
                foreach (HistoryEntry message in entries)
                    message?.Write(fileGenerator);
            }
            fileGenerator.Close();

            // Returns true even when nothing was written, because exceptions are not caught.
            return true;
        }

        public void ShowColumns(List<DBColumn> columns)
        {
        }

        public void SetCellValue(int column, int row, string value)
        {
        }

        /// <Summary>
        /// Adds the message to a queue.
        /// </Summary>
        /// <param name="entry">MessageItem instance.</param>
        public void AddEntry(HistoryEntry entry)
        {
            // When full, the oldest entry is dropped before adding. If the limit is lowered, only
            // one entry is dropped per add, so the queue shrinks slowly.
            lock (entries)
            {
                if (entries.Count >= AppSettings.GetInstance().GetMaxHistoryEntries())
                    entries.Dequeue();
                entries.Enqueue(entry);
            }
        }

        /// <Summary>
        /// Prints messages to the std-output for manual debugging.
        /// </Summary>
        public void PrintEntries()
        {
            var messages = entries.GetEnumerator();
            int index = 0;
            while (messages.MoveNext())
            {
                var message = messages.Current;
                if (message != null)
                    Console.WriteLine(message);
                index++;
            }

            if (index > 0)
            {
                // ElementAt(0) is the head of the queue, which is the oldest entry, even though it
                // is printed as last.
                var last = entries.ElementAt(0);
                Console.WriteLine(LazyStringTable.GetString5188() + index.ToString());
                Console.WriteLine(LazyStringTable.GetString5189() + last);
            }
            else
            {
                Console.WriteLine(LazyStringTable.GetString5190());
            }
            messages.Dispose();
        }

        /// <Summary>
        /// Creates a new table containing only the messages that hold the search text.
        /// The original table is untouched.
        /// </Summary>
        /// <param name="text">Text to search for.</param>
        public void FilterEntries(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                filteredEntries = null;   // Show all
                return;
            }

            // Built newest first, so filtered rows follow the same order as the unfiltered view.
            // The list is a snapshot and does not change when entries are added later.
            filteredEntries = new List<HistoryEntry>();
            int count = entries.Count;

            // Fill from bottom to top
            for (int i = count - 1; i >= 0; i--)
            {
                HistoryEntry entry = entries.ElementAt(i);
                // A null Message throws here, and the search ignores case.
                if (entry.Message.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    filteredEntries.Add(entry);
                }
            }
        }

        /// <Summary>
        /// Returns the message type at the specified row.
        /// </Summary>
        /// <param name="row">Row index.</param>
        public HistoryEntry.EntryKind GetEntryKind(int row)
        {
            // Always works on the unfiltered queue, so while a filter is active this kind can
            // belong to a different row than the one shown.
            int index = entries.Count - row;
            index--;
            if (index < 0 || index >= entries.Count)
                return HistoryEntry.EntryKind.Unknown;
            var message = entries.ElementAt(index);
            return message.Kind;
        }

        /// <Summary>
        /// Reads a saved messages file and adds the read messages to the collection.
        /// </Summary>
        /// <param name="name"></param>
        public void LoadFromFile(string name)
        {
            string path = Path.Combine(FileHelper.GetDataFolder(), name + LazyStringTable.GetString5191());
            if (!File.Exists(path)) return;
            long length = new FileInfo(path).Length;
            EntryStream reader = new EntryStream(path, true);
            long read = 0;
            int count = 0;
            while (true)
            {
                HistoryEntry message = new HistoryEntry();
                var readBytes = message.Read(reader);
                // Validity is checked before the -1 end marker, so a read at end of file that
                // leaves the entry invalid is logged as an error.
                if (!message.IsValid)
                {
                    Logger.Log(Logger.LogLevel.Error2, LazyStringTable.GetString5192() + name + LazyStringTable.GetString5193() + count.ToString() + LazyStringTable.GetString2095());
                    break;
                }
                if (readBytes == -1) break;
                count++;
                read += readBytes;
                // Goes through AddEntry, so a file longer than the limit keeps only its newest
                // entries.
                this.AddEntry(message);
                // Stops once the summed byte counts reach the file length, so trailing bytes never
                // start a read past the end.
                if (read >= length) break;
            }
            // Not reached if Read throws, and then the reader stays open.
            reader.Close();
        }

        /// <Summary>
        /// Clears the message collection and replaces those with recent messages.
        /// </Summary>
        /// <param name="name"></param>
        public void ReloadFromFile(string name)
        {
            entries.Clear();
            // Clears the filter list in place instead of setting it to null, so an active filter
            // shows zero rows until FilterEntries is called again.
            filteredEntries?.Clear();
            this.LoadFromFile(name);
        }

        /// <Summary>
        /// Removes recent queries (messages file) for the specified database.
        /// </Summary>
        /// <param name="name"></param>
        public void DeleteHistoryFile(string name)
        {
            // This path uses the data folder, the same one that Load and Save use.
            string path = Path.Combine(FileHelper.GetDataFolder(), name + LazyStringTable.GetString5191());
            File.Delete(path);
            entries.Clear();
        }

        /// <Summary>
        /// Saves the messages in the queue.
        /// </Summary>
        /// <param name="name">File path.</param>
        private void SaveToFile(string name)
        {
            // check if file exists
            string actualPath = Path.Combine(FileHelper.GetDataFolder(), name + LazyStringTable.GetString5191());
            if (File.Exists(actualPath))
            {
                try
                {
                    // delete file if exists already
                    File.Delete(actualPath);
                }
                catch (IOException exception)
                {
                    // A failed delete gives up the save, so the old file stays as it was.
                    Logger.Log(Logger.LogLevel.Error2, LazyStringTable.GetString1930() + actualPath + LazyStringTable.GetString5195() + exception.Message);
                    return;
                }
            }
            this.IsKnownColumn(actualPath);
        }

        /// <Summary>
        /// Creates a thread and saves the messages on that thread.
        /// </Summary>
        /// <param name="name">File path.</param>
        public void SaveInBackground(string name)
        {
            // The background thread reads the queue under the same lock that AddEntry takes, so
            // entries added during the save wait until the write finishes.
            Thread thread = new Thread(() => SaveToFile(name));
            thread.Start();
        }

        private readonly Queue<HistoryEntry> entries = new Queue<HistoryEntry>();
        
        private List<HistoryEntry> filteredEntries;
    }
}
