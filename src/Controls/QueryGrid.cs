/*
 * Edits the parts of a query in a virtual-mode DataGridView where each grid column is one query
 * item and each row is one part of it: column, operator and values in criteria mode, column and
 * output name in output mode, only a column row in summary mode. The entries list holds one
 * ColumnEntry per grid column at the same index. Editor handlers write to it and report to the
 * ChangeListener, and CellValueNeeded reads it back. Column choices come from the list GetTables
 * returns, once RebuildColumnOptions copies them into each tracked column cell. BuildWhereClause
 * and BuildSelectList turn the entries into query text.
 */
using System.Collections.Generic;
using App.Connections;
using App.History;
using Resources2;
using WinSQL.Logic;
using System.Linq;

namespace Controls
{
    /// <summary>
    /// 查询条件与输出列表格.
    /// </summary>
    public class QueryGrid : System.Windows.Forms.DataGridView
    {
        /// <summary>
        /// 表格模式。
        /// </summary>
        private readonly GridMode mode;
        /// <summary>
        /// 每一列是一个独立的项。
        /// </summary>
        private readonly List<ColumnEntry> entries;
        /// <summary>
        /// 变更通知
        /// </summary>
        private ChangeListener changeListener;
        /// <summary>
        /// 默认列宽
        /// </summary>
        private const int DefaultColumnWidth = 150;

        /// <summary>
        /// 运算符：等于
        /// </summary>
        private static readonly string EqualsOperator = WinSQL.Properties.Strings.Equals;

        /// <summary>
        /// 运算符：小于
        /// </summary>
        private static readonly string LessThanOperator = WinSQL.Properties.Strings.LessThan;

        /// <summary>
        /// 运算符：小于等于
        /// </summary>
        private static readonly string LessOrEqualOperator = WinSQL.Properties.Strings.LessThanOrEquals;

        /// <summary>
        /// 运算符：大于
        /// </summary>
        private static readonly string GreaterThanOperator = WinSQL.Properties.Strings.GreaterThan;

        /// <summary>
        /// 运算符：大于等于
        /// </summary>
        private static readonly string GreaterOrEqualOperator = WinSQL.Properties.Strings.GreaterThanOrEquals;

        /// <summary>
        /// 运算符：开头为
        /// </summary>
        private static readonly string StartsWithOperator = WinSQL.Properties.Strings.StartsWith;

        /// <summary>
        /// 运算符：结尾为
        /// </summary>
        private static readonly string EndsWithOperator = WinSQL.Properties.Strings.EndsWith;

        /// <summary>
        /// 运算符：包含
        /// </summary>
        private static readonly string ContainsOperator = WinSQL.Properties.Strings.Contains;

        /// <summary>
        /// 运算符：为空
        /// </summary>
        private static readonly string IsNullOperator = WinSQL.Properties.Strings.IsNull;

        /// <summary>
        /// 未选择列时的选项
        /// </summary>
        public static readonly string NoneOption = WinSQL.Properties.Strings.StringValue7;

        /// <summary>
        /// 参与查询的表
        /// </summary>
        private readonly List<TableInfo> tables = new List<TableInfo>();

        /// <summary>
        /// 可选的列
        /// </summary>
        private readonly List<ColumnOption> columnOptions = new List<ColumnOption>();

        /// <summary>
        /// 下拉项
        /// </summary>
        private readonly List<System.Windows.Forms.DataGridViewComboBoxCell> columnCells =
            new List<System.Windows.Forms.DataGridViewComboBoxCell>();

        /// <summary>
        /// 表格的模式
        /// </summary>
        public enum GridMode
        {
            /// <summary>
            /// 条件模式：每列包含列、运算符与值
            /// </summary>
            Criteria = 0,

            /// <summary>
            /// 输出模式：每列包含列与输出名称
            /// </summary>
            Output = 1,

            /// <summary>
            /// 只有一行列选择
            /// </summary>
            Summary = 2
        }

        /// <summary>
        /// 存储条件项
        /// </summary>
        public class CriteriaColumn : ColumnEntry
        {
            /// <summary>
            /// 选择的运算符
            /// </summary>
            public string Operator;

            /// <summary>
            /// 数据可能会存在多行。
            /// </summary>
            public List<string> Values = new List<string>();

