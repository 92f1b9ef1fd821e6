/*
 * Holds capabilities and naming rules reported by a database connection and caches them as XML in
 * the application home directory, one file per backend name. Members marked XmlIgnore, such as the
 * backend name, catalog and user, are left out of the cache, so a loaded object does not carry
 * them. Version parsing and keyword lookup work on the cached strings on demand. The two virtual
 * casing checks return false here and can be overridden.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using App.Core;
using Resources2;

#endregion

namespace WinSQL.Logic {
    [Serializable]
    public class DbConnectionInfo {
        [XmlElement] public bool SupportsForeignKeyFunction;
        [XmlElement] public bool SupportsMoreResultsFunction;
        [XmlElement] public bool SupportsPrimaryKeyFunction;
        [XmlIgnore] public string BackendRdbmsName { set; get; }
        [XmlElement] public bool CatalogIsSupported { set; get; }
        [XmlIgnore] public string CatalogName { set; get; }
        [XmlElement] public string CatalogNameSeparator { set; get; }
        [XmlElement] public string CatalogTerm { set; get; }
        [XmlIgnore] public string ConnectedUserName { set; get; }
        [XmlElement] public int ConnectionTimeout { set; get; }
        [XmlElement] public string DbmsVersion { set; get; }
        [XmlElement] public string FormattedConnectionName { set; get; }
        [XmlElement] public int IdentifierCase { set; get; }
        [XmlElement] public string IdentifierQuoteChar { set; get; }
        [XmlElement] public bool SchemaIsSupported { set; get; }
        [XmlElement] public string SchemaTerm { set; get; }
        [XmlElement] public int MaxColumnNameLength { set; get; }
        [XmlElement] public int MaxTableNameLength { set; get; }
        [XmlElement] public string KeyWords { set; get; }
        [XmlElement] public bool TransactionsAreSupport { set; get; }

        /// <summary>
        /// Built on the first IsKeyword call and never rebuilt, so later changes to KeyWords are
        /// not seen.
        /// </summary>
        [XmlIgnore] private HashSet<string> _keywordHash;

        /// <summary>
        /// Takes the text before the first dot: "12.1.3" gives 12, while an empty version or a
        /// non-numeric first part such as "v12" gives 0.
        /// </summary>
        public int GetRdbmsMajorVer() {
            if (string.IsNullOrEmpty(DbmsVersion)) {
                return 0;
            }
            string[] parts = DbmsVersion.Split('.');
            if (parts.Length < 1) {
                return 0;
            }
            int result;
            return int.TryParse(parts[0], out result) ? result : 0;
        }

        /// <summary>
        /// Takes the second dot-separated part: "12.1.3" gives 1, and "12" gives 0 because there is
        /// no second part.
        /// </summary>
        public int GetRdbmsMinorVer() {
            if (string.IsNullOrEmpty(DbmsVersion)) {
                return 0;
            }
            string[] parts = DbmsVersion.Split('.');
            if (parts.Length < 2) {
                return 0;
            }
            int result;
            return int.TryParse(parts[1], out result) ? result : 0;
        }

        /// <summary>
        /// Compares upper-cased text, so matching ignores case; if KeyWords lists select, then
        /// "Select" matches.
        /// </summary>
        public bool IsKeyword(string oneWord) {
            if (_keywordHash == null) {
                _keywordHash = new HashSet<string>();
                List<string> theKeys = FileHelper.SplitWithString(KeyWords);
                foreach (string theKey in theKeys) {
                    _keywordHash.Add(theKey.ToUpper());
                }
            }
            return _keywordHash.Contains(oneWord.ToUpper());
        }

        public virtual bool ManuallyTypedTableNamesMustLowerCase() {
            return false;
        }

        public virtual bool ManuallyTypedTableNamesMustUpperCase() {
            return false;
        }

        /// <summary>
        /// Replaces /, \, : and | with underscores so the name can be used in a cache file name;
        /// other characters pass through.
        /// </summary>
        public static string FixRdbmsName(string original) {
            if (original == null) {
                return null;
            }
            original = original.Replace('/', '_');
            original = original.Replace('\\', '_');
            original = original.Replace(':', '_');
            original = original.Replace('|', '_');
            return original;
        }

        /// <summary>
        /// Looks for the file named after the fixed backend name. A missing file returns null
        /// without logging, while a file that cannot be read as XML is logged and also returns
        /// null. Deserialization uses the OdbcConnectionInfo type, and the result is cast to this
        /// base type.
        /// </summary>
        public static DbConnectionInfo ReadFromCache(string backendRdbmsName) {
            backendRdbmsName = FixRdbmsName(backendRdbmsName);
            string docPath = Path.Combine(FileHelper.GetApplicationHomeDirectory(), backendRdbmsName + LazyStringTable.CacheFileExtension());
            if (!File.Exists(docPath)) {
                return null;
            }
            // here for OdbcConnectionInfo
            OdbcConnectionInfo info = new OdbcConnectionInfo();
            string errStr;
            DbConnectionInfo result = FileHelper.ReadXml(docPath, info.GetType(), out errStr) as DbConnectionInfo;
            if (result == null) {
                // xml is error
                Logger.Write(Logger.LogLevel.Error2, LazyStringTable.CannotLoadConnectionInfoFromCashe() + errStr);
            }
            return result;
        }

        /// <summary>
        /// Errors are logged, not thrown: WriteXml reports failure as a non-empty string, and any
        /// exception, including one from a null candidate, is caught.
        /// </summary>
        public static void SaveToCache(DbConnectionInfo candidate) {
            try {
                string backendRdbmsName = FixRdbmsName(candidate.BackendRdbmsName);
                string docPath = Path.Combine(FileHelper.GetApplicationHomeDirectory(), backendRdbmsName + LazyStringTable.CacheFileExtension());
                string errStr = FileHelper.WriteXml(candidate, docPath);
                if (string.IsNullOrEmpty(errStr)) {
                    return;
                }
                Logger.Write(Logger.LogLevel.Error2, LazyStringTable.CannotSaveConnectionInfo() + backendRdbmsName + LazyStringTable.MessageSeparator() + errStr);
            } catch (Exception ex) {
                Logger.Write(Logger.LogLevel.Error2, LazyStringTable.UnableToSaveConnectionInfo() + ex.Message);
            }
        }
    }
}
