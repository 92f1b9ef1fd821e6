using System.Collections.Generic;
using Resources2;

namespace Dialogs
{
    /// <summary>
    /// Reads the rows of a fixed-width text file for the text import. The widths come as one text,
    /// the widths of the columns joined by the list separator; the first skipLines lines are passed
    /// over.
    /// </summary>
    public class FixedWidthFileReader : TextLineReader
    {
        private readonly List<int> widths = new List<int>();

        public FixedWidthFileReader(string fileName, string widths, int skipLines)
            : base(fileName, skipLines)
        {
            foreach (string width in (widths ?? string.Empty).Split(new[] { LazyStringTable.CommaText() }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                int value;
                if (int.TryParse(width.Trim(), out value) && value > 0)
                {
                    this.widths.Add(value);
                }
            }
        }

        /// <summary>
        /// Cuts a line into the column widths; a short line gives empty trailing fields and the text
        /// past the last width is dropped.
        /// </summary>
        protected override List<string> SplitLine(string line)
        {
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
    }
}