            /// <summary>
            /// Returns the comparison for the operator and the text put before and after the value.
            /// </summary>
            private string GetComparison(out string prefix, out string suffix)
            {
                // Both out values are reset first. Only the three wildcard operators below change
                // them, so every other comparison gets the default text on both sides of the
                // value.
                suffix = LazyStringTable.GetDefaultText();
                prefix = LazyStringTable.GetDefaultText();
                // Operators are matched by string Equals against the display text the operator
                // cell stored, so the checks depend on the exact strings from
                // WinSQL.Properties.Strings. An operator that matches none of them, including the
                // is-null text, falls through to the not-equal comparison at the end.
                // BuildCondition handles is-null before it calls here.
                if (this.Operator.Equals(QueryGrid.EqualsOperator))
                {
                    // 相等
                    return LazyStringTable.GetEqualsSql();
                }

                if (this.Operator.Equals(QueryGrid.LessThanOperator))
                {
                    // <
                    return LazyStringTable.GetLessThanSql();
                }

                if (this.Operator.Equals(QueryGrid.LessOrEqualOperator))
                {
                    // <=
                    return LazyStringTable.GetLessOrEqualSql();
                }

                if (this.Operator.Equals(QueryGrid.GreaterThanOperator))
                {
                    // >
                    return LazyStringTable.GetGreaterThanSql();
                }

                if (this.Operator.Equals(QueryGrid.GreaterOrEqualOperator))
                {
                    // >=
                    return LazyStringTable.GetGreaterOrEqualSql();
                }

                // Starts-with puts the wildcard text only after the value. With value "ab", the
                // text passed to CreateWhereClause is "ab" followed by the wildcard.
                if (this.Operator.Equals(QueryGrid.StartsWithOperator))
                {
                    // Starts with
                    suffix = LazyStringTable.GetWildcard();
                    return LazyStringTable.GetLikeSql();
                }

                // Ends-with puts the wildcard text only before the value.
                if (this.Operator.Equals(QueryGrid.EndsWithOperator))
                {
                    // Ends with
                    prefix = LazyStringTable.GetWildcard();
                    return LazyStringTable.GetLikeSql();
                }

                // Contains wraps the value in the wildcard text on both sides and uses the same
                // comparison as the other two wildcard operators.
                if (this.Operator.Equals(QueryGrid.ContainsOperator))
                {
                    // 包含
                    prefix = LazyStringTable.GetWildcard();
                    suffix = LazyStringTable.GetWildcard();
                    return LazyStringTable.GetLikeSql();
                }

                // 不相等
                return LazyStringTable.GetNotEqualSql();
            }

            /// <summary>
            /// Builds the condition of this column.
            /// </summary>
            internal string BuildCondition(ColumnOption option)
            {
                // 无条件
                if (string.IsNullOrEmpty(this.Expression)
                    || QueryGrid.NoneOption == this.Expression || option.Column == null)
                {
                    // An unset column, the none option or an option with no column gives the
                    // default text, which BuildWhereClause treats as no condition and skips.
                    return LazyStringTable.GetDefaultText();
                }

                // No operator chosen yet, or one dropped by UpdateOperatorChoices, also means no
                // condition, even when values were typed.
                if (this.Operator == null)
                {
                    // 无条件
                    return LazyStringTable.GetDefaultText();
                }

                // Is-null ignores Values entirely and yields the group start, the column
                // expression and the is-null text.
                if (this.Operator.Equals(QueryGrid.IsNullOperator))
                {
                    // 为空
                    return LazyStringTable.GetGroupStart() + this.Expression + LazyStringTable.GetIsNullSql();
                }

                // Each non-empty value becomes one clause from the column's CreateWhereClause,
                // joined by the value separator and wrapped in one group. For Values ["5", "",
                // "7"] with the equals operator, the result is the group start, the clause for 5,
                // the separator, the clause for 7 and the group end.
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                builder.Append(LazyStringTable.GetGroupStart());

                // hasValue places separators only between clauses that were written and tells
                // afterwards whether any value was written at all.
                bool hasValue = false;

                foreach (string value in this.Values)
                {
                    // Blank values are skipped without a separator, so the gaps SetValue leaves
                    // for untouched rows produce no empty clauses.
                    if (string.IsNullOrEmpty(value))
                    {
                        continue;
                    }

                    if (hasValue)
                    {
                        builder.Append(LazyStringTable.GetValueSeparator());
                    }

                    // 范围内
                    string prefix;
                    string suffix;
                    // The comparison is looked up again for each value. It depends only on
                    // Operator, so all values of one column share the same comparison and
                    // wildcards.
                    string comparison = this.GetComparison(out prefix, out suffix);
                    // The wildcard-wrapped value, the comparison and the option label go to the
                    // column object, which builds the final clause text.
                    builder.Append(option.Column.CreateWhereClause(prefix + value + suffix, comparison, option.Label));
                    hasValue = true;
                }

                // When every value was blank, the opened group is discarded and the default text
                // is returned instead of an empty group.
                if (!hasValue)
                {
                    // 无条件
                    return LazyStringTable.GetDefaultText();
                }

                builder.Append(LazyStringTable.GetGroupEnd());
                return builder.ToString();
            }

