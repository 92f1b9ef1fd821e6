/*
 * Holds a list of sheets and exposes them by index or name; ExtractTable copies one sheet's rows
 * from a given start row into a ResultTable with headers, and ToDelimitedText joins every sheet's
 * text.
 */
using Controls;
using Dialogs;
using Resources2;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace App.Connections
{
    public class Workbook
    {
        public List<Sheet> Sheets = new List<Sheet>();

        /// <summary>
        /// Returns null for an out-of-range sheet index; j is the first data row, and when j &gt; 0
        /// the row just above it supplies the headers.
        /// </summary>
        public IResultSet ExtractTable(int i, int j)
        {
            if (i < 0 || i >= Sheets.Count)
                return null;

            var sheet = Sheets[i];
            var table = new ResultTable(sheet.ColumnCount);
            int targetRow = 0;
            for (int k = j; k < sheet.RowCount; k++)
            {
                for (int l = 0; l < sheet.ColumnCount; l++)
                {
                    table.SetCell(l, targetRow, sheet.Cells[k, l]);
                }
                targetRow++;
            }

            if (j > 0)
            {
                for (int l = 0; l < sheet.ColumnCount; l++)
                {
                    table.SetHeader(sheet.Cells[j - 1, l], (ushort)l);
                }
            }
            else
            {
                for (int l = 0; l < sheet.ColumnCount; l++)
                {
                    // With no header row, columns get a prefix plus a 1-based number, so column 0
                    // becomes the prefix followed by "1".
                    table.SetHeader(LazyStringTable.GetColumnNamePrefix() + (l + 1).ToString(), (ushort)l);
                }
            }
            return table;
        }

        public List<string> GetSheetNames()
        {
            return Sheets.Select(sheet => sheet.Name).ToList<string>();
        }

        /// <summary>
        /// Matches names ordinally, ignoring case, and returns the first match or -1.
        /// </summary>
        public int FindSheetIndex(string name)
        {
            for (int i = 0; i < Sheets.Count; i++)
            {
                if (Sheets[i].Name.Equals(name, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        public string ToDelimitedText()
        {
            StringBuilder stringBuilder = new StringBuilder();
            foreach (Sheet sheet in Sheets)
            {
                // The separator is also appended after the last sheet.
                stringBuilder.Append(sheet.ToText()).Append(LazyStringTable.GetSheetSeparator());
            }

            return stringBuilder.ToString();
        }
    }
}
