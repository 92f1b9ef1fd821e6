using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using App;
using App.Dialogs;
using Localization;

namespace WinSQL.Logic
{
    /// <summary>
    /// Holds the information about the actual database connection 
    /// </summary>
    [Serializable()]
    public class DbConnectionInfo
    {
        /// <summary>
        /// Fields marked XmlElement are written to the cached driver file. XmlIgnore ones, such as
        /// the names and the connected user, are not kept across sessions.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public bool SupportsForeignKeyFunction;

        [System.Xml.Serialization.XmlElement]
        public bool SupportsMoreResultsFunction;

        [System.Xml.Serialization.XmlElement]
        public bool SupportsPrimaryKeyFunction;

        /// <summary>
        /// The name of the database software (i.e. Oracle, SQLServer, DB2, ODBC Data Sourc)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string BackendRdbmsName { get; set; }

        /// <summary>
        /// Indicates whether Catalog is supported or not.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public bool CatalogIsSupported { get; set; }

        /// <summary>
        /// Name of the default catalog
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string CatalogName { get; set; }

        /// <summary>
        /// Character between name of catalog and schema and table
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public string CatalogNameSeparator { get; set; }

        /// <summary>
        /// Catalog terminology: i.e. "catalog", database, "Dictionary", "Vocabulary"
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public string CatalogTerm { get; set; }

        /// <summary>
        /// The user name (authentication id) used to establish the database connection.
        /// Some DBMS support different authentication id. In these cases, 
        /// we return the connected user's authentication id here.
        /// For example, Mimer can connect to a database using DBA, but the current authentication id is set to another schema.
        /// In that case, connectedUserName is "DBA"
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string ConnectedUserName { get; set; }

        /// <summary>
        /// Login timeout in seconds
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public int ConnectionTimeout { get; set; }

        /// <summary>
        /// Version of the DBMS including build/sequence number in the middle, i.e. "09.01.0000" (Informix) or "8.0.3.149" (SQLServer) or "8.2.4.0" (Mimer).
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public string DbmsVersion { get; set; }

        /// <summary>
        /// For example, SQLServer (C:\Program Files\Microsoft SQL Server 2000\MSSQL)
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public string FormattedConnectionName { get; set; }

        [System.Xml.Serialization.XmlElement]
        public int IdentifierCase { get; set; }

        /// <summary>
        /// quote symbol that encloses a delimited identifier (i.e. table name)
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public string IdentifierQuoteChar { get; set; }

        /// <summary>
        /// Informix and Microsoft SQL Server do not support schema/owner whereas other RDBMS do support it.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public bool SchemaIsSupported { get; set; }

        /// <summary>
        /// i.e. "schema", "qualifier", "owner"
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public string SchemaTerm { get; set; }

        [System.Xml.Serialization.XmlElement]
        public int MaxColumnNameLength { get; set; }

        [System.Xml.Serialization.XmlElement]
        public int MaxTableNameLength { get; set; }

        [System.Xml.Serialization.XmlElement]
        public string KeyWords { get; set; }

        [System.Xml.Serialization.XmlElement]
        public bool TransactionsAreSupport { get; set; }

        public int GetRdbmsMajorVer()
        {
            if (string.IsNullOrEmpty(DbmsVersion)) 
                return 0;
            var versionArray = DbmsVersion.Split('.');
            if (versionArray.Length < 1) 
                return 0;
            int val;
            if (int.TryParse(versionArray[0], out val))
                return val;
            return 0;
        }

        public int GetRdbmsMinorVer()
        {
            if (string.IsNullOrEmpty(DbmsVersion)) return 0;
            var versionArray = DbmsVersion.Split('.');
            if (versionArray.Length < 2) return 0;
            int val;
            if (int.TryParse(versionArray[1], out val))
                return val;
            return 0;
        }

        /// <summary>
        /// Built on first use from KeyWords. Changing KeyWords later does not rebuild it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore] 
        System.Collections.Generic.HashSet<string> _keywordHash;

        /// <summary>
        /// Matching ignores case, because both the stored words and the argument are upper-cased. A
        /// null argument throws.
        /// </summary>
        public bool IsKeyword(string oneWord)
        {
            if (_keywordHash == null)
            {
                _keywordHash = new HashSet<string>();
                var itemArray = Serializer.SplitWords(KeyWords);
                foreach (var item in itemArray)
                {
                    _keywordHash.Add(item.ToUpper());
                }
            }
            return _keywordHash.Contains(oneWord.ToUpper());
        }

        public virtual bool ManuallyTypedTableNamesMustLowerCase()
        {
            return false;
        }

        public virtual bool ManuallyTypedTableNamesMustUpperCase()
        {
            return false;
        }

        /// <summary>
        /// The cache file name comes from the backend name. The file is always read back as
        /// OdbcConnectionInfo. Returns null when the file is missing, or logs and returns null when
        /// it cannot be read.
        /// </summary>
        public static DbConnectionInfo ReadFromCache(string backendRdbmsName)
        {
            var file = Path.Combine(Serializer.GetCacheFolder(), backendRdbmsName + StringTable.GetString229());
            if (!File.Exists(file))
                return null;

            var oci = new OdbcConnectionInfo();
            string ex;
            var rt =
                Serializer.DeserializeFromFile(file, oci.GetType(), out ex) as DbConnectionInfo;
            if (rt == null)
            {
                Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.GetString230() + ex);
            }
            return rt;
        }

        /// <summary>
        /// A failed write is only logged. An empty message from the serializer means success.
        /// </summary>
        public static void SaveToCache(DbConnectionInfo candidate)
        {
            var file = Path.Combine(Serializer.GetCacheFolder(), candidate.BackendRdbmsName + StringTable.GetString229());
            var msg = Serializer.SerializeToFile(candidate, file);

            if (string.IsNullOrEmpty(msg)) return;

            Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.GetString231() + msg);
        }
    }
}
