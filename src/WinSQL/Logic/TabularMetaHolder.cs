/*
 * Column count, row count, headers and query bundle saved beside a table's files.
 */
using System;
using System.Collections.Generic;

namespace WinSQL.Logic
{
	[Serializable]
	public class TabularMetaHolder
	{
		public int ColCount;
		public List<string> ColumnHeaders;
		public QueryBundle QBundle;
		public int RowCount;
	}
}
