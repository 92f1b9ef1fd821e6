using System;
using Localization;

namespace App.Connections
{
    /// <summary>
    /// One word from the tokenizer, with its absolute position in the full script text and a kind
    /// looked up from its text, ignoring case.
    /// </summary>
    public class SqlToken
    {
        /// <summary>
        /// Set once by the constructor. Assigning Text later does not reclassify the token.
        /// </summary>
        public TokenKind Kind;

        public SqlToken(string text, int position)
        {
            Text = text;
            Position = position;
            // text must not be null, because Classify calls Equals on it.
            Classify(text);
        }

        public string Text { get; set; }

        public int Position { get; set; }

        /// <summary>
        /// Checks run top to bottom and the first match wins, so if two table strings were equal
        /// the earlier kind would be taken. A match needs the whole text, ignoring case; a prefix
        /// does not match.
        /// </summary>
        private void Classify(string text)
        {
            if (text.Equals(StringTable.GetString167(), StringComparison.OrdinalIgnoreCase))
            {
                Kind = TokenKind.Select;
            }
            else if (text.Equals(StringTable.GetString168(), StringComparison.OrdinalIgnoreCase))
            {
                Kind = TokenKind.From;
            }
            else if (text.Equals(StringTable.GetString169(), StringComparison.OrdinalIgnoreCase))
            {
                Kind = TokenKind.Where;
            }
            else if (text.Equals(StringTable.GetString170(), StringComparison.OrdinalIgnoreCase))
            {
                Kind = TokenKind.OrderBy;
            }
            else if (text.Equals(StringTable.GetString171(), StringComparison.OrdinalIgnoreCase))
            {
                Kind = TokenKind.Whitespace;
            }
            else if (text.Equals(StringTable.GetString172(), StringComparison.OrdinalIgnoreCase))
            {
                Kind = TokenKind.Having;
            }
            else if (text.Equals(StringTable.GetString173(), StringComparison.OrdinalIgnoreCase))
            {
                Kind = TokenKind.Into;
            }
            else if (text.Equals(StringTable.GetString174(), StringComparison.OrdinalIgnoreCase))
            {
                Kind = TokenKind.Values;
            }
            else if (text.Equals(StringTable.GetString175(), StringComparison.OrdinalIgnoreCase))
            {
                Kind = TokenKind.Set;
            }
            else if (text.Equals(StringTable.GetString176(), StringComparison.OrdinalIgnoreCase))
            {
                Kind = TokenKind.Literal;
            }
            else if (text.Equals(StringTable.GetString177(), StringComparison.OrdinalIgnoreCase))
            {
                Kind = TokenKind.Union;
            }
            else if (text.Equals(StringTable.GetString178(), StringComparison.OrdinalIgnoreCase))
            {
                Kind = TokenKind.Limit;
            }
            else if (text.Equals(StringTable.GetString179(), StringComparison.OrdinalIgnoreCase))
            {
                Kind = TokenKind.GroupBy;
            }
            else if (text.Equals(StringTable.GetString180(), StringComparison.OrdinalIgnoreCase))
            {
                Kind = TokenKind.Distinct;
            }
            else if (text.Equals(StringTable.GetString181(), StringComparison.OrdinalIgnoreCase))
            {
                Kind = TokenKind.Join;
            }
            else if (text.Equals(StringTable.GetString182(), StringComparison.OrdinalIgnoreCase))
            {
                Kind = TokenKind.Top;
            }
            else if (text.Equals(StringTable.GetString183(), StringComparison.OrdinalIgnoreCase))
            {
                Kind = TokenKind.Create;
            }
            else if (text.Equals(StringTable.GetString184(), StringComparison.OrdinalIgnoreCase))
            {
                Kind = TokenKind.Table;
            }
            else if (text.Equals(StringTable.GetString185(), StringComparison.OrdinalIgnoreCase))
            {
                Kind = TokenKind.Alter;
            }
            else if (text.Equals(StringTable.GetString186(), StringComparison.OrdinalIgnoreCase))
            {
                Kind = TokenKind.Index;
            }
            else if (text.Equals(StringTable.GetString187(), StringComparison.OrdinalIgnoreCase))
            {
                // Two separate table entries both map to Identifier.
                Kind = TokenKind.Identifier;
            }
            else if (text.Equals(StringTable.GetString188(), StringComparison.OrdinalIgnoreCase))
            {
                Kind = TokenKind.Identifier;
            }
            else
            {
                // Any text not in the table falls through to Unknown, which IsSignificant
                // excludes.
                Kind = TokenKind.Unknown;
            }
        }

        public bool HasText()
        {
            // Null and empty both count as having no text.
            return !string.IsNullOrEmpty(Text);
        }

        /// <summary>
        /// Significant kinds are the ones that can end a clause in GetClause; Identifier, Top,
        /// Create, Table, Alter, Index and Unknown are not among them.
        /// </summary>
        public bool IsSignificant()
        {
            // This lists exactly the enum members from Select through Literal. A new kind added in
            // that range must also be added here, or it will not count as significant.
            return Kind == TokenKind.Union
                || Kind == TokenKind.Whitespace
                || Kind == TokenKind.Limit
                || Kind == TokenKind.Values
                || Kind == TokenKind.From
                || Kind == TokenKind.Join
                || Kind == TokenKind.Having
                || Kind == TokenKind.Into
                || Kind == TokenKind.OrderBy
                || Kind == TokenKind.Select
                || Kind == TokenKind.Distinct
                || Kind == TokenKind.GroupBy
                || Kind == TokenKind.Set
                || Kind == TokenKind.Where
                || Kind == TokenKind.Literal;
        }

        /// <summary>
        /// Unknown is first, so it is also the value Kind holds before Classify assigns one.
        /// </summary>
        public enum TokenKind
        {
            Unknown,
            Identifier,
            Select,
            From,
            Where,
            OrderBy,
            Join,
            Whitespace,
            Having,
            Into,
            Values,
            Set,
            Union,
            Limit,
            GroupBy,
            Distinct,
            Literal,
            Top,
            Create,
            Table,
            Alter,
            Index
        }
    }
}
