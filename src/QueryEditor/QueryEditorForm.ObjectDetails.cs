/*
 * Fills the explorer's detail views for a selected catalog tree node: a two-column property list
 * for an index, a column table for a field, a data grid, a single-row property list, or script
 * text in the SQL editor. It also builds relation diagrams, shows quick statistics for a grid
 * selection, and runs queries whose results go to grid tabs or fixed-width text output. Most query
 * paths follow the same steps: a node's generator builds SQL, the SQL is wrapped in a QueryBundle,
 * options come from EnsureConnection, the connection runs ExecuteAndFill, and only a result
 * passing IsAcceptable(true) is used. Shared state includes connectionParams, detailsList,
 * SqlEditor, ActiveSchema, ExplainPanel, queryBundles and PendingCount. A panel is chosen with
 * ShowResultPanel before its controls are filled.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using App.Connections;
using App.Core;
using App.DataBagWizard;
using App.History;
using Controls;
using Data.Generation;
using Dialogs;
using Dialogs2;
using Resources2;
using WinSQL.Logic;
using WinSQL.Properties;

namespace QueryEditor
{
    public partial class QueryEditorForm : ExplorerBase, ICatalogDataSource, IConnectionAware, ObjectFilter, ICatalogEvents {

        /// <summary>
        /// Walks up to the owning object and looks the index up by the node's text. It then lists
        /// six fixed properties as name/value rows, followed by any rows the plugin's index
        /// template returns. The node must have a parent and a grandparent, and the grandparent's
        /// Tag must hold a NodeKind, or the cast on the next line fails.
        /// </summary>
        private void ShowIndexDetails(TreeNode indexNode) {
            // The ancestor kind comes from the grandparent's Tag, so the search stops at the
            // object node that groups this index.
            TreeNode tn = FindAncestorNode(indexNode, (NodeKind)indexNode.Parent.Parent.Tag, true);
            if (tn == null) {
                return;
            }
            TableInfo i = GetObjectForNode(tn);
            var index = i?.FindIndex(indexNode.Text);
            if (index == null) {
                return;
            }
            // All the early returns happen before SuspendLayout, so none of them leaves the list
            // suspended without a matching ResumeLayout.
            if (connectionParams == null) return;
            ShowResultPanel(Density.Small, false);
            detailsList.SuspendLayout();
            // Clear removes the columns as well as the items, which is why both header columns are
            // added again on every call.
            detailsList.Clear();
            detailsList.Columns.Add(Strings.FieldName, 170, HorizontalAlignment.Left);
            // A width of -2 sizes the column to its header; as the last column it stretches to the
            // remaining width.
            detailsList.Columns.Add(Strings.Value, -2, HorizontalAlignment.Left);
            var vi = new ListViewItem(Strings.IndexName, 27);
            vi.SubItems.Add(index.Name);
            detailsList.Items.Add(vi);
            vi = new ListViewItem(Strings.FieldName, 27);
            vi.SubItems.Add(index.ColNames);
            detailsList.Items.Add(vi);
            vi = new ListViewItem(Strings.Unique, 27);
            vi.SubItems.Add(index.Unique.ToString() ?? LazyStringTable.E());
            detailsList.Items.Add(vi);
            vi = new ListViewItem(Strings.Ascending, 27);
            vi.SubItems.Add(index.Ascending.ToString() ?? LazyStringTable.E());
            detailsList.Items.Add(vi);
            vi = new ListViewItem(Strings.Pages, 27);
            vi.SubItems.Add(index.Pages.ToString() ?? LazyStringTable.E());
            detailsList.Items.Add(vi);
            vi = new ListViewItem(Strings.NumberUniques, 27);
            vi.SubItems.Add(index.NumUniqueValues.ToString() ?? LazyStringTable.E());
            detailsList.Items.Add(vi);
            // Extra rows appear only when the plugin has an index details template that is
            // enabled; otherwise the six fixed rows are the whole list.
            if (connectionParams.Plugin?.IndexDetailsTemplate != null && connectionParams.Plugin.IndexDetailsTemplate.IsEnabled) {
                var sqlObject = new IndexDefinition();

                // These four calls put the quoted qualified name, the index name, the table name
                // and the owner name into the definition that the template generator receives.
                sqlObject.c(i.QuoteQualifiedName(LazyStringTable.E()));
                sqlObject.C(index.Name);
                sqlObject.b(i.TableName);
                sqlObject.A(i.OwnerName);

                var sql = connectionParams.Plugin.IndexDetailsTemplate.Generator.BuildColumnValues(sqlObject, null, GetActiveConnection().LoadDataTypes(connectionParams.Plugin));
                var dm = new ResultTable();
                var dCols = new List<DBColumn>();
                dm.SetQueryBundle(new QueryBundle(sql));
                dm.SetOptions(EnsureConnection());
                // GetCell is called as (column, row), so each returned column becomes one row
                // holding its value from the first result row. For example, columns LEVEL and
                // PCT_FREE add two rows.
                if (GetActiveConnection().ExecuteAndFill(dm.GetQueryBundle(), dm, dCols, -1).IsAcceptable(true)) {
                    for (int i2 = 0; i2 < dCols.Count; i2++) {
                        var c = dCols[i2];
                        vi = new ListViewItem(c.ColumnName, 27);
                        vi.SubItems.Add(dm.GetCell(i2, 0, false) ?? LazyStringTable.E());
                        detailsList.Items.Add(vi);
                    }
                } else {
                    // A failed query is logged only, and the six fixed rows stay visible.
                    Logger.A(Logger.LogLevel.Error2, "Unable to get Metadata for index " + index.Name);
                }
            }
            if (ResultsPanel != null) {
                StatusLabel.Text = "Properties of index " + i.QuoteQualifiedName(LazyStringTable.E()) + "." + index.Name + ".";
            }
            detailsList.ResumeLayout(true);
        }

        /// <summary>
        /// The node's Index, its position among its siblings, selects the entry in ConstraintList,
        /// so the tree order must match the list order. The panel is already shown when a null
        /// column list causes the early return.
        /// </summary>
        private void ShowColumnDetails(TreeNode procedureNode) {
            ShowResultPanel(Density.Small, false);
            var obj = ConstraintList[procedureNode.Index];
            var defaultSettings = obj.GetColumns(GetActiveConnection());
            if (defaultSettings == null) {
                return;
            }
            detailsList.SuspendLayout();
            detailsList.Clear();
            detailsList.Columns.Add(Strings.FieldName, -2, HorizontalAlignment.Left);
            detailsList.Columns.Add(Strings.ColumnNumber, -2, HorizontalAlignment.Left);
            detailsList.Columns.Add(Strings.Datatype, -2, HorizontalAlignment.Left);
            detailsList.Columns.Add(Strings.Size, -2, HorizontalAlignment.Left);
            detailsList.Columns.Add(Strings.NullsAllowed, -2, HorizontalAlignment.Left);
            detailsList.Columns.Add(Strings.Position, -2, HorizontalAlignment.Left);
            foreach (DbColumnInfo c in defaultSettings) {
                var vi = new ListViewItem(c.ColumnName, 4);
                vi.SubItems.Add(c.GetTypeLabel());
                vi.SubItems.Add(c.DatatypeName);
                vi.SubItems.Add(c.DisplaySize.ToString() ?? LazyStringTable.E());
                vi.SubItems.Add(c.NullableAsString());
                vi.SubItems.Add(c.ColumnNumber.ToString() ?? LazyStringTable.E());
                detailsList.Items.Add(vi);
            }
            // Columns are auto-sized to their headers only after every row is added.
            detailsList.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            detailsList.ResumeLayout(true);
            if (ResultsPanel != null) {
                StatusLabel.Text = "Properties of field " + obj.GetQualifiedName(LazyStringTable.E());
            }
        }

        /// <summary>
        /// Resolves the table's metadata through the active connection, then shows the node's
        /// details on the UI thread. Any exception, including a Tag that is not a NodeKind, is
        /// logged and not rethrown.
        /// </summary>
        private void RefreshNodeDetails(TreeNode node, TableInfo table) {
            if (connectionParams == null) return;
            try {
                NodeKind tag = (NodeKind)node.Tag;

                GetActiveConnection().ResolveTable(table, connectionParams.Plugin);

                // When the call runs on a worker thread, the display step is marshalled to the
                // form's thread, because the list controls may only be touched there.
                if (InvokeRequired) {
                    Invoke(new MethodInvoker(() => ShowObjectDetails(node, table, tag)));
                } else {
                    ShowObjectDetails(node, table, tag);
                }
            } catch (Exception ex) {
                Logger.A(Logger.LogLevel.Error2, "Error occurred while loading module information. " + FileHelper.A(ex));
            }
        }


        private void ShowMessage(string message) {
            ShowResultPanel(Density.Full, true);
            messageBox.Text = message;
        }
        /// <summary>
        /// Runs the node's generator query and binds the result to ResultGrid. A DataTreeNode
        /// passes its stored row as Tags, which are used as values; any other node passes null.
        /// </summary>
        private void FillResultGrid(TreeNode node, NodeData data) {
            ShowResultPanel(Density.None, true);
            ResultGrid.SuspendLayout();
            string[] array = null;
            DataTreeNode dt = node as DataTreeNode;
            if (dt != null) {
                array = dt.Tags;
            }
            string sql = data.Generator.BuildColumnValues(new IndexDefinition(), array, GetActiveConnection().LoadDataTypes(connectionParams.Plugin));
            IResultSet dv = new ResultTable();
            List<DBColumn> dBColumnList = new List<DBColumn>();
            dv.SetQueryBundle(new QueryBundle(sql));
            dv.SetOptions(EnsureConnection());
            if (GetActiveConnection().ExecuteAndFill(dv.GetQueryBundle(), dv, dBColumnList, -1).IsAcceptable(true)) {
                ResultGrid.SetDataSource(dv);
            }
            // The column list and row count are updated whether or not the query succeeded, while
            // the data source is replaced only on success.
            ResultGrid.DbColumns = dBColumnList;
            ResultGrid.RefreshRowCount();
            // Fitting failures are logged so that ResumeLayout below still runs.
            try {
                ResultGrid.FitColumnWidths();
            } catch (Exception ex) {
                Logger.A(Logger.LogLevel.Error2, "Browse failed: " + ex.Message);
            }
            ResultGrid.ResumeLayout();
        }

        /// <summary>
        /// Runs the node's query and shows only the first result row, one name/value row per result
        /// column. With zero rows or a failed query the list stays cleared, with no columns.
        /// </summary>
        private void ShowQueryResults(TreeNode node, NodeData data) {
            ShowResultPanel(Density.Small, true);
            detailsList.SuspendLayout();
            detailsList.Clear();
            string[] array = null;
            DataTreeNode dt = node as DataTreeNode;
            if (dt != null) {
                array = dt.Tags;
            }
            string sql = data.Generator.BuildColumnValues(new IndexDefinition(), array, GetActiveConnection().LoadDataTypes(connectionParams.Plugin));
            IResultSet dv = new ResultTable();
            List<DBColumn> dBColumnList = new List<DBColumn>();
            dv.SetQueryBundle(new QueryBundle(sql));
            dv.SetOptions(EnsureConnection());
            if (GetActiveConnection().ExecuteAndFill(dv.GetQueryBundle(), dv, dBColumnList, -1).IsAcceptable(true)) {
                if (dv.RowCount() > 0) {
                    string[] array2 = dv.GetRow(0);
                    detailsList.Columns.Add(Strings.FieldName, 170, HorizontalAlignment.Left);
                    detailsList.Columns.Add(Strings.Value, -2, HorizontalAlignment.Left);
                    for (int i3 = 0; i3 < dBColumnList.Count; i3++) {
                        var lvi = new ListViewItem(dBColumnList[i3].ColumnName, 27);
                        // The row array is indexed by column position, so it must have at least as
                        // many entries as dBColumnList.
                        lvi.SubItems.Add(array2[i3]);
                        detailsList.Items.Add(lvi);
                    }
                }
            }
            detailsList.ResumeLayout();
        }

        /// <summary>
        /// Builds the node's SQL, passes it with mode 1 to GenerateScript and shows the text the
        /// generator returns in the editor.
        /// </summary>
        private void ShowScriptText(TreeNode node, NodeData data) {
            ShowResultPanel(Density.Medium, true);
            string[] array = null;
            DataTreeNode dt = node as DataTreeNode;
            if (dt != null) {
                array = dt.Tags;
            }
            string sql = data.Generator.BuildColumnValues(new IndexDefinition(), array, GetActiveConnection().LoadDataTypes(connectionParams.Plugin));
            var sql2 = data.Generator.GenerateScript(GetActiveConnection(), sql, 1);
            SqlEditor.Text = sql2;
        }

        /// <summary>
        /// Runs the generator query and adds one child DataTreeNode per result row. Each child is
        /// labelled with the row's first cell and carries the whole row in Tags, which
        /// FillResultGrid, ShowQueryResults and ShowScriptText later pass to their generators.
        /// </summary>
        private void AddChildNodes(TreeNode node, NodeData data) {
            var sQLObject = new IndexDefinition();
            // When the first combo entry is selected, the fixed text "1000" is passed; otherwise
            // the combo's own text is passed.
            sQLObject.A(FontSizeCombo.SelectedIndex == 0 ? "1000" : FontSizeCombo.Text);
            string sql = data.Generator.BuildColumnValues(sQLObject, null, GetActiveConnection().LoadDataTypes(connectionParams.Plugin));
            IResultSet dv = new ResultTable();
            List<DBColumn> dBColumnList = new List<DBColumn>();
            dv.SetQueryBundle(new QueryBundle(sql));
            dv.SetOptions(EnsureConnection());
            bool flag = EnsureConnection().ExecuteAndFill(dv.GetQueryBundle(), dv, dBColumnList, -1).IsAcceptable(true);
            if (flag) {
                int i2 = dv.RowCount();
                for (int i3 = 0; i3 < i2; i3++) {
                    // GetCell(0, i3) reads column 0 of row i3, which becomes the node label.
                    var dT = new DataTreeNode(dv.GetCell(0, i3, false)) {
                        ImageIndex = 192,
                        SelectedImageIndex = 192,
                        Tag = NodeKind.xk
                    };
                    dT.Tags = dv.GetRow(i3);
                    DataTreeNode dt = dT;
                    // When set, every child gets the first entry of data.Children, so Children
                    // must not be empty.
                    if (data.IsExpanded) {
                        dt.Payload = data.Children[0];
                    }
                    node.Nodes.Add(dt);
                }
            }
        }
        /// <summary>
        /// Shows one of two "not available" texts in the medium panel's editor, chosen by isLite.
        /// </summary>
        private void ShowFeatureUnavailable(bool isLite = false) {
            string arg;
            if (isLite) {
                arg = FileHelper.a(Strings.FeatureNotInLite);
            } else {
                arg = FileHelper.a(Strings.FeatureNotInDev);
            }
            ShowResultPanel(Density.Medium, true);
            SqlEditor.Text = arg;
        }

        /// <summary>
        /// Shows sum, min, max and mean for the selected cells, but only when they all lie in one
        /// column and every non-null value parses as an invariant-culture number. Null cells are
        /// skipped, and at least two numbers are required. For example, selecting 2, 4 and an empty
        /// cell gives count 2, sum 6, min 2, max 4 and mean 3.
        /// </summary>
        private void ShowQuickMath(FilterableDataGrid grid) {
            DataGridViewSelectedCellCollection selectedCells = grid.SelectedCells;
            double sum = 0.0;
            // Min starts at the largest double and max at its negative, so the first value
            // replaces both.
            double min = 1.7976931348623157E+308;
            double max = -1.7976931348623157E+308;
            int count = 0;
            // The value -2 is never a real ColumnIndex, so it marks "no column seen yet".
            int column = -2;
            foreach (DataGridViewCell dataGridViewCell in selectedCells) {
                if (column == -2) {
                    column = dataGridViewCell.ColumnIndex;
                }
                if (column != dataGridViewCell.ColumnIndex) {
                    // A selection spanning two columns ends the method silently, with no hint
                    // shown.
                    return;
                }
                if (dataGridViewCell.Value == null) {
                    continue;
                }

                // NumberStyles.Float does not allow thousands separators, so a text such as "1,5"
                // fails to parse and ends the method.
                if (
                    !double.TryParse(dataGridViewCell.Value.ToString(), NumberStyles.Float,
                        CultureInfo.InvariantCulture, out double value)) {
                    return;
                }
                count++;
                if (value < min) {
                    min = value;
                }
                if (value > max) {
                    max = value;
                }
                sum += value;
            }
            if (count <= 1)
                return;
            double mean = sum / count;
            var str = Resources.QuickMath;
            str = FileHelper.a(str, Strings.Sum, sum.ToString(LazyStringTable.zZ()));
            str = FileHelper.a(str, Strings.Min, min.ToString(LazyStringTable.zZ()));
            str = FileHelper.a(str, Strings.Max, max.ToString(LazyStringTable.zZ()));
            str = FileHelper.a(str, Strings.Mean, mean.ToString(LazyStringTable.zZ()));
            HintForm.GetInstance().ShowHint(str, true);
            // The hint is sized 190 by 105 and placed 20 pixels above and to the left of the main
            // form's bottom-right point, then shown for 3500 ms.
            HintForm.GetInstance().Width = 190;
            HintForm.GetInstance().Height = 105;
            HintForm.GetInstance().ShowForDuration(3500, this);
            var mousePosition = MainForm.GetInstance().GetBottomRightLocation();
            HintForm.GetInstance().Top = mousePosition.Y - (HintForm.GetInstance().Height + 20);
            HintForm.GetInstance().Left = mousePosition.X - (HintForm.GetInstance().Width + 20);
            // Focus returns to the grid so that the selection keeps keyboard input.
            grid.Focus();
        }
        /// <summary>
        /// Creates a result model, reads column metadata through 1-based ordinals, registers the
        /// model and its columns in the current query set, adds a result tab, and then fetches the
        /// rows. If the script contains the chunk marker, the model has five fixed describing
        /// columns, while the full column list is used for fetching.
        /// </summary>
        private int ExecuteQuery(short columnCount, bool isFirst, QueryBundle bundle) {
            ResultTable node;
            bool isScriptCommandSupported = ConfigParser.ContainsMarker(Strings.TheExecutedScriptHasBeenChunkedByTheAbo, bundle.ScriptWithoutParams);
            if (isScriptCommandSupported) {
                node = new ResultTable(5);
            } else {
                if (AppSettings.A().b().aP()) {
                    node = new ExportableResult(columnCount);
                } else {
                    node = new ResultTable(columnCount);
                }
            }
            // ObjectList is created on first use.
            if (ObjectList == null) {
                ObjectList = new List<DataPair>();
            }
            node.SetQueryBundle(bundle);
            node.SetOptions(EnsureConnection());
            QuerySet querySet = GetCurrentQuerySet();
            querySet.ResultDataModels.Add(node);
            List<DBColumn> columns = new List<DBColumn>(columnCount);
            List<DBColumn> list = new List<DBColumn>(columnCount);
            // For example, with the marker and 8 columns the loop stops at col 5, so the model
            // keeps 5 columns, while the loop below collects all 8 for fetching.
            for (ushort col = 0; col < columnCount; col += 1) {
                if (isScriptCommandSupported && columnCount > 5 && col >= 5) {
                    break;
                }
                // Column ordinals on the connection start at 1, hence col + 1.
                DBColumn column = EnsureConnection().GetColumnAt((ushort)(col + 1));
                columns.Add(column);
                node.SetHeader(column.ColumnName, col);
            }
            if (isScriptCommandSupported) {
                for (ushort col2 = 0; col2 < columnCount; col2 += 1) {
                    DBColumn column2 = EnsureConnection().GetColumnAt((ushort)(col2 + 1));
                    list.Add(column2);
                }
            }
            node.SetColumns(columns);
            querySet.ColumnsMetaList.Add(columns);
            if (isScriptCommandSupported) {
                // These headers replace the ones set from column names in the loop above.
                node.SetHeader(Strings.FieldName, 0);
                node.SetHeader(Strings.Datatype, 1);
                node.SetHeader(Strings.ColumnNumber, 2);
                node.SetHeader(Strings.Size, 3);
                node.SetHeader(Strings.Nullable, 4);
            }
            // The connection receives the column list before any rows are fetched.
            EnsureConnection().SetColumns(columns);
            int displayRowsLimit = AppSettings.A().b().b();
            // isFirst selects AddResultTab2 and any later result uses AddResultTab; either way the
            // tab is added on the UI thread.
            if (isFirst) {
                if (InvokeRequired) {
                    Invoke(new MethodInvoker(() => AddResultTab2(node, columns)));
                } else {
                    AddResultTab2(node, columns);
                }
            } else {
                if (InvokeRequired) {
                    Invoke(new MethodInvoker(() => AddResultTab(node, columns)));
                } else {
                    AddResultTab(node, columns);
                }
            }
            // The full list is passed in chunked mode so that all source columns are read. The
            // fetch limit is passed one less than FetchLimit.
            return FetchAndWriteRows(columnCount, displayRowsLimit, isScriptCommandSupported ? list : columns, node, FetchLimit - 1, isScriptCommandSupported);
        }


        /// <summary>
        /// Writes one result set as fixed-width text: a padded header, a dashed separator, then one
        /// line per fetched row. It returns the number of rows written.
        /// </summary>
        private int WriteResultText(short columnCount, int queryIndex) {
            InsertQueryHeader(queryIndex);
            List<DBColumn> columns = new List<DBColumn>(columnCount);
            List<ColumnLayout> layouts = new List<ColumnLayout>(columnCount);
            StringBuilder header = new StringBuilder();
            StringBuilder separator = new StringBuilder();
            int maxWidth = AppSettings.A().b().p();
            for (ushort col = 0; col < columnCount; col += 1) {
                DBColumn column = EnsureConnection().GetColumnAt((ushort)(col + 1));
                columns.Add(column);
                layouts.Add(new ColumnLayout());
                // Right alignment applies only to numeric columns, and only when the setting is
                // on.
                layouts[col].RightAlign = AppSettings.A().b().j() && column.IsNumericType();
                if (column.IsNumericType()) {
                    // Numeric width is the display size when ColumnLength is 0, otherwise the
                    // length plus 2, raised to at least 12. Binary width is twice the length, or
                    // 4096 once the length exceeds 2048.
                    layouts[col].Width = ((column.ColumnLength == 0L) ? column.DisplaySize : (column.ColumnLength + 2L));
                    if (layouts[col].Width < 12L) {
                        layouts[col].Width = 12L;
                    }
                } else if (column.IsBinaryType()) {
                    if (column.ColumnLength > 2048L) {
                        layouts[col].Width = 4096L;
                    } else {
                        layouts[col].Width = column.ColumnLength * 2L;
                    }
                } else {
                    layouts[col].Width = column.ColumnLength;
                }
                // The cap to maxWidth comes before the label check, so a long label still widens
                // the column past the cap. For example, with maxWidth 10, a 16-character label
                // gives a width of 16.
                if (layouts[col].Width > maxWidth) {
                    layouts[col].Width = maxWidth;
                }
                if (layouts[col].Width < column.ColumnLabel.Length) {
                    layouts[col].Width = column.ColumnLabel.Length;
                }
                // Every column is at least 4 characters wide.
                if (layouts[col].Width < 4L) {
                    layouts[col].Width = 4L;
                }
                // Header cells and separator dashes are padded to the same width, each followed by
                // one space.
                header.Append(FileHelper.A(column.ColumnLabel, (int)layouts[col].Width, ' ')).Append(' ');
                separator.Append(FileHelper.A(LazyStringTable.E(), (int)layouts[col].Width, '-')).Append(' ');
            }
            if (AppSettings.A().b().am() && Logger.d()) {
                LogFileManager.GetInstance().WriteToDefault(connectionParams.GetDsnOrFriendlyName(), header?.ToString() + Logger.Ma, false);
            }
            AppendOutputSafe(header.ToString());
            AppendOutputSafe(separator.ToString());
            StringBuilder line = new StringBuilder();
            long rowCount = 0L;
            int displayRowsLimit = AppSettings.A().b().b();
            ColumnStatusBase status;
            // The loop ends on a failed fetch, reporting the status and the row count if the
            // status is invalid. It also ends when IsTransactionOpen is set, or when IsOpenState
            // is true or the display limit is reached.
            while (true) {
                status = EnsureConnection().FetchNextRow();
                if (!status.IsAcceptable(true)) {
                    if (status.IsInvalid()) {
                        AppendOutputSafe(status.GetDisplayName());
                        AppendOutputSafe(string.Format(Strings.ErrorOccurredAfterFetching, rowCount));
                    }
                    break;
                }
                if (IsTransactionOpen) {
                    break;
                }
                // A limit of -1 means no limit. The check runs after the next fetch, so with a
                // limit of 100 exactly 100 rows are written, and the notice appears only when a
                // 101st row was fetched.
                if (EnsureConnection().IsOpenState() || displayRowsLimit != -1 && rowCount >= displayRowsLimit) {
                    AppendOutputSafe(EnsureConnection().IsOpenState() ? Strings.ResultsTruncatedByUser : Strings.LimitedRecordsDisplayed);
                    break;
                }
                for (int i = 0; i < columnCount; i++) {
                    CellValue cell = EnsureConnection().GetCellValue(columns[i]);
                    string str;
                    if (!cell.IsNull) {
                        // Null and binary cells print fixed markers; text longer than the column
                        // width is cut to that width.
                        if (cell.IsBinary) {
                            str = "{binary}";
                        } else {
                            str = ((cell.Value.Length > (int)layouts[i].Width) ? cell.Value.Substring(0, (int)layouts[i].Width) : cell.Value);
                        }
                    } else {
                        str = "{null}";
                    }
                    if (layouts[i].RightAlign) {
                        // Right-aligned cells use FileHelper.a and all others use FileHelper.A,
                        // and each cell is followed by "| ".
                        line.Append(FileHelper.a(str, (int)layouts[i].Width, ' ')).Append("| ");
                    } else {
                        line.Append(FileHelper.A(str, (int)layouts[i].Width, ' ')).Append("| ");
                    }
                }
                rowCount += 1L;
                AppendOutputSafe(line.ToString());
                if (AppSettings.A().b().am() && Logger.d()) {
                    LogFileManager.GetInstance().WriteToDefault(connectionParams.GetDsnOrFriendlyName(), line.ToString(), false);
                }
                // The builder is emptied and reused for the next row.
                line.Length = 0;
            }
            AppendOutputSafe(LazyStringTable.E());
            // The rows-affected line is written to the output only when AutoClearResults is set,
            // although the log below always receives it.
            if (AutoClearResults) {
                AppendOutputSafe(string.Format(Strings.RowsAffected, rowCount));
                AppendOutputSafe(LazyStringTable.E());
            }
            if (AppSettings.A().b().am() && Logger.d()) {
                LogFileManager.GetInstance().WriteToDefault(connectionParams.GetDsnOrFriendlyName(), string.Format(Strings.RowsAffected, rowCount) + Logger.Ma, false);
            }
            // The status from the last fetch supplies a closing short message when it has one.
            if (!string.IsNullOrEmpty(status.ShortName)) {
                AppendOutputSafe(status.ShortName);
            }
            return (int)rowCount;
        }

        /// <summary>
        /// Returns the script of the Procedure ancestor, taken from ConstraintList by that node's
        /// position, and also shows it in the editor. Mode 1 opens the medium panel, mode 2 selects
        /// the plugin tab, and other modes do neither.
        /// </summary>
        private string GetTableScript(TreeNode node, int mode = 1) {
            // When Logger.d() is false, the unavailable message is shown and no script is built.
            if (!Logger.d()) {
                ShowFeatureUnavailable(false);
                return LazyStringTable.E();
            }
            if (connectionParams == null) return LazyStringTable.E();
            if (mode == 1) {
                ShowResultPanel(Density.Medium, true);
            } else if (mode == 2) {
                SelectTabByName("PLUGIN - DisplayTableSql");
            }
            var tn = FindAncestorNode(node, NodeKind.Procedure, true);
            if (tn == null) {
                return LazyStringTable.E();
            }
            var obj = ConstraintList[tn.Index];
            var sql = obj.BuildCondition(GetActiveConnection(), connectionParams.Plugin);
            SqlEditor.Text = sql;
            return sql;
        }

        /// <summary>
        /// Loads the owning object's triggers and picks one by the node's position. The trigger
        /// list order must therefore match the order of the child nodes.
        /// </summary>
        private string GetTriggerScript(TreeNode node) {
            if (connectionParams == null) return LazyStringTable.E();
            ShowResultPanel(Density.Medium, true);
            var dtBu = FindAncestorNode(node, NodeKind.xa, true);
            if (dtBu == null) {
                return LazyStringTable.E();
            }
            var table = GetObjectForNode(dtBu);
            if (table == null) {
                return LazyStringTable.E();
            }
            var arr = table.LoadTriggers(GetActiveConnection(), connectionParams.Plugin);
            var sql = arr[node.Index].Script;
            SqlEditor.Text = sql;
            return sql;
        }

        /// <summary>
        /// Returns the alter script rendered for the xd ancestor's object and shows it in the
        /// editor. The mode values act as in GetTableScript.
        /// </summary>
        private string GetObjectScript(TreeNode node, int mode = 1) {
            if (!Logger.d()) {
                ShowFeatureUnavailable(false);
                return LazyStringTable.E();
            }
            if (connectionParams == null) return LazyStringTable.E();
            if (mode == 1) {
                ShowResultPanel(Density.Medium, true);
            } else if (mode == 2) {
                SelectTabByName("PLUGIN - DisplayViewSql");
            }
            var tn = FindAncestorNode(node, NodeKind.xd, true);
            if (tn == null) {
                return LazyStringTable.E();
            }
            var obj = GetObjectForNode(tn);
            if (obj == null) {
                return LazyStringTable.E();
            }
            var sql = obj.RenderAlterTemplate(GetActiveConnection(), connectionParams.Plugin);
            SqlEditor.Text = sql;
            return sql;
        }
        /// <summary>
        /// Takes the script text from the grid that owns the sender and passes it with the results
        /// title to Logger.A. An empty text does nothing.
        /// </summary>
        private void CopyMessageText(object sender, EventArgs e) {
            var dGridView = ClipboardActions.GetDataOwner(sender);
            if (dGridView == null) {
                return;
            }
            var toolTip = dGridView.GetScriptText();
            if (string.IsNullOrEmpty(toolTip)) {
                return;
            }
            Logger.A(this, toolTip, Strings.Results);
        }

        /// <summary>
        /// Both DSN and user id must match, ignoring case: "Sales" matches "SALES". Without
        /// connection parameters the result is false.
        /// </summary>
        public bool IsSameConnection(string str, string str2) {
            if (connectionParams == null) return false;
            return connectionParams.Dsn.Equals(str, StringComparison.OrdinalIgnoreCase) && connectionParams.Uid.Equals(str2, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Replaces the explain panel's content with a relation designer and a toolbar docked on
        /// the left, then initializes the designer with the table and view lists and the node's
        /// text.
        /// </summary>
        private void ShowDiagramEditor(TreeNode node) {
            if (connectionParams == null) return;
            ShowResultPanel(Density.Large, true);
            TableToolbar navBar = new TableToolbar(this, null);
            navBar.Dock = DockStyle.Left;
            ActiveSchema = new RelationDesigner();
            ActiveSchema.Dock = DockStyle.Fill;
            ActiveSchema.BackColor = navBar.GetSwatchColor();
            ExplainPanel.Controls.Clear();
            ExplainPanel.Controls.Add(ActiveSchema);
            // The toolbar is added last; WinForms docks the last control in the collection first,
            // so the toolbar takes the left edge and the designer fills the rest.
            ExplainPanel.Controls.Add(navBar);
            ActiveSchema.E();
            ((RelationDesigner)ActiveSchema).Initialize(this, tableList, viewList, node.Text, connectionParams.GetDsnOrFriendlyName());
            // ActiveSchema.A() runs only when LoadFromFile returns false.
            if (!((RelationDesigner)ActiveSchema).LoadFromFile()) {
                ActiveSchema.A();
            }
            navBar.SetTableView(ActiveSchema);
        }

        /// <summary>
        /// Adds the Diagram root node and its "add diagram" child once, then loads diagram files.
        /// Repeat calls return early while DiagramRoot is set.
        /// </summary>
        private void EnsureDiagramNodes() {
            if (rootNode == null || !Logger.d()) {
                return;
            }
            if (DiagramRoot != null) {
                return;
            }
            DiagramRoot = new TreeNode("Diagram");
            DiagramRoot.ImageIndex = 90;
            DiagramRoot.SelectedImageIndex = 90;
            DiagramRoot.Tag = NodeKind.xM;
            rootNode.Nodes.Add(DiagramRoot);
            TriggersNode = new TreeNode("<" + Strings.AddDiagram + ">");
            TriggersNode.ImageIndex = 130;
            TriggersNode.SelectedImageIndex = 130;
            TriggersNode.Tag = NodeKind.NewDiagram;
            DiagramRoot.Nodes.Add(TriggersNode);
            LoadDiagramFiles();
        }
        /// <summary>
        /// Finds the object that owns the node, using the kind on the parent's Tag, and draws its
        /// diagram. Any exception is shown as a message and not rethrown.
        /// </summary>
        private void DrawDiagram(TreeNode node) {
            try {
                if (!Logger.d()) {
                    ShowFeatureUnavailable(false);
                    return;
                }
                TreeNode tn = FindAncestorNode(node, (NodeKind)node.Parent.Tag, true);
                if (tn == null) {
                    return;
                }
                TableInfo dtBu = GetObjectForNode(tn);
                BuildDiagram(dtBu);
            } catch (Exception ex) {
                Logger.a(string.Format(Strings.UnableToDrawDiagram, ex.Message));
            }
        }
        /// <summary>
        /// Resolves the table, waits for it to load and shows its data, then puts a relation
        /// diagram and its toolbar into the explain panel. If anything throws between the two
        /// Logger.A calls, the second call is skipped and the exception reaches DrawDiagram's
        /// handler.
        /// </summary>
        private void BuildDiagram(TableInfo table) {
            Logger.A(this, true);
            ShowResultPanel(Density.Large, true);
            EnsureConnection().ResolveTable(table, connectionParams.Plugin);
            WaitForTableLoad(table);
            ShowTableData(table);
            var navBar = new TableToolbar(this, table);
            navBar.Dock = DockStyle.Left;
            ActiveSchema = new RelationDiagram();
            ActiveSchema.Dock = DockStyle.Fill;
            ActiveSchema.BackColor = navBar.GetSwatchColor();
            ExplainPanel.Controls.Clear();
            ExplainPanel.Controls.Add(ActiveSchema);
            ExplainPanel.Controls.Add(navBar);
            ((RelationDiagram)ActiveSchema).LoadRelations(this, table, tableList, viewList);
            navBar.SetTableView(ActiveSchema);
            // Double-clicking the diagram runs OnFilterMouseClick.
            ActiveSchema.DoubleClick += new EventHandler(OnFilterMouseClick);
            Logger.A(this, false);
        }

        /// <summary>
        /// Returns false with a message when the connection uses a connection string instead of a
        /// DSN. It returns true when no parameters are set.
        /// </summary>
        private bool IsFeatureAllowed() {
            if (connectionParams == null) return true;
            if (connectionParams.IsConnectionStrUsed()) {
                Logger.a(Strings.ThisFeatureRequiresYouUseADsnWhenConnectingYouAreC);
                return false;
            }
            return true;
        }
        /// <summary>
        /// When DefaultSchema resolves to any status other than Unresolved, the required table is
        /// created.
        /// </summary>
        private void HandleKeyPress(object sender, KeyPressEventArgs e) {
            if (DefaultSchema.ResolveTarget(GetActiveConnection(), tableList, viewList) != TargetStatus.Unresolved) {
                CreateRequiredTable();
            }
        }

        /// <summary>
        /// Reads the SQL from cell (2, 0) of EditorBridge, then runs it silently on the data tab.
        /// Nothing happens when CheckProEdition fails or the cell is empty.
        /// </summary>
        public void RunSelection() {
            if (!MainForm.GetInstance().CheckProEdition()) {
                return;
            }
            var sql = EditorBridge.GetCell(2, 0, false);
            if (string.IsNullOrEmpty(sql)) {
                return;
            }
            IsSilentMode = true;
            SelectTabByName("PLUGIN - DisplayData");
            RunQuery(sql);
        }
        /// <summary>
        /// Starts the bundle at PendingCount and does nothing once every bundle has run. If
        /// IsTransactionOpen is set, execution stops and the connection is deactivated instead.
        /// </summary>
        private void RunNextQuery() {
            if (PendingCount >= queryBundles.Count) { return; }
            if (IsTransactionOpen) {
                Logger.A("Scrolling stopped by user.");
                EndExecution();
                EnsureConnection().Activate(false);
                return;
            }
            Logger.b();
            var queryParams = queryBundles[PendingCount];
            // Multiple results are allowed when the setting is on, or when the plugin's value
            // matches the string table entry, ignoring case.
            bool flag = AppSettings.A().b().k() || (connectionParams.Plugin != null && connectionParams.Plugin.GetValue(Strings.AllowMultipleResults)
                .Equals(LazyStringTable.GetString849(), StringComparison.InvariantCultureIgnoreCase));
            // ExecutionEnd is set to the current time just before the bundle starts. RunScript is
            // passed as the callback and IsReloading is set.
            ExecutionEnd = DateTime.Now;
            IsReloading = true;
            EnsureConnection().ExecuteWithProgress(queryParams, true, out int num, flag, RunScript, null);
        }

        /// <summary>
        /// This event handler runs RunQuery with a null argument.
        /// </summary>
        private void RunQuery(object sender, EventArgs e) {
            RunQuery(null);
        }
    }
}
