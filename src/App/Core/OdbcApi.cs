/*
 * Wraps the Windows ODBC driver manager. Private P/Invoke declarations bind the native entry
 * points, and public static wrappers turn managed arguments into what those calls take (string
 * lengths, buffer capacities, enum codes cast to short) and pass back the raw ODBC return code.
 * Buffers given to SQLBindCol and SQLBindParameter are wrapped in ParamBuffer objects and recorded
 * under their statement handle in two static registries, which keeps them referenced between
 * binding and use. Executing and fetching call into the recorded buffers around the native call,
 * and unbinding or freeing a statement hands its handle to the matching registry. Callers bind
 * first, then execute or fetch, then free. Every registry access locks the registry object itself.
 */
using System;
using System.Collections.Generic;

namespace App.Core {
    /// <summary>
    /// Every member is static, so an instance holds no state of its own. The only shared state is
    /// the two buffer registries at the bottom of the class, which are process-wide and shared by
    /// all threads.
    /// </summary>
    public class OdbcApi {
        /// <summary>
        /// ODBC return codes that every wrapper passes back unchanged. IsSuccess treats 0 and 1
        /// alike, so a call that returns SQL_SUCCESS_WITH_INFO counts as success, and the
        /// diagnostics are still there for GetDiagRecText.
        /// </summary>
        public const short SQL_SUCCESS = 0;
        public const short SQL_SUCCESS_WITH_INFO = 1;
        public const short NullOption = 0;
        public const short OneOption = 1;
        public const short TwoOption = 2;
        public const short ZeroFlag = 0;
        public const short OneFlag = 1;
        public const short TwoFlag = 2;
        public const short ThreeFlag = 3;
        public const short ZeroState = 0;
        public const short OneState = 1;
        public const short TwoState = 2;
        public const short OneKind = 1;
        public const short TwoKind = 2;
        public const short ThreeKind = 3;
        public const short FourKind = 4;
        public const short ZeroMode = 0;
        /// <summary>
        /// Negative codes are failures. IsSuccess rejects them because clearing bit 0 leaves a
        /// nonzero value: -1 &amp; ~1 is -2, and -2 &amp; ~1 is -2.
        /// </summary>
        public const short SQL_ERROR = -1;
        public const short SQL_INVALID_HANDLE = -2;
        public const short OneMode = 1;
        public const short TwoMode = 2;
        /// <summary>
        /// SQL_NEED_DATA comes back from execution when a parameter is supplied at execution time.
        /// The caller then loops with ParamDataOut and PutDataPointer or PutDataText until
        /// execution finishes.
        /// </summary>
        public const short SQL_NEED_DATA = 99;
        /// <summary>
        /// SQL_NO_DATA ends a fetch loop or an enumeration in DataSourcesBuffers and
        /// DriversBuffers. IsSuccess returns false for it (100 &amp; ~1 is 100), so callers must
        /// test for it before they treat a failed IsSuccess as an error.
        /// </summary>
        public const short SQL_NO_DATA = 100;
        /// <summary>
        /// These are environment attribute IDs for SetEnvAttrInt. The same numbers also appear as
        /// members of ConnectionAttribute below.
        /// </summary>
        public const int SQL_ATTR_ODBC_VERSION = 200;
        public const int SQL_ATTR_CONNECTION_POOLING = 201;
        public const int SQL_ATTR_CP_MATCH = 202;
        public const int Value10001 = 10001;
        public const int ValueTwo = 2;
        public const int ValueThree = 3;
        /// <summary>
        /// Per the ODBC standard, this is the version value to pass with SQL_ATTR_ODBC_VERSION
        /// through SetEnvAttrInt. The standard expects this before a connection handle is allocated
        /// from the environment.
        /// </summary>
        public const int SQL_OV_ODBC3_80 = 380;
        public const int ValueNegFour = -4;
        public const int ValueNegOne = -1;
        public const int ValueNegTwo = -2;
        public const int ValueNegThree = -3;
        public const ushort UnsignedZero = 0;
        public const ushort UnsignedOne = 1;
        public const ushort UnsignedTwo = 2;
        public const ushort UnsignedThree = 3;
        public const int Value513 = 513;
        public const short ValueSix = 6;
        public const int ShortTwo = 2;
        public const int FlagOne = 1;
        public const int FlagUnit = 1;
        public const int FlagTwo = 2;
        public const int FlagFour = 4;
        public const int FlagEight = 8;
        public const int FlagSixteen = 16;
        public const int FlagThirtyTwo = 32;
        public const int FlagSixtyFour = 64;

        /// <summary>
        /// These are function identifiers for SupportsFunction, which forwards them to
        /// SQLGetFunctions. SupportsFunction takes a short, so callers cast these int values.
        /// </summary>
        public enum StatementOption : int {
            SQL_API_SQLBINDPARAMETER = 72,
            SQL_API_SQLBROWSECONNECT = 55,
            SQL_API_SQLCOLATTRIBUTES = 6,
            SQL_API_SQLCOLUMNPRIVILEGES = 56,
            SQL_API_SQLDESCRIBEPARAM = 58,
            SQL_API_SQLDRIVERCONNECT = 41,
            SQL_API_SQLDRIVERS = 71,
            SQL_API_SQLEXTENDEDFETCH = 59,
            SQL_API_SQLFOREIGNKEYS = 60,
            SQL_API_SQLMORERESULTS = 61,
            SQL_API_SQLNATIVESQL = 62,
            SQL_API_SQLNUMPARAMS = 63,
            SQL_API_SQLPARAMOPTIONS = 64,
            SQL_API_SQLPRIMARYKEYS = 65,
            SQL_API_SQLPROCEDURECOLUMNS = 66,
            SQL_API_SQLPROCEDURES = 67,
            SQL_API_SQLSETPOS = 68,
            SQL_API_SQLSETSCROLLOPTIONS = 69,
            SQL_API_SQLTABLEPRIVILEGES = 70,
        }

        /// <summary>
        /// These are attribute identifiers for SetConnectAttrInt, SetConnectAttrString,
        /// GetConnectAttrInt and GetConnectAttrBuilder. The wrappers take a plain int, so members
        /// are cast at the call site.
        /// </summary>
        public enum ConnectionAttribute : int {
            SQL_ATTR_APP_ROW_DESC = 10010,
            SQL_ATTR_APP_PARAM_DESC = 10011,
            SQL_ATTR_IMP_ROW_DESC = 10012,
            SQL_ATTR_IMP_PARAM_DESC = 10013,
            SQL_ATTR_METADATA_ID = 10014,
            SQL_ATTR_ODBC_VERSION = 200,
            SQL_ATTR_CONNECTION_POOLING = 201,
            SQL_ATTR_AUTOCOMMIT = 102,
            SQL_ATTR_TXN_ISOLATION = 108,
            SQL_ATTR_CURRENT_CATALOG = 109,
            SQL_ATTR_LOGIN_TIMEOUT = 103,
            /// <summary>
            /// This member shares the value 0 with nothing else in this enum. It is passed through
            /// as-is, like every other member.
            /// </summary>
            SQL_ATTR_QUERY_TIMEOUT = 0,
            SQL_ATTR_CONNECTION_DEAD = 1209,
            ConnectionAttribute1200 = 1200,
            SQL_ATTR_ENLIST_IN_DTC = 1207,
            ConnectionAttribute1227 = 1227,
            ConnectionAttribute1041 = 1041,
            ConnectionAttribute1042 = 1042,
        }