            /// <summary>
            /// Sets the value at the given index, adding it when the index is past the end.
            /// </summary>
            public void SetValue(string value, int index)
            {
                // An index past the end first grows the list with empty values up to that index,
                // so a value typed in row 5 stays at position 5.
                while (this.Values.Count < index)
                {
                    // With one stored value and index 3, this loop adds two empty strings until
                    // Count is 3, and the step below then appends the value at position 3.
                    this.Values.Add(string.Empty);
                }

                // Once Count equals index, the value is appended. An index already inside the list
                // overwrites that slot, so retyping in a row replaces its value.
                if (this.Values.Count <= index)
                {
                    this.Values.Add(value);
                }
                else
                {
                    this.Values[index] = value;
                }
            }
        }

        /// <summary>
        /// 存储输出项
        /// </summary>
        public class OutputColumn : ColumnEntry
        {
            /// <summary>
            /// 输出名称
            /// </summary>
            public string OutputName;
        }

        /// <summary>
        /// 项保存类型
        /// </summary>
        public class ColumnEntry
        {
            /// <summary>
            /// 选择的列.
            /// </summary>
            public string Expression;
        }

        /// <summary>
        /// A column that can be chosen in the grid.
        /// </summary>
        internal class ColumnOption : System.IEquatable<ColumnOption>, System.IComparable<ColumnOption>
        {
            /// <summary>
            /// The label.
            /// </summary>
            internal string Label;

            /// <summary>
            /// Field.
            /// </summary>
            internal WinSQL.Logic.DBColumn Column;

            /// <summary>
            /// Initializes a new instance of the <see cref="ColumnOption"/> class.
            /// </summary>
            internal ColumnOption(string key, DBColumn columns)
            {
                // Label is both the text the combo box shows through ToString and the key
                // FindColumnOption matches. Column is null only for the none option that
                // RebuildColumnOptions puts first.
                this.Label = key;
                this.Column = columns;
            }

            /// <summary>
            /// Implements the interface.
            /// </summary>
            public int CompareTo(ColumnOption other)
            {
                // A null other sorts before every option.
                if (other == null)
                {
                    return 1;
                }

                // List.Sort in RebuildColumnOptions uses this comparison through the default
                // comparer, so labels are ordered by ordinal character code, not by culture rules.
                return System.String.Compare(this.Label, other.Label, System.StringComparison.Ordinal);
            }

            /// <summary>
            /// Implements the interface.
            /// </summary>
            public bool Equals(ColumnOption other)
            {
                // Equality is by label alone, so two options for different columns with the same
                // label count as equal.
                if (other == null || other.Label == null)
                {
                    return false;
                }

                return this.Label.Equals(other.Label, System.StringComparison.Ordinal);
            }

