using System;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Text;
using App.Core;
using App.History;
using Resources2;

namespace App.Connections {
    /// <summary>
    /// Splits the text at the caret into tokens before and after it, and answers questions about
    /// the statement around the caret.
    /// </summary>
    public class SqlTokenizer {
        #region Class Members

        #region String Enumerations

        public enum StatementKind {
            Unknown,

            Other,

            Insert,

            InsertIntoSelect,

            Update,

            UpdateWithJoin,

            Delete,

            DeleteWithJoin,

            Create,

            CreateIfNotExists,

            Alter,

            AlterIfExists,

            CreateWithSelect
        }

        #endregion

        #endregion

        #region Fields

        // maximum length of a text part that is split into tokens
        private const int MaxPartLength = 4096;

        // store all line tokens and token parts separately as were found, including leading delimiters
        private readonly List<SqlToken> nextTokens = new List<SqlToken>();
        /// <summary>
        /// Kept in reverse text order once built, so index 0 is the token closest to the caret.
        /// </summary>
        private readonly List<SqlToken> previousTokens = new List<SqlToken>();

        // position that splits the line text into the part before and the part after it
        private int splitIndex;

        // start index, in the line text, of the text after the command prefix
        private int commandOffset;

        // store quote char used to enclose identifiers or strings
        private char quoteChar;

        private string textAfter;
        private string textBefore;

        #endregion

        #region Constructor and Destructor

        // use default quote char for sytax analysis
        public SqlTokenizer(string q, int pos) {
            Initialize(q, pos, '"');
        }

        // use custom quote char for sytax analysis
        public SqlTokenizer(string q, int pos, char quoteChar) {
            Initialize(q, pos, quoteChar);
        }

        #endregion

        #region Methods

        #region API methods

        /// <summary>
        /// Classifies the whole text: with caret position 0 every token lands in nextTokens.
        /// </summary>
        public static StatementKind ClassifyStatement(string q, bool isTrimChars = true) {
            if (isTrimChars) {
                q = new SqlFormatter().B(q, false);
            }

            // The first pass looks at every token; only then does the second pass stop at the
            // first keyword token.
            var go = new SqlTokenizer(q, 0);

            bool isTransaction = false;
            // A token matching this text anywhere in the statement turns a later Select token into
            // CreateWithSelect instead of Other.
            for (int i = 0; i < go.nextTokens.Count; i++) {
                if (go.nextTokens[i].Text.Equals(LazyStringTable.PZ(), StringComparison.InvariantCultureIgnoreCase)) {
                    isTransaction = true;
                    break;
                }
            }

            // parse until first keyword
            for (int i = 0; i < go.nextTokens.Count; i++) {
                // Tokens are checked in text order, so the earliest matching token decides the
                // kind, whatever follows it.
                if (go.nextTokens[i].Kind == SqlToken.TokenKind.Select) {
                    if (isTransaction) {
                        return StatementKind.CreateWithSelect;
                    }

                    return StatementKind.Other;
                }

                if (go.nextTokens[i].Kind == SqlToken.TokenKind.Into) {
                    return StatementKind.Insert;
                }

                if (go.nextTokens[i].Kind == SqlToken.TokenKind.Set) {
                    return StatementKind.InsertIntoSelect;
                }

                if (go.nextTokens[i].Kind == SqlToken.TokenKind.Values) {
                    return StatementKind.Update;
                }

                if (go.nextTokens[i].Kind == SqlToken.TokenKind.Limit) {
                    return StatementKind.UpdateWithJoin;
                }

                if (go.nextTokens[i].Kind == SqlToken.TokenKind.Top) {
                    return StatementKind.Delete;
                }

                if (go.nextTokens[i].Kind == SqlToken.TokenKind.Create) {
                    return StatementKind.DeleteWithJoin;
                }

                if (go.nextTokens[i].Kind == SqlToken.TokenKind.Table) {
                    return StatementKind.Create;
                }

                if (go.nextTokens[i].Kind == SqlToken.TokenKind.Alter) {
                    return StatementKind.CreateIfNotExists;
                }

                if (go.nextTokens[i].Kind == SqlToken.TokenKind.Index) {
                    return StatementKind.Alter;
                }

                if (go.nextTokens[i].Kind == SqlToken.TokenKind.Union) {
                    return StatementKind.AlterIfExists;
                }
            }

            // Also returned for empty text or text with none of these token kinds.
            return StatementKind.Unknown;
        }