        /// <summary>
        /// These are info types for GetInfoUInt and GetInfoBuilder. Those take a short, so a member
        /// is cast from ushort. The cast keeps the same 16 bits, so the native side sees the
        /// original number.
        /// </summary>
        public enum InfoType : ushort {
            SQL_MAX_DRIVER_CONNECTIONS = 0,
            SQL_MAX_CONCURRENT_ACTIVITIES = 1,
            SQL_DATA_SOURCE_NAME = 2,
            SQL_DRIVER_NAME = 6,
            SQL_DRIVER_VER = 7,
            SQL_ODBC_VER = 10,
            SQL_SERVER_NAME = 13,
            SQL_SEARCH_PATTERN_ESCAPE = 14,
            SQL_DBMS_VER = 18,
            SQL_DBMS_NAME = 17,
            SQL_IDENTIFIER_CASE = 28,
            SQL_IDENTIFIER_QUOTE_CHAR = 29,
            SQL_MAX_COLUMN_NAME_LEN = 30,
            SQL_MAX_TABLE_NAME_LEN = 35,
            SQL_OWNER_TERM = 39,
            SQL_CATALOG_NAME_SEPARATOR = 41,
            SQL_CATALOG_TERM = 42,
            SQL_TXN_CAPABLE = 46,
            SQL_USER_NAME = 47,
            SQL_DRIVER_ODBC_VER = 77,
            SQL_GROUP_BY = 88,
            SQL_KEYWORDS = 89,
            SQL_ORDER_BY_COLUMNS_IN_SELECT = 90,
            SQL_QUOTED_IDENTIFIER_CASE = 93,
            SQL_NEED_LONG_DATA_LEN = 111,
            SQL_OJ_CAPABILITIES = 115,
            /// <summary>
            /// This is the one value here above short.MaxValue. Cast to short it becomes 65003 -
            /// 65536 = -533, which has the same 16-bit pattern, so the driver still receives 65003.
            /// </summary>
            InfoType65003 = 65003,
            SQL_SQL92_RELATIONAL_JOIN_OPERATORS = 161,
        }

        public enum CursorMode : int {
            CursorMode0 = 0,
            CursorMode1 = 1,
            CursorMode2 = 2,
            CursorMode3 = 3,
            CursorMode100 = 100,
        }

        /// <summary>
        /// These are SQL data type codes, passed to GetTypeInfoOf and as parameterType in
        /// BindParameterBuffer, each cast to short.
        /// </summary>
        public enum DataType : int {
            DataType0 = 0,
            SQL_CHAR = 1,
            SQL_WCHAR = -8,
            SQL_WLONGVARCHAR = -10,
            SQL_NUMERIC = 2,
            SQL_DECIMAL = 3,
            SQL_INTEGER = 4,
            SQL_SMALLINT = 5,
            SQL_FLOAT = 6,
            SQL_REAL = 7,
            SQL_DOUBLE = 8,
            SQL_DATE = 9,
            /// <summary>
            /// Some names share a value: SQL_DATE and SQL_DATETIME are both 9, and SQL_TIME and
            /// SQL_INTERVAL are both 10. Formatting or switching on such a value cannot tell the
            /// two names apart, and a switch may not list both.
            /// </summary>
            SQL_DATETIME = 9,
            SQL_TIME = 10,
            SQL_INTERVAL = 10,
            SQL_TIMESTAMP = 11,
            SQL_VARCHAR = 12,
            SQL_WVARCHAR = -9,
            SQL_LONGVARCHAR = -1,
            SQL_BINARY = -2,
            SQL_VARBINARY = -3,
            SQL_LONGVARBINARY = -4,
            SQL_BIGINT = -5,
            SQL_TINYINT = -6,
            SQL_BIT = -7,
            SQL_TYPE_DATE = 91,
            SQL_TYPE_TIME = 92,
            SQL_TYPE_TIMESTAMP = 93,
            DataTypeNeg95 = -95,
            DataTypeNeg96 = -96,
            DataTypeNeg97 = -97,
            DataTypeNeg98 = -98,
            DataTypeNeg99 = -99,
            DataTypeNeg154 = -154,
            DataTypeNeg350 = -350,
            DataTypeNeg370 = -370,
            DataTypeNeg380 = -380,
            DataTypeNeg400 = -400,
            DataTypeNeg450 = -450,
        }

        /// <summary>
        /// This holds the same ODBC type numbers as DataType, stored as short, plus SQL_GUID and a
        /// few numbered members.
        /// </summary>
        public enum CType : short {
            SQL_CHAR = 1,
            SQL_VARCHAR = 12,
            SQL_LONGVARCHAR = -1,
            SQL_WCHAR = -8,
            SQL_WVARCHAR = -9,
            SQL_WLONGVARCHAR = -10,
            SQL_DECIMAL = 3,
            SQL_NUMERIC = 2,
            SQL_SMALLINT = 5,
            SQL_INTEGER = 4,
            SQL_REAL = 7,
            SQL_FLOAT = 6,
            SQL_DOUBLE = 8,
            SQL_BIT = -7,
            SQL_TINYINT = -6,
            SQL_BIGINT = -5,
            SQL_BINARY = -2,
            SQL_VARBINARY = -3,
            SQL_LONGVARBINARY = -4,
            SQL_TYPE_DATE = 91,
            SQL_TYPE_TIME = 92,
            SQL_TIMESTAMP = 11,
            SQL_TYPE_TIMESTAMP = 93,
            SQL_GUID = -11,
            CTypeNeg150 = -150,
            CTypeNeg151 = -151,
            CTypeNeg152 = -152,
            CTypeNeg153 = -153,
            CTypeNeg154 = -154,
        }

        /// <summary>
        /// These are field identifiers for ColAttributeText, which casts them to ushort for
        /// SQLColAttributeW. Values 1001 and up are the descriptor header and record fields.
        /// </summary>
        public enum AttributeId : int {
            SQL_DESC_CONCISE_TYPE = 2,
            SQL_DESC_DISPLAY_SIZE = 6,
            SQL_DESC_FIXED_PREC_SCALE = 9,
            SQL_DESC_UPDATABLE = 10,
            SQL_DESC_AUTO_UNIQUE_VALUE = 11,
            SQL_DESC_CASE_SENSITIVE = 12,
            SQL_DESC_SEARCHABLE = 13,
            SQL_DESC_TYPE_NAME = 14,
            SQL_DESC_CATALOG_NAME = 17,
            SQL_DESC_LABEL = 18,
            SQL_DESC_ARRAY_SIZE = 20,
            SQL_DESC_ARRAY_STATUS_PTR = 21,
            SQL_DESC_BASE_COLUMN_NAME = 22,
            SQL_DESC_BASE_TABLE_NAME = 23,
            SQL_DESC_BIND_OFFSET_PTR = 24,
            SQL_DESC_BIND_TYPE = 25,
            SQL_DESC_DATETIME_INTERVAL_PRECISION = 26,
            SQL_DESC_LITERAL_PREFIX = 27,
            SQL_DESC_LITERAL_SUFFIX = 28,
            SQL_DESC_LOCAL_TYPE_NAME = 29,
            SQL_DESC_MAXIMUM_SCALE = 30,
            SQL_DESC_MINIMUM_SCALE = 31,
            SQL_DESC_NUM_PREC_RADIX = 32,
            SQL_DESC_PARAMETER_TYPE = 33,
            SQL_DESC_ROWS_PROCESSED_PTR = 34,
            SQL_DESC_COUNT = 1001,
            SQL_DESC_TYPE = 1002,
            SQL_DESC_LENGTH = 1003,
            SQL_DESC_OCTET_LENGTH_PTR = 1004,
            SQL_DESC_PRECISION = 1005,
            SQL_DESC_SCALE = 1006,
            SQL_DESC_DATETIME_INTERVAL_CODE = 1007,
            SQL_DESC_NULLABLE = 1008,
            SQL_DESC_INDICATOR_PTR = 1009,
            SQL_DESC_DATA_PTR = 1010,
            SQL_DESC_NAME = 1011,
            SQL_DESC_UNNAMED = 1012,
            SQL_DESC_OCTET_LENGTH = 1013,
            SQL_DESC_ALLOC_TYPE = 1099,
        }

