/*
 * Abstract result-grid store: subclasses supply RowCount and GetCell, while this base holds the
 * column list, options and query bundle that callers set, and builds text exports from them.
 * ToText walks every row through JoinRowValues, which reads cells with null replacement on, and
 * can put a header line from JoinColumnNames first. HasScriptParams parses the query bundle's
 * script once and caches the result in scriptState. MergeColumnOptions copies field options onto
 * existing columns whose names match, ignoring case.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;	// DataTable
using WinSQL.Logic;
using App.Connections;
using App.Core;

namespace Controls {
	public abstract class ResultSetBase {
		#region Properties

		protected bool isLoaded;
		protected int columnCount;
		protected List<DBColumn> columns;
		protected Database3 options;
		protected QueryBundle queryBundle;
		/// <summary>
		/// -1 means not yet computed; HasScriptParams then stores 1 or 0 and never recomputes, and
		/// SetQueryBundle does not reset it.
		/// </summary>
		protected int scriptState = -1;

		#endregion

		#region Publics

		public void SetLoaded(bool g) {
			isLoaded = g;
		}
		/// <summary>
		///     返回Grid初始列
		/// </summary>
		public List<DBColumn> GetColumns() {
			return columns;
		}
		public Database3 GetOptions() {
			return options;
		}
		/// <summary>
		///     查询对象的QueryBundle
		/// </summary>
		public QueryBundle GetQueryBundle() {
			return queryBundle;
		}
		/// <summary>
		///     返回Grid中指定行的所有数据.
		/// </summary>
		public string[] GetRow(int g) {
			// The array length follows columnCount, not columns.Count, so it matches the
			// subclass's own column count.
			string[] values = new string[columnCount];
			for (int j = 0; j < columnCount; j++) {
				values[j] = GetCell(j, g);
			}
			return values;
		}
		/// <summary>
		///     复制时生成查询数据(For CSV and Text)
		/// </summary>
		public string ToText(bool g) {
			int count = RowCount();
			StringBuilder result = new StringBuilder();
			for (int i = 0; i < count; i++) {
				// The header line is written only before row 0, so with RowCount 0 the result is
				// an empty string even when headers are requested.
				if (((i == 0) & g)) {
					result.Append(JoinColumnNames(Resources2.LazyStringTable.aL(), Resources2.LazyStringTable.E(), Resources2.LazyStringTable.E()));
					result.Append(Environment.NewLine);
				}
				result.Append(JoinRowValues(i, Resources2.LazyStringTable.aL(), Resources2.LazyStringTable.E(), Resources2.LazyStringTable.E()));
				result.Append(Environment.NewLine);
			}
			return result.ToString();
		}
		#endregion
		protected string JoinColumnNames(string g, string h, string i) {
			StringBuilder result = new StringBuilder();
			// The separator goes before every name except the first, and each name is wrapped in
			// the prefix and suffix: names A and B with separator s, prefix p and suffix q give
			// pAqspBq.
			for (int k = 0; k < columns.Count; k++) {
				if (k > 0) {
					result.Append(g);
				}
				result.Append(h).Append(columns[k].ColumnName).Append(i);
			}
			return result.ToString();
		}
		/// <summary>
		/// Parameter order differs from JoinColumnNames: h is the separator, i the prefix and j the
		/// suffix, and cells are read with null replacement on.
		/// </summary>
		string JoinRowValues(int g, string h, string i, string j) {
			StringBuilder result = new StringBuilder();
			for (int k = 0; k < columns.Count; k++) {
				if (k > 0) {
					result.Append(h);
				}
				result.Append(i).Append(GetCell(k, g, true)).Append(j);
			}
			return result.ToString();
		}
		#region DataCenterController
		public void SetColumns(List<DBColumn> g) {
			this.columns = g;
		}
		public void SetOptions(Database3 g) {
			options = g;
		}
		public void SetQueryBundle(QueryBundle g) {
			queryBundle = g;
		}
		#endregion
		#region IDataGridRowController Members

		public abstract int RowCount();

		public virtual bool IsLoaded() {
			return isLoaded;
		}
		/// <summary>
		///     Gets the display string for specified column.
		/// </summary>
		/// <param name="g">The column index.</param>
		/// <param name="h">The row index.</param>
		/// <param name="i">
		///     True就把此处的null值替换为设定的空白字符
		/// </param>
		/// <returns></returns>
		public abstract string GetCell(int g, int h, bool i = false);

		public bool HasScriptParams() {
			if (scriptState == 1)
				return true;
			else if (scriptState == 0)
				return false;
			else {
				// Needs a query bundle to be set; the parse runs only on the first call.
				ScriptParser script = new ScriptParser(GetQueryBundle().ScriptWithoutParams);
				scriptState = script.HasSingleTable() ? 1 : 0;
				return scriptState == 1;
			}
		}
		#endregion

		/// <summary>
		///     初始化Grid 的设置
		/// </summary>
		/// <param name="g"></param>
		public void MergeColumnOptions(List<DBColumn> g) {
			// Does nothing when either the options list or the current column list is missing.
			if (g == null) {
				return;
			}
			if ((columns == null)) {
				return;
			}
			try {
				// Every pair is compared, so if g holds the same name twice the later entry's
				// options win.
				foreach (DBColumn fieldInfo in columns) {
					foreach (DBColumn fieldOptionsInfo in g) {
						if (fieldInfo.ColumnName.Equals(fieldOptionsInfo.ColumnName,
							StringComparison.OrdinalIgnoreCase)) {
							fieldInfo.FieldOptions = fieldOptionsInfo.FieldOptions;
						}
					}
				}
			} catch (Exception ex) {
				// An exception is logged and the rest of the merge is skipped, leaving earlier
				// columns already updated.
				Logger.A(Logger.LogLevel.Error2, ex.Message);
			}
		}
	}
}
