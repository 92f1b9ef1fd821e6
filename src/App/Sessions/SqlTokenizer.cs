/*
 * Splits SQL text around a cursor into word tokens so callers can classify the statement at the
 * cursor and pull out its clauses or target table. The constructor first trims the text to the
 * statement that holds the cursor, using the delimiter from the shared search options. It then
 * tokenizes the parts before and after the cursor into two lists, and reverses the before list so
 * index 0 is the token nearest the cursor. Token positions are absolute offsets in the untrimmed
 * text, so clause extraction subtracts statementStart, and also cursorOffset on the after side.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Localization;

namespace App.Sessions
{
    public class SqlTokenizer
    {
        public enum StatementKind
        {
            Unknown,
            Simple,
            Insert,
            Update,
            Delete,
            Create,
            Alter,
            Drop,
            Truncate,
            Merge,
            Grant,
            Revoke,
            Other,
        }

        private readonly List<SqlToken> tokensAfter = new List<SqlToken>();

        /// <summary>
        /// Cursor index within the trimmed statement, clamped to its length; subtracting it from a
        /// relative position gives an index into textAfter.
        /// </summary>
        private int cursorOffset;

        /// <summary>
        /// Where the current statement begins in the caller's text, or 0 when no delimiter precedes
        /// the cursor; Tokenize adds it to every position and RelativePosition removes it.
        /// </summary>
        private int statementStart;

        private char quoteChar;

        /// <summary>
        /// Tokens before the cursor; after Initialize they run backwards, with index 0 nearest the
        /// cursor and higher indexes earlier in the text.
        /// </summary>
        private readonly List<SqlToken> tokensBefore = new List<SqlToken>();

        /// <summary>
        /// Each side is scanned over at most this many characters nearest the cursor: the last 4096
        /// before it and the first 4096 after it.
        /// </summary>
        private const int MaxScanLength = 4096;

        private string textAfter;

        private string textBefore;

        public SqlTokenizer(string text, int position)
        {
            Initialize(text, position, '"');
        }

        public SqlTokenizer(string text, int position, char quote)
        {
            Initialize(text, position, quote);
        }

        /// <summary>
        /// Tokenizes the whole string from offset 0, so every token lands in tokensAfter. The first
        /// pass only notes whether any token equals StringTable.GetString162(), ignoring case. The
        /// second pass returns on the first token in text order whose kind is checked, so text
        /// order decides and check order does not: a Set before a Select yields Update. Select
        /// yields Other when the marker was seen and Simple otherwise; no match gives Unknown.
        /// </summary>
        public static StatementKind DetectStatementKind(string sql, bool removeComments = true)
        {
            if (removeComments)
            {
                sql = new TextNormalizer().RemoveComments(sql, false);
            }

            SqlTokenizer tokenizer = new SqlTokenizer(sql, 0);
            bool hasMarker = false;
            foreach (SqlToken token in tokenizer.tokensAfter)
            {
                if (token.Text.Equals(StringTable.GetString162(), StringComparison.InvariantCultureIgnoreCase))
                {
                    hasMarker = true;
                }
            }

            foreach (SqlToken token in tokenizer.tokensAfter)
            {
                if (token.Kind == SqlToken.TokenKind.Select)
                {
                    return hasMarker ? StatementKind.Other : StatementKind.Simple;
                }

                if (token.Kind == SqlToken.TokenKind.Into)
                {
                    return StatementKind.Insert;
                }

                if (token.Kind == SqlToken.TokenKind.Set)
                {
                    return StatementKind.Update;
                }

                if (token.Kind == SqlToken.TokenKind.Values)
                {
                    return StatementKind.Delete;
                }

                if (token.Kind == SqlToken.TokenKind.Limit)
                {
                    return StatementKind.Create;
                }

                if (token.Kind == SqlToken.TokenKind.Top)
                {
                    return StatementKind.Alter;
                }

                if (token.Kind == SqlToken.TokenKind.Create)
                {
                    return StatementKind.Drop;
                }

                if (token.Kind == SqlToken.TokenKind.Table)
                {
                    return StatementKind.Truncate;
                }

                if (token.Kind == SqlToken.TokenKind.Alter)
                {
                    return StatementKind.Merge;
                }

                if (token.Kind == SqlToken.TokenKind.Index)
                {
                    return StatementKind.Grant;
                }

                if (token.Kind == SqlToken.TokenKind.Union)
                {
                    return StatementKind.Revoke;
                }
            }

            return StatementKind.Unknown;
        }

        /// <summary>
        /// Looks only before the cursor and, unlike DetectStatementKind, uses a fixed priority: any
        /// Into before the cursor gives Insert even if a Set or Select is nearer, then Set, Values
        /// and Select in that order.
        /// </summary>
        public StatementKind CurrentStatementKind()
        {
            int index;
            if (FindToken(SqlToken.TokenKind.Into, true, out index) != null)
            {
                return StatementKind.Insert;
            }

            if (FindToken(SqlToken.TokenKind.Set, true, out index) != null)
            {
                return StatementKind.Update;
            }

            if (FindToken(SqlToken.TokenKind.Values, true, out index) != null)
            {
                return StatementKind.Delete;
            }

            return FindToken(SqlToken.TokenKind.Select, true, out index) != null ? StatementKind.Simple : StatementKind.Unknown;
        }

        private void ReverseTokensBefore()
        {
            for (int back = tokensBefore.Count - 1, front = 0; front < tokensBefore.Count / 2; front++, back--)
            {
                SqlToken swap = tokensBefore[front];
                tokensBefore[front] = tokensBefore[back];
                tokensBefore[back] = swap;
            }
        }

        private int RelativePosition(SqlToken token)
        {
            return token.Position - statementStart;
        }

        /// <summary>
        /// Returns the first token that IsSignificant accepts and that is not whitespace, which on
        /// the before side is the one nearest the cursor; returns null with index -1 when none
        /// qualifies.
        /// </summary>
        public SqlToken FindSignificantToken(bool before, out int index)
        {
            List<SqlToken> tokens = before ? tokensBefore : tokensAfter;
            for (int i = 0; i < tokens.Count; i++)
            {
                if (!tokens[i].IsSignificant())
                {
                    continue;
                }

                if (tokens[i].Kind == SqlToken.TokenKind.Whitespace)
                {
                    continue;
                }

                index = i;
                return tokens[i];
            }

            index = -1;
            return null;
        }

        /// <summary>
        /// On the before side the first match is the occurrence nearest the cursor; returns null
        /// with index -1 when the kind is absent.
        /// </summary>
        public SqlToken FindToken(SqlToken.TokenKind kind, bool before, out int index)
        {
            List<SqlToken> tokens = before ? tokensBefore : tokensAfter;
            for (int i = 0; i < tokens.Count; i++)
            {
                if (tokens[i].Kind != kind)
                {
                    continue;
                }

                index = i;
                return tokens[i];
            }

            index = -1;
            return null;
        }

        private SqlToken NextSignificantAfter(int start, out int index)
        {
            for (int i = start + 1; i < tokensAfter.Count; i++)
            {
                if (tokensAfter[i].IsSignificant())
                {
                    index = i;
                    return tokensAfter[i];
                }
            }

            index = -1;
            return null;
        }

        /// <summary>
        /// Walks toward index 0; because tokensBefore is reversed, this finds the nearest
        /// significant token that follows the one at start in the text, lying between it and the
        /// cursor.
        /// </summary>
        private SqlToken PreviousSignificantBefore(int start, out int index)
        {
            for (int i = start - 1; i >= 0; i--)
            {
                if (tokensBefore[i].IsSignificant())
                {
                    index = i;
                    return tokensBefore[i];
                }
            }

            index = -1;
            return null;
        }

        public string GetSelectClause()
        {
            return GetClause(SqlToken.TokenKind.Select).Trim();
        }

        public string GetFromClause()
        {
            return GetClause(SqlToken.TokenKind.From).Trim();
        }

        /// <summary>
        /// Works on the reversed before list, so index - 1 is the token just after a keyword in the
        /// text. With only Set found, that token is returned, and a Set at index 0 falls through to
        /// StringTable.GetString43(). With Into, the token after INTO is taken, or the one after
        /// that when it equals StringTable.GetString162().
        /// </summary>
        public string GetTargetTable()
        {
            int intoIndex;
            FindToken(SqlToken.TokenKind.Into, true, out intoIndex);
            int setIndex;
            FindToken(SqlToken.TokenKind.Set, true, out setIndex);
            if (intoIndex == -1 && setIndex == -1)
            {
                return StringTable.GetString43();
            }

            if (intoIndex == -1
                && setIndex > 0)
            {
                return tokensBefore[setIndex - 1].Text;
            }

            if (intoIndex > 1
                && tokensBefore[intoIndex - 1].Text.Equals(StringTable.GetString162(), StringComparison.OrdinalIgnoreCase))
            {
                return tokensBefore[intoIndex - 2].Text;
            }

            if (intoIndex > 0
                && !tokensBefore[intoIndex - 1].Text.Equals(StringTable.GetString162(), StringComparison.OrdinalIgnoreCase))
            {
                return tokensBefore[intoIndex - 1].Text;
            }

            return StringTable.GetString43();
        }

        /// <summary>
        /// Searches before the cursor first and after it only when the keyword is absent there. It
        /// returns the text from the keyword's end to the next significant token's start, or to the
        /// end of that side. Example on the before side with statementStart 0: a keyword at 7 of
        /// length 6 and the next significant token at 20 give textBefore.Substring(13, 7).
        /// </summary>
        private string GetClause(SqlToken.TokenKind kind)
        {
            SqlToken next;
            int start = -1;
            SqlToken keyword;
            int keywordIndex;
            keyword = FindToken(kind, true, out keywordIndex);
            int nextIndex;
            if (keyword != null)
            {
                start = RelativePosition(keyword) + keyword.Text.Length;
                next = PreviousSignificantBefore(keywordIndex, out nextIndex);
                return next == null ? textBefore.Substring(start) : textBefore.Substring(start, RelativePosition(next) - start);
            }

            keyword = FindToken(kind, false, out keywordIndex);
            if (keyword == null)
            {
                return StringTable.GetString43();
            }

            try
            {
                // After-side indexes also subtract cursorOffset: a token at relative 18 with
                // cursorOffset 15 sits at index 3 of textAfter.
                start = RelativePosition(keyword) + keyword.Text.Length - cursorOffset;
                next = NextSignificantAfter(keywordIndex, out nextIndex);
                return next == null ? textAfter.Substring(start) : textAfter.Substring(start, RelativePosition(next) - cursorOffset - start);
            }
            catch (Exception ex)
            {
                // Any exception from these offsets is logged with the kind, keyword and start, and
                // StringTable.GetString43() is returned.
                Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.GetString163() + kind + StringTable.GetString164() + keyword + StringTable.GetString165() + start + StringTable.GetString161() + ex.Message);
                return StringTable.GetString43();
            }
        }

        public string GetWhereClause()
        {
            return GetClause(SqlToken.TokenKind.Where).Trim();
        }

        /// <summary>
        /// TrimToCurrentStatement must run first because it sets statementStart for the shift below
        /// and for Tokenize; reversing comes last. Example with ';' as the delimiter and WholeLine
        /// off: 'a;select x' with the cursor at 9 gives statementStart 2, cursor 7, textBefore
        /// 'select ' and textAfter 'x'.
        /// </summary>
        private void Initialize(string text, int position, char quote)
        {
            quoteChar = quote;
            text = TrimToCurrentStatement(text, position);
            position -= statementStart;
            if (position > text.Length)
            {
                position = text.Length;
            }

            cursorOffset = position;
            textAfter = position < text.Length ? text.Substring(position) : StringTable.GetString43();
            textBefore = text.Substring(0, position);
            Tokenize(text.Substring(0, position), position, tokensBefore);
            Tokenize(textAfter, position, tokensAfter);
            ReverseTokensBefore();
        }

        /// <summary>
        /// Prints text, kind and absolute position for each token: the before side nearest-first,
        /// then a separator line, then the after side.
        /// </summary>
        public void Dump()
        {
            foreach (SqlToken token in tokensBefore)
            {
                Console.WriteLine(token.Text + StringTable.GetString83() + token.Kind + StringTable.GetString83() + token.Position);
            }

            Console.WriteLine(StringTable.GetString166());
            foreach (SqlToken token in tokensAfter)
            {
                Console.WriteLine(token.Text + StringTable.GetString83() + token.Kind + StringTable.GetString83() + token.Position);
            }
        }

        /// <summary>
        /// Unquoted runs end at spaces, commas, parentheses, '*', comparison signs, brackets,
        /// braces, tabs and line breaks, and these separators are dropped. A quote opens a quoted
        /// run in which separators are kept and the quotes stay in the token. Text just before the
        /// opening quote and after the closing one joins the same token until the next separator.
        /// Each token records its absolute start offset, and only tokens that HasText accepts are
        /// added.
        /// </summary>
        private void Tokenize(string text, int position, ICollection<SqlToken> tokens)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            // Before-side offsets start at the statement start and after-side ones at the cursor;
            // statementStart is added below.
            int baseOffset = ReferenceEquals(tokens, tokensBefore) ? 0 : position;
            int fullLength = text.Length;
            // baseOffset follows the kept window so positions still refer to the full text: a
            // 5000-character before side keeps characters 904 to 4999 with baseOffset 904.
            if (text.Length > MaxScanLength)
            {
                if (ReferenceEquals(tokens, tokensBefore))
                {
                    text = text.Substring(text.Length - MaxScanLength);
                    baseOffset = fullLength - text.Length;
                }
                else
                {
                    text = text.Substring(0, MaxScanLength);
                    baseOffset = position;
                }
            }

            baseOffset += statementStart;
            // 1 means inside an unquoted run and 3 inside a quoted one; each quote toggles between
            // them.
            int state = 1;
            StringBuilder current = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                char ch = text[i];
                if (ch == quoteChar)
                {
                    if (state == 2)
                    {
                        SqlToken token = new SqlToken(current.ToString(), baseOffset + i - current.Length);
                        if (token.HasText())
                        {
                            tokens.Add(token);
                        }

                        current.Length = 0;
                        state = 3;
                    }
                    else
                    {
                        state = state == 3 ? 1 : 3;
                    }

                    current.Append(text[i]);
                    continue;
                }

                switch (ch)
                {
                    case ' ':
                    case ',':
                    case '(':
                    case ')':
                    case '*':
                    case '<':
                    case '=':
                    case '>':
                    case '[':
                    case ']':
                    case '{':
                    case '}':
                    case '\n':
                    case '\r':
                    case '\t':
                        if (state == 1)
                        {
                            SqlToken word = new SqlToken(current.ToString(), baseOffset + i - current.Length);
                            if (word.HasText())
                            {
                                tokens.Add(word);
                            }

                            current.Length = 0;
                        }
                        else if (state == 3)
                        {
                            current.Append(ch);
                        }
                        else
                        {
                            state = 2;
                        }

                        continue;
                    // These share one quote state with quoteChar, so any of them closes a run
                    // opened by another.
                    case '\'':
                    case '"':
                        if (state == 2)
                        {
                            SqlToken quoted = new SqlToken(current.ToString(), baseOffset + i - current.Length);
                            if (quoted.HasText())
                            {
                                tokens.Add(quoted);
                            }

                            current.Length = 0;
                            state = 3;
                        }
                        else
                        {
                            state = state == 3 ? 1 : 3;
                        }

                        current.Append(text[i]);
                        continue;
                    default:
                        if (state == 2)
                        {
                            SqlToken pending = new SqlToken(current.ToString(), baseOffset + i - current.Length);
                            if (pending.HasText())
                            {
                                tokens.Add(pending);
                            }

                            current.Length = 0;
                            state = 1;
                        }

                        current.Append(text[i]);
                        continue;
                }
            }

            // A run still open at the end, including an unclosed quoted one, becomes the last
            // token, ending at the text's end.
            if (current.Length <= 0)
            {
                return;
            }

            SqlToken last = new SqlToken(current.ToString(), baseOffset + text.Length - current.Length);
            if (last.HasText())
            {
                tokens.Add(last);
            }
        }

        /// <summary>
        /// Returns the text after the last delimiter before the position, and sets statementStart
        /// to just after that delimiter, or to 0 when none exists.
        /// </summary>
        private string TrimToCurrentStatement(string text, int position)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            // Only text before the cursor is searched, so a delimiter after it never moves the
            // start; the returned text still runs to the input's end.
            string head = position < text.Length ? text.Substring(0, position) : text;
            global::App.Search.SearchOptions options = global::App.Search.AppContext.GetInstance().GetSearchOptions();
            int adjust = 0;
            if (options.WholeLine)
            {
                statementStart = head.LastIndexOf(StringTable.GetString54() + options.Delimiter + StringTable.GetString54(), options.CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
                // The whole-line search pattern has a separator on each side of the delimiter, so
                // the statement begins after both of them.
                adjust = 2 * StringTable.GetString54().Length;
            }
            else
            {
                statementStart = head.LastIndexOf(options.Delimiter, options.CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
            }

            if (statementStart == -1)
            {
                statementStart = 0;
                return text;
            }

            // Example without WholeLine: head 'a;b' with ';' gives LastIndexOf 1, so
            // statementStart becomes 2, just past the delimiter.
            statementStart += options.Delimiter.Length + adjust;
            return text.Substring(statementStart);
        }
    }
}
