using System.Collections.Generic;
using App.Connections;
using WinSQL.Logic;

namespace Controls
{
	/// <summary>
	/// The rows and columns of one result: filled by the database layer, read by grids and exports.
	/// </summary>
	public interface IResultSet
	{
		void SetLoaded(bool distinct);

		void ClearRows();

		string LookupValue(string tableName, List<DBColumn> columns);

		void Reset();

		string GetHeader(int index);

		List<DBColumn> GetColumns();

		Database3 GetOptions();

		QueryBundle GetQueryBundle();

		string[] GetRow(int index);

		string ToText(bool pretty);

		int GetColumnCount();

		int RowCount();

		/// <summary>
		/// The default of quoted is compiled into each caller, so changing it needs callers
		/// rebuilt.
		/// </summary>
		string GetCell(int column, int row, bool quoted = false);

		void TrimRows(int count);

		bool IsLoaded();

		bool HasScriptParams();

		bool IsKnownColumn(string text);

		void SetHeader(string columnName, ushort width);

		void SetColumns(List<DBColumn> columns);

		void SetOptions(Database3 options);

		void SetQueryBundle(QueryBundle bundle);

		void Initialize(int count);

		void SetCell(int column, int row, string text);

		void SortByColumn(int index, bool enabled, bool visible);

		/// <summary>
		/// Shares the SetCell signature, so callers must pick the name explicitly.
		/// </summary>
		void SetCellValue(int column, int row, string text);
	}
}
