using System.Collections.Generic;
using App.Core;

namespace Dialogs
{
    /// <summary>
    /// Reads the rows of a delimited text file for the text import: the first skipLines lines are
    /// passed over, every other line is split at the separator, honouring the quote character.
    /// </summary>
    public class DelimitedTextReader : TextLineReader
    {
        private readonly string separator;
        private readonly string quote;
        private readonly DelimitedTextParser parser = new DelimitedTextParser();

        public DelimitedTextReader(string fileName, string separator, string quote, int skipLines)
            : base(fileName, skipLines)
        {
            this.separator = separator;
            this.quote = quote;
        }

        protected override List<string> SplitLine(string line)
        {
            return parser.SplitLine(line, separator, quote);
        }
    }
}
