using System;
using System.Collections.Generic;

using App.Connections;
using App.Core;
using App.History;
using Resources2;

namespace WinSQL.Logic
{
    /// <summary>
    /// Holder of Query data, results of parsing, etc...
    /// </summary>
    [Serializable]
    public class QueryBundle
    {
        /// <summary>
        /// Original query script
        /// </summary>
        public string OriginalScript;

        /// <summary>
        /// Query script with the field parameters replaced by their values.
        /// </summary>
        public string ScriptWithoutParams;

        /// <summary>
        /// Max number of rows returned.
        /// </summary>
        public int MaxRows = -1; //Default: Don't limit

        /// <summary>
        /// Empty constructor needed for deserializing
        /// </summary>
        public QueryBundle()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref = "QueryBundle" /> class.
        /// </summary>
        /// <param name = "originalScript">Original script</param>
        /// <param name = "paramHolders">List of stored parameter objects</param>
        public QueryBundle(string originalScript, List<QueryParameter> paramHolders = null)
        {
            // Both scripts start equal; with no parameters ScriptWithoutParams stays the original
            // script.
            OriginalScript = originalScript;
            ScriptWithoutParams = originalScript;

            if (paramHolders != null)
            {
                // The sort works on a copy, so the caller's list keeps its order.
                var paramHoldersCopy = new List<QueryParameter>();
                paramHoldersCopy.AddRange(paramHolders);

                // Sort the List by the length of the search string.

                try
                {
                    // Longest names first, so a name is replaced before a shorter name that is its
                    // prefix, e.g. "idx" before "id". If the sort throws, the error is dropped and
                    // the copy keeps the caller's order.
                    paramHoldersCopy.Sort((x, y) => y.ParamName.Length.CompareTo(x.ParamName.Length));
                }
                catch (Exception)
                {
                }

                var settings = AppSettings.Instance();
                var paramToken = settings.GetQueryModel().ParamToken;
                // When the token starts with the Pr() string, its first character is dropped
                // before building the search text, as QueryParameter also strips one character
                // less in that case.
                if (paramToken.StartsWith(LazyStringTable.Pr()))
                {
                    paramToken = paramToken.Substring(1);
                }

                foreach (var paramHolder in paramHoldersCopy)
                {
                    // Each replacement runs on the result of the previous one, so order decides
                    // which name wins.
                    ScriptWithoutParams = FileHelper.B(ScriptWithoutParams, paramToken + paramHolder.ParamName, paramHolder.DisplayName);
                }
            }
        }

        /// <summary>
        /// A null source clears both scripts; MaxRows is not copied either way.
        /// </summary>
        public void CopyFrom(QueryBundle another)
        {
            if (another == null)
            {
                OriginalScript = string.Empty;
                ScriptWithoutParams = string.Empty;
            }
            else
            {
                OriginalScript = another.OriginalScript;
                ScriptWithoutParams = another.ScriptWithoutParams;
            }
        }
    }
}
