using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.Windows.Forms;
using Controls;
using App.Core;
using Dialogs2;
using WinSQL.Logic;

namespace App.Connections
{
	/// <summary>
	/// Catalog access: lists schema objects, resolves types and runs queries.
	/// </summary>
	public interface Database3
	{
		void Disconnect();

		ColumnStatusBase Commit();

		ColumnStatusBase RunSchemaQuery();

		ColumnStatusBase Connect(ConnParamHolder parameters);

		AppContext.CachingMode GetCachingMode();

		List<string> ListCatalogNames();

		List<string> ListSchemaNames();

		List<string> ListTableTypes();

		List<DBDataType> LoadDataTypes(ExportOptions options);

		/// <summary>
		/// The single-argument Apply overload leaves the column and key choice to the
		/// implementation.
		/// </summary>
		void SetTableOptions(TableInfo table, bool includeColumns, bool includeKeys);

		void RefreshTable(TableInfo table);

		List<DbColumnInfo> ReadParameters(ProcedureInfo table);

		List<ProcedureInfo> FindProcedures(string schema, string pattern, ObjectFilter matcher);

		TableInfo FindTable(string schema, string tableName);

		List<DBColumn> ReadColumns(TableInfo table);

		List<DBIndex> ReadIndexes(TableInfo table);

		List<TableInfo> FindTables(string catalog, string schema, string tableName, string tableType, ObjectFilter matcher);

		/// <summary>
		/// The resolved name comes back through the out parameter, and the bool reports success.
		/// </summary>
		bool TryBuildCreateTable(string schema, string tableName, out string resolvedName, List<DBColumn> columns);

		/// <summary>
		/// selected defaults to null and prefix to an empty string; both defaults are compiled into
		/// callers.
		/// </summary>
		string BuildColumnList(TableInfo table, List<DBColumn> columns, List<bool> selected = null, string prefix = "");

		List<DBColumn> ReadResultColumns(short index);

		NameValueCollection GetConnectionOptions();

		ObjectCacheStore GetCatalogCache();

		DBDataType FindDataTypeForFamily(DataTypeFamily family, string typeName = null);

		DbConnectionInfo GetConnectionInfo();

		ConnParamHolder GetConnParams();

		string GetDatabaseName();

		/// <summary>
		/// The statement as the driver would send it to the server (its escape clauses translated).
		/// </summary>
		string GetNativeSql(string sql);

		/// <summary>
		/// The CREATE TABLE text of the tables, kept in the connection's cache folder; forceRefetch
		/// rebuilds it.
		/// </summary>
		string GetSchemaText(List<TableInfo> tables, List<TableInfo> views, List<ProcedureInfo> procedures, bool forceRefetch = false);

		DBDataType FindDataType(string typeName, int size);

		/// <summary>
		/// A call with only text binds here, not to the overload with optional quote.
		/// </summary>
		string StripQuoteChars(string text);

		string GetDefaultValue();

		/// <summary>
		/// Reached only when quote is passed explicitly, because the one-parameter overload wins
		/// otherwise.
		/// </summary>
		string QuoteIdentifiers(string text, bool quote = false);

		int ResolveTable(TableInfo table, ExportOptions connection);

		bool IsReservedWord(string word);

		bool IsOpenState();

		void Activate(bool dirty);

		ColumnStatusBase CloseCursor();

		List<DbColumnInfo> CreateParameters(int start, TableInfo table);

		ColumnStatusBase FetchNextRow();

		DBColumn GetColumnAt(ushort index);

		CellValue GetCellValue(DBColumn column);

		short GetStatusCode(ColumnStatusBase result);

		QueryBundle CreateQueryBundle();

		/// <summary>
		/// Returns status through three out values: code, state and message.
		/// </summary>
		bool TryGetConnectionParts(out int code, out string state, out string message);

		void SetColumns(List<DBColumn> columns);

		/// <summary>
		/// clear defaults to true, so columns are replaced unless false is passed.
		/// </summary>
		ColumnStatusBase ExecuteStatement(string sql, List<DbColumnInfo> columns, bool clear = true);

		long GetRowCount(ColumnStatusBase result);

		ColumnStatusBase ExecuteWithParams(IResultSet builder, List<DbColumnInfo> columns);

		ColumnStatusBase ExecuteBundle(QueryBundle bundle);

		/// <summary>
		/// async selects the mode; rowCount is assigned through the out parameter and callback
		/// receives code, message and detail.
		/// </summary>
		ColumnStatusBase ExecuteWithProgress(QueryBundle bundle, bool async, out int rowCount, bool fetchAll, ExecuteCallback callback, Control owner);

		string GetSchemaPart(string text);

		string GetCatalogPart(string text);

		void Deactivate();

		ColumnStatusBase Rollback();

		/// <summary>
		/// A limit of -1 is the default when no limit is given.
		/// </summary>
		ColumnStatusBase ExecuteAndFill(QueryBundle bundle, IResultSet builder, List<DBColumn> columns, int limit = -1);

		/// <summary>
		/// The out position and message report where parsing stopped; output is optional.
		/// </summary>
		int ExecuteScriptBlocks(string sql, out int position, out string message, bool strict, StringBuilder output = null);

		bool ExecuteSingleStatement(string sql, StringBuilder output = null);

		ColumnStatusBase SetAutoCommit(bool autoCommit);

		void SetCatalogCache(ObjectCacheStore options);

		ColumnStatusBase ChangeDatabase(string catalog);
	}
}
