/*
 * Keeps a SQL script both as given and as the result of passing it through Serializer.a once per
 * parameter, with the parameter's prefixed name and its value. The public fields and the
 * Serializable attribute let it be stored and reloaded, and CopyFrom overwrites both forms from
 * another bundle.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using App.Sessions;
using App.Dialogs;
using App.Search;
using Localization;

namespace WinSQL.Logic
{
    [Serializable]
    public class QueryBundle
    {
        public string OriginalScript;
        //SQL with markups-->SQL without markups
        public string ScriptWithoutParams;
        //Default empty construction just for Xml/file serialization
        public QueryBundle()
        {
        }

        public QueryBundle(String originalScript, List<QueryParam> paramHolders = null)
        {
            this.OriginalScript = originalScript;
            this.ScriptWithoutParams = originalScript;
            if (paramHolders != null)
            {
                // Sorting a new list leaves the caller's list in its original order.
                List<QueryParam> sorted = new List<QueryParam>();
                sorted.AddRange(paramHolders);
                try
                {
                    // Longest names go first, so "idx" reaches Serializer.a before "id". If the
                    // comparison throws, the exception is swallowed and the loop below still runs.
                    sorted.Sort((first, second) => second.Name.Length.CompareTo(first.Name.Length));
                }
                catch (Exception)
                {
                }
                string prefix = AppContext.A().b().C();
                // The prefix loses its first character when it starts with the
                // StringTable.GetString147() text. In that same case, QueryParam strips one
                // character fewer from a matched name.
                if (prefix.StartsWith(StringTable.GetString147()))
                {
                    prefix = prefix.Substring(1);
                }
                foreach (QueryParam param in sorted)
                {
                    this.ScriptWithoutParams = Serializer.a(this.ScriptWithoutParams, prefix + param.Name, param.Value);
                }
            }
        }

        public void CopyFrom(QueryBundle another)
        {
            // A null source sets both scripts to the StringTable.GetString43() text instead of
            // throwing.
            if (another == null)
            {
                this.OriginalScript = StringTable.GetString43();
                this.ScriptWithoutParams = StringTable.GetString43();
            }
            else
            {
                this.OriginalScript = another.OriginalScript;
                this.ScriptWithoutParams = another.ScriptWithoutParams;
            }
        }
    }
}