            /// <summary>
            /// Returns the string object.
            /// </summary>
            public override string ToString()
            {
                // Returning the label makes the combo editor's formatted value the label.
                // OnComboSelectionChanged stores that label as the entry's Expression, and
                // FindColumnOption later resolves it back to this option.
                return this.Label;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="QueryGrid"/> class.
        /// </summary>
        public QueryGrid(GridMode gridMode)
        {
            // The mode is stored before InitializeRows, which branches on it to choose the row
            // layout and the entry type.
            this.mode = gridMode;
            entries = new List<ColumnEntry>();
            // SetupGrid turns on virtual mode and hooks CellValueNeeded before any row exists, so
            // the rows created next already draw their values from entries.
            this.SetupGrid();
            this.InitializeRows();
        }

        #region 私有API

        /// <summary>
        /// Adds a criteria column.
        /// </summary>
        private void AddColumn()
        {
            // 全局添加
            this.entries.Add(new CriteriaColumn());

            // 列宽
            System.Windows.Forms.DataGridViewTextBoxColumn column = new System.Windows.Forms.DataGridViewTextBoxColumn { Width = DefaultColumnWidth };

            // The entry is added before the grid column, so entries and Columns keep the same
            // index. Every handler relies on that index when it reads entries. This method always
            // adds a CriteriaColumn and is reached only from AddColumnIfLast in criteria mode.
            int columnIndex = this.Columns.Add(column);
            // Replaces the new column's default cells with the column combo, the operator combo
            // and the value text cell.
            this.SetupCriteriaCells(columnIndex);
        }

        /// <summary>
        /// Fills the operator choices of the cell.
        /// </summary>
        private void FillOperators(System.Windows.Forms.DataGridViewComboBoxCell cell, int kind = 0)
        {
            // Kind 0 offers all nine operators. Kind 1 offers starts-with, ends-with, contains and
            // is-null. Kind 2 offers the five comparisons plus is-null. Any other kind leaves the
            // cell with no items.
            if (kind == 0)
            {
                cell.Items.Add(QueryGrid.EqualsOperator);
                cell.Items.Add(QueryGrid.LessThanOperator);
                cell.Items.Add(QueryGrid.LessOrEqualOperator);
                cell.Items.Add(QueryGrid.GreaterThanOperator);
                cell.Items.Add(QueryGrid.GreaterOrEqualOperator);
                cell.Items.Add(QueryGrid.StartsWithOperator);
                cell.Items.Add(QueryGrid.EndsWithOperator);
                cell.Items.Add(QueryGrid.ContainsOperator);
                cell.Items.Add(QueryGrid.IsNullOperator);
            }
            else if (kind == 1)
            {
                cell.Items.Add(QueryGrid.StartsWithOperator);
                cell.Items.Add(QueryGrid.EndsWithOperator);
                cell.Items.Add(QueryGrid.ContainsOperator);
                cell.Items.Add(QueryGrid.IsNullOperator);
            }
            else if (kind == 2)
            {
                cell.Items.Add(QueryGrid.EqualsOperator);
                cell.Items.Add(QueryGrid.LessThanOperator);
                cell.Items.Add(QueryGrid.LessOrEqualOperator);
                cell.Items.Add(QueryGrid.GreaterThanOperator);
                cell.Items.Add(QueryGrid.GreaterOrEqualOperator);
                cell.Items.Add(QueryGrid.IsNullOperator);
            }
        }

        /// <summary>
        /// Updates the operator choices for the chosen column.
        /// </summary>
        private void UpdateOperatorChoices(ColumnOption option)
        {
            // 重置条件
            if (option == null || option.Column == null)
            {
                // Without a column there is nothing to base the choices on, so the operator cell
                // keeps its items and the stored operator stays as it is.
                global::App.Core.Logger.Log(global::App.Core.Logger.LogLevel.Error2, LazyStringTable.GetMissingColumnMessage());
                return;
            }

            // The operator cell is row 1 of the column being edited. It is taken from CurrentCell
            // because this runs from the combo editor's selection event.
            int columnIndex = this.CurrentCell.ColumnIndex;
            System.Windows.Forms.DataGridViewComboBoxCell operatorCell = this.Rows[1].Cells[columnIndex] as System.Windows.Forms.DataGridViewComboBoxCell;
            if (operatorCell == null)
            {
                return;
            }

            // 清除所有项
            operatorCell.Items.Clear();

            // 使用具体的类型来决定
            if (option.Column.ActualDataType == null)
            {
                // The branch order matters. A column with no known actual type gets every
                // operator. A binary or Searchable 0 type gets none: the cell stays empty after
                // the clear, and the message is shown through BeginInvoke after the selection
                // event returns. Searchable 1 gets the text operators even when the type is also a
                // date or number.
                this.FillOperators(operatorCell);
            }
            else if (option.Column.ActualDataType.Searchable == 0 || option.Column.IsBinaryType())
            {
                // binary and text, all
                BeginInvoke(new RefreshCallback(this.ShowNotSearchableMessage));
            }
            else if (option.Column.ActualDataType.Searchable == 1)
            {
                // 文本条件
                this.FillOperators(operatorCell, 1);
            }
            else if (option.Column.ActualDataType.Searchable == 2 || option.Column.IsDateType() || option.Column.IsNumericType())
            {
                // 数值或日期
                this.FillOperators(operatorCell, 2);
            }
            else
            {
                // 全条件
                this.FillOperators(operatorCell);
            }

            // An operator the new column does not offer is dropped, so it is not used on it.
            CriteriaColumn criteria = this.entries[columnIndex] as CriteriaColumn;
            // In the not-searchable case the cell has no items, so any stored operator is dropped.
            // Choosing a text column after picking less-than also clears it, because kind 1 offers
            // no less-than.
            if (criteria != null && criteria.Operator != null && !operatorCell.Items.Contains(criteria.Operator))
            {
                criteria.Operator = null;
                // Invalidating makes the virtual grid call CellValueNeeded again. It now returns
                // the null operator, so the cell shows empty.
                this.InvalidateCell(operatorCell);
            }
        }

        /// <summary>
        /// Creates the rows for the mode.
        /// </summary>
        private void InitializeRows()
        {
            // 宽
            RowHeadersWidth = 120;

            if (this.mode == GridMode.Criteria)
            {
                // Criteria rows are: 0 the column, 1 the operator, 2 the first value. Setting
                // RowCount on a grid with no columns makes DataGridView add one text box column,
                // which is the column 0 set up below.
                this.RowCount = 4;
                Rows[0].HeaderCell.Value = LazyStringTable.GetColumnRowHeader();
                Rows[1].HeaderCell.Value = LazyStringTable.GetOperatorRowHeader();
                Rows[2].HeaderCell.Value = LazyStringTable.GetValueRowHeader();
                // The entry for column 0 is added before its cells are set up, so entries and
                // columns start aligned at index 0.
                entries.Add(new CriteriaColumn());

                // 添加列
                this.SetupCriteriaCells(0);
                Columns[0].Width = DefaultColumnWidth;

            }
            else if (this.mode == GridMode.Output)
            {
                // Output rows are: 0 the column and 1 the output name, again with one matching
                // entry for column 0.
                this.RowCount = 2;
                Rows[0].HeaderCell.Value = LazyStringTable.GetColumnRowHeader();
                Rows[1].HeaderCell.Value = LazyStringTable.GetOutputRowHeader();
                entries.Add(new OutputColumn());

                // 添加列
                this.SetupOutputCells(0);
                Columns[0].Width = DefaultColumnWidth;
            }
            else
            {
                // Summary mode gets only the column row, with no entry and no custom cells.
                // CellValueNeeded sets nothing for it, and both builders return the default text.
                this.RowCount = 1;
                Rows[0].HeaderCell.Value = LazyStringTable.GetColumnRowHeader();
            }

            return;
        }

        /// <summary>
        /// Builds the select list of the output columns.
        /// </summary>
        internal string BuildSelectList()
        {
            // Only output grids produce a select list; the other modes give the default text.
            if (this.mode != GridMode.Output)
            {
                return LazyStringTable.GetDefaultText();
            }

            List<ColumnEntry> items = this.GetEntries();
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            bool hasItem = false;
            // With entry A named n and entry B with no name chosen, the result is n, the group
            // start, A, the group end, the select separator, then the group start, B and the group
            // end. Appending a null name adds nothing.
            foreach (ColumnEntry entry in items)
            {
                OutputColumn output = entry as OutputColumn;
                // Unset entries and the none option are skipped without a separator.
                if (output == null || string.IsNullOrEmpty(output.Expression) || output.Expression == NoneOption)
                {
                    continue;
                }

                if (hasItem)
                {
                    builder.Append(LazyStringTable.GetSelectSeparator());
                }

                builder.Append(output.OutputName).Append(LazyStringTable.GetGroupStart()).Append(entry.Expression).Append(LazyStringTable.GetGroupEnd());
                hasItem = true;
            }

            // When no entry qualified, the builder is empty and the default text is returned
            // rather than an empty string.
            if (builder.Length == 0)
            {
                return LazyStringTable.GetDefaultText();
            }

            return builder.ToString();
        }

        /// <summary>
        /// Builds the where clause of the criteria columns.
        /// </summary>
        internal string BuildWhereClause()
        {
            // Only criteria grids produce a where clause; the other modes give the default text.
            if (this.mode != GridMode.Criteria)
            {
                return LazyStringTable.GetDefaultText();
            }

            List<ColumnEntry> items = this.GetEntries();
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            bool hasItem = false;
            foreach (ColumnEntry entry in items)
            {
                CriteriaColumn criteria = entry as CriteriaColumn;
                if (criteria == null || string.IsNullOrEmpty(criteria.Expression) || criteria.Expression == NoneOption)
                {
                    continue;
                }

                // A label with no matching option falls back to the first option. After
                // RebuildColumnOptions that is the none option with no column, so BuildCondition
                // returns the default text and the entry is skipped.
                ColumnOption option = this.FindColumnOption(entry.Expression);
                // An entry with no operator or only empty values gives an empty condition and is
                // skipped without a separator.
                string condition = criteria.BuildCondition(option);
                if (string.IsNullOrEmpty(condition) || condition == LazyStringTable.GetDefaultText())
                {
                    continue;
                }

                if (hasItem)
                {
                    // The condition separator joins whole column conditions, while BuildCondition
                    // joins the values inside one column with the value separator.
                    builder.Append(LazyStringTable.GetConditionSeparator());
                }

                builder.Append(condition);
                hasItem = true;
            }

            if (builder.Length == 0)
            {
                return LazyStringTable.GetDefaultText();
            }

            // The where prefix is added only when at least one condition was written.
            // Concatenating the builder uses its ToString.
            return LazyStringTable.GetWherePrefix() + builder;
        }

        /// <summary>
        /// Returns the tables of the query.
        /// </summary>
        public List<TableInfo> GetTables()
        {
            // The live list is returned. Callers fill the query's tables into it and then call
            // RebuildColumnOptions; changes are not offered in the cells until that call.
            return this.tables;
        }

        /// <summary>
        /// Finds the column option with the label, or the first option.
        /// </summary>
        internal ColumnOption FindColumnOption(string key)
        {
            // Labels are matched ordinally, so a null or unknown key matches nothing here.
            foreach (ColumnOption option in this.columnOptions)
            {
                if (option.Label.Equals(key, System.StringComparison.Ordinal))
                {
                    return option;
                }
            }

            // Falls back to the first option, normally the none option, so a stale label shows as
            // none instead of a null cell value. Only an empty option list yields null.
            if (this.columnOptions.Count > 0)
            {
                return this.columnOptions[0];
            }

            return null;
        }

        /// <summary>
        /// Returns the column entries.
        /// </summary>
        public List<QueryGrid.ColumnEntry> GetEntries()
        {
            // The live list is returned, indexed by grid column, so changes made through it are
            // what the builders read.
            return this.entries;
        }

        /// <summary>
        /// Handles the CellEnter event.
        /// </summary>
        private void OnCellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Handles the CellValueChanged event.
        /// </summary>
        private void OnCellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // 传递两个数据
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                // Header cells report negative indices and are ignored.
                return;
            }

