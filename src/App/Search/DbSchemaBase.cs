/*
 * Provides the DBMS-independent half of a catalog. Subclasses supply connection, metadata lookup
 * and cursor-style result access through the abstract members, and the methods here combine them
 * into catalog opening, identifier quoting, type matching, DDL and SELECT generation,
 * table-definition loading with a schema cache, and script execution with text output. OpenCatalog
 * must run first: it loads the static reserved-word set used by IsReserved and Escape, connects,
 * registers per-backend type options and installs a new SchemaCache. Results are read the same way
 * throughout: execute, take the column count from GetIdentifier, read columns by 1-based number
 * with GetColumn, call GetSnapshot until it is not acceptable, then call GetDefaultView. Text
 * output goes only to the configured output file through WriteOutput, and is dropped when none is
 * set.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using App;
using App.Dialogs;
using App.Sessions;
using Localization;
using WinSQL.Logic;

namespace App.Search
{
    /// <summary>
    /// Nothing in this class sets IsConnected2 or TypeInfos. OpenCatalog's setup and Validate only
    /// proceed while IsConnected2 is true, and the name-and-code ResolveType returns null while
    /// TypeInfos is null.
    /// </summary>
    public abstract class DbSchemaBase : ICatalog
    {
        public const string NullToken = "$$NULL";

        // The C# equivalent of a map that contains all the reserved keywords. 
        protected static HashSet<string> ReservedWords;

        #region Protected fields
        /// <summary>
        /// Connection parameters used by this task.
        /// </summary>
        protected ConnParamHolder ConnParams;

        // The list of known Datatypes for this DBMS.
        protected List<ColumnDefinition> TypeInfos;

        // Set by SetDirty and cleared by Refresh.
        protected bool BatchMode;

        // Cache for table definitions.
        protected SchemaCache SchemaCache;
        #endregion

        /// <summary>
        /// Initialize this object to make it usable.
        /// </summary>
        public abstract void Initialize();

        public abstract OperationResult GetRoot();

        public abstract OperationResult GetDefault();

        public abstract List<string> ListTables();

        public abstract List<string> ListViews();

        public abstract List<string> ListProcedures();

        /// <summary>
        /// Returns the data type list. OpenCatalog calls it right after connecting, and each
        /// Get*Type helper scans its result in list order without checking for null.
        /// </summary>
        public abstract List<ColumnDefinition> ListEntries();

        /// <summary>
        /// CountRows calls this to load foreign keys, with the two flags chosen from the connection
        /// details.
        /// </summary>
        public abstract void Apply(DbTable table, bool includeImported, bool includeExported);

        public abstract void Apply(DbTable table);

        public abstract List<TypedColumn> Lookup(QualifiedTable table);

        public abstract List<QualifiedTable> Search(string schemaName, string tableName, IFilterMatcher matcher);

        public abstract List<DBColumn> GetColumns(DbTable table);

        public abstract List<WhereClauseBuilder> GetIndexes(DbTable table);

        /// <summary>
        /// Locate takes the first match. CountRows copies the table identity from the first match
        /// and logs when there are several. Both pass null for the catalog name and the matcher.
        /// </summary>
        public abstract List<DbTable> Find(string catalogName, string schemaName, string tableName, string owner, IFilterMatcher matcher);

        /// <summary>
        /// Returns the columns of the current result. PrintResultSet indexes this list from 0 up to
        /// the count it is given.
        /// </summary>
        public abstract List<DBColumn> ColumnsAt(short columnCount);

        public abstract NameValueCollection GetProperties();

        /// <summary>
        /// Returns the ConnectInfo object for this connection.
        /// </summary>
        public abstract DbConnectionInfo GetConnectionInfo();

        public abstract string GetServerName();

        public abstract string Escape(string value);

        public abstract OperationResult GetDefaultView();

        public abstract List<TypedColumn> GetRange(int index, DbTable table);

        /// <summary>
        /// Fetches the next row of the current result. LoadRows and PrintResultSet keep calling it
        /// until its result is not acceptable.
        /// </summary>
        public abstract OperationResult GetSnapshot();

        /// <summary>
        /// Retrieve the value for the specified column.
        /// </summary>
        public abstract DBColumn GetColumn(ushort columnNumber);

        /// <summary>
        /// Reads the current row's value for one column. Callers use IsDefault, IsDirty and Text()
        /// on the returned object to choose the text they write.
        /// </summary>
        public abstract ProfileSettings ToRecord(DBColumn column);

        /// <summary>
        /// TryResolve, Materialize and Validate read this as the column count of a result. Zero or
        /// less is treated as no result columns.
        /// </summary>
        public abstract short GetIdentifier(OperationResult result);

        public abstract QueryBundle GetQuery();

        public abstract bool Probe(out int lineCnt, out string errStr, out string dbStr);

        /// <summary>
        /// LoadRows hands it the full column list once every column description has been read.
        /// </summary>
        public abstract void SetColumns(List<DBColumn> columns);

        /// <summary>
        /// TryResolve calls it with fetchRows false and null columns, to describe a query's result
        /// columns without reading rows.
        /// </summary>
        public abstract OperationResult Populate(string query, List<TypedColumn> columns, bool fetchRows = true);

        public abstract OperationResult Clone();

        /// <summary>
        /// Validate uses this value as the number of rows a statement affected.
        /// </summary>
        public abstract long Checksum(OperationResult result);

        public abstract OperationResult Materialize(IQueryBuilder builder, List<TypedColumn> columns);

        /// <summary>
        /// Runs a statement. Validate and the four-argument Materialize call it before reading the
        /// result.
        /// </summary>
        public abstract OperationResult Materialize(QueryBundle queryBundle);

        /// <summary>
        /// This method executes a given command and stores the results.
        /// </summary>
        public abstract OperationResult RunQuery(QueryBundle queryBundle, bool fetchRows,
            out int totalRows, bool stopOnErrors, QueryCallback callback, Control usrCtrl);

        public abstract OperationResult GetView(bool flag);

        public abstract OperationResult GetTable(string name);

        /// <summary>
        /// OpenCatalog calls this and passes its result back unchanged.
        /// </summary>
        public abstract OperationResult Connect(ConnParamHolder connParams);

        /// <summary>
        /// SetDirty runs this in place of Initialize when verbose is false.
        /// </summary>
        protected abstract void Initialize2();

        /// <summary>
        /// Connect using the given parameters and set up the schema cache.
        /// </summary>
        public OperationResult OpenCatalog(ConnParamHolder connParams)
        {
            // ReservedWords is static, so the keyword file is read once and the set is shared by
            // every instance. IsReserved depends on this having run.
            if (ReservedWords == null)
            {
                LoadReservedWords();
            }

            // The connect result is returned as is, even when the setup below is skipped.
            OperationResult result = Connect(connParams);

            // Setup runs only while IsConnected2 is true. Otherwise SchemaCache and the provider
            // registry are left untouched.
            if (IsConnected2)
            {
                // Its result is not kept here; the type helpers below call ListEntries again for
                // themselves.
                ListEntries();

                DbConnectionInfo connInfo = GetConnectionInfo();
                // Type options are registered once per backend name, so a later catalog for the
                // same backend keeps the first registration.
                if (connInfo != null && !ProviderRegistry.GetInstance().IsRegistered(connInfo.BackendRdbmsName))
                {
                    CatalogOptions options = new CatalogOptions();
                    options.SupportsCatalogs = connInfo.CatalogIsSupported;
                    options.QuoteChar = connInfo.IdentifierQuoteChar;

                    // Each Get*Type helper may return null, and that type name is then left unset
                    // on the options.
                    ColumnDefinition typeDef = GetStringType();
                    if (typeDef != null)
                    {
                        options.StringTypeName = typeDef.TypeName;
                    }

                    typeDef = GetIntegerType();
                    if (typeDef != null)
                    {
                        options.IntegerTypeName = typeDef.TypeName;
                    }

                    typeDef = GetFloatType();
                    if (typeDef != null)
                    {
                        options.FloatTypeName = typeDef.TypeName;
                    }

                    typeDef = GetDateTimeType();
                    if (typeDef != null)
                    {
                        options.DateTimeTypeName = typeDef.TypeName;
                    }

                    ProviderRegistry.GetInstance().Register(connInfo.BackendRdbmsName, options);
                }

                SchemaCache cache = new SchemaCache();
                // With caching off the folder is null. With it on, the DSN or friendly name is
                // passed as the folder value.
                cache.SetCacheFolder(connParams.IsCatalogCachingEnabled() ? connParams.GetDsnOrFriendlyName() : null);
                // A fresh cache replaces any earlier one on every open that reaches this point.
                ApplyOptions(cache);
            }

            return result;
        }

        /// <summary>
        /// Find the table with the given (optionally schema-qualified) name.
        /// </summary>
        public DbTable Locate(string qualifiedName, string owner)
        {
            // Both parts come from the same text. Normalize gives the schema part, or a fixed
            // value when schemas are unsupported. Canonicalize gives the object part, or the whole
            // name.
            string schemaName = Normalize(qualifiedName);
            string tableName = Canonicalize(qualifiedName);

            // An empty schema is turned into null, so Find receives null rather than an empty
            // schema.
            if (schemaName != null && schemaName.Length == 0)
            {
                schemaName = null;
            }

            List<DbTable> tables = Find(null, schemaName, tableName, owner, null);

            // Only the first match is returned and the rest are ignored. Null means nothing was
            // found.
            if (tables != null && tables.Count > 0)
            {
                return tables[0];
            }

            return null;
        }

        /// <summary>
        /// Generates DDL commands for creating the specified table, either from a query
        /// or from the given list of columns.
        /// </summary>
        public bool TryResolve(string tableName, string query, out string ddlString, List<DBColumn> columns)
        {
            #region Preconditions
            // At least one source is needed. With a query, a columns list, if given, receives the
            // described columns. Without a query, the list supplies them.
            if (query == null && columns == null)
            {
                ddlString = StringTable.CachedString1291();
                return false;
            }
            #endregion

            int columnCount;

            if (query == null)
            {
                columnCount = columns.Count;
            }
            else
            {
                // Populate with fetchRows false only describes the query. Its column count is read
                // through GetIdentifier below.
                OperationResult result = Populate(query, null, false);
                if (!result.IsAcceptable(true))
                {
                    ddlString = result.GetDescription();
                    return false;
                }

                columnCount = GetIdentifier(result);
                // A count of zero or less leaves no columns to define and is reported as a
                // failure.
                if (!result.IsAcceptable(true) || columnCount <= 0)
                {
                    ddlString = StringTable.CachedString1292();
                    return false;
                }
            }

            StringBuilder ddl = new StringBuilder();
            ddl.Append(StringTable.GetString301()).Append(tableName).Append(StringTable.GetString268()).Append(Helpers.LineBreak);

            // Columns are numbered from 1 because GetColumn takes 1-based numbers. The list path
            // subtracts 1 to index the list.
            for (ushort i = 1; i <= columnCount; ++i)
            {
                DBColumn column;

                if (query == null)
                {
                    column = columns[i - 1];
                    if (column.ActualDataType != null)
                    {
                        // Re-maps the column's type to one this connection knows. ResolveType
                        // prefers the column's own type name and falls back to its type family.
                        column.ActualDataType = ResolveType(column.ActualDataType.GetTypeFamily(), column.DatatypeName);
                    }
                }
                else
                {
                    // Described columns are appended to the caller's list, so entries already in a
                    // non-empty list stay ahead of them.
                    column = GetColumn(i);
                    if (columns != null)
                    {
                        columns.Add(column);
                    }
                }

                // Include NOT NULL and AUTO_INCREMENT when appropriate.
                ddl.Append(column.GenerateLineForCreateTable(this, column.IsPartOfPk(), true, false));

                if (i == columnCount)
                {
                    ddl.Append(Helpers.LineBreak);
                }
                else
                {
                    ddl.Append(StringTable.GetString130()).Append(Helpers.LineBreak);
                }
            }

            ddl.Append(StringTable.GetString251()).Append(Helpers.LineBreak);

            if (query != null)
            {
                // Called after the query's columns are read, as LoadRows and PrintResultSet do
                // after their fetch loops.
                GetDefaultView();
            }

            ddlString = ddl.ToString();
            return true;
        }

        /// <summary>
        /// Return a new SELECT statement that matches all the columns of the given table.
        /// </summary>
        public string Describe(DbTable table, List<DBColumn> columns, List<bool> skipColumns = null, string aliasName = "")
        {
            // Builds two texts side by side: the SELECT list of quoted column names, and a
            // condition with one fixed fragment per column. Both get the same separator, so their
            // entries stay aligned.
            StringBuilder simpleSelect = new StringBuilder();
            StringBuilder sbSearchCondn = new StringBuilder();
            simpleSelect.Append(StringTable.GetString307()).Append(table.QualifiedName(aliasName)).Append(StringTable.GetString268());
            sbSearchCondn.Append(StringTable.GetString308());

            // Every column name is quoted with the connection's quote character, unlike Escape,
            // which quotes only where needed. GetConnectionInfo is not checked for null here.
            string quoteChar = GetConnectionInfo().IdentifierQuoteChar;

            bool isFirstOne = true;

            // skipColumns is checked only in debug builds. It must be as long as columns, with
            // true marking a column to leave out.
            if (skipColumns != null)
            {
                Debug.Assert(skipColumns.Count == columns.Count);
            }

            for (int i = 0; i < columns.Count; ++i)
            {
                DBColumn column = columns[i];

                if (skipColumns != null && skipColumns[i])
                {
                    continue;
                }

                // isFirstOne holds back the separator until a column has been written, so skipped
                // leading columns leave no stray separator.
                if (!isFirstOne)
                {
                    simpleSelect.Append(StringTable.GetString94());
                    sbSearchCondn.Append(StringTable.GetString94());
                }

                isFirstOne = false;

                simpleSelect.Append(quoteChar).Append(column.ColumnName).Append(quoteChar);

                sbSearchCondn.Append(StringTable.GetString110());
            }

            sbSearchCondn.Append(StringTable.GetString251());

            // The result is the SELECT text, a closing fragment, a line break, then the condition
            // text.
            return string.Concat(simpleSelect, StringTable.GetString251(), Helpers.LineBreak, sbSearchCondn);
        }

        public SchemaCache GetOptions()
        {
            return SchemaCache;
        }

        public ConnParamHolder GetConnectionParams()
        {
            return ConnParams;
        }

        /// <summary>
        /// Return the best matching DataType for a given family.
        /// </summary>
        public ColumnDefinition ResolveType(DataTypeFamily family, string backendTypeName = null)
        {
            // A backend type name is tried first. That lookup matches names before codes, so a
            // known name wins outright.
            if (!string.IsNullOrEmpty(backendTypeName))
            {
                ColumnDefinition tempDTM = ResolveType(backendTypeName, 123456);

                if (tempDTM != null)
                {
                    return tempDTM;
                }
            }

            // Each family tries a fixed sequence of name-and-code pairs and returns the first type
            // found. Because each pair checks all names before any code, an earlier pair's code
            // match beats a later pair's name. For example, if the first pair's name is absent but
            // its code matches entry X, X is returned even when a later pair's name exists.
            if (family == DataTypeFamily.DtfChar)
            {
                ColumnDefinition charDTM = ResolveType(StringTable.CachedString1293(), -9);
                if (charDTM != null)
                    return charDTM;
                charDTM = ResolveType(StringTable.CachedString1294(), 12);
                if (charDTM != null)
                    return charDTM;
                return ResolveType(StringTable.CachedString1295(), 1);
            }
            else if (family == DataTypeFamily.DtfBit)
            {
                return ResolveType(StringTable.CachedString1296(), -7);
            }
            else if (family == DataTypeFamily.DtfBinary)
            {
                ColumnDefinition binaryDTM = ResolveType(StringTable.CachedString1297(), -3);
                if (binaryDTM != null)
                    return binaryDTM;
                return ResolveType(StringTable.CachedString1298(), -2);
            }
            else if (family == DataTypeFamily.DtfBlob)
            {
                ColumnDefinition binaryDTM = ResolveType(StringTable.CachedString1297(), -4);
                if (binaryDTM != null)
                    return binaryDTM;
                binaryDTM = ResolveType(StringTable.CachedString1298(), -3);
                if (binaryDTM != null)
                    return binaryDTM;
                return ResolveType(StringTable.CachedString1298(), -2);
            }
            else if (family == DataTypeFamily.DtfLongVarChar)
            {
                // The long character, CLOB and integer families have no final return of their own.
                // When none of their pairs match, they fall through to the shared fallback at the
                // end.
                ColumnDefinition charDTM = ResolveType(StringTable.CachedString1297(), -10);
                if (charDTM != null)
                    return charDTM;
                charDTM = ResolveType(StringTable.CachedString1298(), -1);
                if (charDTM != null)
                    return charDTM;
            }
            else if (family == DataTypeFamily.DtfClob)
            {
                ColumnDefinition charDTM = ResolveType(StringTable.CachedString1299(), -10);
                if (charDTM != null)
                    return charDTM;
                charDTM = ResolveType(StringTable.CachedString1299(), -1);
                if (charDTM != null)
                    return charDTM;
            }
            else if (family == DataTypeFamily.DtfDateTime)
            {
                ColumnDefinition timestampDTM = ResolveType(StringTable.CachedString1297(), 93);
                if (timestampDTM != null)
                    return timestampDTM;
                timestampDTM = ResolveType(StringTable.CachedString1297(), 11);
                if (timestampDTM != null)
                    return timestampDTM;
                timestampDTM = ResolveType(StringTable.CachedString1297(), 91);
                if (timestampDTM != null)
                    return timestampDTM;
                return ResolveType(StringTable.CachedString1297(), 92);
            }
            else if (family == DataTypeFamily.DtfFloat)
            {
                ColumnDefinition floatDTM = ResolveType(StringTable.CachedString1297(), 6);
                if (floatDTM != null)
                    return floatDTM;
                floatDTM = ResolveType(StringTable.CachedString1297(), 7);
                if (floatDTM != null)
                    return floatDTM;
                floatDTM = ResolveType(StringTable.CachedString1297(), 3);
                if (floatDTM != null)
                    return floatDTM;
                return ResolveType(StringTable.CachedString1297(), 8);
            }
            else if (family == DataTypeFamily.DtfInteger)
            {
                ColumnDefinition intDTM = ResolveType(StringTable.CachedString1297(), 4);
                if (intDTM != null)
                    return intDTM;
                intDTM = ResolveType(StringTable.CachedString1298(), 2);
                if (intDTM != null)
                    return intDTM;
            }

            // This fallback serves families not listed above and the fall-through cases. It still
            // returns null when TypeInfos is null or holds no match.
            return ResolveType(StringTable.CachedString1294(), 12);
        }

        /// <summary>
        /// Quote each part of a dotted identifier where needed.
        /// </summary>
        public string Escape(string identifier, bool forceQuote = false)
        {
            DbConnectionInfo cInfo = GetConnectionInfo();
            // Without connection info a fixed quote character is used, so quoting still works
            // before a connection exists.
            string quoteChar = (cInfo == null) ? StringTable.GetString58() : cInfo.IdentifierQuoteChar;

            // Split the name on periods.
            char[] dot = { '.' };
            // RemoveEmptyEntries drops empty parts, so "a..b" gives the parts a and b, and ".a"
            // gives a. The result is rebuilt from the parts alone.
            string[] nameParts = identifier.Split(dot, StringSplitOptions.RemoveEmptyEntries);

            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < nameParts.Length; ++i)
            {
                if (i > 0)
                {
                    sb.Append(StringTable.GetString276());
                }
                // A part is quoted if it contains a space or a hyphen, if forceQuote is set, or if
                // IsReserved reports it. For "dbo.my-table", only the second part is quoted.
                if (nameParts[i].IndexOf(' ') >= 0 || nameParts[i].IndexOf('-') >= 0 || forceQuote || IsReserved(nameParts[i]))
                {
                    sb.Append(quoteChar).Append(nameParts[i]).Append(quoteChar);
                }
                else
                {
                    sb.Append(nameParts[i]);
                }
            }

            return sb.ToString();
        }

        public string GetVersion()
        {
            return StringTable.GetString248();
        }

        /// <summary>
        /// Returns true if the specified string is a keyword of the underlying DBMS.
        /// </summary>
        public bool IsReserved(string kwToChk)
        {
            #region Preconditions
            // Null or empty input is never treated as a keyword.
            if (string.IsNullOrEmpty(kwToChk))
            {
                return false;
            }
            #endregion

            // Input is upper-cased while the set keeps file entries as read, so only entries
            // stored in upper case can match.
            kwToChk = kwToChk.ToUpper();

            // The connection's own keyword test is consulted only when the shared set has no
            // match, and a null connection info gives false.
            if (ReservedWords.Contains(kwToChk))
            {
                return true;
            }

            DbConnectionInfo connInfo = GetConnectionInfo();

            return ((connInfo == null) ? false : connInfo.IsKeyword(kwToChk));
        }

        public bool IsConnected()
        {
            return BatchMode;
        }

        /// <summary>
        /// Fill in the definition of the given table, using the schema cache where possible.
        /// Returns a set of flags describing what was loaded.
        /// </summary>
        public int CountRows(DbTable table, ConnectionInfo details)
        {
            // Result bits: 1 when the table identity was looked up, 2 columns, 4 key columns, 8
            // foreign keys (loaded or read from cache), 16 when the lookup found nothing. An
            // unparsed table loaded fully from the RDBMS returns 1|2|4|8 = 15.
            int flags = 0;

            // Identity is copied from the first match and IsParsed is set, so later calls skip
            // this lookup.
            if (!table.IsParsed)
            {
                // Query the RDBMS for table information.
                List<DbTable> matches = Find(null, table.SchemaName, table.TableName, table.Owner, null);

                if (matches == null || matches.Count == 0)
                {
                    // Returns at once with only bit 16, and nothing else about the table is
                    // loaded.
                    flags |= 16;
                    return flags;
                }

                if (matches.Count > 1)
                {
                    // Several matches are only logged at trace level, and the first one is still
                    // used.
                    Helpers.WriteLog(Helpers.LogLevel.Trace, StringTable.CachedString1300() + table.SchemaName + StringTable.GetString276() + table.TableName);
                }

                table.Server = matches[0].Server;
                table.SchemaName = matches[0].SchemaName;
                table.TableName = matches[0].TableName;
                table.Owner = matches[0].Owner;
                table.Remarks = matches[0].Remarks;
                table.IsParsed = true;
                flags |= 1;
            }

            // Do we have the data in the cache?
            if (SchemaCache != null && SchemaCache.CheckCacheFile(table.Owner))
            {
                // A usable cache file for the owner skips the live queries. Cache bits 1, 2 and 4
                // become result bits 2, 4 and 8, and the raw cache bits are kept in table.Options.
                int cachedParts = SchemaCache.FillTableSchema(table);
                // A cache result of 0 means nothing was filled, so loading continues from the
                // RDBMS below.
                if (cachedParts > 0)
                {
                    if ((cachedParts & 1) == 1)
                    {
                        flags |= 2;
                    }
                    if ((cachedParts & 2) == 2)
                    {
                        flags |= 4;
                    }
                    if ((cachedParts & 4) == 4)
                    {
                        flags |= 8;
                    }
                    table.MarkColumnFlags();
                    table.Options = cachedParts;
                    return flags;
                }
            }

            // Each part is loaded only while still null, so parts already present are kept and
            // their bits are not set.
            if (table.Columns == null)
            {
                table.LoadColumns(this);
                flags |= 2;
            }

            // For this one owner value only the columns are loaded and saved. Key and foreign-key
            // loading are skipped.
            if (table.Owner.Equals(StringTable.GetString191()))
            {
                if (SchemaCache != null)
                {
                    SchemaCache.SaveTableInfo(table);
                }
                return flags;
            }

            if (table.KeyColumns == null)
            {
                table.LoadKeyColumns(this);
                flags |= 4;
            }

            if (table.ForeignKeys == null)
            {
                bool includeImported = true;
                bool includeExported = true;

                // With details, each direction is turned off when its setting equals a fixed
                // value, compared ignoring case. Without details, only imported keys are loaded.
                if (details != null)
                {
                    if (details.GetValue(StringTable.CachedString1301()).Equals(StringTable.GetString257(), StringComparison.OrdinalIgnoreCase))
                    {
                        includeImported = false;
                    }
                    if (details.GetValue(StringTable.CachedString1302()).Equals(StringTable.GetString257(), StringComparison.OrdinalIgnoreCase))
                    {
                        includeExported = false;
                    }
                }
                else
                {
                    includeImported = true;
                    includeExported = false;
                }

                Apply(table, includeImported, includeExported);
                flags |= 8;
            }

            // MarkColumnFlags runs after all loaded parts, here and on the cache path, and before
            // the table is saved to the cache.
            table.MarkColumnFlags();

            // Every live-load path that gets this far saves the table, so later calls may be
            // served from the cache.
            if (SchemaCache != null)
            {
                SchemaCache.SaveTableInfo(table);
            }

            return flags;
        }

        public void SetDirty(bool verbose)
        {
            // BatchMode stays true until Refresh clears it, and IsConnected reports this flag.
            BatchMode = true;
            if (verbose)
            {
                Initialize();
            }
            else
                Initialize2();
        }

        /// <summary>
        /// Returns the schema part of the given name, or an empty value when schemas are not supported.
        /// </summary>
        public string Normalize(string name)
        {
            // Without connection info or schema support, the fixed value is returned whatever the
            // name. Canonicalize then returns the whole name, so Locate searches by the full text.
            if (GetConnectionInfo() == null)
            {
                return StringTable.GetString43();
            }
            if (!GetConnectionInfo().SchemaIsSupported)
            {
                return StringTable.GetString43();
            }
            return Serializer.GetSchemaPart(name);
        }

        /// <summary>
        /// Returns the object part of the given name when schemas are supported.
        /// </summary>
        public string Canonicalize(string name)
        {
            if (GetConnectionInfo() == null)
            {
                return name;
            }
            if (!GetConnectionInfo().SchemaIsSupported)
            {
                return name;
            }
            return Serializer.GetObjectPart(name);
        }

        public void Refresh()
        {
            BatchMode = false;
        }

        /// <summary>
        /// Run the query and load its rows into the given builder.
        /// </summary>
        public OperationResult Materialize(QueryBundle queryBundle, IQueryBuilder builder, List<DBColumn> columns, int rowLimit = -1)
        {
            // Runs the statement and loads its rows into builder. A failure is logged with the
            // script text and returned unchanged.
            OperationResult result = Materialize(queryBundle);

            if (!result.IsAcceptable(true))
            {
                Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.CachedString1303() + queryBundle.ScriptWithoutParams + StringTable.CachedString1304() + result.Detail);
                return result;
            }

            short columnCount = GetIdentifier(result);

            // No result columns gives status 100 rather than going on to load rows.
            if (columnCount <= 0)
            {
                return new OperationResult { StatusCode = 100, Description = StringTable.CachedString1305() };
            }

            // A rowLimit of zero or less means no limit, because LoadRows only stops on it when it
            // is positive.
            int rowCount = LoadRows(builder, columns, rowLimit, columnCount);

            // The description ends with the number of rows loaded.
            return new OperationResult { StatusCode = 0, Description = StringTable.CachedString1306() + rowCount };
        }

        /// <summary>
        /// Split a script into statements and run each of them. Returns the number of
        /// statements that were blank or ran successfully.
        /// </summary>
        public int Parse(string script, out int statementCount, out string statusMask, bool stopOnError, StringBuilder errors = null)
        {
            // TextFinder splits on the application's current delimiter. statementCount is the
            // number of segments, blank ones included.
            TextFinder finder = new TextFinder();
            StringBuilder mask = new StringBuilder();

            statementCount = finder.Search(script, AppContext.GetInstance().GetDelimiter());

            int handled = 0;

            for (int i = 0; i < statementCount; ++i)
            {
                string statement = finder.GetSegment(i);

                // Substitution runs per statement before the blank check, so a statement that
                // becomes blank after substitution counts as blank.
                if (AppContext.GetInstance().GetSettings().IsSubstitutionEnabled())
                {
                    statement = SettingsProvider.GetInstance().ReplaceVariables(statement, false);
                }

                // Blank statements count as handled but add nothing to the mask, so statusMask has
                // one digit per statement that was run. Segments blank, good, bad give handled 2
                // and mask "10".
                if (string.IsNullOrEmpty(statement.Trim()))
                {
                    handled++;
                }
                else if (Validate(statement, errors))
                {
                    mask.Append(1);
                    handled++;
                }
                else
                {
                    mask.Append(0);

                    // A line break separates one failure's text in errors from the next.
                    if (errors != null)
                    {
                        errors.Append(Helpers.LineBreak);
                    }

                    // Stopping writes a notice and skips the remaining statements. They add no
                    // digit, so the mask can be shorter than statementCount.
                    if (stopOnError)
                    {
                        WriteOutput(StringTable.CachedString1307());
                        break;
                    }
                }
            }

            statusMask = mask.ToString();
            // The output file is closed once after the loop, including after an early stop.
            CloseOutputFile();

            return handled;
        }

        /// <summary>
        /// Run a single statement and report its outcome.
        /// </summary>
        public bool Validate(string queryStr, StringBuilder errors = null)
        {
            // Not being connected is written to the output file but not added to errors.
            if (!IsConnected2)
            {
                WriteOutput(StringTable.CachedString1308());
                return false;
            }

            // Only the first 80 characters are logged, plus a suffix. A 200-character query logs
            // 80 characters and the suffix, while an 80-character one is logged in full.
            string displayQry = queryStr.Length > 80 ? queryStr.Substring(0, 80) + StringTable.CachedString1024() : queryStr;

            // Replace line feeds with spaces to conserve space.
            displayQry = displayQry.Replace('\n', ' ');
            displayQry = displayQry.Replace('\r', ' ');

            ExecutionLog.GetInstance().AppendEntry(displayQry, ExecutionLog.MessageKind.Notice);

            OperationResult execResult = Materialize(new QueryBundle(queryStr, (List<QueryParam>)null));

            // This check passes false while the later ones pass true. Only a failure here is
            // copied to errors and makes the method return false.
            if (!execResult.IsAcceptable(false))
            {
                if (errors != null)
                {
                    errors.Append(execResult.GetDescription());
                }
                return false;
            }

            // Summary messages are kept only when the result is a full success.
            string messages = execResult.IsSuccess() ? execResult.GetSummary() : null;

            // The column count picks the path: 0 reports affected rows, and any other value prints
            // the result set with that many columns.
            short stateCode = GetIdentifier(execResult);

            if (stateCode == 0)
            {
                long rowsAffected = Checksum(execResult);
                if (execResult.IsAcceptable(true))
                {
                    // Three affected rows give "3" followed by a suffix. Zero or fewer give a
                    // fixed message.
                    string info = (rowsAffected > 0) ? rowsAffected + StringTable.CachedString1310() : StringTable.CachedString1309();

                    // If there are messages available, eg. after executing a procedure,
                    // display those messages instead.
                    if (!string.IsNullOrEmpty(messages))
                    {
                        info = execResult.GetSummary();
                    }

                    WriteOutput(info);
                    ExecutionLog.GetInstance().AppendEntry(info, ExecutionLog.MessageKind.Notice);
                }
                else
                {
                    // This case still returns true; only the earlier check returns false.
                    string errMsg = StringTable.CachedString1311() + execResult.GetDescription();
                    WriteOutput(errMsg);
                    ExecutionLog.GetInstance().AppendEntry(errMsg, ExecutionLog.MessageKind.Error);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(messages))
                {
                    WriteOutput(messages);
                    ExecutionLog.GetInstance().AppendEntry(messages, ExecutionLog.MessageKind.Notice);
                }

                PrintResultSet(stateCode);
            }

            return true;
        }

        /// <summary>
        /// Replaces the static set with the lines of a file named in StringTable. Lines are added
        /// as read, without case change, and duplicates collapse in the set.
        /// </summary>
        private void LoadReservedWords()
        {
            ReservedWords = new HashSet<string>();

            string fileName = StringTable.CachedString1312();
            List<string> keywords = Serializer.ReadLines(fileName);

            foreach (var keyword in keywords)
            {
                ReservedWords.Add(keyword);
            }
        }

        /// <summary>
        /// Close the output file, if one is in use.
        /// </summary>
        private void CloseOutputFile()
        {
            #region Preconditions
            if (ConnParams == null)
            {
                return;
            }
            #endregion

            // GetOutputFile(false) is only checked for emptiness. The path from
            // GetOutputFile(true) is used, and its writer is closed by file name without
            // extension.
            if (string.IsNullOrEmpty(ConnParams.GetOutputFile(false)))
            {
                return;
            }

            string curFileOrDevice = ConnParams.GetOutputFile(true);
            LogManager.GetInstance().CloseWriter(Path.GetFileNameWithoutExtension(curFileOrDevice));
        }

        /// <summary>
        /// Returns the known data type with the given name, or else with the given type code.
        /// </summary>
        public ColumnDefinition ResolveType(string typeName, int sqlType)
        {
            // Returns null while TypeInfos is not set.
            if (TypeInfos == null)
            {
                return null;
            }

            // Names are matched across the whole list before any code. With entries A (code 12)
            // and B named typeName, a call with typeName and 12 returns B.
            foreach (ColumnDefinition typeDef in TypeInfos)
            {
                if (typeDef.TypeName.Equals(typeName, StringComparison.OrdinalIgnoreCase))
                {
                    return typeDef;
                }
            }

            // The first entry with the code wins, in list order.
            foreach (ColumnDefinition typeDef in TypeInfos)
            {
                if (typeDef.SqlType == sqlType)
                {
                    return typeDef;
                }
            }

            return null;
        }

        /// <summary>
        /// Each Get*Type helper scans ListEntries in list order for a fixed sequence of codes and
        /// returns the first hit, or null. This order is not the same as the date-time branch of
        /// ResolveType(family), which tries 93 before 11.
        /// </summary>
        public ColumnDefinition GetDateTimeType()
        {
            List<ColumnDefinition> types = ListEntries();

            ColumnDefinition match = types.FirstOrDefault(t => t.SqlType == 11);
            if (match != null)
                return match;
            match = types.FirstOrDefault(t => t.SqlType == 93);
            if (match != null)
                return match;
            match = types.FirstOrDefault(t => t.SqlType == 91);
            if (match != null)
                return match;
            return types.FirstOrDefault(t => t.SqlType == 92);
        }

        public ColumnDefinition GetFloatType()
        {
            List<ColumnDefinition> types = ListEntries();

            ColumnDefinition match = types.FirstOrDefault(t => t.SqlType == 6);
            if (match != null)
                return match;
            match = types.FirstOrDefault(t => t.SqlType == 8);
            if (match != null)
                return match;
            match = types.FirstOrDefault(t => t.SqlType == 3);
            if (match != null)
                return match;
            return types.FirstOrDefault(t => t.SqlType == 7);
        }

        public ColumnDefinition GetIntegerType()
        {
            List<ColumnDefinition> types = ListEntries();

            ColumnDefinition match = types.FirstOrDefault(t => t.SqlType == 4);
            if (match != null)
                return match;
            match = types.FirstOrDefault(t => t.SqlType == 2);
            if (match != null)
                return match;
            return types.FirstOrDefault(t => t.SqlType == 5);
        }

        public ColumnDefinition GetStringType()
        {
            List<ColumnDefinition> types = ListEntries();

            ColumnDefinition match = types.FirstOrDefault(t => t.SqlType == 12);
            if (match != null)
                return match;
            match = types.FirstOrDefault(t => t.SqlType == 1);
            if (match != null)
                return match;
            return types.FirstOrDefault(t => t.SqlType == -9);
        }

        /// <summary>
        /// Fetch the rows of the current result into the given builder.
        /// </summary>
        protected int LoadRows(IQueryBuilder builder, List<DBColumn> columns, int rowLimit, short columnCount)
        {
            // A missing list or builder is created here. A list created here is filled but never
            // reaches the caller.
            if (columns == null)
            {
                columns = new List<DBColumn>(columnCount);
            }

            if (builder == null)
            {
                builder = new GridBuffer(columnCount);
            }

            // Skip and SetColumns run before the loop below adds any column to the list.
            builder.Skip(columnCount);
            builder.SetColumns(columns);

            for (ushort i = 0; i < columnCount; ++i)
            {
                // GetColumn is 1-based, while the builder's width slots are 0-based.
                DBColumn column = GetColumn((ushort)(i + 1));
                columns.Add(column);
                builder.SetWidth(column.ColumnName, i);
            }

            SetColumns(columns);

            int rowCount = 0;

            while (true)
            {
                OperationResult fetchResult = GetSnapshot();
                if (!fetchResult.IsAcceptable(true))
                {
                    break;
                }

                // A positive rowLimit stops the loop once that many rows are stored, and the row
                // fetched by that GetSnapshot call is not inserted. With rowLimit 2, rows 0 and 1
                // are stored and the loop breaks on the third fetch.
                if (rowLimit > 0 && rowCount >= rowLimit)
                {
                    break;
                }

                // The loop also ends when builder.IsEmpty() reports true, checked before every
                // row.
                if (builder.IsEmpty())
                {
                    break;
                }

                for (ushort i = 0; i < columnCount; ++i)
                {
                    ProfileSettings cell = ToRecord(columns[i]);
                    // Default cells are written as the GetVersion text, and all others as their
                    // Text().
                    builder.Insert(i, rowCount, cell.IsDefault ? GetVersion() : cell.Text());
                }

                rowCount++;
            }

            // Called after the fetch loop ends, whatever ended it.
            GetDefaultView();

            return rowCount;
        }

        /// <summary>
        /// Write the current result to the output as a plain-text table.
        /// </summary>
        private void PrintResultSet(short columnCount)
        {
            // Writes a fixed-width text table: one width per column, a header, an underline, one
            // line per fetched row, then a row count.
            List<DBColumn> columns = ColumnsAt(columnCount);
            List<ChangeRecord> layouts = new List<ChangeRecord>(columnCount);
            StringBuilder header = new StringBuilder();
            StringBuilder underline = new StringBuilder();
            int maxWidth = AppContext.GetInstance().GetSettings().GetMaxColumnWidth();

            for (short i = 0; i < columnCount; ++i)
            {
                DBColumn column = columns[i];
                layouts.Add(new ChangeRecord());
                // Each ChangeRecord serves as a layout: isDirty means right-align and
                // modifiedTicks holds the width.
                layouts[i].isDirty = AppContext.GetInstance().GetSettings().IsRightAlignNumbers() && column.IsNumericType();

                // The width starts from the column length: numeric columns get length + 2, binary
                // columns twice the length (2097152 for lengths over 1048576), and others the
                // length itself.
                if (column.IsNumericType())
                {
                    layouts[i].modifiedTicks = column.ColumnLength + 2L;
                }
                else if (column.IsBinaryType())
                {
                    if (column.ColumnLength > 1048576L)
                    {
                        layouts[i].modifiedTicks = 2097152L;
                    }
                    else
                    {
                        layouts[i].modifiedTicks = column.ColumnLength * 2L;
                    }
                }
                else
                {
                    layouts[i].modifiedTicks = column.ColumnLength;
                }

                // The width is then capped at maxWidth, raised to the label length, and raised to
                // at least 4, in that order, so a long label can exceed maxWidth. A numeric column
                // of length 10 labelled AMOUNT gets 12 with maxWidth 30, while a binary column of
                // length 20 gets 40, capped to 30.
                if (layouts[i].modifiedTicks > maxWidth)
                {
                    layouts[i].modifiedTicks = maxWidth;
                }

                if (layouts[i].modifiedTicks < column.ColumnLabel.Length)
                {
                    layouts[i].modifiedTicks = column.ColumnLabel.Length;
                }

                if (layouts[i].modifiedTicks < 4L)
                {
                    layouts[i].modifiedTicks = 4L;
                }

                header.Append(Serializer.PadRight(column.ColumnLabel, (int)layouts[i].modifiedTicks, ' ')).Append(' ');
                // The underline pads a fixed value with '-' to the same width as the header.
                underline.Append(Serializer.PadRight(StringTable.GetString43(), (int)layouts[i].modifiedTicks, '-')).Append(' ');
            }

            WriteOutput(header.ToString());
            WriteOutput(underline.ToString());

            StringBuilder line = new StringBuilder();
            long rowCount = 0L;

            while (true)
            {
                OperationResult fetchResult = GetSnapshot();
                if (!fetchResult.IsAcceptable(true))
                {
                    break;
                }

                for (int i = 0; i < columnCount; ++i)
                {
                    ProfileSettings cell = ToRecord(columns[i]);
                    string cellText;

                    // Cells whose IsDirty is false get one fixed text, default cells another, and
                    // all others are cut to the column width. Padding then fills each cell to that
                    // width, left or right according to the layout flag.
                    if (cell.IsDirty)
                    {
                        if (cell.IsDefault)
                        {
                            cellText = StringTable.GetString271();
                        }
                        else
                        {
                            cellText = cell.Text().Length > layouts[i].modifiedTicks ? cell.Text().Substring(0, (int)layouts[i].modifiedTicks) : cell.Text();
                        }
                    }
                    else
                    {
                        cellText = StringTable.GetString390();
                    }

                    if (layouts[i].isDirty)
                    {
                        line.Append(Serializer.PadLeft(cellText, (int)layouts[i].modifiedTicks, ' ')).Append(StringTable.GetString57());
                    }
                    else
                    {
                        line.Append(Serializer.PadRight(cellText, (int)layouts[i].modifiedTicks, ' ')).Append(StringTable.GetString57());
                    }
                }

                rowCount++;
                WriteOutput(line.ToString());
                // line is reused and cleared after each row.
                line.Length = 0;
            }

            // GetDefaultView follows the fetch loop, as it does in LoadRows.
            GetDefaultView();

            WriteOutput(StringTable.GetString43());
            // The row count goes both to the output file and to the execution log.
            WriteOutput(rowCount + StringTable.CachedString1310());
            ExecutionLog.GetInstance().AppendEntry(rowCount + StringTable.CachedString1310(), ExecutionLog.MessageKind.Notice);
            WriteOutput(StringTable.GetString43());
        }

        /// <summary>
        /// Sets SchemaCache. A null cache turns off cache use in CountRows.
        /// </summary>
        public void ApplyOptions(SchemaCache cache)
        {
            SchemaCache = cache;
        }

        /// <summary>
        /// Honor the output file setting, and output the specified string to the defined
        /// destination.
        /// </summary>
        protected void WriteOutput(string logMessage)
        {
            #region Preconditions
            if (ConnParams == null)
            {
                return;
            }
            #endregion

            // Nothing is written when ConnParams is null or no output file is set. Otherwise each
            // message goes through LogManager to the full output path.
            if (string.IsNullOrEmpty(ConnParams.GetOutputFile(false)))
            {
                return;
            }

            string filePath = ConnParams.GetOutputFile(true);
            LogManager.GetInstance().WriteEntry(filePath, logMessage, StringTable.GetString43(), true, false);
        }

        /// <summary>
        /// OpenCatalog's setup and Validate are gated on this flag, and this class only reads it.
        /// </summary>
        public bool IsConnected2 = false;

        /// <summary>
        /// The default constructor.
        /// </summary>
        protected DbSchemaBase()
        {
        }
    }
}