        /// <summary>
        /// Searches only the tokens before the caret, in the order Insert, InsertIntoSelect,
        /// Update, Select. The first kind found wins even if another kind sits closer to the caret.
        /// </summary>
        public StatementKind DetectStatementKind() {
            int pos;
            if (FindTokenOfKind(SqlToken.TokenKind.Into, true, out pos) != null) {
                return StatementKind.Insert;
            }

            if (FindTokenOfKind(SqlToken.TokenKind.Set, true, out pos) != null) {
                return StatementKind.InsertIntoSelect;
            }

            if (FindTokenOfKind(SqlToken.TokenKind.Values, true, out pos) != null) {
                return StatementKind.Update;
            }

            return FindTokenOfKind(SqlToken.TokenKind.Select, true, out pos) == null ? StatementKind.Unknown : StatementKind.Other;
        }

        private void ReversePreviousTokens() {
            // due to parsing from end, results could be reversed
            int start = previousTokens.Count - 1;
            // Swaps pairs from both ends; with an odd count the middle token stays in place.
            for (int i = 0; i < previousTokens.Count / 2; i++, start--) {
                SqlToken t = previousTokens[i];
                previousTokens[i] = previousTokens[start];
                previousTokens[start] = t;
            }
        }

        private int GetRelativeIndex(SqlToken token) {
            // Token positions include commandOffset, so this maps them back onto the stripped text
            // held in textBefore and textAfter.
            return token.Position - commandOffset;
        }

        /// <summary>
        /// Returns the first token that is significant, skipping Whitespace tokens. Backwards means nearest the
        /// caret first.
        /// </summary>
        public SqlToken FindSignificantToken(bool isBackwards, out int pos) {
            List<SqlToken> target = isBackwards ? previousTokens : nextTokens;
            int start = 0;
            while (start < target.Count) {
                if (target[start].IsSignificant()) {
                    // Whitespace tokens count as significant for the other finders but are skipped here.
                    if (target[start].Kind == SqlToken.TokenKind.Whitespace) {
                        ++start;
                        continue;
                    }

                    pos = start;
                    return target[start];
                }

                ++start;
            }

            pos = -1;
            return null;
        }

        /// <summary>
        /// Finds the first token of the kind. For the backwards list this is the occurrence nearest
        /// the caret, not the earliest in the text.
        /// </summary>
        public SqlToken FindTokenOfKind(SqlToken.TokenKind id, bool isBackwards, out int pos) {
            List<SqlToken> target = isBackwards ? previousTokens : nextTokens;
            for (int i = 0; i < target.Count; i++) {
                if (target[i].Kind == id) {
                    pos = i;
                    return target[i];
                }
            }

            pos = -1;
            return null;
        }

        private SqlToken FindNextSignificantToken(int start, out int pos) {
            for (int i = start + 1; i < nextTokens.Count; i++) {
                if (nextTokens[i].IsSignificant()) {
                    pos = i;
                    return nextTokens[i];
                }
            }

            pos = -1;
            return null;
        }

        /// <summary>
        /// In the reversed list a lower index lies later in the text, so this finds the next
        /// significant token toward the caret.
        /// </summary>
        private SqlToken FindPreviousSignificantToken(int start, out int pos) {
            for (int i = start - 1; i >= 0; i--) {
                if (previousTokens[i].IsSignificant()) {
                    pos = i;
                    return previousTokens[i];
                }
            }

            pos = -1;
            return null;
        }

        public string GetNameText() {
            return GetTextAfterToken(SqlToken.TokenKind.Select).Trim();
        }

        public string GetAliasText() {
            return GetTextAfterToken(SqlToken.TokenKind.From).Trim();
        }

        /// <summary>
        /// Owner is the token just before Into, or before Set when there is no Into. If the token
        /// before Into matches PZ, the token before that is used.
        /// </summary>
        public string GetOwnerName() {
            int usePos;
            FindTokenOfKind(SqlToken.TokenKind.Into, true, out usePos);
            int execPos;
            FindTokenOfKind(SqlToken.TokenKind.Set, true, out execPos);

            // Neither token was found before the caret.
            if (usePos == -1 && execPos == -1) {
                return LazyStringTable.E();
            }

            // When Set is at index 0, no token lies in front of it and the owner stays empty.
            if (usePos == -1 && execPos > 0) {
                return previousTokens[execPos - 1].Text;
            }

            if (usePos > 1 && previousTokens[usePos - 1].Text.Equals(LazyStringTable.PZ(), StringComparison.OrdinalIgnoreCase)) {
                return previousTokens[usePos - 2].Text;
            }

            if (usePos > 0 && !previousTokens[usePos - 1].Text.Equals(LazyStringTable.PZ(), StringComparison.OrdinalIgnoreCase)) {
                return previousTokens[usePos - 1].Text;
            }

            return LazyStringTable.E();
        }

