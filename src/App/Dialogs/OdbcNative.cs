/*
 * Wraps the ODBC driver manager (ODBC32.dll) for managed callers. Each public static method
 * adjusts its arguments and forwards to one imported function, then returns the raw ODBC return
 * code for the caller to test with IsSuccess. The arguments are adjusted by deriving string
 * lengths, passing StringBuilder capacities as buffer sizes and casting enums to the native
 * integer widths. Two static registries keyed by statement handle hold the binding objects that
 * bound result columns and bound parameters use; these are visited after fetches and around
 * execution. Every access to either registry locks that registry object, so the binding calls can
 * run on different threads. Each registry is called with the handle again when a statement is
 * freed with option 2 or 3, or when a handle of type 3 is freed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace App.Dialogs
{
    /// <summary>
    /// Class provides managed wrapper for ODBC API
    /// </summary>
    public class OdbcNative
    {
        /// <summary>
        /// These are public const fields, so their values are copied into calling assemblies at
        /// compile time, and changing one here has no effect on callers until they are rebuilt. The
        /// names only restate the numbers; what a number means comes from the ODBC argument it is
        /// passed to.
        /// </summary>
        public const short OptionZero = 0;
        public const short OptionOne = 1;
        public const short ModeZero = 0;
        public const short ModeOne = 1;
        public const short ModeTwo = 2;
        public const short KindZero = 0;
        public const short KindOne = 1;
        public const short KindTwo = 2;
        public const short KindThree = 3;
        public const short LevelOne = 1;
        public const short LevelTwo = 2;
        public const short LevelThree = 3;
        public const short LevelFour = 4;
        public const short StateZero = 0;
        public const short StateMinusOne = -1;
        public const short StateMinusTwo = -2;
        public const short StateOne = 1;
        public const short StateTwo = 2;
        public const short StateNinetyNine = 99;
        public const short StateHundred = 100;
        public const int LimitTwoHundred = 200;
        public const int LimitTwoHundredOne = 201;
        public const int LimitTwoHundredTwo = 202;
        public const int LimitTenThousandOne = 10001;
        public const int CountTwo = 2;
        public const int CountThree = 3;
        public const int CodeThreeEighty = 380;
        public const int OffsetMinusFour = -4;
        public const int OffsetMinusOne = -1;
        public const int OffsetMinusTwo = -2;
        public const int OffsetMinusThree = -3;
        public const ushort FlagZero = 0;
        public const ushort FlagOne = 1;
        public const ushort FlagTwo = 2;
        public const ushort FlagThree = 3;
        public const int CodeFiveOneThree = 513;
        public const short CountSix = 6;
        public const int SizeTwo = 2;
        public const int SizeOne = 1;

        #region Unmanaged ODBC imports

        /// <summary>
        /// Every import returns the native short return code unchanged, and the wrappers below pass
        /// that code straight back. Several functions are imported more than once under the same
        /// EntryPoint with different parameter types, so one native function can be called with
        /// either an integer or a text argument.
        /// </summary>
        [DllImport("ODBC32.dll", EntryPoint = "SQLAllocHandle", CharSet = CharSet.Unicode)]
        static extern short SqlAllocHandle(short handleType, IntPtr inputHandle, out IntPtr outputHandle);

        /// <summary>
        /// The attribute value travels in a pointer-sized argument, which is why
        /// SetEnvironmentAttribute widens its int into an IntPtr instead of passing a pointer to
        /// the number.
        /// </summary>
        [DllImport("ODBC32.dll", EntryPoint = "SQLSetEnvAttr", CharSet = CharSet.Unicode)]
        static extern short SqlSetEnvAttr(IntPtr environmentHandle, int attribute, IntPtr value, int length);
        [DllImport("odbc32.dll", EntryPoint = "SQLPrimaryKeys", CharSet = CharSet.Unicode)]
        static extern short SqlPrimaryKeys(IntPtr statementHandle, [MarshalAs(UnmanagedType.LPWStr)]string catalog, short catalogLength,
            [MarshalAs(UnmanagedType.LPWStr)]string schema, short schemaLength,
            [MarshalAs(UnmanagedType.LPWStr)]string table, short tableLength);
        [DllImport("odbc32.dll", EntryPoint = "SQLForeignKeys", CharSet = CharSet.Unicode)]
        static extern short SqlForeignKeys(IntPtr statementHandle,
            [MarshalAs(UnmanagedType.LPWStr)]string primaryCatalog, short primaryCatalogLength,
            [MarshalAs(UnmanagedType.LPWStr)]string primarySchema, short primarySchemaLength,
            [MarshalAs(UnmanagedType.LPWStr)]string primaryTable, short primaryTableLength,
            [MarshalAs(UnmanagedType.LPWStr)]string foreignCatalog, short foreignCatalogLength,
            [MarshalAs(UnmanagedType.LPWStr)]string foreignSchema, short foreignSchemaLength,
            [MarshalAs(UnmanagedType.LPWStr)]string foreignTable, short foreignTableLength);
        [DllImport("odbc32.dll", EntryPoint = "SQLGetFunctions", CharSet = CharSet.Unicode)]
        static extern short SqlGetFunctions(IntPtr connectionHandle, short functionId, out ushort supported);
        [DllImport("odbc32.dll", EntryPoint = "SQLSetConnectAttr", CharSet = CharSet.Unicode)]
        static extern short SqlSetConnectAttr(IntPtr connectionHandle, int attribute, IntPtr value, int length);
        /// <summary>
        /// This overload shares the SQLSetConnectAttr entry point but marshals the value as a
        /// wide-character string pointer, for attributes whose value is text.
        /// </summary>
        [DllImport("odbc32.dll", EntryPoint = "SQLSetConnectAttr", CharSet = CharSet.Unicode)]
        static extern short SqlSetConnectAttr(IntPtr connectionHandle, int attribute, [MarshalAs(UnmanagedType.LPWStr)]string value, int length);
        /// <summary>
        /// The out int overload lets the driver write a 32-bit attribute value straight into the
        /// managed variable.
        /// </summary>
        [DllImport("odbc32.dll", EntryPoint = "SQLGetConnectAttr", CharSet = CharSet.Unicode)]
        static extern short SqlGetConnectAttr(IntPtr connectionHandle, int attribute, out int value, int bufferLength, out int length);
        /// <summary>
        /// In the StringBuilder overload the caller owns the buffer, and its Capacity is the size
        /// offered to the driver.
        /// </summary>
        [DllImport("odbc32.dll", EntryPoint = "SQLGetConnectAttr", CharSet = CharSet.Unicode)]
        static extern short SqlGetConnectAttr(IntPtr connectionHandle, int attribute, StringBuilder value, int bufferLength, out int length);
        /// <summary>
        /// No CharSet is given on this import, so C# applies the default ANSI marshalling. In this
        /// overload the out uint receives numeric information values.
        /// </summary>
        [DllImport("odbc32.dll", EntryPoint = "SQLGetInfo")]
        static extern short SqlGetInfo(IntPtr connectionHandle, short infoType, out uint value, short bufferLength, out short length);
        [DllImport("ODBC32.dll", EntryPoint = "SQLNativeSqlW", CharSet = CharSet.Unicode)]
        static extern short SqlNativeSql(IntPtr connectionHandle, [MarshalAs(UnmanagedType.LPWStr)] string sql, int sqlLength,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder nativeSql, int bufferLength, out int length);
        /// <summary>
        /// This import also has no CharSet, so the StringBuilder is marshalled as ANSI text rather
        /// than wide text, and the reported length comes back in a 64-bit out parameter.
        /// </summary>
        [DllImport("odbc32.dll", EntryPoint = "SQLGetInfo")]
        static extern short SqlGetInfo(IntPtr connectionHandle, short infoType, StringBuilder value, short bufferLength, out Int64 length);
        /// <summary>
        /// Name and description lengths are passed by ref. The wrapper starts them at zero and
        /// ignores what the driver writes back.
        /// </summary>
        [DllImport("odbc32.dll", EntryPoint = "SQLDataSources", CharSet = CharSet.Unicode)]
        static extern short SqlDataSources(IntPtr environmentHandle, short direction, StringBuilder name, short nameBufferLength, ref short nameLength, StringBuilder description, short descriptionBufferLength, ref short descriptionLength);
        [DllImport("odbc32.dll", EntryPoint = "SQLDrivers", CharSet = CharSet.Unicode)]
        static extern short SqlDrivers(IntPtr environmentHandle, short direction, StringBuilder description, short descriptionBufferLength, ref short descriptionLength, StringBuilder attributes, short attributesBufferLength, ref short attributesLength);
        [DllImport("ODBC32.dll", EntryPoint = "SQLStatisticsW", CharSet = CharSet.Unicode)]
        static extern short SqlStatistics(IntPtr statementHandle, [MarshalAs(UnmanagedType.LPWStr)]string catalog, short catalogLength,
            [MarshalAs(UnmanagedType.LPWStr)]string schema, short schemaLength,
            [MarshalAs(UnmanagedType.LPWStr)]string table, short tableLength,
            ushort unique, ushort reserved);
        /// <summary>
        /// The completed connection string is written into the caller's StringBuilder, and the
        /// completion mode is a plain ushort chosen by the wrapper.
        /// </summary>
        [DllImport("ODBC32.dll", EntryPoint = "SQLDriverConnectW", CharSet = CharSet.Unicode)]
        static extern short SqlDriverConnect(IntPtr connectionHandle, IntPtr windowHandle, [MarshalAs(UnmanagedType.LPWStr)]string connectionString, short connectionStringLength,
            [MarshalAs(UnmanagedType.LPWStr)]StringBuilder completedConnectionString, int bufferLength, out short length, ushort completion);
        [DllImport("ODBC32.dll", EntryPoint = "SQLProceduresW", CharSet = CharSet.Unicode)]
        static extern short SqlProcedures(IntPtr statementHandle, [MarshalAs(UnmanagedType.LPWStr)]string catalog, short catalogLength,
            [MarshalAs(UnmanagedType.LPWStr)]string schema, short schemaLength,
            [MarshalAs(UnmanagedType.LPWStr)]string procedure, short procedureLength);
        [DllImport("ODBC32.dll", EntryPoint = "SQLProcedureColumnsW", CharSet = CharSet.Unicode)]
        static extern short SqlProcedureColumns(IntPtr statementHandle, [MarshalAs(UnmanagedType.LPWStr)]string catalog, short catalogLength,
            [MarshalAs(UnmanagedType.LPWStr)]string schema, short schemaLength,
            [MarshalAs(UnmanagedType.LPWStr)]string procedure, short procedureLength,
            [MarshalAs(UnmanagedType.LPWStr)]string column, short columnLength);
        [DllImport("ODBC32.dll", EntryPoint = "SQLCancel", CharSet = CharSet.Unicode)]
        static extern short SqlCancel(IntPtr statementHandle);
        [DllImport("ODBC32.dll", EntryPoint = "SQLMoreResults", CharSet = CharSet.Unicode)]
        static extern short SqlMoreResults(IntPtr statementHandle);
        [DllImport("ODBC32.dll", EntryPoint = "SQLConnectW", CharSet = CharSet.Unicode)]
        static extern short SqlConnect(IntPtr connectionHandle,
            [MarshalAs(UnmanagedType.LPWStr)]string dataSource, short dataSourceLength,
            [MarshalAs(UnmanagedType.LPWStr)]string user, short userLength,
            [MarshalAs(UnmanagedType.LPWStr)]string password, short passwordLength);
        [DllImport("ODBC32.dll", EntryPoint = "SQLTablesW", CharSet = CharSet.Unicode)]
        static extern short SqlTables(IntPtr statementHandle,
            [MarshalAs(UnmanagedType.LPWStr)]string catalog, short catalogLength,
            [MarshalAs(UnmanagedType.LPWStr)]string schema, short schemaLength,
            [MarshalAs(UnmanagedType.LPWStr)]string table, short tableLength,
            [MarshalAs(UnmanagedType.LPWStr)]string tableType, short tableTypeLength);
        [DllImport("ODBC32.dll", EntryPoint = "SQLColumnsW", CharSet = CharSet.Unicode)]
        static extern short SqlColumns(IntPtr statementHandle,
            [MarshalAs(UnmanagedType.LPWStr)]string catalog, short catalogLength,
            [MarshalAs(UnmanagedType.LPWStr)]string schema, short schemaLength,
            [MarshalAs(UnmanagedType.LPWStr)]string table, short tableLength,
            [MarshalAs(UnmanagedType.LPWStr)]string column, short columnLength);
        [DllImport("ODBC32.dll", EntryPoint = "SQLNumResultCols", CharSet = CharSet.Unicode)]
        static extern short SqlNumResultCols(IntPtr statementHandle, out short count);
        /// <summary>
        /// Column numbers are unsigned here. DescribeColumn casts its short column number to ushort
        /// before calling this import.
        /// </summary>
        [DllImport("ODBC32.dll", EntryPoint = "SQLDescribeColW", CharSet = CharSet.Unicode)]
        static extern short SqlDescribeCol(IntPtr statementHandle, ushort column, StringBuilder name, short bufferLength, out short nameLength, out short dataType, out uint columnSize, out short decimalDigits, out short nullable);
        /// <summary>
        /// The row count is received as IntPtr so that it matches the pointer-sized count on both
        /// 32-bit and 64-bit processes.
        /// </summary>
        [DllImport("ODBC32.dll", EntryPoint = "SQLRowCount", CharSet = CharSet.Unicode)]
        static extern short SqlRowCount(IntPtr statementHandle, out IntPtr count);
        /// <summary>
        /// SQLBindCol keeps the target and indicator addresses and writes to them on later fetches.
        /// Memory passed here therefore has to stay valid at the same address for as long as the
        /// column stays bound.
        /// </summary>
        [DllImport("ODBC32.dll", EntryPoint = "SQLBindCol", CharSet = CharSet.Unicode)]
        static extern short SqlBindCol(IntPtr statementHandle, short column, short targetType, IntPtr targetValue, int bufferLength, IntPtr indicator);
        [DllImport("ODBC32.dll", EntryPoint = "SQLFetch", CharSet = CharSet.Unicode)]
        static extern short SqlFetch(IntPtr statementHandle);
        [DllImport("ODBC32.dll", EntryPoint = "SQLColAttributeW", CharSet = CharSet.Unicode)]
        static extern short SqlColAttribute(IntPtr statementHandle, ushort column, ushort field, StringBuilder value, short bufferLength, out short length, out int numericValue);
        [DllImport("ODBC32.dll", EntryPoint = "SQLGetTypeInfoW", CharSet = CharSet.Unicode)]
        static extern short SqlGetTypeInfo(IntPtr statementHandle, short dataType);
        [DllImport("ODBC32.dll", EntryPoint = "SQLDescribeParam", CharSet = CharSet.Unicode)]
        static extern short SqlDescribeParam(IntPtr statementHandle, ushort parameter, out short dataType, out uint size, out short decimalDigits, out short nullable);
        /// <summary>
        /// As with column binding, the value and indicator addresses are kept by the driver and
        /// read at execute time, not during this call.
        /// </summary>
        [DllImport("ODBC32.dll", EntryPoint = "SQLBindParameter", CharSet = CharSet.Unicode)]
        static extern short SqlBindParameter(IntPtr statementHandle, ushort parameter, short direction, short valueType, short parameterType, uint columnSize, short decimalDigits, IntPtr value, int bufferLength, IntPtr indicator);
        [DllImport("ODBC32.dll", EntryPoint = "SQLParamData", CharSet = CharSet.Unicode)]
        static extern short SqlParamData(IntPtr statementHandle, out IntPtr value);
        [DllImport("ODBC32.dll", EntryPoint = "SQLPutData", CharSet = CharSet.Unicode)]
        static extern short SqlPutData(IntPtr statementHandle, IntPtr data, int length);
        [DllImport("ODBC32.dll", EntryPoint = "SQLPutData", CharSet = CharSet.Unicode)]
        static extern short SqlPutData(IntPtr statementHandle,
            [MarshalAs(UnmanagedType.LPWStr)]string data, int length);
        [DllImport("ODBC32.dll", EntryPoint = "SQLPrepareW", CharSet = CharSet.Unicode)]
        static extern short SqlPrepare(IntPtr statementHandle,
            [MarshalAs(UnmanagedType.LPWStr)]string sql, int length);
        [DllImport("ODBC32.dll", EntryPoint = "SQLExecute", CharSet = CharSet.Unicode)]
        static extern short SqlExecute(IntPtr statementHandle);
        [DllImport("ODBC32.dll", EntryPoint = "SQLExecDirectW", CharSet = CharSet.Unicode)]
        static extern short SqlExecDirect(IntPtr statementHandle,
            [MarshalAs(UnmanagedType.LPWStr)]string sql, int length);
        /// <summary>
        /// The indicator comes back pointer-sized, and the wrappers narrow it to int.
        /// </summary>
        [DllImport("ODBC32.dll", EntryPoint = "SQLGetData", CharSet = CharSet.Unicode)]
        static extern short SqlGetData(IntPtr statementHandle, ushort column, short targetType, IntPtr buffer, int bufferLength, out IntPtr indicator);
        /// <summary>
        /// This is the text overload of SQLGetData. The caller's StringBuilder capacity is used as
        /// the buffer length.
        /// </summary>
        [DllImport("ODBC32.dll", EntryPoint = "SQLGetData", CharSet = CharSet.Unicode)]
        static extern short SqlGetData(IntPtr statementHandle, ushort column, short targetType, StringBuilder buffer, int bufferLength, out IntPtr indicator);
        [DllImport("ODBC32.dll", EntryPoint = "SQLFreeStmt", CharSet = CharSet.Unicode)]
        static extern short SqlFreeStmt(IntPtr statementHandle, ushort option);
        [DllImport("ODBC32.dll", EntryPoint = "SQLDisconnect", CharSet = CharSet.Unicode)]
        static extern short SqlDisconnect(IntPtr connectionHandle);
        /// <summary>
        /// The diagnostic state and message are written into StringBuilders whose sizes are fixed
        /// by GetDiagRecord.
        /// </summary>
        [DllImport("ODBC32.dll", EntryPoint = "SQLGetDiagRecW", CharSet = CharSet.Unicode)]
        static extern short SqlGetDiagRec(short handleType, IntPtr handle, short record, StringBuilder state, out int nativeError, StringBuilder message, short bufferLength, out short messageLength);
        [DllImport("ODBC32.dll", EntryPoint = "SQLGetDiagFieldW", CharSet = CharSet.Unicode)]
        static extern short SqlGetDiagField(short handleType, IntPtr handle, short record, short field, IntPtr info, short bufferLength, out short length);
        [DllImport("odbc32.dll", EntryPoint = "SQLGetDiagFieldW", CharSet = CharSet.Unicode)]
        static extern short SqlGetDiagField(short handleType, IntPtr handle, short record, short field, StringBuilder info, short bufferLength, out short length);
        [DllImport("ODBC32.dll", EntryPoint = "SQLEndTran", CharSet = CharSet.Unicode)]
        static extern short SqlEndTran(short handleType, IntPtr handle, short completionType);
        [DllImport("ODBC32.dll", EntryPoint = "SQLFreeHandle", CharSet = CharSet.Unicode)]
        static extern short SqlFreeHandle(short handleType, IntPtr handle);

        #endregion

        /// <summary>
        /// Passes the arguments straight through. outputHandle is set by the driver manager, and
        /// handles of type 3 that are freed through FreeHandleAndBindings also have their registry
        /// entries handed back.
        /// </summary>
        public static short AllocateHandle(short handleType, IntPtr inputHandle, out IntPtr outputHandle)
        {
            return SqlAllocHandle(handleType, inputHandle, out outputHandle);
        }

        /// <summary>
        /// Method calls ODBC API function SQLSetEnvAttr
        /// </summary>
        /// <param name="environmentHandle">environment handle</param>
        /// <param name="attribute">attribute</param>
        /// <param name="value">attribute value</param>
        /// <returns>ODBC return code</returns>
        public static short SetEnvironmentAttribute(IntPtr environmentHandle, int attribute, int value)
        {
            // The integer is widened to a pointer-sized IntPtr because the native call takes
            // integer attribute values in its pointer argument, and the length 0 accompanies that
            // integer form.
            return SqlSetEnvAttr(environmentHandle, attribute, new IntPtr(value), 0);
        }

        public static short SetConnectionAttribute(IntPtr connectionHandle, int attribute, int value)
        {
            // Same integer-in-pointer convention as SetEnvironmentAttribute: the number itself is
            // the argument, not the address of a number.
            return SqlSetConnectAttr(connectionHandle, attribute, new IntPtr(value), 0);
        }

        public static short SetConnectionAttributeText(IntPtr connectionHandle, int attribute, string value)
        {
            // The text overload is used with the fixed length -3 rather than value.Length, and the
            // string is marshalled as a wide pointer for the duration of the call.
            return SqlSetConnectAttr(connectionHandle, attribute, value, -3);
        }

        public static short GetConnectionAttribute(IntPtr connectionHandle, int attribute, out int value)
        {
            int length;
            // A buffer length of 0 is passed with the out int target. The returned length is
            // discarded, so the caller sees only the value and the return code.
            short result = SqlGetConnectAttr(connectionHandle, attribute, out value, 0, out length);
            return result;
        }

        public static short ReadConnectionAttribute(IntPtr connectionHandle, int attribute, StringBuilder value)
        {
            int length;
            // The builder's Capacity is the buffer size offered to the driver, so callers must
            // size the StringBuilder before calling. The reported length is discarded.
            short result = SqlGetConnectAttr(connectionHandle, attribute, value, value.Capacity, out length);
            return result;
        }

        public static short GetFunctionSupport(IntPtr connectionHandle, short infoType, out uint value)
        {
            uint info;
            short length;
            // Despite the method name, this calls SQLGetInfo through the numeric overload with
            // buffer length 0 and copies the uint result into value. The length is ignored.
            short result = SqlGetInfo(connectionHandle, infoType, out info, (short) 0, out length);
            value = info;
            return result;
        }

        public static short ListPrimaryKeys(IntPtr statementHandle, string catalog, string schema, string table)
        {
            // LengthOf turns a null argument into length 0, so null catalog, schema or table
            // values reach the driver as null pointers with zero length.
            return SqlPrimaryKeys(statementHandle, catalog, LengthOf(catalog), schema, LengthOf(schema), table, LengthOf(table));
        }

        public static short ListForeignKeys(IntPtr statementHandle,
            string primaryCatalog, string primarySchema, string primaryTable,
            string foreignCatalog, string foreignSchema, string foreignTable)
        {
            // All six names get their lengths from LengthOf, so any of them may be null
            // independently of the others.
            return SqlForeignKeys(statementHandle,
                primaryCatalog, LengthOf(primaryCatalog), primarySchema, LengthOf(primarySchema), primaryTable, LengthOf(primaryTable),
                foreignCatalog, LengthOf(foreignCatalog), foreignSchema, LengthOf(foreignSchema), foreignTable, LengthOf(foreignTable));
        }

        public static short IsFunctionSupported(IntPtr connectionHandle, short functionId)
        {
            ushort supported;
            short result = SqlGetFunctions(connectionHandle, functionId, out supported);
            // Returns three states. It gives 1 when the call succeeds and the driver reports
            // exactly 1, 0 when the call succeeds with any other value, and -1 when IsSuccess
            // rejects the return code. For example, return code 0 with supported 0 gives 0, and
            // return code -1 gives -1 whatever supported holds.
            if (IsSuccess(result)) return supported == 1 ? (short) 1 : (short) 0;
            else return -1;
        }
        public static short GetNativeSql(IntPtr connectionHandle, string sql, out string nativeSql)
        {
            // The output buffer is sized from the input. A 50-character statement gets a capacity
            // of 1074, which leaves room for the driver's translation to grow by up to 1024
            // characters. A null sql throws before the native call.
            var buffer = new StringBuilder(sql.Length + 1024);
            int length;
            short result = SqlNativeSql(connectionHandle, sql, sql.Length, buffer, buffer.Capacity, out length);
            // nativeSql is set from the buffer whatever the return code, so on failure it holds
            // whatever the buffer contains. The out length is not used.
            nativeSql = buffer.ToString();
            return result;
        }

        public static short GetInfoLong(IntPtr connectionHandle, short infoType, StringBuilder value)
        {
            long length = 0;
            // The capacity is cast to short for the native buffer length, and the 64-bit length
            // output is discarded.
            short result = SqlGetInfo(connectionHandle, infoType, value, (short)value.Capacity, out length);
            return result;
        }

        public static short ListDataSources(IntPtr environmentHandle, short direction, StringBuilder name, StringBuilder description)
        {
            short nameLength = 0;
            short descriptionLength = 0;
            // Both lengths start at zero and what the driver writes back is dropped. Callers
            // enumerate by calling repeatedly with a direction value and reading the two builders
            // after each successful call.
            short result = SqlDataSources(environmentHandle, direction, name, (short)name.Capacity, ref nameLength, description, (short)description.Capacity, ref descriptionLength);
            return result;
        }

        public static short ListDrivers(IntPtr environmentHandle, short direction, StringBuilder description, StringBuilder attributes)
        {
            short descriptionLength = 0;
            short attributesLength = 0;
            // Same pattern as ListDataSources: capacities are cast to short and the ref lengths
            // are discarded, so the builders' contents are the only result besides the return
            // code.
            short result = SqlDrivers(environmentHandle, direction, description, (short)description.Capacity, ref descriptionLength, attributes, (short)attributes.Capacity, ref attributesLength);
            return result;
        }

        public static short ListStatistics(IntPtr statementHandle, string catalog, string schema, string table)
        {
            // The last two native arguments are always 1 and 0; callers of this wrapper cannot
            // choose them.
            return SqlStatistics(statementHandle,
                catalog, LengthOf(catalog), schema, LengthOf(schema), table, LengthOf(table),
                (ushort) 1, (ushort) 0);
        }

        public static short DriverConnect(IntPtr connectionHandle, IntPtr windowHandle, string connectionString, StringBuilder completedConnectionString)
        {
            short length;
            // The completion argument is fixed at 3 and the builder's Capacity is the buffer
            // length. The returned length of the completed string is discarded.
            return SqlDriverConnect(connectionHandle, windowHandle, connectionString, LengthOf(connectionString), completedConnectionString, completedConnectionString.Capacity, out length, (ushort) 3);
        }

        public static short ListProcedures(IntPtr statementHandle, string catalog, string schema, string procedure)
        {
            // Null catalog, schema or procedure patterns pass through with length 0 via LengthOf.
            return SqlProcedures(statementHandle, catalog, LengthOf(catalog), schema, LengthOf(schema), procedure, LengthOf(procedure));
        }

        public static short ListProcedureColumns(IntPtr statementHandle, string catalog, string schema, string procedure,
            string column)
        {
            // Adds a column pattern to the ListProcedures arguments, again with null-safe lengths.
            return SqlProcedureColumns(statementHandle, catalog, LengthOf(catalog), schema, LengthOf(schema), procedure, LengthOf(procedure),
                column, LengthOf(column));
        }

        public static short CancelStatement(IntPtr statementHandle)
        {
            return SqlCancel(statementHandle);
        }

        public static short NextResultSet(IntPtr statementHandle)
        {
            // Returns the driver's code unchanged. Callers that walk several result sets keep
            // calling this while IsSuccess holds.
            return SqlMoreResults(statementHandle);
        }

        public static short Connect(IntPtr connectionHandle, string dataSource, string user, string password)
        {
            // Each of data source, user and password gets its own length from LengthOf, so a null
            // user or password goes through as a zero-length null argument.
            return SqlConnect(connectionHandle, dataSource, LengthOf(dataSource), user, LengthOf(user), password, LengthOf(password));
        }

        public static short ListTables(IntPtr statementHandle, string catalog, string schema, string table,
            string tableType)
        {
            // Four string filters are passed, each with its length from LengthOf.
            return SqlTables(statementHandle, catalog, LengthOf(catalog), schema, LengthOf(schema), table, LengthOf(table),
                tableType, LengthOf(tableType));
        }

        public static short ListColumns(IntPtr statementHandle, string catalog, string schema, string table,
            string column)
        {
            // Same null-safe length handling as ListTables, for a column pattern instead of a
            // table type.
            return SqlColumns(statementHandle, catalog, LengthOf(catalog), schema, LengthOf(schema), table, LengthOf(table),
                column, LengthOf(column));
        }

        public static short GetColumnCount(IntPtr statementHandle, out short count)
        {
            return SqlNumResultCols(statementHandle, out count);
        }

        public static short DescribeColumn(IntPtr statementHandle, short column,
            out string name, out SqlType dataType, out uint columnSize, out short decimalDigits, out short nullable)
        {
            short sqlType;
            // The builder gets 256 characters of capacity, but 255 is offered to the driver, one
            // less than the capacity.
            StringBuilder nameBuffer = new StringBuilder(256);
            short nameLength = 0;
            uint size;
            // The short column number is cast to ushort. A negative value would wrap to a large
            // unsigned column number.
            short result = SqlDescribeCol(statementHandle, (ushort) column, nameBuffer, (short) (nameBuffer.Capacity - 1), out nameLength, out sqlType, out size, out decimalDigits, out nullable);
            // The driver reports the full name length even when it had to cut the name short, so
            // the length is clamped to what the builder actually holds. For example, a reported
            // length of 300 with 255 characters in the builder yields the first 255.
            name = nameBuffer.ToString(0, Math.Min((int) nameLength, nameBuffer.Length));
            // The raw driver code is cast to SqlType. Codes that match no member are kept as plain
            // numbers rather than rejected.
            dataType = (SqlType) sqlType;
            columnSize = size;
            return result;
        }

        public static short GetRowCountLong(IntPtr statementHandle, out long count)
        {
            IntPtr rows;
            short result = SqlRowCount(statementHandle, out rows);
            // The pointer-sized count is widened through ToInt64, so the result is the same on
            // 32-bit and 64-bit processes.
            count = rows.ToInt64();
            return result;
        }

        /// <summary>
        /// Despite its name, this binds a result column through SqlBindCol. The binding object is
        /// stored in the column registry under the statement handle so it stays referenced for
        /// later FetchRows calls.
        /// </summary>
        public static short BindParameters(IntPtr statementHandle, short column, SqlType targetType, object[] values, int offset, int[] lengths,
            int flagOffset = 0)
        {
            var binding = new ParameterBinding(values, offset, lengths, flagOffset);
            lock (columnBindings)
            {
                // The per-handle list is created lazily on the first bind for that handle, inside
                // the same lock as the Add.
                if (!columnBindings.ContainsKey(statementHandle))
                {
                    columnBindings[statementHandle] = new List<ParameterBinding>();
                }
                // A repeated bind for the same column appends a second binding rather than
                // replacing the first. FetchRows then visits both until the registry is called for
                // that handle again.
                columnBindings[statementHandle].Add(binding);
            }
            binding.A(binding.Gh[binding.GI]);
            // The binding is registered before the native call, so it is already in the registry
            // even when SqlBindCol returns a failure code.
            return SqlBindCol(statementHandle, column, (short) targetType, binding.GJ, binding.Gi, binding.Gj);
        }

        public static short FetchRows(IntPtr statementHandle)
        {
            // The fetch runs first and the registered bindings are visited afterwards whatever the
            // return code, including when the fetch reports an error or no more rows.
            short result = SqlFetch(statementHandle);
            lock (columnBindings)
            {
                if (columnBindings.ContainsKey(statementHandle))
                {
                    List<ParameterBinding> bindings = columnBindings[statementHandle];
                    foreach (ParameterBinding binding in bindings) binding.a();
                }
            }
            return result;
        }

        public static short GetDescriptorField(IntPtr statementHandle,
            ushort column, DescriptorField field, out string value, short bufferLength, out int numericValue)
        {
            // The builder's capacity is one more than bufferLength, and bufferLength itself is
            // what the driver is told it may use.
            var buffer = new StringBuilder(bufferLength + 1);
            short length = 0;
            int numeric;
            // The enum is cast through int to ushort to match the native field identifier type.
            short result = SqlColAttribute(statementHandle, column, (ushort) (int) field, buffer, bufferLength, out length, out numeric);
            // value and numericValue are copied out even when the call fails. Callers need the
            // return code to know whether either value holds anything.
            value = buffer.ToString();
            numericValue = numeric;
            return result;
        }

        public static short GetTypeInfo(IntPtr statementHandle, CType dataType)
        {
            // The enum is cast through int to short. All CType values, from -450 to 93, fit in a
            // short without wrapping.
            return SqlGetTypeInfo(statementHandle, (short) (int) dataType);
        }

        public static short DescribeParameter(IntPtr statementHandle, ushort parameter, out short dataType, out uint size, out short decimalDigits, out short nullable)
        {
            uint parameterSize;
            // The parameter size is received into a local uint and then copied to the out
            // parameter. The other outputs are filled directly by the driver.
            short result = SqlDescribeParam(statementHandle, parameter, out dataType, out parameterSize, out decimalDigits, out nullable);
            size = parameterSize;
            return result;
        }

        /// <summary>
        /// The int direction is cast to short. Note the argument positions: the SqlType argument
        /// fills the native value-type slot and the CType argument fills the parameter-type slot,
        /// each cast through int to short.
        /// </summary>
        public static short BindParameterBuffered(IntPtr statementHandle, ushort parameter, int direction, SqlType valueType, CType parameterType, uint columnSize, short decimalDigits,
            object[] values, int offset, int[] lengths, int flagOffset = 0)
        {
            // As with column binds, the binding object is kept in the registry under the statement
            // handle. ResetParameters and ExecuteStatement find it there later.
            var binding = new ParameterBinding(values, offset, lengths, flagOffset);
            lock (parameterBindings)
            {
                if (!parameterBindings.ContainsKey(statementHandle))
                {
                    parameterBindings[statementHandle] = new List<ParameterBinding>();
                }
                // Registration happens before SqlBindParameter runs, so a binding stays listed
                // even if the native bind fails.
                parameterBindings[statementHandle].Add(binding);
            }
            return SqlBindParameter(statementHandle, parameter, (short) direction, (short) (int) valueType, (short) (int) parameterType, columnSize, decimalDigits
                , binding.GJ, binding.Gi, binding.Gj);
        }

        public static short GetParamData(IntPtr statementHandle, out IntPtr value)
        {
            return SqlParamData(statementHandle, out value);
        }

        public static short PutDataBinary(IntPtr statementHandle, IntPtr data, int length)
        {
            // This forwards a raw pointer and length. The memory only has to stay valid for this
            // one call.
            return SqlPutData(statementHandle, data, length);
        }

        public static short PutDataText(IntPtr statementHandle, string data, int length)
        {
            // The string is marshalled as a wide pointer, and length is passed through exactly as
            // given, not derived from data.
            return SqlPutData(statementHandle, data, length);
        }

        public static short Prepare(IntPtr statementHandle, string sql)
        {
            // sql.Length is passed as the statement length in characters. A null sql throws
            // NullReferenceException before any native call.
            return SqlPrepare(statementHandle, sql, sql.Length);
        }

        /// <summary>
        /// Calls B on every parameter binding registered for the handle, under the registry lock.
        /// If nothing has been bound for the handle, it does nothing.
        /// </summary>
        public static void ResetParameters(IntPtr statementHandle)
        {
            lock (parameterBindings)
            {
                if (parameterBindings.ContainsKey(statementHandle))
                {
                    List<ParameterBinding> bindings = parameterBindings[statementHandle];
                    foreach (ParameterBinding binding in bindings)
                    {
                        binding.B();
                    }
                }
            }
        }

        public static short ExecuteStatement(IntPtr statementHandle, bool readBack)
        {
            // Bindings are prepared by ResetParameters before SqlExecute, so each binding's B step
            // runs before the driver reads the bound parameter values.
            ResetParameters(statementHandle);
            short result = SqlExecute(statementHandle);
            // Both operands are bool, so the non-short-circuit & gives the same result as &&.
            // Bindings are read back only when the execute succeeded and the caller asked for it.
            if (IsSuccess(result) & readBack)
            {
                lock (parameterBindings)
                {
                    if (parameterBindings.ContainsKey(statementHandle))
                    {
                        List<ParameterBinding> bindings = parameterBindings[statementHandle];
                        // The null check guards a list slot that holds null. Lists created in
                        // BindParameterBuffered are never null.
                        if (bindings != null)
                        {
                            foreach (ParameterBinding binding in bindings)
                            {
                                // Each binding's a step runs in registration order, under the same
                                // lock used when the bindings were added.
                                binding.a();
                            }
                        }
                    }
                }
            }
            return result;
        }

        public static short ExecuteDirect(IntPtr statementHandle, string sql)
        {
            // Runs the same B pass as ResetParameters, inline and under the lock. Unlike
            // ExecuteStatement, no a pass follows the execution.
            lock (parameterBindings)
            {
                if (parameterBindings.ContainsKey(statementHandle))
                {
                    List<ParameterBinding> bindings = parameterBindings[statementHandle];
                    foreach (ParameterBinding binding in bindings) binding.B();
                }
            }
            // sql.Length is passed as the character count, and a null sql throws here, after the
            // bindings have already been visited.
            return SqlExecDirect(statementHandle, sql, sql.Length);
        }

        public static short GetDataInto(IntPtr statementHandle, ushort column,
            SqlType targetType, IntPtr buffer, int bufferLength, out int indicator)
        {
            IntPtr length;
            // The SqlType is cast through int to short for the target type. The caller's buffer
            // and bufferLength go through untouched.
            short result = SqlGetData(statementHandle, column, (short) (int) targetType, buffer, bufferLength, out length);
            // The pointer-sized indicator goes through ToInt64 and is then cast to int, which in
            // an unchecked context keeps only the low 32 bits.
            indicator = (int) length.ToInt64();
            return result;
        }

        public static short GetDataText(IntPtr statementHandle, ushort column,
            SqlType targetType, StringBuilder buffer, out int indicator)
        {
            IntPtr length;
            // The builder's Capacity is passed as the buffer length, so callers must size the
            // StringBuilder before calling.
            short result = SqlGetData(statementHandle, column, (short) (int) targetType, buffer, buffer.Capacity, out length);
            indicator = (int) length.ToInt64();
            return result;
        }

        public static short FreeStatement(IntPtr statementHandle, ushort option)
        {
            // The native free runs first. Only option 2 updates the column registry and only
            // option 3 updates the parameter registry; any other option leaves both registries as
            // they are.
            short result = SqlFreeStmt(statementHandle, option);
            switch (option)
            {
                case 2:
                    lock (columnBindings)
                    {
                        columnBindings.A(statementHandle);
                    }
                    break;
                case 3:
                    lock (parameterBindings)
                    {
                        parameterBindings.A(statementHandle);
                    }
                    break;
            }
            return result;
        }

        public static short DisconnectHandle(IntPtr connectionHandle)
        {
            return SqlDisconnect(connectionHandle);
        }

        public static short GetDiagRecord(short handleType, IntPtr handle, short record,
            out string state, out int nativeError, out string message, out short messageLength)
        {
            // The state buffer has 8 characters of capacity and the message buffer 256. Only the
            // message capacity is passed to the driver as a length.
            var stateBuffer = new StringBuilder(8);
            var messageBuffer = new StringBuilder(256);
            // The message length reported by the driver is returned to the caller, so a value
            // above 256 shows that the message text was cut short.
            short result = SqlGetDiagRec(handleType, handle, record, stateBuffer, out nativeError, messageBuffer, (short) messageBuffer.Capacity, out messageLength);
            state = stateBuffer.ToString();
            message = messageBuffer.ToString();
            return result;
        }

        public static short GetDiagField(short handleType, IntPtr handle, short record, short field, IntPtr info, short bufferLength
            , out short length)
        {
            // Passes straight through. The caller owns the info buffer and states its size in
            // bufferLength.
            return SqlGetDiagField(handleType, handle, record, field, info, bufferLength, out length);
        }

        public static short GetDiagFieldText(short handleType, IntPtr handle, short record, short field, StringBuilder info
            , out short length)
        {
            // The builder's Capacity, cast to short, is the buffer size offered to the driver.
            return SqlGetDiagField(handleType, handle, record, field, info, (short) info.Capacity, out length);
        }

        public static short FreeHandleAndBindings(short handleType, IntPtr handle)
        {
            // The handle is freed first, and both registries are called with it only when
            // handleType is 3. Freeing a handle of any other type leaves registry entries alone.
            short result = SqlFreeHandle(handleType, handle);

            // clear lists
            if (handleType == 3)
            {
                lock (columnBindings)
                {
                    columnBindings.A(handle);
                }
                lock (parameterBindings)
                {
                    parameterBindings.A(handle);
                }
            }
            return result;
        }

        public static short EndTransaction(IntPtr connectionHandle, short completionType)
        {
            // The handle type passed to SqlEndTran is fixed at 2 here rather than taken from the
            // caller. completionType goes through unchanged.
            return SqlEndTran((short) 2, connectionHandle, completionType);
        }

        public static bool IsSuccess(short result)
        {
            // Clearing the lowest bit maps both 0 and 1 to 0, so only those two codes count as
            // success. For example, 1 & ~1 = 0 gives true, while -1 & ~1 = -2, 100 and 99 give
            // false.
            short masked = (short)(result & (~1));
            return masked == 0;
        }

        public static int ToErrorCode(int value)
        {
            // Negates the value and moves it 100 further down. For example, 5 becomes -105 and -1
            // becomes -99.
            return -value - 100;
        }

        public static int SizeOf(object value)
        {
            // Marshal.SizeOf reports the unmanaged size of the boxed value, and null gives 0.
            // Marshal.SizeOf throws ArgumentException for types that have no unmanaged layout.
            return value != null ? Marshal.SizeOf(value) : 0;
        }

        public static IntPtr LookupHandle(IntPtr statementHandle, int index)
        {
            // The result starts as IntPtr.Zero and is replaced by whatever the parameter registry
            // lookup returns. That lookup runs under the same lock as the binds and executes.
            IntPtr found = IntPtr.Zero;
            lock (parameterBindings)
            {
                found = parameterBindings.A(statementHandle, index);
            }
            return found;
        }

        private static short LengthOf(string text)
        {
            // A null string counts as length 0. The result is cast to short, which is the width
            // the native length arguments take.
            return (short) (text != null ? text.Length : 0);
        }
        #region Members

        /// <summary>
        /// these registries are implemented for internal usage only.
        /// they hold descriptors specified when you call SQLBindCol or SQLBindParameter
        /// to manage memory allocated by runtime
        /// </summary>
        private static HandleRegistry columnBindings = new HandleRegistry();
        /// <summary>
        /// The parameter registry is separate from the column registry, so parameter binds and
        /// column binds for the same statement handle are tracked and handed back independently.
        /// </summary>
        private static HandleRegistry parameterBindings = new HandleRegistry();

        /// <summary>
        /// The members carry only raw attribute numbers. Callers cast them to int for the attribute
        /// argument of the get and set wrappers.
        /// </summary>
        public enum AttributeKind : int
        {
            Value72 = 72
            , Value55 = 55
            , Value6 = 6
            , Value56 = 56
            , Value58 = 58
            , Value41 = 41
            , Value71 = 71
            , Value59 = 59
            , Value60 = 60
            , Value61 = 61
            , Value62 = 62
            , Value63 = 63
            , Value64 = 64
            , Value65 = 65
            , Value66 = 66
            , Value67 = 67
            , Value68 = 68
            , Value69 = 69
            , Value70 = 70
        }

        /// <summary>
        /// The underlying type is ushort while the native info argument is short. Casting
        /// Value65003 to short in an unchecked context gives 65003 - 65536 = -533.
        /// </summary>
        public enum InfoKind : ushort
        {
            Value0 = 0
            , Value1 = 1
            , Value2 = 2
            , Value6 = 6
            , Value7 = 7
            , Value10 = 10
            , Value13 = 13
            , Value14 = 14
            , Value18 = 18
            , Value17 = 17
            , Value28 = 28
            , Value29 = 29
            , Value30 = 30
            , Value35 = 35
            , Value39 = 39
            , Value41 = 41
            , Value42 = 42
            , Value46 = 46
            , Value47 = 47
            , Value77 = 77
            , Value88 = 88
            , Value89 = 89
            , Value90 = 90
            , Value93 = 93
            , Value111 = 111
            , Value115 = 115
            , Value65003 = 65003
            , Value161 = 161
        }

        /// <summary>
        /// Value9Alt shares 9 with Value9, and Value10Alt shares 10 with Value10. ToString and
        /// Enum.GetName on those numbers can therefore return either name of a pair.
        /// </summary>
        public enum CType : int
        {
            Value0 = 0
            , Value1 = 1
            , ValueMinus8 = -8
            , ValueMinus10 = -10
            , Value2 = 2
            , Value3 = 3
            , Value4 = 4
            , Value5 = 5
            , Value6 = 6
            , Value7 = 7
            , Value8 = 8
            , Value9 = 9
            , Value9Alt = 9
            , Value10 = 10
            , Value10Alt = 10
            , Value11 = 11
            , Value12 = 12
            , ValueMinus9 = -9
            , ValueMinus1 = -1
            , ValueMinus2 = -2
            , ValueMinus3 = -3
            , ValueMinus4 = -4
            , ValueMinus5 = -5
            , ValueMinus6 = -6
            , ValueMinus7 = -7
            , Value91 = 91
            , Value92 = 92
            , Value93 = 93
            , ValueMinus95 = -95
            , ValueMinus96 = -96
            , ValueMinus97 = -97
            , ValueMinus98 = -98
            , ValueMinus99 = -99
            , ValueMinus154 = -154
            , ValueMinus350 = -350
            , ValueMinus370 = -370
            , ValueMinus380 = -380
            , ValueMinus400 = -400
            , ValueMinus450 = -450
        }

        /// <summary>
        /// The members span -154 to 93 and all fit in the short underlying type.
        /// </summary>
        public enum OptionKind : short
        {
            Value1 = 1
            , Value12 = 12
            , ValueMinus1 = -1
            , ValueMinus8 = -8
            , ValueMinus9 = -9
            , ValueMinus10 = -10
            , Value3 = 3
            , Value2 = 2
            , Value5 = 5
            , Value4 = 4
            , Value7 = 7
            , Value6 = 6
            , Value8 = 8
            , ValueMinus7 = -7
            , ValueMinus6 = -6
            , ValueMinus5 = -5
            , ValueMinus2 = -2
            , ValueMinus3 = -3
            , ValueMinus4 = -4
            , Value91 = 91
            , Value92 = 92
            , Value11 = 11
            , Value93 = 93
            , ValueMinus11 = -11
            , ValueMinus150 = -150
            , ValueMinus151 = -151
            , ValueMinus152 = -152
            , ValueMinus153 = -153
            , ValueMinus154 = -154
        }

        /// <summary>
        /// GetDescriptorField casts these through int to ushort. Every member, up to 1099, fits in
        /// that range.
        /// </summary>
        public enum DescriptorField : int
        {
            Value2 = 2
            , Value6 = 6
            , Value9 = 9
            , Value10 = 10
            , Value11 = 11
            , Value12 = 12
            , Value13 = 13
            , Value14 = 14
            , Value17 = 17
            , Value18 = 18
            , Value20 = 20
            , Value21 = 21
            , Value22 = 22
            , Value23 = 23
            , Value24 = 24
            , Value25 = 25
            , Value26 = 26
            , Value27 = 27
            , Value28 = 28
            , Value29 = 29
            , Value30 = 30
            , Value31 = 31
            , Value32 = 32
            , Value33 = 33
            , Value34 = 34
            , Value1001 = 1001
            , Value1002 = 1002
            , Value1003 = 1003
            , Value1004 = 1004
            , Value1005 = 1005
            , Value1006 = 1006
            , Value1007 = 1007
            , Value1008 = 1008
            , Value1009 = 1009
            , Value1010 = 1010
            , Value1011 = 1011
            , Value1012 = 1012
            , Value1013 = 1013
            , Value1099 = 1099
        }

        public enum ErrorCode : int
        {
            Value10010 = 10010
            , Value10011 = 10011
            , Value10012 = 10012
            , Value10013 = 10013
            , Value10014 = 10014
            , Value200 = 200
            , Value201 = 201
            , Value102 = 102
            , Value108 = 108
            , Value109 = 109
            , Value103 = 103
            , Value0 = 0
            , Value1209 = 1209
            , Value1200 = 1200
            , Value1207 = 1207
            , Value1227 = 1227
            , Value1041 = 1041
            , Value1042 = 1042
        }

        public enum NullableKind : int
        {
            Value0 = 0
            , Value1 = 1
            , Value2 = 2
            , Value3 = 3
            , Value100 = 100
        }

        /// <summary>
        /// DescribeColumn casts raw driver codes into this type. BindParameters,
        /// BindParameterBuffered, GetDataInto and GetDataText cast it back through int to short.
        /// </summary>
        public enum SqlType : int
        {
            Value1 = 1
            , Value2 = 2
            , ValueMinus8 = -8
            , Value4 = 4
            , Value5 = 5
            , Value7 = 7
            , Value8 = 8
            , Value9 = 9
            , Value10 = 10
            , Value11 = 11
            , Value91 = 91
            , Value92 = 92
            , Value93 = 93
            , ValueMinus2 = -2
            , ValueMinus7 = -7
            , ValueMinus6 = -6
            , Value16 = 16
            , ValueMinus15 = -15
            , ValueMinus26 = -26
            , ValueMinus18 = -18
            , ValueMinus17 = -17
            , ValueMinus28 = -28
            , ValueMinus11 = -11
            , ValueMinus25 = -25
            , ValueMinus27 = -27
        }

        /// <summary>
        /// The wrappers take handle types as plain short values, so these members have to be cast
        /// before being passed to AllocateHandle, GetDiagRecord or FreeHandleAndBindings.
        /// </summary>
        public enum HandleKind : int
        {
            Value0 = 0
            , Value1 = 1
            , Value2 = 2
            , Value3 = 3
            , Value4 = 4
            , Value5 = 5
        }
        #endregion
    }
}
