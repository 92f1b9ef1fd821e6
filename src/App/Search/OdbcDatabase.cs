/*
 * Maps the app's database-access calls onto the native ODBC API through OdbcNative. All instances
 * share one static ODBC environment handle; each instance owns a connection handle and one current
 * statement handle. Connect allocates and opens the connection, sets driver-specific options and
 * loads SQLGetInfo values into connectionInfo. Later code checks connectionInfo for catalog,
 * schema, key-function and ODBC-version support. Catalog methods each allocate a short-lived
 * statement, bind result columns to slots in a managed array, fetch until 100 (no data), then free
 * the handle. Execute methods replace statementHandle, and GetColumn, ToRecord, GetIdentifier,
 * Probe, Checksum and GetSnapshot then read it, so they only make sense after one has run.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using App;
using App.Dialogs;
using App.Sessions;
using Localization;
using WinSQL.Config;
using WinSQL.Logic;

namespace App.Search
{
	/// <summary>
	/// ODBC数据库访问层
	/// </summary>
	public class OdbcDatabase : DbSchemaBase
	{
		/// <summary>
		/// ODBC驱动管理器句柄
		/// </summary>
		private static IntPtr environmentHandle;
		/// <summary>
		/// ODBC连接句柄
		/// </summary>
		private IntPtr connectionHandle;
		/// <summary>
		/// ODBC执行句柄
		/// </summary>
		private IntPtr statementHandle;
		/// <summary>
		/// 与本次获取有关的SQL语句和SQL参数信息
		/// </summary>
		private QueryBundle lastQuery;
		/// <summary>
		/// 是否自动提交事务
		/// </summary>
		private bool autoCommit;
		/// <summary>
		/// 管理器环境句柄只须创建一次，因此做为静态变量
		/// </summary>
		private static bool isEnvironmentInitialized;
		/// <summary>
		/// 批模式中数据长度
		/// </summary>
		private int[] batchLengths;
		/// <summary>
		/// 批模式中数据
		/// </summary>
		private object[] batchValues;
		/// <summary>
		/// ODBC连接的一些固化信息
		/// </summary>
		private OdbcConnectionInfo connectionInfo;
		/// <summary>
		/// 参数数据长度
		/// </summary>
		private int[] parameterLengths;
		/// <summary>
		/// 参数数据
		/// </summary>
		private object[] parameterValues;
		/// <summary>
		/// 是否成功绑定了批量取数据的缓冲区
		/// </summary>
		private bool isBatchFetch;

		/// <summary>
		/// 初始化ODBC数据访问层的实例
		/// </summary>
		public OdbcDatabase()
		{
			// Allocates the process-wide ODBC environment on first construction; each instance
			// later allocates its own connection handle from it in Connect.
			InitializeEnvironment();
		}

		/// <summary>
		/// 分配新的SQL句柄
		/// </summary>
		/// <param name="subsidiaryHandle">父句柄</param>
		/// <returns>新分配的SQL句柄</returns>
		private IntPtr AllocateStatement(IntPtr subsidiaryHandle)
		{
			IntPtr retHandle;
			// Handle type 3 is the ODBC statement handle, allocated under the connection handle
			// passed in; every catalog and execute method in this class gets its statement through
			// here.
			var argReturn = OdbcNative.AllocateHandle(3, subsidiaryHandle, out retHandle);
			var returned = new ConfigEntry(argReturn);
			if (!OdbcNative.IsSuccess(argReturn))
			{
				// A handle that failed to allocate has no diagnostics of its own, so the messages
				// are read from connectionHandle with handle type 2 (connection).
				ReportErrors(returned, 2, connectionHandle, true);
				// Throwing means callers get no invalid handle back; Apply and GetColumns catch
				// and log the exception, while the other catalog methods let it propagate.
				throw new DataException(StringTable.AllocStatementFailed() + returned.Detail);
			}
			return retHandle;
		}

		/// <summary>
		/// 初始化参数的数据存储空间
		/// </summary>
		/// <param name="colList">数据列</param>
		/// <param name="colNumber">索引列</param>
		/// <param name="isDataInsert">是否INSERT，对于INSERT需要将文件指定长度的字节数读出来</param>
		private void PrepareParameterBuffer(List<TypedColumn> colList, ushort colNumber, bool isDataInsert)
		{
			// The cast requires every parameter column to be a CharKindResolver, which is the type
			// GetRange creates; any other TypedColumn throws InvalidCastException here.
			var column = (CharKindResolver) colList[colNumber];
			if (isDataInsert)
			{
				// Bit 1 of State marks a value held in a file named by HandleName; its content is
				// not bound directly but streamed in Materialize.
				if ((column.State & 1) == 1)
				{
					//将文件名作为字符数据传到ODBC驱动器中
					parameterValues[colNumber] = column.Handle;
					// -2 is the ODBC data-at-execution length, so SQLExecute answers 99 (need
					// data) for this parameter and Materialize feeds the file with SQLPutData;
					// Populate binds such parameters with a 4096-byte buffer length.
					parameterLengths[colNumber] = -2;
					var toInsert = new FileInfo(colList[colNumber].HandleName);
					// DisplaySize becomes the file's byte length and overrides what
					// SQLDescribeParam reported, because Populate binds with DisplaySize as the
					// column size; e.g. a 20000-byte file gives 20000.
					column.DisplaySize = (uint) toInsert.Length;
				}
				else
				{
					// During preparation a non-file parameter gets a placeholder from
					// Serializer.PadText of DisplaySize characters filled with '0', with
					// DisplaySize as its length; the execute branch below later puts the real
					// value in the same slot.
					parameterLengths[colNumber] = (int) column.DisplaySize;
					parameterValues[colNumber] = Serializer.PadText(StringTable.GetString43(), (int) column.DisplaySize, '0');
				}
			}
			else
			{
				// At execution a null Handle, or one equal to GetString249, is sent as SQL NULL:
				// value null and length -1, the ODBC null-data indicator.
				if (column.Handle == null || column.Handle.Equals(StringTable.GetString249()))
				{
					parameterValues[colNumber] = null;
					parameterLengths[colNumber] = -1;
				}
				else
				{
					//更新数据
					if ((column.State & 1) == 1)
					{
						// File values keep their data-at-execution binding; the length slot is
						// only recomputed when the driver reported SQL_NEED_LONG_DATA_LEN as yes.
						if (connectionInfo.NeedLongDataLen)
						{
							var updated = new FileInfo(colList[colNumber].HandleName);
							// Bit 2 of State marks binary content, counted one byte per file byte;
							// text counts two bytes per byte, matching the 2 bytes per character
							// that Materialize sends. Example: a 1500-byte binary file gives 1500,
							// a 1500-byte text file 3000, before OdbcNative.ToErrorCode converts
							// it.
							var realByteLen = (colList[colNumber].State & 2) == 2 ? 1 : 2;
							parameterLengths[colNumber] = OdbcNative.ToErrorCode((int) updated.Length*realByteLen);
						}
					}
					else
					{
						// Plain values go into the bound slot as they are, with DisplaySize as
						// their length.
						parameterValues[colNumber] = column.Handle;
						parameterLengths[colNumber] = (int) column.DisplaySize;
					}
				}
			}
		}

		/// <summary>
		/// 断开与数据库的连接并释放连接句柄
		/// </summary>
		public override void Initialize()
		{
			// Without a connection the call only logs, so a second disconnect does nothing
			// further.
			if (!IsConnected2)
			{
				Helpers.LogMessage(StringTable.NotConnected());
				return;
			}

			//先断开与数据库的连接
			var argReturn = OdbcNative.DisconnectHandle(connectionHandle);
			var disconnected = new ConfigEntry(argReturn);
			// IsConnected2 is cleared before the result is checked, so even a failed SQLDisconnect
			// leaves the object marked as disconnected.
			IsConnected2 = false;
			// Only after a successful disconnect is the connection handle freed; on failure the
			// handle stays allocated and the diagnostics are reported and logged.
			if (disconnected.IsAcceptable(true))
			{
				//再释放连接句柄
				OdbcNative.FreeHandleAndBindings(2, connectionHandle);
				Helpers.LogMessage(StringTable.Disconnected());
				return;
			}

			ReportErrors(disconnected, 2, connectionHandle, true);
			Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.DisconnectFailed() + disconnected.Detail);
		}

		/// <summary>
		/// 释放指定的执行句柄
		/// </summary>
		/// <param name="subsidiaryHandle">执行句柄</param>
		/// <returns>返回结果</returns>
		public OperationResult ResultFromHandle(IntPtr subsidiaryHandle)
		{
			// Frees a statement handle (type 3) together with its bindings; catalog methods call
			// this when their fetch loop ends and on the failure paths they check.
			short argReturn = OdbcNative.FreeHandleAndBindings(3, subsidiaryHandle);
			var ret = new ConfigEntry(argReturn);
			return ret;
		}

		/// <summary>
		/// 提交事务
		/// </summary>
		/// <returns>返回结果</returns>
		public override OperationResult GetRoot()
		{
			// Completion type 0 is SQL_COMMIT for SQLEndTran on this connection; Clone uses 1 on
			// the same handle to roll back.
			short argReturn = OdbcNative.EndTransaction(connectionHandle, 0);
			var ret = new ConfigEntry(argReturn);
			return ret;
		}

		/// <summary>
		/// 返回一个空的执行结果
		/// </summary>
		/// <returns>执行结果</returns>
		public override OperationResult GetDefault()
		{
			// An empty ConfigEntry, carrying no ODBC return code, for callers that need a neutral
			// result.
			var ret = new ConfigEntry();
			return ret;
		}

		/// <summary>
		/// 连接到目标数据库
		/// </summary>
		/// <param name="dataConnParam">数据库连接参数</param>
		public override OperationResult Connect(ConnParamHolder dataConnParam)
		{
			// ConnParams is stored first because ResolveDriverName, reached through
			// ConfigureDriverOptions, reads the connection string from it.
			ConnParams = dataConnParam;

			connectionHandle = IntPtr.Zero;
			// A connection handle (type 2) is allocated under the shared static environment;
			// allocation failure returns before any connect attempt, with IsConnected2 left as it
			// was.
			short argReturn = OdbcNative.AllocateHandle(2, environmentHandle, out connectionHandle);
			var connected = new ConfigEntry(argReturn);
			if (!connected.IsAcceptable(true))
			{
				return connected;
			}

			// Bit 8 of Options selects the connection-string path (SQLDriverConnect); otherwise
			// SQLConnect is called with DSN, user and password.
			if ((dataConnParam.Options & 8) == 8)
			{
				var conntionStr = new StringBuilder(4096);
				// ParentControlHandle gives the driver a window for its own prompts; the completed
				// connection string comes back in the 4096-character buffer.
				argReturn = OdbcNative.DriverConnect(connectionHandle, dataConnParam.ParentControlHandle, dataConnParam.ConnectionString, conntionStr);
				if (argReturn == 0 || argReturn == 1)
				{
					// On 0 or 1 the completed string replaces the caller's, so a later reconnect
					// with the same parameters uses the values the driver filled in.
					dataConnParam.ConnectionString = conntionStr.ToString();
				}
			}
			else
			{
				argReturn = OdbcNative.Connect(connectionHandle, dataConnParam.Dsn, dataConnParam.Uid, dataConnParam.Pwd);
			}

			connected = new ConfigEntry(argReturn);
			// 0 and 1 both count as connected, 1 (success with info) after reporting the driver's
			// warnings; -1 reports errors and marks the object disconnected. Any other code leaves
			// IsConnected2 unchanged.
			if (argReturn == 0)
			{
				IsConnected2 = true;
			}
			else if (argReturn == 1)
			{
				ReportWarnings(connected, 2, connectionHandle);
				IsConnected2 = true;
			}
			else if (argReturn == -1)
			{
				ReportErrors(connected, 2, connectionHandle, true);
				IsConnected2 = false;
			}

			if (IsConnected2)
			{
				Helpers.LogMessage(StringTable.Connected());

				//初始化与当前连接有关的一些数据库固化变量
				ConfigureDriverOptions(dataConnParam);
				LoadConnectionInfo(dataConnParam);
			}
			// Runs after a failed connect too; it only stores the name when connectionInfo exists,
			// which after a failed first connect it does not, and after an earlier success is the
			// previous connection's object.
			SetFormattedConnectionName(dataConnParam);
			return connected;
		}

		/// <summary>
		/// 获得当前数据库中所有catalogs的列表
		/// </summary>
		/// <returns>catalogs的列表</returns>
		public override List<string> ListTables()
		{
			// Returns null, not an empty list, when the driver has no catalog term, so callers
			// must tell 'unsupported' from 'none found'.
			if (!connectionInfo.CatalogIsSupported)
			{
				return null;
			}
			var catalogList = new List<string>();
			try
			{
				// Find gets AllPattern as the catalog argument and GetString43 for schema, table
				// and type; the catalog column of each row arrives in DbTable.Server, and rows
				// where it is empty are dropped.
				var argContainer = Find(StringTable.AllPattern(), StringTable.GetString43(), StringTable.GetString43(), StringTable.GetString43(), null);
				catalogList.AddRange(argContainer.Where(n => !string.IsNullOrEmpty(n.Server)).Select(n => n.Server));
			}
			catch (DataException exp)
			{
				// Only DataException is caught here; Find itself logs and returns an empty list
				// when SQLTables fails, so that case ends as an empty list too.
				Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.CatalogListFailed() + exp.Message);
			}
			return catalogList;
		}

		/// <summary>
		/// 获得当前数据库中所有schemas的列表
		/// </summary>
		/// <returns>schemas的列表</returns>
		public override List<string> ListViews()
		{
			var schemaList = new List<string>();
			try
			{
				// The same query with AllPattern as the schema argument; schema names are read
				// from DbTable.SchemaName and empty ones are skipped.
				var argContainer = Find(StringTable.GetString43(), StringTable.AllPattern(), StringTable.GetString43(), StringTable.GetString43(), null);
				schemaList.AddRange(argContainer.Where(n => !string.IsNullOrEmpty(n.SchemaName)).Select(n => n.SchemaName));
			}
			catch (Exception exp)
			{
				// Unlike ListTables, any exception is caught and logged at Info level, so a
				// failure yields an empty list.
				Helpers.WriteLog(Helpers.LogLevel.Info, StringTable.SchemaListFailed() + exp.Message);
			}
			return schemaList;
		}

		/// <summary>
		/// 获得当前数据库中所有表类型的列表
		/// </summary>
		/// <returns>表类型的列表</returns>
		public override List<string> ListProcedures()
		{
			// AllPattern goes into the table-type argument; Find stores each row's TABLE_TYPE
			// column in DbTable.Owner, which is what is collected here.
			var container = Find(StringTable.GetString43(), StringTable.GetString43(), StringTable.GetString43(), StringTable.AllPattern(), null);
			var retValue = container.Select(n => n.Owner).ToList();

			// When the driver returns no types, three fixed names from the string table are
			// offered instead, so the caller still has a list to show.
			if (retValue.Count == 0)
			{
				retValue.Add(StringTable.GetString189());
				retValue.Add(StringTable.GetString191());
				retValue.Add(StringTable.GetString193());
			}

			return retValue;
		}

		/// <summary>
		/// 初始化与当前连接有关的一些数据库固化变量
		/// </summary>
		/// <param name="dataConnParam">数据库连接参数</param>
		private void LoadConnectionInfo(ConnParamHolder dataConnParam)
		{
			// A new OdbcConnectionInfo for every connect, so values from a previous connection do
			// not carry over.
			connectionInfo = new OdbcConnectionInfo();
			int timeout;
			// Attribute 103 is SQL_ATTR_LOGIN_TIMEOUT; a failure is reported and logged, and the
			// timeout produced by the call is still stored below.
			var connectedInfo = new ConfigEntry(OdbcNative.GetConnectionAttribute(connectionHandle, 103, out timeout));
			if (!connectedInfo.IsAcceptable(true))
			{
				ReportErrors(connectedInfo, 2, connectionHandle, true);
				Helpers.LogMessage(StringTable.ConnectionTimeoutFailed() + connectedInfo.Detail);
			}

			//在命令行中DriverName可能为空
			if (string.IsNullOrEmpty(dataConnParam.DriverName) && !string.IsNullOrEmpty(dataConnParam.Dsn))
			{
				// A DSN given without a driver name (possible from the command line) is matched
				// case-insensitively against the data sources whose drivers are installed; the
				// first match supplies DriverName.
				var driverDataSources = GetDriverList();
				foreach (var drvInfo in driverDataSources)
				{
					if (drvInfo.GetSortKey().Equals(dataConnParam.Dsn, StringComparison.OrdinalIgnoreCase))
					{
						dataConnParam.DriverName = drvInfo.GetDisplayText();
						break;
					}
				}
			}

			connectionInfo.ConnectionTimeout = timeout;
			// Passing true loads every SQLGetInfo value below; with false LoadDriverInfo would
			// stop after the catalog name.
			LoadDriverInfo(true);
		}

		/// <summary>
		/// 得到目标数据库的数据类型集合
		/// </summary>
		/// <returns>数据类型集合</returns>
		public override List<ColumnDefinition> ListEntries()
		{
			//如果已缓存，则直接返回
			if (TypeInfos != null)
			{
				// TypeInfos keeps the first successful result, so later calls skip the driver;
				// nothing in this file resets it.
				return TypeInfos;
			}

			var bindHandle = AllocateStatement(connectionHandle);
			//取得所有数据类型
			var returnCode = OdbcNative.GetTypeInfo(bindHandle, OdbcNative.CType.Value0);
			var res = new ConfigEntry(returnCode);
			if (!res.IsAcceptable(true))
			{
				ReportErrors(res, 3, bindHandle, true);
				ResultFromHandle(bindHandle);
				throw new DataException(StringTable.TypeInfoFailed() + res.Detail);
			}
			// The list is created only after SQLGetTypeInfo succeeds; if a fetch later fails, the
			// rows added so far stay in TypeInfos and later calls return that partly filled list.
			TypeInfos = new List<ColumnDefinition>();
			// Thirteen slots, each bound with a 512-character buffer, receive SQLGetTypeInfo
			// result columns 1 to 9, 11, 12, 14 and 15 in that order; columns 10 and 13 are not
			// bound.
			var strArray = new[]
			{
				StringTable.GetString43(),
				StringTable.GetString43(),
				StringTable.GetString43(),
				StringTable.GetString43(),
				StringTable.GetString43(),
				StringTable.GetString43(),
				StringTable.GetString43(),
				StringTable.GetString43(),
				StringTable.GetString43(),
				StringTable.GetString43(),
				StringTable.GetString43(),
				StringTable.GetString43(),
				StringTable.GetString43()
			};
			var numArray = new[] {512, 512, 512, 512, 512, 512, 512, 512, 512, 512, 512, 512, 512};
			// A failed bind is only logged and the fetch loop still runs, so a driver with fewer
			// columns still yields type rows.
			returnCode = OdbcNative.BindParameters(bindHandle, 1, OdbcNative.SqlType.ValueMinus8, strArray, numArray[0], numArray, 0);
			if (!OdbcNative.IsSuccess(returnCode))
			{
				Helpers.LogMessage(StringTable.TypeInfoBind1Failed());
			}

			returnCode = OdbcNative.BindParameters(bindHandle, 2, OdbcNative.SqlType.ValueMinus8, strArray, numArray[1], numArray, 1);
			if (!OdbcNative.IsSuccess(returnCode))
			{
				Helpers.LogMessage(StringTable.TypeInfoBind2Failed());
			}

			returnCode = OdbcNative.BindParameters(bindHandle, 3, OdbcNative.SqlType.ValueMinus8, strArray, numArray[2], numArray, 2);
			if (!OdbcNative.IsSuccess(returnCode))
			{
				Helpers.LogMessage(StringTable.TypeInfoBind3Failed());
			}

			returnCode = OdbcNative.BindParameters(bindHandle, 4, OdbcNative.SqlType.ValueMinus8, strArray, numArray[3], numArray, 3);
			if (!OdbcNative.IsSuccess(returnCode))
			{
				Helpers.LogMessage(StringTable.TypeInfoBind4Failed());
			}

			returnCode = OdbcNative.BindParameters(bindHandle, 5, OdbcNative.SqlType.ValueMinus8, strArray, numArray[4], numArray, 4);
			if (!OdbcNative.IsSuccess(returnCode))
			{
				Helpers.LogMessage(StringTable.TypeInfoBind5Failed());
			}

			returnCode = OdbcNative.BindParameters(bindHandle, 6, OdbcNative.SqlType.ValueMinus8, strArray, numArray[5], numArray, 5);
			if (!OdbcNative.IsSuccess(returnCode))
			{
				Helpers.LogMessage(StringTable.TypeInfoBind6Failed());
			}

			returnCode = OdbcNative.BindParameters(bindHandle, 7, OdbcNative.SqlType.ValueMinus8, strArray, numArray[6], numArray, 6);
			if (!OdbcNative.IsSuccess(returnCode))
			{
				Helpers.LogMessage(StringTable.TypeInfoBindFailed());
			}

			returnCode = OdbcNative.BindParameters(bindHandle, 8, OdbcNative.SqlType.ValueMinus8, strArray, numArray[6], numArray, 7);
			if (!OdbcNative.IsSuccess(returnCode))
			{
				Helpers.LogMessage(StringTable.TypeInfoBindFailed());
			}

			returnCode = OdbcNative.BindParameters(bindHandle, 9, OdbcNative.SqlType.ValueMinus8, strArray, numArray[6], numArray, 8);
			if (!OdbcNative.IsSuccess(returnCode))
			{
				Helpers.LogMessage(StringTable.TypeInfoBindFailed());
			}

			returnCode = OdbcNative.BindParameters(bindHandle, 11, OdbcNative.SqlType.ValueMinus8, strArray, numArray[6], numArray, 9);
			if (!OdbcNative.IsSuccess(returnCode))
			{
				Helpers.LogMessage(StringTable.TypeInfoBindFailed());
			}

			returnCode = OdbcNative.BindParameters(bindHandle, 12, OdbcNative.SqlType.ValueMinus8, strArray, numArray[6], numArray, 10);
			if (!OdbcNative.IsSuccess(returnCode))
			{
				Helpers.LogMessage(StringTable.TypeInfoBindFailed());
			}

			returnCode = OdbcNative.BindParameters(bindHandle, 14, OdbcNative.SqlType.ValueMinus8, strArray, numArray[6], numArray, 11);
			if (!OdbcNative.IsSuccess(returnCode))
			{
				Helpers.LogMessage(StringTable.TypeInfoBindFailed());
			}

			returnCode = OdbcNative.BindParameters(bindHandle, 15, OdbcNative.SqlType.ValueMinus8, strArray, numArray[6], numArray, 12);
			if (!OdbcNative.IsSuccess(returnCode))
			{
				Helpers.LogMessage(StringTable.TypeInfoBindFailed());
			}

			while (true)
			{
				// Fetch loop used by the catalog methods: 100 (no data) ends it normally, while -2
				// (invalid handle) and -1 (error) free the statement and throw.
				res = FetchRow(bindHandle);
				if (res.StatusCode == 100)
				{
					break;
				}
				if (res.StatusCode == -2)
				{
					ResultFromHandle(bindHandle);
					throw new DataException(StringTable.TypeInfoFetchInvalidHandle());
				}
				if (res.StatusCode == -1)
				{
					ReportErrors(res, 3, bindHandle, true);
					ResultFromHandle(bindHandle);
					throw new DataException(StringTable.TypeInfoFetchFailed() + res.Detail);
				}
				// Slots map by position: 0 type name, 1 SQL type, 2 column size; slots 7, 9 and 10
				// (result columns 8, 11 and 12) become true only when they read exactly 1. Numeric
				// slots use 0 as Serializer's fallback.
				var argContainer = new ColumnDefinition
				{
					TypeName = strArray[0] ?? StringTable.GetString43(),
					SqlType = Serializer.ToInt32(strArray[1], 0),
					Length = Serializer.ToInt32(strArray[2], 0),
					Expression = strArray[3] ?? StringTable.GetString43(),
					Comment = strArray[4] ?? StringTable.GetString43(),
					DefaultValue = strArray[5] ?? StringTable.GetString43(),
					Nullability = Serializer.ToInt32(strArray[6], 0),
					IsPrimaryKey = Serializer.ToInt32(strArray[10], 0) == 1,
					IsAutoIncrement = Serializer.ToInt32(strArray[7], 0) == 1,
					IsComputed = Serializer.ToInt32(strArray[9], 0) == 1,
					Scale = Serializer.ToInt16(strArray[12], 0),
					Precision = Serializer.ToInt16(strArray[11], 0),
					KeyKind = Serializer.ToInt32(strArray[8], 0)
				};
				TypeInfos.Add(argContainer);
			}
			// Reached only at the normal end of the loop; the failure paths above free the handle
			// themselves before throwing.
			ResultFromHandle(bindHandle);
			return TypeInfos;
		}

		/// <summary>
		/// 获取当前机器上安装的所有ODBC驱动名称
		/// </summary>
		/// <returns>驱动名称的集合</returns>
		public HashSet<string> GetDataSourceNames()
		{
			// driverName receives each driver description; serverName receives the driver's
			// attribute list and is not used here.
			var driverName = new StringBuilder(1024);
			var serverName = new StringBuilder(8192);
			var retValue = new HashSet<string>();
			//调用SQLDrivers返回列表
			var returnCode = OdbcNative.ListDrivers(environmentHandle, 2, driverName, serverName);
			while (returnCode == 0)
			{
				retValue.Add(driverName.ToString());

				//继续重复取其它驱动，直到全部返回
				returnCode = OdbcNative.ListDrivers(environmentHandle, 1, driverName, serverName);
			}

			return retValue;
		}

		/// <summary>
		/// 通过ODBC调用，获得返回的提示信息
		/// </summary>
		/// <param name="returned">调用函数结果的实例</param>
		/// <param name="dataBindHandle">调用时指定的句柄类型</param>
		/// <param name="handle">执行句柄</param>
		/// <param name="prompt">是否编写提示信息到状态栏</param>
		public void ReportErrors(ConfigEntry returned, short dataBindHandle, IntPtr handle, bool prompt = true)
		{
			// Detail and OptionList are reset first so that messages from an earlier call on the
			// same ConfigEntry are not mixed in.
			returned.Detail = StringTable.GetString43();
			returned.OptionList = null;
			//获得SQLState值
			short i = 1;
			while (true)
			{
				string sqlState;
				int nativeError;
				string messageErrorText;
				short textLength;
				var returnCode = OdbcNative.GetDiagRecord(dataBindHandle, handle, i++, out sqlState, out nativeError,
					out messageErrorText, out textLength);
				if (returnCode == 100)
				{
					break;
				}
				if (returnCode == -2)
				{
					break;
				}
				// Each record's text is appended after the GetString54 separator and its SQLSTATE
				// joins OptionList after StateSeparator; e.g. two records give the first state,
				// StateSeparator, then the second. ReadColumnValue and RunQuery search OptionList
				// with ContainsOption.
				returned.Detail = returned.Detail + StringTable.GetString54() + messageErrorText;
				if (string.IsNullOrEmpty(returned.OptionList))
				{
					returned.OptionList = sqlState;
				}
				else
				{
					returned.OptionList = returned.OptionList + StringTable.StateSeparator() + sqlState;
				}
			}
			// Output is written only when prompt is set and at least one message was collected.
			if (prompt && !string.IsNullOrEmpty(returned.Detail))
			{
				WriteOutput(StringTable.DiagnosticPrefix() + returned.GetDescription());
			}
		}

		/// <summary>
		/// 获得指定表中外键的信息，并整合到表对象中
		/// </summary>
		/// <param name="tableToBeModified">表</param>
		/// <param name="extractExportedKeys">是否提取该表所引用的其它表中主键的信息</param>
		/// <param name="extractForeignKeys">是否提取该表定义的子表中外键的信息（指向此表）</param>
		public override void Apply(DbTable tableToBeModified, bool extractExportedKeys, bool extractForeignKeys)
		{
			//清空外键对象
			tableToBeModified.AddForeignKey((CacheKey) null);

			//如果不支持外键功能
			if (!connectionInfo.SupportsForeignKeyFunction)
			{
				// Drivers without SQLForeignKeys leave the table with its foreign keys cleared and
				// report nothing.
				return;
			}

			try
			{
				// Both directions may be loaded into the same table; each row records its
				// direction in CacheKey.IsQuoted, true for the referenced-key rows.
				if (extractExportedKeys)
				{
					LoadForeignKeys(tableToBeModified, true);
				}
				if (extractForeignKeys)
				{
					LoadForeignKeys(tableToBeModified, false);
				}
			}
			catch (Exception exp)
			{
				// Any failure, including the exception LoadForeignKeys throws for an invalid table
				// name, is logged together with the qualified table name instead of propagating.
				Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.ForeignKeyLoadFailed() + tableToBeModified.QualifiedName(StringTable.GetString43()) + StringTable.GetString161() + exp.Message);
			}
		}

		/// <summary>
		/// 获得指定表中外键的信息，并整合到表对象中
		/// </summary>
		/// <param name="tableToBeModified">表</param>
		/// <param name="extractExportedKeys">是否提取该表所引用的其它表中主键的信息,否则是提取该表定义的子表中外键的信息（指向此表）</param>
		private void LoadForeignKeys(DbTable tableToBeModified, bool extractExportedKeys)
		{
			var activeHandle = AllocateStatement(connectionHandle);
			// A table whose name equals InvalidTableName is rejected with a
			// NullReferenceException, which Apply catches and logs.
			if (tableToBeModified.TableName.Equals(StringTable.InvalidTableName(), StringComparison.InvariantCulture))
			{
				throw new NullReferenceException(StringTable.InvalidTableNameMessage());
			}

			short argReturn;
			if (extractExportedKeys)
			{
				// In SQLForeignKeys the first three names identify the primary-key table and the
				// last three the foreign-key table; here the table is the foreign-key side, so the
				// rows describe the keys it references.
				argReturn = OdbcNative.ListForeignKeys(activeHandle, null, null, null,
					tableToBeModified.Server, tableToBeModified.SchemaName, tableToBeModified.TableName);
			}
			else
			{
				// Here the table is the primary-key side, so the rows describe foreign keys in
				// other tables that point at it.
				argReturn = OdbcNative.ListForeignKeys(activeHandle, tableToBeModified.Server,
					tableToBeModified.SchemaName, tableToBeModified.TableName, null, null, null);
			}
			var returned = new ConfigEntry(argReturn);
			if (!returned.IsAcceptable(true))
			{
				ReportErrors(returned, 3, activeHandle, true);
				ResultFromHandle(activeHandle);
				return;
			}

			// Four 256-character slots; which result columns fill them depends on the direction,
			// so a slot's meaning differs between the two branches.
			var container = new[] {StringTable.GetString43(), StringTable.GetString43(), StringTable.GetString43(), StringTable.GetString43()};
			var size = new int[4];
			if (extractExportedKeys)
			{
				// Result columns 2, 3, 4 and 8: the referenced table's schema, name and key
				// column, then this table's foreign-key column.
				OdbcNative.BindParameters(activeHandle, 2, OdbcNative.SqlType.ValueMinus8, container, 256, size, 0);
				OdbcNative.BindParameters(activeHandle, 3, OdbcNative.SqlType.ValueMinus8, container, 256, size, 1);
				OdbcNative.BindParameters(activeHandle, 4, OdbcNative.SqlType.ValueMinus8, container, 256, size, 2);
				OdbcNative.BindParameters(activeHandle, 8, OdbcNative.SqlType.ValueMinus8, container, 256, size, 3);
			}
			else
			{
				// Result columns 6, 7, 8 and 4: the referencing table's schema, name and
				// foreign-key column, then this table's key column.
				OdbcNative.BindParameters(activeHandle, 6, OdbcNative.SqlType.ValueMinus8, container, 256, size, 0);
				OdbcNative.BindParameters(activeHandle, 7, OdbcNative.SqlType.ValueMinus8, container, 256, size, 1);
				OdbcNative.BindParameters(activeHandle, 8, OdbcNative.SqlType.ValueMinus8, container, 256, size, 2);
				OdbcNative.BindParameters(activeHandle, 4, OdbcNative.SqlType.ValueMinus8, container, 256, size, 3);
			}

			//获得外键列
			while (true)
			{
				//取一行
				returned = FetchRow(activeHandle);
				// Unlike ListEntries, a failed fetch only ends the loop; keys read so far stay on
				// the table and the handle is still freed below.
				if (returned.StatusCode == 100)
				{
					break;
				}
				if (returned.StatusCode == -2)
				{
					break;
				}
				if (returned.StatusCode == -1)
				{
					ReportErrors(returned, 3, activeHandle, true);
					Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.KeyFetchFailed() + returned.Detail);
					break;
				}

				var argContainer = new CacheKey();
				argContainer.Schema = container[0];
				argContainer.Catalog = container[1];
				argContainer.Table = container[2];
				argContainer.Name = container[3];
				// One CacheKey per row, filled by slot position, so its field meanings follow the
				// binding branch chosen above.
				argContainer.IsQuoted = extractExportedKeys;
				tableToBeModified.AddForeignKey(argContainer);
			}

			//关闭外键获取句柄
			ResultFromHandle(activeHandle);
		}

		/// <summary>
		/// 从指定的ODBC执行句柄中取一行
		/// </summary>
		/// <param name="dataOperationHandle">执行句柄</param>
		private ConfigEntry FetchRow(IntPtr dataOperationHandle)
		{
			// SQLFetch on the given statement, with diagnostics reported before returning; errors
			// for non-success codes, warnings for 1. Callers decide from StatusCode whether to
			// stop.
			short argReturn = OdbcNative.FetchRows(dataOperationHandle);
			var res = new ConfigEntry(argReturn);
			//如果执行错误
			if (!OdbcNative.IsSuccess(argReturn))
			{
				ReportErrors(res, 3, dataOperationHandle, true);
			}
			//如果有警告信息返回
			if (1 == argReturn)
			{
				ReportWarnings(res, 3, dataOperationHandle);
			}
			return res;
		}

		/// <summary>
		/// 获得指定表中主键信息，并整合到表对象中
		/// </summary>
		/// <param name="tableToBeModified">表</param>
		public override void Apply(DbTable tableToBeModified)
		{
			//清空主键对象
			tableToBeModified.AddKeyColumn((TableRef) null);

			//如果数据库不支持直接方式获得主键，比如foxpro
			if (!connectionInfo.SupportsPrimaryKeyFunction)
			{
				// Drivers without SQLPrimaryKeys get keys only from unique indexes, and only with
				// the UseIndexAsPrimaryKey preference on.
				if (AppContext.GetInstance().GetPreferences().UseIndexAsPrimaryKey())
				{
					ApplyIndexPrimaryKeys(tableToBeModified);
				}
				return;
			}

			var activeHandle = AllocateStatement(connectionHandle);
			// The catalog comes from DbTable.Server, the schema and table from their own fields.
			var argReturn = OdbcNative.ListPrimaryKeys(activeHandle, tableToBeModified.Server,
				tableToBeModified.SchemaName, tableToBeModified.TableName);
			var returned = new ConfigEntry(argReturn);
			if (!returned.IsAcceptable(true))
			{
				ReportErrors(returned, 3, activeHandle, true);
				ResultFromHandle(activeHandle);
				return;
			}

			//columnName, keySeq, pkName
			var container = new[] {StringTable.GetString43(), StringTable.GetString43(), StringTable.GetString43()};
			var inc = new int[3];
			// Bound to SQLPrimaryKeys result columns 4, 5 and 6 in that order, 256 characters
			// each.
			OdbcNative.BindParameters(activeHandle, 4, OdbcNative.SqlType.ValueMinus8, container, 256, inc, 0);
			OdbcNative.BindParameters(activeHandle, 5, OdbcNative.SqlType.ValueMinus8, container, 256, inc, 1);
			OdbcNative.BindParameters(activeHandle, 6, OdbcNative.SqlType.ValueMinus8, container, 256, inc, 2);

			//获得主键信息
			while (true)
			{
				//取一行
				returned = FetchRow(activeHandle);
				if (returned.StatusCode == 100)
				{
					break;
				}
				if (returned.StatusCode == -2)
				{
					break;
				}
				if (returned.StatusCode == -1)
				{
					ReportErrors(returned, 3, activeHandle, true);
					Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.KeyFetchFailed() + returned.Detail);
					break;
				}

				var pkArgContainer = new TableRef();
				pkArgContainer.Name = container[0];
				// KEY_SEQ goes through int.Parse, so a NULL or non-numeric value throws out of
				// Apply.
				pkArgContainer.Length = int.Parse(container[1]);
				pkArgContainer.Alias = container[2];
				tableToBeModified.AddKeyColumn(pkArgContainer);
			}
			ResultFromHandle(activeHandle);

			// With the preference on, unique-index columns are merged in after the declared keys;
			// ApplyIndexPrimaryKeys skips any column already present, so declared keys take
			// precedence.
			if (AppContext.GetInstance().GetPreferences().UseIndexAsPrimaryKey())
			{
				ApplyIndexPrimaryKeys(tableToBeModified);
			}
		}

		/// <summary>
		/// 获得指定存储过程的参数列
		/// </summary>
		/// <param name="tableToBeModified">存储过程</param>
		/// <returns>参数列</returns>
		public override List<TypedColumn> Lookup(QualifiedTable tableToBeModified)
		{
			// Catalog and column patterns are null, so every parameter column of the procedures
			// matching schema and name is returned.
			var activeHandle = AllocateStatement(connectionHandle);
			var argReturn = OdbcNative.ListProcedureColumns(activeHandle, null, tableToBeModified.SchemaName,
				tableToBeModified.TableName, null);
			var returned = new ConfigEntry(argReturn);
			//如果执行错误
			if (!returned.IsAcceptable(true))
			{
				ReportErrors(returned, 3, activeHandle, true);
				ResultFromHandle(activeHandle);
				throw new DataException(StringTable.ProcedureColumnsFailed() + returned.Detail);
			}

			var container = new[] {StringTable.GetString43(), StringTable.GetString43(), StringTable.GetString43(), StringTable.GetString43(), StringTable.GetString43(), StringTable.GetString43(), StringTable.GetString43(), StringTable.GetString43(), StringTable.GetString43(), StringTable.GetString43()};
			// Ten 1024-character buffers receive columns 3 to 8, 10, 12, 13 and 14 of
			// SQLProcedureColumns.
			var inc = new[] {1024, 1024, 1024, 1024, 1024, 1024, 1024, 1024, 1024, 1024};
			//绑定当前语句的各列
			OdbcNative.BindParameters(activeHandle, 3, OdbcNative.SqlType.ValueMinus8, container, 1024, inc, 0);
			OdbcNative.BindParameters(activeHandle, 4, OdbcNative.SqlType.ValueMinus8, container, 1024, inc, 1);
			OdbcNative.BindParameters(activeHandle, 5, OdbcNative.SqlType.ValueMinus8, container, 1024, inc, 2);
			OdbcNative.BindParameters(activeHandle, 6, OdbcNative.SqlType.ValueMinus8, container, 1024, inc, 3);
			OdbcNative.BindParameters(activeHandle, 7, OdbcNative.SqlType.ValueMinus8, container, 1024, inc, 4);
			OdbcNative.BindParameters(activeHandle, 8, OdbcNative.SqlType.ValueMinus8, container, 1024, inc, 5);
			OdbcNative.BindParameters(activeHandle, 10, OdbcNative.SqlType.ValueMinus8, container, 1024, inc, 6);
			OdbcNative.BindParameters(activeHandle, 12, OdbcNative.SqlType.ValueMinus8, container, 1024, inc, 7);
			OdbcNative.BindParameters(activeHandle, 13, OdbcNative.SqlType.ValueMinus8, container, 1024, inc, 8);
			// COLUMN_DEF (column 14) exists only from ODBC 3 on.
			if (GetFloatType() >= 3)
			{
				OdbcNative.BindParameters(activeHandle, 14, OdbcNative.SqlType.ValueMinus8, container, 1024, inc, 9);
			}

			var columnList = new List<TypedColumn>();
			// ColumnNumber counts rows from 1 in fetch order, the same 1-based numbering Populate
			// uses when binding parameters.
			ushort itemIndex = 1;
			while (true)
			{
				//取一行
				returned = FetchRow(activeHandle);
				if (returned.StatusCode == 100)
				{
					break;
				}
				if (returned.StatusCode == -2)
				{
					ResultFromHandle(activeHandle);
					throw new DataException(StringTable.ColumnFetchInvalidHandle());
				}
				if (returned.StatusCode == -1)
				{
					ReportErrors(returned, 3, activeHandle, true);
					ResultFromHandle(activeHandle);
					throw new DataException(StringTable.ColumnFetchFailed() + returned.Detail);
				}

				var argContainer = new TypedColumn
				{
					ColumnName = container[1],
					DatatypeName = container[4]
				}; //创建字段
				// Slot 2 holds COLUMN_TYPE, which ParseKind turns into the column's kind; slots 3
				// and 7 (DATA_TYPE and NULLABLE) fall back to 0 when null or not numeric.
				argContainer.ParseKind(container[2]);
				int temp;
				if (container[3] != null && int.TryParse(container[3], out temp))
				{
					argContainer.Datatype = temp;
				}
				else
				{
					argContainer.Datatype = 0;
				}
				if (container[7] != null && int.TryParse(container[7], out temp))
				{
					argContainer.Nullable = (short) temp;
				}
				else
				{
					argContainer.Nullable = 0;
				}
				long temp2;
				// COLUMN_SIZE is parsed as long and cast to uint for DisplaySize; null or
				// non-numeric text gives 0.
				if (container[5] != null && long.TryParse(container[5], out temp2))
				{
					argContainer.DisplaySize = (uint) temp2;
				}
				else
				{
					argContainer.DisplaySize = 0;
				}
				argContainer.Remarks = container[8];
				// The length array doubles as the indicator array: -1 in slot 6 means
				// DECIMAL_DIGITS was NULL, giving scale 0; otherwise the text must parse as an int
				// or this throws.
				argContainer.Scale = inc[6] == -1 ? 0 : int.Parse(container[6]);
				argContainer.DefaultValue = container[9];
				//用于查询语句统一
				argContainer.ColumnLabel = argContainer.ColumnName;
				argContainer.BaseTableName = tableToBeModified.TableName;
				argContainer.ColumnNumber = itemIndex++;
				argContainer.CatalogName = StringTable.GetString43();
				argContainer.Updateble = 1;
				// ResolveType pairs the driver's type name and number with an entry for
				// ActualDataType.
				argContainer.ActualDataType = ResolveType(argContainer.DatatypeName, argContainer.Datatype);
				columnList.Add(argContainer);

				// A column named ForbiddenColumnName aborts the whole lookup with a DataException,
				// thrown after the column was added to the local list.
				if (argContainer.ColumnName.Equals(StringTable.ForbiddenColumnName(), StringComparison.OrdinalIgnoreCase))
				{
					throw new DataException(StringTable.ForbiddenColumnMessage());
				}
			}
			ResultFromHandle(activeHandle);
			return columnList;
		}

		/// <summary>
		/// 获得命中的存储过程信息
		/// </summary>
		/// <param name="schemaPattern">schema名</param>
		/// <param name="namePattern">存储过程名通配符</param>
		/// <param name="userFilter">用户指定的过滤条件</param>
		/// <returns>存储过程列表</returns>
		public override List<QualifiedTable> Search(string schemaPattern, string namePattern, IFilterMatcher userFilter)
		{
			var activeHandle = AllocateStatement(connectionHandle);
			// A name pattern not ending in AllPattern gets it appended, so a typed prefix matches
			// every procedure that starts with it; a null pattern stays null.
			if (namePattern != null && !namePattern.EndsWith(StringTable.AllPattern()))
			{
				namePattern += StringTable.AllPattern();
			}

			// The catalog argument is null; schemaPattern is passed on unchanged.
			var argReturn = OdbcNative.ListProcedures(activeHandle, null, schemaPattern, namePattern);
			var returned = new ConfigEntry(argReturn);
			if (!returned.IsAcceptable(true))
			{
				ReportErrors(returned, 3, activeHandle, true);
				ResultFromHandle(activeHandle);
				throw new DataException(StringTable.ProcedureListFailed() + returned.Detail);
			}

			//schemaName, procedureName, type
			var strArray = new[] {StringTable.GetString43(), StringTable.GetString43(), StringTable.GetString43()};
			var resolvedSize = new int[3];
			// Result columns 2, 3 and 8 of SQLProcedures: schema, procedure name and
			// PROCEDURE_TYPE.
			OdbcNative.BindParameters(activeHandle, 2, OdbcNative.SqlType.ValueMinus8, strArray, 256, resolvedSize, 0);
			OdbcNative.BindParameters(activeHandle, 3, OdbcNative.SqlType.ValueMinus8, strArray, 256, resolvedSize, 1);
			OdbcNative.BindParameters(activeHandle, 8, OdbcNative.SqlType.ValueMinus8, strArray, 256, resolvedSize, 2);
			var tableList = new List<QualifiedTable>();

			while (true)
			{
				returned = FetchRow(activeHandle);
				if (returned.StatusCode == 100)
				{
					break;
				}
				if (returned.StatusCode == -2)
				{
					ResultFromHandle(activeHandle);
					throw new DataException(StringTable.ProcedureFetchInvalidHandle());
				}
				if (returned.StatusCode == -1)
				{
					ReportErrors(returned, 3, activeHandle, true);
					ResultFromHandle(activeHandle);
					throw new DataException(StringTable.ProcedureFetchFailed() + returned.Detail);
				}

				//名称会含有 ';1' 的后缀, 去除
				var argContainer = new QualifiedTable
				{
					SchemaName = strArray[0],
					TableName = StripVersionSuffix(strArray[1]),
					Role = (QualifiedTable.KeyRole) int.Parse(strArray[2])
				};
				// Role comes from int.Parse of PROCEDURE_TYPE, so a NULL or non-numeric type
				// throws; rows are kept when no filter is given or userFilter.Matches accepts
				// them.
				if (userFilter == null || userFilter.Matches(argContainer))
				{
					tableList.Add(argContainer);
				}
			}

			ResultFromHandle(activeHandle);
			return tableList;
		}

		/// <summary>
		/// 通过执行SELECT语句获得表的字段信息
		/// </summary>
		/// <param name="tableToBeModified">表</param>
		/// <param name="otherSql">附加的SQL</param>
		/// <returns>字段列表</returns>
		private List<DBColumn> LoadColumnsBySelect(DbTable tableToBeModified, string otherSql)
		{
			var resultList = new List<DBColumn>();
			// The SELECT text is assembled from string-table pieces around the qualified table
			// name; with otherSql it starts with GetString310 plus otherSql instead of
			// SelectAllPrefix.
			var namePathGroup = StringTable.FromClausePrefix() + tableToBeModified.QualifiedName(StringTable.GetString43()) + StringTable.SelectSuffix();
			var appendedPaths = string.IsNullOrEmpty(otherSql)
				? StringTable.SelectAllPrefix() + namePathGroup
				: StringTable.GetString310() + otherSql + namePathGroup;
			Helpers.LogMessage(StringTable.DescribeTableLog() + tableToBeModified.QualifiedName(StringTable.GetString43()) + StringTable.SqlLogSeparator() + appendedPaths);
			// Materialize puts a new statement into statementHandle, which GetIdentifier and
			// GetColumn below read.
			var dataResult = Materialize(new QueryBundle(appendedPaths, (List<QueryParam>) null));
			// If the SELECT cannot run, the catalog path alone supplies the columns, with otherSql
			// passed on as its column-name pattern.
			if (!dataResult.IsAcceptable(true))
			{
				//执行失败时，采用从目录获得字段信息的方式
				return LoadColumnsFromCatalog(tableToBeModified, otherSql);
			}
			var retShort = GetIdentifier(dataResult);
			Helpers.LogMessage(StringTable.ColumnCountLog() + retShort);
			// -1 from GetIdentifier (error) and 0 (no result set) both end here with an empty
			// list.
			if (retShort <= 0)
			{
				Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.NoColumnsPrefix() + tableToBeModified.QualifiedName(StringTable.GetString43()) + StringTable.NoColumnsSuffix());
				return resultList;
			}

			for (ushort i = 0; i < retShort; i++)
			{
				// Columns are described by 1-based position through SQLColAttribute on the current
				// statement.
				var temp = GetColumn((ushort) (i + 1));
				resultList.Add(temp);
			}

			//有些ODBC执行SELECT时取不到字段的默认值
			//需要从目录中补充字段的默认值和长度
			var list = (List<DBColumn>) null;
			try
			{
				// A second pass through SQLColumns, with no column pattern, supplies default
				// values and lengths that some drivers leave out of a SELECT's description; its
				// failure is only logged.
				list = LoadColumnsFromCatalog(tableToBeModified, null);
			}
			catch (DataException exp)
			{
				Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.CatalogColumnsFailed() + exp.Message);
			}
			if (list != null)
			{
				// Merging is purely positional and happens only when both counts match; e.g. 5
				// SELECT columns and 5 catalog columns are merged pair by pair, while 5 against 4
				// only logs the mismatch.
				if (list.Count == retShort)
				{
					for (ushort j = 0; j < retShort; j++)
					{
						var tempC1 = resultList[j];
						var tempC2 = list[j];
						tempC1.DefaultValue = tempC2.DefaultValue;
						tempC1.ColumnLength = tempC2.ColumnLength;
					}
				}
				else
				{
					Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.ColumnCountMismatchPrefix() + list.Count + StringTable.ColumnCountMismatchMiddle() + retShort + StringTable.ColumnCountMismatchSql() + appendedPaths);
				}
			}
			else
			{
				Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.NoCatalogColumns() + retShort);
			}
			return resultList;
		}

		/// <summary>
		/// 获得指定表的字段集合
		/// </summary>
		/// <param name="tableToBeModified">表</param>
		/// <returns>字段集合</returns>
		public override List<DBColumn> GetColumns(DbTable tableToBeModified)
		{
			try
			{
				var dataRetList = LoadColumnsBySelect(tableToBeModified, null);
				// In manual-commit mode, the AutoCommitAfterColumnFetch preference makes GetRoot
				// commit right after the SELECT used to read the columns.
				if (!autoCommit)
				{
					if (WinSqlPref.GetInstance().AutoCommitAfterColumnFetch)
					{
						GetRoot();
					}
				}
				return dataRetList;
			}
			catch (Exception exp)
			{
				// Any exception becomes a logged message and a null result, so callers must handle
				// null as well as an empty list.
				Helpers.WriteLog(Helpers.LogLevel.Error, exp.Message);
				return null;
			}
		}

		/// <summary>
		/// 通过目录函数获得指定表的字段集合
		/// </summary>
		/// <param name="tableToBeModified">表</param>
		/// <param name="otherSql">字段名通配符</param>
		/// <returns>字段集合</returns>
		private List<DBColumn> LoadColumnsFromCatalog(DbTable tableToBeModified, string otherSql)
		{
			var activeHandle = AllocateStatement(connectionHandle);
			var schemaName = tableToBeModified.Server;
			// When the driver's catalog term equals DirectoryCatalogTerm and
			// UseCatalogInSqlColumnForDirectory is off, null is passed as the catalog; otherwise
			// DbTable.Server is used.
			if (connectionInfo.CatalogTerm != null && connectionInfo.CatalogTerm.Equals(StringTable.DirectoryCatalogTerm(), StringComparison.OrdinalIgnoreCase) &&
			    !WinSqlPref.GetInstance().UseCatalogInSqlColumnForDirectory)
			{
				schemaName = null;
			}
			var argReturn = OdbcNative.ListColumns(activeHandle, schemaName, tableToBeModified.SchemaName, tableToBeModified.TableName,
				otherSql);
			var returned = new ConfigEntry(argReturn);
			//如果执行错误
			if (!returned.IsAcceptable(true))
			{
				ReportErrors(returned, 3, activeHandle, true);
				ResultFromHandle(activeHandle);
				throw new DataException(StringTable.ColumnListFailed() + returned.Detail);
			}

			// The numeric slots start as boxed shorts and are bound with the small-integer C type
			// (ValueMinus15) and a buffer of their own size; the text slots use the lengths given
			// in each bind.
			short containerNULLV = 0;
			int containerDataTypeV = 0;
			short containerNullableV = 0;
			short scaleV = 0;
			//字段名称,字段类型,类型名称,字节长度,字段注解,小数位数,是否可为空,缺省值
			var container = new object[] {StringTable.GetString43(), containerNULLV, StringTable.GetString43(), StringTable.GetString43(), StringTable.GetString43(), scaleV, containerNullableV,
				StringTable.GetString43()};
			// inc receives each column's length or indicator after every fetch, and the code below
			// reads it for -1 (NULL); its starting entries are the sizes of the numeric slots.
			var inc = new[]
			{
				0,
				OdbcNative.SizeOf(containerNULLV),
				0,
				OdbcNative.SizeOf(containerDataTypeV),
				0,
				OdbcNative.SizeOf(scaleV),
				OdbcNative.SizeOf(containerNullableV),
				0
			};
			//绑定 字段名
			OdbcNative.BindParameters(activeHandle, 4, OdbcNative.SqlType.ValueMinus8, container, 1024, inc, 0);
			//绑定 字段类型Num
			OdbcNative.BindParameters(activeHandle, 5, OdbcNative.SqlType.ValueMinus15, container, inc[1], inc, 1);
			//绑定 数据类型
			OdbcNative.BindParameters(activeHandle, 6, OdbcNative.SqlType.ValueMinus8, container, 255, inc, 2);
			//绑定 字节长度
			OdbcNative.BindParameters(activeHandle, 7, OdbcNative.SqlType.ValueMinus8, container, 30, inc, 3);
			//绑定 字段注解
			OdbcNative.BindParameters(activeHandle, 12, OdbcNative.SqlType.ValueMinus8, container, 1024, inc, 4);
			//绑定 小数位数
			OdbcNative.BindParameters(activeHandle, 9, OdbcNative.SqlType.ValueMinus15, container, inc[5], inc, 5);
			//绑定 是否可为空
			OdbcNative.BindParameters(activeHandle, 11, OdbcNative.SqlType.ValueMinus15, container, inc[6], inc, 6);
			if (GetFloatType() >= 3)
			{
				//绑定 缺省值
				OdbcNative.BindParameters(activeHandle, 13, OdbcNative.SqlType.ValueMinus8, container, 4096, inc, 7);
			}

			var columnList = new List<DBColumn>();
			ushort itemIndex = 1;
			while (true)
			{
				//取一行
				returned = FetchRow(activeHandle);
				if (returned.StatusCode == 100)
				{
					break;
				}
				if (returned.StatusCode == -2)
				{
					ResultFromHandle(activeHandle);
					throw new DataException(StringTable.ColumnFetchInvalidHandle());
				}
				if (returned.StatusCode == -1)
				{
					ReportErrors(returned, 3, activeHandle, true);
					ResultFromHandle(activeHandle);
					throw new DataException(StringTable.ColumnFetchFailed() + returned.Detail);
				}

				var argContainer = new DBColumn
				{
					ColumnName = (string) container[0] //创建字段
				};
				// An indicator of -1 (SQL NULL) gives 0 for data type, scale and nullability
				// instead of unboxing the slot.
				argContainer.Datatype = inc[1] != -1 ? (short) container[1] : (short) 0;
				argContainer.DatatypeName = (string) container[2];
				long temp2;
				// COLUMN_SIZE arrives as text in a 30-character buffer and is parsed to long; null
				// or non-numeric text gives 0.
				if (container[3] != null && long.TryParse(container[3].ToString(), out temp2))
				{
					argContainer.ColumnLength = temp2;
				}
				else
				{
					argContainer.ColumnLength = 0L;
				}
				argContainer.Remarks = (string) container[4];
				argContainer.Scale = inc[5] != -1 ? (short) container[5] : (short) 0;
				argContainer.Nullable = inc[6] == -1 ? (short) 0 : (short) container[6];
				// COLUMN_DEF is bound only for ODBC 3 drivers, so older drivers get GetString43 as
				// the default value.
				if (GetFloatType() >= 3)
				{
					argContainer.DefaultValue = (string) container[7];
				}
				else
				{
					argContainer.DefaultValue = StringTable.GetString43();
				}
				//用于查询语句统一
				argContainer.ColumnLabel = argContainer.ColumnName;
				argContainer.BaseTableName = tableToBeModified.TableName;
				argContainer.ColumnNumber = itemIndex++;
				argContainer.CatalogName = tableToBeModified.Server;
				// DisplaySize is capped at int.MaxValue; e.g. a reported size of 4294967296
				// becomes 2147483647, while 100 stays 100.
				argContainer.DisplaySize = argContainer.ColumnLength > int.MaxValue
					? (uint) int.MaxValue
					: (uint) argContainer.ColumnLength;
				argContainer.Updateble = 1;
				argContainer.ActualDataType = ResolveType(argContainer.DatatypeName, argContainer.Datatype);
				columnList.Add(argContainer);

				// As in Lookup, a column with the forbidden name aborts the whole listing after it
				// was added.
				if (argContainer.ColumnName.Equals(StringTable.ForbiddenColumnName(), StringComparison.OrdinalIgnoreCase))
				{
					throw new DataException(StringTable.ForbiddenColumnMessage());
				}
			}
			ResultFromHandle(activeHandle);
			return columnList;
		}

		/// <summary>
		/// 获得指定表的索引和统计信息
		/// </summary>
		/// <param name="tableToBeModified">表</param>
		/// <returns>索引集合</returns>
		public override List<WhereClauseBuilder> GetIndexes(DbTable tableToBeModified)
		{
			// A null table returns null before any handle is allocated.
			if (tableToBeModified == null)
			{
				return null;
			}
			// ResetConstraints supplies the list that is filled and returned; when SQLStatistics
			// fails, it is returned as it came.
			var statisticList = tableToBeModified.ResetConstraints();
			// Bits of SqlStatisticBitmap switch off binding of single result columns: 1
			// NON_UNIQUE, 8 TYPE, 64 ASC_OR_DESC, 128 CARDINALITY, 256 PAGES. An unbound slot
			// keeps its starting value on every row.
			var sbmk = WinSqlPref.GetInstance().SqlStatisticBitmap;
			var activeHandle = AllocateStatement(connectionHandle);
			//获得索引信息
			var argReturn = OdbcNative.ListStatistics(activeHandle, tableToBeModified.Server, tableToBeModified.SchemaName, tableToBeModified.TableName);
			var returned = new ConfigEntry(argReturn);
			if (!returned.IsAcceptable(true))
			{
				ReportErrors(returned, 3, activeHandle, true);
				ResultFromHandle(activeHandle);
				Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.StatisticsFailed() + tableToBeModified.QualifiedName(StringTable.GetString43()) + StringTable.GetString161() + returned.Detail);
				return statisticList;
			}

			// Buffer lengths for the small-integer and integer columns come from the
			// SizeOfSqlSmallInt and SizeOfSqlInt preferences, even though these columns are bound
			// as text.
			var nsi = WinSqlPref.GetInstance().SizeOfSqlSmallInt;
			var nic = WinSqlPref.GetInstance().SizeOfSqlInt;
			//nonUnique,indexQualifier,indexName,type,ordinalPosition,columnName,ascOrDesc,cardinality,pages,filterCondition
			var container = new[] {StringTable.GetString43(), StringTable.GetString43(), StringTable.GetString43(), StringTable.GetString43(), StringTable.GetString43(), StringTable.GetString43(), StringTable.GetString43(), StringTable.GetString43(), StringTable.GetString43(), StringTable.GetString43()};
			var inc = new int[10];
			if (!((sbmk & 1) == 1))
			{
				OdbcNative.BindParameters(activeHandle, 4, OdbcNative.SqlType.ValueMinus8, container, nsi, inc, 0);
			}
			OdbcNative.BindParameters(activeHandle, 5, OdbcNative.SqlType.ValueMinus8, container, 1024, inc, 1);
			OdbcNative.BindParameters(activeHandle, 6, OdbcNative.SqlType.ValueMinus8, container, 1024, inc, 2);
			if (!((sbmk & 8) == 8))
			{
				OdbcNative.BindParameters(activeHandle, 7, OdbcNative.SqlType.ValueMinus8, container, nsi, inc, 3);
			}
			// Slot 4 (ORDINAL_POSITION, result column 8) is not bound by any call here;
			// COLUMN_NAME goes to slot 5.
			OdbcNative.BindParameters(activeHandle, 9, OdbcNative.SqlType.ValueMinus8, container, 1024, inc, 5);
			if (!((sbmk & 64) == 64))
			{
				OdbcNative.BindParameters(activeHandle, 10, OdbcNative.SqlType.ValueMinus8, container, 64, inc, 6);
			}
			if (!((sbmk & 128) == 128))
			{
				OdbcNative.BindParameters(activeHandle, 11, OdbcNative.SqlType.ValueMinus8, container, nsi, inc, 7);
			}
			if (!((sbmk & 256) == 256))
			{
				OdbcNative.BindParameters(activeHandle, 12, OdbcNative.SqlType.ValueMinus8, container, nic, inc, 8);
			}
			OdbcNative.BindParameters(activeHandle, 13, OdbcNative.SqlType.ValueMinus8, container, 1024, inc, 9);
			try
			{
				//获得索引信息
				while (true)
				{
					returned = FetchRow(activeHandle);
					if (returned.StatusCode == 100)
					{
						break;
					}
					if (returned.StatusCode == -2)
					{
						throw new DataException(StringTable.StatisticsInvalidHandle());
					}
					if (returned.StatusCode == -1)
					{
						ReportErrors(returned, 3, activeHandle, true);
						throw new DataException(StringTable.StatisticsFailed() + tableToBeModified.QualifiedName(StringTable.GetString43()) + StringTable.GetString161() + returned.Detail);
					}

					var argContainer = new WhereClauseBuilder();
					// TYPE 0 marks a table-statistics row; an empty TYPE is mapped to 12345 so
					// that the row is handled as an index row.
					var nes = string.IsNullOrEmpty(container[3]) ? 12345 : int.Parse(container[3]);
					//表的统计信息行
					if (nes == 0)
					{
						// Cardinality and pages of the statistics row go into the table's Length
						// and ObjectId; NULL is replaced by GetString272 before TryParse, and a
						// failed parse leaves 0.
						long.TryParse(container[7] ?? StringTable.GetString272(), out tableToBeModified.Length);
						long.TryParse(container[8] ?? StringTable.GetString272(), out tableToBeModified.ObjectId);
						continue;
					}

					// The index name (slot 2) becomes FieldName and the column name (slot 5)
					// Operand; IsOptional is set when NON_UNIQUE equals GetString272.
					argContainer.IsNegated = container[6] != null && container[6].Equals(StringTable.DescendingCollation());
					argContainer.Operand = container[5];
					argContainer.Ordinal = 0;
					argContainer.FieldName = container[2];
					// long.Parse and short.Parse throw on non-numeric text; the catch below then
					// logs and stops reading, keeping the entries already collected.
					argContainer.MaxLength = string.IsNullOrEmpty(container[7]) ? 0L : long.Parse(container[7]);
					argContainer.Precedence = string.IsNullOrEmpty(container[8]) ? (short) 0 : short.Parse(container[8]);
					argContainer.IsOptional = container[0] != null && container[0].Equals(StringTable.GetString272());
					var statisticInfo = tableToBeModified.FindConstraint(argContainer.FieldName);
					// Rows without an index name are dropped.
					if (string.IsNullOrEmpty(argContainer.FieldName))
					{
						continue;
					}

					if (statisticInfo == null)
					{
						statisticList.Add(argContainer);
					}
					else
					{
						// Further rows of an index already known to FindConstraint append their
						// column to its Operand after GetString94, so a two-column index ends up
						// as one entry listing both columns.
						statisticInfo.Operand = statisticInfo.Operand + StringTable.GetString94() + argContainer.Operand;
					}
				}
			}
			catch (Exception exp)
			{
				Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.StatisticsReadFailed() + tableToBeModified.QualifiedName(StringTable.GetString43()) + StringTable.GetString161() + exp.Message);
			}
			// Reached after a normal end and after a caught exception, so the statement is freed
			// in both cases.
			ResultFromHandle(activeHandle);
			return statisticList;
		}

		/// <summary>
		/// 获得整个服务器的表信息(Catalog)
		/// </summary>
		/// <param name="catalogPattern">数据库名称</param>
		/// <param name="schemaPattern">拥有者名称</param>
		/// <param name="tableNamePattern">表名通配符</param>
		/// <param name="tableType">表的类型</param>
		/// <param name="userFilter">用户指定的过滤条件</param>
		/// <returns>表列表</returns>
		public override List<DbTable> Find(string catalogPattern, string schemaPattern, string tableNamePattern,
			string tableType, IFilterMatcher userFilter)
		{
			var activeHandle = AllocateStatement(connectionHandle);
			// An empty schema pattern becomes null for drivers without a schema term; while
			// connectionInfo is still null the pattern is kept as given.
			if (string.IsNullOrEmpty(schemaPattern) && connectionInfo != null && !connectionInfo.SchemaIsSupported)
			{
				schemaPattern = null;
			}

			var rawCode = OdbcNative.ListTables(activeHandle, catalogPattern, schemaPattern,
				tableNamePattern, tableType);
			var returned = new ConfigEntry(rawCode);
			if (!returned.IsAcceptable(true))
			{
				ReportErrors(returned, 3, activeHandle, true);
				ResultFromHandle(activeHandle);
				// A failed SQLTables call is reported and logged, and the method returns an empty
				// list rather than throwing.
				Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.TableListFailed() + returned.Detail);
				return new List<DbTable>();
			}

			//catalogName, schemaName, tableName, tableType, remarks
			var container = new[] {StringTable.GetString43(), StringTable.GetString43(), StringTable.GetString43(), StringTable.GetString43(), StringTable.GetString43()};
			var numArray = new int[5];
			// Result columns 1 to 5 of SQLTables fill the five slots in order, 256 characters
			// each.
			OdbcNative.BindParameters(activeHandle, 1, OdbcNative.SqlType.ValueMinus8, container, 256, numArray, 0);
			OdbcNative.BindParameters(activeHandle, 2, OdbcNative.SqlType.ValueMinus8, container, 256, numArray, 1);
			OdbcNative.BindParameters(activeHandle, 3, OdbcNative.SqlType.ValueMinus8, container, 256, numArray, 2);
			OdbcNative.BindParameters(activeHandle, 4, OdbcNative.SqlType.ValueMinus8, container, 256, numArray, 3);
			OdbcNative.BindParameters(activeHandle, 5, OdbcNative.SqlType.ValueMinus8, container, 256, numArray, 4);

			//最大表数
			var maxTables = WinSqlPref.GetInstance().MaxObjectsInCatalog;
			var objectIndex = 0;
			var tableList = new List<DbTable>();
			while (true)
			{
				returned = FetchRow(activeHandle);
				if (returned.StatusCode == 100)
				{
					break;
				}
				// The cap is tested after a fetch, so with a cap of 500 the 501st row is fetched
				// and discarded. objectIndex counts every fetched row, including rows the filter
				// rejects.
				if (maxTables > 0 && objectIndex >= maxTables)
				{
					Helpers.WriteLog(Helpers.LogLevel.Debug, StringTable.MaxObjectsPrefix() + maxTables + StringTable.MaxObjectsSuffix() + tableType);
					break;
				}
				if (returned.StatusCode == -2)
				{
					ResultFromHandle(activeHandle);
					Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.TableFetchInvalidHandle() + returned.Detail);
					// A fetch error returns the tables collected so far instead of throwing.
					return tableList;
				}
				if (returned.StatusCode == -1)
				{
					ReportErrors(returned, 3, activeHandle, true);
					ResultFromHandle(activeHandle);
					Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.TableFetchFailed() + returned.Detail);
					return tableList;
				}

				var argContainer = new DbTable
				{
					Server = container[0],
					SchemaName = container[1],
					TableName = container[2],
					Owner = container[3],
					Remarks = container[4],
					IsParsed = true
				};

				if (userFilter == null)
				{
					tableList.Add(argContainer);
				}
				else
				{
					if (userFilter.Matches(argContainer))
					{
						tableList.Add(argContainer);
					}
				}

				objectIndex++;
			}
			ResultFromHandle(activeHandle);
			return tableList;
		}

		/// <summary>
		/// 通过ODBC调用，获得返回的警告信息
		/// </summary>
		/// <param name="returnedInfo">调用函数结果的实例</param>
		/// <param name="sqlHandleType">调用时指定的句柄类型</param>
		/// <param name="handle">执行句柄</param>
		public void ReportWarnings(ConfigEntry returnedInfo, short sqlHandleType, IntPtr handle)
		{
			// Fields are cleared first; warning texts collect in Description while Detail stays
			// null.
			returnedInfo.Detail = null;
			returnedInfo.OptionList = null;
			returnedInfo.Description = StringTable.GetString43();
			short s0 = 1;
			while (true)
			{
				var messageBuffer = new StringBuilder(5);
				var messageErrorText = new StringBuilder(513);
				short lenMessageErrorText;
				// Field 6 is SQL_DIAG_MESSAGE_TEXT; records are read from 1 until 100 or -2, each
				// text appended after the GetString54 separator.
				var rawCode = OdbcNative.GetDiagFieldText(sqlHandleType, handle, s0++, 6,
					messageErrorText, out lenMessageErrorText);
				//如果没有更多信息
				if (rawCode == 100)
				{
					break;
				}
				//如果错误
				if (rawCode == -2)
				{
					break;
				}
				returnedInfo.Description = returnedInfo.Description + StringTable.GetString54() + messageErrorText;
				returnedInfo.OptionList = messageBuffer.ToString();
			}
			// Warnings reach the output only with the ShowWarnings preference on; the ConfigEntry
			// carries them either way.
			if (!string.IsNullOrEmpty(returnedInfo.Description) && AppContext.GetInstance().GetPreferences().ShowWarnings())
			{
				WriteOutput(returnedInfo.GetSummary());
			}
		}

		/// <summary>
		/// 根据唯一索引补充表的主键信息
		/// </summary>
		/// <param name="tableToBeModified">表</param>
		private void ApplyIndexPrimaryKeys(DbTable tableToBeModified)
		{
			// A table without indexes gets no extra key columns.
			var contents = tableToBeModified.GetConstraints(this);
			if (contents == null || contents.Count == 0)
			{
				return;
			}

			foreach (var index in contents)
			{
				// Only indexes with IsOptional set are used; GetIndexes sets it from the
				// NON_UNIQUE column.
				if (index.IsOptional)
				{
					//索引的字段列表
					if (string.IsNullOrEmpty(index.Operand))
					{
						continue;
					}

					// The index's column list in Operand is split on commas, empty pieces are
					// dropped, and each name is trimmed before it is stored.
					var columnList = index.Operand.Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries);
					for (var i = 0; i < columnList.Length; i++)
					{
						//如果已被处理过
						if (tableToBeModified.HasKeyColumn(columnList[i]))
						{
							// A column already in the key list is skipped, so keys from
							// SQLPrimaryKeys or from an earlier index take precedence.
							continue;
						}

						var tempIndex = new TableRef();
						tempIndex.Name = columnList[i].Trim();
						// Length and Offset both get the 1-based position inside this index; e.g.
						// Operand 'A, B' gives A at 1 and B at 2, each with Alias set to the index
						// name.
						tempIndex.Length = i + 1;
						tempIndex.Offset = i + 1;
						tempIndex.Alias = index.FieldName;
						tableToBeModified.AddKeyColumn(tempIndex);
					}
				}
			}
		}

		/// <summary>
		/// 去掉如 'a;1' 末尾的 ';1'
		/// </summary>
		/// <param name="inT">输入字符串</param>
		/// <returns>输出字符串</returns>
		private string StripVersionSuffix(string inT)
		{
			//Access的名称有如下形式: a;1  ， a
			//为了显示正确，需要去掉;1表示
			if (inT == null) return StringTable.GetString43();
			// Example: 'proc;1' has len 5, finds ';' at 4 and '1' at 5, and returns 'proc';
			// 'proc;0' also loses its suffix, while 'proc;2' and 'x' come back unchanged.
			if (inT.Length < 2) return inT;
			var temp = inT.ToCharArray();
			var len = inT.Length - 1;
			if (temp[len - 1] == ';' && (temp[len] == '1' || temp[len] == '0'))
			{
				return inT.Substring(0, len - 1);
			}

			return inT;
		}

		/// <summary>
		/// 返回前n列的描述信息
		/// </summary>
		/// <param name="rs">执行句柄</param>
		/// <param name="maxColumns">列数</param>
		/// <returns>列描述集合</returns>
		public List<DBColumn> DescribeColumns(IntPtr rs, short maxColumns)
		{
			var resultList = new List<DBColumn>();
			// Columns are numbered from 1 through maxColumns; 0 or a negative count gives an empty
			// list.
			for (ushort i = 1; i <= maxColumns; i++)
			{
				var tempInfo = DescribeColumn(rs, i);
				resultList.Add(tempInfo);
			}
			return resultList;
		}

		/// <summary>
		/// 返回前n列的描述信息
		/// </summary>
		/// <param name="maxColumns">列数</param>
		/// <returns>列描述集合</returns>
		public override List<DBColumn> ColumnsAt(short maxColumns)
		{
			// Describes the result set on the current statementHandle, so it only makes sense
			// after one of the execute methods.
			return DescribeColumns(statementHandle, maxColumns);
		}

		/// <summary>
		/// 从数据库连接中获得目标数据库固化的元数据变量
		/// </summary>
		/// <param name="isDataFetchNeeded">是否进一步获取每个元数据变量的具体值</param>
		private void LoadDriverInfo(bool isDataFetchNeeded = true)
		{
			// CatalogName comes from the current-catalog attribute even when isDataFetchNeeded is
			// false.
			connectionInfo.CatalogName = GetServerName();

			if (!isDataFetchNeeded)
			{
				return;
			}

			var retValueInfo = new StringBuilder(255);
			//39//SQL_SCHEMA_TERM
			var argReturn = OdbcNative.GetInfoLong(connectionHandle, 39, retValueInfo);
			var returned = new ConfigEntry(argReturn);
			if (returned.IsAcceptable(true))
			{
				connectionInfo.SchemaTerm = retValueInfo.ToString();
				// An empty schema term marks schemas as unsupported, which makes Find pass null
				// for empty schema patterns.
				connectionInfo.SchemaIsSupported = !string.IsNullOrEmpty(connectionInfo.SchemaTerm);
			}
			else
			{
				Helpers.LogMessage(StringTable.SchemaTermFailed());
			}

			uint retIval;
			//46//SQL_TXN_CAPABLE
			argReturn = OdbcNative.GetFunctionSupport(connectionHandle, 46, out retIval);
			returned = new ConfigEntry(argReturn);
			if (returned.IsAcceptable(true))
			{
				connectionInfo.TransactionsAreSupport = retIval != 0;
			}
			else
			{
				Helpers.LogMessage(StringTable.SchemaTermFailed());
			}

			// retValueInfo is reused for every text query, so its Length is reset before each one.
			retValueInfo.Length = 0;
			//42//SQL_CATALOG_TERM
			argReturn = OdbcNative.GetInfoLong(connectionHandle, 42, retValueInfo);
			returned = new ConfigEntry(argReturn);
			if (returned.IsAcceptable(true))
			{
				connectionInfo.CatalogTerm = retValueInfo.ToString();
				// An empty catalog term marks catalogs as unsupported, which makes ListTables
				// return null.
				connectionInfo.CatalogIsSupported = !string.IsNullOrEmpty(connectionInfo.CatalogTerm);
			}
			else
			{
				Helpers.LogMessage(StringTable.CatalogTermFailed());
			}

			retValueInfo.Length = 0;
			//111//SQL_NEED_LONG_DATA_LEN
			argReturn = OdbcNative.GetInfoLong(connectionHandle, 111, retValueInfo);
			returned = new ConfigEntry(argReturn);
			if (returned.IsAcceptable(true))
			{
				// SQL_NEED_LONG_DATA_LEN is text; it counts as true only when it equals YesValue
				// ignoring case, and PrepareParameterBuffer relies on it for file parameters.
				connectionInfo.NeedLongDataLen = retValueInfo.ToString().Equals(StringTable.YesValue(), StringComparison.OrdinalIgnoreCase);
			}
			else
			{
				Helpers.LogMessage(StringTable.NeedLongDataLenFailed());
			}

			//115//SQL_OJ_CAPABILITIES
			argReturn = OdbcNative.GetFunctionSupport(connectionHandle, 115, out retIval);
			returned = new ConfigEntry(argReturn);
			if (returned.IsAcceptable(true))
			{
				connectionInfo.OjCapabilities = (int) retIval;
			}
			else
			{
				Helpers.LogMessage(StringTable.OuterJoinFailed());
			}

			//35//SQL_MAX_TABLE_NAME_LEN
			argReturn = OdbcNative.GetFunctionSupport(connectionHandle, 35, out retIval);
			returned = new ConfigEntry(argReturn);
			if (returned.IsAcceptable(true))
			{
				connectionInfo.MaxTableNameLength = (int) retIval;
			}
			else
			{
				Helpers.LogMessage(StringTable.MaxTableNameFailed());
			}

			//30//SQL_MAX_COLUMN_NAME_LEN
			argReturn = OdbcNative.GetFunctionSupport(connectionHandle, 30, out retIval);
			returned = new ConfigEntry(argReturn);
			if (returned.IsAcceptable(true))
			{
				connectionInfo.MaxColumnNameLength = (int) retIval;
			}
			else
			{
				Helpers.LogMessage(StringTable.MaxColumnNameFailed());
			}

			//1//SQL_ACTIVE_STATEMENTS
			argReturn = OdbcNative.GetFunctionSupport(connectionHandle, 1, out retIval);
			returned = new ConfigEntry(argReturn);
			if (returned.IsAcceptable(true))
			{
				connectionInfo.MaxStatementsPerConnection = (int) retIval;
			}
			else
			{
				Helpers.LogMessage(StringTable.ActiveStatementsFailed());
			}

			//28//SQL_IDENTIFIER_CASE
			argReturn = OdbcNative.GetFunctionSupport(connectionHandle, 28, out retIval);
			returned = new ConfigEntry(argReturn);
			if (returned.IsAcceptable(true))
			{
				connectionInfo.IdentifierCase = (int) retIval;
			}
			else
			{
				Helpers.LogMessage(StringTable.IdentifierCaseFailed());
			}

			retValueInfo.Length = 0;
			//29//SQL_IDENTIFIER_QUOTE_CHAR
			argReturn = OdbcNative.GetInfoLong(connectionHandle, 29, retValueInfo);
			returned = new ConfigEntry(argReturn);
			if (returned.IsAcceptable(true))
			{
				connectionInfo.IdentifierQuoteChar = retValueInfo.ToString();
			}
			else
			{
				Helpers.LogMessage(StringTable.QuoteCharFailed());
			}

			retValueInfo.Length = 0;
			//47//SQL_USER_NAME
			argReturn = OdbcNative.GetInfoLong(connectionHandle, 47, retValueInfo);
			returned = new ConfigEntry(argReturn);
			if (returned.IsAcceptable(true))
			{
				connectionInfo.ConnectedUserName = retValueInfo.ToString();
			}
			else
			{
				Helpers.LogMessage(StringTable.UserNameFailed());
			}

			retValueInfo.Length = 0;
			//18//SQL_DBMS_VER
			argReturn = OdbcNative.GetInfoLong(connectionHandle, 18, retValueInfo);
			returned = new ConfigEntry(argReturn);
			if (returned.IsAcceptable(true))
			{
				connectionInfo.DbmsVersion = retValueInfo.ToString();
			}
			else
			{
				Helpers.LogMessage(StringTable.DbmsNameFailed());
			}

			retValueInfo.Length = 0;
			//6//SQL_DRIVER_NAME
			argReturn = OdbcNative.GetInfoLong(connectionHandle, 6, retValueInfo);
			returned = new ConfigEntry(argReturn);
			if (returned.IsAcceptable(true))
			{
				connectionInfo.DriverName = retValueInfo.ToString();
			}
			else
			{
				Helpers.LogMessage(StringTable.DriverNameFailed());
			}

			retValueInfo.Length = 0;
			try
			{
				//若不存在关键字配置文件，则从驱动获取关键字
				var keyWordFile = Path.Combine(Serializer.GetApplicationFolder(), StringTable.KeywordFileName());
				// Keywords are asked from the driver only when the keyword file is missing from
				// the application folder; if anything in this block throws, KeyWords is set to
				// GetString43.
				if (!File.Exists(keyWordFile))
				{
					//89//SQL_KEYWORDS
					argReturn = OdbcNative.GetInfoLong(connectionHandle, 89, retValueInfo);
					returned = new ConfigEntry(argReturn);
					if (returned.IsAcceptable(true))
					{
						connectionInfo.KeyWords = retValueInfo.ToString();
					}
					else
					{
						Helpers.LogMessage(StringTable.KeywordsFailed());
					}
				}
			}
			catch (Exception exp)
			{
				Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.KeywordsError() + exp.Message);
				connectionInfo.KeyWords = StringTable.GetString43();
			}

			retValueInfo.Length = 0;
			//17//SQL_DBMS_NAME
			argReturn = OdbcNative.GetInfoLong(connectionHandle, 17, retValueInfo);
			returned = new ConfigEntry(argReturn);
			if (returned.IsAcceptable(true))
			{
				connectionInfo.BackendRdbmsName = retValueInfo.ToString();
			}
			else
			{
				Helpers.LogMessage(StringTable.DbmsVersionFailed());
			}

			retValueInfo.Length = 0;
			//77//SQL_DRIVER_ODBC_VER
			argReturn = OdbcNative.GetInfoLong(connectionHandle, 77, retValueInfo);
			returned = new ConfigEntry(argReturn);
			if (returned.IsAcceptable(true))
			{
				connectionInfo.SupportedVersion = retValueInfo.ToString();
			}
			else
			{
				Helpers.LogMessage(StringTable.OdbcVersionFailed());
			}

			retValueInfo.Length = 0;
			//7//SQL_DRIVER_VER
			argReturn = OdbcNative.GetInfoLong(connectionHandle, 7, retValueInfo);
			returned = new ConfigEntry(argReturn);
			if (returned.IsAcceptable(true))
			{
				connectionInfo.DriverVersion = retValueInfo.ToString();
			}
			else
			{
				Helpers.LogMessage(StringTable.DriverVersionFailed());
			}

			retValueInfo.Length = 0;
			//41//SQL_CATALOG_NAME_SEPARATOR
			argReturn = OdbcNative.GetInfoLong(connectionHandle, 41, retValueInfo);
			returned = new ConfigEntry(argReturn);
			if (returned.IsAcceptable(true))
			{
				connectionInfo.CatalogNameSeparator = retValueInfo.ToString();
			}
			else
			{
				Helpers.LogMessage(StringTable.DriverVersionFailed());
			}

			//61//SQL_API_SQLMORERESULTS
			var supported = OdbcNative.IsFunctionSupported(connectionHandle, 61);
			// A result of 1 means the function is supported; these three flags gate Probe and the
			// two Apply overloads.
			if (supported == 1)
			{
				connectionInfo.SupportsMoreResultsFunction = true;
			}

			//65//SQL_API_SQLPRIMARYKEYS
			connectionInfo.SupportsPrimaryKeyFunction = OdbcNative.IsFunctionSupported(connectionHandle, 65) == 1;
			//60//SQL_API_SQLFOREIGNKEYS
			connectionInfo.SupportsForeignKeyFunction = OdbcNative.IsFunctionSupported(connectionHandle, 60) == 1;

			//至此，SQLGetInfo已经解析完毕，存储缓存中
			DbConnectionInfo.SaveToCache(connectionInfo);
		}

		/// <summary>
		/// 生成数据库固化变量的描述
		/// </summary>
		/// <returns>包含全部数据库固化变量的名值对</returns>
		public override NameValueCollection GetProperties()
		{
			// Numbers become text by concatenation with string.Empty; a field never loaded shows
			// its default, e.g. 0 after a failed SQL_MAX_TABLE_NAME_LEN query.
			var keyValuePairs = new NameValueCollection
			{
				{StringTable.OdbcVersionLabel(), connectionInfo.SupportedVersion},
				{StringTable.DatabaseNameLabel(), connectionInfo.CatalogName},
				{
					StringTable.BackendNameLabel(),
					connectionInfo.BackendRdbmsName
				},
				{StringTable.DbmsVersionLabel(), connectionInfo.DbmsVersion},
				{
					StringTable.DriverNameLabel(),
					connectionInfo.DriverName
				},
				{StringTable.DriverVersionLabel(), connectionInfo.DriverVersion},
				{
					StringTable.UserNameLabel(),
					connectionInfo.ConnectedUserName
				},
				{StringTable.MaxColumnNameLabel(), connectionInfo.MaxColumnNameLength + string.Empty},
				{
					StringTable.MaxStatementsLabel(),
					connectionInfo.MaxStatementsPerConnection + string.Empty
				},
				{StringTable.MaxTableNameLabel(), connectionInfo.MaxTableNameLength + string.Empty},
				{StringTable.TimeoutLabel(), connectionInfo.ConnectionTimeout + string.Empty},
				{StringTable.IdentifierCaseLabel(), connectionInfo.GetIdentifierCaseStr()}
			};
			return keyValuePairs;
		}

		/// <summary>
		/// 通过ODBC调用获得二进制数据
		/// </summary>
		/// <param name="columnToBeModified">数据列</param>
		/// <param name="rs">数据结果集</param>
		/// <param name="stringFetchLimit">最大长度</param>
		/// <returns>数据实例，包括数据栏位数据和数据栏位缺省值状态</returns>
		/// <exception cref="DriverException"></exception>
		public ProfileSettings ReadBinaryColumn(DBColumn columnToBeModified, IntPtr rs, int stringFetchLimit)
		{
			var retValue = new ProfileSettings();
			//申请内存
			var containerPtr = Marshal.AllocHGlobal(4096);
			var content = new StringBuilder(32768);
			short rawCode;
			do
			{
				int lenght;
				// Repeated SQLGetData calls on the same column return successive pieces; the loop
				// ends when the code is no longer a success, normally 100 once everything is read.
				rawCode = OdbcNative.GetDataInto(rs, columnToBeModified.ColumnNumber, OdbcNative.SqlType.ValueMinus2, containerPtr, 4096, out lenght);
				if (OdbcNative.IsSuccess(rawCode))
				{
					//如果是NULL值
					if (lenght == -1)
					{
						retValue.IsDefault = true;
						break;
					}
					//超过了字段获得的限制
					if (stringFetchLimit >= 0 && content.Length > stringFetchLimit)
					{
						break;
					}
					// The reported length is the bytes still remaining; -4 (SQL_NO_TOTAL) or
					// anything above 4096 means a full buffer. Example: a 10000-byte value reports
					// 10000, 5904 and 1808, giving pieces of 4096, 4096 and 1808 bytes.
					lenght = Math.Min(lenght != -4 ? lenght : 4096, 4096);
					if (lenght > 0)
					{
						var stageTwo = new byte[lenght];
						Marshal.Copy(containerPtr, stageTwo, 0, lenght);
						// Each piece is turned into hex text by Serializer.ToHexString, so a
						// binary value's Text is hex, not raw bytes.
						content.Append(Serializer.ToHexString(stageTwo));
					}
				}
			} while (OdbcNative.IsSuccess(rawCode));
			//释放内存
			Marshal.FreeHGlobal(containerPtr);

			var returned = new ConfigEntry(rawCode);
			//如果执行错误
			if (rawCode == -1)
			{
				// Only -1 counts as a read error; 100 at the end of the data is the normal exit.
				ReportErrors(returned, 3, rs, true);
				throw new DriverException(StringTable.ReadColumnFailed() + columnToBeModified.ColumnNumber, returned.Detail, returned.OptionList);
			}
			//超界截掉
			if (stringFetchLimit >= 0 && content.Length > stringFetchLimit)
			{
				content.Length = stringFetchLimit;
			}

			var exp5 = content.ToString();
			retValue.Text = exp5;
			retValue.IsDirty = true;
			// IsLocked is set only for binary values; ReadColumnValue does not set it.
			retValue.IsLocked = true;
			return retValue;
		}

		/// <summary>
		/// 返回单个结果列的描述信息
		/// </summary>
		/// <param name="containerPtr">执行句柄</param>
		/// <param name="colMaxCount">列序号</param>
		/// <returns>列描述</returns>
		public DBColumn DescribeColumn(IntPtr containerPtr, ushort colMaxCount)
		{
			var column = new DBColumn();
			column.ColumnNumber = colMaxCount;
			string container;
			int number;
			//栏位名称
			OdbcNative.GetDescriptorField(containerPtr, colMaxCount, OdbcNative.DescriptorField.Value1011, out container, 512, out number);
			column.ColumnName = container;
			//栏位自动计数器标志
			OdbcNative.GetDescriptorField(containerPtr, colMaxCount, OdbcNative.DescriptorField.Value11, out container, 512, out number);
			column.AutoInc = number;
			//栏位基本表名
			OdbcNative.GetDescriptorField(containerPtr, colMaxCount, OdbcNative.DescriptorField.Value23, out container, 512, out number);
			column.BaseTableName = container;
			//栏位是否大小写敏感标志
			OdbcNative.GetDescriptorField(containerPtr, colMaxCount, OdbcNative.DescriptorField.Value12, out container, 512, out number);
			column.CaseSensitive = number == 1;
			//栏位目录名称
			OdbcNative.GetDescriptorField(containerPtr, colMaxCount, OdbcNative.DescriptorField.Value17, out container, 512, out number);
			column.CatalogName = container;
			//栏位标签
			OdbcNative.GetDescriptorField(containerPtr, colMaxCount, OdbcNative.DescriptorField.Value18, out container, 512, out number);
			column.ColumnLabel = container;
			//栏位长度
			OdbcNative.GetDescriptorField(containerPtr, colMaxCount, OdbcNative.DescriptorField.Value1003, out container, 512, out number);
			column.ColumnLength = number;
			//栏位数据类型
			OdbcNative.GetDescriptorField(containerPtr, colMaxCount, OdbcNative.DescriptorField.Value1002, out container, 512, out number);
			column.Datatype = number;
			//栏位数据类型名称
			OdbcNative.GetDescriptorField(containerPtr, colMaxCount, OdbcNative.DescriptorField.Value14, out container, 512, out number);
			column.DatatypeName = container;
			//当用字符格式来显示列的值时，列还需要的最大字符数
			OdbcNative.GetDescriptorField(containerPtr, colMaxCount, OdbcNative.DescriptorField.Value6, out container, 512, out number);
			column.DisplaySize = (uint) number;
			//栏位是否可为空标志
			OdbcNative.GetDescriptorField(containerPtr, colMaxCount, OdbcNative.DescriptorField.Value1008, out container, 512, out number);
			column.Nullable = (short) number;
			//如果是BLOB之类的字段，则列的返回字节的最大数量
			OdbcNative.GetDescriptorField(containerPtr, colMaxCount, OdbcNative.DescriptorField.Value1013, out container, 512, out number);
			column.OctetLength = number;
			//栏位小数位数
			OdbcNative.GetDescriptorField(containerPtr, colMaxCount, OdbcNative.DescriptorField.Value1006, out container, 512, out number);
			column.Scale = number;
			//栏位查询标志
			OdbcNative.GetDescriptorField(containerPtr, colMaxCount, OdbcNative.DescriptorField.Value13, out container, 512, out number);
			column.Searchable = number;
			//栏位修改标志
			OdbcNative.GetDescriptorField(containerPtr, colMaxCount, OdbcNative.DescriptorField.Value10, out container, 512, out number);
			column.Updateble = number;
			column.ActualDataType = ResolveType(column.DatatypeName, column.Datatype);
			// When the reported type is 9 or 10 (the ODBC verbose datetime and interval types) and
			// ResolveType found an entry, that entry's SqlType replaces it.
			if (column.ActualDataType != null && (column.Datatype == 9 || column.Datatype == 10))
			{
				column.Datatype = column.ActualDataType.SqlType;
			}
			return column;
		}

		/// <summary>
		/// 返回当前连接的固化信息
		/// </summary>
		/// <returns>连接信息</returns>
		public override DbConnectionInfo GetConnectionInfo()
		{
			return connectionInfo;
		}

		/// <summary>
		/// 返回当前连接的数据库名称
		/// </summary>
		/// <returns>数据库名称</returns>
		public override string GetServerName()
		{
			var retUValue = new StringBuilder(255);
			// Attribute 109 is SQL_ATTR_CURRENT_CATALOG; on failure the problem is logged and
			// GetString43 is returned.
			var argReturn = OdbcNative.ReadConnectionAttribute(connectionHandle, 109, retUValue);
			var returned = new ConfigEntry(argReturn);
			if (returned.IsAcceptable(true))
			{
				return retUValue.ToString();
			}
			Helpers.LogMessage(StringTable.DatabaseNameFailed());
			return StringTable.GetString43();
		}

		/// <summary>
		/// 通过ODBC调用获得字段数据
		/// </summary>
		/// <param name="columnToBeModified">数据列</param>
		/// <param name="rs">数据结果集</param>
		/// <param name="stringFetchLimit">最大长度</param>
		/// <returns>数据实例，包括数据栏位数据和数据栏位缺省值状态</returns>
		/// <exception cref="DriverException"></exception>
		public ProfileSettings ReadColumnValue(DBColumn columnToBeModified, IntPtr rs, int stringFetchLimit)
		{
			//若数据字段是BLOB类型的话
			if (columnToBeModified.IsBinaryType())
			{
				// Binary columns go through ReadBinaryColumn and come back as hex text.
				return ReadBinaryColumn(columnToBeModified, rs, stringFetchLimit);
			}

			var retValue = new ProfileSettings();
			var tempContent = new StringBuilder(32768);
			var fullContent = new StringBuilder(32768);
			int retVernier;
			// The first SQLGetData call fills a 32768-character buffer; retVernier receives the
			// length or indicator.
			var argReturn = OdbcNative.GetDataText(rs, columnToBeModified.ColumnNumber, OdbcNative.SqlType.ValueMinus8, tempContent, out retVernier);
			var returned = new ConfigEntry(argReturn);
			//如果执行错误
			if (argReturn == -1)
			{
				ReportErrors(returned, 3, rs, true);
				throw new DriverException(StringTable.ReadColumnFailed() + columnToBeModified.ColumnNumber, returned.Detail, returned.OptionList);
			}
			// 1 (success with info) is passed through ReportErrors to collect its SQLSTATEs; a
			// truncation state in OptionList means more data remains, and further calls fetch the
			// rest.
			if (argReturn == 1)
			{
				ReportErrors(returned, 3, rs, true);
				fullContent.Append(tempContent);
				//缓冲区已满，字符已被截断
				if (returned.OptionList != null && returned.ContainsOption(StringTable.TruncatedState()))
				{
					var innerCount = 0;
					while (true)
					{
						innerCount++;
						argReturn = OdbcNative.GetDataText(rs, columnToBeModified.ColumnNumber, OdbcNative.SqlType.ValueMinus8, tempContent, out retVernier);
						fullContent.Append(tempContent);
						//处理返回状态
						if ((argReturn == 0 || argReturn == -1 || argReturn == 100 || (retVernier != -4 && retVernier < 0)) && argReturn != 1)
						{
							break;
						}

						// stringFetchLimit also bounds the loop; ToRecord passes int.MaxValue, so
						// there only the 100000-pass guard below can stop it early.
						if (fullContent.Length >= stringFetchLimit)
						{
							Helpers.LogMessage(StringTable.FetchLimitPrefix() + stringFetchLimit + StringTable.FetchLimitSuffix());
							break;
						}

						if (innerCount > 100000)
						{
							//以防程序总呆在这里
							Helpers.LogMessage(StringTable.FetchLoopLimit());
							break;
						}
					}
				}
			}
			else if (argReturn == 0)
			{
				fullContent.Append(tempContent);
			}
			else if (argReturn == -1)
			{
				throw new DriverException(StringTable.ReadColumnFailed() + columnToBeModified.ColumnNumber, returned.Detail, returned.OptionList);
			}

			// An indicator of -1 after the last call means SQL NULL and sets IsDefault; Text keeps
			// whatever was collected.
			if (retVernier == -1)
			{
				retValue.IsDefault = true;
			}

			//超界截掉
			if (stringFetchLimit >= 0 && fullContent.Length > stringFetchLimit)
			{
				fullContent.Length = stringFetchLimit;
			}

			var outcome = fullContent.ToString();
			retValue.Text = outcome;
			retValue.IsDirty = true;
			return retValue;
		}

		/// <summary>
		/// 返回已安装驱动的数据源列表
		/// </summary>
		/// <returns>数据源名称和驱动描述</returns>
		public List<CaseInsensitiveKey> GetDriverList()
		{
			var reta = new List<CaseInsensitiveKey>();
			//已安装的ODBC驱动名称
			var setA = GetDataSourceNames();
			var driverName = new StringBuilder(1024);
			var serverName = new StringBuilder(1024);
			// Direction 2 is first, 1 next. Each source is stored as CaseInsensitiveKey(source
			// name, driver description); sources whose driver is not installed are only logged.
			var rawCode = OdbcNative.ListDataSources(environmentHandle, 2, driverName, serverName);
			while (rawCode == 0)
			{
				if (setA.Contains(serverName.ToString()))
				{
					reta.Add(new CaseInsensitiveKey(driverName.ToString(), serverName.ToString()));
					Helpers.LogMessage(StringTable.DriverFoundPrefix() + driverName + StringTable.DriverFoundSeparator());
				}
				else
				{
					Helpers.LogMessage(StringTable.DriverSkippedPrefix() + driverName + StringTable.DriverSkippedSeparator() + serverName);
				}
				//继续重复取其它数据源，直到全部返回
				rawCode = OdbcNative.ListDataSources(environmentHandle, 1, driverName, serverName);
			}

			return reta;
		}

		/// <summary>
		/// 从连接字符串中获得驱动器名称
		/// </summary>
		/// <returns>驱动器名称</returns>
		private string ResolveDriverName()
		{
			// Without stored parameters or a connection string there is nothing to parse, so
			// GetString43 is returned.
			if (ConnParams == null || string.IsNullOrEmpty(ConnParams.ConnectionString))
			{
				return StringTable.GetString43();
			}

			// Text four characters past the DsnKey match, up to the next ';', is taken as the DSN
			// name and looked up among installed data sources; a match also stores the driver in
			// ConnParams.DriverName.
			var indexDSN = ConnParams.ConnectionString.IndexOf(StringTable.DsnKey(), StringComparison.InvariantCultureIgnoreCase);
			int indexDRIVER;
			if (indexDSN >= 0)
			{
				var dsnSubStr = ConnParams.ConnectionString.Substring(indexDSN + 4);
				var posAfterSub = dsnSubStr.IndexOf(';');
				if (posAfterSub > 0)
				{
					dsnSubStr = dsnSubStr.Substring(0, posAfterSub);
				}

				var driverDataSources = GetDriverList();
				foreach (var driverDataSource in driverDataSources)
				{
					if (!driverDataSource.GetSortKey().Equals(dsnSubStr, StringComparison.OrdinalIgnoreCase))
					{
						continue;
					}

					ConnParams.DriverName = driverDataSource.GetDisplayText();
					return ConnParams.DriverName;
				}
			}
			// When no DSN key is present or no data source matched, the text seven characters past
			// the DriverKey match, up to the next ';', is returned without touching ConnParams.
			indexDRIVER = ConnParams.ConnectionString.IndexOf(StringTable.DriverKey(), StringComparison.InvariantCultureIgnoreCase);
			if (indexDRIVER >= 0)
			{
				var driverSubStr = ConnParams.ConnectionString.Substring(indexDRIVER + 7);
				var driverSubposy = driverSubStr.IndexOf(';');
				if (driverSubposy > 0)
				{
					driverSubStr = driverSubStr.Substring(0, driverSubposy);
				}
				return driverSubStr;
			}
			return StringTable.GetString43();
		}

		/// <summary>
		/// 将SQL语句转换为驱动的原生SQL
		/// </summary>
		/// <param name="dataContent">SQL语句</param>
		/// <returns>原生SQL，失败时返回原语句</returns>
		public override string Escape(string dataContent)
		{
			string retStr;
			// Uses SQLNativeSql; on any failure the input text is returned unchanged, so callers
			// see no error.
			var argReturn = OdbcNative.GetNativeSql(connectionHandle, dataContent, out retStr);
			if (OdbcNative.IsSuccess(argReturn))
			{
				return retStr;
			}

			return dataContent;
		}

		/// <summary>
		/// 描述：检查ODBC版本
		/// </summary>
		/// <returns>double</returns>
		public double GetFloatType()
		{
			// Parses the SQL_DRIVER_ODBC_VER text; e.g. '03.80' gives 3.8 in a culture using '.'
			// as decimal separator, so the ODBC 3 checks pass. Text that does not parse gives 1.
			double odbcVersion = 1;
			double res;
			if (double.TryParse(connectionInfo.SupportedVersion, out res))
			{
				odbcVersion = res;
			}
			return odbcVersion;
		}

		/// <summary>
		/// 初始化
		/// </summary>
		private void InitializeEnvironment()
		{
			//只需初始化一次
			if (isEnvironmentInitialized) return;
			// Handle type 1 is the environment, which has no parent. The static flag is set only
			// after success, so a failed allocation is retried by the next constructor.
			var argReturn = OdbcNative.AllocateHandle(1, IntPtr.Zero, out environmentHandle);
			if (argReturn == -1)
			{
				Helpers.ShowMessage(null, StringTable.EnvironmentAllocFailed());
				return;
			}

			isEnvironmentInitialized = true;
			// Attribute 200 with value 3 requests ODBC 3 behaviour; it is set before any
			// connection handle is allocated from this environment.
			OdbcNative.SetEnvironmentAttribute(environmentHandle, 200, 3);
		}

		/// <summary>
		/// 释放当前执行句柄
		/// </summary>
		/// <returns>执行结果</returns>
		public override OperationResult GetDefaultView()
		{
			// Frees the current statement; statementHandle still holds the old value afterwards,
			// so an execute method must replace it before it is used again.
			return ResultFromHandle(statementHandle);
		}

		/// <summary>
		/// 按表的字段生成指定数量的列
		/// </summary>
		/// <returns>列集合</returns>
		public override List<TypedColumn> GetRange(int colCount, DbTable tableInfo)
		{
			// Builds colCount CharKindResolver columns, the type PrepareParameterBuffer casts to;
			// with a table, each is cloned from the matching table column. E.g. colCount 3 against
			// a 2-column table logs and returns null at i = 2.
			var columnList = new List<TypedColumn>(colCount);
			for (var i = 0; i < colCount; i++)
			{
				var argContainer = new CharKindResolver();
				if (tableInfo != null && tableInfo.Columns != null)
				{
					//如果表的列数小于要求的列数，则无法生成
					if (!(tableInfo.Columns.Count > i))
					{
						Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.ColumnMismatchPrefix() + colCount + StringTable.ColumnMismatchSeparator() + tableInfo.Columns.Count);
						return null;
					}
					argContainer.CloneFrom(tableInfo.Columns[i]);
				}

				columnList.Add(argContainer);
			}
			return columnList;
		}

		/// <summary>
		/// 指向下一个记录
		/// </summary>
		/// <returns>执行结果</returns>
		public override OperationResult GetSnapshot()
		{
			// Advances the current statement by one row; StatusCode 100 in the result means there
			// are no more rows.
			return FetchRow(statementHandle);
		}

		/// <summary>
		/// 返回单个结果列的描述信息
		/// </summary>
		/// <returns>列描述</returns>
		public override DBColumn GetColumn(ushort pos)
		{
			return DescribeColumn(statementHandle, pos);
		}

		/// <summary>
		/// 返回当前记录中指定列的值
		/// </summary>
		/// <returns>数据对象</returns>
		public override ProfileSettings ToRecord(DBColumn column)
		{
			// After SetColumns bound buffers, values are read from batchValues by ColumnNumber -
			// 1; a null slot or missing array yields IsDefault with GetString43.
			if (isBatchFetch)
			{
				var containPtr = new ProfileSettings {IsDirty = true};
				if (batchValues != null && batchValues[column.ColumnNumber - 1] != null)
				{
					containPtr.Text = batchValues[column.ColumnNumber - 1].ToString();
				}
				else
				{
					containPtr.IsDefault = true;
					containPtr.Text = StringTable.GetString43();
				}
				return containPtr;
			}

			try
			{
				// Otherwise the value is read through SQLGetData with no length limit; a driver
				// error becomes a value with IsDirty false and the exception message as its text.
				return ReadColumnValue(column, statementHandle, int.MaxValue);
			}
			catch (DriverException exp)
			{
				var err1 = new ProfileSettings {IsDirty = false};
				err1.Text = exp.Message;
				return err1;
			}
		}

		/// <summary>
		/// 返回结果集的列数
		/// </summary>
		/// <param name="returned">执行结果</param>
		/// <returns>列数，失败时为-1</returns>
		public override short GetIdentifier(OperationResult returned)
		{
			short val;
			var rawCode = OdbcNative.GetColumnCount(statementHandle, out val);
			// The caller's StatusCode is overwritten with the SQLNumResultCols code, and -1 is
			// returned on error; the casts below require the caller to pass a ConfigEntry.
			returned.StatusCode = rawCode;
			if (rawCode == 1)
			{
				ReportWarnings((ConfigEntry) returned, 3, statementHandle);
				return val;
			}
			if (rawCode == 0)
			{
				return val;
			}
			//如果错误
			ReportErrors((ConfigEntry) returned, 3, statementHandle, true);
			return -1;
		}

		/// <summary>
		/// 返回最后一次的查询
		/// </summary>
		/// <returns>查询</returns>
		public override QueryBundle GetQuery()
		{
			return lastQuery;
		}

		/// <summary>
		/// 检查是否还有结果集
		/// </summary>
		/// <param name="rowsAffected">状态</param>
		/// <param name="messageTypeText">错误信息</param>
		/// <param name="messageText">提示信息</param>
		/// <returns>是否还有结果集</returns>
		public override bool Probe(out int rowsAffected, out string messageTypeText, out string messageText)
		{
			// Drivers without SQLMoreResults report no further result sets.
			if (!connectionInfo.SupportsMoreResultsFunction)
			{
				messageText = StringTable.GetString43();
				messageTypeText = StringTable.GetString43();
				rowsAffected = 0;
				return false;
			}

			// rowsAffected carries a status here: 0 next set ready, 1 ready with warnings in
			// messageText, 2 error with the detail in messageTypeText. 100 or 2 from
			// SQLMoreResults (no more results, still executing) return false with status 0.
			var returnCode = OdbcNative.NextResultSet(statementHandle);
			if (OdbcNative.IsSuccess(returnCode))
			{
				if (returnCode == 1)
				{
					var returned = new ConfigEntry(returnCode);
					ReportWarnings(returned, 3, statementHandle);
					messageText = returned.GetSummary();
					rowsAffected = 1;
				}
				else
				{
					messageText = StringTable.GetString43();
					rowsAffected = 0;
				}
				messageTypeText = StringTable.GetString43();
				return true;
			}
			if (returnCode == 100 || returnCode == 2)
			{
				rowsAffected = 0;
				messageTypeText = StringTable.GetString43();
				messageText = StringTable.GetString43();
				return false;
			}
			var returned2 = new ConfigEntry(returnCode);
			ReportErrors(returned2, 3, statementHandle, true);
			rowsAffected = 2;
			messageTypeText = returned2.Detail;
			messageText = StringTable.GetString43();
			return false;
		}

		/// <summary>
		/// 为批量取数据绑定结果列
		/// </summary>
		/// <param name="columnList">数据列</param>
		public override void SetColumns(List<DBColumn> columnList)
		{
			// A null or empty list returns without touching isBatchFetch.
			if (columnList == null || columnList.Count == 0)
			{
				return;
			}
			isBatchFetch = false;
			foreach (var column in columnList)
			{
				// Any column larger than 32768 or of unknown size (0) leaves isBatchFetch false,
				// so ToRecord reads through SQLGetData.
				if (column.DisplaySize > 32768 || column.DisplaySize == 0)
				{
					//字段过大或大小未知时，不使用批量取数据的方式
					return;
				}
			}
			batchValues = new object[columnList.Count];
			batchLengths = new int[columnList.Count];
			var tempBoolValue = true;
			for (short c = 0; c < columnList.Count; c++)
			{
				batchValues[c] = StringTable.GetString43();
				batchLengths[c] = 0;
				// Each buffer is twice DisplaySize plus 20, e.g. 100 gives 220; slot c is bound to
				// result column c + 1 of statementHandle.
				var xLen = (int) columnList[c].DisplaySize * 2 + 20;
				var rawCode = OdbcNative.BindParameters(statementHandle, (short) (c + 1), OdbcNative.SqlType.ValueMinus8, batchValues, xLen, batchLengths, c);
				if (!OdbcNative.IsSuccess(rawCode))
				{
					tempBoolValue = false;
				}
			}
			// Batch reading is enabled only if every column bound; one failed bind keeps all reads
			// on SQLGetData.
			isBatchFetch = tempBoolValue;
			if (tempBoolValue)
			{
				Helpers.LogMessage(StringTable.BatchFetchEnabled());
			}
		}

		/// <summary>
		/// 准备带参数的SQL语句并绑定参数
		/// </summary>
		/// <param name="query">SQL语句</param>
		/// <param name="columnList">参数列</param>
		/// <param name="isDataInsert">是否从驱动获得参数描述</param>
		/// <returns>执行结果</returns>
		public override OperationResult Populate(string query, List<TypedColumn> columnList, bool isDataInsert = true)
		{
			if (!IsConnected2) return new ConfigEntry(StringTable.NotConnectedError());

			// Each call allocates a new statement into statementHandle, replacing the previous
			// one.
			statementHandle = AllocateStatement(connectionHandle);
			var ret = new ConfigEntry(OdbcNative.Prepare(statementHandle, query));
			// A failed prepare, or a statement without parameters, returns at once; the parameter
			// arrays are rebuilt only when there are parameters.
			if (!ret.IsAcceptable(true))
			{
				return ret;
			}
			else if (columnList == null || columnList.Count == 0)
			{
				return ret;
			}

			parameterValues = new object[columnList.Count];
			parameterLengths = new int[columnList.Count];

			for (ushort i = 0; i < columnList.Count; i++)
			{
				var column = (CharKindResolver) columnList.ElementAt(i);
				short returnedType;
				// With isDataInsert, SQLDescribeParam supplies type, size and scale; if it fails,
				// the column keeps its earlier values and binding still goes ahead.
				if (isDataInsert)
				{
					uint retUval;
					short decimalDigits;
					short nullable;
					var requestValue = OdbcNative.DescribeParameter(statementHandle, (ushort) (i + 1),
						out returnedType, out retUval, out decimalDigits, out nullable);
					var requestInfo = new ConfigEntry(requestValue);
					if (!requestInfo.IsAcceptable(true))
					{
						ReportErrors(requestInfo, 3, statementHandle, true);
						Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.DescribeParamFailed() + requestInfo.Detail);
					}
					else
					{
						column.Datatype = returnedType;
						column.ColumnLength = retUval;
						column.DisplaySize = retUval;
						column.Scale = decimalDigits;
					}
				}
				else
				{
					returnedType = (short) column.Datatype;
				}
				//加载基本数据
				PrepareParameterBuffer(columnList, i, true);
				// Data-at-execution parameters (length -2) are bound with a 4096 buffer length,
				// others with their own length. The last bind's result is what the method returns;
				// earlier failures are only reported.
				ret = new ConfigEntry(OdbcNative.BindParameterBuffered(statementHandle,
					(ushort) (i + 1),
					(int) column.GetBaseKind(),
					column.ResolveTokenKind(returnedType),
					column.ResolveKind(returnedType), column.DisplaySize, (short) column.Scale, parameterValues, (parameterLengths[i] == -2)
						? 4096
						: parameterLengths[i],
					parameterLengths, i));
				if (!ret.IsAcceptable(true))
				{
					ReportErrors(ret, 3, statementHandle, true);
					Helpers.LogMessage(StringTable.BindParamFailedPrefix() + query + StringTable.BindParamFailedSeparator() + ret.Detail);
				}
			}
			return ret;
		}

		/// <summary>
		/// 返回影响的行数
		/// </summary>
		/// <returns>影响的行数，失败时为-2</returns>
		public override long Checksum(OperationResult returned)
		{
			long returnedPointer;
			var rawCode = OdbcNative.GetRowCountLong(statementHandle, out returnedPointer);
			// 4294967295 is -1 read as an unsigned 32-bit value, so it is mapped to -1 (row count
			// not available).
			if (returnedPointer == 4294967295L)
			{
				returnedPointer = -1;
			}
			//如果成功执行返回
			if (rawCode == 0)
			{
				return returnedPointer;
			}

			var returned2 = new ConfigEntry(rawCode);
			if (rawCode == 1)
			{
				ReportWarnings(returned2, 3, statementHandle);
				//错误信息
				returned.Detail = returned2.Detail;
				//错误状态ID
				returned.StatusCode = rawCode;
				return returnedPointer;
			}
			//返回失败信息
			ReportErrors(returned2, 3, statementHandle, true);
			//错误信息
			returned.Detail = returned2.Detail;
			//错误状态ID
			returned.StatusCode = rawCode;
			return -2L;
		}

		/// <summary>
		/// 执行已准备好的带参数的SQL语句
		/// </summary>
		/// <param name="builder">接收结果的对象</param>
		/// <param name="colList">参数列</param>
		/// <returns>执行结果</returns>
		public override OperationResult Materialize(IQueryBuilder builder, List<TypedColumn> colList)
		{
			// Batch buffers from an earlier SetColumns no longer apply to this execution.
			isBatchFetch = false;
			//如果有需要补充数据的字段
			var needPutData = false;
			for (ushort i = 0; i < colList.Count; i++)
			{
				// needPutData is passed to ExecuteStatement when any parameter has kind Unique or
				// Key; every parameter's buffer is refreshed from its Handle first.
				if (colList[i].Kind == ColumnFlags.Unique || colList[i].Kind == ColumnFlags.Key)
				{
					needPutData = true;
				}
				PrepareParameterBuffer(colList, i, false);
			}
			//执行Sql语句
			var returnedType = OdbcNative.ExecuteStatement(statementHandle, needPutData);
			var ret = new ConfigEntry(returnedType);
			//如果此刻需要补充字段的数据
			while (returnedType == 99)
			{
				IntPtr returned;
				// While the driver answers 99 (need data), SQLParamData yields a token for the
				// parameter it wants, read here as a 1-based parameter number.
				returnedType = OdbcNative.GetParamData(statementHandle, out returned);
				if (returnedType != 99)
				{
					// Any code other than 99 ends the data phase; continue re-tests the loop
					// condition, which then fails.
					continue;
				}
				var index = returned.ToInt32() - 1;
				// State bit 2 selects binary streaming: the file is sent in pieces of up to 4096
				// bytes through the bound buffer found by LookupHandle.
				if ((colList[index].State & 2) == 2)
				{
					var reader = new BinaryReader(new FileStream(colList[index].HandleName, FileMode.Open));
					//每次最大尺寸
					var bytes = new byte[4096];
					var pbBufferLen = OdbcNative.LookupHandle(statementHandle, index);
					int num3;
					long num4 = 0;
					do
					{
						num3 = reader.Read(bytes, 0, bytes.Length);
						Marshal.Copy(bytes, 0, pbBufferLen, num3);
						returnedType = OdbcNative.PutDataBinary(statementHandle, pbBufferLen, num3);
						num4 += num3;
					} while (OdbcNative.IsSuccess(returnedType) && (num3 > 0));
					reader.Close();
					Helpers.LogMessage(StringTable.PutDataPrefix() + num4 + StringTable.PutDataSeparator() + colList[index].HandleName);
				}
				else
				{
					//文本格式
					var reader2 = new StreamReader(colList[index].HandleName);
					var buffer = new char[2048];
					var handleValue = OdbcNative.LookupHandle(statementHandle, index);
					int num6;
					long num7 = 0;
					do
					{
						num6 = reader2.Read(buffer, 0, buffer.Length);
						Marshal.Copy(buffer, 0, handleValue, num6);
						returnedType = OdbcNative.PutDataBinary(statementHandle, handleValue, 2 * num6);
						num7 += num6;
					} while (OdbcNative.IsSuccess(returnedType) && (num6 > 0));
					reader2.Close();
					Helpers.LogMessage(StringTable.PutDataPrefix() + num7 + StringTable.PutDataSeparator() + colList[index].HandleName);
				}
				// A failed put leaves its code in returnedType so the loop exits; otherwise 99
				// forces another SQLParamData call for the next parameter or the final result.
				if (!OdbcNative.IsSuccess(returnedType))
				{
					continue;
				}
				//继续补充下一个字段
				returnedType = 99;
			}
			//如果调用成功
			if (OdbcNative.IsSuccess(returnedType))
			{
				if (returnedType == 1)
				{
					ReportWarnings(ret, 3, statementHandle);
				}
				// After success, parameters of kind Key, Unique or Hidden get their bound value
				// copied back into Handle.
				for (var i = 0; i < colList.Count; i++)
				{
					if (colList[i].GetBaseKind() != ColumnFlags.Key && colList[i].GetBaseKind() != ColumnFlags.Unique &&
					    colList[i].GetBaseKind() != ColumnFlags.Hidden)
					{
						continue;
					}
					colList[i].Handle = parameterValues[i];
				}
				//获得返回结果的列数
				var num12 = GetIdentifier(ret);
				if (num12 > 0)
				{
					var columnList = new List<DBColumn>(num12);
					LoadRows(builder, columnList, -1, num12);
				}
			}
			else if (returnedType == -1)
			{
				ret = new ConfigEntry(returnedType);
				ReportErrors(ret, 3, statementHandle, true);
				Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.ExecuteFailedPrefix() + ret.OptionList + StringTable.GetString83() + ret.Detail);
			}
			return ret;
		}

		/// <summary>
		/// 直接执行SQL语句
		/// </summary>
		/// <param name="n">查询</param>
		/// <returns>执行结果</returns>
		public override OperationResult Materialize(QueryBundle n)
		{
			// lastQuery is set before the connection check, so GetQuery returns this query even
			// when nothing ran.
			lastQuery = n;
			if (!IsConnected2) return new ConfigEntry(StringTable.NotConnectedError());

			isBatchFetch = false;
			statementHandle = AllocateStatement(connectionHandle);

			var ret = new ConfigEntry(OdbcNative.ExecuteDirect(statementHandle, n.ScriptWithoutParams));
			// Errors are reported on failure; on success ReportWarnings gathers any informational
			// messages into the result.
			if (ret.IsFailed())
			{
				ReportErrors(ret, 3, statementHandle, true);
			}
			if (ret.IsSuccess())
			{
				ReportWarnings(ret, 3, statementHandle);
			}
			return ret;
		}

		/// <summary>
		/// 执行SQL语句，并通过回调通知执行状态
		/// </summary>
		/// <param name="query">查询</param>
		/// <param name="isFirstTimeCall">是否首次调用</param>
		/// <param name="resultSetStatus">执行状态</param>
		/// <param name="needHelpDispose">是否需要预处理SQL语句</param>
		/// <param name="statuble">状态回调</param>
		/// <param name="handler">用于回调的控件</param>
		public override OperationResult RunQuery(QueryBundle query, bool isFirstTimeCall, out int resultSetStatus, bool needHelpDispose,
			QueryCallback statuble, Control handler)
		{
			//将本次查询设置为当前查询
			lastQuery = query;
			var realSql = query.ScriptWithoutParams;
			// needHelpDispose runs variable replacement on the SQL text before execution.
			if (needHelpDispose)
			{
				realSql = SettingsProvider.GetInstance().ReplaceVariables(realSql, true);
			}
			isBatchFetch = false;
			short returned;
			// A first call runs the text on a new statement; later calls re-execute the existing
			// statementHandle through ExecuteStatement.
			if (isFirstTimeCall)
			{
				statementHandle = AllocateStatement(connectionHandle);
				returned = OdbcNative.ExecuteDirect(statementHandle, realSql);
			}
			else
			{
				returned = OdbcNative.ExecuteStatement(statementHandle, true);
			}
			var ret = new ConfigEntry(returned);
			// Return codes map to resultSetStatus and callback code: 0 → 0 and 0, 99 → 3 and 1, 1
			// → 1 and 1 with warnings, 100 → 4 and 1; anything else gives 2, with callback 100
			// when OptionList holds CancelledState and 2 otherwise.
			switch (returned)
			{
				case 0:
				{
					resultSetStatus = 0;
					// With a handler, Control.Invoke runs the callback on that control's UI thread
					// and waits for it; without one it runs on the calling thread.
					if (handler != null)
					{
						handler.Invoke(statuble, 0, StringTable.GetString43(), StringTable.GetString43());
					}
					else
					{
						statuble(0, StringTable.GetString43(), StringTable.GetString43());
					}
					break;
				}
				case 99:
				{
					resultSetStatus = 3;
					if (handler != null)
					{
						handler.Invoke(statuble, 1, StringTable.GetString43(), StringTable.GetString43());
					}
					else
					{
						statuble(1, StringTable.GetString43(), StringTable.GetString43());
					}
					break;
				}
				case 1:
				{
					ReportWarnings(ret, 3, statementHandle);
					resultSetStatus = 1;
					if (handler != null)
					{
						handler.Invoke(statuble, 1, ret.Detail, ret.GetSummary());
					}
					else
					{
						statuble(1, ret.Detail, ret.GetSummary());
					}
					break;
				}
				case 100:
				{
					resultSetStatus = 4;
					if (handler != null)
					{
						handler.Invoke(statuble, 1, StringTable.GetString43(), StringTable.GetString43());
					}
					else
					{
						statuble(1, StringTable.GetString43(), StringTable.GetString43());
					}
					break;
				}
				//如果执行错误
				default:
				{
					ReportErrors(ret, 3, statementHandle, true);
					resultSetStatus = 2;
					Helpers.WriteLog(Helpers.LogLevel.Error, ret.Detail);
					if (handler != null)
					{
						handler.Invoke(statuble, ret.ContainsOption(StringTable.CancelledState()) ? 100 : 2, ret.GetDescription(), ret.GetSummary());
					}
					else
					{
						statuble(ret.ContainsOption(StringTable.CancelledState()) ? 100 : 2, ret.GetDescription(), ret.GetSummary());
					}
					break;
				}
			}
			return ret;
		}

		/// <summary>
		/// 为特定驱动设置连接选项
		/// </summary>
		/// <param name="dataConnParam">数据库连接参数</param>
		private void ConfigureDriverOptions(ConnParamHolder dataConnParam)
		{
			//如果驱动名已知且不是目标驱动
			if (!string.IsNullOrEmpty(dataConnParam.DriverName) &&
			    !dataConnParam.DriverName.StartsWith(StringTable.DriverPrefix(), StringComparison.OrdinalIgnoreCase))
			{
				// Options are set only for drivers whose name starts with DriverPrefix, or whose
				// unknown name resolves to one starting with GetString16.
				return;
			}
			//如果驱动名未知，则从连接字符串中获得
			if (string.IsNullOrEmpty(dataConnParam.DriverName))
			{
				Helpers.LogMessage(StringTable.DriverNameMissing());
				var temp1 = ResolveDriverName();
				if (!string.IsNullOrEmpty(temp1))
				{
					Helpers.LogMessage(StringTable.DriverNameResolved() + temp1);
					if (!temp1.StartsWith(StringTable.GetString16(), StringComparison.InvariantCultureIgnoreCase))
					{
						return;
					}
				}
				else
				{
					// When no name can be resolved, the options are applied anyway.
					Helpers.LogMessage(StringTable.DriverNameUnresolved());
				}
			}

			// The option file is looked for in the application folder, then the user folder; only
			// its existence decides whether to continue, and the attribute below receives the bare
			// OptionFileName.
			var path = Path.Combine(Serializer.GetApplicationFolder(), StringTable.OptionFileName());
			if (!File.Exists(path))
			{
				path = Path.Combine(Serializer.GetUserFolder(), StringTable.OptionFileName());
				if (!File.Exists(path))
				{
					Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.OptionFileMissing());
					return;
				}
			}
			// Errors for Value1041 are collected without prompting (see
			// SetConnectionStringOption); the second attribute is set only after the first is
			// accepted.
			var invokedValue = SetConnectionStringOption(OdbcNative.ErrorCode.Value1041, StringTable.OptionFileName());
			if (!invokedValue.IsAcceptable(true))
			{
				Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.OptionFileFailed());
			}
			else
			{
				invokedValue = SetConnectionStringOption(OdbcNative.ErrorCode.Value1042, StringTable.OptionValue());
				if (!invokedValue.IsAcceptable(true))
				{
					Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.OptionFileFailed());
				}
			}
		}

		/// <summary>
		/// 回滚事务
		/// </summary>
		/// <returns>执行结果</returns>
		public override OperationResult Clone()
		{
			// Completion type 1 is SQL_ROLLBACK.
			var argReturn = OdbcNative.EndTransaction(connectionHandle, 1);
			var ret = new ConfigEntry(argReturn);
			return ret;
		}

		/// <summary>
		/// 是否自动提交事务
		/// </summary>
		/// <param name="editor">变量值</param>
		/// <returns>执行结果</returns>
		public override OperationResult GetView(bool editor)
		{
			// autoCommit is stored before the driver call, so it follows the request even if
			// setting attribute 102 (SQL_ATTR_AUTOCOMMIT) fails; GetColumns reads it.
			autoCommit = editor;
			//设置自动提交事务
			return SetConnectionOption(OdbcNative.ErrorCode.Value102, editor ? 1 : 0);
		}

		/// <summary>
		/// 设置ODBC连接属性值
		/// </summary>
		/// <param name="argInt">属性类型</param>
		/// <param name="argInt1">属性值</param>
		public OperationResult SetConnectionOption(OdbcNative.ErrorCode argInt, int argInt1)
		{
			if (!IsConnected2)
			{
				return new ConfigEntry(StringTable.NotConnectedError());
			}

			// Integer connection attributes; refused with NotConnectedError when not connected,
			// errors reported against the connection handle.
			var returned = OdbcNative.SetConnectionAttribute(connectionHandle, (int) argInt, argInt1);
			var ret = new ConfigEntry(returned);
			if (!ret.IsAcceptable(true))
			{
				ReportErrors(ret, 2, connectionHandle, true);
			}
			return ret;
		}

		/// <summary>
		/// 设置ODBC连接属性值
		/// </summary>
		/// <param name="argInt">属性类型</param>
		/// <param name="val">属性值</param>
		public OperationResult SetConnectionStringOption(OdbcNative.ErrorCode argInt, string val)
		{
			if (!IsConnected2)
			{
				return new ConfigEntry(StringTable.NotConnectedError());
			}

			var returned = OdbcNative.SetConnectionAttributeText(connectionHandle, (int) argInt, val);
			var ret = new ConfigEntry(returned);
			if (!ret.IsAcceptable(true))
			{
				// ReportErrors prompts for every attribute except Value1041, whose failure
				// ConfigureDriverOptions logs instead; a successful call also gathers warnings.
				ReportErrors(ret, 2, connectionHandle, argInt != OdbcNative.ErrorCode.Value1041);
			}
			if (ret.IsSuccess())
			{
				ReportWarnings(ret, 2, connectionHandle);
			}
			return ret;
		}

		/// <summary>
		/// 设置当前连接的数据库
		/// </summary>
		/// <param name="editor">数据库名称</param>
		public override OperationResult GetTable(string editor)
		{
			// Attribute 109 is SQL_ATTR_CURRENT_CATALOG.
			return SetConnectionStringOption(OdbcNative.ErrorCode.Value109, editor);
		}

		/// <summary>
		/// 为后继的操作提供连接名称
		/// </summary>
		/// <param name="dataConnParam">数据库连接参数</param>
		private void SetFormattedConnectionName(ConnParamHolder dataConnParam)
		{
			var argumentsSource = StringTable.DefaultConnectionName();
			//是否是连接字符串方式
			if ((dataConnParam.Options & 8) == 8)
			{
				// The connection string is split on ';' and each part on '='; parts without
				// exactly one '=' or with an empty value are skipped, e.g. 'k=a=b'. The first part
				// whose key matches one of the four ConnectionNameKey entries wins, else
				// DefaultConnectionName stays.
				var targetSource = dataConnParam.ConnectionString.Split(';');
				foreach (var target in targetSource)
				{
					var packageBytes = target.Split('=');
					if (packageBytes.Length != 2 || string.IsNullOrEmpty(packageBytes[1]))
					{
						continue;
					}
					var argumentName = packageBytes[0];
					if (!argumentName.Equals(StringTable.ConnectionNameKey1(), StringComparison.OrdinalIgnoreCase) &&
					    !argumentName.Equals(StringTable.ConnectionNameKey2(), StringComparison.OrdinalIgnoreCase) &&
					    !argumentName.Equals(StringTable.ConnectionNameKey3(), StringComparison.OrdinalIgnoreCase)
					    && !argumentName.Equals(StringTable.ConnectionNameKey4(), StringComparison.OrdinalIgnoreCase)) continue;
					argumentsSource = packageBytes[1];
					break;
				}
			}
			else
			{
				// In DSN mode the DSN itself names the connection.
				argumentsSource = dataConnParam.Dsn;
			}
			// Without connectionInfo (a first connect that failed) the name is not stored.
			if (connectionInfo != null)
			{
				connectionInfo.FormattedConnectionName = argumentsSource;
			}
		}

		/// <summary>
		/// 取消当前执行句柄上的语句
		/// </summary>
		protected override void Initialize2()
		{
			// SQLCancel on the current statement; failures are reported with the connection handle
			// and handle type 2.
			var returned = OdbcNative.CancelStatement(statementHandle);
			var ret = new ConfigEntry(returned);
			if (!ret.IsAcceptable(true))
			{
				ReportErrors(ret, 2, connectionHandle, true);
			}
		}
	}
}