        /// <summary>
        /// These are C type codes used as the targetType for BindParameters, GetDataPointer and
        /// GetDataText, and as the valueType for BindParameterBuffer. DescribeColumn also casts a
        /// driver's SQL type number into this enum, so a code with no member here comes out as an
        /// unnamed numeric value.
        /// </summary>
        public enum SqlType : int {
            SQL_C_CHAR = 1,
            SQL_C_NUMERIC = 2,
            SQL_C_WCHAR = -8,
            SQL_C_LONG = 4,
            SQL_C_SHORT = 5,
            SQL_C_FLOAT = 7,
            SQL_C_DOUBLE = 8,
            SQL_C_DATE = 9,
            SQL_C_TIME = 10,
            SQL_C_TIMESTAMP = 11,
            SQL_C_TYPE_DATE = 91,
            SQL_C_TYPE_TIME = 92,
            SQL_C_TYPE_TIMESTAMP = 93,
            SQL_C_BINARY = -2,
            SQL_C_BIT = -7,
            SQL_C_TINYINT = -6,
            SqlType16 = 16,
            SQL_C_SSHORT = -15,
            SQL_C_STINYINT = -26,
            SQL_C_ULONG = -18,
            SQL_C_USHORT = -17,
            SQL_C_UTINYINT = -28,
            SQL_C_GUID = -11,
            SQL_C_SBIGINT = -25,
            SQL_C_UBIGINT = -27,
        }

        /// <summary>
        /// These are parameter direction codes. BindParameterBuffer takes the direction as an int
        /// and casts it to short for SQLBindParameter.
        /// </summary>
        public enum ParamDirection : int {
            SQL_PARAM_TYPE_UNKNOWN = 0,
            SQL_PARAM_INPUT = 1,
            SQL_PARAM_INPUT_OUTPUT = 2,
            SQL_RESULT_COL = 3,
            SQL_PARAM_OUTPUT = 4,
            SQL_RETURN_VALUE = 5,
        }

        /// <summary>
        /// Most declarations below load ODBC32.dll with Unicode strings and the StdCall convention.
        /// The wide (W) entry points therefore receive UTF-16 text, and their length arguments
        /// count characters.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLAllocHandle(short handleType, IntPtr inputHandle, out IntPtr outputHandle);

        /// <summary>
        /// The value goes in a pointer-sized argument. SetEnvAttrInt packs an integer into it, and
        /// the string length is then ignored by ODBC for integer attributes.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLSetEnvAttr(IntPtr environmentHandle, int attribute, IntPtr value, int stringLength);

        /// <summary>
        /// Catalog functions like this one take each name with its length. The wrappers compute
        /// that length with LengthOf, so a null name is passed with length 0.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("odbc32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLPrimaryKeys(IntPtr statementHandle
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string catalogName
                                 , short catalogLength
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string schemaName
                                 , short schemaLength
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string tableName
                                 , short tableLength);

        [System.Runtime.InteropServices.DllImport("odbc32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLForeignKeys(IntPtr statementHandle
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pkCatalogName
                                 , short pkCatalogLength
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pkSchemaName
                                 , short pkSchemaLength
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pkTableName
                                 , short pkTableLength
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string fkCatalogName
                                 , short fkCatalogLength
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string fkSchemaName
                                 , short fkSchemaLength
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string fkTableName
                                 , short fkTableLength);

        /// <summary>
        /// The out value is 1 when the driver supports the function. SupportsFunction turns that
        /// into a tri-state result.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("odbc32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLGetFunctions(IntPtr connectionHandle, short functionId, out ushort supported);

        /// <summary>
        /// There are two overloads: this one passes an integer packed in the pointer argument, and
        /// the next passes a string marshalled as a null-terminated UTF-16 pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("odbc32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLSetConnectAttr(IntPtr connectionHandle, int attribute, IntPtr value, int stringLength);

        [System.Runtime.InteropServices.DllImport("odbc32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLSetConnectAttr(IntPtr connectionHandle, int attribute, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string value, int stringLength);

        /// <summary>
        /// There are two overloads: an int for integer attributes and a StringBuilder for text
        /// attributes. The returned length is discarded by both wrappers.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("odbc32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLGetConnectAttr(IntPtr connectionHandle, int attribute, out int value, int bufferLength, out int stringLength);

        [System.Runtime.InteropServices.DllImport("odbc32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLGetConnectAttr(IntPtr connectionHandle, int attribute, System.Text.StringBuilder value, int bufferLength, out int stringLength);

        /// <summary>
        /// Unlike the declarations around it, both SQLGetInfo imports set no CharSet or calling
        /// convention, so the defaults apply. In the StringBuilder overload below, that means the
        /// text is marshalled with the default ANSI character set.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("odbc32.dll")]
        private static extern short SQLGetInfo(IntPtr connectionHandle
                                 , short infoType
                                 , out ulong infoValue
                                 , short bufferLength
                                 , out short stringLength);

        /// <summary>
        /// The input length is passed in characters. The output builder is marshalled as a wide
        /// string that the driver fills.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLNativeSqlW(IntPtr connectionHandle
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string inStatementText
                                 , int inTextLength
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] System.Text.StringBuilder outStatementText
                                 , int bufferLength
                                 , out int outTextLength);

        [System.Runtime.InteropServices.DllImport("odbc32.dll")]
        private static extern short SQLGetInfo(IntPtr connectionHandle
                                 , short infoType
                                 , System.Text.StringBuilder infoValue
                                 , short bufferLength
                                 , out long stringLength);

        /// <summary>
        /// Per ODBC, each call returns the next entry in the enumeration the direction selects. The
        /// call returns SQL_NO_DATA when nothing is left, so callers loop until then.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("odbc32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLDataSources(IntPtr environmentHandle
                                 , short direction
                                 , System.Text.StringBuilder serverName
                                 , short serverNameBufferLength
                                 , ref short serverNameLength
                                 , System.Text.StringBuilder description
                                 , short descriptionBufferLength
                                 , ref short descriptionLength);

        /// <summary>
        /// This enumerates installed drivers the same way SQLDataSources enumerates data sources,
        /// with two caller-supplied buffers per entry.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("odbc32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLDrivers(IntPtr environmentHandle
                                 , short direction
                                 , System.Text.StringBuilder driverDescription
                                 , short descriptionBufferLength
                                 , ref short descriptionLength
                                 , System.Text.StringBuilder driverAttributes
                                 , short attributesBufferLength
                                 , ref short attributesLength);

        /// <summary>
        /// The last two arguments select which indexes are returned and whether statistics must be
        /// exact. StatisticsByName fixes both.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLStatisticsW(IntPtr statementHandle
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string catalogName
                                 , short catalogLength
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string schemaName
                                 , short schemaLength
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string tableName
                                 , short tableLength
                                 , ushort unique
                                 , ushort reserved);

