using System.Collections.Generic;
using System.IO;
using App.History;
using Resources2;

namespace Dialogs
{
    /// <summary>
    /// The file side of the text import's readers: the first skipLines lines are passed over, and
    /// each further line is cut into fields by the reader's SplitLine.
    /// </summary>
    public abstract class TextLineReader : IRecordReader
    {
        private readonly string fileName;
        private readonly int skipLines;
        private StreamReader reader;
        private long rowNumber;
        private long rowCount;

        protected TextLineReader(string fileName, int skipLines)
        {
            this.fileName = fileName;
            this.skipLines = skipLines;
        }

        protected abstract List<string> SplitLine(string line);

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
            return SplitLine(line);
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
