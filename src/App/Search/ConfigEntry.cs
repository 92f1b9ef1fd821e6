/*
 * Extends OperationResult with a status code, a pipe-separated option list and text normalization.
 * The constructors that take no argument or a string set StatusCode to -1, which IsFailed counts
 * as failure and which HasError requires before it scans OptionList. Description and summary text
 * pass through NormalizeText, which, when an application setting allows it, strips a leading
 * bracketed header from each line.
 */
namespace App.Search
{
    public class ConfigEntry : OperationResult
    {
        /// <summary>
        /// States of the bracket scanner in StripSectionHeader: inside a group, at a group start,
        /// and just after a closing bracket.
        /// </summary>
        private const int ST_SIMPLE = 1;
        private const int ST_HEAD = 2;
        private const int ST_MID = 3;

        public string OptionList;

        public ConfigEntry()
        {
            StatusCode = -1;
        }

        public ConfigEntry(string name)
        {
            StatusCode = -1;
            Detail = name;
        }

        public ConfigEntry(short projectNameType)
        {
            StatusCode = projectNameType;
        }

        /// <summary>
        /// Splits OptionList on '|' and matches any piece ignoring case, so "B" is found in "A|b";
        /// OptionList must not be null.
        /// </summary>
        public bool ContainsOption(string name)
        {
            var names = OptionList.Split('|');
            foreach (var n in names)
            {
                if (n.Equals(name, System.StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Null or empty text, or a false setting, comes back unchanged; otherwise each line of the
        /// trimmed text loses its header and is followed by the GetString54 text, and the result is
        /// trimmed.
        /// </summary>
        protected static string NormalizeText(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return name;
            }

            if (!AppContext.A().b().n())
            {
                return name;
            }

            var sr = new System.IO.StringReader(name.Trim());
            var result = new System.Text.StringBuilder();
            while (true)
            {
                var oneLine = sr.ReadLine();
                if (oneLine == null)
                {
                    break;
                }

                result.Append(StripSectionHeader(oneLine)).Append(Localization.StringTable.GetString54());
            }

            return result.ToString().Trim();
        }

        /// <summary>
        /// Strips one or more leading bracket groups, each holding at least one character, and
        /// returns the rest trimmed: "[a][b] x" gives "x", while "[]x" or "[[a]" come back
        /// unchanged.
        /// </summary>
        protected static string StripSectionHeader(string name)
        {
            if (name == null)
            {
                return null;
            }

            var state = ST_HEAD;
            name = name.Trim();
            if (string.IsNullOrEmpty(name))
            {
                return name;
            }

            if (name[0] != '[')
            {
                return name;
            }

            var end = -1;
            for (var ii = 1; ii < name.Length; ii++)
            {
                switch (name[ii])
                {
                    case '[':
                        if (state == ST_MID)
                        {
                            state = ST_HEAD;
                        }
                        else
                        {
                            return name;
                        }

                        break;
                    case ']':
                        end = ii;
                        if (state == ST_SIMPLE)
                        {
                            state = ST_MID;
                        }
                        else
                        {
                            return name;
                        }

                        break;
                    default:
                        if (state == ST_MID)
                        {
                            return name.Substring(ii).Trim();
                        }
                        else
                        {
                            state = ST_SIMPLE;
                        }

                        break;
                }
            }

            // A line that is only bracket groups, such as "[a]", yields the GetString43 text.
            if (end == name.Length - 1)
            {
                return Localization.StringTable.GetString43();
            }

            // Reached when the last group is unclosed, so "[a][b" returns "[b"; with no ']' at
            // all, as in "[ab", end stays -1 and the whole line is returned.
            if (end > 0 && end + 1 <= name.Length)
            {
                return name.Substring(end + 1).Trim();
            }

            return name.Trim();
        }

        public override string GetDescription()
        {
            return NormalizeText(Detail);
        }

        public override string GetSummary()
        {
            return NormalizeText(Description);
        }

        /// <summary>
        /// An entry with its own StatusCode never reports an error; with -1, it is an error when
        /// OptionList holds any of three localized names.
        /// </summary>
        public override bool HasError()
        {
            if (StatusCode != -1)
            {
                return false;
            }

            if (ContainsOption(Localization.StringTable.No()) || ContainsOption(Localization.StringTable.NP()))
            {
                return true;
            }

            return ContainsOption(Localization.StringTable.Np());
        }

        public override bool IsFailed()
        {
            return StatusCode == -1 || StatusCode == -2;
        }

        /// <summary>
        /// Code 1 is logged on every call; the default accepts 0 and 1, and usePhysical false also
        /// accepts 99 and 100.
        /// </summary>
        public override bool IsAcceptable(bool usePhysical = true)
        {
            if (StatusCode == 1)
            {
                Helpers.LogMessage(Localization.StringTable.NQ());
            }

            if (usePhysical)
            {
                return StatusCode == 0 || StatusCode == 1;
            }

            return StatusCode == 0 || StatusCode == 1 || StatusCode == 100
                   || StatusCode == 99;
        }

        public override bool IsSuccess()
        {
            return StatusCode == 1;
        }
    }
}
