using System.Collections.Generic;
using WinSQL.Logic;

namespace App.Dialogs
{
	/// <summary>
	/// Accumulates columns, filters and limits, then renders SQL or a QueryBundle.
	/// </summary>
	public interface IQueryBuilder
	{
		void SetDistinct(bool distinct);

		void Build();

		string Select(string tableName, List<DBColumn> columns);

		void Clear();

		string Format(int index);

		List<DBColumn> GetColumns();

		QueryBundle GetBundle();

		string[] GetAliases(int index);

		string Render(bool pretty);

		int CountColumns();

		int GetDepth();

		/// <summary>
		/// The default of quoted is compiled into each caller, so changing it needs callers
		/// rebuilt.
		/// </summary>
		string Slice(int start, int length, bool quoted = false);

		void Skip(int count);

		bool IsEmpty();

		bool HasFilter();

		bool Accepts(string text);

		void SetWidth(string columnName, ushort width);

		void SetColumns(List<DBColumn> columns);

		void Load(QueryBundle bundle);

		void Limit(int count);

		void Insert(int row, int column, string text);

		void Toggle(int index, bool enabled, bool visible);

		/// <summary>
		/// Shares the Insert signature, so callers must pick the name explicitly.
		/// </summary>
		void Insert2(int row, int column, string text);
	}
}
