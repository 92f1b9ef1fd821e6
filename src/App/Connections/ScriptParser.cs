/*
 * Pulls table names and aliases out of SQL text and collects the distinct parameters of a script.
 * Text given to the constructor is first passed through SqlFormatter and kept as the script that
 * ParseSourceTables, ToDisplayString, HasSingleTable and ReadEntries read. ParseTableList and
 * ParseTableReference work on whatever text they are given instead. ParseSourceTables asks
 * SqlTokenizer for the statement kind, then either hands the tokenizer's alias text to
 * ParseTableList or, for the insert kinds, returns the owner name. ParseTableList picks a
 * join-aware or a comma splitter, and both pass each piece to ParseTableReference, which uses
 * Tokenize and falls back to ExtractTableName and ExtractAlias.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace App.Connections
{
    public class ScriptParser
    {
        /// <summary>
        /// Set only by the constructors and read by ParseSourceTables and ReadEntries; the
        /// table-list methods never touch it.
        /// </summary>
        private readonly string script;
        
        public ScriptParser()
        {
            // Without SQL the script comes from resource string 8 rather than from SqlFormatter.
            script = Resources2.LazyStringTable.GetString8();
        }
        
        public ScriptParser(string text)
        {
            // The formatter runs before any parsing, so table and parameter lookups see its output
            // rather than the raw text.
            script = SqlFormatter.GetInstance().Format(text, true);
        }
        
        /// <summary>
        /// Maps each newline, carriage return, tab and parenthesis to a space and copies every
        /// other character, so the output is as long as the input: "(a)" followed by a line break
        /// and "b" becomes " a  b". ParseJoinedTables relies on this so that a split on spaces
        /// treats parentheses and line breaks as word breaks.
        /// </summary>
        private string NormalizeSeparators(string text)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            string source = text;
            for (int index = 0; index < source.Length; index++)
            {
                char ch = source[index];
                if (ch == '\n' || ch == '\r' || ch == '(' || ch == ')' || ch == '\t')
                {
                    builder.Append(' ');
                } else
                {
                    builder.Append(ch);
                }
            }
            return builder.ToString();
        }

        #region public

        /// <summary>
        /// Returns an empty list for null or empty text; otherwise ContainsClause chooses between
        /// the join-aware splitter and the comma splitter.
        /// </summary>
        public System.Collections.Generic.List<ScriptParser.ParsedStatement> ParseTableList(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return new System.Collections.Generic.List<ScriptParser.ParsedStatement>();
            }
            return this.ContainsClause(text) ? this.ParseJoinedTables(text) : this.ParseCommaSeparatedTables(text);
        }
        
        private System.Collections.Generic.List<ScriptParser.ParsedStatement> ParseJoinedTables(string text)
        {
            System.Collections.Generic.List<ScriptParser.ParsedStatement> result = new System.Collections.Generic.List<ScriptParser.ParsedStatement>();
            if (string.IsNullOrEmpty(text))
            {
                return result;
            }
            text = this.NormalizeSeparators(text);
            char[] separators = new char[]
            {
                    ' '
            };
            // Empty entries are dropped, so runs of spaces left by NormalizeSeparators do not
            // produce blank words.
            var words = text.Split(separators, System.StringSplitOptions.RemoveEmptyEntries);

            // The first word seeds the rebuilt text unchecked, so it is neither filtered as a join
            // modifier nor swapped even if it equals resource string 1571.
            string joined = words[0];

            for (int p = 1; p < words.Length; p++)
            {
                string word = words[p];
                // Words matching an IsJoinModifier entry are dropped. Every other word is appended
                // after resource string 22, and a word equal to resource string 1571 is swapped
                // for resource string 1572 first.
                if (!this.IsJoinModifier(word))
                {
                    if (word.Equals(Resources2.LazyStringTable.GetString1571(), System.StringComparison.OrdinalIgnoreCase))
                    {
                        word = Resources2.LazyStringTable.GetString1572();
                    }
                    joined = joined + Resources2.LazyStringTable.GetString22() + word;
                }
            }

            // If resource string 1571 is not found anywhere in the rebuilt text, ignoring case,
            // the whole text is treated as one table reference.
            int joinIndex = joined.IndexOf(Resources2.LazyStringTable.GetString1571(), System.StringComparison.OrdinalIgnoreCase);
            if (joinIndex == -1)
            {
                ScriptParser.ParsedStatement single = this.ParseTableReference(joined);
                result.Add(single);
                return result;
            }

            // Resplits the rebuilt text on spaces for the segmenting pass.
            words = joined.Split(separators, System.StringSplitOptions.RemoveEmptyEntries);

            // Set by a word equal to resource string 1573 and cleared by the next word equal to
            // 1571, so the words in between are skipped and never reach a table reference.
            bool inCondition = false;
            string current = Resources2.LazyStringTable.GetString8();
            for (int w = 0; w < words.Length; w++)
            {
                string word = words[w];
                // Each 1571 word closes the reference gathered so far, passes it to
                // ParseTableReference and starts a new one. If it comes before any other word, the
                // reference passed is just resource string 8.
                if (word.Equals(Resources2.LazyStringTable.GetString1571(), System.StringComparison.OrdinalIgnoreCase))
                {
                    ScriptParser.ParsedStatement table = this.ParseTableReference(current);
                    result.Add(table);
                    inCondition = false;
                    current = Resources2.LazyStringTable.GetString8();
                }
                else if (word.Equals(Resources2.LazyStringTable.GetString1573(), System.StringComparison.OrdinalIgnoreCase))
                {
                    inCondition = true;
                } else
                {
                    if (!inCondition)
                    {
                        current = current + Resources2.LazyStringTable.GetString22() + word;
                    }
                }
            }
            // Keeps the tail after the last 1571 word, since references are otherwise only emitted
            // when that word is seen.
            if (!string.IsNullOrEmpty(current))
            {
                ScriptParser.ParsedStatement last = this.ParseTableReference(current);

                result.Add(last);
            }

            return result;
        }

        private System.Collections.Generic.List<ScriptParser.ParsedStatement> ParseCommaSeparatedTables(string text)
        {
            char[] separators = new char[]
            {
                    ','
            };
            // Splits on every comma and drops empty parts, so "a,,b" gives two references; a part
            // holding only spaces is still passed on.
            var parts = text.Split(separators, System.StringSplitOptions.RemoveEmptyEntries);
            System.Collections.Generic.List<ScriptParser.ParsedStatement> result = new System.Collections.Generic.List<ScriptParser.ParsedStatement>();
            foreach (var part in parts)
            {
                ScriptParser.ParsedStatement table = this.ParseTableReference(part);
                result.Add(table);
            }
            return result;
        }

        /// <summary>
        /// Reached from ParseTableReference only when Tokenize produced no tokens. The alias search
        /// starts after the last double quote if there is one, otherwise right after the first
        /// case-insensitive occurrence of tableName in the cleaned text.
        /// </summary>
        private string ExtractAlias(string text, string tableName)
        {
            if (string.IsNullOrEmpty(text))
            {
                return Resources2.LazyStringTable.GetString8();
            }
            int start;
            int quoteIndex = text.LastIndexOf('"');
            if (quoteIndex >= 0)
            {
                start = quoteIndex + 1;
            }
            else
            {
                // Replaces the first occurrence of resource string 21 with resource string 22 and
                // normalizes whitespace before searching, so the table name is located in the same
                // text the alias is cut from.
                text = global::App.Core.FileHelper.ReplaceFirst(text, Resources2.LazyStringTable.GetString21(), Resources2.LazyStringTable.GetString22());
                text = global::App.Core.FileHelper.NormalizeWhitespace(text.Trim());
                start = text.IndexOf(tableName, System.StringComparison.OrdinalIgnoreCase) + tableName.Length;
            }
            if (start < 0)
            {
                return Resources2.LazyStringTable.GetString8();
            }
            // The text from the start point is trimmed. If it begins with resource string 1574,
            // ignoring case, three characters are removed, and only the text up to the first space
            // is kept as the alias.
            string alias = text.Substring(start).Trim();
            if (alias.StartsWith(Resources2.LazyStringTable.GetString1574(), System.StringComparison.OrdinalIgnoreCase))
            {
                alias = alias.Substring(3).Trim();
            }
            int spaceIndex = alias.IndexOf(' ');
            if (spaceIndex >= 0)
            {
                alias = alias.Substring(0, spaceIndex);
            }
            alias = alias.Trim();
            // An alias for which DatabaseTarget reports IsUnsupported is replaced by resource
            // string 8.
            DatabaseTarget target = new DatabaseTarget(alias, 0);
            if (target.IsUnsupported())
            {
                return Resources2.LazyStringTable.GetString8();
            }
            return alias;
        }

        /// <summary>
        /// Looks for the last ']' first, then the last '"', then the last '`'. If none is found, or
        /// it sits at index 0, the same text comes back. Otherwise the text is cut at that closing
        /// character and every bracket, double quote and backtick is dropped: "[dbo].[Orders] o"
        /// gives "dbo.Orders" and the trailing alias is discarded.
        /// </summary>
        private string StripQuotedIdentifier(string text)
        {
            int closeIndex = text.LastIndexOf(']');
            if (closeIndex == -1)
            {
                closeIndex = text.LastIndexOf('"');
            }
            if (closeIndex == -1)
            {
                closeIndex = text.LastIndexOf('`');
            }
            if (closeIndex <= 0) return text;

            text = text.Substring(0, closeIndex);
            char[] chars = text.ToCharArray();
            StringBuilder builder = new System.Text.StringBuilder();
            foreach (char ch in chars)
            {
                if (ch == '`' || ch == '"' || ch == '[' || ch == ']')
                {
                    continue;
                }
                builder.Append(ch);
            }
            return builder.ToString();
        }

        private string ExtractTableName(string text)
        {
            string stripped = this.StripQuotedIdentifier(text);
            // Truncation always shortens the text, so any difference means a closing quote was
            // found past index 0, and the stripped text is the answer.
            if (stripped != text)
            {
                return stripped;
            }
            // Reached only when no usable closing quote was found. Scanning the trimmed text, an
            // opening '"' or '`' or a '[' starts quoted mode; outside it, the first space or line
            // break ends the name, so "Orders o" gives "Orders".
            char[] chars = text.Trim().ToCharArray();
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            bool quoted = false;
            foreach (char ch in chars)
            {
                if (ch == '"' || ch == '`')
                {
                    // A second '"' or '`' ends the name, even if it is not the character that
                    // opened it.
                    if (quoted) { return builder.ToString(); } else { quoted = true; continue; }
                }
                else if (ch == '[')
                {
                    quoted = true;
                    continue;
                }
                else if (ch == ']')
                {
                    return builder.ToString();
                }
                else if (ch == '\n' || ch == '\r' || ch == ' ')
                {
                    // Inside quotes a space or line break is kept in the name as resource string
                    // 22 rather than ending it.
                    if (quoted) { builder.Append(Resources2.LazyStringTable.GetString22()); } else { return builder.ToString(); }
                    continue;
                }
                builder.Append(ch);
            }
            return builder.ToString();
        }

        #endregion public
        /// <summary>
        /// Builds the pattern from the saved parameter prefix plus resource string 1575 and matches
        /// it over the formatted script. Parameters come back in first-appearance order. Later
        /// matches whose ParamName was already seen are skipped, and the default string comparer
        /// makes that check case-sensitive.
        /// </summary>
        internal System.Collections.Generic.List<QueryParameter> ReadEntries()
        {
            RegexMatcher matcher = new RegexMatcher();
            string pattern = global::App.History.AppSettings.GetInstance().LoadPreferences().GetParameterPrefix() + Resources2.LazyStringTable.GetString1575();
            var matches = matcher.MatchAll(this.script, pattern);
            System.Collections.Generic.List<QueryParameter> parameters = new System.Collections.Generic.List<QueryParameter>();
            System.Collections.Generic.HashSet<string> seen = new System.Collections.Generic.HashSet<string>();
            foreach (var match in matches)
            {
                QueryParameter parameter = new QueryParameter(match.Label);
                if (seen.Contains(parameter.ParamName)) continue;
                seen.Add(parameter.ParamName);
                parameters.Add(parameter);
            }
            return parameters;
        }

        /// <summary>
        /// Lexical analyzer cho SQL Server: tách SQL thành các token
        /// 1. Không tách token trong double quote
        /// 2. Không tách token trong square bracket
        /// 3. Không tách token trong single quote hoặc backtick, kể cả khi có whitespace
        /// 4. Whitespace và dấu câu ngoài quote dùng để tách token
        /// </summary>
        /// <param name="text"></param>
        public static System.Collections.Generic.List<string> Tokenize(string text)
        {
            // Null or empty input returns an empty list without scanning.
            if (string.IsNullOrEmpty(text)) return new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> tokens = new System.Collections.Generic.List<string>();
            System.Text.StringBuilder current = new System.Text.StringBuilder();
            bool inQuote = false;
            char quoteChar = '\0';
            for (int m = 0; m < text.Length; m++)
            {
                char ch = text[m];
                // Opening quote characters are not kept in the token, and an opening quote does
                // not flush text already gathered, so ab'cd' yields the single token abcd.
                if (!inQuote && (ch == '\'' || ch == '"' || ch == '[' || ch == '`'))
                {
                    inQuote = true;
                    quoteChar = ch;
                }
                else if (inQuote && ((quoteChar == '\'' && ch == '\'') || (quoteChar == '"' && ch == '"') || (quoteChar == '[' && ch == ']') || (quoteChar == '`' && ch == '`')))
                {
                    inQuote = false;
                    tokens.Add(current.ToString());
                    current.Clear();
                }
                else if (!inQuote && (char.IsWhiteSpace(ch) || (char.IsPunctuation(ch) && ch != '_')))
                {
                    // char.IsPunctuation is true for '.', '-', '@' and '#', so outside quotes
                    // these split words and are dropped; '_' stays in the word. dbo.Orders gives dbo and Orders.
                    if (current.Length > 0)
                    {
                        tokens.Add(current.ToString());
                        current.Clear();
                    }
                }
                else
                {
                    current.Append(ch);
                }
            }
            // An unterminated quote keeps everything after it in the last token, which is emitted
            // here.
            if (current.Length > 0)
            {
                tokens.Add(current.ToString());
            }
            return tokens;
        }

        public System.Collections.Generic.List<ScriptParser.ParsedStatement> ParseSourceTables(bool selectOnly)
        {
            if (string.IsNullOrEmpty(script))
            {
                return new System.Collections.Generic.List<ScriptParser.ParsedStatement>();
            }
            // The tokenizer is given the whole formatted script and its length.
            SqlTokenizer tokenizer = new SqlTokenizer(script, script.Length);
            var kind = tokenizer.DetectStatementKind();
            // Only the Other kind is parsed for tables, through the alias text the tokenizer
            // returns; when selectOnly is true, every other kind yields an empty list.
            if (kind == SqlTokenizer.StatementKind.Other)
            {
                var tableList = tokenizer.GetAliasText();
                return this.ParseTableList(tableList);
            }
            if (selectOnly)
            {
                return new System.Collections.Generic.List<ScriptParser.ParsedStatement>();
            }
            System.Collections.Generic.List<ScriptParser.ParsedStatement> result = new System.Collections.Generic.List<ScriptParser.ParsedStatement>();
            // For the two insert kinds the owner name becomes a single entry with no alias; any
            // other kind, or an empty owner, gives an empty list.
            if (kind == SqlTokenizer.StatementKind.InsertIntoSelect || kind == SqlTokenizer.StatementKind.Insert)
            {
                string owner = tokenizer.GetOwnerName();
                if (!string.IsNullOrEmpty(owner))
                {
                    result.Add(new ScriptParser.ParsedStatement(owner));
                }
            }
            return result;
        }

        /// <summary>
        /// Joins the Name of each parsed table with resource string 1576 between entries; aliases
        /// are not shown.
        /// </summary>
        public string ToDisplayString(bool selectOnly)
        {
            System.Collections.Generic.List<ScriptParser.ParsedStatement> tables = this.ParseSourceTables(selectOnly);
            if (tables == null) return Resources2.LazyStringTable.GetString8();
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            foreach (ScriptParser.ParsedStatement table in tables)
            {
                if (builder.Length > 0)
                {
                    builder.Append(Resources2.LazyStringTable.GetString1576());
                }
                builder.Append(table.Name);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Any exception is logged at the Persistent level with the input text and message, and a
        /// reference named by resource string 1581 is returned instead, so callers always get an
        /// object back.
        /// </summary>
        public ScriptParser.ParsedStatement ParseTableReference(string text)
        {
            try
            {
                text = text.Trim();
                if (string.IsNullOrEmpty(text))
                {
                    return new ScriptParser.ParsedStatement(Resources2.LazyStringTable.GetString8(), Resources2.LazyStringTable.GetString8());
                }
                // Tabs and line breaks become spaces before tokenizing.
                text = text.Replace('\t', ' ');
                text = text.Replace('\n', ' ');
                text = text.Replace('\r', ' ');
                System.Collections.Generic.List<string> tokens = Tokenize(text);
                // A single token is the table name, with the alias set to resource string 8.
                if (tokens.Count == 1)
                {
                    return new ScriptParser.ParsedStatement(tokens[0], Resources2.LazyStringTable.GetString8());
                }
                // Finds the first token equal to resource string 1577 under a current-culture,
                // case-insensitive comparison; stays -1 if there is none.
                int aliasIndex = -1;
                for (int o = 0; o < tokens.Count; o++)
                {
                    if (tokens[o].Equals(Resources2.LazyStringTable.GetString1577(), System.StringComparison.CurrentCultureIgnoreCase))
                    {
                        aliasIndex = o;
                        break;
                    }
                }
                // Taken when that marker sits at index 1 or later, there are at least three tokens
                // and at least one token follows the marker. With dbo, Orders, marker, o the name
                // joins dbo and Orders with resource string 1578 and the alias is o; with Orders,
                // marker, o the name is Orders alone.
                if ((aliasIndex >= 2 && tokens.Count > 3 || aliasIndex >= 1 && tokens.Count > 2) && tokens.Count >= aliasIndex + 2)
                {
                    if (tokens.Count > 3)
                    {
                        return new ScriptParser.ParsedStatement(tokens[0] + Resources2.LazyStringTable.GetString1578() + tokens[1], tokens[aliasIndex + 1]);
                    }
                    return new ScriptParser.ParsedStatement(tokens[0], tokens[aliasIndex + 1]);
                }
                else if (tokens.Count == 3)
                {
                    return new ScriptParser.ParsedStatement(tokens[0] + Resources2.LazyStringTable.GetString1578() + tokens[1], tokens[2]);
                }
                else if (tokens.Count == 2)
                {
                    string spaced = Resources2.LazyStringTable.GetString22() + tokens[1];
                    return text.IndexOf(spaced, System.StringComparison.Ordinal) > 0 ? new ScriptParser.ParsedStatement(tokens[0], tokens[1]) : new ScriptParser.ParsedStatement(tokens[0] + Resources2.LazyStringTable.GetString1578() + tokens[1], Resources2.LazyStringTable.GetString8());
                }
                else if (tokens.Count > 3)
                {
                    return new ScriptParser.ParsedStatement(tokens[0] + Resources2.LazyStringTable.GetString1578() + tokens[1], tokens[2]);
                }
                else
                {
                    // Zero tokens, as when the text is only punctuation, falls back to character
                    // scanning for the name and then the alias.
                    string tableName = this.ExtractTableName(text);
                    string alias = this.ExtractAlias(text, tableName);
                    return new ScriptParser.ParsedStatement(tableName, alias);
                }
            }
            catch (System.Exception x)
            {
                global::App.Core.Logger.WriteLog(global::App.Core.Logger.LogLevel.Persistent, Resources2.LazyStringTable.GetString1579() + text + Resources2.LazyStringTable.GetString1580() + x.Message);
                return new ScriptParser.ParsedStatement(Resources2.LazyStringTable.GetString1581(), Resources2.LazyStringTable.GetString8());
            }
        }

        /// <summary>
        /// True for any of six resource strings compared ignoring case; ParseJoinedTables drops
        /// these words before splitting into references.
        /// </summary>
        private bool IsJoinModifier(string word)
        {
            return word.Equals(Resources2.LazyStringTable.GetString1582(), System.StringComparison.OrdinalIgnoreCase)
                || word.Equals(Resources2.LazyStringTable.GetString1583(), System.StringComparison.OrdinalIgnoreCase)
                || word.Equals(Resources2.LazyStringTable.GetString1584(), System.StringComparison.OrdinalIgnoreCase)
                || word.Equals(Resources2.LazyStringTable.GetString1585(), System.StringComparison.OrdinalIgnoreCase)
                || word.Equals(Resources2.LazyStringTable.GetString1586(), System.StringComparison.OrdinalIgnoreCase)
                || word.Equals(Resources2.LazyStringTable.GetString1587(), System.StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Uses the select-only parse, so any statement kind other than Other reports false.
        /// </summary>
        public bool HasSingleTable()
        {
            System.Collections.Generic.List<ScriptParser.ParsedStatement> tables = this.ParseSourceTables(true);
            return tables != null && tables.Count == 1;
        }

        /// <summary>
        /// Matches when resource string 1588 occurs past index 0, so a match at the very start does
        /// not count, or when the text ends with resource string 1589; both comparisons ignore
        /// case.
        /// </summary>
        public bool ContainsClause(string text)
        {
            return text.IndexOf(Resources2.LazyStringTable.GetString1588(), System.StringComparison.OrdinalIgnoreCase) > 0 || text.EndsWith(Resources2.LazyStringTable.GetString1589(), System.StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Binding table and column
        /// </summary>
        public class ParsedStatement
        {
            public ParsedStatement() {}
            public ParsedStatement(string name) { this.Name = name; }
            public ParsedStatement(string name, string alias)
            {
                this.Name = name;
                this.Alias = alias;
            }
            public string Name { get; set; }
            public string Alias { get; set; }
            /// <summary>
            /// Falls back to Name when Alias is null or empty, so entries built by the one-argument
            /// constructor show their name.
            /// </summary>
            public string DisplayName()
            {
                return string.IsNullOrEmpty(this.Alias) ? this.Name : this.Alias;
            }
        }
    }
}
