using System;
using System.Collections.Generic;
using System.Text;
using App.Connections;
using Dialogs;
using WinSQL.Logic;

namespace Dialogs2
{
	/// <summary>
	/// Runs a lookup query of an administrative task and returns its rows as text, one row a line.
	/// </summary>
	public class DB
	{
		private string query;

		private int top = -1;

		public void SetQuery(string sql)
		{
			query = sql;
		}

		/// <summary>
		/// How many columns of each row are kept; -1 keeps every column.
		/// </summary>
		public void SetTop(int columns)
		{
			top = columns;
		}

		/// <summary>
		/// Runs the query (the one given, else the one set) and returns the kept columns of each row,
		/// tab separated, one row a line; an empty text when the query fails.
		/// </summary>
		public string Execute(Database3 database, string sql, int columns)
		{
			ResultTable rows = new ResultTable();
			rows.SetQueryBundle(new QueryBundle(string.IsNullOrEmpty(sql) ? query : sql, null));
			ColumnStatusBase status = database.ExecuteAndFill(rows.GetQueryBundle(), rows, new List<DBColumn>(), -1);
			if (!status.IsAcceptable(true))
			{
				return string.Empty;
			}
			int kept = Math.Min(rows.GetColumnCount(), top > 0 ? top : (columns > 0 ? columns : rows.GetColumnCount()));
			StringBuilder text = new StringBuilder();
			for (int row = 0; row < rows.RowCount(); row++)
			{
				for (int column = 0; column < kept; column++)
				{
					if (column > 0)
					{
						text.Append('\t');
					}
					text.Append(rows.GetCell(column, row));
				}
				text.Append(Environment.NewLine);
			}
			return text.ToString();
		}
	}
}
