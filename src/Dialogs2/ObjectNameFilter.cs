/*
 * Classifies a column by a short status code, which defaults to -1, and by a pipe-separated list
 * of excluded names. Its display and short names pass through a line-by-line normalizer that
 * strips leading bracketed prefixes, but only when an application setting enables it. The status
 * checks compare the code with fixed values; the deprecation check also looks up three names from
 * the string table in the exclusion list.
 */
namespace Dialogs2
{
    using App.Connections;
    using App.Core;
    using App.History;
    using Resources2;
    using System;
    using System.IO;
    using System.Text;

    public class ObjectNameFilter : ColumnStatusBase
    {
        /// <summary>
        /// Names separated by '|'. Null means there are no names, so ContainsName returns false.
        /// </summary>
        public string excludedNames;

        /// <summary>
        /// Status -1 marks the instance as invalid and is the only status under which IsDeprecated
        /// looks at excludedNames.
        /// </summary>
        public ObjectNameFilter()
        {
            this.StatusCode = -1;
        }

        public ObjectNameFilter(string nZ)
        {
            this.StatusCode = -1;
            this.DisplayName = nZ;
        }

        /// <summary>
        /// Takes the status code directly. Any value other than -1 turns off the name-based
        /// deprecation check.
        /// </summary>
        public ObjectNameFilter(short nZ)
        {
            this.StatusCode = nZ;
        }

        public bool ContainsName(string nZ)
        {
            if (this.excludedNames == null)
            {
                return false;
            }
            // Matching uses ordinal, case-insensitive comparison of whole segments. For example,
            // "Abc|def" contains "ABC" but not "ab".
            foreach (string str in this.excludedNames.Split(new char[] { '|' }))
            {
                if (str.Equals(nZ, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        protected static string NormalizeLines(string vR)
        {
            if (string.IsNullOrEmpty(vR))
            {
                return vR;
            }
            // When the setting is off, text is returned exactly as given, untrimmed.
            if (!AppSettings.A().b().n())
            {
                return vR;
            }
            StringReader reader = new StringReader(vR.Trim());
            StringBuilder builder = new StringBuilder();
            while (true)
            {
                string str = reader.ReadLine();
                if (str == null)
                {
                    return builder.ToString().Trim();
                }
                // Each line is trimmed and de-prefixed, then joined with a separator from the
                // string table. The final Trim removes surrounding whitespace from the joined
                // text.
                builder.Append(UnquoteName(str)).Append(LazyStringTable.j());
            }
        }

        protected static string UnquoteName(string vR)
        {
            if (vR == null)
            {
                return null;
            }
            // Parser state: 2 expects a name or '[', 1 is inside a bracket, and 3 has just closed
            // one. For "[a][b] x", the parser moves 2→1→3→2→1→3, then the space in state 3 returns
            // "x".
            int index = 2;
            vR = vR.Trim();
            if (string.IsNullOrEmpty(vR))
            {
                return vR;
            }
            if (vR[0] != '[')
            {
                return vR;
            }
            int num2 = -1;
            for (int i = 1; i < vR.Length; i++)
            {
                switch (vR[i])
                {
                    case '[':
                        if (index != 3)
                        {
                            // An unexpected bracket, as in "[]x" or "[[", means the input is
                            // returned unchanged.
                            return vR;
                        }
                        index = 2;
                        break;

                    case ']':
                        num2 = i;
                        if (index != 1)
                        {
                            return vR;
                        }
                        index = 3;
                        break;

                    default:
                        if (index == 3)
                        {
                            return vR.Substring(i).Trim();
                        }
                        index = 1;
                        break;
                }
            }
            if (num2 == (vR.Length - 1))
            {
                // Text made only of bracket groups, such as "[a]", yields the string-table
                // fallback instead of a name.
                return LazyStringTable.E();
            }
            if ((num2 > 0) && ((num2 + 1) <= vR.Length))
            {
                // Reached for an unclosed trailing group. For example, "[a][b" returns "[b".
                return vR.Substring(num2 + 1).Trim();
            }
            return vR.Trim();
        }

        public override string GetDisplayName()
        {
            return NormalizeLines(this.DisplayName);
        }

        public override string GetShortName()
        {
            return NormalizeLines(this.ShortName);
        }

        public override bool IsDeprecated()
        {
            if (this.StatusCode != -1)
            {
                return false;
            }
            return ((this.ContainsName(LazyStringTable.azU()) || this.ContainsName(LazyStringTable.azu())) || this.ContainsName(LazyStringTable.azV()));
        }

        public override bool IsInvalid()
        {
            return ((this.StatusCode == -1) || (this.StatusCode == -2));
        }

        public override bool IsAcceptable(bool zC = true)
        {
            // Status 1 is logged every time, whatever the outcome.
            if (this.StatusCode == 1)
            {
                Logger.A(LazyStringTable.azv());
            }
            if (zC)
            {
                return ((this.StatusCode == 0) || (this.StatusCode == 1));
            }
            // With zC false, codes 100 and 99 are also accepted alongside 0 and 1.
            return (((this.StatusCode == 0) || (this.StatusCode == 1)) || ((this.StatusCode == 100) || (this.StatusCode == 0x63)));
        }

        public override bool IsActive()
        {
            return (this.StatusCode == 1);
        }
    }
}
