/*
 * Holds what ExportJob.LoadFile read from an export file: header strings, a rebuilt table with its
 * columns, the row count and a grid with a preview of the values. BuildCreateScript turns this
 * into SQL text for a chosen table name, and GetCreatedDate parses the stored OLE date.
 */
using System;
using System.Dynamic;
using System.Globalization;
using System.IO;
using System.Text;

using WinSQL.Logic;

using App.Core;
using Controls;
using Dialogs;

namespace App.Connections
{
	public class ImportSettings
	{
		public string FilePath;
		public TableInfo Table;
		public int ColumnCount;
		public string CreatedText;
		public string Label;
		public string DatabaseName;
		public int RowCount;
		public string Charset;
		public string TableName;
		public string Schema;
		public long PayloadSize;
		/// <summary>
		/// Created on the first GetValueGrid call with ColumnCount columns, so ColumnCount must be
		/// set before that call.
		/// </summary>
		private ResultTable valueGrid;

		/// <summary>
		/// When columns are present, builds text from a fixed prefix, the quoted name, one line per
		/// column with separators between them, a key clause when any column IsPartOfPk, and a
		/// closing text. Without columns, a VirtualDataGrid over the preview grid produces insert
		/// text instead.
		/// </summary>
		public string BuildCreateScript(Database3 database, string tableName)
		{
			if (Table != null && Table.Columns != null && Table.Columns.Count != 0)
			{
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append(Resources2.LazyStringTable.GetString1693()).Append(database.QuoteIdentifiers(tableName, false)).Append(Resources2.LazyStringTable.GetString1544()).Append(Logger.NewLine);
				StringBuilder stringBuilder2 = new StringBuilder();
				bool flag = true;
				foreach (DBColumn dbcolumn in Table.Columns)
				{
					if (flag)
					{
						flag = false;
					}
					else
					{
						stringBuilder.Append(Resources2.LazyStringTable.GetString1576()).Append(Logger.NewLine);
					}
					stringBuilder.Append(dbcolumn.GenerateLineForCreateTable(database, false, true, false));
					if (dbcolumn.IsPartOfPk())
					{
						// Key names are joined in column order: with columns A, B and C where A
						// and C are keys, the list is A, separator, C.
						if (stringBuilder2.Length > 0)
						{
							stringBuilder2.Append(Resources2.LazyStringTable.GetString1545());
						}
						stringBuilder2.Append(dbcolumn.ColumnName);
					}
				}
				if (stringBuilder2.Length > 0)
				{
					stringBuilder.Append(Resources2.LazyStringTable.GetString1576()).Append(Logger.NewLine).Append(Resources2.LazyStringTable.GetString1694()).Append(stringBuilder2).Append(Resources2.LazyStringTable.GetString1695());
				}
				stringBuilder.Append(Logger.NewLine).Append(Resources2.LazyStringTable.GetString1695());
				return stringBuilder.ToString();
			}
			VirtualDataGrid grid = new VirtualDataGrid();
			grid.BindDataSource(GetValueGrid());
			return grid.BuildInsertStatement(tableName, database.GetConnectionInfo().BackendRdbmsName, null);
		}

		/// <summary>
		/// Parses CreatedText as an invariant-culture number treated as an OLE date. Text that does
		/// not parse gives a fixed fallback date instead of throwing.
		/// </summary>
		public DateTime GetCreatedDate()
		{
			double num;
			if (double.TryParse(this.CreatedText, NumberStyles.Float, CultureInfo.InvariantCulture, out num))
			{
				return FileHelper.FromOleDate(num);
			}
			return new DateTime(1990, 1, 1);
		}

		public string GetFileName()
		{
			return Path.GetFileName(this.FilePath);
		}

		public ResultTable GetValueGrid()
		{
			ResultTable result;
			if ((result = this.valueGrid) == null)
			{
				result = (this.valueGrid = new ResultTable(this.ColumnCount, 20));
			}
			return result;
		}
	}
}
