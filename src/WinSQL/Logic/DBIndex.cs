/*
 * Holds one index's metadata and builds the SQL to create it, optionally preceded by a drop
 * statement. When export options supply an enabled create-index generator that formats
 * successfully, its template output is used. Otherwise the statement is assembled from fixed text
 * pieces, the connection's identifier quoting and the stored column list. Drop and create parts
 * are joined by a line separator, the batch separator from the query settings, and another line
 * separator.
 */
#region Using directives

using System;
using System.Text;
using App.Connections;
using App.Core;
using App.History;
using Resources2;

#endregion

namespace WinSQL.Logic {
    [Serializable]
    public class DBIndex {
        public bool Ascending;
        public string ColNames;
        public int IsPk;
        public string Name;
        public long NumUniqueValues;
        public int Pages;
        public string QuotedColNames;
        public bool Unique;

        /// <summary>
        /// Tries the plugin path first and falls back to built-in text when the plugin is null,
        /// create generation is missing or disabled, or TryFormatRow fails. In that fallback, any
        /// drop text the plugin produced is discarded and the drop statement is rebuilt.
        /// </summary>
        public string GenerateCreateIndexStatement(Database3 dbConn, TableInfo theTable, ExportOptions plugin, bool includeDropIndex) {
            StringBuilder buf;
            if (plugin != null) {
                string oflyAdds = null;
                if (includeDropIndex) {
                    if (plugin.SqlForDropIndex.IsEnabled) {
                        var ht = new IndexDefinition();
                        ht.Subject = theTable.QuoteQualifiedName(LazyStringTable.BlankValue());
                        ht.Title = Name;
                        ht.Owner = theTable.Catalog;
                        ht.Name = theTable.OwnerName;
                        oflyAdds = plugin.SqlForDropIndex.Generator.BuildColumnValues(ht, null, dbConn.LoadDataTypes(plugin));
                    }
                }
                if (plugin.SqlForCreateIndex != null && plugin.SqlForCreateIndex.IsEnabled) {
                    IndexDefinition ht = new IndexDefinition();
                    ht.Subject = theTable.QuoteQualifiedName(LazyStringTable.BlankValue());
                    ht.Title = Name;
                    ht.Owner = theTable.Catalog;
                    ht.Name = theTable.OwnerName;
                    // The generator output goes through ApplyParams and then TryFormatRow with 1;
                    // only a true result ends the method here.
                    var beforesql = plugin.SqlForCreateIndex.Generator.BuildColumnValues(ht, null, dbConn.LoadDataTypes(plugin));
                    beforesql = SqlFormatter.GetInstance().ApplyParams(null, dbConn, beforesql, null, null);
                    string ens;
                    if (plugin.SqlForCreateIndex.Generator.TryFormatRow(dbConn, beforesql, out ens, 1)) {
                        if (String.IsNullOrEmpty(oflyAdds)) {
                            return (ens);
                        }
                        // Joins the drop text, a line separator, the batch separator, another line
                        // separator, and then the create text.
                        return (oflyAdds + Logger.LineSeparator + AppSettings.GetInstance().GetQuerySettings().BatchSeparator + Logger.LineSeparator + ens);
                    }
                }
            }
            buf = new StringBuilder();
            if (includeDropIndex) {
                buf.Append(LazyStringTable.DropIndexPrefix()).Append(dbConn.QuoteIdentifiers(theTable.QuoteQualifiedName(LazyStringTable.BlankValue()), false))
                    .Append(LazyStringTable.DropIndexOn()).Append(dbConn.QuoteIdentifiers(Name, false))
                    .Append(Logger.LineSeparator).Append(AppSettings.GetInstance().GetQuerySettings().BatchSeparator).Append(Logger.LineSeparator);
            }
            // QuotedColNames is appended as stored, without further quoting.
            buf.Append(LazyStringTable.CreateIndexPrefix()).Append(dbConn.QuoteIdentifiers(Name, false))
                .Append(LazyStringTable.CreateIndexOn()).Append(dbConn.QuoteIdentifiers(theTable.QuoteQualifiedName(LazyStringTable.BlankValue()), false))
                .Append(LazyStringTable.OpenParen()).Append(QuotedColNames).Append(LazyStringTable.CloseParen());
            return (buf.ToString());
        }
    }
}