        /// <summary>
        /// Returns the raw text between a token of the given kind and the next significant token.
        /// The caret side is searched first, then the text after the caret. Results are empty when
        /// the token is absent.
        /// </summary>
        private string GetTextAfterToken(SqlToken.TokenKind type) {
            SqlToken token;
            int start = -1;

            SqlToken t;
            int pos;
            if ((t = FindTokenOfKind(type, true, out pos)) != null) {
                // Example: a token at relative index 7 with text length 5 gives start 12, just
                // past the token.
                start = GetRelativeIndex(t) + t.Text.Length;
                token = FindPreviousSignificantToken(pos, out int po);
                // Without a later significant token the text runs to the caret.
                return token == null ? textBefore.Substring(start) : textBefore.Substring(start, GetRelativeIndex(token) - start);
            }

            if ((t = FindTokenOfKind(type, false, out pos)) == null) {
                return LazyStringTable.E();
            }

            try {
                // splitIndex is subtracted because textAfter starts at the caret; a token at
                // relative index 20 with length 4 and the caret at 10 gives start 14.
                start = GetRelativeIndex(t) + t.Text.Length - splitIndex;
                token = FindNextSignificantToken(pos, out int temp);
                return token == null ? textAfter.Substring(start) : textAfter.Substring(start, GetRelativeIndex(token) - start);
            } catch (Exception e) {
                // A Substring range error is logged and treated as no text.
                const Logger.LogLevel priority = Logger.LogLevel.Error;

                Logger.A(priority,
                    LazyStringTable.Pz() +
                    type.ToString() +
                    LazyStringTable.pA() +
                    (t == null ? null : t.ToString()) +
                    LazyStringTable.pa() +
                    start +
                    LazyStringTable.Py() +
                    e.Message);
                return LazyStringTable.E();
            }
        }

        public string GetParameterText() {
            return GetTextAfterToken(SqlToken.TokenKind.Where).Trim();
        }

        private void Initialize(string q, int pos, char quoteChar) {
            // OBTAIN LINE TEXT BY STATEMENT - COMMENTS WILL BE REMOVED AND
            // CHECK IS THERE PC COMMAND AND SET PARSING TO MAINTAIN PRODUCT COMPATIBILITY

            this.quoteChar = quoteChar;

            // StripCommandPrefix must run first: it sets commandOffset, which the caret position
            // and all token positions depend on.
            q = StripCommandPrefix(q, pos);
            pos -= commandOffset;
            // A caret beyond the end is clamped, so textBefore is then the whole text and
            // textAfter is empty.
            if (pos > q.Length) {
                pos = q.Length;
            }

            splitIndex = pos;

            textAfter = pos < q.Length ? q.Substring(pos) : LazyStringTable.E();
            textBefore = q.Substring(0, pos);

            // Both lists get the same caret offset; Tokenize uses it only for the part after the
            // caret.
            Tokenize(q.Substring(0, pos), pos, previousTokens);
            Tokenize(textAfter, pos, nextTokens);

            // Must follow tokenizing, since the finders rely on the caret-nearest-first order.
            ReversePreviousTokens();
        }

        public void DumpTokens() {
            for (int i = 0; i < previousTokens.Count; i++) {
                Console.WriteLine(previousTokens[i].Text + LazyStringTable.oN() + previousTokens[i].Kind.ToString() + LazyStringTable.oN() + previousTokens[i].Position.ToString());
            }

            Console.WriteLine(LazyStringTable.pB());
            for (int i = 0; i < nextTokens.Count; i++) {
                Console.WriteLine(nextTokens[i].Text + LazyStringTable.oN() + nextTokens[i].Kind.ToString() + LazyStringTable.oN() + nextTokens[i].Position.ToString());
            }
        }

