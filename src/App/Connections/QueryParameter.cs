using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;

using App.History;
using Resources2;
using WinSQL.Logic;

namespace App.Connections
{
    /// <summary>
    /// A named parameter of a query script, identified by ParamName; it also serves as its own
    /// equality comparer.
    /// </summary>
    public class QueryParameter : IEqualityComparer<QueryParameter>
    {
        public readonly string ParamName;

        [CompilerGenerated]
        private string displayName;

        public DataTypeFamily DataFamily;

        [CompilerGenerated]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string baseName;

        /// <summary>
        /// Initializes a new instance of the <see cref = "QueryParameter" /> class.
        /// </summary>
        /// <param name = "paramName">Name of the param.</param>
        public QueryParameter(string paramName)
        {
            var settings = AppSettings.Instance();
            var paramToken = settings.LoadPreferences().ParamToken;

            var matcher = new RegexMatcher();

            var paramMatch = new ParamMatch();
            // The configured parameter token is used as a regex pattern, matched
            // case-insensitively.
            var matchCount = matcher.MatchFirst(paramName, paramToken, paramMatch);

            // Without a token match the name is kept unchanged.
            if (matchCount == 0)
            {
                ParamName = paramName;
            }
            else
            {
                if (paramToken.StartsWith(LazyStringTable.Pr()))
                {
                    // The token is stripped only when the match starts at index 0 (GW is the match
                    // index). The pattern's length is removed, not the matched text's; with a Pr()
                    // prefix one character fewer is removed, e.g. a 3-character token removes 2.
                    ParamName = paramMatch.Priority == 0 ? paramName.Substring(paramToken.Length - 1) : paramName;
                }
                else
                {
                    ParamName = paramMatch.Priority == 0 ? paramName.Substring(paramToken.Length) : paramName;
                }
            }
        }

        /// <summary>
        /// Gets or sets the display name; the base name is returned when it is empty
        /// </summary>
        public string DisplayName
        {
            // Falls back to BaseName when the display name is null or empty.
            [CompilerGenerated, DebuggerStepThrough] get { return String.IsNullOrEmpty(displayName) ? BaseName : displayName; }

            [CompilerGenerated, DebuggerStepThrough] set { displayName = value; }
        }

        /// <summary>
        /// Gets or sets the base name for this parameter
        /// </summary>
        public string BaseName
        {
            [CompilerGenerated, DebuggerStepThrough] get { return baseName; }

            [CompilerGenerated, DebuggerStepThrough] set { baseName = value; }
        }

        #region Equality members

        /// <summary>
        /// Determines if the two given objects are equal.
        /// </summary>
        /// <param name="x">Left</param>
        /// <param name="y">Right</param>
        /// <returns>True, if left and right equal each other.</returns>
        public bool Equals(QueryParameter x, QueryParameter y)
        {
            if (x == null && y == null)
            {
                return true;
            }

            if (x == null || y == null)
            {
                return false;
            }

            // This comparer ignores case, while the Equals override compares names ordinally with
            // case.
            return x.ParamName.Equals(y.ParamName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns a hash-code for this instance
        /// </summary>
        /// <param name="obj">The object</param>
        /// <returns>A hash-code for this instance.</returns>
        public int GetHashCode(QueryParameter obj)
        {
            return ParamName.GetHashCode();
        }

        public void CopyFrom(QueryParameter other)
        {
            // ParamName is readonly and not copied; the raw display name is copied, not the
            // BaseName fallback.
            DataFamily = other.DataFamily;
            displayName = other.displayName;
            BaseName = other.BaseName;
        }

        public override bool Equals(object obj)
        {
            var other = (obj as QueryParameter);
            if (other != null)
            {
                // Two instances with null names count as equal.
                if (other.ParamName == null && ParamName == null)
                {
                    return true;
                }
                else if (other.ParamName == null || ParamName == null)
                {
                    return false;
                }
                return (other.ParamName.Equals(ParamName));
            }
            return false;
        }

        /// <summary>
        /// Determines whether the specified parameter has the same name as this instance.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns>
        /// 	<c>true</c> if the specified parameter has the same name as this instance; otherwise, <c>false</c>.
        /// </returns>
        protected bool HasSameName(QueryParameter other)
        {
            return string.Equals(ParamName, other.ParamName);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
        /// </returns>
        public override int GetHashCode()
        {
            // ReSharper disable BaseObjectGetHashCodeCallInGetHashCode
            return ParamName != null ? ParamName.GetHashCode() : 0;
            // ReSharper restore BaseObjectGetHashCodeCallInGetHashCode
        }

        #endregion
    }
}
