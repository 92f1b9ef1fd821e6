/*
 * In-memory result set that keeps every cell as a string in a list of rows, plus a header list, on
 * top of the column and query-bundle state in ResultSetBase. Rows grow on demand through SetCell,
 * which pads each new row with columnCount blank cells, so columnCount must be set by Initialize
 * or a load first. LookupValue reads a table from disk through TabularData, filling the headers
 * and a new query bundle, and IsKnownColumn writes the rows back the same way. SortByColumn
 * reorders rows by one column's values after dropping trailing all-blank rows.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using WinSQL.Logic;
using App.Core;
using Controls;
using SortKey = Controls.SortKey;

namespace Dialogs
{
    public class ResultTable : ResultSetBase, IResultSet
    {
        #region Properties

        private List<List<string>> rows;
        private readonly List<string> headers = new List<string>();

        #endregion

        #region Functions

        /// <summary>
        ///     构造函数
        /// </summary>
        public ResultTable() {
            // Leaves columnCount at 0 and headers empty, so Initialize must run before cells are
            // set.
            rows = new List<List<string>>(100);
        }

        /// <summary>
        /// Uses a starting row capacity of 5000.
        /// </summary>
        public ResultTable(int g) : this(g, 5000) {
        }

        public ResultTable(int g, int h) {
            rows = new List<List<string>>(h);
            Initialize(g);
        }

        public void ClearRows() {
        }

        public string LookupValue(string g, List<DBColumn> h) {
            var data = new TabularData();
            headers.Clear();
            queryBundle = new QueryBundle();
            // The returned error text is passed back to the caller on failure.
            var error = data.DeserializeFromDisk(g, headers, queryBundle);
            if (error != null) {
                return error;
            }
            // columnCount comes from the file while columns comes from the caller, so their
            // lengths can differ.
            columnCount = data.GetColCount();
            columns = h;
            // SetCell creates each row as r reaches it, so the rows end up matching the file's row
            // count.
            for (int r = 0; r < data.GetRowCount(); r++) {
                for (int c = 0; c < columnCount; c++) {
                    SetCell(c, r, data.GetData(c, r));
                }
            }
            return null;
        }

        public void Reset() {
        }

        #endregion

        #region DataCenterController

        /// <summary>
        ///     取得列名
        /// </summary>
        public string GetHeader(int g) {
            return headers[g];
        }
        public int GetColumnCount() {
            // With no rows, falls back to columnCount; otherwise the first row's length decides.
            return rows.Count == 0 ? columnCount : rows[0].Count;
        }
        #endregion

        #region IDataGridRowController Members

        //publics
        public override int RowCount() {
            return rows.Count;
        }
        /// <summary>
        ///     获取指定行的数据(转换针对Null的情况)
        /// </summary>
        public override string GetCell(int g, int h, bool i = false) {
            // A column or row index at or past the end returns a fixed resource string instead of
            // throwing.
            if (g >= columnCount) {
                return Resources2.LazyStringTable.ry();
            }
            if (h >= rows.Count) {
                return Resources2.LazyStringTable.rZ();
            }
            var value = rows[h][g];
            // With replacement on, a cell exactly equal to the marker string from the resource
            // table is returned as blank.
            if (i && !string.IsNullOrEmpty(value) &&
                value.Equals(Resources2.LazyStringTable.qZ(), StringComparison.Ordinal)) {
                return Resources2.LazyStringTable.E();
            }
            return value;
        }

        public bool IsKnownColumn(string g) {
            var data = new TabularData();
            data.SetColCount(columnCount);
            for (int r = 0; r < rows.Count; r++) {
                for (int c = 0; c < columnCount; c++) {
                    data.SetData(c, r, rows[r][c]);
                }
            }
            data.FlushDataBuffers();
            return data.SerializeToDisk(queryBundle, g, headers);
        }

        /// <summary>
        ///     设定Index处的列名
        /// Sets the specified index as column
        /// </summary>
        /// <param name="g">The value.</param>
        /// <param name="h">The index.</param>
        public void SetHeader(string g, ushort h) {
            headers[h] = g;
        }

        public void TrimRows(int g) {
            // Keeps the first g rows: 10 rows trimmed to 4 removes rows 4 to 9, and a g at or
            // above the current count changes nothing.
            var k = rows.Count - g;
            if (!(k > 0)) return;
            rows.RemoveRange(rows.Count - k, k);
        }
        public void SetCell(int g, int h, string i) {
            List<string> j;
            if (rows.Count <= h) {
                // Adds just enough rows to make index h valid: with 3 rows and h of 5 it adds 3,
                // each holding columnCount blank strings.
                for (int k = h - rows.Count + 1, l = 0; l < k; l++) {
                    var m = new List<string>(columnCount);
                    for (int n = 0; n < columnCount; n++) {
                        m.Add(Resources2.LazyStringTable.E());
                    }
                    rows.Add(m);
                }
            }
            j = rows[h];
            j[g] = i;
        }
        /// <summary>
        ///     排序
        /// </summary>
        /// <param name="g">根据列index</param>
        /// <param name="h">升序/降序</param>
        /// <param name="i">按数值比较</param>
        public void SortByColumn(int g, bool h, bool i) {
            // Scanning from the bottom, j becomes one past the last row with any non-blank cell,
            // so trailing blank rows are left out; blank rows in the middle stay, and if every row
            // is blank j keeps the full count.
            int j = RowCount();
            //去掉值全为空的行
            for (int k = j - 1; k >= 0; k--) {
                var allEmpty = true;
                for (int l = 0; l < GetColumnCount(); l++) {
                    if (!string.IsNullOrEmpty(this.GetCell(l, k, true))) {
                        allEmpty = false;
                    }
                }
                if (!allEmpty) {
                    j = k + 1;
                    break;
                }
            }
            var m = new List<SortKey>(j);
            for (int n = 0; n < j; n++) {
                // Each key pairs the cell text with its original row index, which RowOf uses to
                // fetch the row after sorting.
                m.Add(new SortKey(this.GetCell(g, n, true), n));
            }
            IComparer<SortKey> o;
            if (i) {
                o = new NumericSortComparer(h);
            } else {
                o = new TextSortComparer(h);
            }

            // List.Sort is not stable, so rows with equal keys, including numbers that fail to
            // parse, may change order.
            m.Sort(o);
            
            var p = new List<List<string>>(j);
            p.AddRange(m.Select(RowOf));
            // The sorted list replaces the rows, so the trailing blank rows found above are gone
            // afterwards.
            rows = p;
        }
        /// <summary>
        ///     改写栏/列号为index的数据
        /// </summary>
        public void SetCellValue(int g, int h, string i) {
            this.SetCell(g, h, i);
        }

        /// <summary>
        /// Resets the headers to g blank names and sets columnCount; existing rows are kept.
        /// </summary>
        public void Initialize(int g) {
            headers.Clear();
            columnCount = g;
            for (int i = 0; i < g; i++) {
                headers.Add(Resources2.LazyStringTable.E());
            }
        }

        private List<string> RowOf(SortKey g) => rows[g.Amount];

        #endregion
    }
}
