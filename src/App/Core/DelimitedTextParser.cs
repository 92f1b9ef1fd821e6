using System.Collections.Generic;
using System.Text;

namespace App.Core
{
    /// <summary>
    /// Splits one line of delimited text into its fields. The separator may be longer than one
    /// character; inside a field enclosed in the quote character the separator does not split, and a
    /// doubled quote stands for one quote. An empty quote turns quoting off.
    /// </summary>
    public class DelimitedTextParser
    {
        public List<string> SplitLine(string line, string separator, string quote)
        {
            return split(line, separator, quote);
        }

        public List<string> split(string line, string separator, string quote)
        {
            List<string> fields = new List<string>();
            if (line == null)
            {
                return fields;
            }

            if (string.IsNullOrEmpty(separator))
            {
                fields.Add(line);
                return fields;
            }

            bool quoting = !string.IsNullOrEmpty(quote);
            char q = quoting ? quote[0] : '\0';
            bool inQuotes = false;
            StringBuilder field = new StringBuilder();
            int i = 0;
            while (i < line.Length)
            {
                char c = line[i];
                if (quoting && c == q)
                {
                    if (inQuotes && i + 1 < line.Length && line[i + 1] == q)
                    {
                        field.Append(q);
                        i += 2;
                        continue;
                    }

                    inQuotes = !inQuotes;
                    i++;
                    continue;
                }

                if (!inQuotes && string.CompareOrdinal(line, i, separator, 0, separator.Length) == 0)
                {
                    fields.Add(field.ToString());
                    field.Clear();
                    i += separator.Length;
                    continue;
                }

                field.Append(c);
                i++;
            }

            fields.Add(field.ToString());
            return fields;
        }
    }
}
