using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using App.Core;
using Resources2;

namespace App.Connections
{
    /// <summary>
    /// Thin wrapper over Regex that reports matches as ParamMatch values.
    /// </summary>
    public class RegexMatcher
    {
        /// <summary>
        /// Returns 1 on a match, else 0. On failure only IsEnabled is reset; the other fields keep earlier
        /// values. Limit is the exclusive end: a match at 4 of length 3 gives Limit 7. An invalid pattern
        /// is not caught here.
        /// </summary>
        public int MatchFirst(string query, string regexPattern, ParamMatch paramMatch)
        {
            var match = Regex.Match(query, regexPattern, RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                paramMatch.IsEnabled = false;
                return 0;
            }

            paramMatch.Label = match.Value;
            paramMatch.Priority = match.Index;
            paramMatch.Limit = match.Index + match.Length;
            paramMatch.IsEnabled = true;
            return 1;
        }

        public List<ParamMatch> MatchAll(string query, string regexPattern)
        {
            try
            {
                // Any failure, such as an invalid pattern, is logged with pattern and query and
                // gives an empty list.
                var matches = Regex.Matches(query, regexPattern, RegexOptions.IgnoreCase);
                // ReSharper disable ConvertToLambdaExpression
                return (from Match match in matches
                        select new ParamMatch()
                        {
                            Label = match.Value, Priority = match.Index, Limit = (match.Index + match.Length), IsEnabled = true
                        }).ToList();
                // ReSharper restore ConvertToLambdaExpression
            }
            catch (Exception ex)
            {
                Logger.A(Logger.LogLevel.Error2, LazyStringTable.Px() + regexPattern + LazyStringTable.PY() + query + LazyStringTable.Py() + ex.Message);
                return new List<ParamMatch>();
            }
        }
    }
}
