/*
 * Contract for running SQL into DbTable results and moving them to a ResultGrid through bind,
 * prepare, fetch and dispatch calls.
 */
using System.Collections.Generic;

namespace App.Dialogs
{
	public interface IQueryExecutor
	{
		/// <summary>
		/// Returns the result table and reports the row count through the out parameter.
		/// </summary>
		DbTable Execute(string sql, out int rowCount);

		void Bind(DbTable table);

		void Run(ResultGrid grid, DbTable table, DbTable relatedTable, string filter, int limit, string title);

		void Unbind(DbTable table);

		WinSQL.Logic.ConnParamHolder GetParameters();

		List<CacheKey> Fetch(bool refresh, ResultGrid grid, DbTable table, int limit);

		void Prepare(DbTable table);

		DbTable Compile(string sql, string name, bool strict);

		void Dispatch(ResultGrid grid);
	}
}
