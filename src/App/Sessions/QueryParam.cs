/*
 * Represents one parameter taken from a SQL script: its name, an optional user value with a
 * default behind it, and a DataTypeFamily for conversion. The constructor removes the configured
 * prefix from the matched text, and Value falls back to DefaultValue. Identity rests on Name
 * alone: the IEqualityComparer Equals ignores case, while the Equals override compares ordinally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using App.Search;
using Localization;

namespace App.Sessions
{
    //Design param, default value before Execute.
    public class QueryParam : IEqualityComparer<QueryParam>
    {
        /// <summary>
        /// User inputed Param Name
        /// </summary>
        public readonly String Name;
        /// <summary>
        /// Param value set by the user
        /// </summary>
        private String paramValue;

        //As to transform from string type into Db type.
        public WinSQL.Logic.DataTypeFamily Family;

        public QueryParam(String text)
        {
            String prefix = AppContext.A().b().C();
            RegexSearch search = new RegexSearch();
            MatchResult match = new MatchResult();
            // When TryMatch returns 0, the whole text is used as the name.
            int found = search.TryMatch(text, prefix, match);
            if (found == 0)
            {
                this.Name = text;
            }
            else
            {
                // Only a match at position 0 is stripped. With a 2-character prefix starting with
                // the GetString147 text, "xyName" becomes "yName"; with any other 2-character
                // prefix it becomes "Name". A match elsewhere keeps the text unchanged.
                if (prefix.StartsWith(StringTable.GetString147()))
                {
                    this.Name = match.StartIndex == 0 ? text.Substring(prefix.Length - 1) : text;
                }
                else
                {
                    this.Name = match.StartIndex == 0 ? text.Substring(prefix.Length) : text;
                }
            }
        }


        public String Value
        {
            // Null and empty user values both fall back: with paramValue "" and DefaultValue "5",
            // Value returns "5".
            get { return String.IsNullOrEmpty(this.paramValue) ? this.DefaultValue : this.paramValue; }
            set { this.paramValue = value; }
        }

        public String DefaultValue { get; set; }

        public Boolean Equals(QueryParam first, QueryParam second)
        {
            if (first == null && second == null) return true;
            if (first == null || second == null) return false;
            return first.Name.Equals(second.Name, StringComparison.OrdinalIgnoreCase);
        }

        public int GetHashCode(QueryParam param)
        {
            return this.Name.GetHashCode();
        }

        /// <summary>
        /// Name is readonly and is not copied, and other must not be null.
        /// </summary>
        public void CopyFrom(QueryParam other)
        {
            this.Family = other.Family;
            this.paramValue = other.paramValue;
            this.DefaultValue = other.DefaultValue;
        }
        public override bool Equals(object obj)
        {
            QueryParam other;
            if ((other = obj as QueryParam) != null)
            {
                if (other.Name == null && this.Name == null) return true;
                if (other.Name == null || this.Name == null) return false;
                return other.Name.Equals(this.Name);
            }
            return false;
        }
        protected bool HasSameName(QueryParam other)
        {
            return String.Equals(this.Name, other.Name);
        }

        public override int GetHashCode()
        {
            // A null Name hashes to 0, which matches Equals treating two null names as equal.
            return this.Name != null ? this.Name.GetHashCode() : 0;
        }
    }
}
