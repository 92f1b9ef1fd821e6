using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.Windows.Forms;
using App.Dialogs;
using App.Search;
using App.Sessions;
using WinSQL.Logic;

namespace App
{
	/// <summary>
	/// Catalog access: lists schema objects, resolves types and runs queries.
	/// </summary>
	public interface ICatalog
	{
		void Initialize();

		OperationResult GetRoot();

		OperationResult GetDefault();

		OperationResult OpenCatalog(ConnParamHolder parameters);

		List<string> ListTables();

		List<string> ListViews();

		List<string> ListProcedures();

		List<ColumnDefinition> ListEntries();

		/// <summary>
		/// The single-argument Apply overload leaves the column and key choice to the
		/// implementation.
		/// </summary>
		void Apply(DbTable table, bool includeColumns, bool includeKeys);

		void Apply(DbTable table);

		List<TypedColumn> Lookup(QualifiedTable table);

		List<QualifiedTable> Search(string schema, string pattern, IFilterMatcher matcher);

		DbTable Locate(string schema, string tableName);

		List<DBColumn> GetColumns(DbTable table);

		List<WhereClauseBuilder> GetIndexes(DbTable table);

		List<DbTable> Find(string catalog, string schema, string tableName, string tableType, IFilterMatcher matcher);

		/// <summary>
		/// The resolved name comes back through the out parameter, and the bool reports success.
		/// </summary>
		bool TryResolve(string schema, string tableName, out string resolvedName, List<DBColumn> columns);

		/// <summary>
		/// selected defaults to null and prefix to an empty string; both defaults are compiled into
		/// callers.
		/// </summary>
		string Describe(DbTable table, List<DBColumn> columns, List<bool> selected = null, string prefix = "");

		List<DBColumn> ColumnsAt(short index);

		NameValueCollection GetProperties();

		SchemaCache GetOptions();

		ColumnDefinition ResolveType(DataTypeFamily family, string typeName = null);

		DbConnectionInfo GetConnectionInfo();

		ConnParamHolder GetConnectionParams();

		string GetServerName();

		ColumnDefinition ResolveType(string typeName, int size);

		/// <summary>
		/// A call with only text binds here, not to the overload with optional quote.
		/// </summary>
		string Escape(string text);

		string GetVersion();

		/// <summary>
		/// Reached only when quote is passed explicitly, because the one-parameter overload wins
		/// otherwise.
		/// </summary>
		string Escape(string text, bool quote = false);

		int CountRows(DbTable table, ConnectionInfo connection);

		bool IsReserved(string word);

		bool IsConnected();

		void SetDirty(bool dirty);

		OperationResult GetDefaultView();

		List<TypedColumn> GetRange(int start, DbTable table);

		OperationResult GetSnapshot();

		DBColumn GetColumn(ushort index);

		ProfileSettings ToRecord(DBColumn column);

		short GetIdentifier(OperationResult result);

		QueryBundle GetQuery();

		/// <summary>
		/// Returns status through three out values: code, state and message.
		/// </summary>
		bool Probe(out int code, out string state, out string message);

		void SetColumns(List<DBColumn> columns);

		/// <summary>
		/// clear defaults to true, so columns are replaced unless false is passed.
		/// </summary>
		OperationResult Populate(string sql, List<TypedColumn> columns, bool clear = true);

		long Checksum(OperationResult result);

		OperationResult Materialize(IQueryBuilder builder, List<TypedColumn> columns);

		OperationResult Materialize(QueryBundle bundle);

		/// <summary>
		/// async selects the mode; rowCount is assigned through the out parameter and callback
		/// receives code, message and detail.
		/// </summary>
		OperationResult RunQuery(QueryBundle bundle, bool async, out int rowCount, bool fetchAll, QueryCallback callback, Control owner);

		string Normalize(string text);

		string Canonicalize(string text);

		void Refresh();

		OperationResult Clone();

		/// <summary>
		/// A limit of -1 is the default when no limit is given.
		/// </summary>
		OperationResult Materialize(QueryBundle bundle, IQueryBuilder builder, List<DBColumn> columns, int limit = -1);

		/// <summary>
		/// The out position and message report where parsing stopped; output is optional.
		/// </summary>
		int Parse(string sql, out int position, out string message, bool strict, StringBuilder output = null);

		bool Validate(string sql, StringBuilder output = null);

		OperationResult GetView(bool refresh);

		void ApplyOptions(SchemaCache options);

		OperationResult GetTable(string tableName);
	}
}
