/*
 * Finds the tables a SQL script reads and the parameter markers it holds. GetSources runs
 * SqlTokenizer over the stored script. For Simple statements, the GetFromClause text goes to
 * ParseSource, which reads it as joined sources when ContainsFromClause accepts it and as a
 * comma-separated list otherwise. For Update and Insert, only the target table is returned, and
 * only when selectOnly is false. Every source text ends in BuildTableRef, which takes the name
 * from StripQuotes and then looks for an alias after it. ReadParameters scans the same stored
 * script for prefixed markers.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using App.Dialogs;
using App.Search;
using Localization;

namespace App.Sessions
{
    /// <summary>
    /// For parsing a SQL which returns a query table
    /// </summary>
    public class ScriptParser
    {
        //The input string, the normalized raw SQL
        private readonly string script;

        public ScriptParser()
        {
            this.script = StringTable.GetString43();
        }
        /// <summary>
        /// Used for reparsing SQL when one of the segment is changed.
        /// </summary>
        /// <param name="sql"></param>
        public ScriptParser(String sql)
        {
            // The text is stored after passing through TextNormalizer.A().B(sql, true).
            // ReadParameters and GetSources read this stored text, while ParseSource and
            // BuildTableRef work on whatever string they are passed.
            this.script = TextNormalizer.A().B(sql, true);
        }
        /// <summary>
        /// Replace line breaks, tabs and the open and close brackets into blank
        /// </summary>
        /// <param name="input">input</param>
        /// <returns></returns>
        private String ReplaceBrackets(String input)
        {
            StringBuilder builder = new StringBuilder();
            char[] chars = input.ToCharArray();
            foreach (char current in chars)
            {
                // Each replaced character becomes exactly one space, so the length is kept:
                // "f(a)\tb" becomes "f a  b".
                if (current == '\n' || current == '\r' || current == '(' || current == ')' || current == '\t')
                {
                    builder.Append(' ');
                }
                else
                {
                    builder.Append(current);
                }
            }
            return builder.ToString();
        }
        /// <summary>
        /// Analysis every query source.
        /// </summary>
        /// <param name="sql">input</param>
        /// <returns></returns>
        public List<TableReference> ParseSource(String sql)
        {
            // Null or empty input gives an empty list rather than an exception.
            if (string.IsNullOrEmpty(sql))
            {
                return new List<TableReference>();
            }
            // ContainsFromClause picks the parser: accepted text is split into joined sources, and
            // anything else is read as comma-separated names.
            if (this.ContainsFromClause(sql))
            {
                return this.ParseSelectSource(sql);
            }
            return this.ParseColumnList(sql);
        }
        /// <summary>
        /// Analysis the SELECT query table
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        private List<TableReference> ParseSelectSource(String sql)
        {
            List<TableReference> result = new List<TableReference>();
            if (string.IsNullOrEmpty(sql)) return result;
            // Brackets, tabs and line breaks become spaces, so a single split on spaces yields the
            // words.
            sql = this.ReplaceBrackets(sql);
            char[] separators = { ' ' };
            String[] words = sql.Split(separators, StringSplitOptions.RemoveEmptyEntries);
            // words[0] is taken unchecked. The loop then appends every later word after the
            // GetString57 text, dropping IsSkippedKeyword words and rewriting each word equal to
            // the GetString125 text, ignoring case, as the GetString126 text.
            String joined = words[0];
            //Connect segmented SQL.
            for (int i = 1; i < words.Length; i++)
            {
                String word = words[i];
                if (this.IsSkippedKeyword(word)) continue;
                if (word.Equals(StringTable.GetString125(), StringComparison.OrdinalIgnoreCase))
                {
                    word = StringTable.GetString126();
                }
                joined += StringTable.GetString57() + word;
            }
            // This search finds the GetString125 text anywhere in the joined string, ignoring
            // case, not only as a whole word.
            int separatorIndex = joined.IndexOf(StringTable.GetString125(), StringComparison.OrdinalIgnoreCase);
            // Without such an occurrence, the whole joined text becomes one reference.
            if (separatorIndex == -1)
            {
                TableReference single = this.BuildTableRef(joined);
                result.Add(single);
                return result;
            }
            words = joined.Split(separators, StringSplitOptions.RemoveEmptyEntries);
            // In the second pass, each GetString125 word closes the current source, and a
            // GetString127 word drops the words after it up to the next GetString125 word. For the
            // words t1, a, the GetString125 word, t2, the GetString127 word, c, references are
            // built from "t1 a" and from "t2".
            bool skipping = false;
            String current = StringTable.GetString43();
            for (int i = 0; i < words.Length; i++)
            {
                String word = words[i];
                if (word.Equals(StringTable.GetString125(), StringComparison.OrdinalIgnoreCase))
                {
                    TableReference reference = this.BuildTableRef(current);
                    result.Add(reference);
                    skipping = false;
                    current = StringTable.GetString43();
                }
                else if (word.Equals(StringTable.GetString127(), StringComparison.OrdinalIgnoreCase))
                {
                    skipping = true;
                    continue;
                }
                else
                {
                    if (skipping)
                    {
                        continue;
                    }
                    current += StringTable.GetString57() + word;
                }
            }
            // The words after the last GetString125 word form the final reference, subject to the
            // IsNullOrEmpty check.
            if (!string.IsNullOrEmpty(current))
            {
                TableReference last = this.BuildTableRef(current);
                result.Add(last);
            }
            return result;
        }
        /// <summary>
        /// Analysis the INSERT,UPDATE query table & column
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        private List<TableReference> ParseColumnList(String sql)
        {
            // Empty entries are dropped, so "a,,b" yields two references.
            char[] separators = { ',' };
            String[] parts = sql.Split(separators, StringSplitOptions.RemoveEmptyEntries);
            List<TableReference> result = new List<TableReference>();
            foreach (String part in parts)
            {
                // The text after the last dot is kept only when that dot is past index 0:
                // "db.dbo.Dept" becomes "Dept", while ".Dept" stays as it is.
                String name = part.LastIndexOf('.') > 0 ? part.Substring(part.LastIndexOf('.') + 1) : part;
                TableReference reference = this.BuildTableRef(name);
                result.Add(reference);
            }
            return result;
        }
        /// <summary>
        /// Search for the alias following the query table name in manner of case insensitive.
        /// </summary>
        /// <param name="text">Target SQL string.</param>
        /// <param name="name">Name which is before the alias.</param>
        /// <returns>Alias of the query table</returns>
        private String FindAlias(String text, String name)
        {
            if (string.IsNullOrEmpty(text))
            {
                return StringTable.GetString43();
            }
            text = Serializer.A(text, StringTable.GetString56(), StringTable.GetString57());
            text = Serializer.A(text, StringTable.GetString58(), StringTable.GetString57());
            text = Serializer.K(text.Trim());
            // start points just past the first case-insensitive occurrence of name. If the text
            // reaching here is "Dept d" and name is "Dept", start is 4 and the alias candidate is
            // "d".
            int start = text.IndexOf(name, StringComparison.OrdinalIgnoreCase) + name.Length;
            if (start < 0)
            {
                return StringTable.GetString43();
            }
            String alias = text.Substring(start).Trim();
            // When the candidate starts with the GetString128 text, its first 3 characters are
            // dropped.
            if (alias.StartsWith(StringTable.GetString128(), StringComparison.OrdinalIgnoreCase))
            {
                alias = alias.Substring(3).Trim();
            }
            // Only the first word is kept, so "d where" becomes "d".
            int blankIndex = alias.IndexOf(' ');
            if (blankIndex >= 0)
            {
                alias = alias.Substring(0, blankIndex);
            }
            alias = alias.Trim();
            SqlToken token = new SqlToken(alias, 0);
            // A word that SqlToken.IsSignificant accepts is not an alias, so the GetString43 text
            // is returned instead.
            if (token.IsSignificant())
            {
                return StringTable.GetString43();
            }
            return alias;
        }
        /// <summary>
        /// To Striping begin/end symbol, like " or `or [
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private String StripQuotes(String text)
        {
            char[] chars = text.Trim().ToCharArray();
            StringBuilder builder = new StringBuilder();
            bool quoted = false;
            foreach (char current in chars)
            {
                // The first " or ` opens a quote and the next one ends the name; [ opens a quote
                // and ] ends it. Inside a quote, each space or line break adds the GetString57
                // text; outside a quote, it ends the name. Tabs count as ordinary characters. So
                // "\"Dept\" d" gives "Dept", "dbo.Dept d" gives "dbo.Dept", and "[Order Details]"
                // gives "Order", the GetString57 text, then "Details".
                switch (current)
                {
                    case '"':
                    case '`':
                        if (quoted) return builder.ToString();
                        else
                        {
                            quoted = true;
                            continue;
                        }
                    case '[':
                        quoted = true;
                        continue;
                    case ']':
                        return builder.ToString();
                    case '\n':
                    case '\r':
                    case ' ':
                        if (quoted)
                        {
                            builder.Append(StringTable.GetString57());
                            continue;
                        }
                        else
                        {
                            return builder.ToString();
                        }
                    default:
                        builder.Append(current);
                        continue;
                }
            }
            return builder.ToString();
        }
        /// <summary>
        /// Extract params from SQL
        /// </summary>
        /// <returns></returns>
        internal List<QueryParam> ReadParameters()
        {
            RegexSearch search = new RegexSearch();
            // The search pattern is the configured prefix followed by the GetString129 text.
            String pattern = AppContext.A().b().C() + StringTable.GetString129();
            List<MatchResult> matches = search.MatchAll(script, pattern);
            List<QueryParam> parameters = new List<QueryParam>();
            HashSet<String> names = new HashSet<String>();
            //sort params in input SQL.
            foreach (MatchResult match in matches)
            {
                QueryParam param = new QueryParam(match.Value);
                // The first match for each name is kept. The HashSet compares ordinally, so names
                // that differ only in case stay separate.
                if (names.Contains(param.Name)) continue;
                names.Add(param.Name);
                parameters.Add(param);
            }
            return parameters;
        }
        /// <summary>
        /// Analysis query sql, gets query table name and column names collection.,
        /// </summary>
        /// <param name="selectOnly">true to analyse only simple queries, false to also take the target table of other statements</param>
        /// <returns>list of table/column segment map</returns>
        public List<TableReference> GetSources(bool selectOnly)
        {
            // A null or empty script yields an empty list before any tokenizing.
            if (string.IsNullOrEmpty(script))
            {
                return new List<TableReference>();
            }
            SqlTokenizer tokenizer = new SqlTokenizer(script, script.Length);
            SqlTokenizer.StatementKind kind = tokenizer.CurrentStatementKind;
            // Statements other than Simple yield at most the target table, and only for Update and
            // Insert when selectOnly is false. Every other kind gives an empty list.
            if (kind != SqlTokenizer.StatementKind.Simple)
            {
                if (selectOnly)
                {
                    return new List<TableReference>();
                }
                List<TableReference> targets = new List<TableReference>();
                if (kind == SqlTokenizer.StatementKind.Update || kind == SqlTokenizer.StatementKind.Insert)
                {
                    String table = tokenizer.GetTargetTable();
                    if (!string.IsNullOrEmpty(table))
                    {
                        targets.Add(new TableReference(table));
                    }
                }
                return targets;
            }
            // For Simple statements, the text GetFromClause returns is handed to ParseSource.
            String fromClause = tokenizer.GetFromClause();
            return this.ParseSource(fromClause);
        }
        /// <summary>
        /// Get the names of all query tables
        /// </summary>
        /// <param name="selectOnly">true to analyse only simple queries.</param>
        /// <returns></returns>
        public String GetSourceText(bool selectOnly)
        {
            List<TableReference> sources = this.GetSources(selectOnly);
            if (sources == null) return StringTable.GetString43();
            StringBuilder builder = new StringBuilder();
            foreach (TableReference source in sources)
            {
                // The GetString130 text goes only between names, never before the first one.
                // Aliases are not included.
                if (builder.Length > 0)
                {
                    builder.Append(StringTable.GetString130());
                }
                builder.Append(source.Name);
            }
            return builder.ToString();
        }
        /// <summary>
        /// Split tablename and alias from SQL
        /// </summary>
        /// <param name="text">SQL</param>
        /// <returns>new TableReference(tableName, alias);</returns>
        public TableReference BuildTableRef(String text)
        {
            // Any exception is logged and replaced by a reference named with the GetString133 text
            // and given the GetString43 text as alias, so callers always get a reference back.
            try
            {
                String name = this.StripQuotes(text);
                // The alias is searched for in the original text after the stripped name, not in
                // the stripped result.
                String alias = this.FindAlias(text, name);
                return new TableReference(name, alias);
            }
            catch (Exception ex)
            {
                Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.GetString131() + text + StringTable.GetString132() + ex.Message);
                return new TableReference(StringTable.GetString133(), StringTable.GetString43());
            }
        }

        private bool IsSkippedKeyword(String word)
        {
            // Returns true for any of six StringTable words, ignoring case. Only the first pass of
            // ParseSelectSource drops them.
            return word.Equals(StringTable.GetString134(), StringComparison.OrdinalIgnoreCase) ||
                   word.Equals(StringTable.GetString135(), StringComparison.OrdinalIgnoreCase) || word.Equals(StringTable.GetString136(), StringComparison.OrdinalIgnoreCase) || word.Equals(StringTable.GetString137(), StringComparison.OrdinalIgnoreCase) ||
                   word.Equals(StringTable.GetString138(), StringComparison.OrdinalIgnoreCase) || word.Equals(StringTable.GetString139(), StringComparison.OrdinalIgnoreCase);
        }

        public bool HasSingleSource()
        {
            // Only Simple statements count, since selectOnly is true, and exactly one source is
            // required.
            List<TableReference> sources = this.GetSources(true);
            return (sources != null && sources.Count == 1);
        }
        /// <summary>
        /// If the input is a valid SELECT FROM stmt
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public bool ContainsFromClause(String sql)
        {
            // A GetString140 match at index 0 does not count, only one further in. Text ending
            // with the GetString141 text also qualifies.
            return sql.IndexOf(StringTable.GetString140(), StringComparison.OrdinalIgnoreCase) > 0 || sql.EndsWith(StringTable.GetString141(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A source name with an optional alias. GetDisplayName prefers the alias, so ("Dept", "d")
        /// shows "d" and ("Dept", null) shows "Dept".
        /// </summary>
        public class TableReference
        {
            public TableReference()
            {
            }
            //The input parameter is just like Dept
            public TableReference(String name)
            {
                this.Name = name;
            }
            //To support table alias
            public TableReference(string name, string alias)
            {
                this.Name = name;
                this.Alias = alias;
            }

            public String Name { get; set; }

            /// <summary>
            /// support alias
            /// </summary>
            public String Alias { get; set; }

            public string GetDisplayName()
            {
                return string.IsNullOrEmpty(this.Alias) ? this.Name : this.Alias;
            }
        }
    }
}
