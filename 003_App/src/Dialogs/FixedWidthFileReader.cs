using System.Collections.Generic;
using System.IO;
using App.History;
using Resources2;

namespace Dialogs
{
    /// <summary>
    /// Reads the rows of a fixed-width text file for the text import. The widths come as one text,
    /// the widths of the columns joined by the list separator; the first skipLines lines are passed
    /// over.
    /// </summary>
    public class FixedWidthFileReader : IRecordReader
    {
        private readonly string fileName;
        private readonly List<int> widths = new List<int>();
        private readonly int skipLines;
        private StreamReader reader;
        private long rowNumber;
        private long rowCount;

        public FixedWidthFileReader(string fileName, string widths, int skipLines)
        {
            this.fileName = fileName;
            this.skipLines = skipLines;
            foreach (string width in (widths ?? string.Empty).Split(new[] { LazyStringTable.CommaText() }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                int value;
                if (int.TryParse(width.Trim(), out value) && value > 0)
                {
                    this.widths.Add(value);
                }
            }
        }

        public string GetError()
        {
            return File.Exists(fileName) ? null : fileName + LazyStringTable.Td();
        }

        public string GetMessage()
        {
            try
            {
                rowCount = 0;
                foreach (string line in File.ReadLines(fileName))
                {
                    rowCount++;
                }
                rowCount = rowCount > skipLines ? rowCount - skipLines : 0;
                reader = new StreamReader(fileName, true);
                for (int i = 0; i < skipLines && reader.ReadLine() != null; i++)
                {
                }
                return null;
            }
            catch (IOException ex)
            {
                return fileName + LazyStringTable.Qv() + ex.Message;
            }
        }

        /// <summary>
        /// Cuts the next line into the column widths; a short line gives empty trailing fields and
        /// the text past the last width is dropped. Null at the end of the file.
        /// </summary>
        public List<string> ReadRow()
        {
            string line = reader?.ReadLine();
            if (line == null)
            {
                return null;
            }
            rowNumber++;
            List<string> fields = new List<string>(widths.Count);
            int start = 0;
            foreach (int width in widths)
            {
                if (start >= line.Length)
                {
                    fields.Add(string.Empty);
                }
                else
                {
                    fields.Add(line.Substring(start, System.Math.Min(width, line.Length - start)).Trim());
                }
                start += width;
            }
            return fields;
        }

        public long GetRowNumber()
        {
            return rowNumber;
        }

        public long GetRowCount()
        {
            return rowCount;
        }

        public void Finish()
        {
            reader?.Dispose();
            reader = null;
        }
    }
}
