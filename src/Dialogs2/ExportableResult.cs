using System;
using System.Collections.Generic;
using System.IO;
using App.Core;
using Dialogs;

namespace Dialogs2
{
    /// <summary>
    /// A result table that can be saved with its grid; it also loads the rows of a delimited text
    /// file, one row a line.
    /// </summary>
    public class ExportableResult : ResultTable
    {
        public ExportableResult()
        {
        }

        public ExportableResult(int columnCount)
            : base(columnCount)
        {
        }

        /// <summary>
        /// Reads the file, splitting each line at the separator; the widest line sets the column
        /// count. A file that cannot be read gives an empty result, and the error is logged.
        /// </summary>
        public static ExportableResult A(string fileName, string separator)
        {
            List<string[]> lines = new List<string[]>();
            try
            {
                foreach (string line in File.ReadAllLines(fileName))
                {
                    lines.Add(string.IsNullOrEmpty(separator) ? new[] { line } : line.Split(new[] { separator }, StringSplitOptions.None));
                }
            }
            catch (Exception ex)
            {
                Logger.Log(Logger.LogLevel.Error2, fileName + " " + ex.Message);
            }
            int columnCount = 1;
            foreach (string[] fields in lines)
            {
                columnCount = Math.Max(columnCount, fields.Length);
            }
            ExportableResult result = new ExportableResult(columnCount);
            for (int row = 0; row < lines.Count; row++)
            {
                for (int column = 0; column < lines[row].Length; column++)
                {
                    result.SetCell(column, row, lines[row][column]);
                }
            }
            return result;
        }
    }
}