        /// <summary>
        /// Token positions are absolute in the text passed to the constructor, including any
        /// command prefix removed before.
        /// </summary>
        private void Tokenize(string part, int pos, ICollection<SqlToken> dest) {
            if (string.IsNullOrEmpty(part)) {
                return;
            }

            // avoid IndexOutOfRange overflow
            int start = previousTokens == dest ? 0 : pos;

            int len = part.Length;
            // Only the MaxPartLength characters nearest the caret are tokenized. Example: 5000
            // characters before the caret keep the last 4096, starting at 904.
            if (part.Length > MaxPartLength) {
                if (previousTokens == dest) {
                    part = part.Substring(part.Length - MaxPartLength);
                    start = len - part.Length;
                }
                else {
                    part = part.Substring(0, MaxPartLength);
                    start = pos;
                }
            }

            // Shifts positions back onto the text as it was before the command prefix was removed.
            start += commandOffset;

            // word chars are variable name, proc name etc
            const int WORD = 1;

            // special chars are: ()*=<>[],
            const int SPECIAL = 2;

            // string chars are 'string'
            const int STRING = 3;

            // The state starts as a word, so leading delimiters produce no empty token; token.HasText()
            // filters what is kept.
            int type = WORD;
            StringBuilder temp = new StringBuilder();

            // EXAMPLE
            // 12345678901234567890............
            // create table [table_name](
            // ^^^^^^ ^^^^^ ^^^^^^^^^^^^^.....

            // split string parts into identifiers resembling RelatiOnal and nonRelatIOnal chars

            for (int i = 0; i < part.Length; i++) {
                char c = part[i];
                // Checked before the switch, so a custom quote char takes precedence over the
                // fixed quote cases below.
                if (c == quoteChar) {
                    if (type == SPECIAL) {
                        SqlToken token = new SqlToken(temp.ToString(), start + (i - temp.Length));
                        if (token.HasText()) {
                            dest.Add(token);
                        }

                        temp.Length = 0;
                        type = STRING;
                    }
                    else {
                        // A quote toggles string mode. The closing quote stays in the token and
                        // the state returns to word.
                        type = type == STRING ? WORD : STRING;
                    }

                    temp.Append(part[i]);
                    continue;
                }

                switch (c) {
                    case '\t':
                    case '\n':
                    case '\r':
                    case ' ':
                    case '(':
                    case ')':
                    case '*':
                    case ',':
                    case '<':
                    case '=':
                    case '>':
                    case '[':
                    case ']':
                    case '{':
                    case '}':
                        // Inside a string these delimiters are kept; outside they end the current
                        // word.
                        if (type == WORD) {
                            SqlToken token = new SqlToken(temp.ToString(), start + (i - temp.Length));
                            if (token.HasText()) {
                                dest.Add(token);
                            }

                            temp.Length = 0;
                        }
                        else if (type == STRING) {
                            temp.Append(c);
                        }
                        else {
                            // In special mode the delimiter is dropped and the state stays
                            // special.
                            type = SPECIAL;
                        }

                        break;

                    case '"':
                    case '\'':
                        if (type == SPECIAL) {
                            SqlToken token = new SqlToken(temp.ToString(), start + (i - temp.Length));
                            if (token.HasText()) {
                                dest.Add(token);
                            }

                            temp.Length = 0;
                            type = STRING;
                        }
                        else {
                            type = type == STRING ? WORD : STRING;
                        }

                        temp.Append(part[i]); // append special chars
                        break;

                    default:
                        if (type == SPECIAL) {
                            SqlToken token = new SqlToken(temp.ToString(), start + (i - temp.Length));
                            if (token.HasText()) {
                                dest.Add(token);
                            }

                            temp.Length = 0;
                            type = WORD;
                        }

                        temp.Append(part[i]);
                        break;
                }
            }

            // Flushes the last token when the part ends without a delimiter, such as an unclosed
            // string.
            if (temp.Length > 0) {
                SqlToken token = new SqlToken(temp.ToString(), start + (part.Length - temp.Length));
                if (token.HasText()) {
                    dest.Add(token);
                }
            }
        }

        /// <summary>
        /// Removes everything up to the last command prefix before the caret and records where the
        /// text after it starts. Empty or null text keeps commandOffset at 0.
        /// </summary>
        private string StripCommandPrefix(string q, int pos) {
            if (string.IsNullOrEmpty(q)) {
                return q;
            }

            // bound line text with current caret position
            string q2 = pos < q.Length ? q.Substring(0, pos) : q;

            DialectInfo cqUserSettings = AppSettings.A().c();
            int prefix = 0;
            if (cqUserSettings.IsCached) {
                commandOffset = q2.LastIndexOf(LazyStringTable.j() + cqUserSettings.Text + LazyStringTable.j(),
                    cqUserSettings.PreserveCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
                // The wrapped pattern has a separator on each side of Text, so the command begins
                // after both of them.
                prefix = 2 * LazyStringTable.j().Length;
            }
            else {
                commandOffset = q2.LastIndexOf(cqUserSettings.Text,
                    cqUserSettings.PreserveCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
            }

            // No prefix before the caret: text and positions stay unchanged.
            if (commandOffset == -1) {
                // no PC code
                commandOffset = 0;
                return q;
            }

            // PC CODE - REMOVE
            commandOffset += cqUserSettings.Text.Length + prefix;
            return q.Substring(commandOffset);
        }

        #endregion

        #endregion
    }
}
