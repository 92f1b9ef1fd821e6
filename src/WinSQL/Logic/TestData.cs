using System.Collections.Generic;
using System.Text;

namespace WinSQL.Logic
{
	/// <summary>
	/// A test data run: the connection and table, how many rows, and how each column is filled.
	/// </summary>
	public class TestData
	{
		private readonly ConnParamHolder connection;

		public string CatalogName;

		public string TableName;

		public long TotalRecords;

		public bool UseTransaction;

		public readonly List<TdFieldInfo> FieldInfoList = new List<TdFieldInfo>();

		public TestData(ConnParamHolder connection)
		{
			this.connection = connection;
		}

		public ConnParamHolder GetConnParamHolder()
		{
			return connection;
		}

		/// <summary>
		/// The INSERT statement of one row, with one parameter marker a generated column (left-out
		/// fields are skipped, as in the generator's row loop); quote wraps the column names.
		/// </summary>
		public string GenerateCreateTableStatement(string quote)
		{
			StringBuilder columns = new StringBuilder();
			StringBuilder markers = new StringBuilder();
			foreach (TdFieldInfo field in FieldInfoList)
			{
				if (field.GetFieldInfoType() == FieldValueSource.NoValue || field.Ignored == 1)
				{
					continue;
				}
				if (columns.Length > 0)
				{
					columns.Append(", ");
					markers.Append(", ");
				}
				columns.Append(quote).Append(field.ColumnName).Append(quote);
				markers.Append('?');
			}
			return "INSERT INTO " + TableName + " (" + columns + ") VALUES (" + markers + ")";
		}
	}
}