        /// <summary>
        /// The completion argument controls whether the driver manager may prompt for missing
        /// connection details. The window handle is the parent for any such prompt.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLDriverConnectW(IntPtr connectionHandle
                                 , IntPtr windowHandle
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string inConnectionString
                                 , short inLength
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] System.Text.StringBuilder outConnectionString
                                 , int bufferLength
                                 , out short outLength
                                 , ushort driverCompletion);

        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLProceduresW(IntPtr statementHandle
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string catalogName
                                 , short catalogLength
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string schemaName
                                 , short schemaLength
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string procedureName
                                 , short procedureLength);

        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLProcedureColumnsW(IntPtr statementHandle
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string catalogName
                                 , short catalogLength
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string schemaName
                                 , short schemaLength
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string procedureName
                                 , short procedureLength
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string columnName
                                 , short columnLength);

        /// <summary>
        /// These take only the statement handle and return the raw code. The wrappers below add
        /// nothing else.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLCancel(IntPtr statementHandle);

        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLMoreResults(IntPtr statementHandle);

        /// <summary>
        /// This connects by data source name, user name and authentication string, each passed with
        /// its character count.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLConnectW(IntPtr connectionHandle
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string serverName
                                 , short serverNameLength
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string userName
                                 , short userNameLength
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string authentication
                                 , short authenticationLength);

        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLTablesW(IntPtr statementHandle
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string catalogName
                                 , short catalogLength
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string schemaName
                                 , short schemaLength
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string tableName
                                 , short tableLength
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string tableType
                                 , short tableTypeLength);

        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLColumnsW(IntPtr statementHandle
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string catalogName
                                 , short catalogLength
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string schemaName
                                 , short schemaLength
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string tableName
                                 , short tableLength
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string columnName
                                 , short columnLength);

        /// <summary>
        /// This writes the number of result columns into the out value. A statement that returns no
        /// rows reports 0.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLNumResultCols(IntPtr statementHandle, out short columnCount);

        /// <summary>
        /// The column size comes back as a 64-bit value. DescribeColumn narrows it to uint.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLDescribeColW(IntPtr statementHandle
                                 , ushort columnNumber
                                 , System.Text.StringBuilder columnName
                                 , short bufferLength
                                 , out short nameLength
                                 , out short dataType
                                 , out ulong columnSize
                                 , out short decimalDigits
                                 , out short nullable);

        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLRowCount(IntPtr statementHandle, out long rowCount);

        /// <summary>
        /// This declaration sits behind BindParameters, despite that wrapper's name. The target
        /// pointer and the length/indicator pointer must stay valid until the column is unbound,
        /// because the driver writes into them on each fetch.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLBindCol(IntPtr statementHandle
                                 , short columnNumber
                                 , short targetType
                                 , IntPtr targetValue
                                 , long bufferLength
                                 , IntPtr lengthOrIndicator);

        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLFetch(IntPtr statementHandle);

        /// <summary>
        /// The character and numeric results come back through separate outputs. Which one is
        /// filled depends on the field identifier requested.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLColAttributeW(IntPtr statementHandle
                                 , ushort columnNumber
                                 , ushort fieldIdentifier
                                 , System.Text.StringBuilder characterAttribute
                                 , short bufferLength
                                 , out short stringLength
                                 , out long numericAttribute);

        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLGetTypeInfoW(IntPtr statementHandle, short dataType);

        /// <summary>
        /// This reports the driver's idea of a parameter's type, size, scale and nullability for a
        /// prepared statement.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLDescribeParam(IntPtr statementHandle
                                 , ushort parameterNumber
                                 , out short dataType
                                 , out ulong parameterSize
                                 , out short decimalDigits
                                 , out short nullable);

        /// <summary>
        /// The value pointer and the length/indicator pointer are read by the driver at execution
        /// time, not at bind time. Their memory therefore has to outlive the bind call, which is
        /// why the wrapper keeps the ParamBuffer in a registry.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLBindParameter(IntPtr statementHandle
                                 , ushort parameterNumber
                                 , short inputOutputType
                                 , short valueType
                                 , short parameterType
                                 , ulong columnSize
                                 , short decimalDigits
                                 , IntPtr parameterValue
                                 , long bufferLength
                                 , IntPtr lengthOrIndicator);

        /// <summary>
        /// Per ODBC, this returns SQL_NEED_DATA while more data-at-execution parameters remain. It
        /// also reports in the out value which parameter is next.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLParamData(IntPtr statementHandle, out IntPtr value);

        /// <summary>
        /// There are two overloads: raw bytes from a pointer, and a string marshalled as a wide
        /// pointer. In both, the length is the caller's value passed through.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLPutData(IntPtr statementHandle, IntPtr data, long length);

        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLPutData(IntPtr statementHandle
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string data
                                 , long length);

        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLPrepareW(IntPtr statementHandle
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string statementText
                                 , int textLength);

        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLExecute(IntPtr statementHandle);

        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLExecDirectW(IntPtr statementHandle
                                 , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string statementText
                                 , int textLength);

        /// <summary>
        /// There are two overloads: one writes into caller-owned memory, and one into a
        /// StringBuilder sized by its Capacity in GetDataText. Both report the length or a null
        /// indicator in the out value.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLGetData(IntPtr statementHandle
                                 , ushort columnNumber
                                 , short targetType
                                 , IntPtr targetValue
                                 , long bufferLength
                                 , out long lengthOrIndicator);

        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLGetData(IntPtr statementHandle
                                 , ushort columnNumber
                                 , short targetType
                                 , System.Text.StringBuilder targetValue
                                 , long bufferLength
                                 , out long lengthOrIndicator);

        /// <summary>
        /// The option chooses between closing the cursor, unbinding columns and resetting
        /// parameters. FreeStatement mirrors options 2 and 3 in the registries.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLFreeStmt(IntPtr statementHandle, ushort option);

        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLDisconnect(IntPtr connectionHandle);

        /// <summary>
        /// This reads one diagnostic record. Its state and message text land in the two builders,
        /// and the full message length goes to the out value, which may exceed the buffer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLGetDiagRecW(short handleType
                    , IntPtr handle
                    , short recordNumber
                    , System.Text.StringBuilder sqlState
                    , out int nativeError
                    , System.Text.StringBuilder messageText
                    , short bufferLength
                    , out short textLength);

        /// <summary>
        /// There are two overloads of the diagnostic field reader: a raw pointer for numeric fields
        /// and a StringBuilder for text fields.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLGetDiagFieldW(
                                 short handleType
                                 , IntPtr handle
                                 , short recordNumber
                                 , short diagIdentifier
                                 , IntPtr diagInfo
                                 , short bufferLength
                                 , out short stringLength);

        [System.Runtime.InteropServices.DllImport("odbc32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLGetDiagFieldW(
                                 short handleType
                                 , IntPtr handle
                                 , short recordNumber
                                 , short diagIdentifier
                                 , System.Text.StringBuilder diagInfo
                                 , short bufferLength
                                 , out short stringLength);

        /// <summary>
        /// Per ODBC, the handle type selects whether the commit or rollback applies to one
        /// connection or to all connections of an environment.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLEndTran(
                                 short handleType
                                 , IntPtr handle
                                 , short completionType);

        [System.Runtime.InteropServices.DllImport("ODBC32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short SQLFreeHandle(short handleType, IntPtr handle);

        /// <summary>
        /// This passes through to SQLAllocHandle. The new handle comes back in outputHandle, and
        /// callers must check the return code before using it.
        /// </summary>
        public static short AllocShortHandle(short handleType, IntPtr inputHandle, out IntPtr outputHandle) {
            return SQLAllocHandle(handleType, inputHandle, out outputHandle);
        }

        /// <summary>
        /// The integer travels inside the pointer argument, as ODBC expects for integer attributes,
        /// so no memory needs to be kept alive after the call.
        /// </summary>
        public static short SetEnvAttrInt(IntPtr environmentHandle, int attribute, int value) {
            return SQLSetEnvAttr(environmentHandle, attribute, new IntPtr(value), 0);
        }

        /// <summary>
        /// This follows the same packing as SetEnvAttrInt, but for connection handles.
        /// </summary>
        public static short SetConnectAttrInt(IntPtr connectionHandle, int attribute, int value) {
            return SQLSetConnectAttr(connectionHandle, attribute, new IntPtr(value), 0);
        }

        /// <summary>
        /// The length -3 is SQL_NTS in the ODBC standard. It tells the driver to find the string's
        /// end from its terminator instead of from a count.
        /// </summary>
        public static short SetConnectAttrString(IntPtr connectionHandle, int attribute, string value) {
            return SQLSetConnectAttr(connectionHandle, attribute, value, -3);
        }

        /// <summary>
        /// The buffer length of 0 is passed because the target is a fixed-size int. The string
        /// length the driver reports is discarded.
        /// </summary>
        public static short GetConnectAttrInt(IntPtr connectionHandle, int attribute, out int value) {
            int StringLength;
            return SQLGetConnectAttr(connectionHandle, attribute, out value, 0, out StringLength);
        }

        /// <summary>
        /// The builder's Capacity is passed as the buffer length, so the caller sizes the result by
        /// choosing that capacity before the call.
        /// </summary>
        public static short GetConnectAttrBuilder(IntPtr connectionHandle, int attribute, System.Text.StringBuilder value) {
            int StringLength;
            return SQLGetConnectAttr(connectionHandle, attribute, value, value.Capacity, out StringLength);
        }

        /// <summary>
        /// The native call writes into a 64-bit slot with a buffer length of 0. Only the low 32
        /// bits are returned, because the ulong is cast to uint.
        /// </summary>
        public static short GetInfoUInt(IntPtr connectionHandle, short infoType, out uint value) {
            ulong InfoValue;
            short StringLength;
            short result = SQLGetInfo(connectionHandle, infoType, out InfoValue, (short)0, out StringLength);
            value = (uint) InfoValue;
            return result;
        }

        /// <summary>
        /// Each name is sent with its character count from LengthOf. A null name goes through as
        /// null with length 0, so the driver does not restrict on that part.
        /// </summary>
        public static short PrimaryKeysByName(IntPtr statementHandle, string catalogName, string schemaName, string tableName) {
            return SQLPrimaryKeys(statementHandle, catalogName, LengthOf(catalogName), schemaName, LengthOf(schemaName), tableName, LengthOf(tableName));
        }

        /// <summary>
        /// The primary-key names and the foreign-key names are sent in that order. Any of them may
        /// be null with length 0, and LengthOf handles that uniformly.
        /// </summary>
        public static short ForeignKeysByName(IntPtr statementHandle, string pkCatalogName, string pkSchemaName, string pkTableName, string fkCatalogName, string fkSchemaName, string fkTableName) {
            return SQLForeignKeys(statementHandle, pkCatalogName, LengthOf(pkCatalogName), pkSchemaName, LengthOf(pkSchemaName), pkTableName, LengthOf(pkTableName), fkCatalogName, LengthOf(fkCatalogName), fkSchemaName, LengthOf(fkSchemaName), fkTableName, LengthOf(fkTableName));
        }

        /// <summary>
        /// This returns 1 when the driver reports the function as supported and 0 when it reports
        /// anything other than 1. It returns -1 when SQLGetFunctions itself fails, so callers can
        /// tell "unsupported" from "could not ask."
        /// </summary>
        public static short SupportsFunction(IntPtr connectionHandle, short functionId) {
            ushort Supported;
            short r = SQLGetFunctions(connectionHandle, functionId, out Supported);
            if (IsSuccess(r)) {
                return Supported == 1 ? (short)1 : (short)0;
            }
            return -1;
        }

        /// <summary>
        /// The output buffer gets the input length plus 1024 characters, so a 50-character
        /// statement gets a 1074-character buffer. nativeText is set from the builder whatever the
        /// return code is, and a null statementText throws before the native call.
        /// </summary>
        public static short NativeSqlText(IntPtr connectionHandle, string statementText, out string nativeText) {
            var b = new System.Text.StringBuilder(statementText.Length + 1024);
            int c;
            short d = SQLNativeSqlW(connectionHandle, statementText, statementText.Length, b, b.Capacity, out c);
            nativeText = b.ToString();
            return d;
        }

        /// <summary>
        /// The builder's Capacity, cast to short, is the buffer length. Through the import above,
        /// this overload is marshalled as ANSI text.
        /// </summary>
        public static short GetInfoBuilder(IntPtr connectionHandle, short infoType, System.Text.StringBuilder value) {
            long out_len;
            return SQLGetInfo(connectionHandle, infoType, value, (short)value.Capacity, out out_len);
        }

        /// <summary>
        /// Both length outputs start at 0 and are discarded. Callers read the names from the
        /// builders and stop when the return code is SQL_NO_DATA.
        /// </summary>
        public static short DataSourcesBuffers(IntPtr environmentHandle, short direction, System.Text.StringBuilder serverName, System.Text.StringBuilder description) {
            short serverNameLength = 0, descriptionLength = 0;
            return SQLDataSources(environmentHandle, direction, serverName, (short)serverName.Capacity, ref serverNameLength, description, (short)description.Capacity, ref descriptionLength);
        }

        /// <summary>
        /// This mirrors DataSourcesBuffers for drivers. The attributes builder receives the
        /// driver's attribute list, and both reported lengths are dropped.
        /// </summary>
        public static short DriversBuffers(IntPtr environmentHandle, short direction, System.Text.StringBuilder driverDescription, System.Text.StringBuilder driverAttributes) {
            short descriptionLength = 0, attributesLength = 0;

            short ret = SQLDrivers(environmentHandle, direction, driverDescription, (short)driverDescription.Capacity, ref descriptionLength, driverAttributes, (short)driverAttributes.Capacity, ref attributesLength);

            return ret;
        }

        /// <summary>
        /// The fixed arguments 1 and 0 are SQL_INDEX_ALL and SQL_QUICK in the ODBC standard. All
        /// indexes are listed, and statistics may be returned without forcing the driver to
        /// recompute them.
        /// </summary>
        public static short StatisticsByName(IntPtr statementHandle, string catalogName, string schemaName, string tableName) {
            return SQLStatisticsW(statementHandle, catalogName, LengthOf(catalogName), schemaName, LengthOf(schemaName), tableName, LengthOf(tableName), (ushort)1, (ushort)0);
        }

        /// <summary>
        /// The completion value 3 is SQL_DRIVER_COMPLETE_REQUIRED in the ODBC standard, so the
        /// driver manager may prompt only for required missing details. The completed string lands
        /// in the caller's builder, and the reported length is dropped.
        /// </summary>
        public static short DriverConnectText(IntPtr connectionHandle, IntPtr windowHandle, string connectionString, System.Text.StringBuilder completedConnectionString) {
            short info_len;

            return SQLDriverConnectW(connectionHandle, windowHandle, connectionString, LengthOf(connectionString), completedConnectionString, completedConnectionString.Capacity, out info_len, (ushort)3);
        }

        /// <summary>
        /// This passes the three name patterns through with their lengths. The result set becomes
        /// readable on the statement handle, like the other catalog calls.
        /// </summary>
        public static short ProceduresByName(IntPtr statementHandle, string catalogName, string schemaName, string procedureName) {
            return SQLProceduresW(statementHandle, catalogName, LengthOf(catalogName), schemaName, LengthOf(schemaName), procedureName, LengthOf(procedureName));
        }

        /// <summary>
        /// This works like ProceduresByName, plus a column-name pattern, to list each procedure's
        /// parameters and result columns.
        /// </summary>
        public static short ProcedureColumnsByName(IntPtr statementHandle, string catalogName, string schemaName, string procedureName, string columnName) {
            return SQLProcedureColumnsW(statementHandle, catalogName, LengthOf(catalogName), schemaName, LengthOf(schemaName), procedureName, LengthOf(procedureName), columnName, LengthOf(columnName));
        }

        /// <summary>
        /// This passes straight through. Per ODBC, it also ends a data-at-execution sequence that
        /// is still in progress on the statement.
        /// </summary>
        public static short CancelStatement(IntPtr statementHandle) {
            return SQLCancel(statementHandle);
        }

        /// <summary>
        /// This moves the statement to its next result set. It returns SQL_NO_DATA when there are
        /// none left, which IsSuccess does not count as success.
        /// </summary>
        public static short MoreStatementResults(IntPtr statementHandle) {
            return SQLMoreResults(statementHandle);
        }

        /// <summary>
        /// Each of the three strings is sent with its character count. A null one is sent as null
        /// with length 0.
        /// </summary>
        public static short ConnectByName(IntPtr connectionHandle, string serverName, string userName, string authentication) {
            return SQLConnectW(connectionHandle, serverName, LengthOf(serverName), userName, LengthOf(userName), authentication, LengthOf(authentication));
        }

        /// <summary>
        /// The table type is a filter string passed through like the names. A null value means no
        /// type filter is sent.
        /// </summary>
        public static short TablesByName(IntPtr statementHandle, string catalogName, string schemaName, string tableName, string tableType) {
            return SQLTablesW(statementHandle, catalogName, LengthOf(catalogName), schemaName, LengthOf(schemaName), tableName, LengthOf(tableName), tableType, LengthOf(tableType));
        }

        /// <summary>
        /// This produces a result set describing columns of the matching tables. It is read with
        /// the fetch and data wrappers below.
        /// </summary>
        public static short ColumnsByName(IntPtr statementHandle, string catalogName, string schemaName, string tableName, string columnName) {
            return SQLColumnsW(statementHandle, catalogName, LengthOf(catalogName), schemaName, LengthOf(schemaName), tableName, LengthOf(tableName), columnName, LengthOf(columnName));
        }

        /// <summary>
        /// A count of 0 after execution means the statement produced no result set.
        /// </summary>
        public static short NumResultColumns(IntPtr statementHandle, out short columnCount) {
            return SQLNumResultCols(statementHandle, out columnCount);
        }

        /// <summary>
        /// The column name buffer holds 256 characters, and 255 is passed so one slot is left for
        /// the terminator. The name is cut to the smaller of the reported length and the builder's
        /// actual length, so a 300-character name reported by the driver yields the 255 characters
        /// that fit.
        /// </summary>
        public static short DescribeColumn(IntPtr statementHandle, short columnNumber, out string columnName, out SqlType dataType, out uint columnSize, out short decimalDigits, out short nullable) {
            short DataTypeCode;
            var ColumnName = new System.Text.StringBuilder(256);
            short NameLengthPtr = 0;
            ulong ColumnSize;
            short retCode = SQLDescribeColW(statementHandle
                            , (ushort)columnNumber
                            , ColumnName
                            , (short)(ColumnName.Capacity - 1)
                            , out NameLengthPtr
                            , out DataTypeCode
                            , out ColumnSize
                            , out decimalDigits
                            , out nullable);

            // Taking the minimum matters because the reported length can exceed what was written
            // when the name was truncated. Asking ToString for more characters than the builder
            // holds would throw.
            columnName = ColumnName.ToString(0, Math.Min((int)NameLengthPtr, ColumnName.Length));
            // The driver's SQL type number is cast straight into SqlType, with no mapping. The
            // column size keeps only its low 32 bits.
            dataType = (SqlType)DataTypeCode;
            columnSize = (uint)ColumnSize;
            return retCode;
        }

        /// <summary>
        /// This copies the driver's row count through a local. Per ODBC, a count that is not
        /// available is reported as -1.
        /// </summary>
        public static short RowCountOut(IntPtr statementHandle, out long rowCount) {
            long rc;
            short b = SQLRowCount(statementHandle, out rc);
            rowCount = rc;
            return b;
        }

        /// <summary>
        /// This binds a result column through SQLBindCol, not a parameter. The buffer is built from
        /// values, bufferSize, lengths and index, and then recorded under the statement in
        /// boundColumnBuffers before the native bind.
        /// </summary>
        public static short BindParameters(
                  IntPtr statementHandle
                  , short columnNumber
                  , SqlType targetType
                  , object[] values
                  , int bufferSize
                  , int[] lengths
                  , int index = 0) {
            ParamBuffer buffer = new ParamBuffer(values, bufferSize, lengths, index);

            // The registry lock covers both the check and the insert. Without it, two threads
            // binding on the same new handle could each create a list, and one list would be lost.
            lock (boundColumnBuffers) {
                if (!boundColumnBuffers.ContainsKey(statementHandle)) {
                    boundColumnBuffers[statementHandle] = new List<ParamBuffer>();
                }
                // The buffer is added before SQLBindCol runs. If the bind fails, the buffer still
                // stays registered until FreeStatement with option 2 or FreeHandleAndRelease
                // passes the handle to the registry's A.
                boundColumnBuffers[statementHandle].Add(buffer);
            }

            // The buffer's A is called with the element of nd at index nE before binding. This
            // runs outside the registry lock.
            buffer.A(buffer.nd[buffer.nE]);

            // The buffer's nF, ne and nf are passed in the positions of the target pointer, buffer
            // length and length/indicator pointer. They are read straight from the object held in
            // the registry.
            return
                  SQLBindCol(statementHandle
                    , columnNumber
                    , (short)targetType
                    , buffer.nF
                    , (long)buffer.ne
                    , buffer.nf);
        }

        /// <summary>
        /// SQLFetch runs first. Then every column buffer registered for the statement gets its a()
        /// called, whatever the fetch returned, including SQL_NO_DATA or an error.
        /// </summary>
        public static short FetchAndRelease(IntPtr statementHandle) {
            short r = SQLFetch(statementHandle);
            lock (boundColumnBuffers) {
                if (boundColumnBuffers.ContainsKey(statementHandle)) {
                    List<ParamBuffer> buffers = boundColumnBuffers[statementHandle];
                    foreach (ParamBuffer buffer in buffers) buffer.a();
                }
            }
            return r;
        }

        /// <summary>
        /// The text builder holds bufferLength + 1 characters, so a request for 128 gets a
        /// 129-character builder. The numeric result is cast from long to int, keeping its low 32
        /// bits.
        /// </summary>
        public static short ColAttributeText(
                  IntPtr statementHandle
                  , ushort columnNumber
                  , AttributeId attribute
                  , out string text
                  , short bufferLength
                  , out int numericValue) {
            var d = new System.Text.StringBuilder(bufferLength + 1);
            short stringLengthPtr;
            long theNumericPtr;
            short retCode = SQLColAttributeW(statementHandle, columnNumber, (ushort)attribute, d, bufferLength, out stringLengthPtr, out theNumericPtr);

            // Both outputs are filled regardless of the return code. Which one is meaningful
            // depends on the attribute requested.
            text = d.ToString();
            numericValue = (int)theNumericPtr;
            return retCode;
        }

        /// <summary>
        /// The enum value is cast to short. Members with shared values, such as 9 and 10, send the
        /// same code.
        /// </summary>
        public static short GetTypeInfoOf(IntPtr statementHandle, DataType dataType) {
            return SQLGetTypeInfoW(statementHandle, (short)dataType);
        }

        /// <summary>
        /// This works like DescribeColumn for parameters: the 64-bit size is narrowed to uint, and
        /// the other outputs come straight from the driver.
        /// </summary>
        public static short DescribeParamUInt(
                  IntPtr statementHandle
                  , ushort parameterNumber
                  , out short dataType
                  , out uint parameterSize
                  , out short decimalDigits
                  , out short nullable) {
            ulong theSize;

            short retCode = SQLDescribeParam(statementHandle, parameterNumber, out dataType, out theSize, out decimalDigits, out nullable);
            parameterSize = (uint)theSize;

            return retCode;
        }

        /// <summary>
        /// This wraps the values in a ParamBuffer and records it under the statement in
        /// boundParameterBuffers. It then binds the buffer's nF, ne and nf as the parameter value
        /// pointer, buffer length and length/indicator pointer. Unlike BindParameters, it makes no
        /// call to the buffer's A before binding.
        /// </summary>
        public static short BindParameterBuffer(
                  IntPtr statementHandle
                  , ushort parameterNumber
                  , int inputOutputType
                  , SqlType valueType
                  , DataType parameterType
                  , uint columnSize
                  , short decimalDigits
                  , object[] values
                  , int bufferSize
                  , int[] lengths
                  , int index = 0) {
            ParamBuffer buffer = new ParamBuffer(values, bufferSize, lengths, index);


            // The buffer is recorded before SQLBindParameter runs, so it stays in the registry
            // even when the bind fails. That keeps it reachable for ExecuteChecked,
            // ExecDirectText, ReleaseBuffers and GetBufferPointer.
            lock (boundParameterBuffers) {
                if (!boundParameterBuffers.ContainsKey(statementHandle)) {
                    boundParameterBuffers[statementHandle] = new List<ParamBuffer>();
                }
                boundParameterBuffers[statementHandle].Add(buffer);
            }

            // Every enum argument is cast to short. The uint column size is widened to ulong, so
            // it passes unchanged.
            return SQLBindParameter(
                  statementHandle
                  , parameterNumber
                  , (short)inputOutputType
                  , (short)valueType
                  , (short)parameterType
                  , (ulong)columnSize
                  , decimalDigits
                  , buffer.nF
                  , (long)buffer.ne
                  , buffer.nf);
        }

        /// <summary>
        /// The out value is whatever the driver reports for the parameter it needs next. Callers
        /// compare it with GetBufferPointer results to decide what to send with PutDataPointer or
        /// PutDataText.
        /// </summary>
        public static short ParamDataOut(IntPtr statementHandle, out IntPtr value) {
            return SQLParamData(statementHandle, out value);
        }

        /// <summary>
        /// The int length is widened to long unchanged. The pointer must address at least that many
        /// bytes.
        /// </summary>
        public static short PutDataPointer(IntPtr statementHandle, IntPtr data, int length) {
            return SQLPutData(statementHandle, data, (long)length);
        }

        /// <summary>
        /// The string is marshalled as a wide pointer, and the caller's length is passed as given
        /// with no conversion.
        /// </summary>
        public static short PutDataText(IntPtr statementHandle, string data, int length) {
            return SQLPutData(statementHandle, data, (long)length);
        }

        /// <summary>
        /// The length is the string's character count. A null statementText throws on .Length
        /// before the native call.
        /// </summary>
        public static short PrepareText(IntPtr statementHandle, string statementText) {
            int textLength = statementText.Length;
            return SQLPrepareW(statementHandle, statementText, textLength);
        }

        /// <summary>
        /// This calls B() on every parameter buffer registered for the statement, under the
        /// parameter registry lock. A statement with nothing bound is skipped.
        /// </summary>
        public static void ReleaseBuffers(IntPtr statementHandle) {
            lock (boundParameterBuffers) {
                if (boundParameterBuffers.ContainsKey(statementHandle)) {
                    List<ParamBuffer> buffers = boundParameterBuffers[statementHandle];
                    foreach (ParamBuffer buffer in buffers) {
                        buffer.B();
                    }
                }
            }
        }

        /// <summary>
        /// The order is fixed: parameter buffers first get B() through ReleaseBuffers, then
        /// SQLExecute runs, then, on success, a() reads back into each buffer. Reading back happens
        /// only when readOutput is true and the return code is SQL_SUCCESS or
        /// SQL_SUCCESS_WITH_INFO.
        /// </summary>
        public static short ExecuteChecked(IntPtr statementHandle, bool readOutput) {
            short retCode;

            // ReleaseBuffers takes and releases the parameter lock on its own. The lock is
            // therefore not held across SQLExecute, so other threads can use the registry while
            // the statement runs.
            ReleaseBuffers(statementHandle);

            retCode = SQLExecute(statementHandle);

            lock (boundParameterBuffers) {
                // The single & evaluates both sides, but IsSuccess has no side effects, so the
                // result is the same as with &&. A return of SQL_NEED_DATA or SQL_NO_DATA skips
                // the read-back.
                if (IsSuccess(retCode) & readOutput && boundParameterBuffers.ContainsKey(statementHandle)) {
                    List<ParamBuffer> buffers = boundParameterBuffers[statementHandle];
                    if (buffers != null) {
                        foreach (ParamBuffer buffer in buffers) {
                            buffer.a();
                        }
                    }
                }
            }

            return retCode;

        }

        /// <summary>
        /// This makes the same B() pass over the parameter buffers as ExecuteChecked, then executes
        /// the text directly. It does no read-back afterwards, whatever the return code.
        /// </summary>
        public static short ExecDirectText(IntPtr statementHandle, string statementText) {
            lock (boundParameterBuffers) {
                if (boundParameterBuffers.ContainsKey(statementHandle)) {
                    List<ParamBuffer> buffers = boundParameterBuffers[statementHandle];
                    foreach (ParamBuffer buffer in buffers) buffer.B();
                }
            }
            // The length is the character count of statementText, and a null text throws before
            // the native call.
            return SQLExecDirectW(statementHandle, statementText, statementText.Length);
        }

        /// <summary>
        /// The driver writes into caller-owned memory of bufferLength bytes. The 64-bit length or
        /// indicator is cast to int for the caller.
        /// </summary>
        public static short GetDataPointer(IntPtr statementHandle, ushort columnNumber, SqlType targetType, IntPtr targetValue, int bufferLength, out int length) {
            long c;
            short r = SQLGetData(statementHandle, columnNumber, (short)targetType, targetValue, (long)bufferLength, out c);
            length = (int)c;
            return r;
        }

        /// <summary>
        /// The builder's Capacity is passed as the buffer length. The length or null indicator
        /// comes back cast to int.
        /// </summary>
        public static short GetDataText(IntPtr statementHandle, ushort columnNumber, SqlType targetType, System.Text.StringBuilder targetValue, out int length) {
            long l;
            short r = SQLGetData(statementHandle, columnNumber, (short)targetType, targetValue, (long)targetValue.Capacity, out l);
            length = (int)l;
            return r;
        }

        /// <summary>
        /// The native free runs first. Then option 2, SQL_UNBIND in the ODBC standard, passes the
        /// handle to the column registry's A, and option 3, SQL_RESET_PARAMS, passes it to the
        /// parameter registry's A.
        /// </summary>
        public static short FreeStatement(IntPtr statementHandle, ushort option) {
            short r = SQLFreeStmt(statementHandle, option);

            // The registry step happens whatever SQLFreeStmt returned. Options 0 and 1 leave both
            // registries as they were.
            if (option == 2) {
                lock (boundColumnBuffers) {
                    boundColumnBuffers.A(statementHandle);
                }
            }

            if (option == 3) {
                lock (boundParameterBuffers) {
                    boundParameterBuffers.A(statementHandle);
                }
            }

            return r;

        }

        /// <summary>
        /// This passes straight through. Statements on the connection are handled by the driver,
        /// not by the registries here.
        /// </summary>
        public static short DisconnectHandle(IntPtr connectionHandle) {
            return SQLDisconnect(connectionHandle);
        }

        /// <summary>
        /// The state builder has 8 characters, room for the five-character SQLSTATE and its
        /// terminator. The message builder has 256, and messageLength reports the full length, so a
        /// value at or above 256 means the message was cut.
        /// </summary>
        public static short GetDiagRecText(
                  short handleType
                  , IntPtr handle
                  , short recordNumber
                  , out string sqlState
                  , out int nativeError
                  , out string message
                  , out short messageLength) {
            var theState = new System.Text.StringBuilder(8);
            var theMsg = new System.Text.StringBuilder(256);

            // Per ODBC, calling with increasing record numbers starting at 1 walks every
            // diagnostic record, until SQL_NO_DATA signals the end.
            short c = SQLGetDiagRecW(handleType, handle, recordNumber, theState, out nativeError, theMsg, (short)theMsg.Capacity, out messageLength);

            sqlState = theState.ToString();
            message = theMsg.ToString();

            return c;
        }

        /// <summary>
        /// The caller owns diagInfo and states its size. The raw pointer overload suits numeric
        /// diagnostic fields.
        /// </summary>
        public static short GetDiagFieldPointer(
                  short handleType
                  , IntPtr handle
                  , short recordNumber
                  , short diagIdentifier
                  , IntPtr diagInfo
                  , short bufferLength
                  , out short stringLength) {
            return SQLGetDiagFieldW(handleType, handle, recordNumber, diagIdentifier, diagInfo, bufferLength, out stringLength);
        }

        /// <summary>
        /// The builder's Capacity, cast to short, is the buffer length. The reported length may
        /// exceed it when the text was cut.
        /// </summary>
        public static short GetDiagFieldText(
                  short handleType
                  , IntPtr handle
                  , short recordNumber
                  , short diagIdentifier
                  , System.Text.StringBuilder diagInfo
                  , out short stringLength) {
            return SQLGetDiagFieldW(handleType, handle, recordNumber, diagIdentifier, diagInfo, (short)diagInfo.Capacity, out stringLength);
        }

        /// <summary>
        /// The handle is freed first. Then, when handleType is 3, which is SQL_HANDLE_STMT in the
        /// ODBC standard, the handle is passed to the A of both registries, each under its own
        /// lock.
        /// </summary>
        public static short FreeHandleAndRelease(short handleType, IntPtr handle) {
            short r = SQLFreeHandle(handleType, handle);
            // Connection, environment and descriptor handles have no registry entries here, so
            // only statement frees need this step.
            if (handleType == 3) {
                lock (boundColumnBuffers) {
                    boundColumnBuffers.A(handle);
                }
                lock (boundParameterBuffers) {
                    boundParameterBuffers.A(handle);
                }
            }

            return r;
        }

        /// <summary>
        /// The handle type 2 is SQL_HANDLE_DBC in the ODBC standard, so the commit or rollback
        /// applies to the one connection given. completionType passes through unchanged.
        /// </summary>
        public static short EndTransaction(IntPtr connectionHandle, short completionType) {
            return SQLEndTran((short)2, connectionHandle, completionType);
        }

        /// <summary>
        /// Clearing bit 0 maps both 0 and 1 to zero. For example, 1 &amp; ~1 is 0, which is
        /// success, while 99 &amp; ~1 is 98 and 100 &amp; ~1 is 100, which are not.
        /// </summary>
        public static bool IsSuccess(short returnCode) {
            return (returnCode & ~1) == 0;
        }

        /// <summary>
        /// This negates the code and subtracts 100: -1 gives 1 - 100 = -99, and 100 gives -200.
        /// </summary>
        public static int ToErrorCode(int code) {
            return -code - 100;
        }

        /// <summary>
        /// A null value returns 0 instead of calling Marshal.SizeOf. Otherwise the size is the
        /// unmanaged size of the value's runtime type.
        /// </summary>
        public static int SizeOfObject(object value) {
            return value != null ? System.Runtime.InteropServices.Marshal.SizeOf(value) : 0;
        }

        /// <summary>
        /// This asks the parameter registry's A for the statement and index under the parameter
        /// lock. If A returns nothing else, the result stays IntPtr.Zero.
        /// </summary>
        public static IntPtr GetBufferPointer(IntPtr statementHandle, int index) {
            IntPtr i = IntPtr.Zero;
            lock (boundParameterBuffers) {
                i = boundParameterBuffers.A(statementHandle, index);
            }
            return i;
        }

        /// <summary>
        /// A null string counts as length 0, matching how the catalog and connect wrappers pass
        /// null names. Other lengths are cast to short.
        /// </summary>
        private static short LengthOf(string text) {
            return (short)(text != null ? text.Length : 0);
        }

        /// <summary>
        /// These are the column buffers recorded by BindParameters, keyed by statement handle.
        /// FetchAndRelease, FreeStatement and FreeHandleAndRelease use them. Each access locks this
        /// object.
        /// </summary>
        private static HandleRegistry boundColumnBuffers = new HandleRegistry();
        /// <summary>
        /// These are the parameter buffers recorded by BindParameterBuffer, keyed by statement
        /// handle. The execute wrappers, ReleaseBuffers, GetBufferPointer and the free wrappers use
        /// them under this object's lock.
        /// </summary>
        private static HandleRegistry boundParameterBuffers = new HandleRegistry();
    }
}
