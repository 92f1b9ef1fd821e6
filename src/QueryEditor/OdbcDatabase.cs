/*
 * Adapts the application's database interface to ODBC through the OdbcApi wrapper. A process-wide
 * environment handle is allocated once. ConnectWith then allocates a connection handle, connects
 * by DSN or by connection string, and loads the driver's capabilities into an OdbcConnectionInfo
 * that later calls consult. The catalog readers (tables, columns, indexes, keys, procedures, type
 * info) allocate a statement, bind result columns to managed arrays, fetch until SQL_NO_DATA and
 * free the statement. Query execution instead stores its statement in the shared hStmt field,
 * which FetchNextRow, GetCellValue, GetStatusCode, GetRowCount and CloseCursor use, so those calls
 * need a prior execute. Each native return code is wrapped in an ObjectNameFilter that
 * CollectErrorMessages or CollectStateMessages fill with diagnostics.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using WinSQL.Logic;
using WinSQL.Config;
using WinSQL.Properties;
using App.Connections;
using App.Core;
using Dialogs2;
using Controls;
using App.History;
using App.Editing;
using Resources2;

namespace QueryEditor
{
    /// <summary>
    /// ODBC implementation of DatabaseAdapter. Connection, statement and binding state belong to
    /// each instance, but the environment handle and its allocation flag are static, so every
    /// instance in the process shares one environment.
    /// </summary>
    public class OdbcDatabase : DatabaseAdapter
    {
        #region Initializers
        /// <summary>
        /// The shared environment must exist before ConnectWith can allocate a connection handle
        /// from it, so it is ensured here. The adapter's caching mode is also marked as ODBC.
        /// </summary>
        public OdbcDatabase() //Constructor
        {
            AllocateEnvironment();
            CurrentState = App.Connections.AppContext.CachingMode.Odbc;
        }
        #endregion

        #region Constants
        /// <summary>
        /// Standard ODBC return codes as the native calls report them. Code across the class
        /// compares StatusCode against these rather than relying on IsAcceptable alone, because
        /// SQL_NO_DATA and SQL_NEED_DATA need their own handling.
        /// </summary>
        private const short SQL_SUCCESS = 0;
        private const short SQL_SUCCESS_WITH_INFO = 1;
        private const short SQL_STILL_EXECUTING = 2;
        private const short SQL_ERROR = -1;
        private const short SQL_INVALID_HANDLE = -2;
        private const short SQL_NEED_DATA = 99;
        private const short SQL_NO_DATA = 100;
        /// <summary>
        /// Length/indicator values a driver writes in place of a byte count. SQL_NULL_DATA marks a
        /// NULL value. SQL_NO_TOTAL means the remaining length is unknown, which ReadBinaryValue
        /// and ReadTextValue must handle while chunking.
        /// </summary>
        private const int SQL_NULL_DATA = -1;
        private const int SQL_NO_TOTAL = -4;
        /// <summary>
        /// Marker stored in pnParamLen for a parameter whose value comes from a file.
        /// ExecuteStatement binds such a parameter with a 4096-byte buffer length instead of the
        /// marker itself.
        /// </summary>
        private const int FILE_PARAM_LENGTH = -2;

        /// <summary>
        /// Handle types for allocation and diagnostics. CollectErrorMessages and
        /// CollectStateMessages must receive the type that matches the handle they are given, or
        /// the driver reports an invalid handle and no messages are gathered.
        /// </summary>
        private const short SQL_HANDLE_ENV = 1;
        private const short SQL_HANDLE_DBC = 2;
        private const short SQL_HANDLE_STMT = 3;

        /// <summary>
        /// Directions for the driver and data-source enumerations. FIRST restarts the list and NEXT
        /// continues it, so ListDataSourceNames and ListInstalledDrivers always start with FIRST.
        /// </summary>
        private const short SQL_FETCH_NEXT = 1;
        private const short SQL_FETCH_FIRST = 2;

        private const short SQL_COMMIT = 0;
        private const short SQL_ROLLBACK = 1;

        /// <summary>
        /// Diagnostic field identifier that CollectStateMessages asks for, so that only the message
        /// text of each record is read.
        /// </summary>
        private const short SQL_DIAG_MESSAGE_TEXT = 6;

        /// <summary>
        /// Attributes read or set on the connection and environment. SQL_ATTR_ODBC_VERSION is set
        /// to SQL_OV_ODBC3 right after the environment is allocated.
        /// </summary>
        private const int SQL_ATTR_LOGIN_TIMEOUT = 103;
        private const int SQL_ATTR_CURRENT_CATALOG = 109;
        private const int SQL_ATTR_ODBC_VERSION = 200;
        private const int SQL_OV_ODBC3 = 3;

        /// <summary>
        /// SQLGetInfo information types that LoadDriverInfo queries once per connection to fill
        /// OdbcConnectionInfo.
        /// </summary>
        private const short SQL_MAX_CONCURRENT_ACTIVITIES = 1;
        private const short SQL_DRIVER_NAME = 6;
        private const short SQL_DRIVER_VER = 7;
        private const short SQL_DBMS_NAME = 17;
        private const short SQL_DBMS_VER = 18;
        private const short SQL_IDENTIFIER_CASE = 28;
        private const short SQL_IDENTIFIER_QUOTE_CHAR = 29;
        private const short SQL_MAX_COLUMN_NAME_LEN = 30;
        private const short SQL_MAX_TABLE_NAME_LEN = 35;
        private const short SQL_OWNER_TERM = 39;
        private const short SQL_CATALOG_NAME_SEPARATOR = 41;
        private const short SQL_CATALOG_TERM = 42;
        private const short SQL_TXN_CAPABLE = 46;
        private const short SQL_USER_NAME = 47;
        private const short SQL_DRIVER_ODBC_VER = 77;
        private const short SQL_KEYWORDS = 89;
        private const short SQL_NEED_LONG_DATA_LEN = 111;
        private const short SQL_OJ_CAPABILITIES = 115;

        /// <summary>
        /// Function identifiers passed to SupportsFunction. A result of 1 sets the matching
        /// Supports flag, which later gates SQLMoreResults, SQLForeignKeys and SQLPrimaryKeys.
        /// </summary>
        private const short SQL_API_SQLFOREIGNKEYS = 60;
        private const short SQL_API_SQLMORERESULTS = 61;
        private const short SQL_API_SQLPRIMARYKEYS = 65;

        /// <summary>
        /// In SQLStatistics output, a TYPE of SQL_TABLE_STAT marks the table-statistics row.
        /// NO_STAT_TYPE is what ReadIndexes substitutes when TYPE is empty, so that such a row is
        /// treated as an index row and not as table statistics.
        /// </summary>
        private const int SQL_TABLE_STAT = 0;
        private const int NO_STAT_TYPE = 12345;

        /// <summary>
        /// Bit flags. CONNECT_USING_CONNSTR is tested in ConnParamHolder.Options to choose
        /// connection-string connect over DSN connect. The two PARAM_FLAG bits are tested in
        /// parameter Flags to mark file-sourced values and, among those, binary files.
        /// </summary>
        private const int CONNECT_USING_CONNSTR = 8;
        private const int PARAM_FLAG_FILE = 1;
        private const int PARAM_FLAG_BINARY_FILE = 2;
        #endregion

        #region Variables
        /// <summary>
        /// Last value handed to SetAutoCommit. It is false until that is called. ReadColumns reads
        /// it to decide whether to commit after its metadata query.
        /// </summary>
        private bool m_AutoCommit;
        /// <summary>
        /// Single environment handle for the whole process. bEnvAllocated records that allocation
        /// succeeded, so later constructors skip it.
        /// </summary>
        private static nint hEnv;
        private static bool bEnvAllocated;
        /// <summary>
        /// Per-column value and length arrays bound by SetColumns. Each fetch writes the row into
        /// them, and GetCellValue reads them while BindColsSuccess is true.
        /// </summary>
        private int[] pnColLenOrInd;
        private object[] pColBuffer;
        /// <summary>
        /// Created by InitConnectionInfo after a successful connect. Many methods dereference it
        /// directly, so they require ConnectWith to have succeeded first.
        /// </summary>
        private OdbcConnectionInfo m_OdbcConnInfo;
        private nint hDbc;
        /// <summary>
        /// Last bundle passed to ExecuteBundle or ExecuteWithProgress, handed back by
        /// CreateQueryBundle.
        /// </summary>
        private QueryBundle query_bundle;
        /// <summary>
        /// Current execution statement. ExecuteBundle, ExecuteStatement and ExecuteWithProgress
        /// with allocate_hStmt true replace it. Row fetching, cell reads, column description, row
        /// count and cancel all act on it.
        /// </summary>
        private nint hStmt;
        /// <summary>
        /// Parameter lengths and values, indexed by parameter position minus one. ExecuteStatement
        /// sizes them to the parameter count, and FillParameterBuffer fills them before binding and
        /// again before each execution.
        /// </summary>
        private int[] pnParamLen;
        private object[] pParamBuffer;
        /// <summary>
        /// True only when SetColumns bound every result column. Each execute path resets it so
        /// GetCellValue never reads buffers left over from an earlier result set.
        /// </summary>
        private bool BindColsSuccess;
        #endregion

        /// <summary>
        /// Allocates a statement on the connection. On failure it gathers the connection's
        /// diagnostics into the message and throws OdbcException, so callers either get a usable
        /// handle or an exception, never an invalid handle.
        /// </summary>
        private nint AllocateStatement(nint hdbc)
        {
            short lret = OdbcApi.AllocShortHandle(SQL_HANDLE_STMT, hdbc, out nint hstmt);
            ObjectNameFilter res = new ObjectNameFilter(lret);
            if (!OdbcApi.IsSuccess(lret))
            {
                CollectErrorMessages(res, SQL_HANDLE_DBC, hDbc, true);
                throw new OdbcException(LazyStringTable.AllocStatementFailed() + res.DisplayName);
            }
            return hstmt;
        }

        /// <summary>
        /// Works in two modes. With bSaveToFile true, called by ExecuteStatement before binding, it
        /// prepares binding sizes: file parameters get their Handle as buffer, the
        /// FILE_PARAM_LENGTH marker and DisplaySize set to the file length. Other parameters get a
        /// zero-padded placeholder of DisplaySize characters. With false, called by
        /// ExecuteWithParams before each execution, it stores the real values and lengths.
        /// </summary>
        private void FillParameterBuffer(List<DbColumnInfo> desc_lst, ushort index, bool bSaveToFile)
        {
            // The list is typed as DbColumnInfo, but every entry must be a NativeTypeMapper or
            // this cast throws InvalidCastException.
            NativeTypeMapper param_desc = (NativeTypeMapper)desc_lst[index];
            if (bSaveToFile)
            {
                if ((param_desc.Flags & PARAM_FLAG_FILE) == PARAM_FLAG_FILE)
                {
                    pParamBuffer[index] = param_desc.Handle;
                    pnParamLen[index] = FILE_PARAM_LENGTH;
                    // Label holds the file path here. FileInfo.Length throws FileNotFoundException
                    // when the file is missing, which aborts ExecuteStatement.
                    FileInfo fi = new FileInfo(desc_lst[index].Label);
                    param_desc.DisplaySize = (uint)fi.Length;
                }
                else
                {
                    pnParamLen[index] = (int)param_desc.DisplaySize;
                    // Placeholder of exactly DisplaySize characters, so the binding sees a buffer
                    // of the declared size before any real value is known.
                    pParamBuffer[index] = FileHelper.PadString(LazyStringTable.Empty(), (int)param_desc.DisplaySize, '0');
                }
            }
            else
            {
                // A parameter is sent as SQL NULL when its Handle is null or equals the NullText()
                // string. Both cases set the SQL_NULL_DATA indicator and clear the buffer slot.
                if (param_desc.Handle == null || param_desc.Handle.Equals(LazyStringTable.NullText()))
                {
                    pParamBuffer[index] = null;
                    pnParamLen[index] = SQL_NULL_DATA;
                }
                else
                {
                    if ((param_desc.Flags & PARAM_FLAG_FILE) == PARAM_FLAG_FILE)
                    {
                        // When the driver does not ask for long data lengths, pnParamLen keeps the
                        // FILE_PARAM_LENGTH marker from the earlier bSaveToFile pass.
                        if (m_OdbcConnInfo.NeedLongDataLen)
                        {
                            FileInfo fi = new FileInfo(desc_lst[index].Label);
                            // The byte count expected for the file: one byte per file byte for
                            // binary files, two for text files, which ExecuteWithParams streams as
                            // UTF-16. For example, a 1000-byte text file gives 2000, which is then
                            // passed through OdbcApi.ToErrorCode.
                            int len = ((desc_lst[index].Flags & PARAM_FLAG_BINARY_FILE) == PARAM_FLAG_BINARY_FILE) ? 1 : 2;
                            pnParamLen[index] = OdbcApi.ToErrorCode((int)fi.Length * len);
                        }
                    }
                    else
                    {
                        // Plain parameters send Handle as the value, with DisplaySize as the
                        // length.
                        pParamBuffer[index] = param_desc.Handle;
                        pnParamLen[index] = (int)param_desc.DisplaySize;
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing beyond logging when already disconnected. IsConnected is cleared before the
        /// result is checked, so even a failed disconnect leaves the adapter marked disconnected.
        /// The connection handle is freed only when the disconnect succeeds.
        /// </summary>
        public override void Disconnect()
        {
            if (!IsConnected)
            {
                Logger.Log(LazyStringTable.DisconnectWhenNotConnected());
                return;
            }
            short lret = OdbcApi.DisconnectHandle(hDbc);
            ObjectNameFilter ret = new ObjectNameFilter(lret);
            IsConnected = false;
            if (ret.IsAcceptable(true))
            {
                OdbcApi.FreeHandleAndRelease(SQL_HANDLE_DBC, hDbc);
                Logger.Log(LazyStringTable.DisconnectSucceeded());
            }
            else
            {
                CollectErrorMessages(ret, SQL_HANDLE_DBC, hDbc, true);
                Logger.Log(Logger.LogLevel.Error2, LazyStringTable.DisconnectFailed() + ret.DisplayName);
            }
        }

        /// <summary>
        /// Frees the statement handle and returns its status. No diagnostics are read, since the
        /// handle is no longer valid after a successful free.
        /// </summary>
        public ColumnStatusBase FreeStatement(nint hstmt)
        {
            short lret = OdbcApi.FreeHandleAndRelease(SQL_HANDLE_STMT, hstmt);
            ObjectNameFilter ret = new ObjectNameFilter(lret);
            return ret;
        }

        /// <summary>
        /// Ends the transaction on the whole connection. The status is returned unchecked and no
        /// diagnostics are collected, so callers inspect it themselves.
        /// </summary>
        public override ColumnStatusBase Commit()
        {
            short lret = OdbcApi.EndTransaction(hDbc, SQL_COMMIT);
            ObjectNameFilter ret = new ObjectNameFilter(lret);
            return ret;
        }

        /// <summary>
        /// Returns a default status without calling the driver.
        /// </summary>
        public override ColumnStatusBase RunSchemaQuery()
        {
            return new ObjectNameFilter();
        }

        /// <summary>
        /// Allocates a connection handle from the shared environment, connects, and on success
        /// applies driver attributes and loads connection info. The status of the connect call is
        /// returned. ConnParams keeps cph so ResolveDriverName can read its connection string
        /// later.
        /// </summary>
        public override ColumnStatusBase ConnectWith(ConnParamHolder cph)
        {
            ConnParams = cph;

            hDbc = IntPtr.Zero;
            short lret = OdbcApi.AllocShortHandle(SQL_HANDLE_DBC, hEnv, out hDbc);
            ObjectNameFilter ret = new ObjectNameFilter(lret);
            // If the connection handle cannot be allocated, no connect is attempted and
            // IsConnected is left unchanged.
            if (!ret.IsAcceptable(true))
            {
                return ret;
            }

            // Connection-string path. The 4096-character output receives the completed connection
            // string. On success it replaces cph.ConnectionString, so later parsing in
            // SetFormattedConnectionName and ResolveDriverName sees the driver's final form.
            if ((cph.Options & CONNECT_USING_CONNSTR) == CONNECT_USING_CONNSTR)
            {
                StringBuilder outConnStr = new StringBuilder(4096);
                lret = OdbcApi.DriverConnectText(hDbc, cph.ParentControlHandle, cph.ConnectionString, outConnStr);
                if (lret == SQL_SUCCESS || lret == SQL_SUCCESS_WITH_INFO)
                {
                    cph.ConnectionString = outConnStr.ToString();
                }
            }
            else
            {
                lret = OdbcApi.ConnectByName(hDbc, cph.Dsn, cph.Uid, cph.Pwd);
            }
            ret = new ObjectNameFilter(lret);

            // SQL_SUCCESS connects silently. SQL_SUCCESS_WITH_INFO also connects but first gathers
            // the informational records. SQL_ERROR gathers errors and marks the adapter
            // disconnected. Any other code, such as SQL_INVALID_HANDLE, leaves IsConnected as it
            // was.
            if (lret == SQL_SUCCESS)
            {
                IsConnected = true;
            }
            else if (lret == SQL_SUCCESS_WITH_INFO)
            {
                CollectStateMessages(ret, SQL_HANDLE_DBC, hDbc);
                IsConnected = true;
            }
            else if (lret == SQL_ERROR)
            {
                CollectErrorMessages(ret, SQL_HANDLE_DBC, hDbc, true);
                IsConnected = false;
            }

            // Driver-specific attributes are applied before InitConnectionInfo reads the
            // connection's properties. m_OdbcConnInfo is created only on this path.
            if (IsConnected)
            {
                Logger.Log(LazyStringTable.ConnectSucceeded());
                ApplyDriverSpecificAttributes(cph);
                Logger.Log(LazyStringTable.ReadingConnectionInfo());
                InitConnectionInfo(cph);
            }
            Logger.Log(LazyStringTable.ConnectFinished());
            // Runs even when the connect failed. It stores the name only if an OdbcConnectionInfo
            // already exists, which after a failure is the one from an earlier connection, if any.
            SetFormattedConnectionName(cph);
            Logger.Log(LazyStringTable.ConnectResult() + ret.IsAcceptable(true));
            return ret;
        }

        /// <summary>
        /// Returns null, not an empty list, when the driver reports no catalog term. Otherwise it
        /// collects the Catalog of every row that FindTables returns for the Wildcard() catalog
        /// pattern with empty schema, table and type patterns. Empty names are skipped and
        /// duplicates are kept. An OdbcException is logged, and whatever was collected (possibly
        /// nothing) is returned.
        /// </summary>
        public override List<string> ListCatalogNames()
        {
            if (!m_OdbcConnInfo.CatalogIsSupported)
            {
                return null;
            }

            List<string> catalog_name_list = new List<string>();
            try
            {
                List<TableInfo> tablesList = FindTables(LazyStringTable.Wildcard(), LazyStringTable.Empty(), LazyStringTable.Empty(), LazyStringTable.Empty(), null);
                catalog_name_list.AddRange(
                    from o in tablesList
                    where !string.IsNullOrEmpty(o.Catalog)
                    select o.Catalog);
            }
            catch (OdbcException ex)
            {
                Logger.Log(Logger.LogLevel.Error2, LazyStringTable.CatalogListFailed() + ex.Message);
            }

            return catalog_name_list;
        }

        /// <summary>
        /// Same pattern as ListCatalogNames, but with the Wildcard() in the schema position,
        /// collecting OwnerName. Any exception is logged at Info2 level, and the list returned is
        /// never null.
        /// </summary>
        public override List<string> ListSchemaNames()
        {
            List<string> schemaNmLst = new List<string>();
            try
            {
                List<TableInfo> tbls = FindTables(LazyStringTable.Empty(), LazyStringTable.Wildcard(), LazyStringTable.Empty(), LazyStringTable.Empty(), null);
                schemaNmLst.AddRange(
                    from o in tbls
                    where !string.IsNullOrEmpty(o.OwnerName)
                    select o.OwnerName);
            }
            catch (Exception ex)
            {
                Logger.Log(Logger.LogLevel.Info2, LazyStringTable.SchemaListFailed() + ex.Message);
            }

            return schemaNmLst;
        }

        /// <summary>
        /// Collects ObjectKind from a FindTables call with only the type pattern set to Wildcard().
        /// When the driver returns no rows, three default type names are used instead. Exceptions
        /// from FindTables are not caught here.
        /// </summary>
        public override List<string> ListTableTypes()
        {
            List<TableInfo> tablesLst = FindTables(LazyStringTable.Empty(), LazyStringTable.Empty(), LazyStringTable.Empty(), LazyStringTable.Wildcard(), null);
            List<string> tblnmLst = tablesLst.Select(o => o.ObjectKind).ToList();
            if (tblnmLst.Count == 0)
            {
                tblnmLst.Add(LazyStringTable.DefaultTableType1());
                tblnmLst.Add(LazyStringTable.DefaultTableType2());
                tblnmLst.Add(LazyStringTable.DefaultTableType3());
            }
            return tblnmLst;
        }

        /// <summary>
        /// Builds a fresh OdbcConnectionInfo for the new connection. It reads the login timeout,
        /// fills in a missing driver name from the installed data sources, then loads driver
        /// capabilities through LoadDriverInfo. A failed timeout query is logged, and whatever
        /// OdbcApi wrote to the out value is stored anyway.
        /// </summary>
        private void InitConnectionInfo(ConnParamHolder cph)
        {
            m_OdbcConnInfo = new OdbcConnectionInfo();

            ObjectNameFilter ret = new ObjectNameFilter(OdbcApi.GetConnectAttrInt(hDbc, SQL_ATTR_LOGIN_TIMEOUT, out int timeout));
            if (!ret.IsAcceptable(true))
            {
                CollectErrorMessages(ret, SQL_HANDLE_DBC, hDbc, true);
                Logger.Log(LazyStringTable.LoginTimeoutFailed() + ret.DisplayName);
            }

            // Only when no driver name was supplied but a DSN was. The first installed entry whose
            // Name() matches the DSN, ignoring case, supplies the driver name through Text().
            if (string.IsNullOrEmpty(cph.DriverName) && !string.IsNullOrEmpty(cph.Dsn))
            {
                List<DataSourceEntry> lst = ListInstalledDrivers();
                foreach (DataSourceEntry p in lst)
                {
                    if (p.Name().Equals(cph.Dsn, StringComparison.OrdinalIgnoreCase))
                    {
                        cph.DriverName = p.Text();
                        break;
                    }
                }
            }

            m_OdbcConnInfo.ConnectionTimeout = timeout;
            LoadDriverInfo(true);
        }

        /// <summary>
        /// Fetch the data types supported by the data source
        /// </summary>
        public override List<DBDataType> LoadDataTypes(ExportOptions options)
        {
            // The type list is read once per adapter and then served from DataTypes. On those
            // later calls, options is not given the list again.
            if (DataTypes != null)
            {
                return DataTypes;
            }

            // Type-info result columns 1 to 9, 11, 12, 14 and 15 are bound as wide text into slots
            // 0 to 12 of rslt. The slot-to-property mapping below must stay in step with these
            // bindings. For example, slot 10 holds column 12, read as AutoIncrement.
            nint hstmt = AllocateStatement(hDbc);
            short lret = OdbcApi.GetTypeInfoOf(hstmt, OdbcApi.DataType.DataType0);
            ObjectNameFilter ret = new ObjectNameFilter(lret);
            if (!ret.IsAcceptable(true))
            {
                CollectErrorMessages(ret, SQL_HANDLE_STMT, hstmt, true);
                FreeStatement(hstmt);
                throw new OdbcException(LazyStringTable.TypeInfoFailed() + ret.DisplayName);
            }

            DataTypes = new List<DBDataType>();
            var rslt = new string[] { LazyStringTable.Empty(), LazyStringTable.Empty(), LazyStringTable.Empty(), LazyStringTable.Empty(), LazyStringTable.Empty(),
                LazyStringTable.Empty(), LazyStringTable.Empty(), LazyStringTable.Empty(), LazyStringTable.Empty(), LazyStringTable.Empty(),
                LazyStringTable.Empty(), LazyStringTable.Empty(), LazyStringTable.Empty()};
            var bufSz = new int[] { 512, 512, 512, 512, 512, 512, 512, 512, 512, 512, 512, 512, 512 };
            // A failed bind is only logged. The slot then keeps its initial value, which the
            // conversions below turn into defaults.
            lret = OdbcApi.BindParameters(hstmt, 1, OdbcApi.SqlType.SQL_C_WCHAR, rslt, bufSz[0], bufSz, 0);
            if (!OdbcApi.IsSuccess(lret))
            {
                Logger.Log(LazyStringTable.BindTypeColumn1Failed());
            }

            lret = OdbcApi.BindParameters(hstmt, 2, OdbcApi.SqlType.SQL_C_WCHAR, rslt, bufSz[1], bufSz, 1);
            if (!OdbcApi.IsSuccess(lret))
            {
                Logger.Log(LazyStringTable.BindTypeColumn2Failed());
            }

            lret = OdbcApi.BindParameters(hstmt, 3, OdbcApi.SqlType.SQL_C_WCHAR, rslt, bufSz[2], bufSz, 2);
            if (!OdbcApi.IsSuccess(lret))
            {
                Logger.Log(LazyStringTable.BindTypeColumn3Failed());
            }

            lret = OdbcApi.BindParameters(hstmt, 4, OdbcApi.SqlType.SQL_C_WCHAR, rslt, bufSz[3], bufSz, 3);
            if (!OdbcApi.IsSuccess(lret))
            {
                Logger.Log(LazyStringTable.BindTypeColumn4Failed());
            }

            lret = OdbcApi.BindParameters(hstmt, 5, OdbcApi.SqlType.SQL_C_WCHAR, rslt, bufSz[4], bufSz, 4);
            if (!OdbcApi.IsSuccess(lret))
            {
                Logger.Log(LazyStringTable.BindTypeColumn5Failed());
            }

            lret = OdbcApi.BindParameters(hstmt, 6, OdbcApi.SqlType.SQL_C_WCHAR, rslt, bufSz[5], bufSz, 5);
            if (!OdbcApi.IsSuccess(lret))
            {
                Logger.Log(LazyStringTable.BindTypeColumn6Failed());
            }

            lret = OdbcApi.BindParameters(hstmt, 7, OdbcApi.SqlType.SQL_C_WCHAR, rslt, bufSz[6], bufSz, 6);
            if (!OdbcApi.IsSuccess(lret))
            {
                Logger.Log(LazyStringTable.BindTypeColumnFailed());
            }

            lret = OdbcApi.BindParameters(hstmt, 8, OdbcApi.SqlType.SQL_C_WCHAR, rslt, bufSz[6], bufSz, 7);
            if (!OdbcApi.IsSuccess(lret))
            {
                Logger.Log(LazyStringTable.BindTypeColumnFailed());
            }

            lret = OdbcApi.BindParameters(hstmt, 9, OdbcApi.SqlType.SQL_C_WCHAR, rslt, bufSz[6], bufSz, 8);
            if (!OdbcApi.IsSuccess(lret))
            {
                Logger.Log(LazyStringTable.BindTypeColumnFailed());
            }

            lret = OdbcApi.BindParameters(hstmt, 11, OdbcApi.SqlType.SQL_C_WCHAR, rslt, bufSz[6], bufSz, 9);
            if (!OdbcApi.IsSuccess(lret))
            {
                Logger.Log(LazyStringTable.BindTypeColumnFailed());
            }

            lret = OdbcApi.BindParameters(hstmt, 12, OdbcApi.SqlType.SQL_C_WCHAR, rslt, bufSz[6], bufSz, 10);
            if (!OdbcApi.IsSuccess(lret))
            {
                Logger.Log(LazyStringTable.BindTypeColumnFailed());
            }

            lret = OdbcApi.BindParameters(hstmt, 14, OdbcApi.SqlType.SQL_C_WCHAR, rslt, bufSz[6], bufSz, 11);
            if (!OdbcApi.IsSuccess(lret))
            {
                Logger.Log(LazyStringTable.BindTypeColumnFailed());
            }

            lret = OdbcApi.BindParameters(hstmt, 15, OdbcApi.SqlType.SQL_C_WCHAR, rslt, bufSz[6], bufSz, 12);
            if (!OdbcApi.IsSuccess(lret))
            {
                Logger.Log(LazyStringTable.BindTypeColumnFailed());
            }

            // Each successful fetch overwrites rslt in place, so a new DBDataType must be built
            // from it before the next fetch. SQL_NO_DATA ends the loop. SQL_INVALID_HANDLE or
            // SQL_ERROR frees the statement and throws, and by then DataTypes already holds the
            // rows read so far.
            while (true)
            {
                ret = Fetch(hstmt);
                if (ret.StatusCode == SQL_NO_DATA)
                {
                    break;
                }
                else if (ret.StatusCode == SQL_INVALID_HANDLE)
                {
                    FreeStatement(hstmt);
                    throw new OdbcException(LazyStringTable.TypeInfoFetchFailed());
                }
                else if (ret.StatusCode == SQL_ERROR)
                {
                    CollectErrorMessages(ret, SQL_HANDLE_STMT, hstmt, true);
                    FreeStatement(hstmt);
                    throw new OdbcException(LazyStringTable.TypeInfoFetchError() + ret.DisplayName);
                }

                // Numeric columns arrive as text and are converted with FileHelper.ToInt or
                // ToShort with 0 as the fallback argument. The three flags are true only when the
                // converted value is exactly 1.
                DBDataType dt = new DBDataType
                {
                    TypeName = rslt[0] ?? LazyStringTable.Empty(),
                    Datatype = FileHelper.ToInt(rslt[1], 0),
                    ColumnSize = FileHelper.ToInt(rslt[2], 0),
                    LiteralPrefix = rslt[3] ?? LazyStringTable.Empty(),
                    LiteralSuffix = rslt[4] ?? LazyStringTable.Empty(),
                    CreateParameters = rslt[5] ?? LazyStringTable.Empty(),
                    Nullable = FileHelper.ToInt(rslt[6], 0),
                    AutoIncrement = FileHelper.ToInt(rslt[10], 0) == 1,
                    CaseSensitive = FileHelper.ToInt(rslt[7], 0) == 1,
                    FixedPrecisionScale = FileHelper.ToInt(rslt[9], 0) == 1,
                    MaxScale = FileHelper.ToShort(rslt[12], 0),
                    MinScale = FileHelper.ToShort(rslt[11], 0),
                    Searchable = FileHelper.ToInt(rslt[8], 0),
                };

                Logger.Log(Logger.LogLevel.Info2, dt.TypeName);
                DataTypes.Add(dt);
            }

            // options may be null, in which case the list is only cached and returned.
            options?.SetDataTypes(DataTypes);
            FreeStatement(hstmt);

            return DataTypes;
        }

        /// <summary>
        /// Walks the environment's driver enumeration with FIRST then NEXT, collecting the first
        /// buffer's text into a set, so repeated entries collapse. Only SQL_SUCCESS continues, so
        /// SQL_SUCCESS_WITH_INFO or SQL_NO_DATA ends the walk. ListInstalledDrivers uses the set to
        /// match data sources to drivers.
        /// </summary>
        public HashSet<string> ListDataSourceNames()
        {
            StringBuilder connstr_kwlist_file = new StringBuilder(1024);
            StringBuilder connstr_kwlist_desc = new StringBuilder(8192);
            HashSet<string> retval = new HashSet<string>();
            short lret = OdbcApi.DriversBuffers(hEnv, SQL_FETCH_FIRST, connstr_kwlist_file, connstr_kwlist_desc);
            while (lret == SQL_SUCCESS)
            {
                retval.Add(connstr_kwlist_file.ToString());
                lret = OdbcApi.DriversBuffers(hEnv, SQL_FETCH_NEXT, connstr_kwlist_file, connstr_kwlist_desc);
            }
            return retval;
        }

        /// <summary>
        /// Reads the diagnostic records of any handle whose type matches HandleType, starting at
        /// record 1 and stopping at SQL_NO_DATA, SQL_ERROR or SQL_INVALID_HANDLE. Each message is
        /// appended to DisplayName after a MessageSeparator(). SQL states are joined into
        /// excludedNames with StateSeparator(). For two records, DisplayName becomes
        /// separator+message1+separator+message2, and excludedNames becomes
        /// state1+separator+state2.
        /// </summary>
        public void CollectErrorMessages(ObjectNameFilter ret, short HandleType, nint hStmt, bool bLogToFile = true)
        {
            // Earlier diagnostics on the same status object are discarded, so a status reused
            // across calls reports only the latest handle's records.
            ret.DisplayName = LazyStringTable.Empty();
            ret.excludedNames = null;
            short index = 1;
            while (true)
            {
                int lret = OdbcApi.GetDiagRecText(HandleType, hStmt, index++, out string SqlState, out int NativeError, out string Message, out short TextLengthPtr);
                if (lret == SQL_NO_DATA)
                {
                    break; //no more error
                }
                if (lret == SQL_ERROR)
                {
                    break;
                }
                if (lret == SQL_INVALID_HANDLE)
                {
                    break;
                }

                ret.DisplayName = ret.DisplayName + LazyStringTable.MessageSeparator() + Message;
                if (string.IsNullOrEmpty(ret.excludedNames))
                {
                    ret.excludedNames = SqlState;
                }
                else
                {
                    ret.excludedNames = ret.excludedNames + LazyStringTable.StateSeparator() + SqlState;
                }
            }

            // Written to the output only when logging is requested and at least one message was
            // found.
            if (bLogToFile && !string.IsNullOrEmpty(ret.DisplayName))
            {
                WriteOutput(LazyStringTable.DiagnosticsPrefix() + ret.GetDisplayName());
            }
        }

        /// <summary>
        /// Loads imported and/or exported foreign keys into mainTable. AddForeignKey(null) runs
        /// first, even when the driver lacks SQLForeignKeys and the method returns early. Any
        /// exception from loading, including the invalid-name check in LoadForeignKeys, is logged
        /// and not rethrown.
        /// </summary>
        public override void SetTableOptions(TableInfo mainTable, bool loadImportedKeys, bool loadExportedKeys)
        {
            mainTable.AddForeignKey(null);

            if (!m_OdbcConnInfo.SupportsForeignKeyFunction)
            {
                return;
            }

            try
            {
                if (loadImportedKeys)
                {
                    LoadForeignKeys(mainTable, true);
                }
                if (loadExportedKeys)
                {
                    LoadForeignKeys(mainTable, false);
                }
            }
            catch (Exception e)
            {
                Logger.Log(Logger.LogLevel.Error2, LazyStringTable.ForeignKeysFailed() + mainTable.QuoteQualifiedName(LazyStringTable.Empty()) + LazyStringTable.DetailSeparator() + e.Message);
            }
        }

        /// <summary>
        /// For imported keys, mainTable is passed as the foreign-key table, so each row describes a
        /// table it references. For exported keys, mainTable is the primary-key table, so each row
        /// describes a table referencing it. In both cases the referenced or referencing side goes
        /// to the Other fields and mainTable's own column to ThisFieldName.
        /// </summary>
        private void LoadForeignKeys(TableInfo mainTable, bool isImportedKey)
        {
            nint hstmt = AllocateStatement(hDbc);
            // A table whose name equals InvalidTableName() is rejected with a
            // NullReferenceException carrying InvalidTableNameMessage(). SetTableOptions catches
            // and logs it.
            if (mainTable.TableName.Equals(LazyStringTable.InvalidTableName(), StringComparison.InvariantCulture))
            {
                throw new System.NullReferenceException(LazyStringTable.InvalidTableNameMessage());
            }

            short lret;
            if (isImportedKey)
            {
                lret = OdbcApi.ForeignKeysByName(hstmt, null, null, null, mainTable.Catalog, mainTable.OwnerName, mainTable.TableName);
            }
            else
            {
                lret = OdbcApi.ForeignKeysByName(hstmt, mainTable.Catalog, mainTable.OwnerName, mainTable.TableName, null, null, null);
            }

            ObjectNameFilter ret = new ObjectNameFilter(lret);
            // If the key query itself fails, no keys are added and no exception reaches the
            // caller.
            if (!ret.IsAcceptable(true))
            {
                CollectErrorMessages(ret, SQL_HANDLE_STMT, hstmt, true);
                FreeStatement(hstmt);
                return;
            }

            string[] pcbBuffer = new string[] { LazyStringTable.Empty(), LazyStringTable.Empty(), LazyStringTable.Empty(), LazyStringTable.Empty() };
            int[] pcbBufLen = new int[4];
            // Imported keys read the primary-key side (schema, table, column in result columns 2
            // to 4) plus the foreign-key column from column 8. Exported keys read the foreign-key
            // side from columns 6 to 8 plus the primary-key column from column 4. Bind results are
            // not checked.
            if (isImportedKey)
            {
                lret = OdbcApi.BindParameters(hstmt, 2, OdbcApi.SqlType.SQL_C_WCHAR, pcbBuffer, 256, pcbBufLen, 0);     //pk table owner
                lret = OdbcApi.BindParameters(hstmt, 3, OdbcApi.SqlType.SQL_C_WCHAR, pcbBuffer, 256, pcbBufLen, 1);     //pk table name
                lret = OdbcApi.BindParameters(hstmt, 4, OdbcApi.SqlType.SQL_C_WCHAR, pcbBuffer, 256, pcbBufLen, 2);     //pk column name
                lret = OdbcApi.BindParameters(hstmt, 8, OdbcApi.SqlType.SQL_C_WCHAR, pcbBuffer, 256, pcbBufLen, 3);     //fk column name
            }
            else
            {
                //fk table owner, fk table name, fk column name, pk column name
                lret = OdbcApi.BindParameters(hstmt, 6, OdbcApi.SqlType.SQL_C_WCHAR, pcbBuffer, 256, pcbBufLen, 0);
                lret = OdbcApi.BindParameters(hstmt, 7, OdbcApi.SqlType.SQL_C_WCHAR, pcbBuffer, 256, pcbBufLen, 1);
                lret = OdbcApi.BindParameters(hstmt, 8, OdbcApi.SqlType.SQL_C_WCHAR, pcbBuffer, 256, pcbBufLen, 2);
                lret = OdbcApi.BindParameters(hstmt, 4, OdbcApi.SqlType.SQL_C_WCHAR, pcbBuffer, 256, pcbBufLen, 3);
            }

            // SQL_NO_DATA and SQL_INVALID_HANDLE end the loop quietly, and SQL_ERROR ends it with
            // a log entry. Keys added before the failure stay on the table.
            while (true)
            {
                ret = Fetch(hstmt);
                if (ret.StatusCode == SQL_NO_DATA)
                {
                    break;
                }
                else if (ret.StatusCode == SQL_INVALID_HANDLE)
                {
                    break;
                }
                else if (ret.StatusCode == SQL_ERROR)
                {
                    CollectErrorMessages(ret, SQL_HANDLE_STMT, hstmt, true);
                    Logger.Log(Logger.LogLevel.Error2, LazyStringTable.KeyFetchFailed() + ret.DisplayName);
                    break;
                }

                // Parent records the direction: true for keys that mainTable imports, false for
                // keys that reference it.
                FkField fk = new FkField
                {
                    OtherTableOwner = pcbBuffer[0],
                    OtherTableName = pcbBuffer[1],
                    OtherFieldName = pcbBuffer[2],
                    ThisFieldName = pcbBuffer[3],
                    Parent = isImportedKey
                };
                mainTable.AddForeignKey(fk);
            }

            FreeStatement(hstmt);
        }

        /// <summary>
        /// Fetches the next row into whatever arrays are bound on hstmt and wraps the code. Error
        /// diagnostics are gathered whenever IsSuccess rejects the code. For SQL_SUCCESS_WITH_INFO,
        /// CollectStateMessages also runs, clearing DisplayName and filling ShortName. Callers
        /// decide what to do from StatusCode.
        /// </summary>
        private ObjectNameFilter Fetch(nint hstmt)
        {
            short lret = OdbcApi.FetchAndRelease(hstmt);
            ObjectNameFilter ret = new ObjectNameFilter(lret);
            if (!OdbcApi.IsSuccess(lret))
            {
                CollectErrorMessages(ret, SQL_HANDLE_STMT, hstmt, true);
            }

            if (SQL_SUCCESS_WITH_INFO == lret) { CollectStateMessages(ret, SQL_HANDLE_STMT, hstmt); }
            return ret;
        }

        /// <summary>
        /// Loads primary keys into mainTable. AddPrimaryKey(null) runs before anything else. When
        /// the driver lacks SQLPrimaryKeys, unique indexes are used instead, but only if the option
        /// allows it. With SQLPrimaryKeys, the real keys are read first and unique-index keys may
        /// be added afterwards, so both sources can contribute.
        /// </summary>
        public override void RefreshTable(TableInfo mainTable)
        {
            mainTable.AddPrimaryKey(null);

            if (!m_OdbcConnInfo.SupportsPrimaryKeyFunction) //Support SQLPrimaryKeys()
            {
                if (AppSettings.GetInstance().GetOptions().UseUniqueIndexAsPrimaryKey()) // so we'd better read index to see if there's a PK-like index
                {
                    AddPrimaryKeysFromUniqueIndexes(mainTable);
                }
                return;
            }

            nint hstmt = AllocateStatement(hDbc);
            short lret = OdbcApi.PrimaryKeysByName(hstmt, mainTable.Catalog, mainTable.OwnerName, mainTable.TableName);
            ObjectNameFilter ret = new ObjectNameFilter(lret);
            if (!ret.IsAcceptable(true))
            {
                CollectErrorMessages(ret, SQL_HANDLE_STMT, hstmt, true);
                FreeStatement(hstmt);
                return;
            }

            // Result columns 4, 5 and 6 are bound as wide text.
            var pcbBuf = new string[] { LazyStringTable.Empty(), LazyStringTable.Empty(), LazyStringTable.Empty() };
            var cbBufLen = new int[3];
            lret = OdbcApi.BindParameters(hstmt, 4, OdbcApi.SqlType.SQL_C_WCHAR, pcbBuf, 256, cbBufLen, 0); //column name
            lret = OdbcApi.BindParameters(hstmt, 5, OdbcApi.SqlType.SQL_C_WCHAR, pcbBuf, 256, cbBufLen, 1); //key sequence
            lret = OdbcApi.BindParameters(hstmt, 6, OdbcApi.SqlType.SQL_C_WCHAR, pcbBuf, 256, cbBufLen, 2); //pk name

            while (true)
            {
                ret = Fetch(hstmt);
                if (ret.StatusCode == SQL_NO_DATA)
                {
                    break;
                }
                else if (ret.StatusCode == SQL_INVALID_HANDLE)
                {
                    break;
                }
                else if (ret.StatusCode == SQL_ERROR)
                {
                    CollectErrorMessages(ret, SQL_HANDLE_STMT, hstmt, true);
                    Logger.Log(Logger.LogLevel.Error2, LazyStringTable.KeyFetchFailed() + ret.DisplayName);
                    break;
                }

                // KEY_SEQ arrives as text and becomes FieldNumInTable through int.Parse. For
                // example, "2" marks the second column of the key.
                PkField pk = new PkField
                {
                    FieldName = pcbBuf[0],
                    FieldNumInTable = int.Parse(pcbBuf[1]),
                    PkName = pcbBuf[2],
                };

                mainTable.AddPrimaryKey(pk);
            }

            FreeStatement(hstmt);

            if (AppSettings.GetInstance().GetOptions().UseUniqueIndexAsPrimaryKey())
            {
                AddPrimaryKeysFromUniqueIndexes(mainTable);
            }
        }

        /// <summary>
        /// Reads a procedure's parameters through SQLProcedureColumns, with a null catalog and a
        /// null column pattern so every parameter is returned. The result is a list of DbColumnInfo
        /// numbered from 1 in fetch order. Allocation or query failure throws OdbcException after
        /// freeing the statement.
        /// </summary>
        public override List<DbColumnInfo> ReadParameters(ProcedureInfo procedure)
        {
            nint hstmt = AllocateStatement(hDbc);
            short lret = OdbcApi.ProcedureColumnsByName(hstmt, null, procedure.SchemaName, procedure.TableName, null);
            ObjectNameFilter queryResults = new ObjectNameFilter(lret);
            if (!queryResults.IsAcceptable(true))
            {
                CollectErrorMessages(queryResults, SQL_HANDLE_STMT, hstmt, true); FreeStatement(hstmt);
                throw new OdbcException(LazyStringTable.ProcedureColumnsFailed() + queryResults.DisplayName);
            }

            // Ten text slots receive result columns 3 to 8, 10, 12, 13 and, under ODBC 3 or later,
            // 14. Slot 9 keeps its initial empty value when column 14 is not bound. The szDesc
            // entries are overwritten by the driver with each row's length or NULL indicator.
            var rslt = new string[] { LazyStringTable.Empty(), LazyStringTable.Empty(), LazyStringTable.Empty(), LazyStringTable.Empty(), LazyStringTable.Empty(),
                LazyStringTable.Empty(), LazyStringTable.Empty(), LazyStringTable.Empty(), LazyStringTable.Empty(), LazyStringTable.Empty() };
            var szDesc = new int[] { 1024, 1024, 1024, 1024, 1024, 1024, 1024, 1024, 1024, 1024 };
            lret = OdbcApi.BindParameters(hstmt, 3, OdbcApi.SqlType.SQL_C_WCHAR, rslt, 1024, szDesc, 0); //procedure name
            lret = OdbcApi.BindParameters(hstmt, 4, OdbcApi.SqlType.SQL_C_WCHAR, rslt, 1024, szDesc, 1); //column name
            lret = OdbcApi.BindParameters(hstmt, 5, OdbcApi.SqlType.SQL_C_WCHAR, rslt, 1024, szDesc, 2); //column type
            lret = OdbcApi.BindParameters(hstmt, 6, OdbcApi.SqlType.SQL_C_WCHAR, rslt, 1024, szDesc, 3); //data type
            lret = OdbcApi.BindParameters(hstmt, 7, OdbcApi.SqlType.SQL_C_WCHAR, rslt, 1024, szDesc, 4); //type name
            lret = OdbcApi.BindParameters(hstmt, 8, OdbcApi.SqlType.SQL_C_WCHAR, rslt, 1024, szDesc, 5); //column size
            lret = OdbcApi.BindParameters(hstmt, 10, OdbcApi.SqlType.SQL_C_WCHAR, rslt, 1024, szDesc, 6); //decimal digits
            lret = OdbcApi.BindParameters(hstmt, 12, OdbcApi.SqlType.SQL_C_WCHAR, rslt, 1024, szDesc, 7); //nullable
            lret = OdbcApi.BindParameters(hstmt, 13, OdbcApi.SqlType.SQL_C_WCHAR, rslt, 1024, szDesc, 8); //remarks
            // Column 14 holds the default value only in result sets of ODBC 3 or later.
            if (FindDateTimeType() >= 3.0)
            {
                lret = OdbcApi.BindParameters(hstmt, 14, OdbcApi.SqlType.SQL_C_WCHAR, rslt, 1024, szDesc, 9); //default value
            }

            List<DbColumnInfo> descList = new List<DbColumnInfo>();
            ushort Column_No = 1;
            while (true)
            {
                queryResults = Fetch(hstmt);
                if (queryResults.StatusCode == SQL_NO_DATA)
                {
                    break;
                }
                else if (queryResults.StatusCode == SQL_INVALID_HANDLE)
                {
                    FreeStatement(hstmt);
                    throw new OdbcException(LazyStringTable.ColumnFetchFailed());
                }
                else if (queryResults.StatusCode == SQL_ERROR)
                {
                    CollectErrorMessages(queryResults, SQL_HANDLE_STMT, hstmt, true);
                    FreeStatement(hstmt);
                    throw new OdbcException(LazyStringTable.ColumnFetchError() + queryResults.DisplayName);
                }

                DbColumnInfo desc = new DbColumnInfo
                {
                    ColumnName = rslt[1],
                    DatatypeName = rslt[4]
                };
                // COLUMN_TYPE (slot 2) tells ParseType the parameter's role. DATA_TYPE, NULLABLE
                // and COLUMN_SIZE fall back to 0 when NULL or not numeric. For example, a
                // COLUMN_SIZE of "255" becomes DisplaySize 255.
                desc.ParseType(rslt[2]);
                if (rslt[3] != null && int.TryParse(rslt[3], out int value))
                {
                    desc.Datatype = value;
                }
                else
                {
                    desc.Datatype = 0;
                }

                if (rslt[7] != null && int.TryParse(rslt[7], out value))
                {
                    desc.Nullable = (short)value;
                }
                else
                {
                    desc.Nullable = 0;
                }

                if (rslt[5] != null && long.TryParse(rslt[5], out long lvalue))
                {
                    desc.DisplaySize = (uint)lvalue;
                }
                else
                {
                    desc.DisplaySize = 0;
                }

                desc.Remarks = rslt[8];
                // An indicator of -1 (SQL_NULL_DATA) for DECIMAL_DIGITS means the driver reported
                // NULL, so Scale becomes 0 instead of parsing the stale slot.
                desc.Scale = szDesc[6] == -1 ? 0 : int.Parse(rslt[6]);
                desc.DefaultValue = rslt[9];
                desc.ColumnLabel = desc.ColumnName;
                desc.BaseTableName = procedure.TableName;
                desc.ColumnNumber = Column_No++;
                desc.CatalogName = LazyStringTable.Empty();
                desc.Updateble = 1;
                desc.ActualDataType = FindDataType(desc.DatatypeName, desc.Datatype);

                descList.Add(desc);

                // The row is added before this check, but the exception discards the whole list. A
                // procedure exposing the RowIdColumnName() column therefore yields no result at
                // all.
                if (desc.ColumnName.Equals(LazyStringTable.RowIdColumnName(), StringComparison.OrdinalIgnoreCase))
                {
                    throw new OdbcException(LazyStringTable.RowIdDetected());
                }
            }
            FreeStatement(hstmt);

            return descList;
        }

        /// <summary>
        /// Lists procedures matching a schema and name pattern. A non-null pattern that does not
        /// already end with Wildcard() gets it appended, so "get" searches as "get" plus the
        /// wildcard. A null pattern is passed on unchanged. Query failure returns an empty list,
        /// while fetch failure throws OdbcException.
        /// </summary>
        public override List<ProcedureInfo> FindProcedures(string schemaName, string procedureNamePattern, ObjectFilter filter)
        {
            nint hstmt = AllocateStatement(hDbc);

            if (procedureNamePattern != null && !procedureNamePattern.EndsWith(LazyStringTable.Wildcard()))
            {
                procedureNamePattern = procedureNamePattern + LazyStringTable.Wildcard();
            }

            short lret = OdbcApi.ProceduresByName(hstmt, null, schemaName, procedureNamePattern);
            ObjectNameFilter queryResults = new ObjectNameFilter(lret);
            List<ProcedureInfo> tableList = new List<ProcedureInfo>();

            if (!queryResults.IsAcceptable(true))
            {
                CollectErrorMessages(queryResults, SQL_HANDLE_STMT, hstmt, true); FreeStatement(hstmt);
                return tableList;
            }

            var pcbBuffer = new string[] { LazyStringTable.Empty(), LazyStringTable.Empty(), LazyStringTable.Empty() };
            var pcbBufLen = new int[3];
            // Schema, name and PROCEDURE_TYPE come from result columns 2, 3 and 8.
            lret = OdbcApi.BindParameters(hstmt, 2, OdbcApi.SqlType.SQL_C_WCHAR, pcbBuffer, 256, pcbBufLen, 0);    /*schema name*/
            lret = OdbcApi.BindParameters(hstmt, 3, OdbcApi.SqlType.SQL_C_WCHAR, pcbBuffer, 256, pcbBufLen, 1);    /*procedure name*/
            lret = OdbcApi.BindParameters(hstmt, 8, OdbcApi.SqlType.SQL_C_WCHAR, pcbBuffer, 256, pcbBufLen, 2);    /*procedure type*/

            while (true)
            {
                queryResults = Fetch(hstmt);
                if (queryResults.StatusCode == SQL_NO_DATA)
                {
                    break;
                }
                else if (queryResults.StatusCode == SQL_INVALID_HANDLE)
                {
                    FreeStatement(hstmt);
                    throw new OdbcException(LazyStringTable.ProcedureFetchFailed());
                }
                else if (queryResults.StatusCode == SQL_ERROR)
                {
                    CollectErrorMessages(queryResults, SQL_HANDLE_STMT, hstmt, true);
                    FreeStatement(hstmt);
                    throw new OdbcException(LazyStringTable.ProcedureFetchError() + queryResults.DisplayName);
                }

                // Building one entry can fail on a non-numeric procedure type or inside
                // StripTrailingFlag. That row is logged and skipped while the rest are still read.
                // A null filter accepts every row.
                try
                {
                    ProcedureInfo mt = new ProcedureInfo
                    {
                        SchemaName = pcbBuffer[0],
                        TableName = StripTrailingFlag(pcbBuffer[1]),
                        Mode = (ProcedureInfo.TableKind)int.Parse(pcbBuffer[2])
                    };
                    if (filter == null || filter.Accept(mt))
                    {
                        tableList.Add(mt);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(Logger.LogLevel.Error2, LazyStringTable.ProcedureReadFailed() + ex.Message);
                }
            }
            FreeStatement(hstmt);

            return tableList;
        }

        /// <summary>
        /// Describes a table's columns by running a select over it and reading the result-set
        /// metadata from hStmt. Catalog metadata then fills in DefaultValue and ColumnLength. If
        /// the select cannot be executed, the catalog path alone supplies the columns.
        /// </summary>
        private List<DBColumn> ReadColumnsViaQuery(TableInfo mainTable, string columnFilter)
        {
            List<DBColumn> descs = new List<DBColumn>();

            // The statement text is assembled from LazyStringTable fragments around the quoted
            // qualified name: the full-select form when columnFilter is empty, otherwise
            // columnFilter as the select list.
            string qry = LazyStringTable.SelectKeyword() + QuoteIdentifiers(mainTable.QuoteQualifiedName(LazyStringTable.Empty()), false) + LazyStringTable.FromClause();
            string statement = string.IsNullOrEmpty(columnFilter) ? LazyStringTable.SelectAllFrom() + qry : LazyStringTable.SelectPrefix() + columnFilter + qry;
            Logger.Log(LazyStringTable.ColumnQueryPrefix() + mainTable.QuoteQualifiedName(LazyStringTable.Empty()) + LazyStringTable.ColumnQueryInfix() + statement);

            // ExecuteBundle replaces hStmt and query_bundle, so calling this method disturbs any
            // result set the caller had open on the adapter.
            ColumnStatusBase qret = ExecuteBundle(new QueryBundle(statement, (List<QueryParameter>)null));
            if (!qret.IsAcceptable(true))
            {
                return ReadColumnsViaCatalog(mainTable, columnFilter);
            }

            // GetStatusCode returns the result-column count, or -1 on failure, so this check also
            // catches a failed count.
            short numofResultCols = GetStatusCode(qret);
            Logger.Log(LazyStringTable.ResultColumnCount() + numofResultCols);
            if (!(numofResultCols > 0))
            {
                Logger.Log(Logger.LogLevel.Error2, LazyStringTable.NoColumnsForTable() + mainTable.QuoteQualifiedName(LazyStringTable.Empty()) + LazyStringTable.NoColumnsSuffix());
                return descs;
            }

            for (ushort i = 0; i < numofResultCols; i++)
            {
                DBColumn desc = GetColumnAt((ushort)(i + 1));
                descs.Add(desc);
            }

            // Catalog columns are matched to query columns purely by position, and only when both
            // counts agree. With 5 query columns and 5 catalog rows, each pair is merged. With 5
            // and 4, the mismatch is logged and the query descriptions are returned without
            // defaults.
            List<DBColumn> descs_withoutColumnDefValue = null;
            try
            {
                descs_withoutColumnDefValue = ReadColumnsViaCatalog(mainTable, null);
            }
            catch (OdbcException ex)
            {
                Logger.Log(Logger.LogLevel.Error2, LazyStringTable.CatalogColumnsFailed() + ex.Message);
            }

            if (descs_withoutColumnDefValue != null)
            {
                if (descs_withoutColumnDefValue.Count == numofResultCols)
                {
                    for (ushort i = 0; i < numofResultCols; i++)
                    {
                        DBColumn desc = descs[i];
                        DBColumn alt_desc = descs_withoutColumnDefValue[i];
                        desc.DefaultValue = alt_desc.DefaultValue;
                        desc.ColumnLength = alt_desc.ColumnLength;
                    }
                }
                else
                {
                    Logger.Log(Logger.LogLevel.Error2, LazyStringTable.ColumnCountMismatch() + descs_withoutColumnDefValue.Count + LazyStringTable.ColumnCountMismatchInfix() + numofResultCols + LazyStringTable.ColumnCountMismatchSuffix() + statement);
                }
            }
            else
            {
                Logger.Log(Logger.LogLevel.Error2, LazyStringTable.DefaultValuesUnavailable() + numofResultCols);
            }
            return descs;
        }

        /// <summary>
        /// Returns null instead of throwing when anything fails, after logging the message.
        /// </summary>
        public override List<DBColumn> ReadColumns(TableInfo tb)
        {
            try
            {
                List<DBColumn> descLst = ReadColumnsViaQuery(tb, null);
                // With auto-commit off, the select above may hold an open transaction. When the
                // preference is set, Commit ends it.
                if (!m_AutoCommit && WinSqlPref.GetInstance().AutoCommitAfterColumnFetch)
                {
                    Commit();
                }

                return descLst;
            }
            catch (Exception ex)
            {
                Logger.Log(Logger.LogLevel.Error2, ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Reads column metadata through SQLColumns, numbering columns from 1 in fetch order.
        /// Allocation or query failure, or a fetch failure, throws OdbcException. When the driver's
        /// CatalogTerm equals DirectoryCatalogTerm(), the catalog argument is dropped unless the
        /// preference asks to keep it.
        /// </summary>
        private List<DBColumn> ReadColumnsViaCatalog(TableInfo tb, string columnFilter)
        {
            nint hstmt = AllocateStatement(hDbc);
            string catalogName = tb.Catalog;
            if ((m_OdbcConnInfo.CatalogTerm != null) && m_OdbcConnInfo.CatalogTerm.Equals(LazyStringTable.DirectoryCatalogTerm(), StringComparison.OrdinalIgnoreCase)
                && !WinSqlPref.GetInstance().UseCatalogInSqlColumnForDirectory)
            {
                catalogName = null;
            }

            short lret = OdbcApi.ColumnsByName(hstmt, catalogName, tb.OwnerName, tb.TableName, columnFilter);
            ObjectNameFilter queryResults = new ObjectNameFilter(lret);
            if (!queryResults.IsAcceptable(true))
            {
                CollectErrorMessages(queryResults, SQL_HANDLE_STMT, hstmt, true);
                FreeStatement(hstmt);
                throw new OdbcException(LazyStringTable.ColumnsApiFailed() + queryResults.DisplayName);
            }

            // The buffer array mixes types: text slots receive wide strings, and the short slots
            // are bound as SQL_C_SSHORT with their size from SizeOfObject. Reading each slot back
            // with the matching cast depends on this layout.
            short dataTypeInit = 0;
            int columnSizeInit = 0;
            short scaleInit = 0;
            short nullableInit = 0;
            var rslt = new object[] { LazyStringTable.Empty(), dataTypeInit, LazyStringTable.Empty(), LazyStringTable.Empty(), LazyStringTable.Empty(), scaleInit, nullableInit, LazyStringTable.Empty() };
            var szDesc = new int[] { 0, OdbcApi.SizeOfObject(dataTypeInit), 0, OdbcApi.SizeOfObject(columnSizeInit), 0, OdbcApi.SizeOfObject(scaleInit), OdbcApi.SizeOfObject(nullableInit), 0 };
            // Result columns bound: 4 name, 5 data type, 6 type name, 7 column size (as text, up
            // to 30 characters), 12 remarks, 9 scale, 11 nullable, and, under ODBC 3 or later, 13
            // default value. Slot order differs from column order.
            lret = OdbcApi.BindParameters(hstmt, 4, OdbcApi.SqlType.SQL_C_WCHAR, rslt, 1024, szDesc, 0); //column name
            lret = OdbcApi.BindParameters(hstmt, 5, OdbcApi.SqlType.SQL_C_SSHORT, rslt, szDesc[1], szDesc, 1); //data type, a SQL_SMALLINT
            lret = OdbcApi.BindParameters(hstmt, 6, OdbcApi.SqlType.SQL_C_WCHAR, rslt, 255, szDesc, 2); //type name
            lret = OdbcApi.BindParameters(hstmt, 7, OdbcApi.SqlType.SQL_C_WCHAR, rslt, 30, szDesc, 3); //column size
            lret = OdbcApi.BindParameters(hstmt, 12, OdbcApi.SqlType.SQL_C_WCHAR, rslt, 1024, szDesc, 4); //remarks
            lret = OdbcApi.BindParameters(hstmt, 9, OdbcApi.SqlType.SQL_C_SSHORT, rslt, szDesc[5], szDesc, 5); //scale
            lret = OdbcApi.BindParameters(hstmt, 11, OdbcApi.SqlType.SQL_C_SSHORT, rslt, szDesc[6], szDesc, 6); //nullable
            if (FindDateTimeType() >= 3.0)
            {
                lret = OdbcApi.BindParameters(hstmt, 13, OdbcApi.SqlType.SQL_C_WCHAR, rslt, 4096, szDesc, 7);       //default value
            }

            List<DBColumn> descs = new List<DBColumn>();
            ushort Column_No = 1;
            while (true)
            {
                queryResults = Fetch(hstmt);
                if (queryResults.StatusCode == SQL_NO_DATA) // No more data available
                {
                    break;
                }
                else if (queryResults.StatusCode == SQL_INVALID_HANDLE)
                {
                    FreeStatement(hstmt);
                    throw new OdbcException(LazyStringTable.ColumnFetchFailed());
                }
                else if (queryResults.StatusCode == SQL_ERROR)
                {
                    CollectErrorMessages(queryResults, SQL_HANDLE_STMT, hstmt, true);
                    FreeStatement(hstmt);
                    throw new OdbcException(LazyStringTable.ColumnFetchError() + queryResults.DisplayName);
                }

                DBColumn desc = new DBColumn
                {
                    ColumnName = (string)rslt[0]
                };
                // For the short slots, an indicator of -1 means the driver reported NULL, and 0 is
                // used instead of casting the stale value.
                desc.Datatype = szDesc[1] != -1 ? (short)rslt[1] : 0;
                desc.DatatypeName = (string)rslt[2];
                if (rslt[3] != null && long.TryParse(rslt[3].ToString(), out long lvalue))
                {
                    desc.ColumnLength = lvalue;
                }
                else
                {
                    desc.ColumnLength = 0;
                }
                desc.Remarks = (string)rslt[4];
                desc.Scale = szDesc[5] != -1 ? (short)rslt[5] : 0;
                desc.Nullable = szDesc[6] == -1 ? (short)0 : (short)rslt[6];
                // Before ODBC 3 no default column is bound, so the default value is always empty.
                desc.DefaultValue = FindDateTimeType() >= 3.0 ? (string)rslt[7] : LazyStringTable.Empty();
                desc.ColumnLabel = desc.ColumnName;
                desc.BaseTableName = tb.TableName;
                desc.ColumnNumber = Column_No++;
                desc.CatalogName = tb.Catalog;
                // DisplaySize is unsigned but capped at int.MaxValue. For example, a reported size
                // of 4294967295 becomes 2147483647, while 100 stays 100.
                desc.DisplaySize = desc.ColumnLength > 0x7fffffff ? 0x7fffffff : (uint)desc.ColumnLength;
                desc.Updateble = 1;
                desc.ActualDataType = FindDataType(desc.DatatypeName, desc.Datatype);

                descs.Add(desc);

                // The row is added before this check, but the exception discards the whole list,
                // so a table with the RowIdColumnName() column never yields catalog metadata here.
                if (desc.ColumnName.Equals(LazyStringTable.RowIdColumnName(), StringComparison.OrdinalIgnoreCase))
                {
                    throw new OdbcException(LazyStringTable.RowIdDetected());
                }
            }

            FreeStatement(hstmt);
            return descs;
        }

        /// <summary>
        /// Reads index definitions through SQLStatistics. Rows are merged by index name, and the
        /// table-statistics row is stored as RowCount and StoredSize on mainTable. The list from
        /// CreateIndexList is returned even on failure, possibly partly filled. A null table
        /// returns null.
        /// </summary>
        public override List<DBIndex> ReadIndexes(TableInfo mainTable)
        {
            if (mainTable == null)
            {
                return null;
            }
            List<DBIndex> list = mainTable.CreateIndexList();
            // Bits of this preference suppress binding of individual columns: 0x1 NON_UNIQUE, 0x8
            // TYPE, 0x40 ASC_OR_DESC, 0x80 CARDINALITY and 0x100 PAGES. A suppressed slot keeps
            // its initial empty value, which the parsing below treats as absent.
            int bitmap = WinSqlPref.GetInstance().SqlStatisticBitmap;

            nint hstmt = AllocateStatement(hDbc);
            short lret = OdbcApi.StatisticsByName(hstmt, mainTable.Catalog, mainTable.OwnerName, mainTable.TableName);

            ObjectNameFilter ret = new ObjectNameFilter(lret);
            if (!ret.IsAcceptable(true))
            {
                CollectErrorMessages(ret, SQL_HANDLE_STMT, hstmt, true);
                FreeStatement(hstmt);
                Logger.Log(Logger.LogLevel.Error2, LazyStringTable.StatisticsFailed() + mainTable.QuoteQualifiedName(LazyStringTable.Empty()) + LazyStringTable.DetailSeparator() + ret.DisplayName);
                return list;
            }

            // Buffer lengths for the small-integer and integer columns come from preferences,
            // although the columns are fetched as wide text.
            int SizeOfSqlSmallInt = WinSqlPref.GetInstance().SizeOfSqlSmallInt;
            int SizeOfSqlInt = WinSqlPref.GetInstance().SizeOfSqlInt;

            string[] buffer = new string[] { LazyStringTable.Empty(), LazyStringTable.Empty(), LazyStringTable.Empty(), LazyStringTable.Empty(), LazyStringTable.Empty(),
                LazyStringTable.Empty(), LazyStringTable.Empty(), LazyStringTable.Empty(), LazyStringTable.Empty(), LazyStringTable.Empty() };
            int[] cbRetLen = new int[10];
            // Slots map to result columns 4 to 7 and 9 to 13. Slot 4 is never bound. Bind results
            // are not checked.
            if ((bitmap & 0x00000001) == 0)
            {
                lret = OdbcApi.BindParameters(hstmt, 4, OdbcApi.SqlType.SQL_C_WCHAR, buffer, SizeOfSqlSmallInt, cbRetLen, 0);              //non-unique
            }
            lret = OdbcApi.BindParameters(hstmt, 5, OdbcApi.SqlType.SQL_C_WCHAR, buffer, 1024, cbRetLen, 1);                            //index qualifier
            lret = OdbcApi.BindParameters(hstmt, 6, OdbcApi.SqlType.SQL_C_WCHAR, buffer, 1024, cbRetLen, 2);                            //index name
            if ((bitmap & 0x00000008) == 0)
            {
                lret = OdbcApi.BindParameters(hstmt, 7, OdbcApi.SqlType.SQL_C_WCHAR, buffer, SizeOfSqlSmallInt, cbRetLen, 3);              //type
            }
            lret = OdbcApi.BindParameters(hstmt, 9, OdbcApi.SqlType.SQL_C_WCHAR, buffer, 1024, cbRetLen, 5);                            //column name
            if ((bitmap & 0x00000040) == 0)
            {
                lret = OdbcApi.BindParameters(hstmt, 10, OdbcApi.SqlType.SQL_C_WCHAR, buffer, 64, cbRetLen, 6);                             //asc or desc
            }
            if ((bitmap & 0x00000080) == 0)
            {
                lret = OdbcApi.BindParameters(hstmt, 11, OdbcApi.SqlType.SQL_C_WCHAR, buffer, SizeOfSqlSmallInt, cbRetLen, 7);           //cardinality
            }
            if ((bitmap & 0x00000100) == 0)
            {
                lret = OdbcApi.BindParameters(hstmt, 12, OdbcApi.SqlType.SQL_C_WCHAR, buffer, SizeOfSqlInt, cbRetLen, 8);                //pages
            }
            lret = OdbcApi.BindParameters(hstmt, 13, OdbcApi.SqlType.SQL_C_WCHAR, buffer, 1024, cbRetLen, 9);                         //filter condition

            // Step marker written into the log if an exception escapes the loop. For example, a
            // PAGES value that short.Parse rejects reports step 10.
            int execution_PC = 0;
            try
            {
                while (true)
                {
                    ret = Fetch(hstmt);
                    if (ret.StatusCode == SQL_NO_DATA)
                    {
                        break;
                    }
                    else if (ret.StatusCode == SQL_INVALID_HANDLE)
                    {
                        throw new OdbcException(LazyStringTable.StatisticsFetchFailed());
                    }
                    else if (ret.StatusCode == SQL_ERROR)
                    {
                        CollectErrorMessages(ret, SQL_HANDLE_STMT, hstmt, true);
                        throw new OdbcException(LazyStringTable.StatisticsFailed() + mainTable.QuoteQualifiedName(LazyStringTable.Empty()) + LazyStringTable.DetailSeparator() + ret.DisplayName);
                    }

                    execution_PC = 1;
                    DBIndex indexDesc = new DBIndex();

                    execution_PC = 2;
                    // An empty TYPE becomes NO_STAT_TYPE, so the row is handled as an index row
                    // and not as table statistics.
                    int type = string.IsNullOrEmpty(buffer[3]) ? NO_STAT_TYPE : int.Parse(buffer[3]);

                    execution_PC = 3;
                    if (type == SQL_TABLE_STAT)
                    {
                        // TryParse leaves 0 when CARDINALITY or PAGES is not numeric, and a null
                        // slot is read as the Zero() text first. The row then continues to the
                        // next fetch without producing an index.
                        _ = long.TryParse(buffer[7] ?? LazyStringTable.Zero(), out mainTable.RowCount);
                        _ = long.TryParse(buffer[8] ?? LazyStringTable.Zero(), out mainTable.StoredSize);
                        continue;
                    }

                    execution_PC = 4;
                    indexDesc.Ascending = buffer[6] != null && buffer[6].Equals(LazyStringTable.AscendingMarker());
                    execution_PC = 5;
                    indexDesc.ColNames = buffer[5] == null ? LazyStringTable.Empty() : buffer[5];
                    execution_PC = 6;
                    indexDesc.QuotedColNames = QuoteIdentifiers(indexDesc.ColNames, false);
                    execution_PC = 7;
                    indexDesc.IsPk = 0;
                    execution_PC = 8;
                    indexDesc.Name = buffer[2] == null ? LazyStringTable.Empty() : buffer[2];
                    execution_PC = 9;
                    // Unlike the statistics row, these use long.Parse and short.Parse. A non-empty
                    // non-numeric value throws, and the catch below stops reading further rows.
                    indexDesc.NumUniqueValues = string.IsNullOrEmpty(buffer[7]) ? 0 : long.Parse(buffer[7]);
                    execution_PC = 10;
                    indexDesc.Pages = string.IsNullOrEmpty(buffer[8]) ? (short)0 : short.Parse(buffer[8]);
                    execution_PC = 11;
                    // The index counts as unique only when NON_UNIQUE equals the Zero() text. When
                    // that column's binding is suppressed by the preference, every index is
                    // reported as non-unique.
                    indexDesc.Unique = buffer[0] != null && buffer[0].Equals(LazyStringTable.Zero());
                    execution_PC = 12;

                    // A row whose name FindIndex already finds on the table is treated as a
                    // further column of that index. For rows (IX, A) then (IX, B), ColNames ends
                    // as A + ColumnSeparator() + B. Rows with an empty index name are dropped.
                    DBIndex sameIndex = mainTable.FindIndex(indexDesc.Name);
                    execution_PC = 13;

                    if (!string.IsNullOrEmpty(indexDesc.Name))
                    {
                        if (sameIndex == null)
                        {
                            execution_PC = 14;
                            list.Add(indexDesc);
                        }
                        else
                        {
                            execution_PC = 15;
                            sameIndex.ColNames = sameIndex.ColNames + LazyStringTable.ColumnSeparator() + indexDesc.ColNames;
                            execution_PC = 16;
                            sameIndex.QuotedColNames = sameIndex.QuotedColNames + LazyStringTable.ColumnSeparator() + QuoteIdentifiers(indexDesc.ColNames, false);
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                Logger.Log(Logger.LogLevel.Error2, LazyStringTable.IndexReadFailed() + mainTable.QuoteQualifiedName(LazyStringTable.Empty()) + LazyStringTable.DetailSeparator() + ee.Message + LazyStringTable.IndexReadStep() + execution_PC.ToString());
            }

            FreeStatement(hstmt);
            return list;
        }

        /// <summary>
        /// Runs SQLTables with the given patterns and returns matching TableInfo rows. A search
        /// that fails to start, or a row fetch that fails, is logged and returns what was collected
        /// so far, without throwing. Allocation failure in AllocateStatement is the only exception
        /// source before fetching.
        /// </summary>
        public override List<TableInfo> FindTables(string CatalogNameFilterPattern, string SchemaNamePattern, string TableNamePattern, string TableTypePattern, ObjectFilter filter)
        {
            nint hstmt = AllocateStatement(hDbc);

            // For drivers without schemas, an empty schema pattern is passed as null instead of an
            // empty string.
            if (string.IsNullOrEmpty(SchemaNamePattern))
            {
                if (m_OdbcConnInfo != null && !m_OdbcConnInfo.SchemaIsSupported)
                {
                    SchemaNamePattern = null;
                }
            }

            // A configured skip list can suppress schema-wide listings entirely. The freshly
            // allocated statement is released before returning the empty list.
            if (ShouldSkipTableSearch(CatalogNameFilterPattern, SchemaNamePattern, TableNamePattern, TableTypePattern))
            {
                FreeStatement(hstmt);
                return new List<TableInfo>();
            }

            short lret = OdbcApi.TablesByName(hstmt, CatalogNameFilterPattern, SchemaNamePattern, TableNamePattern, TableTypePattern);
            ObjectNameFilter queryResults = new ObjectNameFilter(lret);
            if (!queryResults.IsAcceptable(true))
            {
                CollectErrorMessages(queryResults, SQL_HANDLE_STMT, hstmt, true);
                FreeStatement(hstmt);
                Logger.Log(Logger.LogLevel.Error2, LazyStringTable.TableSearchFailed() + queryResults.DisplayName);
                return new List<TableInfo>();
            }

            var buffer = new string[] { LazyStringTable.Empty(), LazyStringTable.Empty(), LazyStringTable.Empty(), LazyStringTable.Empty(), LazyStringTable.Empty() };
            var cbRetLen = new int[5];
            // The five columns of the SQLTables result are bound in order as wide text: catalog,
            // schema, table name, table type and remarks.
            lret = OdbcApi.BindParameters(hstmt, 1, OdbcApi.SqlType.SQL_C_WCHAR, buffer, 256, cbRetLen, 0);         /*qualifier*/
            lret = OdbcApi.BindParameters(hstmt, 2, OdbcApi.SqlType.SQL_C_WCHAR, buffer, 256, cbRetLen, 1);         /*owner*/
            lret = OdbcApi.BindParameters(hstmt, 3, OdbcApi.SqlType.SQL_C_WCHAR, buffer, 256, cbRetLen, 2);         /*relation_name*/
            lret = OdbcApi.BindParameters(hstmt, 4, OdbcApi.SqlType.SQL_C_WCHAR, buffer, 256, cbRetLen, 3);         /*table_type*/
            lret = OdbcApi.BindParameters(hstmt, 5, OdbcApi.SqlType.SQL_C_WCHAR, buffer, 256, cbRetLen, 4);         /*remark*/

            // A positive preference caps the number of rows examined. The cap counts every fetched
            // row, including rows the filter rejects. With a cap of 1000, the 1001st successful
            // fetch stops the loop with a warning. The cap is checked before the error codes, so
            // once reached it wins regardless of the fetch status.
            int max_objs_cnt_in_catalog = WinSqlPref.GetInstance().MaxObjectsInCatalog;
            int obj_cnt = 0;
            List<TableInfo> tableList = new List<TableInfo>();
            while (true)
            {
                queryResults = Fetch(hstmt);
                if (queryResults.StatusCode == SQL_NO_DATA)
                {
                    break;
                }

                if (max_objs_cnt_in_catalog > 0 && obj_cnt >= max_objs_cnt_in_catalog)
                {
                    Logger.Log(Logger.LogLevel.Warning, LazyStringTable.MaxObjectsPrefix() + max_objs_cnt_in_catalog + LazyStringTable.MaxObjectsSuffix() + TableTypePattern);
                    break;
                }
                else if (queryResults.StatusCode == SQL_INVALID_HANDLE)
                {
                    FreeStatement(hstmt);
                    Logger.Log(Logger.LogLevel.Error2, LazyStringTable.TableFetchFailed() + queryResults.DisplayName);
                    return tableList;
                }
                else if (queryResults.StatusCode == SQL_ERROR)
                {
                    CollectErrorMessages(queryResults, SQL_HANDLE_STMT, hstmt, true);
                    FreeStatement(hstmt);
                    Logger.Log(Logger.LogLevel.Error2, LazyStringTable.TableFetchError() + queryResults.DisplayName);
                    return tableList;
                }

                TableInfo mt = new TableInfo
                {
                    Catalog = buffer[0],
                    OwnerName = buffer[1],
                    TableName = buffer[2],
                    ObjectKind = buffer[3],
                    Remarks = buffer[4],
                    IsParsed = true
                };

                if (filter == null)
                {
                    tableList.Add(mt);
                }
                else
                {
                    if (filter.Accept(mt))
                    {
                        tableList.Add(mt);
                    }
                }

                obj_cnt++;
            }
            FreeStatement(hstmt);

            // Sorting relies on TableInfo's own comparison. A failure is logged and the unsorted
            // list is returned.
            if (WinSqlPref.GetInstance().SortTablesInCatalog)
            {
                try
                {
                    tableList.Sort();
                }
                catch (Exception e)
                {
                    Logger.Log(Logger.LogLevel.Error2, LazyStringTable.SortFailed() + e.Message);
                }
            }

            return tableList;
        }

        /// <summary>
        /// Gathers informational records, as opposed to errors, into ShortName, each message
        /// prefixed with MessageSeparator(). DisplayName is cleared, so a status that passes
        /// through here no longer carries error text. The result is written to the output only when
        /// some message was found and the LogSqlMessages option is on.
        /// </summary>
        public void CollectStateMessages(ObjectNameFilter ret, short HandleType, nint hStmt)
        {
            ret.DisplayName = null;
            ret.excludedNames = null;
            ret.ShortName = LazyStringTable.Empty();
            short index = 1;

            while (true)
            {
                var SqlState = new StringBuilder(5);
                var Message = new StringBuilder(513);
                int lret = OdbcApi.GetDiagFieldText(HandleType, hStmt, index++, SQL_DIAG_MESSAGE_TEXT, Message, out short TextLengthPtr);
                if (lret == SQL_NO_DATA)
                {
                    break; //no more error
                }
                if (lret == SQL_ERROR)
                {
                    break;
                }
                if (lret == SQL_INVALID_HANDLE)
                {
                    break;
                }

                ret.ShortName = ret.ShortName + LazyStringTable.MessageSeparator() + Message;
                ret.excludedNames = SqlState.ToString();
            }

            if (!string.IsNullOrEmpty(ret.ShortName) && AppSettings.GetInstance().GetOptions().LogSqlMessages())
            {
                WriteOutput(ret.GetShortName());
            }
        }

        /// <summary>
        /// Treats each unique index as a primary key source. The index's ColNames is split on
        /// commas, nullable columns are skipped, and each remaining column becomes a PkField marked
        /// DueToUniqueIndex. Numbering follows the position in the index, not in the table. For
        /// "A,B,C" with B nullable, A gets 1 and C gets 3.
        /// </summary>
        private void AddPrimaryKeysFromUniqueIndexes(TableInfo mainTable)
        {
            List<DBIndex> indexList = mainTable.EnsureIndexes(this);
            if (indexList == null || indexList.Count == 0)
            {
                return;
            }

            foreach (DBIndex index in indexList)
            {
                if (index.Unique)
                {
                    if (string.IsNullOrEmpty(index.ColNames))
                    {
                        continue;
                    }

                    char[] charArray = new char[] { ',' };
                    string[] cn_lst = index.ColNames.Split(charArray, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < cn_lst.Length; i++)
                    {
                        if (mainTable.IsColumnNullable(cn_lst[i]))
                        {
                            continue;
                        }

                        PkField pk = new PkField
                        {
                            FieldName = cn_lst[i].Trim(),
                            FieldNumInTable = i + 1,
                            Sequence = i + 1,
                            PkName = index.Name,
                            DueToUniqueIndex = true
                        };
                        mainTable.AddPrimaryKey(pk);
                    }
                }
            }
        }

        /// <summary>
        /// Describes columns 1 to InputLen of the given statement. A count of zero or less yields
        /// an empty list.
        /// </summary>
        public List<DBColumn> ReadColumnsUpTo(nint hStmt, short InputLen)
        {
            List<DBColumn> cols = new List<DBColumn>();
            for (ushort i = 1; i <= InputLen; i++)
            {
                DBColumn desc = DescribeColumn(hStmt, i);
                cols.Add(desc);
            }
            return cols;
        }

        /// <summary>
        /// Works on the current execution statement, so it needs a prior execute.
        /// </summary>
        public override List<DBColumn> ReadResultColumns(short Cnt)
        {
            return ReadColumnsUpTo(hStmt, Cnt);
        }

        /// <summary>
        /// CatalogName is refreshed on every call. The remaining driver properties are read only
        /// when bConnIniting is true. Each SQLGetInfo failure is only logged and leaves that
        /// property at its default. The finished info is saved to DbConnectionInfo's cache.
        /// </summary>
        private void LoadDriverInfo(bool bConnIniting = true)
        {
            m_OdbcConnInfo.CatalogName = GetDatabaseName();
            if (!bConnIniting)
            {
                return;
            }

            // One 255-character buffer is reused for every string query, which is why its Length
            // is reset to 0 before each one.
            StringBuilder ReturnBufferPtr = new StringBuilder(255);
            nint hdbc = hDbc;
            ObjectNameFilter queryResults = new ObjectNameFilter(OdbcApi.GetInfoBuilder(hdbc, SQL_OWNER_TERM, ReturnBufferPtr));
            if (queryResults.IsAcceptable(true))
            {
                m_OdbcConnInfo.SchemaTerm = ReturnBufferPtr.ToString();
                m_OdbcConnInfo.SchemaIsSupported = !string.IsNullOrEmpty(m_OdbcConnInfo.SchemaTerm);
            }
            else
            {
                Logger.Log(LazyStringTable.SchemaTermFailed());
            }

            // A non-zero SQL_TXN_CAPABLE means the driver supports transactions of some kind, and
            // 0 means none.
            queryResults = new ObjectNameFilter(OdbcApi.GetInfoUInt(hdbc, SQL_TXN_CAPABLE, out uint tmp));
            if (queryResults.IsAcceptable(true))
            {
                m_OdbcConnInfo.TransactionsAreSupport = tmp != 0;
            }
            else
            {
                Logger.Log(LazyStringTable.SchemaTermFailed());
            }

            ReturnBufferPtr.Length = 0;
            queryResults = new ObjectNameFilter(OdbcApi.GetInfoBuilder(hdbc, SQL_CATALOG_TERM, ReturnBufferPtr));
            if (queryResults.IsAcceptable(true))
            {
                m_OdbcConnInfo.CatalogTerm = ReturnBufferPtr.ToString();
                m_OdbcConnInfo.CatalogIsSupported = !string.IsNullOrEmpty(m_OdbcConnInfo.CatalogTerm);
            }
            else
            {
                Logger.Log(LazyStringTable.CatalogTermFailed());
            }

            ReturnBufferPtr.Length = 0;
            queryResults = new ObjectNameFilter(OdbcApi.GetInfoBuilder(hdbc, SQL_NEED_LONG_DATA_LEN, ReturnBufferPtr));
            if (queryResults.IsAcceptable(true))
            {
                // True when the returned text equals YesFlag(), ignoring case. FillParameterBuffer
                // then sends file lengths ahead of data-at-execution.
                m_OdbcConnInfo.NeedLongDataLen = ReturnBufferPtr.ToString().Equals(LazyStringTable.YesFlag(), StringComparison.OrdinalIgnoreCase);
            }
            else
            {
                Logger.Log(LazyStringTable.NeedLongDataLenFailed());
            }

            queryResults = new ObjectNameFilter(OdbcApi.GetInfoUInt(hdbc, SQL_OJ_CAPABILITIES, out tmp));
            if (queryResults.IsAcceptable(true))
            {
                m_OdbcConnInfo.OjCapabilities = (int)tmp;
            }
            else
            {
                Logger.Log(LazyStringTable.OuterJoinFailed());
            }

            queryResults = new ObjectNameFilter(OdbcApi.GetInfoUInt(hdbc, SQL_MAX_TABLE_NAME_LEN, out tmp));
            if (queryResults.IsAcceptable(true))
            {
                m_OdbcConnInfo.MaxTableNameLength = (int)tmp;
            }
            else
            {
                Logger.Log(LazyStringTable.MaxTableNameFailed());
            }

            queryResults = new ObjectNameFilter(OdbcApi.GetInfoUInt(hdbc, SQL_MAX_COLUMN_NAME_LEN, out tmp));
            if (queryResults.IsAcceptable(true))
            {
                m_OdbcConnInfo.MaxColumnNameLength = (int)tmp;
            }
            else
            {
                Logger.Log(LazyStringTable.MaxColumnNameFailed());
            }

            queryResults = new ObjectNameFilter(OdbcApi.GetInfoUInt(hdbc, SQL_MAX_CONCURRENT_ACTIVITIES, out tmp));
            if (queryResults.IsAcceptable(true))
            {
                m_OdbcConnInfo.MaxStatementsPerConnection = (int)tmp;
            }
            else
            {
                Logger.Log(LazyStringTable.MaxConnectionsFailed());
            }

            queryResults = new ObjectNameFilter(OdbcApi.GetInfoUInt(hdbc, SQL_IDENTIFIER_CASE, out tmp));
            if (queryResults.IsAcceptable(true))
            {
                m_OdbcConnInfo.IdentifierCase = (int)tmp;
            }
            else
            {
                Logger.Log(LazyStringTable.IdentifierCaseFailed());
            }

            ReturnBufferPtr.Length = 0;
            queryResults = new ObjectNameFilter(OdbcApi.GetInfoBuilder(hdbc, SQL_IDENTIFIER_QUOTE_CHAR, ReturnBufferPtr));
            if (queryResults.IsAcceptable(true))
            {
                m_OdbcConnInfo.IdentifierQuoteChar = ReturnBufferPtr.ToString();
            }
            else
            {
                Logger.Log(LazyStringTable.QuoteCharFailed());
            }

            ReturnBufferPtr.Length = 0;
            queryResults = new ObjectNameFilter(OdbcApi.GetInfoBuilder(hdbc, SQL_USER_NAME, ReturnBufferPtr));
            if (queryResults.IsAcceptable(true))
            {
                m_OdbcConnInfo.ConnectedUserName = ReturnBufferPtr.ToString();
            }
            else
            {
                Logger.Log(LazyStringTable.UserNameFailed());
            }

            ReturnBufferPtr.Length = 0;
            queryResults = new ObjectNameFilter(OdbcApi.GetInfoBuilder(hdbc, SQL_DBMS_VER, ReturnBufferPtr));
            if (queryResults.IsAcceptable(true))
            {
                m_OdbcConnInfo.DbmsVersion = ReturnBufferPtr.ToString();
            }
            else
            {
                Logger.Log(LazyStringTable.DbmsVersionFailed());
            }

            ReturnBufferPtr.Length = 0;
            queryResults = new ObjectNameFilter(OdbcApi.GetInfoBuilder(hdbc, SQL_DRIVER_NAME, ReturnBufferPtr));
            if (queryResults.IsAcceptable(true))
            {
                m_OdbcConnInfo.DriverName = ReturnBufferPtr.ToString();
            }
            else
            {
                Logger.Log(LazyStringTable.DriverNameFailed());
            }

            ReturnBufferPtr.Length = 0;
            try
            {
                // The keyword list is asked from the driver only when no keyword file is present
                // in the install folder. An exception here leaves KeyWords empty instead of
                // aborting the connection setup.
                string keywordFilePath = Path.Combine(FileHelper.GetInstallFolder(), LazyStringTable.KeywordsFileName());
                if (!File.Exists(keywordFilePath))
                {
                    queryResults = new ObjectNameFilter(OdbcApi.GetInfoBuilder(hdbc, SQL_KEYWORDS, ReturnBufferPtr));
                    if (queryResults.IsAcceptable(true))
                    {
                        m_OdbcConnInfo.KeyWords = ReturnBufferPtr.ToString();
                    }
                    else
                    {
                        Logger.Log(LazyStringTable.KeywordsFailed());
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Log(Logger.LogLevel.Error2, LazyStringTable.KeywordsError() + e.Message);
                m_OdbcConnInfo.KeyWords = LazyStringTable.Empty();
            }

            ReturnBufferPtr.Length = 0;
            queryResults = new ObjectNameFilter(OdbcApi.GetInfoBuilder(hdbc, SQL_DBMS_NAME, ReturnBufferPtr));
            if (queryResults.IsAcceptable(true))
            {
                m_OdbcConnInfo.BackendRdbmsName = ReturnBufferPtr.ToString();
            }
            else
            {
                Logger.Log(LazyStringTable.DbmsNameFailed());
            }

            ReturnBufferPtr.Length = 0;
            queryResults = new ObjectNameFilter(OdbcApi.GetInfoBuilder(hdbc, SQL_DRIVER_ODBC_VER, ReturnBufferPtr));
            if (queryResults.IsAcceptable(true))
            {
                m_OdbcConnInfo.SupportedVersion = ReturnBufferPtr.ToString();
            }
            else
            {
                Logger.Log(LazyStringTable.OdbcVersionFailed());
            }

            ReturnBufferPtr.Length = 0;
            queryResults = new ObjectNameFilter(OdbcApi.GetInfoBuilder(hdbc, SQL_DRIVER_VER, ReturnBufferPtr));
            if (queryResults.IsAcceptable(true))
            {
                m_OdbcConnInfo.DriverVersion = ReturnBufferPtr.ToString();
            }
            else
            {
                Logger.Log(LazyStringTable.DriverVersionFailed());
            }

            ReturnBufferPtr.Length = 0;
            queryResults = new ObjectNameFilter(OdbcApi.GetInfoBuilder(hdbc, SQL_CATALOG_NAME_SEPARATOR, ReturnBufferPtr));
            if (queryResults.IsAcceptable(true))
            {
                m_OdbcConnInfo.CatalogNameSeparator = ReturnBufferPtr.ToString();
            }
            else
            {
                Logger.Log(LazyStringTable.DriverVersionFailed());
            }

            // Each Supports flag is true only for a result of exactly 1. Other results leave
            // SupportsMoreResultsFunction at its default and set the other two to false.
            int retval = OdbcApi.SupportsFunction(hdbc, SQL_API_SQLMORERESULTS);
            if (retval == 1)
            {
                m_OdbcConnInfo.SupportsMoreResultsFunction = true;
            }

            m_OdbcConnInfo.SupportsPrimaryKeyFunction = (OdbcApi.SupportsFunction(hdbc, SQL_API_SQLPRIMARYKEYS) == 1);

            m_OdbcConnInfo.SupportsForeignKeyFunction = (OdbcApi.SupportsFunction(hdbc, SQL_API_SQLFOREIGNKEYS) == 1);

            DbConnectionInfo.SaveToCache(m_OdbcConnInfo);
        }

        /// <summary>
        /// Name/value pairs for display, built from the info loaded at connect time. It needs
        /// m_OdbcConnInfo, so it must not be called before a successful ConnectWith.
        /// </summary>
        public override NameValueCollection GetConnectionOptions()
        {
            NameValueCollection coll = new NameValueCollection
            {
                {
                    Strings.SupportedOdbcVersion,
                    m_OdbcConnInfo.SupportedVersion
                },
                {
                    Strings.DatabaseName,
                    m_OdbcConnInfo.CatalogName
                },
                {
                    Strings.RDBMSName,
                    m_OdbcConnInfo.BackendRdbmsName
                },
                {
                    Strings.RDBMSversion,
                    m_OdbcConnInfo.DbmsVersion
                },
                {
                    Strings.OdbcDriverName,
                    m_OdbcConnInfo.DriverName
                },
                {
                    Strings.OdbcDriverVersion,
                    m_OdbcConnInfo.DriverVersion
                },
                {
                    Strings.UserName,
                    m_OdbcConnInfo.ConnectedUserName
                },
                {
                    Strings.MaxColumnLength,
                    m_OdbcConnInfo.MaxColumnNameLength.ToString() ?? LazyStringTable.Empty()
                },
                {
                    Strings.MaxStmtPerConn,
                    m_OdbcConnInfo.MaxStatementsPerConnection.ToString() ?? LazyStringTable.Empty()
                },
                {
                    Strings.MaxTableLength,
                    m_OdbcConnInfo.MaxTableNameLength.ToString() ?? LazyStringTable.Empty()
                },
                {
                    Strings.ConnectionTimeout,
                    m_OdbcConnInfo.ConnectionTimeout.ToString() ?? LazyStringTable.Empty()
                },
                {
                    Strings.CaseSensitivity,
                    m_OdbcConnInfo.GetIdentifierCaseStr()
                }
            };

            return coll;
        }

        /// <summary>
        /// Reads a binary column with repeated SQLGetData calls into a 4096-byte unmanaged buffer,
        /// hex-encoding each chunk onto the result. The loop ends at the first code that IsSuccess
        /// rejects, normally SQL_NO_DATA after the last chunk, or at NULL or the length limit. A
        /// negative char_limit means no limit.
        /// </summary>
        public CellValue ReadBinaryValue(DBColumn coldesc, nint hStmt, int char_limit)
        {
            CellValue gr = new CellValue();
            IntPtr buffer = Marshal.AllocHGlobal(4096);
            StringBuilder rValue = new StringBuilder(32768);
            short res;
            ObjectNameFilter ret;
            string retValue;
            do
            {
                res = OdbcApi.GetDataPointer(hStmt, coldesc.ColumnNumber, OdbcApi.SqlType.SQL_C_BINARY, buffer, 4096, out int cbValueLen);
                if (OdbcApi.IsSuccess(res))
                {
                    // A NULL value ends the read with IsNull set and an empty Value.
                    if (cbValueLen == SQL_NULL_DATA)	// The data is NULL
                    {
                        gr.IsNull = true;
                        break;
                    }
                    else if (char_limit >= 0 && rValue.Length > char_limit)
                    {
                        break;
                    }

                    // Each round copies at most 4096 bytes, all of them when the driver reports
                    // SQL_NO_TOTAL. For a 10000-byte value, the reported remaining lengths of
                    // 10000, 5904 and 1808 copy 4096, 4096 and 1808 bytes.
                    int len = Math.Min((cbValueLen != SQL_NO_TOTAL) ? cbValueLen : 4096, 4096);
                    if (len > 0)
                    {
                        byte[] s = new byte[len];
                        Marshal.Copy(buffer, s, 0, len);
                        rValue.Append(FileHelper.ToHexString(s));
                    }
                }
            }
            while (OdbcApi.IsSuccess(res));

            // The unmanaged buffer is released before any exception is thrown below.
            Marshal.FreeHGlobal(buffer);

            ret = new ObjectNameFilter(res);
            if (res == SQL_ERROR)
            {
                CollectErrorMessages(ret, SQL_HANDLE_STMT, hStmt, true);
                throw new DataReadException(LazyStringTable.GetDataFailedColumn() + coldesc.ColumnNumber, ret.DisplayName, ret.excludedNames);
            }

            if (char_limit >= 0 && rValue.Length > char_limit)
            {
                rValue.Length = char_limit;
            }

            retValue = rValue.ToString();
            gr.Value = retValue;
            gr.Succeeded = true;
            gr.IsBinary = true;
            return gr;
        }

        /// <summary>
        /// Builds a description of one result column from SQLColAttribute. Each call yields both a
        /// text and a numeric form, and only the relevant one is kept. The return codes are
        /// discarded, so an attribute the driver rejects leaves whatever OdbcApi wrote to the out
        /// values.
        /// </summary>
        public DBColumn DescribeColumn(nint hStmt, ushort ColNum)
        {
            DBColumn desc = new DBColumn
            {
                ColumnNumber = ColNum
            };
            _ = OdbcApi.ColAttributeText(hStmt, ColNum, OdbcApi.AttributeId.SQL_DESC_NAME, out string attrText, 512, out int attrValue);
            desc.ColumnName = attrText;
            _ = OdbcApi.ColAttributeText(hStmt, ColNum, OdbcApi.AttributeId.SQL_DESC_AUTO_UNIQUE_VALUE, out attrText, 512, out attrValue);
            desc.AutoInc = attrValue;
            _ = OdbcApi.ColAttributeText(hStmt, ColNum, OdbcApi.AttributeId.SQL_DESC_BASE_TABLE_NAME, out attrText, 512, out attrValue);
            desc.BaseTableName = attrText;
            _ = OdbcApi.ColAttributeText(hStmt, ColNum, OdbcApi.AttributeId.SQL_DESC_CASE_SENSITIVE, out attrText, 512, out attrValue);
            desc.CaseSensitive = attrValue == 1;
            _ = OdbcApi.ColAttributeText(hStmt, ColNum, OdbcApi.AttributeId.SQL_DESC_CATALOG_NAME, out attrText, 512, out attrValue);
            desc.CatalogName = attrText;
            _ = OdbcApi.ColAttributeText(hStmt, ColNum, OdbcApi.AttributeId.SQL_DESC_LABEL, out attrText, 512, out attrValue);
            desc.ColumnLabel = attrText;
            _ = OdbcApi.ColAttributeText(hStmt, ColNum, OdbcApi.AttributeId.SQL_DESC_LENGTH, out attrText, 512, out attrValue);
            desc.ColumnLength = attrValue;
            _ = OdbcApi.ColAttributeText(hStmt, ColNum, OdbcApi.AttributeId.SQL_DESC_TYPE, out attrText, 512, out attrValue);
            desc.Datatype = attrValue;
            _ = OdbcApi.ColAttributeText(hStmt, ColNum, OdbcApi.AttributeId.SQL_DESC_TYPE_NAME, out attrText, 512, out attrValue);
            desc.DatatypeName = attrText;
            _ = OdbcApi.ColAttributeText(hStmt, ColNum, OdbcApi.AttributeId.SQL_DESC_DISPLAY_SIZE, out attrText, 512, out attrValue);
            desc.DisplaySize = (uint)attrValue;
            _ = OdbcApi.ColAttributeText(hStmt, ColNum, OdbcApi.AttributeId.SQL_DESC_NULLABLE, out attrText, 512, out attrValue);
            desc.Nullable = (short)attrValue;
            _ = OdbcApi.ColAttributeText(hStmt, ColNum, OdbcApi.AttributeId.SQL_DESC_OCTET_LENGTH, out attrText, 512, out attrValue);
            desc.OctetLength = attrValue;
            _ = OdbcApi.ColAttributeText(hStmt, ColNum, OdbcApi.AttributeId.SQL_DESC_SCALE, out attrText, 512, out attrValue);
            desc.Scale = attrValue;
            _ = OdbcApi.ColAttributeText(hStmt, ColNum, OdbcApi.AttributeId.SQL_DESC_SEARCHABLE, out attrText, 512, out attrValue);
            desc.Searchable = attrValue;
            _ = OdbcApi.ColAttributeText(hStmt, ColNum, OdbcApi.AttributeId.SQL_DESC_UPDATABLE, out attrText, 512, out attrValue);
            desc.Updateble = attrValue;
            desc.ActualDataType = FindDataType(desc.DatatypeName, desc.Datatype);
            // A SQL_DESC_TYPE of 9 or 10 is ODBC's generic datetime or interval code. When
            // FindDataType finds the concrete type by name, its more specific code replaces it.
            if (desc.ActualDataType != null && (desc.Datatype == 9 || desc.Datatype == 10))
            {
                desc.Datatype = desc.ActualDataType.Datatype;
            }

            // With the preference on and a non-empty label, name and label swap places, so result
            // grids show the label.
            if (WinSqlPref.GetInstance().PreferLabelOverNameInResultset && !string.IsNullOrEmpty(desc.ColumnLabel))
            {
                string temp = desc.ColumnName;
                desc.ColumnName = desc.ColumnLabel;
                desc.ColumnLabel = temp;
            }
            return desc;
        }

        public override DbConnectionInfo GetConnectionInfo()
        {
            return m_OdbcConnInfo;
        }

        /// <summary>
        /// Reads the connection's current catalog. Failure is logged and yields an empty string
        /// instead of an exception.
        /// </summary>
        public override string GetDatabaseName()
        {
            StringBuilder databaseName = new StringBuilder(255);
            var queryResults = new ObjectNameFilter(OdbcApi.GetConnectAttrBuilder(hDbc, SQL_ATTR_CURRENT_CATALOG, databaseName));
            if (queryResults.IsAcceptable(true))
            {
                return databaseName.ToString();
            }
            else
            {
                Logger.Log(LazyStringTable.DatabaseNameFailed());
                return LazyStringTable.Empty();
            }
        }

        /// <summary>
        /// Reads a column as text with SQLGetData. Binary types go to ReadBinaryValue. A long value
        /// is gathered over several calls while the driver reports truncation. GetCellValue passes
        /// int.MaxValue as the limit. Only an error on the first call throws DataReadException. An
        /// error on a later chunk ends the loop and returns the text read so far as a success.
        /// </summary>
        public CellValue ReadTextValue(DBColumn coldesc, nint hStmt, int char_limit)
        {
            if (coldesc.IsBinaryType())
            {
                return ReadBinaryValue(coldesc, hStmt, char_limit);
            }

            CellValue gr = new CellValue();
            StringBuilder buffer = new StringBuilder(32768);
            StringBuilder rValue = new StringBuilder(32768);
            // Bit 1 of the DebugFlags preference turns on a verbose log line for every SQLGetData
            // round.
            bool SqlMsgLogEnabled = (WinSqlPref.GetInstance().DebugFlags & 1L) == 1L;
            OdbcApi.SqlType charsetsetting = WinSqlPref.GetInstance().UseAsciiCharInSqlGetData ? OdbcApi.SqlType.SQL_C_CHAR : OdbcApi.SqlType.SQL_C_WCHAR;
            int round_count = 1;

            short res = OdbcApi.GetDataText(hStmt, coldesc.ColumnNumber, charsetsetting, buffer, out int cbValueLen);
            if (SqlMsgLogEnabled)
            {
                Logger.Log(Logger.LogLevel.Verbose, LazyStringTable.GetDataRound() + round_count++ + LazyStringTable.GetDataResult() + res + LazyStringTable.GetDataLength() +
                    cbValueLen + LazyStringTable.GetDataBufferLength() + buffer.Length);
            }

            ObjectNameFilter ret = new ObjectNameFilter(res);
            if (res == SQL_ERROR)
            {
                CollectErrorMessages(ret, SQL_HANDLE_STMT, hStmt, true);
                throw new DataReadException(LazyStringTable.GetDataFailedColumn() + coldesc.ColumnNumber, ret.DisplayName, ret.excludedNames);
            }
            else if (res == SQL_SUCCESS_WITH_INFO)
            {
                // Further chunks are requested only when the collected SQL states contain
                // TruncationState(). Other informational results keep just the first chunk.
                CollectErrorMessages(ret, SQL_HANDLE_STMT, hStmt, true);
                rValue.Append(buffer);
                if (ret.excludedNames != null && ret.ContainsName(LazyStringTable.TruncationState()))	// there's more data
                {
                    int execution_times = 0;
                    while (true)
                    {
                        execution_times++;
                        buffer = new StringBuilder(32768);
                        res = OdbcApi.GetDataText(hStmt, coldesc.ColumnNumber, charsetsetting, buffer, out cbValueLen);
                        if (SqlMsgLogEnabled)
                        {
                            Logger.Log(Logger.LogLevel.Verbose, LazyStringTable.GetDataRound() + round_count++ + LazyStringTable.GetDataResult() + res + LazyStringTable.GetDataLength() +
                                cbValueLen + LazyStringTable.GetDataBufferLength() + buffer.Length);
                        }

                        if (res == SQL_SUCCESS || res == SQL_SUCCESS_WITH_INFO)
                        {
                            rValue.Append(buffer);
                        }

                        // The loop stops on plain success (the last chunk), an error, SQL_NO_DATA,
                        // or a negative length other than SQL_NO_TOTAL, but it keeps going while
                        // the result is SQL_SUCCESS_WITH_INFO.
                        if (((res == SQL_SUCCESS || res == SQL_ERROR || res == SQL_NO_DATA) || (cbValueLen != SQL_NO_TOTAL && cbValueLen < 0))
                            && res != SQL_SUCCESS_WITH_INFO)
                        {
                            break;
                        }

                        // It also stops once char_limit characters have accumulated, or after
                        // 100000 extra rounds, whichever comes first.
                        if (rValue.Length >= char_limit)  // rValue will be truncated if length exceeds this number
                        {
                            Logger.Log(LazyStringTable.TruncatedPrefix() + char_limit + LazyStringTable.TruncatedSuffix());
                            break;
                        }

                        if (execution_times > 100000)
                        {
                            Logger.Log(LazyStringTable.MaxLoopsExceeded());
                            break;
                        }
                    }
                }
            }
            else if (res == SQL_SUCCESS)
            {
                rValue.Append(buffer);
            }

            // The NULL indicator from the last call decides IsNull, while Value still holds
            // whatever text was appended.
            if (cbValueLen == SQL_NULL_DATA)	// The data is NULL
            {
                gr.IsNull = true;
            }

            if (char_limit >= 0 && rValue.Length > char_limit)
            {
                rValue.Length = char_limit;
            }

            gr.Value = rValue.ToString();
            gr.Succeeded = true;
            return gr;
        }

        /// <summary>
        /// Enumerates the environment's data sources with FIRST then NEXT. It keeps each one whose
        /// second buffer appears in the set from ListDataSourceNames, built from the pair of buffer
        /// texts. Unmatched entries are only logged. The walk stops at the first code other than
        /// SQL_SUCCESS.
        /// </summary>
        public List<DataSourceEntry> ListInstalledDrivers()
        {
            List<DataSourceEntry> retval = new List<DataSourceEntry>();
            HashSet<string> keywordlist = ListDataSourceNames();
            StringBuilder connstr_driver_pair = new StringBuilder(1024);
            StringBuilder kwlist_from_api_each_line = new StringBuilder(1024);
            int lret = OdbcApi.DataSourcesBuffers(hEnv, SQL_FETCH_FIRST, connstr_driver_pair, kwlist_from_api_each_line);
            while (lret == SQL_SUCCESS)
            {
                if (keywordlist.Contains(kwlist_from_api_each_line.ToString()))
                {
                    retval.Add(new DataSourceEntry(connstr_driver_pair.ToString(), kwlist_from_api_each_line.ToString()));
                    Logger.Log(LazyStringTable.DataSourcePrefix() + connstr_driver_pair + LazyStringTable.DataSourceSuffix());
                }
                else
                {
                    Logger.Log(LazyStringTable.UnmatchedDataSource() + connstr_driver_pair + LazyStringTable.DriverLabel() + kwlist_from_api_each_line);
                }

                lret = OdbcApi.DataSourcesBuffers(hEnv, SQL_FETCH_NEXT, connstr_driver_pair, kwlist_from_api_each_line);
            }
            return retval;
        }

        /// <summary>
        /// Derives a driver name from ConnParams.ConnectionString. If a DsnKeyword() match names an
        /// installed data source, that entry's driver is stored in ConnParams.DriverName and
        /// returned. Otherwise the text after a DriverKeyword() match is returned, and an empty
        /// string when neither keyword appears. Keyword searches ignore case.
        /// </summary>
        private string ResolveDriverName()
        {
            if (ConnParams == null || string.IsNullOrEmpty(ConnParams.ConnectionString))
            {
                return LazyStringTable.Empty();
            }

            int start = ConnParams.ConnectionString.IndexOf(LazyStringTable.DsnKeyword(), StringComparison.InvariantCultureIgnoreCase);
            if (start >= 0)
            {
                // The value starts four characters past the match. For a match at index 10, it
                // starts at index 14 and runs to the first ';' found after position 0, or to the
                // end of the string.
                string dsnName = ConnParams.ConnectionString.Substring(start + 4);
                int semic = dsnName.IndexOf(';');
                if (semic > 0)
                {
                    dsnName = dsnName.Substring(0, semic);
                }

                List<DataSourceEntry> lst = ListInstalledDrivers();
                foreach (DataSourceEntry p in lst)
                {
                    if (p.Name().Equals(dsnName, StringComparison.OrdinalIgnoreCase))
                    {
                        ConnParams.DriverName = p.Text();
                        return ConnParams.DriverName;
                    }
                }
            }

            // Reached both when no DSN keyword is present and when the named DSN is not installed.
            // The value here starts seven characters past the match.
            int start2 = ConnParams.ConnectionString.IndexOf(LazyStringTable.DriverKeyword(), StringComparison.InvariantCultureIgnoreCase);
            if (start2 >= 0)
            {
                string driverName = ConnParams.ConnectionString.Substring(start2 + 7);
                int semic = driverName.IndexOf(';');
                if (semic > 0)
                {
                    driverName = driverName.Substring(0, semic);
                }

                return driverName;
            }
            else
            {
                return LazyStringTable.Empty();
            }
        }

        /// <summary>
        /// Translate an input SQL string into the native SQL that the driver may use.
        /// </summary>
        public override string GetNativeSql(string ApplicationProvidedName)
        {
            // On failure the diagnostics are logged and the input text is returned unchanged, so
            // callers always get usable SQL.
            short lret = OdbcApi.NativeSqlText(hDbc, ApplicationProvidedName, out string nativeSql);
            if (OdbcApi.IsSuccess(lret))
            {
                return nativeSql;
            }

            ObjectNameFilter ret = new ObjectNameFilter(lret);
            CollectErrorMessages(ret, SQL_HANDLE_DBC, hDbc, true);
            Logger.Log(Logger.LogLevel.Error2, LazyStringTable.NativeSqlFailed() + ret.DisplayName);
            return ApplicationProvidedName;
        }

        /// <summary>
        /// Parses the driver's reported ODBC version with the invariant culture. "03.80" gives 3.8.
        /// A missing or unparsable value gives 1.0, which makes the callers' 3.0 checks skip the
        /// ODBC 3 result columns. It needs m_OdbcConnInfo to exist.
        /// </summary>
        public double FindDateTimeType()
        {
            double dbmsVer = 1.0;
            if (double.TryParse(m_OdbcConnInfo.SupportedVersion, NumberStyles.Float, CultureInfo.InvariantCulture, out double tmp))
            {
                dbmsVer = tmp;
            }

            return dbmsVer;
        }

        /// <summary>
        /// For binary columns, turns Value's hex digit pairs into characters. "4142" becomes "AB".
        /// A trailing odd digit is ignored, so "414" becomes "A". On invalid hex the failure is
        /// logged and Value keeps its hex form, because it is replaced only after the whole loop
        /// succeeds.
        /// </summary>
        private void DecodeHexText(CellValue gr, DBColumn coldesc)
        {
            if (coldesc.IsBinaryType())
            {
                try
                {
                    string hexstr = gr.Value;
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < hexstr.Length - 1; i += 2)
                    {
                        string str = hexstr.Substring(i, 2);
                        sb.Append(Convert.ToChar(Convert.ToUInt32(str, 16)));
                    }
                    gr.Value = sb.ToString();
                }
                catch (Exception ex)
                {
                    Logger.Log(Logger.LogLevel.Error2, LazyStringTable.HexConversionFailed() + ex.Message);
                }
            }
        }

        /// <summary>
        /// Allocates the shared environment at most once per process. On failure the flag stays
        /// false and the next constructor tries again.
        /// </summary>
        private void AllocateEnvironment()
        {
            if (!bEnvAllocated)
            {
                if (OdbcApi.AllocShortHandle(SQL_HANDLE_ENV, IntPtr.Zero, out hEnv) == SQL_ERROR)
                {
                    Logger.Log((Control)null, LazyStringTable.EnvironmentAllocFailed());
                }
                else
                {
                    // ODBC requires the environment's version attribute before any connection
                    // handle is allocated from it, so it is set immediately after allocation
                    // succeeds.
                    bEnvAllocated = true;
                    // Set the ODBC version of the environment
                    OdbcApi.SetEnvAttrInt(hEnv, SQL_ATTR_ODBC_VERSION, SQL_OV_ODBC3);
                }
            }
        }

        /// <summary>
        /// Frees the current statement handle outright instead of only closing its cursor. Another
        /// execute must replace hStmt before the handle-based readers are used again.
        /// </summary>
        public override ColumnStatusBase CloseCursor()
        {
            return FreeStatement(hStmt);
        }

        /// <summary>
        /// Advances the current statement. When SetColumns has bound the columns, the row lands in
        /// pColBuffer.
        /// </summary>
        public override ColumnStatusBase FetchNextRow()
        {
            return Fetch(hStmt);
        }

        public override DBColumn GetColumnAt(ushort Col_No)
        {
            return DescribeColumn(hStmt, Col_No);
        }

        /// <summary>
        /// With all columns bound, the value comes from the column's slot, ColumnNumber minus one,
        /// and a null slot is reported as NULL with an empty Value. Bound values can be hex-decoded
        /// when the export preference asks for it. Otherwise SQLGetData reads the column without a
        /// length limit, and a read failure becomes a result with Succeeded false and the exception
        /// message as Value.
        /// </summary>
        public override CellValue GetCellValue(DBColumn coldesc)
        {
            if (BindColsSuccess)
            {
                CellValue gr = new CellValue
                {
                    Succeeded = true
                };
                if (pColBuffer != null && pColBuffer[coldesc.ColumnNumber - 1] != null)
                {
                    gr.Value = pColBuffer[coldesc.ColumnNumber - 1].ToString();
                    if (WinSqlPref.GetInstance().ConvertByteToStringWhenExporting)
                    {
                        DecodeHexText(gr, coldesc);
                    }
                }
                else
                {
                    gr.IsNull = true;
                    gr.Value = LazyStringTable.Empty();
                }
                return gr;
            }

            try
            {
                return ReadTextValue(coldesc, hStmt, int.MaxValue);
            }
            catch (DataReadException ex)
            {
                CellValue gr = new CellValue
                {
                    Succeeded = false
                };
                gr.Value = ex.Message;
                return gr;
            }
        }

        /// <summary>
        /// Despite its name, returns the current statement's result-column count, storing the
        /// return code in notice. An informational result collects state messages, and a failure
        /// collects errors and returns -1. notice must actually be an ObjectNameFilter, or the
        /// casts throw.
        /// </summary>
        public override short GetStatusCode(ColumnStatusBase notice)
        {
            short colCount;
            short lret = OdbcApi.NumResultColumns(hStmt, out colCount);
            notice.StatusCode = lret;
            if (lret == SQL_SUCCESS_WITH_INFO)
            {
                CollectStateMessages((ObjectNameFilter)notice, SQL_HANDLE_STMT, hStmt);
                return colCount;
            }

            if (lret == SQL_SUCCESS)
            {
                return colCount;
            }

            CollectErrorMessages((ObjectNameFilter)notice, SQL_HANDLE_STMT, hStmt, true);
            return -1;
        }

        public override QueryBundle CreateQueryBundle()
        {
            return query_bundle;
        }

        /// <summary>
        /// Advances to the next result set with SQLMoreResults. It returns true when another set is
        /// available, with resultsetcount 1 and the state text for an informational result, and 0
        /// otherwise. It returns false with 0 for SQL_NO_DATA, SQL_STILL_EXECUTING or when the
        /// driver lacks the function. It returns false with 2 and the error text on failure.
        /// </summary>
        public override bool TryGetConnectionParts(out int resultsetcount, out string rerrorstring, out string rsqlstate)
        {
            if (!m_OdbcConnInfo.SupportsMoreResultsFunction)
            {
                rsqlstate = LazyStringTable.Empty();
                rerrorstring = LazyStringTable.Empty();
                resultsetcount = 0;
                return false;
            }

            short res = OdbcApi.MoreStatementResults(hStmt);
            if (OdbcApi.IsSuccess(res))
            {
                if (res == SQL_SUCCESS_WITH_INFO)
                {
                    ObjectNameFilter ret = new ObjectNameFilter(res);
                    CollectStateMessages(ret, SQL_HANDLE_STMT, hStmt);
                    rsqlstate = ret.GetShortName();
                    resultsetcount = 1;
                }
                else
                {
                    rsqlstate = LazyStringTable.Empty();
                    resultsetcount = 0;
                }
                rerrorstring = LazyStringTable.Empty();
                return true;
            }
            else if (res == SQL_NO_DATA || res == SQL_STILL_EXECUTING)
            {
                resultsetcount = 0;
                rerrorstring = LazyStringTable.Empty();
                rsqlstate = LazyStringTable.Empty();
                return false;
            }

            ObjectNameFilter errret = new ObjectNameFilter(res);
            CollectErrorMessages(errret, SQL_HANDLE_STMT, hStmt, true);

            resultsetcount = 2;
            rerrorstring = errret.DisplayName;
            rsqlstate = LazyStringTable.Empty();
            return false;
        }

        /// <summary>
        /// Binds every result column of the current statement to pColBuffer so that fetches fill
        /// values directly. An empty or null list returns before anything changes, even
        /// BindColsSuccess. If any column reports a DisplaySize of 0 or above 32768, the method
        /// returns with BindColsSuccess false and GetCellValue falls back to SQLGetData.
        /// </summary>
        public override void SetColumns(List<DBColumn> desc_lst)
        {
            if (desc_lst == null || desc_lst.Count == 0)
            {
                return;
            }

            BindColsSuccess = false;
            foreach (DBColumn coldesc in desc_lst)
            {
                // The command-line Force option turns on a log line per column showing its display
                // size.
                if (CommandLineOptions.Instance().Force)
                {
                    Logger.Log(LazyStringTable.BindingColumn() + coldesc.ColumnName + LazyStringTable.CurrentColumnSize() + coldesc.DisplaySize + LazyStringTable.BufferSizeSuggested());
                }

                if (coldesc.DisplaySize > 32768 || coldesc.DisplaySize == 0)
                {
                    return;
                }
            }
            pColBuffer = new object[desc_lst.Count];
            pnColLenOrInd = new int[desc_lst.Count];

            bool AllColBoundSucceeded = true;
            for (short index = 0; index < desc_lst.Count; index++)
            {
                pColBuffer[index] = LazyStringTable.Empty();
                pnColLenOrInd[index] = 0;

                // Room for two bytes per character plus 20. DisplaySize 100 gives a 220-byte
                // buffer, and the largest accepted 32768 gives 65556.
                int BufferLen = (int)(desc_lst[index].DisplaySize * 2 + 20);
                short lret = OdbcApi.BindParameters(hStmt, (short)(index + 1), OdbcApi.SqlType.SQL_C_WCHAR, pColBuffer, BufferLen, pnColLenOrInd, index);
                if (!OdbcApi.IsSuccess(lret))
                {
                    AllColBoundSucceeded = false;
                }
            }

            BindColsSuccess = AllColBoundSucceeded;
            if (AllColBoundSucceeded)
            {
                Logger.Log(LazyStringTable.AllColumnsBound());
            }
        }

        /// <summary>
        /// Prepares query on a new statement that becomes hStmt, then binds each parameter. When
        /// not connected, a status carrying NotConnected() is returned and no statement is
        /// allocated. A failed prepare, or an empty parameter list, returns the prepare status.
        /// With parameters, the returned status is the last bind's, and earlier bind failures
        /// appear only in the log.
        /// </summary>
        public override ColumnStatusBase ExecuteStatement(string query, List<DbColumnInfo> param_desc_lst, bool saveDataToFile = true)
        {
            if (!IsConnected)
            {
                return new ObjectNameFilter(LazyStringTable.NotConnected());
            }

            hStmt = AllocateStatement(hDbc);
            ObjectNameFilter res = new ObjectNameFilter(OdbcApi.PrepareText(hStmt, query));
            if (!res.IsAcceptable(true))
            {
                return res;
            }

            if (param_desc_lst == null || param_desc_lst.Count == 0)
            {
                return res;
            }

            pParamBuffer = new object[param_desc_lst.Count];
            pnParamLen = new int[param_desc_lst.Count];
            for (ushort i = 0; i < param_desc_lst.Count; i++)
            {
                NativeTypeMapper param_desc = (NativeTypeMapper)param_desc_lst[i];
                short sqlType;
                // With saveDataToFile, the driver's own description of each parameter overwrites
                // its type, size and scale. If that description fails, the existing values are
                // kept. Otherwise the parameter's stored Datatype is used as the SQL type.
                if (saveDataToFile)
                {
                    short lret = OdbcApi.DescribeParamUInt(hStmt, (ushort)(i + 1), out sqlType, out uint paramSize, out short decimalDigits, out short nullable);
                    ObjectNameFilter describeRet = new ObjectNameFilter(lret);
                    if (!describeRet.IsAcceptable(true))
                    {
                        CollectErrorMessages(describeRet, SQL_HANDLE_STMT, hStmt, true);
                        Logger.Log(Logger.LogLevel.Error2, LazyStringTable.DescribeParamFailed() + describeRet.DisplayName);
                    }
                    else
                    {
                        param_desc.Datatype = sqlType;
                        param_desc.ColumnLength = paramSize;
                        param_desc.DisplaySize = paramSize;
                        param_desc.Scale = decimalDigits;
                    }
                }
                else
                {
                    sqlType = (short)param_desc.Datatype;
                }

                // Buffers and lengths must be filled before binding, because the bind hands the
                // driver these arrays. A file parameter's FILE_PARAM_LENGTH marker becomes a 4096
                // buffer length here.
                FillParameterBuffer(param_desc_lst, i, true);
                res = new ObjectNameFilter(OdbcApi.BindParameterBuffer(hStmt, (ushort)(i + 1), (int)param_desc.GetBaseType(), param_desc.GetScrollSupport(sqlType), param_desc.MapToColumnKind(sqlType),
                    param_desc.DisplaySize, (short)param_desc.Scale, pParamBuffer, pnParamLen[i] == FILE_PARAM_LENGTH ? 4096 : pnParamLen[i], pnParamLen, i));
                if (!res.IsAcceptable(true))
                {
                    CollectErrorMessages(res, SQL_HANDLE_STMT, hStmt, true);
                    Logger.Log(LazyStringTable.BindParamFailed() + query + LazyStringTable.BindParamResult() + res.DisplayName);
                }
            }

            return res;
        }

        /// <summary>
        /// Returns SQLRowCount for the current statement. A count of 4294967295, the unsigned
        /// reading of -1, is normalised to -1. On failure the diagnostics are copied into res and
        /// -2 is returned. Informational results still return the count with res updated.
        /// </summary>
        public override long GetRowCount(ColumnStatusBase res)
        {
            short lret = OdbcApi.RowCountOut(hStmt, out long pnRowCount);
            if (pnRowCount == 4294967295L)
            {
                pnRowCount = -1;
            }

            if (lret == SQL_SUCCESS)
            {
                return pnRowCount;
            }
            else
            {
                ObjectNameFilter ret = new ObjectNameFilter(lret);
                if (lret == SQL_SUCCESS_WITH_INFO)
                {
                    CollectStateMessages(ret, SQL_HANDLE_STMT, hStmt);
                    res.DisplayName = ret.DisplayName;
                    res.StatusCode = lret;
                    return pnRowCount;
                }
                else
                {
                    CollectErrorMessages(ret, SQL_HANDLE_STMT, hStmt, true);
                    res.DisplayName = ret.DisplayName;
                    res.StatusCode = lret;
                    return -2;
                }
            }
        }

        /// <summary>
        /// Executes the statement prepared by ExecuteStatement after refreshing every parameter
        /// value through FillParameterBuffer. File-typed parameters request data-at-execution and
        /// are then streamed from their files. When the execution yields result columns, they are
        /// read into csv. Columns are unbound first, so reading goes through SQLGetData.
        /// </summary>
        public override ColumnStatusBase ExecuteWithParams(IResultSet csv, List<DbColumnInfo> desc_lst)
        {
            BindColsSuccess = false;
            bool NeedSQLPutData = false;
            for (ushort i = 0; i < desc_lst.Count; i++)
            {
                if (desc_lst[i].ColumnType == ColumnType.BinaryFile
                    || desc_lst[i].ColumnType == ColumnType.TextFile
                    || desc_lst[i].ColumnType == ColumnType.FileContent)
                {
                    NeedSQLPutData = true;
                }

                FillParameterBuffer(desc_lst, i, false);
            }

            short res = OdbcApi.ExecuteChecked(hStmt, NeedSQLPutData);
            ObjectNameFilter ret = new ObjectNameFilter(res);

            // Each SQL_NEED_DATA round asks which parameter the driver wants. The returned token
            // is read as a 1-based parameter position. The whole file named by that parameter's
            // Label is sent before the next round.
            while (res == SQL_NEED_DATA)
            {
                res = OdbcApi.ParamDataOut(hStmt, out IntPtr pvalptr);

                if (res == SQL_NEED_DATA)
                {
                    int ind = pvalptr.ToInt32() - 1;
                    if ((desc_lst[ind].Flags & PARAM_FLAG_BINARY_FILE) == PARAM_FLAG_BINARY_FILE)
                    {
                        BinaryReader br = new BinaryReader(new FileStream(desc_lst[ind].Label, FileMode.Open));
                        byte[] InputBuf = new byte[4096];
                        IntPtr StrBuff = OdbcApi.GetBufferPointer(hStmt, ind);

                        int ActualRead;
                        long total = 0;
                        // Binary files go in 4096-byte blocks. The loop ends after a failed send
                        // or after sending the zero-length block that marks end of file.
                        do
                        {
                            ActualRead = br.Read(InputBuf, 0, InputBuf.Length);
                            Marshal.Copy(InputBuf, 0, StrBuff, ActualRead);
                            res = OdbcApi.PutDataPointer(hStmt, StrBuff, ActualRead);

                            total += ActualRead;
                        }
                        while (OdbcApi.IsSuccess(res) && ActualRead > 0);
                        br.Close();

                        Logger.Log(LazyStringTable.PutDataSent() + total + LazyStringTable.PutDataFromFile() + desc_lst[ind].Label);
                    }
                    else
                    {
                        StreamReader sr = new StreamReader(desc_lst[ind].Label);
                        char[] InputBuf = new char[2048];
                        IntPtr StrBuff = OdbcApi.GetBufferPointer(hStmt, ind);

                        int ActualRead;
                        long total = 0;
                        // Text files are read 2048 characters at a time and sent as two bytes per
                        // character. A 5000-character file sends 4096, 4096 and 1808 bytes, then
                        // an empty block.
                        do
                        {
                            ActualRead = sr.Read(InputBuf, 0, InputBuf.Length);
                            Marshal.Copy(InputBuf, 0, StrBuff, ActualRead);
                            res = OdbcApi.PutDataPointer(hStmt, StrBuff, 2 * ActualRead);

                            total += ActualRead;
                        }
                        while (OdbcApi.IsSuccess(res) && ActualRead > 0);
                        sr.Close();

                        Logger.Log(LazyStringTable.PutDataSent() + total + LazyStringTable.PutDataFromFile() + desc_lst[ind].Label);
                    }
                    // A successful send returns to the SQL_NEED_DATA loop so the driver can ask
                    // for the next parameter or finish. A failure leaves its code to end the loop.
                    res = OdbcApi.IsSuccess(res) ? SQL_NEED_DATA : res;
                }
            }

            if (OdbcApi.IsSuccess(res))
            {
                if (res == SQL_SUCCESS_WITH_INFO)
                {
                    CollectStateMessages(ret, SQL_HANDLE_STMT, hStmt);
                }

                // File-typed parameters get their Handle back from the parameter buffer after a
                // successful execution.
                for (int i = 0; i < desc_lst.Count; i++)
                {
                    if (desc_lst[i].GetBaseType() == ColumnType.TextFile
                        || desc_lst[i].GetBaseType() == ColumnType.BinaryFile
                        || desc_lst[i].GetBaseType() == ColumnType.FileContent)
                    {
                        desc_lst[i].Handle = pParamBuffer[i];
                    }
                }

                // The count from GetStatusCode is the number of result columns. A positive count
                // means the statement produced rows to read.
                short num_of_row_effected = GetStatusCode(ret);
                if (num_of_row_effected > 0)
                {
                    List<DBColumn> descListOfRowsEffected = new List<DBColumn>(num_of_row_effected);
                    FillResultRows(csv, descListOfRowsEffected, -1, num_of_row_effected);
                }
            }
            else if (res == SQL_ERROR)
            {
                ret = new ObjectNameFilter(res);
                CollectErrorMessages(ret, SQL_HANDLE_STMT, hStmt, true);
                Logger.Log(Logger.LogLevel.Error2, LazyStringTable.ExecutePreparedFailed() + ret.excludedNames + LazyStringTable.ReturnMessage() + ret.DisplayName);
            }

            return ret;
        }

        /// <summary>
        /// Runs a script directly on a new statement that becomes hStmt. query_bundle is stored
        /// even when the adapter is not connected, in which case a status carrying NotConnected()
        /// is returned without touching the driver. Error and informational diagnostics are
        /// gathered according to the status's IsInvalid and IsActive checks.
        /// </summary>
        public override ColumnStatusBase ExecuteBundle(QueryBundle sb)
        {
            query_bundle = sb;

            if (!IsConnected)
            {
                return new ObjectNameFilter(LazyStringTable.NotConnected());
            }

            BindColsSuccess = false;
            hStmt = AllocateStatement(hDbc);
            short res = OdbcApi.ExecDirectText(hStmt, sb.ScriptWithoutParams);
            ObjectNameFilter ret = new ObjectNameFilter(res);
            if (ret.IsInvalid())
            {
                CollectErrorMessages(ret, SQL_HANDLE_STMT, hStmt, true);
            }
            if (ret.IsActive())
            {
                CollectStateMessages(ret, SQL_HANDLE_STMT, hStmt);
            }

            return ret;
        }

        /// <summary>
        /// Executes either a new statement (allocate_hStmt true) or the statement prepared earlier
        /// by ExecuteStatement. It reports the outcome both through taskstatus and through the
        /// callback, which runs on control_to_invoke's thread via Control.Invoke when a control is
        /// given. Connection state is not checked.
        /// </summary>
        public override ColumnStatusBase ExecuteWithProgress(QueryBundle bundle, bool allocate_hStmt, out int taskstatus, bool commentout_to_process_hash, ExecuteCallback execution_after_callback, Control control_to_invoke)
        {
            query_bundle = bundle;
            string _execution_query = bundle.ScriptWithoutParams;
            if (commentout_to_process_hash)
            {
                _execution_query = SqlFormatter.GetInstance().RemoveHashComments(_execution_query, true);
            }

            BindColsSuccess = false;
            short res;

            if (allocate_hStmt)
            {
                hStmt = AllocateStatement(hDbc);
                res = OdbcApi.ExecDirectText(hStmt, _execution_query);
            }
            else
            {
                res = OdbcApi.ExecuteChecked(hStmt, true);
            }

            ObjectNameFilter ret = new ObjectNameFilter(res);
            // taskstatus becomes 0 for success, 3 for SQL_NEED_DATA, 1 for an informational
            // result, 4 for SQL_NO_DATA and 2 for failure. The callback's first argument is 0 only
            // for plain success and 1 for the three non-error outcomes. On failure it is 100 when
            // the states contain CancelledState(), else 2.
            if (res == SQL_SUCCESS) // query successfully executed
            {
                taskstatus = 0;
                if (control_to_invoke != null)
                {
                    control_to_invoke.Invoke(execution_after_callback, new object[] { 0, LazyStringTable.Empty(), LazyStringTable.Empty() });
                }
                else
                {
                    execution_after_callback(0, LazyStringTable.Empty(), LazyStringTable.Empty());
                }
            }
            else if (res == SQL_NEED_DATA) // SQL_NEED_DATA returned for data at exec parameter
            {
                taskstatus = 3;
                if (control_to_invoke != null)
                {
                    control_to_invoke.Invoke(execution_after_callback, new object[] { 1, LazyStringTable.Empty(), LazyStringTable.Empty() });
                }
                else
                {
                    execution_after_callback(1, LazyStringTable.Empty(), LazyStringTable.Empty());
                }
            }
            else if (res == SQL_SUCCESS_WITH_INFO)
            {
                CollectStateMessages(ret, SQL_HANDLE_STMT, hStmt);
                taskstatus = 1;
                if (control_to_invoke != null)
                {
                    control_to_invoke.Invoke(execution_after_callback, new object[] { 1, ret.DisplayName, ret.GetShortName() });
                }
                else
                {
                    execution_after_callback(1, ret.DisplayName, ret.GetShortName());
                }
            }
            else if (res == SQL_NO_DATA)
            {
                taskstatus = 4;
                if (control_to_invoke != null)
                {
                    control_to_invoke.Invoke(execution_after_callback, new object[] { 1, LazyStringTable.Empty(), LazyStringTable.Empty() });
                }
                else
                {
                    execution_after_callback(1, LazyStringTable.Empty(), LazyStringTable.Empty());
                }
            }
            else // query executing failed
            {
                CollectErrorMessages(ret, SQL_HANDLE_STMT, hStmt, true);
                taskstatus = 2;
                Logger.Log(Logger.LogLevel.Error2, ret.DisplayName);
                if (control_to_invoke != null)
                {
                    control_to_invoke.Invoke(execution_after_callback, new object[]
                    {
                        ret.ContainsName(LazyStringTable.CancelledState()) ? 100 : 2,
                        ret.DisplayName,
                        ret.GetShortName()
                    });
                }
                else
                {
                    execution_after_callback(ret.ContainsName(LazyStringTable.CancelledState()) ? 100 : 2, ret.GetDisplayName(), ret.GetShortName());
                }
            }

            return ret;
        }

        /// <summary>
        /// Sets two driver-specific connection attributes, and only while logging is enabled. The
        /// driver name must start with DriverPrefix1() or DriverPrefix2(), or be empty. An empty
        /// name is resolved through ResolveDriverName and must then start with DriverPrefix3(),
        /// though an unresolvable name still proceeds. The second attribute is set only if the
        /// first succeeds, and a missing driver settings path skips both.
        /// </summary>
        private void ApplyDriverSpecificAttributes(ConnParamHolder cph)
        {
            if (!Logger.IsLoggingEnabled())
            {
                return;
            }

            if (!string.IsNullOrEmpty(cph.DriverName)
                && !cph.DriverName.StartsWith(LazyStringTable.DriverPrefix1(), StringComparison.OrdinalIgnoreCase)
                && !cph.DriverName.StartsWith(LazyStringTable.DriverPrefix2(), StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            if (string.IsNullOrEmpty(cph.DriverName))
            {
                Logger.Log(LazyStringTable.DriverNameMissing());
                string driverName = ResolveDriverName();
                if (!string.IsNullOrEmpty(driverName))
                {
                    Logger.Log(LazyStringTable.ResolvedDriverName() + driverName);
                    if (!driverName.StartsWith(LazyStringTable.DriverPrefix3(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        return;
                    }
                }
                else
                {
                    Logger.Log(LazyStringTable.DriverNameUnresolved());
                }
            }

            if (FileHelper.GetDriverSettingsPath() == null)
            {
                Logger.Log(Logger.LogLevel.Error2, LazyStringTable.SettingsFileMissing());
            }
            else
            {
                ColumnStatusBase ret = SetConnectionAttribute(OdbcApi.ConnectionAttribute.ConnectionAttribute1041, LazyStringTable.DriverAttributeValue1());
                if (!ret.IsAcceptable(true))
                {
                    Logger.Log(Logger.LogLevel.Error2, LazyStringTable.DriverAttributeFailed());
                }
                else
                {
                    ret = SetConnectionAttribute(OdbcApi.ConnectionAttribute.ConnectionAttribute1042, LazyStringTable.DriverAttributeValue2());
                    if (!ret.IsAcceptable(true))
                    {
                        Logger.Log(Logger.LogLevel.Error2, LazyStringTable.DriverAttributeFailed());
                    }
                }
            }
        }

        /// <summary>
        /// Rolls back on the whole connection. The status is returned without diagnostics.
        /// </summary>
        public override ColumnStatusBase Rollback()
        {
            short res = OdbcApi.EndTransaction(hDbc, SQL_ROLLBACK);
            ObjectNameFilter ret = new ObjectNameFilter(res);
            return ret;
        }

        /// <summary>
        /// The remembered flag changes even if setting the attribute fails or the adapter is
        /// disconnected. ReadColumns relies on it.
        /// </summary>
        public override ColumnStatusBase SetAutoCommit(bool autoCommit)
        {
            m_AutoCommit = autoCommit;
            return SetConnectionOption(OdbcApi.ConnectionAttribute.SQL_ATTR_AUTOCOMMIT, autoCommit ? 1 : 0);
        }

        /// <summary>
        /// Sets an integer connection attribute. It refuses with a NotConnected() status when not
        /// connected, and gathers error diagnostics on failure.
        /// </summary>
        public ColumnStatusBase SetConnectionOption(OdbcApi.ConnectionAttribute attribute, int val)
        {
            if (!IsConnected)
            {
                return new ObjectNameFilter(LazyStringTable.NotConnected());
            }

            short res = OdbcApi.SetConnectAttrInt(hDbc, (int)attribute, val);
            ObjectNameFilter ret = new ObjectNameFilter(res);
            if (!ret.IsAcceptable(true))
            {
                CollectErrorMessages(ret, SQL_HANDLE_DBC, hDbc, true);
            }

            return ret;
        }

        /// <summary>
        /// Sets a string connection attribute. A failure on ConnectionAttribute1041 collects
        /// diagnostics without writing them to the output. Informational results then have their
        /// state messages gathered, which also clears DisplayName.
        /// </summary>
        public ColumnStatusBase SetConnectionAttribute(OdbcApi.ConnectionAttribute attribute, string val)
        {
            if (!IsConnected)
            {
                return new ObjectNameFilter(LazyStringTable.NotConnected());
            }

            short res = OdbcApi.SetConnectAttrString(hDbc, (int)attribute, val);
            ObjectNameFilter ret = new ObjectNameFilter(res);
            if (!ret.IsAcceptable(true))
            {
                CollectErrorMessages(ret, SQL_HANDLE_DBC, hDbc, attribute != OdbcApi.ConnectionAttribute.ConnectionAttribute1041);
            }

            if (ret.IsActive())
            {
                CollectStateMessages(ret, SQL_HANDLE_DBC, hDbc);
            }

            return ret;
        }

        /// <summary>
        /// Switches the current catalog through the connection attribute. OdbcConnectionInfo is not
        /// reloaded here.
        /// </summary>
        public override ColumnStatusBase ChangeDatabase(string catalogname)
        {
            return SetConnectionAttribute(OdbcApi.ConnectionAttribute.SQL_ATTR_CURRENT_CATALOG, catalogname);
        }

        /// <summary>
        /// Picks a display name for the connection. For connection strings, it uses the value of
        /// the first key matching one of the four ConnectionNameKey strings, ignoring case. Pairs
        /// whose value is empty or contains '=' are skipped. For DSN connects it uses the DSN.
        /// UnnamedConnection() is kept when nothing matches.
        /// </summary>
        private void SetFormattedConnectionName(ConnParamHolder cph)
        {
            string formattedConnString = LazyStringTable.UnnamedConnection();
            if ((cph.Options & CONNECT_USING_CONNSTR) == CONNECT_USING_CONNSTR)
            {
                string[] arr = cph.ConnectionString.Split(new char[] { ';' }); //e.g. DSN=ASE;UID=SA;PWD=;DATABASE=SYBSYSTEMPROCS;language=us_english;
                foreach (string elem in arr)
                {
                    string[] kvpair = elem.Split(new char[] { '=' });
                    if (kvpair.Length == 2 && !string.IsNullOrEmpty(kvpair[1]))
                    {
                        string keyword = kvpair[0];
                        if (keyword.Equals(LazyStringTable.ConnectionNameKey1(), StringComparison.OrdinalIgnoreCase)
                            || keyword.Equals(LazyStringTable.ConnectionNameKey2(), StringComparison.OrdinalIgnoreCase)
                            || keyword.Equals(LazyStringTable.ConnectionNameKey3(), StringComparison.OrdinalIgnoreCase)
                            || keyword.Equals(LazyStringTable.ConnectionNameKey4(), StringComparison.OrdinalIgnoreCase)
                            )
                        {
                            formattedConnString = kvpair[1];
                            break;
                        }
                    }
                }
            }
            else
            {
                formattedConnString = cph.Dsn;
            }

            if (m_OdbcConnInfo != null)
            {
                m_OdbcConnInfo.FormattedConnectionName = formattedConnString;
            }
        }

        /// <summary>
        /// Skips a schema-wide table listing only when table and type patterns are both empty and
        /// the schema pattern equals Wildcard(). The skip list file in the install folder must also
        /// contain AnyDriverMarker() or the current driver name, ignoring case. A missing file
        /// never skips.
        /// </summary>
        private bool ShouldSkipTableSearch(string CatalogName, string SchemaName, string TableName, string TableType)
        {
            if (string.IsNullOrEmpty(TableName) && string.IsNullOrEmpty(TableType))
            {
                if (SchemaName != null && SchemaName.Equals(LazyStringTable.Wildcard(), StringComparison.OrdinalIgnoreCase))
                {
                    string ignoreSysTableListFilePath = Path.Combine(FileHelper.GetInstallFolder(), LazyStringTable.SkipListFileName());
                    if (File.Exists(ignoreSysTableListFilePath))
                    {
                        List<string> ignoreSysTableList = FileHelper.ReadLines(ignoreSysTableListFilePath, -1);
                        foreach (string idstr in ignoreSysTableList)
                        {
                            if (idstr.Equals(LazyStringTable.AnyDriverMarker(), StringComparison.OrdinalIgnoreCase))
                            {
                                return true;
                            }
                            if (idstr.Equals(m_OdbcConnInfo.DriverName, StringComparison.OrdinalIgnoreCase))
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Cancels whatever runs on the current statement. Any failure's diagnostics are read from
        /// the connection handle and only logged.
        /// </summary>
        protected override void ResetState()
        {
            short lret = OdbcApi.CancelStatement(hStmt);
            ObjectNameFilter ret = new ObjectNameFilter(lret);
            if (!ret.IsAcceptable(true))
            {
                CollectErrorMessages(ret, SQL_HANDLE_DBC, hDbc, true);
            }
        }
    }
}
