/*
 * Provides the shared base for database connections in this SQL tool: subclasses supply the
 * driver-specific work through abstract members, and this base builds connection setup, identifier
 * quoting, data-type lookup, script generation and result printing on top of them. Connect runs
 * the subclass's ConnectWith first; only when IsConnected ends up true does it load data types,
 * register per-backend script options and attach a catalog cache. Statement execution follows one
 * cursor protocol: execute, read the column count through GetStatusCode, read columns with
 * GetColumnAt or ReadResultColumns, loop FetchNextRow with GetCellValue, then CloseCursor. The
 * keyword set is static, so every adapter instance shares it once it is built.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Linq;
using WinSQL.Logic;
using System.Collections.Specialized;
using Controls;
using App.Connections;
using App.Core;
using QueryEditor;
using WinSQL.Config;
using App.History;
using Data.Generation;
using System.Diagnostics;
using Dialogs;
using App.DataBagWizard;
using Resources2;
namespace Dialogs2
{
	/// <summary>
	/// Abstract adapter whose concrete members come from subclasses; the non-abstract methods below
	/// depend on GetConnectionInfo, LoadDataTypes and the cursor methods behaving consistently.
	/// </summary>
	public abstract class DatabaseAdapter : Database3
	{
		public const string NullPlaceholder = "$$NULL";
		/// <summary>
		/// Static, so it is built once and then shared by every adapter; Connect and IsReservedWord
		/// both fill it on first use through LoadKeywords.
		/// </summary>
		protected static HashSet<string> Keywords;
		/// <summary>
		/// Read by FindStringType and the other type finders, RunDefaultScript, GetSchemaFilePath
		/// and WriteOutput; Connect does not assign it, so it must already be set before those
		/// methods run.
		/// </summary>
		protected ConnParamHolder ConnParams;
		/// <summary>
		/// Searched by FindDataType; while it is null every FindDataType call returns null, and so
		/// do the FindDataTypeForFamily fallbacks.
		/// </summary>
		protected List<DBDataType> DataTypes;
		public bool IsConnected = false;
		/// <summary>
		/// Set to true by Activate and to false by Deactivate; IsOpenState reports it.
		/// </summary>
		protected bool IsOpen = false;
		/// <summary>
		/// Returned by GetCachingMode; nothing in this class changes it after initialisation.
		/// </summary>
		protected App.Connections.AppContext.CachingMode CurrentState = App.Connections.AppContext.CachingMode.Default;
		/// <summary>
		/// Set by Connect through SetCatalogCache; when present, ResolveTable reads table metadata
		/// from it and saves table metadata back to it.
		/// </summary>
		protected ObjectCacheStore ObjectCache;
		protected DatabaseAdapter()
		{
		}
		public abstract void Disconnect();
		public abstract ColumnStatusBase Commit();
		public abstract ColumnStatusBase RunSchemaQuery();
		public abstract List<string> ListCatalogNames();
		public abstract List<string> ListSchemaNames();
		public abstract List<string> ListTableTypes();
		public abstract List<DBDataType> LoadDataTypes(ExportOptions cf);
		public abstract void SetTableOptions(TableInfo bu, bool b0, bool b1);
		public abstract void RefreshTable(TableInfo bu);
		public abstract List<DbColumnInfo> ReadParameters(ProcedureInfo bs);
		public App.Connections.AppContext.CachingMode GetCachingMode()
		{
			return CurrentState;
		}
		public abstract List<ProcedureInfo> FindProcedures(string s, string s2, ObjectFilter bv);
		public abstract List<DBColumn> ReadColumns(TableInfo bu);
		public abstract List<DBIndex> ReadIndexes(TableInfo bu);
		
		public abstract List<TableInfo> FindTables(string s, string s2, string s3, string s4, ObjectFilter bv);
		public abstract List<DBColumn> ReadResultColumns(short s);
		public abstract NameValueCollection GetConnectionOptions();
		public abstract DbConnectionInfo GetConnectionInfo();
		public abstract string GetDatabaseName();
		public abstract string GetNativeSql(string s);
		public abstract ColumnStatusBase CloseCursor();
		public abstract ColumnStatusBase FetchNextRow();
		public abstract DBColumn GetColumnAt(ushort s);
		public abstract CellValue GetCellValue(DBColumn dBColumn);
		/// <summary>
		/// The non-abstract methods treat this value as the number of result columns: 0 or less
		/// means the statement produced no result set.
		/// </summary>
		public abstract short GetStatusCode(ColumnStatusBase t);
		public abstract QueryBundle CreateQueryBundle();
		
		/// <summary>
		/// Loads keywords lazily, delegates the actual connect to ConnectWith, and then does setup
		/// only if the subclass reports success through IsConnected. The status from ConnectWith is
		/// returned unchanged, even when the setup steps afterwards log an error.
		/// </summary>
		public ColumnStatusBase Connect(ConnParamHolder connParamHolder)
		{
			if (Keywords == null)
			{
				LoadKeywords();
			}
			ColumnStatusBase t2 = ConnectWith(connParamHolder);
			if (IsConnected)
			{
				this.LoadDataTypes(connParamHolder.Plugin);
				
				DbConnectionInfo connInfo = this.GetConnectionInfo();
				if (connInfo != null)
				{
					// Script options are registered only once per backend name, so later
					// connections to the same kind of backend reuse the first registration.
					if (!ScriptRegistry.GetInstance().IsRegistered(connInfo.BackendRdbmsName))
					{
						CatalogOptions bn = new CatalogOptions();
						bn.SupportsCatalog = connInfo.CatalogIsSupported;
						bn.QuoteChar = connInfo.IdentifierQuoteChar;
						try
						{
							DBDataType dBDataType = FindStringType();
							// Marks a missing string type; without one the options are not
							// registered, so the next connection to this backend tries again.
							bool flag = false;
							if (dBDataType != null)
							{
								bn.StringTypeName = dBDataType.TypeName;
							}
							else
							{
								flag = true;
							}
							// The integer, decimal and date-time names are optional; if one is
							// missing its option property is left at its default.
							dBDataType = FindIntegerType();
							if (dBDataType != null)
							{
								bn.IntegerTypeName = dBDataType.TypeName;
							}
							dBDataType = FindDecimalType();
							if (dBDataType != null)
							{
								bn.DecimalTypeName = dBDataType.TypeName;
							}
							dBDataType = FindDateTimeType();
							if (dBDataType != null)
							{
								bn.DateTimeTypeName = dBDataType.TypeName;
							}
							if (!flag)
							{
								ScriptRegistry.GetInstance().Register(connInfo.BackendRdbmsName, bn);
							}
						}
						catch (Exception ex)
						{
							Logger.Log(Logger.LogLevel.Error2, "DataTypeHolder exception: " + ex.Message + LazyStringTable.GetStackTraceSeparator() + ex.StackTrace);
						}
					}
				}

				ObjectCacheStore catalogCache = new ObjectCacheStore();
				// A null folder is passed when catalog caching is disabled for this connection;
				// otherwise the DSN or friendly name becomes the cache folder.
				catalogCache.SetFolder(connParamHolder.IsCatalogCachingEnabled() ? connParamHolder.GetDsnOrFriendlyName() : null);
				this.SetCatalogCache(catalogCache);
			}
			return t2;
		}

		/// <summary>
		/// Looks up one table from a qualified name and returns the first match, or null when there
		/// is none. An empty schema part becomes null so that it is not used as a filter. The parts
		/// go into the same FindTables argument positions that ResolveTable uses for owner, table
		/// name and object kind.
		/// </summary>
		public TableInfo FindTable(string s, string s2)
		{
			string x = this.GetSchemaPart(s);
			string y = this.GetCatalogPart(s);
			if(x!= null && x.Length == 0) x = null;
			List<TableInfo> x1 = FindTables(null, x, y, s2, null);
			if (x1 != null && x1.Count > 0)
				return x1[0];
			return null;
		}

		protected abstract void ResetState();
		/// <summary>
		/// Implementations must set IsConnected, because Connect reads that field rather than the
		/// returned status to decide whether to continue.
		/// </summary>
		public abstract ColumnStatusBase ConnectWith(ConnParamHolder connParamHolder);

		public abstract ColumnStatusBase ExecuteStatement(string s, List<DbColumnInfo> list, bool b = true);
		public abstract ColumnStatusBase Rollback();
		public abstract long GetRowCount(ColumnStatusBase t);
		public abstract ColumnStatusBase ExecuteWithParams(IResultSet dV, List<DbColumnInfo> list);
		public abstract ColumnStatusBase ExecuteBundle(QueryBundle queryBundle);
		public abstract ColumnStatusBase ExecuteWithProgress(QueryBundle queryBundle, bool ed, out int int2, bool b0, ExecuteCallback bu, Control control);
		
		public abstract ColumnStatusBase SetAutoCommit(bool b);
		public abstract ColumnStatusBase ChangeDatabase(string s);
		
		/// <summary>
		/// Removes a final two-character suffix of a semicolon followed by '1' or '0'. Example:
		/// "proc;1" becomes "proc", and "proc;2" stays unchanged. Null gives "", strings of length
		/// 0 or 1 come back as they are, and an indexing error is logged and the input is returned.
		/// </summary>
		protected string StripTrailingFlag(string str)
		{
			if (str == null) return "";
			if (str.Length <= 1) return str;
			try {
				char[] x = str.ToCharArray();
				int n1 = str.Length-1;
				if (x[n1-1] == ';' && (x[n1] == '1' || x[n1] == '0')) {
					return str.Substring(0, n1-1);
				}
			} catch (Exception w) {
				Logger.Log (Logger.LogLevel.Error2, "Error in '" + str + "': " + w.Message);
			}

			return str;
		}

		/// <summary>
		/// Builds a CREATE TABLE script either from a given column list or from the result columns
		/// of running query; query takes priority when both are given. It returns false with a
		/// message in script when neither source is given, the query fails, or the query returns no
		/// columns.
		/// </summary>
		public bool TryBuildCreateTable(string tableName, string query, out string script, List<DBColumn> columns)
		{
			if (query == null && columns == null)
			{
				script = LazyStringTable.GetNoColumnSourceText();
				return false;
			}
			int columnCount;
			if (query == null)
			{
				columnCount = columns.Count;
			}
			else
			{
				// The query is executed only so that its result columns can be read; the cursor
				// this opens is closed by CloseCursor after the loop.
				ColumnStatusBase status = ExecuteStatement(query, null, false);
				if (!status.IsAcceptable(true))
				{
					script = status.GetDisplayName();
					return false;
				}
				columnCount = GetStatusCode(status);
				if (!status.IsAcceptable(true) || columnCount <= 0)
				{
					script = LazyStringTable.GetNoColumnsReturnedText();
					return false;
				}
			}
			StringBuilder sb = new StringBuilder();
			sb.Append(LazyStringTable.GetCreateTablePrefix()).Append(tableName).Append(" (").Append(Logger.NewLine);
			// Column indexes start at 1 for GetColumnAt, so the list is read at i - 1. Example:
			// with 3 columns, columns 1 and 2 are followed by the delimiter and a newline, and
			// column 3 only by a newline.
			for (ushort i = 1; i <= columnCount; i++)
			{
				DBColumn column;
				if (query == null)
				{
					column = columns[i - 1];
				}
				else
				{
					column = GetColumnAt(i);
					if (columns != null)
					{
						// When the script comes from a query, a non-null columns list is filled
						// with the columns that were read, so the caller gets them back.
						columns.Add(column);
					}
				}
				// Only columns passed in by the caller are mapped to a type of this connection,
				// because their types may come from another database; columns read from the query
				// are already native.
				if (query == null && column.ActualDataType != null)
				{
					column.ActualDataType = FindDataTypeForFamily(column.ActualDataType.GetFamily(), column.DatatypeName);
				}
				sb.Append(column.GenerateLineForCreateTable(this, column.IsPartOfPk(), true, false));
				if (i == columnCount)
				{
					sb.Append(Logger.NewLine);
				}
				else
				{
					sb.Append(LazyStringTable.GetColumnDelimiter()).Append(Logger.NewLine);
				}
			}
			sb.Append(")").Append(Logger.NewLine);
			if (query != null)
			{
				CloseCursor();
			}
			script = sb.ToString();
			return true;
		}

		/// <summary>
		/// Chooses a data type on this connection for a family of types. It tries the exact type
		/// text first, then a fixed list of candidate names and codes for each family; unknown
		/// families, and integer, long-char or CLOB families with no match, fall back to the NCHAR
		/// lookup at the end. Because FindDataType matches names before codes, any type whose name
		/// matches a candidate wins over a type that only matches the code.
		/// </summary>
		public DBDataType FindDataTypeForFamily(DataTypeFamily dataTypeFamily, string textOfDatatype = null)
		{
			if (!string.IsNullOrEmpty(textOfDatatype)) {
				DBDataType resType = this.FindDataType(textOfDatatype, 123456);
				if (resType != null)
					return resType;
			}
			if (dataTypeFamily == DataTypeFamily.DtfChar)
			{
				DBDataType dBDataType2 = FindDataType("NVARCHAR", -9);
				if (dBDataType2 != null)
				{
					return dBDataType2;
				}
				dBDataType2 = FindDataType("NCHAR", 12);
				if (dBDataType2 != null)
				{
					return dBDataType2;
				}
				return FindDataType("CHAR", 1);
			}
			else if (dataTypeFamily == DataTypeFamily.DtfBit)
			{
				return FindDataType("BIT", -7);
			}
			else if (dataTypeFamily == DataTypeFamily.DtfBinary)
			{
				DBDataType dBDataType3 = FindDataType("VARBINARY", -3);
				if (dBDataType3 != null)
				{
					return dBDataType3;
				}
				return FindDataType("BINARY", -2);
			}
			else if(dataTypeFamily == DataTypeFamily.DtfBlob)
			{
				DBDataType dBDataType4 = FindDataType("VARBINARY", -4);
				if (dBDataType4 != null)
				{
					return dBDataType4;
				}
				dBDataType4 = FindDataType("BINARY", -3);
				if (dBDataType4 != null)
				{
					return dBDataType4;
				}
				return FindDataType("BINARY", -2);
			}
			else 
			{
				// The long-char and CLOB branches do not return when nothing matches, so they fall
				// through the remaining checks to the final fallback.
				if (dataTypeFamily == DataTypeFamily.DtfLongVarChar)
				{
					DBDataType dBDataType5 = FindDataType("NTEXT", -10);
					if (dBDataType5 != null)
					{
						return dBDataType5;
					}
					dBDataType5 = FindDataType("TEXT", -1);
					if (dBDataType5 != null)
					{
						return dBDataType5;
					}
				}
				if (dataTypeFamily == DataTypeFamily.DtfClob)
				{
					DBDataType dBDataType6 = FindDataType("VARCHAR", -10);
					if (dBDataType6 != null)
					{
						return dBDataType6;
					}
					dBDataType6 = FindDataType("VARCHAR", -1);
					if (dBDataType6 != null)
					{
						return dBDataType6;
					}
				}
				if (dataTypeFamily == DataTypeFamily.DtfDateTime)
				{
					DBDataType dBDataType7 = FindDataType("DATETIME", 93);
					if (dBDataType7 != null)
					{
						return dBDataType7;
					}
					dBDataType7 = FindDataType("TIMESTAMP", 11);
					if (dBDataType7 != null)
					{
						return dBDataType7;
					}
					dBDataType7 = FindDataType("DATE", 91);
					if (dBDataType7 != null)
					{
						return dBDataType7;
					}
					return FindDataType("TIME", 92);
				}
				else if (dataTypeFamily == DataTypeFamily.DtfFloat)
				{
					DBDataType dBDataType8 = FindDataType("FLOAT", 6);
					if (dBDataType8 != null)
					{
						return dBDataType8;
					}
					dBDataType8 = FindDataType("REAL", 7);
					if (dBDataType8 != null)
					{
						return dBDataType8;
					}
					dBDataType8 = FindDataType("DECIMAL", 3);
					if (dBDataType8 != null)
					{
						return dBDataType8;
					}
					return FindDataType("DOUBLE", 8);
				}
				else
				{
					if (dataTypeFamily == DataTypeFamily.DtfInteger)
					{
						DBDataType dBDataType9 = FindDataType("INTEGER", 4);
						if (dBDataType9 != null)
						{
							return dBDataType9;
						}
						dBDataType9 = FindDataType("NUMERIC", 2);
						if (dBDataType9 != null)
						{
							return dBDataType9;
						}
					}
					return FindDataType("NCHAR", 12);
				}
			}
		}
		
		/// <summary>
		/// Quotes each dot-separated part of a name that contains a space or hyphen, is a reserved
		/// word, or is forced. Example with quote char '"': "dbo.my table" becomes dbo."my table".
		/// Empty segments are dropped, so "a..b" comes back as "a.b".
		/// </summary>
		public string QuoteIdentifiers(string str, bool quetQuotes = false)
		{
			if (string.IsNullOrEmpty(str))
			{
				return "";
			}
			// The user preference for always quoting overrides a false argument.
			if (AppSettings.GetInstance().GetPreferences().AlwaysQuoteIdentifiers())
			{
				quetQuotes = true;
			}
			DbConnectionInfo connectionInformation = 
				this.GetConnectionInfo();
			// The double quote is used when no connection information is available.
			string text = (connectionInformation ==null
				? "\""
				: 
				connectionInformation.IdentifierQuoteChar);
			char[] separator = new char[]{'.'};
			string[] array = str.Split(separator,StringSplitOptions.RemoveEmptyEntries);
			StringBuilder stringBuilder = new StringBuilder();
			for (int i = 0; i < array.Length; i++)
			{
				if (i > 0)
				{
					stringBuilder.Append(".");
				}
				// The non-short-circuit | evaluates both sides, and the result is the same as with
				// ||.
				if ((array[i].IndexOf(' ') >= 0 || !(array[i].IndexOf('-') < 0)) | quetQuotes || this.IsReservedWord(array[i]))
				{
					stringBuilder.Append(text + array[i] + text);
				}
				else
				{
					stringBuilder.Append(array[i]);
				}
			}
			return stringBuilder.ToString();
		}
		
		/// <summary>
		/// Returns "" when there is no connection information or when schemas are not supported;
		/// otherwise the schema part of the qualified name.
		/// </summary>
		public string GetSchemaPart(string str)
		{
			if (this.GetConnectionInfo()==null) return "";
			if (!GetConnectionInfo().SchemaIsSupported)
			{
				return "";
			}
			return FileHelper.GetSchemaName(str);
		}

		/// <summary>
		/// Returns the whole input when there is no connection information or schemas are not
		/// supported; otherwise only the object-name part.
		/// </summary>
		public string GetCatalogPart(string str)
		{
			if (this.GetConnectionInfo()==null) return str;
			if (!GetConnectionInfo().SchemaIsSupported)
			{
				return str;
			}
			return FileHelper.GetObjectName(str);
		}

		/// <summary>
		/// Removes every occurrence of the connection's quote character, not just the outer pair.
		/// Example: "\"dbo\".\"t\"" becomes dbo.t.
		/// </summary>
		public string StripQuoteChars(string str)
		{
			DbConnectionInfo connectionInformation = this.GetConnectionInfo();
			string text = (connectionInformation == null? "\"" : connectionInformation.IdentifierQuoteChar);
			
			// There are cases when the quoting identifier is *EMPTY STRING*
			if(text.Length != 1)
			{
				return str;
			}

			StringBuilder sb = new StringBuilder();
			foreach (char c in str)
			{
				if (c != text[0])
				{
					sb.Append(c);
				}
			}
			
			return sb.ToString();
		}

		/// <summary>
		/// This text is what FillResultRows stores in place of null cells.
		/// </summary>
		public string GetDefaultValue()
		{
			return LazyStringTable.GetNullValueText();
		}
		
		/// <summary>
		/// The check is case-insensitive because the key is uppercased and the built-in list is
		/// uppercase; a word counts as reserved if it is in the shared list or if the connection
		/// reports it as a keyword.
		/// </summary>
		public bool IsReservedWord(string key)
		{
			if (string.IsNullOrEmpty(key))
			{
				return false;
			}
			key = key.ToUpper();
			if (Keywords == null)
			{
				LoadKeywords();
			}
			if (Keywords != null && Keywords.Contains(key))
			{
				return true;
			}
			DbConnectionInfo connectionInformation = GetConnectionInfo();
			if (connectionInformation == null) return false;
			return connectionInformation.IsKeyword(key);
		}
		public bool IsOpenState()
		{
			return IsOpen;
		}
		
		/// <summary>
		/// Completes a table's metadata step by step and returns bit flags for the steps performed:
		/// 1 for resolving the name, 2 for columns, 4 for primary keys, 8 for the options step. It
		/// returns 16 when the name cannot be found. Valid cache data for the object kind replaces
		/// the live lookups; otherwise missing parts are loaded and the table is saved back to the
		/// cache.
		/// </summary>
		public int ResolveTable(TableInfo t, ExportOptions connParams)
		{
			int result = 0;
			if (!t.IsParsed) {
				List<TableInfo> lstT = this.FindTables(null, t.OwnerName, t.TableName, t.ObjectKind, null);
				if (lstT == null || lstT.Count == 0) {
					return 16;
				}
				// When several objects match, the first match is used and a warning is logged.
				if(lstT.Count>1) {
					Logger.Log (Logger.LogLevel.Warning, "More than one meta object (table/view) found for '" + t.OwnerName + "." + t.TableName);
				}
				
				{
					t.Catalog = lstT[0].Catalog;
					t.OwnerName = lstT[0].OwnerName;
					t.TableName = lstT[0].TableName;
					t.ObjectKind = lstT[0].ObjectKind;
					t.Remarks = lstT[0].Remarks;
					t.IsParsed = true;
				}
				result = result | 1;
			}
		
			// Bits 1, 2 and 4 of the cache result map to flags 2, 4 and 8. Example: a cache result
			// of 3 adds 2 and 4, so an already parsed table returns 6.
			if (ObjectCache != null && ObjectCache.ValidateFile(t.ObjectKind)) {
				int res = ObjectCache.LoadSchema(t);
				if (res > 0) {
					if ((res & 1) == 1) {
						result |= 2;
					}
					if ((res & 2) == 2)
					{
						result |= 4;
					}
					if ((res & 4) == 4)
					{
						result |= 8;
					}
					t.MarkColumnFlags();
					t.DependencyFlags = res;
					return result;
				}
			}
			if (t.Columns == null) {
				t.LoadColumns(this);
				result = result | 2;
			}
			// Objects whose kind equals this marker skip the key and options steps and are cached
			// with columns only.
			if (t.ObjectKind.Equals(LazyStringTable.GetPkNullMarker()))
			{
				if(ObjectCache!=null) ObjectCache.SaveTable(t);
				return result;
			} else 
			{
			if (t.PrimaryKeys == null) {
				t.EnsurePrimaryKeys(this);
				result = result | 4;
			}
			if (t.ForeignKeys == null) {

				// Both lookups default to the debug-mode setting. Each one is switched off when
				// its connection option equals the compared string, ignoring case. Without
				// options, function-index lookup is on and persisted-index lookup is off.
				bool fncIdxLookingupStage = Logger.IsDebugMode();
				bool prsIdxLookingupStage = Logger.IsDebugMode();
				if (connParams != null)
				{
					if(connParams.GetValue (LazyStringTable.GetFunctionIndexOptionKey()).Equals(LazyStringTable.GetString849(), StringComparison.OrdinalIgnoreCase))
					{
						fncIdxLookingupStage = false;
					}
					if(connParams.GetValue (LazyStringTable.GetPersistedIndexOptionKey()).Equals(LazyStringTable.GetString849(), StringComparison.OrdinalIgnoreCase))
					{
						prsIdxLookingupStage = false;
					}
				} else {
					fncIdxLookingupStage = true;
					prsIdxLookingupStage = false;
				}
				this.SetTableOptions(t, fncIdxLookingupStage, prsIdxLookingupStage);
				result = result | 8;
			}
			t.MarkColumnFlags();
			if(ObjectCache!=null) ObjectCache.SaveTable(t);

			return result;
			}
		}

	/// <summary>
	/// Marks the adapter open and then either disconnects, when b is true, or resets the subclass
	/// state.
	/// </summary>
	public void Activate(bool b) {
			IsOpen = true;
			if (b) {
				Disconnect();
			} else ResetState();

		}

		/// <summary>
		/// Creates n parameter descriptions, each copied from the table column at the same position
		/// when the table has columns. It returns null after logging if the table has fewer columns
		/// than n; with no table, or no columns, it gives n default mappers.
		/// </summary>
		public List<DbColumnInfo> CreateParameters(int n, TableInfo u)
		{
			List<DbColumnInfo> list = new List<DbColumnInfo>(n);
			for (int i = 0; i < n; i++)
			{
				NativeTypeMapper mapper = new NativeTypeMapper();
				if (u != null && u.Columns != null)
				{
					if (u.Columns.Count <= i)
					{
						Logger.Log(Logger.LogLevel.Error2, LazyStringTable.GetParameterCountErrorText() + n.ToString() + LazyStringTable.GetParameterCountSeparator() + u.Columns.Count.ToString());
						return null;
					}
					mapper.CloneFrom(u.Columns[i]);
				}
				list.Add(mapper);
			}
			return list;
		}
		
		/// <summary>
		/// Builds a parameterised INSERT statement. A true entry in selCols excludes that column.
		/// Example: columns A, B, C with selCols [false, true, false] give INSERT INTO t ("A", "C")
		/// and, on the next line, VALUES (?, ?).
		/// </summary>
		public string BuildColumnList(TableInfo t, List<DBColumn> columns, List<bool> selCols = null, string schemaApplied = "")
		{
			StringBuilder s = new StringBuilder();
			StringBuilder s2 = new StringBuilder();
			s.Append("INSERT INTO ").Append(t.QuoteQualifiedName(schemaApplied)).Append(" (");
			s2.Append("VALUES (");
			// Column names are always wrapped in the quote character here, unlike
			// QuoteIdentifiers; connection information must be available.
			string str2 = this.GetConnectionInfo().IdentifierQuoteChar;
			bool b = true;
			if (selCols != null) {
				Debug.Assert(selCols.Count == columns.Count);
			}
			for (int k = 0; k < columns.Count; k++)
			{
				DBColumn c = columns[k];
				if (selCols == null || !selCols[k])
				{
					if (!b)
					{
						s.Append(", ");
						s2.Append(", ");
					}
					b = false;
					s.Append(str2).Append(c.ColumnName).Append(str2);
					s2.Append("?");
				}
			}
			s2.Append(")");
			return s.ToString() + ")" + Logger.NewLine + s2.ToString();
		}
		
		/// <summary>
		/// Returns the schema text cached in a file for this connection unless forceRefetch is set
		/// or reading the file fails. Otherwise it builds CREATE TABLE scripts for the tables in a,
		/// overwrites the cache file and returns the new text.
		/// </summary>
		public string GetSchemaText(List<TableInfo> a, List<TableInfo> b, List<ProcedureInfo> lst, bool forceRefetch = false)
		{
			string metaFilePath = GetSchemaFilePath();
			if (File.Exists(metaFilePath) && !forceRefetch)
			{
				string text;
				if (FileHelper.TryReadAllText(metaFilePath, out text, -1))
				{
					return text;
				}
			}
			StringBuilder stringBuilder = new StringBuilder();
			int maxObjs = WinSqlPref.GetInstance().MaxObjectForAiSchema;
			int num = 0;
			foreach (TableInfo current in a)
			{
				stringBuilder.Append(current.BuildCreateTableScript(this, null, false));
				stringBuilder.Append(LazyStringTable.GetSchemaEntryTerminator()).Append(Logger.NewLine);
				num++;
				// The limit is checked after appending, so a limit of 50 writes 50 scripts and the
				// 50th table is named in the warning.
				if (num >= maxObjs)
				{
					Logger.Log(Logger.LogLevel.Warning, LazyStringTable.GetSchemaTruncatedText() + current.QuoteQualifiedName(""));
					break;
				}
			}
			FileHelper.WriteAllText(stringBuilder.ToString(), metaFilePath, false);
			return stringBuilder.ToString();
		}
		
		public abstract bool TryGetConnectionParts(out int u, out string s, out string s2);
		/// <summary>
		/// Gives the cache folder, then the DSN or friendly name, then the file "schema"; the
		/// connection folder is created if missing so the later write can succeed.
		/// </summary>
		private string GetSchemaFilePath()
		{
			string text = Path.Combine(FileHelper.GetCacheFolder(), ConnParams.GetDsnOrFriendlyName());
			if (!Directory.Exists(text))
			{
				Directory.CreateDirectory(text);
			}
			text = Path.Combine(text, "schema");
			return text;
		}
		public abstract void SetColumns(List<DBColumn> l);
		
		public ObjectCacheStore GetCatalogCache()
		{
			return ObjectCache;
		}

		public void Deactivate()
		{
			IsOpen = false;
		}

		/// <summary>
		/// Runs the plugin's configured start-up script, or the default one when none is
		/// configured; any exception is logged rather than thrown.
		/// </summary>
		public void RunDefaultScript()
		{
			try
			{
				string script = null;
				if (ConnParams.Plugin != null)
				{
					script = ConnParams.Plugin.GetValue(LazyStringTable.GetString756());
				}
				if (string.IsNullOrWhiteSpace(script))
				{
					script = LazyStringTable.GetDefaultScript();
				}
				this.ExecuteSingleStatement(script, null);
			}
			catch (Exception ex)
			{
				Logger.Log(Logger.LogLevel.Error2, LazyStringTable.GetDefaultScriptErrorText() + ex.Message);
			}
		}

		/// <summary>
		/// Runs a query bundle and copies up to maxRows rows into resultSet; zero or a negative
		/// value reads all rows. It returns the failing status as is, status 100 when there is no
		/// result set, or status 0 with the fetched row count.
		/// </summary>
		public ColumnStatusBase ExecuteAndFill(QueryBundle queryBundle, IResultSet resultSet, List<DBColumn> columns, int maxRows = -1)
		{
			queryBundle.MaxRows = maxRows;
			ColumnStatusBase status = ExecuteBundle(queryBundle);
			if (!status.IsAcceptable(true))
			{
				Logger.Log(Logger.LogLevel.Error2, LazyStringTable.GetQueryFailedText() + queryBundle.ScriptWithoutParams + LazyStringTable.GetQueryFailedSeparator() + status.DisplayName);
				return status;
			}
			short columnCount = GetStatusCode(status);
			if (columnCount <= 0)
			{
				return new ColumnStatusBase() { StatusCode = 100, ShortName = LazyStringTable.GetNoResultSetText() };
			}
			int rowCount = FillResultRows(resultSet, columns, maxRows, columnCount);
			return new ColumnStatusBase() { StatusCode = 0, ShortName = LazyStringTable.GetRowsFetchedText() + rowCount.ToString() };
		}
		
		/// <summary>
		/// Splits a script into statements and runs each one. It returns the number of blank
		/// segments plus successful statements, and writes one '1' or '0' per executed statement to
		/// results. Example: segments "select 1", "  ", "bad sql" give results "10" and a return of
		/// 2.
		/// </summary>
		public int ExecuteScriptBlocks(string str, out int nrOfQueries, out string results, bool stopOnError, StringBuilder sb = null)
		{
			BatchExecutor dataBatchHolder = new BatchExecutor();
			StringBuilder returnedData = new StringBuilder();
			nrOfQueries = dataBatchHolder.FindMatches(str,AppSettings.GetInstance().GetConnectionProfile());
			int num = 0;
			for (int i = 0; i < nrOfQueries; i++)
			{
				string query = dataBatchHolder.GetSegment(i);

				if (AppSettings.GetInstance().GetPreferences().FormatBeforeExecute())
				{
					query = SqlFormatter.GetInstance().Format(query, false);
				}
				// Blank segments count as successes but add no entry to results, so results can be
				// shorter than nrOfQueries.
				if (string.IsNullOrEmpty(query.Trim()))
				{
					num++;
				}
				else
				{
					if (this.ExecuteSingleStatement(query, sb))
					{
						returnedData.Append(1);
						num++;
					}
					else
					{
						returnedData.Append(0);
						if(sb != null) sb.Append(Logger.NewLine);
						if (stopOnError)
						{
							this.WriteOutput("\nExecution stopped on error");
							break;
						}
					}
				}
			}
			results = returnedData.ToString();
			// Closes the output writer after the batch, which ends the output that
			// ExecuteSingleStatement produced through WriteOutput.
			CloseOutputFile();
			return num;
		}

		public ConnParamHolder GetConnParams()
		{
			return ConnParams;
		}
		
		/// <summary>
		/// Runs one ad-hoc statement and reports the outcome to the output file and the log
		/// recorder. It returns false if not connected or if execution fails, and otherwise true,
		/// even when counting affected rows fails.
		/// </summary>
		public bool ExecuteSingleStatement(string q, StringBuilder sb=null)
		{
			if(!IsConnected) {
				WriteOutput("WARNING: Cannot perform ad-hoc (non prepared statements) execution if not in debug mode!");
				return false;
			}
			// debug-print shortened query
			string text = ((q.Length > 80) ? (q.Substring(0, 80) + " ...") : q);
			text = text.Replace('\n', ' ');
			text = text.Replace('\r', ' ');
			LogRecorder.GetInstance().Record(text, LogRecorder.Severity.Info);
			
			ColumnStatusBase t = ExecuteBundle(new QueryBundle(q, null));
			if (!t.IsAcceptable(false))
			{
				if (sb != null) sb.Append(t.GetDisplayName());
				return false;
			}
			string message = (t.IsActive() ? t.GetShortName() : null);
			short num = GetStatusCode(t);
			// A column count of 0 means there is no result set, so the affected-row count is
			// reported; a short message from an active status replaces the count text.
			if (num == 0)
			{
				long num2 = GetRowCount(t);
				if (t.IsAcceptable(true))
				{
					string t2 = ((num2 > 0) ? (num2.ToString() + LazyStringTable.GetRowsSuffixText()) : LazyStringTable.GetNoRowsAffectedText());
					if (!string.IsNullOrEmpty(message))
					{
						t2 = t.GetShortName();
					}
					this.WriteOutput(t2);
					LogRecorder.GetInstance().Record(t2, LogRecorder.Severity.Info);
				}
				else
				{
					string text2 = LazyStringTable.GetAffectedRowsErrorText() + t.GetDisplayName();
					this.WriteOutput(text2);
					LogRecorder.GetInstance().Record(text2, LogRecorder.Severity.Error);
				}
			}
			else
			{
				if (!string.IsNullOrEmpty(message))
				{
					this.WriteOutput(message);
					LogRecorder.GetInstance().Record(message, LogRecorder.Severity.Info);
				}
				// A result set is printed as a text table, which also fetches all rows and closes
				// the cursor.
				this.PrintResultRows(num);
			}
			return true;
		}
		
		/// <summary>
		/// Fills the shared keyword set from the built-in list and then adds the uppercased lines
		/// of an optional SQLKeywords.txt in the application folder. The set removes duplicates,
		/// and each built-in entry is one line, so "WITHIN GROUP" is stored as a single entry.
		/// </summary>
		private void LoadKeywords()
		{
			Keywords = new HashSet<string>();
			string text = "ALL\nALTER\nAND\nANY\nARE\nAS\nASC\nAUTHORIZATION\nBACKUP\nBEGIN\nBETWEEN\nBREAK\nBROWSE\nBULK\nBY\nCASCADE\nCASE\nCHECK\nCHECKPOINT\nCLOSE\nCLUSTERED\nCOALESCE\nCOLLATE\nCOLUMN\nCOMMIT\nCOMPUTE\nCONSTRAINT\nCONTAINS\nCONTAINSTABLE\nCONTINUE\nCONVERT\nCREATE\nCROSS\nCURRENT\nCURRENT_DATE\nCURRENT_TIME\nCURRENT_TIMESTAMP\nCURRENT_USER\nCURSOR\nDATABASE\nDBCC\nDEALLOCATE\nDECLARE\nDEFAULT\nDELETE\nDENY\nDESC\nDISK\nDISTINCT\nDISTRIBUTED\nDOUBLE\nDROP\nDUMP\nELSE\nEND\nERRLVL\nESCAPE\nEXCEPT\nEXEC\nEXECUTE\nEXISTS\nEXIT\nEXTERNAL\nFETCH\nFILE\nFILLFACTOR\nFOR\nFOREIGN\nFREETEXT\nFREETEXTTABLE\nFROM\nFULL\nFUNCTION\nGOTO\nGRANT\nGROUP\nHAVING\nHOLDLOCK\nIDENTITY\nIDENTITY_INSERT\nIDENTITYCOL\nIF\nIN\nINDEX\nINNER\nINSERT\nINTERSECT\nINTO\nIS\nJOIN\nKEY\nKILL\nLEFT\nLIKE\nLINENO\nLOAD\nMERGE\nNATIONAL\nNOCHECK\nNONCLUSTERED\nNOT\nNULL\nNULLIF\nOF\nOFF\nOFFSETS\nON\nOPEN\nOPENDATASOURCE\nOPENQUERY\nOPENROWSET\nOPENXML\nOPTION\nOR\nORDER\nOUTER\nOVER\nPERCENT\nPIVOT\nPLAN\nPRECISION\nPRIMARY\nPRINT\nPROC\nPROCEDURE\nPUBLIC\nRAISERROR\nREAD\nREADTEXT\nRECONFIGURE\nREFERENCES\nREPLICATION\nRESTORE\nRESTRICT\nRETURN\nREVERT\nREVOKE\nRIGHT\nROLLBACK\nROWCOUNT\nROWGUIDCOL\nRULE\nSAVE\nSCHEMA\nSECURITYAUDIT\nSELECT\nSEMANTICKEYPHRASETABLE\nSEMANTICSIMILARITYDETAILSTABLE\nSEMANTICSIMILARITYTABLE\nSESSION_USER\nSET\nSETUSER\nSHUTDOWN\nSOME\nSTATISTICS\nSYSTEM_USER\nTABLE\nTABLESAMPLE\nTEXTSIZE\nTHEN\nTO\nTOP\nTRAN\nTRANSACTION\nTRIGGER\nTRUNCATE\nTRY_CONVERT\nTSEQUAL\nUNION\nUNIQUE\nUNPIVOT\nUPDATE\nUPDATETEXT\nUSE\nUSER\nVALUES\nVARYING\nVIEW\nWAITFOR\nWHEN\nWHERE\nWHILE\nWITH\nWITHIN GROUP\nWRITETEXT";
			List<string> list = FileHelper.SplitLines(text);
			foreach (string item in list)
			{
				Keywords.Add(item);
			}
			string path = Path.Combine(FileHelper.GetAppFolder(), "SQLKeywords.txt");
			if (File.Exists(path))
			{
				List<string> list2 = FileHelper.ReadLines(path, -1);
				if (list2 != null && list2.Count > 0)
				{
					foreach (string item2 in list2)
					{
						Keywords.Add(item2.ToUpper());
					}
				}
			}
		}
		/// <summary>
		/// Does nothing when no output file is configured; the writer is closed by the file name
		/// without extension.
		/// </summary>
		private void CloseOutputFile()
		{
			if (ConnParams == null)
			{
				return;
			}
			if (string.IsNullOrEmpty(ConnParams.GetOutputFile(false)))
			{
				return;
			}
			string outputFile = ConnParams.GetOutputFile(true);
			LogFileManager.GetInstance().CloseWriter(Path.GetFileNameWithoutExtension(outputFile), false);
		}
		
		/// <summary>
		/// Searches in two passes, a case-insensitive name match first and then a numeric code
		/// match, so a matching name is preferred even when another type appears earlier with the
		/// same code.
		/// </summary>
		public DBDataType FindDataType(string s, int n)
		{
			if (DataTypes == null)
			{
				return null;
			}
			foreach (DBDataType current in DataTypes)
			{
				if (current.TypeName.Equals(s, StringComparison.OrdinalIgnoreCase))
				{
					return current;
				}
			}
			foreach (DBDataType current2 in DataTypes)
			{
				if (current2.Datatype == n)
				{
					return current2;
				}
			}
			return null;
		}
		/// <summary>
		/// Each finder loads the type list from the plugin again and returns the first type whose
		/// code matches, trying codes in a fixed order. Example: if the list contains types with
		/// codes 93 and 11, the one with code 11 is returned.
		/// </summary>
		public DBDataType FindDateTimeType()
		{
			List<DBDataType> list = LoadDataTypes(ConnParams.Plugin);
			if (list == null)
			{
				return null;
			}
			foreach (DBDataType current in list.Where(x=>x.Datatype == 11))
			{
				return current;
			}
			foreach(DBDataType dBDataType in list.Where(x=>x.Datatype == 93))
			{
				return dBDataType;
			}
			foreach (DBDataType dBDataType2 in list.Where(x=>x.Datatype == 91))
			{
				return dBDataType2;
			}
			return list.FirstOrDefault(x=>x.Datatype == 92);
		}
		public DBDataType FindDecimalType()
		{
			List<DBDataType> list = LoadDataTypes(ConnParams.Plugin);
			if (list == null)
			{
				return null;
			}
			foreach (DBDataType current in list.Where(x=>x.Datatype == 6))
			{
				return current;
			}
			foreach (DBDataType current2 in list.Where(x=>x.Datatype == 8))
			{
				return current2;
			}
			foreach (DBDataType current3 in list.Where(x=>x.Datatype == 3))
			{
				return current3;
			}
			return list.FirstOrDefault(x=>x.Datatype == 7);
		}
		public DBDataType FindIntegerType()
		{
			List<DBDataType> list = LoadDataTypes(ConnParams.Plugin);
			if (list == null)
			{
				return null;
			}
			foreach (DBDataType current in list.Where(x=>x.Datatype == 4))
			{
				return current;
			}
			foreach (DBDataType current2 in list.Where(x=>x.Datatype == 2))
			{
				return current2;
			}
			return list.FirstOrDefault(x=>x.Datatype == 5);
		}
		public DBDataType FindStringType()
		{
			// Null here makes Connect skip registering script options for the backend.
			List<DBDataType> list = LoadDataTypes(ConnParams.Plugin);
			if (list == null)
			{
				Logger.Log("Plugin problems returns null for data type and information which of the two must not be the case at this stage!!!");
				return null;
			}
			Logger.Log("GetUuidDataType: Passed " + list.Count.ToString() + " plugin data types to look through");
			foreach (DBDataType current in list.Where(x=>x.Datatype == 12))
			{
				return current;
			}
			foreach (DBDataType current2 in list.Where(x=>x.Datatype == 1))
			{
				return current2;
			}
			return list.FirstOrDefault(x=>x.Datatype == -9);
		}
		/// <summary>
		/// Reads the column descriptions of the open cursor into list and the headers of dv,
		/// creating either one when null, and then copies rows until n rows are read (no limit when
		/// n is 0 or less), a fetch fails, or dv reports it is loaded. The cursor is always closed
		/// and the number of rows copied is returned. A non-null list passed in gets the columns
		/// appended.
		/// </summary>
		protected int FillResultRows(IResultSet dv, List<DBColumn> list, int n, short n2)
		{
			if (list == null)
			{
				list = new List<DBColumn>(n2);
			}
			if (dv == null)
			{
				dv = new ResultTable(n2);
			}
			dv.Initialize(n2);
			dv.SetColumns(list);
			for (ushort num = 0; num < n2; num += 1)
			{
				DBColumn dBColumn = GetColumnAt((ushort)(num + 1)); // ODBC is based on index 1
				list.Add(dBColumn);
				dv.SetHeader(dBColumn.ColumnName, num);
			}
			SetColumns(list);
			int num2 = 0;
			while (n <= 0 || num2 < n)
			{
				ColumnStatusBase t = FetchNextRow();
				if (!t.IsAcceptable(true))
				{
                    break;
				}
				if (dv.IsLoaded())
				{
					break;
				}
				for (ushort num3 = 0; num3 < n2; num3 += 1)
				{
					CellValue bS = GetCellValue(list[(int)num3]);
					// Null cells are stored as the text from GetDefaultValue, so the table holds
					// only strings.
					dv.SetCell((int)num3, num2, bS.IsNull ? GetDefaultValue() : bS.Value);
				}
				num2++;
			}
			CloseCursor();
			return num2;
		}
		
		/// <summary>
		/// Prints the open result set as a fixed-width text table: a header line, a dash line, one
		/// line per row and then a row count. Each width starts from the column length, is capped
		/// at the preferred maximum, is raised to the label length and then to at least 4. Example:
		/// a numeric column of length 10 gets width 12; a text column of length 200 with a maximum
		/// of 30 and a 31-character label gets width 31.
		/// </summary>
		private void PrintResultRows(short value)
		{
			List<DBColumn> l = ReadResultColumns(value);
			List<ColumnLayout> list2 = new List<ColumnLayout>(value);
			StringBuilder stringBuilder2 = new StringBuilder();
			StringBuilder stringBuilder3 = new StringBuilder();
			int num2 = AppSettings.GetInstance().GetPreferences().MaxColumnWidth();
			for (short num6 = 0; num6 < value; num6 += 1)
			{
				DBColumn dBColumn = l[(int)num6];
				list2.Add(new ColumnLayout());
				list2[(int)num6].RightAlign = AppSettings.GetInstance().GetPreferences().RightAlignNumbers() && dBColumn.IsNumericType();
				if (dBColumn.IsNumericType())
				{
					list2[(int)num6].Width = dBColumn.ColumnLength + 2L;
				}
				else if (dBColumn.IsBinaryType())
				{
					// Binary widths are double the length, but any length over 1048576 gets a
					// fixed width of 2097152.
					if (dBColumn.ColumnLength > 1048576L)
					{
						list2[(int)num6].Width = 2097152L;
					}
					else
					{
						list2[(int)num6].Width = dBColumn.ColumnLength * 2L;
					}
				}
				else
				{
					list2[(int)num6].Width = dBColumn.ColumnLength;
				}
				if (list2[(int)num6].Width > (long)num2)
				{
					list2[(int)num6].Width = (long)num2;
				}
				if (list2[(int)num6].Width < (long)dBColumn.ColumnLabel.Length)
				{
					list2[(int)num6].Width = (long)dBColumn.ColumnLabel.Length;
				}
				if (list2[(int)num6].Width < 4L)
				{
					list2[(int)num6].Width = 4L;
				}
				stringBuilder2.Append(FileHelper.PadRight(dBColumn.ColumnLabel, (int)list2[(int)num6].Width, ' ')).Append(' ');
				stringBuilder3.Append(FileHelper.PadRight("", (int)list2[(int)num6].Width, '-')).Append(' ');
			}
			WriteOutput(stringBuilder2.ToString());
			WriteOutput(stringBuilder3.ToString());
			StringBuilder stringBuilder4 = new StringBuilder();
			long num3 = 0L;
			while (true)
			{
				ColumnStatusBase t = FetchNextRow();
				if (!t.IsAcceptable(true))
				{
					break;
				}
				for (int num4 = 0; num4 < (int)value; num4++)
				{
					CellValue bS = GetCellValue(l[num4]);
					string s;
					if (bS.Succeeded)
					{
						if (bS.IsNull)
						{
							s = LazyStringTable.GetNullCellText();
						}
						else
						{
							// Values longer than the column width are cut to that width so every
							// line keeps the alignment.
							if (bS.Value.Length > list2[num4].Width)
							{
								s = bS.Value.Substring(0, (int)list2[num4].Width);
							}
							else
							{
								s = bS.Value;
							}
						}
					}
					else
					{
						s = LazyStringTable.GetMissingCellText();
					}
					if (list2[num4].RightAlign)
					{
						stringBuilder4.Append(FileHelper.PadLeft(s, (int)list2[num4].Width, ' ')).Append(LazyStringTable.GetColumnGap());
					}
					else
					{
						stringBuilder4.Append(FileHelper.PadRight(s, (int)list2[num4].Width, ' ')).Append(LazyStringTable.GetColumnGap());
					}
				}
				num3 += 1L;
				WriteOutput(stringBuilder4.ToString());
				stringBuilder4.Length = 0;
			}
			CloseCursor();
			WriteOutput("");
			WriteOutput(num3.ToString() + LazyStringTable.GetRowsSuffixText());
			LogRecorder.GetInstance().Record(num3.ToString() + LazyStringTable.GetRowsSuffixText(), LogRecorder.Severity.Info);
			WriteOutput("");
		}
		
		public void SetCatalogCache(ObjectCacheStore catalogCache)
		{
			ObjectCache = catalogCache;
		}
		
		/// <summary>
		/// Does nothing unless an output file is configured; each line goes to the resolved output
		/// file path through the shared log file manager.
		/// </summary>
		protected void WriteOutput(string line)
		{
			if (ConnParams == null)
			{
				return;
			}
			if (string.IsNullOrEmpty(ConnParams.GetOutputFile(false)))
			{
				return;
			}
			string outputFile = ConnParams.GetOutputFile(true);
			LogFileManager.GetInstance().Write(outputFile, line, "", true, false, true);
		}
	}
}
