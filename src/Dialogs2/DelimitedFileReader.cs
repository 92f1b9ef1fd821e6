/*
 * Reads rows of settings.ColumnCount string fields from an EntryStream, stopping after
 * settings.RowCount rows or once Cancel has been called. GetMessage must run before ReadRow, since
 * it opens the stream and seeks past settings.PayloadSize. ReadRow relies on ReadFields, which
 * signals a stop through a negative length: -1 after a cancel or a failed read, and -2 once the
 * row limit is reached. Progress is counted in bytes. GetRowNumber reports the bytes consumed, and
 * GetRowCount reports the file length. Finish closes the stream.
 */
using System;
using System.IO;
using System.Collections.Generic;
using App.Connections;
using App.History;
using Resources2;
using App.Core;

namespace Dialogs2
{
    /// <summary>
    /// Reads a delimited file as fixed-width rows of settings.ColumnCount fields, stopping after settings.RowCount
    /// rows or on cancel.
    /// </summary>
    public class DelimitedFileReader : IRecordReader
    {
        private readonly ImportSettings settings;
        /// <summary>
        /// Stays null until GetMessage runs, which is why Finish checks for null before closing.
        /// </summary>
        private EntryStream stream;
        /// <summary>
        /// Set on an open failure, a cancel or a failed field read, and never cleared afterwards.
        /// </summary>
        private string errorMessage;
        private long bytesRead = 0;
        private long rowsRead = 0;
        /// <summary>
        /// Checked only at the start of ReadFields, so a cancel takes effect at the next row rather
        /// than mid-row.
        /// </summary>
        private bool cancelled = false;

        public DelimitedFileReader(ImportSettings importSettings)
        {
            settings = importSettings;
        }

        public void Cancel()
        {
            cancelled = true;
        }

        public void Finish()
        {
            if (stream != null)
            {
                stream.Close();
            }
        }

        public string GetError()
        {
            if (File.Exists(settings.FilePath))
            {
                return null;
            }
            else
            {
                return settings.FilePath + LazyStringTable.Td();
            }
        }

        public List<string> ReadRow()
        {
            int length;
            List<string> fields = ReadFields(out length);
            // Both -1 (cancel or read error) and -2 (row limit reached) yield null. A -2 leaves
            // errorMessage as it was, which lets callers tell the cases apart.
            if (length < 0)
            {
                return null;
            }
            else
            {
                // Byte count feeds progress against GetRowCount.
                bytesRead += length;
                return fields;
            }
        }

        public long GetRowNumber()
        {
            // Returns bytes rather than a row index, to pair with GetRowCount's file length;
            // 50,000 of 200,000 bytes reads as 25% done.
            return bytesRead;
        }

        public long GetRowCount()
        {
            var info = new FileInfo(settings.FilePath);
            return info.Length;
        }

        public string GetMessage()
        {
            stream = new EntryStream(settings.FilePath, true);
            if (!stream.IsOpen)
            {
                errorMessage = LazyStringTable.Pw() + settings.FilePath + LazyStringTable.Qv() + stream.ErrorMessage;
                return errorMessage;
            }
            else
            {
                // Skips the first PayloadSize bytes so that the first ReadFields starts at row
                // data.
                stream.Seek(settings.PayloadSize);
                return null;
            }
        }

        public string GetErrorMessage()
        {
            return errorMessage;
        }

        private List<string> ReadFields(out int length)
        {
            if (cancelled)
            {
                length = -1;
                errorMessage = LazyStringTable.ayd();
                return null;
            }
            else if (rowsRead >= settings.RowCount)
            {
                length = -2;
                return null;
            }
            else
            {
                var fields = new List<string>(settings.ColumnCount);
                int total = 0;
                for (ushort column = 0; column < settings.ColumnCount; column++)
                {
                    string field;
                    // A return of -1 aborts the whole row. The message names the zero-based row
                    // and column where reading failed.
                    int read = stream.ReadString(out field);
                    if (read == -1)
                    {
                        errorMessage = LazyStringTable.ayE() + rowsRead.ToString() + LazyStringTable.SF() + column.ToString();
                        length = -1;
                        return null;
                    }
                    total += read;
                    // A field equal to this marker string becomes null in the returned row.
                    if (field.Equals(LazyStringTable.ayc()))
                    {
                        fields.Add(null);
                    }
                    else
                    {
                        fields.Add(field);
                    }
                }
                // A row is counted only after every column has been read, so a failed row does not
                // advance the limit.
                rowsRead++;
                length = total;
                return fields;
            }
        }
    }
}