            // The column, row and value are only written to the console. The query entries are
            // updated by the editor handlers instead.
            string message = LazyStringTable.GetCellLogPrefix() + e.ColumnIndex.ToString() +
                LazyStringTable.GetCellLogRowLabel() + e.RowIndex.ToString() + LazyStringTable.GetCellLogValueLabel() + this.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            System.Console.WriteLine(message);

            return;
        }

        /// <summary>
        /// Handles the CellValueNeeded event.
        /// </summary>
        private void OnCellValueNeeded(object sender, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // First row.
            if (mode == GridMode.Criteria)
            {
                // In criteria mode, row 0 shows the ColumnOption found by label, row 1 the
                // operator, and each row r from 2 up the value at index r − 2.
                if (e.RowIndex == 0)
                {
                    e.Value = FindColumnOption(entries[e.ColumnIndex].Expression);
                }
                else if (e.RowIndex == 1)
                {
                    e.Value = (entries[e.ColumnIndex] as CriteriaColumn)?.Operator;
                }
                else if ((entries[e.ColumnIndex] as CriteriaColumn)?.Values.Count <= e.RowIndex - 2)
                {
                    // A value row past the stored values shows the default text. With two values
                    // stored, row 4 asks for index 2, and 2 <= 2 selects this branch.
                    e.Value = LazyStringTable.GetDefaultText();
                }
                else
                {
                    e.Value = ((CriteriaColumn)entries[e.ColumnIndex])?.Values[e.RowIndex - 2];
                }
                return;
            }

            // In output mode, row 0 shows the option and row 1 the output name. Summary mode sets
            // no value at all.
            if (mode == GridMode.Output)
            {
                if (e.RowIndex == 0)
                {
                    e.Value = FindColumnOption(entries[e.ColumnIndex].Expression);
                }
                else if (e.RowIndex == 1)
                {
                    e.Value = ((OutputColumn)entries[e.ColumnIndex])?.OutputName;
                }
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the combo box editor.
        /// </summary>
        private void OnComboSelectionChanged(object sender, System.EventArgs e)
        {
            // 下拉项值改变
            System.Windows.Forms.DataGridViewComboBoxEditingControl editor = sender as System.Windows.Forms.DataGridViewComboBoxEditingControl;

            // One handler serves every combo editor, so the current cell's row tells which part of
            // the entry the selection belongs to.
            if (mode == GridMode.Criteria && editor != null)
            {
                if (this.CurrentCell.RowIndex == 0)
                {
                    // 改变列后更新运算符
                    ColumnOption option = editor.SelectedItem as ColumnOption;
                    // Operator choices are rebuilt before the new expression is stored.
                    // UpdateOperatorChoices reads this entry's operator and may clear it.
                    this.UpdateOperatorChoices(option);
                    // The formatted value is the option label from ToString, which
                    // FindColumnOption later resolves back to the option.
                    entries[this.CurrentCell.ColumnIndex].Expression = editor.EditingControlFormattedValue.ToString();
                    changeListener?.OnChanged();
                }
                else if (this.CurrentCell.RowIndex == 1)
                {
                    ((QueryGrid.CriteriaColumn)entries[this.CurrentCell.ColumnIndex]).Operator = editor.EditingControlFormattedValue.ToString();
                    changeListener?.OnChanged();
                }
                return;
            }

            if (mode == GridMode.Output && editor != null)
            {
                // Output mode stores the column label from row 0 and the chosen output name from
                // row 1, notifying the listener after each.
                if (this.CurrentCell.RowIndex == 0)
                {
                    entries[this.CurrentCell.ColumnIndex].Expression = editor.EditingControlFormattedValue.ToString();
                    changeListener?.OnChanged();
                }
                else if (this.CurrentCell.RowIndex == 1)
                {
                    ((QueryGrid.OutputColumn)entries[this.CurrentCell.ColumnIndex]).OutputName = editor.EditingControlFormattedValue.ToString();
                    changeListener?.OnChanged();
                }
            }
        }

        /// <summary>
        /// Handles the DataError event.
        /// </summary>
        private void OnDataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
            // Data errors are logged with their column and row and then suppressed, so the grid
            // does not throw them.
            System.Console.WriteLine(LazyStringTable.GetDataErrorFormat(), e.ColumnIndex, e.RowIndex);

            // 忽略错误
            e.ThrowException = false;
        }

        /// <summary>
        /// Handles the EditingControlShowing event.
        /// </summary>
        private void OnEditingControlShowing(object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
        {
            // 下拉项改变时触发
            System.Windows.Forms.ComboBox comboBox = e.Control as System.Windows.Forms.ComboBox;
            // The grid reuses its editing controls, so the Tag marker makes each control subscribe
            // only once. Without it, every new edit would add another handler, and each selection
            // would be stored and reported again.
            if (comboBox != null)
            {
                if (comboBox.Tag == null)
                {
                    comboBox.SelectedIndexChanged += this.OnComboSelectionChanged;
                    comboBox.Tag = LazyStringTable.GetHandlerMarker();
                }
            }

            // Text editors get the key handler, so typed values are stored on each key release and
            // not only when the edit ends.
            System.Windows.Forms.TextBox textBox = e.Control as System.Windows.Forms.TextBox;
            if (textBox != null)
            {
                if (textBox.Tag == null)
                {
                    textBox.KeyUp += this.OnEditorKeyUp;
                    textBox.Tag = LazyStringTable.GetHandlerMarker();
                }
            }
        }

        /// <summary>
        /// Handles the KeyUp event of the text editor.
        /// </summary>
        private void OnEditorKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            System.Windows.Forms.DataGridViewTextBoxEditingControl editor = sender as System.Windows.Forms.DataGridViewTextBoxEditingControl;
            if (editor != null)
            {
                // Only criteria grids keep typed values. Row r from 2 up writes value r − 2 of the
                // column's entry through SetValue.
                if (mode == GridMode.Criteria)
                {
                    // row index表示数据
                    if (this.CurrentCell.RowIndex >= 2)
                    {
                        ((CriteriaColumn)entries[this.CurrentCell.ColumnIndex]).SetValue(editor.EditingControlFormattedValue.ToString(), this.CurrentCell.RowIndex - 2);
                    }

                    // BeginInvoke runs AddColumnIfLast after the key event. Once the last column
                    // is edited, a new empty criteria column is added, so a spare column is always
                    // ready.
                    BeginInvoke(new RefreshCallback(this.AddColumnIfLast));
                }
            }
        }

        /// <summary>
        /// Refreshes the column choices of all column cells.
        /// </summary>
        private void RefreshColumnChoices()
        {
            // 同步更新item
            foreach (System.Windows.Forms.DataGridViewComboBoxCell cell in columnCells)
            {
                // 不需要新增也不需要移除，刷新就行了
                cell.Items.Clear();

                // Each tracked column cell is cleared and refilled in option order, so cells
                // created before a rebuild offer the new list.
                foreach (ColumnOption option in columnOptions)
                {
                    cell.Items.Add(option);
                }
            }
        }

        /// <summary>
        /// Creates the cells of an output column.
        /// </summary>
        private void SetupOutputCells(int columnIndex)
        {
            // Row 0 gets a combo of the current options and is tracked in columnCells, so later
            // rebuilds refresh it.
            if (this.RowCount > 0)
            {
                // 新功能，添加列
                System.Windows.Forms.DataGridViewComboBoxCell columnCell = new System.Windows.Forms.DataGridViewComboBoxCell
                {
                    DisplayStyle =
                       System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox
                };
                foreach (ColumnOption option in columnOptions)
                {
                    columnCell.Items.Add(option);
                }

                Rows[0].Cells[columnIndex] = columnCell;
                columnCells.Add(columnCell);
            }

            // Row 1 offers five fixed output name choices.
            if (this.RowCount > 1)
            {
                System.Windows.Forms.DataGridViewComboBoxCell choiceCell = new System.Windows.Forms.DataGridViewComboBoxCell
                {
                    DisplayStyle =
                       System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox
                };
                choiceCell.Items.Add(LazyStringTable.GetOutputChoice1());
                choiceCell.Items.Add(LazyStringTable.GetOutputChoice2());
                choiceCell.Items.Add(LazyStringTable.GetOutputChoice3());
                choiceCell.Items.Add(LazyStringTable.GetOutputChoice4());
                choiceCell.Items.Add(LazyStringTable.GetOutputChoice5());
                Rows[1].Cells[columnIndex] = choiceCell;
            }
        }

        /// <summary>
        /// Creates the cells of a criteria column.
        /// </summary>
        private void SetupCriteriaCells(int columnIndex)
        {
            if (RowCount > 0)
            {
                // 新功能，添加列
                System.Windows.Forms.DataGridViewComboBoxCell columnCell = new System.Windows.Forms.DataGridViewComboBoxCell
                {
                    DisplayStyle =
                       System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox
                };
                foreach (ColumnOption option in columnOptions)
                {
                    columnCell.Items.Add(option);
                }

                Rows[0].Cells[columnIndex] = columnCell;
                columnCells.Add(columnCell);
            }

            // Row 1 starts with six fixed choices. UpdateOperatorChoices replaces them with an
            // operator list once a column is picked in row 0.
            if (RowCount > 1)
            {
                System.Windows.Forms.DataGridViewComboBoxCell choiceCell = new System.Windows.Forms.DataGridViewComboBoxCell
                {
                    DisplayStyle =
                       System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox
                };
                choiceCell.Items.Add(LazyStringTable.GetString519());
                choiceCell.Items.Add(LazyStringTable.GetCriteriaChoice2());
                choiceCell.Items.Add(LazyStringTable.GetCriteriaChoice3());
                choiceCell.Items.Add(LazyStringTable.GetCriteriaChoice4());
                choiceCell.Items.Add(LazyStringTable.GetCriteriaChoice5());
                choiceCell.Items.Add(LazyStringTable.GetCriteriaChoice6());
                Rows[1].Cells[columnIndex] = choiceCell;
            }

            // Row 2 is a plain text cell for the first value; OnEditorKeyUp stores what is typed
            // there.
            if (RowCount > 2)
            {
                Rows[2].Cells[columnIndex] = new System.Windows.Forms.DataGridViewTextBoxCell();
            }
        }

        /// <summary>
        /// Sets up the grid and its events.
        /// </summary>
        private void SetupGrid()
        {
            // 虚拟模式
            VirtualMode = true;
            // With virtual mode, the grid asks CellValueNeeded for every displayed value, so the
            // entries list is the only store of what was picked.
            ReadOnly = false;

            // 允许新增
            AllowUserToAddRows = true;

            DoubleBuffered = true;
            AllowUserToResizeRows = false;
            AllowUserToResizeColumns = true;

            // 移除列标题
            ColumnHeadersVisible = false;

            // 显示行标题
            RowHeadersVisible = true;

            // 事件通知
            this.CellValueNeeded += OnCellValueNeeded;
            this.CellValueChanged += OnCellValueChanged;
            this.CellEnter += OnCellEnter;
            this.DataError += this.OnDataError;
            // EditingControlShowing is where the editors receive the handlers that write edits
            // into entries.
            this.EditingControlShowing += this.OnEditingControlShowing;
        }

        /// <summary>
        /// Sets the listener notified of changes.
        /// </summary>
        public void SetChangeListener(ChangeListener listener)
        {
            // Only one listener is kept, and setting another replaces it. Null is allowed because
            // every call uses the null-conditional operator.
            this.changeListener = listener;
        }

        /// <summary>
        /// Tells the user that the column cannot be used in a condition.
        /// </summary>
        private void ShowNotSearchableMessage()
        {
            // Runs through BeginInvoke from UpdateOperatorChoices, after the combo selection has
            // finished.
            global::App.Core.Logger.ShowMessage(WinSQL.Properties.Strings.ThisColumnCannotAppearInTheWhereClause);
        }

        /// <summary>
        /// Adds a column when the last one is edited.
        /// </summary>
        private void AddColumnIfLast()
        {
            // Only editing in the rightmost column adds a column.
            if (this.CurrentCell.ColumnIndex == this.ColumnCount - 1)
            {
                // 最后一个则添加
                AddColumn();
            }

            // The listener is notified after every key release in a criteria editor, whether or
            // not a column was added.
            changeListener?.OnChanged();
        }

        /// <summary>
        /// Rebuilds the column options from the tables.
        /// </summary>
        public void RebuildColumnOptions()
        {
            // Labels carry the table name and separator only when more than one table takes part.
            // With tables Orders and Items, column Id becomes Orders, the separator, then Id; with
            // one table it stays Id.
            bool multipleTables = tables.Count > 1;
            columnOptions.Clear();
            // The none option always goes first and has no column.
            columnOptions.Add(new ColumnOption(QueryGrid.NoneOption, null));
            foreach (TableInfo table in this.tables)
            {
                // Tables without a column list add no options.
                if (table.Columns == null)
                {
                    continue;
                }

                foreach (DBColumn column in table.Columns)
                {
                    string key = multipleTables ? (table.TableName + LazyStringTable.GetTableColumnSeparator()) + column.ColumnName : column.ColumnName;
                    columnOptions.Add(new ColumnOption(key, column));
                }
            }

            // Sorting from index 1 keeps the none option first and orders the rest by ordinal
            // label through CompareTo. With only the none option the count is zero and nothing
            // moves.
            columnOptions.Sort(1, columnOptions.Count - 1, null);
            // Every cell tracked so far is refilled with the new list.
            this.RefreshColumnChoices();

            return;
        }

        /// <summary>
        /// definition.
        /// </summary>
        private delegate void RefreshCallback();
        #endregion
    }
}
