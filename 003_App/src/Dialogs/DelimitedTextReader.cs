using System.Collections.Generic;
using System.IO;
using App.Core;
using App.History;
using Resources2;

namespace Dialogs
{
    /// <summary>
    /// Reads the rows of a delimited text file for the text import: the first skipLines lines are
    /// passed over, every other line is split at the separator, honouring the quote character.
    /// </summary>
    public class DelimitedTextReader : IRecordReader
    {
        private readonly string fileName;
        private readonly string separator;
        private readonly string quote;
        private readonly int skipLines;
        private readonly DelimitedTextParser parser = new DelimitedTextParser();
        private StreamReader reader;
        private long rowNumber;
        private long rowCount;

        public DelimitedTextReader(string fileName, string separator, string quote, int skipLines)
        {
            this.fileName = fileName;
            this.separator = separator;
            this.quote = quote;
            this.skipLines = skipLines;
        }

        /// <summary>
        /// Null when the file exists, otherwise an error text naming it.
        /// </summary>
        public string GetError()
        {
            return File.Exists(fileName) ? null : fileName + LazyStringTable.Td();
        }

        /// <summary>
        /// Opens the file, counts its data lines for the progress and skips the leading lines.
        /// Returns null on success, otherwise the error text.
        /// </summary>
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
        /// The fields of the next line, or null at the end of the file.
        /// </summary>
        public List<string> ReadRow()
        {
            string line = reader?.ReadLine();
            if (line == null)
            {
                return null;
            }
            rowNumber++;
            return parser.SplitLine(line, separator, quote);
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
