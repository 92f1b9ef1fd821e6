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
        /// Returns 1 on a match, else 0. On failure only GX is reset; the other fields keep earlier
        /// values. Gv is the exclusive end: a match at 4 of length 3 gives Gv 7. An invalid pattern
        /// is not caught here.
        /// </summary>
        public int MatchFirst(string query, string regexPattern, ParamMatch paramMatch)
        {
            var match = Regex.Match(query, regexPattern, RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                paramMatch.GX = false;
                return 0;
            }

            paramMatch.Gw = match.Value;
            paramMatch.GW = match.Index;
            paramMatch.Gv = match.Index + match.Length;
            paramMatch.GX = true;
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
                            Gw = match.Value, GW = match.Index, Gv = (match.Index + match.Length), GX = true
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
