/*
 * Query-window helpers and event handlers built around the object tree, the SQL editor and the
 * result grids. Helpers turn the selected tree node into a TableInfo, find which area has focus,
 * find the active grid or result tab, and choose which SQL text to act on. Handlers use them to
 * reformat or convert editor SQL, export scripts, filter, edit or re-query grid rows, commit, and
 * handle drag and drop. Many handlers get the database from GetActiveConnection or
 * EnsureConnection; EnsureConnection connects on demand. Tree nodes carry a NodeKind in Tag, and
 * table, view and procedure-list objects are looked up by a node's position among its siblings.
 * That only works if the tree was filled from the same lists in the same order, as RefreshCatalog
 * does.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using App.Connections;
using App.Core;
using App.DataBagWizard;
using App.Editing;
using App.History;
using Controls;
using Data.Generation;
using Dialogs;
using Dialogs2;
using Resources2;
using WinSQL.Config;
using WinSQL.Logic;
using WinSQL.Properties;

namespace QueryEditor
{
	/// <summary>
	/// 查询窗口对象
	/// </summary>
	public partial class QueryEditorForm : ExplorerBase, ICatalogDataSource, IConnectionAware, ObjectFilter, ICatalogEvents
	{
		/// <summary>
		/// 显示数据库对象数量汇总
		/// </summary>
		private void RefreshSummary()
		{
			// Clears the details list and rebuilds it as a two-column caption/count table. The
			// second column width of -2 makes the ListView size it to fit its header.
			ShowResultPanel(Density.Small, false);
			detailsList.Clear();
			detailsList.Columns.Add(LazyStringTable.BsF(), 170, HorizontalAlignment.Left);
			detailsList.Columns.Add(LazyStringTable.SS(), -2, HorizontalAlignment.Left);

			// Adds one summary row. A null count means the list was never loaded, and it shows
			// BTI() instead of a number, so an empty list shows 0 but a missing one does not.
			void AddCount(string caption, int? count)
			{
				ListViewItem item = new ListViewItem(caption, 27);
				item.SubItems.Add(count.HasValue ? count.Value.ToString() : LazyStringTable.BTI());
				detailsList.Items.Add(item);
			}

			AddCount(LazyStringTable.BTh(), tableList?.Count);
			AddCount(LazyStringTable.BTi(), viewList?.Count);
			AddCount(LazyStringTable.BTJ(), TableList?.Count);
			AddCount(LazyStringTable.BTj(), ConstraintList?.Count);
		}

		/// <summary>
		/// 重新填充对象树
		/// </summary>
		private void RefreshCatalog()
		{
			// Each tree branch is filled from the same list that GetObjectForNode later indexes
			// for that NodeKind: xa from tableList, xF from TableList, xd from viewList. That
			// pairing is what lets a node's Index pick its object.
			PopulateObjectNodes(tablesNode, tableList, 57, NodeKind.xa);
			PopulateObjectNodes(ProceduresNode, TableList, 12, NodeKind.xF);
			PopulateObjectNodes(RootNode, viewList, 192, NodeKind.xd);
			RefreshAllObjects();
			// The success message is only set after all three branches are filled and
			// RefreshAllObjects has run.
			QuerySetStore.SetMessage(Strings.CatalogFetchedSuccessfully);
		}

		/// <summary>
		/// 按焦点所在区域打开查找
		/// </summary>
		/// <param name="replaceMode"></param>
		public void RunSelection(bool replaceMode)
		{
			// Replace mode always opens the find/replace dialog on the SQL editor, whatever has
			// focus.
			if (replaceMode)
			{
				FindReplaceDialog.GetInstance().ShowFor(sqlEditor, true);
				return;
			}
			// In find mode the action depends on the focused area. Editor focus gives plain find,
			// focus in the result tabs shows properties for the active grid, and object-tree focus
			// opens the database search. Any other area does nothing.
			ClipboardAction area = GetFocusedArea();
			if (area == ClipboardAction.Unknown)
			{
				FindReplaceDialog.GetInstance().ShowFor(sqlEditor, false);
			}
			else if (area == ClipboardAction.Queued)
			{
				FilterableDataGrid grid = GetActiveGrid();
				if (grid != null)
				{
					ShowObjectProperties2(grid);
				}
			}
			else if (area == ClipboardAction.Pending)
			{
				// When Logger.d() is false, tree focus falls back to plain find in the editor.
				if (Logger.d())
				{
					using (DatabaseSearchForm searchForm = new DatabaseSearchForm())
					{
						searchForm.ShowSearchDialog(this, EnsureConnection(), connectionParams.Plugin, tableList, viewList, ConstraintList);
					}
				}
				else
				{
					FindReplaceDialog.GetInstance().ShowFor(sqlEditor, false);
				}
			}
		}

		/// <summary>
		/// 格式化编辑区的sql
		/// </summary>
		private void InsertQuotedNames(object sender, EventArgs e)
		{
			// Returns without changing anything unless CheckProEdition passes.
			if (!MainForm.GetInstance().CheckProEdition())
			{
				return;
			}
			string sql = GetSqlText();
			BatchExecutor batch = new BatchExecutor();
			DialectInfo dialect = AppSettings.A().c();
			// FindMatches splits the SQL into statements and returns how many there are. Each one
			// is then fetched with GetSegment and formatted on its own.
			int count = batch.FindMatches(sql, dialect);
			SqlFormatter formatter = new SqlFormatter(EnsureConnection().GetConnectionInfo().IdentifierQuoteChar);
			StringBuilder result = new StringBuilder();
			for (int i = 0; i < count; i++)
			{
				SqlScriptResult formatted = formatter.Analyze(batch.GetSegment(i));
				// A statement that fails analysis still goes into the output as GetFormattedSql,
				// and the error is logged, so no text is dropped.
				if (formatted.GetHasErrors())
				{
					result.Append(formatted.GetFormattedSql());
					Logger.A(Logger.LogLevel.aLa, LazyStringTable.BTK() + formatted.ErrorMessage);
				}
				else
				{
					// Holding Shift while this runs makes it emit GetScript instead of the
					// formatted SQL.
					result.Append((Control.ModifierKeys & Keys.Shift) == Keys.Shift ? formatted.GetScript() : formatted.GetFormattedSql());
				}
				// With more than one statement, a separator is written after every statement,
				// including the last. For example, 3 statements give 3 separators. When
				// dialect.agw is set, the separator gets j() on both sides instead of only after
				// it.
				if (count > 1)
				{
					if (dialect.agw)
					{
						result.Append(LazyStringTable.j()).Append(dialect.agW).Append(LazyStringTable.j());
					}
					else
					{
						result.Append(dialect.agW).Append(LazyStringTable.j());
					}
				}
			}
			// With no selection, or when GetSqlText returned the whole text, the whole editor text
			// is replaced. Otherwise only the selection is replaced, since the source was the
			// selection too.
			if (sqlEditor.SelectedText.Length == 0 || SelectedFormat != 1)
			{
				sqlEditor.Text = result.ToString();
			}
			else
			{
				sqlEditor.ReplaceSelection(result.ToString());
			}
		}

		private void HandleNoOp(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// 导出脚本
		/// </summary>
		private void OpenDataSource()
		{
			// Exports scripts with no particular table, passing tableList and this form as the
			// sources.
			ScriptExporter exporter = new ScriptExporter(EnsureConnection(), connectionParams.Plugin, null);
			ExportToScriptForm form = new ExportToScriptForm();
			form.ShowForExport(this, exporter, GetActiveConnection(), tableList, this, FileHelper.m());
		}

		/// <summary>
		/// 导出insert脚本
		/// </summary>
		private void ShowEditorDialog(string sql, TableInfo table, string name)
		{
			// The exporter is built for the given table, and the form is disposed as soon as the
			// dialog returns.
			ScriptExporter exporter = new ScriptExporter(EnsureConnection(), connectionParams.Plugin, table);
			ExportToInsertScriptsForm form = new ExportToInsertScriptsForm();
			form.ShowExportDialog(sql, name, this, exporter, connectionParams);
			form.Dispose();
		}

		/// <summary>
		/// 按编辑区的sql导出insert脚本
		/// </summary>
		public void EditStoredRoutine()
		{
			// Only runs when CheckProEdition passes.
			if (!MainForm.GetInstance().CheckProEdition())
			{
				return;
			}
			using (ExportToInsertScriptsForm form = new ExportToInsertScriptsForm())
			{
				string sql = GetSqlText();
				ScriptParser parser = new ScriptParser(sql);
				List<ScriptParser.ParsedStatement> statements = parser.ParseSourceTables(true);
				string name = LazyStringTable.E();
				// The export name defaults to E(). When parsing finds statements, the name of the
				// first parsed statement is used instead.
				if (statements != null && statements.Count > 0)
				{
					name = statements[0].Name;
				}
				ScriptExporter exporter = new ScriptExporter(EnsureConnection(), connectionParams.Plugin, null);
				// GetSqlText is read again here, so the editor text at the moment the dialog opens
				// is exported.
				form.ShowExportDialog(GetSqlText(), name, this, exporter, connectionParams);
			}
		}

		/// <summary>
		/// 取结果选项卡内的记录导航面板
		/// </summary>
		/// <param name="index">-1表示当前选项卡</param>
		private RecordNavigatorPanel GetGridAtTab(int index)
		{
			TabPage page;
			// An index of -1 means the selected tab. Any other value indexes ResultTabs.Controls
			// directly, and a non-TabPage there yields null.
			if (index == -1)
			{
				page = ResultTabs.SelectedTab;
			}
			else
			{
				page = ResultTabs.Controls[index] as TabPage;
			}
			if (page == null || !page.HasChildren)
			{
				return null;
			}
			// Only the page's first child is checked, and it must be a Panel. The navigator is the
			// first RecordNavigatorPanel among that panel's children.
			Panel panel = page.Controls[0] as Panel;
			if (panel == null)
			{
				return null;
			}
			for (int i = 0; i < panel.Controls.Count; i++)
			{
				RecordNavigatorPanel navigator = panel.Controls[i] as RecordNavigatorPanel;
				if (navigator != null)
				{
					return navigator;
				}
			}
			return null;
		}

		private string GetSelectedTabName()
		{
			if (ResultTabs.SelectedTab != null)
			{
				return ResultTabs.SelectedTab.Text;
			}
			return LazyStringTable.E();
		}

		/// <summary>
		/// 向上查找指定类型的节点
		/// </summary>
		private TreeNode FindAncestorNode(TreeNode node, NodeKind kind, bool acceptItem)
		{
			if (node == null)
			{
				return null;
			}
			// The starting node itself is returned when its Tag equals kind. The xb shortcut below
			// applies only to ancestors, not to the starting node.
			if (node.Tag.Equals(kind))
			{
				return node;
			}
			while (true)
			{
				node = node.Parent;
				if (node == null)
				{
					return null;
				}
				// With acceptItem set and kind xa, an xb ancestor also counts as a match. The walk
				// stops at whichever of xb or xa comes first going up.
				if (acceptItem && kind == NodeKind.xa && node.Tag.Equals(NodeKind.xb))
				{
					return node;
				}
				if (node.Tag.Equals(kind))
				{
					return node;
				}
			}
		}

		public List<string> GetHistoryItems()
		{
			List<string> items = new List<string>();
			// Item 0 of FontSizeCombo is skipped. With 4 items, items 1 to 3 are returned.
			for (int i = 1; i < FontSizeCombo.Items.Count; i++)
			{
				items.Add(FontSizeCombo.Items[i].ToString());
			}
			return items;
		}

		private List<DBColumn> GetColumnsFor(FilterableDataGrid grid)
		{
			// ResultGrid answers directly. Other grids are looked up in ObjectList, and the result
			// is null when ObjectList is null or has no pair for the grid.
			if (grid == ResultGrid)
			{
				return ResultGrid.DbColumns;
			}
			if (ObjectList == null)
			{
				return null;
			}
			return ObjectList.Where(pair => pair.First == grid).Select(pair => pair.First.DbColumns).FirstOrDefault();
		}

		public string GetConnectionLabel(int index)
		{
			// The index only shows up in the label when there are no connection parameters.
			// Otherwise the DSN or friendly name is used.
			return connectionParams == null ? LazyStringTable.BTk() + index.ToString() : connectionParams.GetDsnOrFriendlyName();
		}

		private Database3 GetActiveConnection()
		{
			// PreviousDatabase wins when it is set. Only without it does this fall through to
			// EnsureConnection, which may open a connection or a dialog.
			return PreviousDatabase ?? EnsureConnection();
		}

		/// <summary>
		/// 没有连接时建立连接
		/// </summary>
		private Database3 EnsureConnection()
		{
			if (Database == null)
			{
				// With no parameters, or when the password failed last time, the connection dialog
				// is shown modally. Otherwise the saved parameters are used directly.
				if (connectionParams == null || connectionParams.PwdFailedLastTime)
				{
					StatusWindow.GetInstance().ShowMessage(LazyStringTable.E(), MainForm.GetInstance());
					ConnectionDialog dialog = new ConnectionDialog(this);
					dialog.ShowDialog();
					dialog.Dispose();
					Logger.A(false);
				}
				else
				{
					Connect(connectionParams);
				}
			}
			// Returns Database as it stands after the dialog or Connect, so callers get whatever
			// those left there.
			return Database;
		}

		private QuerySet GetCurrentQuerySet()
		{
			// A SelectedFileIndex at or past the end of querySets gives null rather than an
			// exception.
			if (SelectedFileIndex >= querySets.Count)
			{
				return null;
			}
			return querySets[SelectedFileIndex];
		}

		private List<FilterableDataGrid> GetAllGrids()
		{
			List<FilterableDataGrid> grids = new List<FilterableDataGrid>();
			foreach (TabPage page in ResultTabs.TabPages)
			{
				// Only direct children of each tab page are collected. Grids nested inside other
				// containers on a page are not found.
				for (int i = 0; i < page.Controls.Count; i++)
				{
					FilterableDataGrid grid = page.Controls[i] as FilterableDataGrid;
					if (grid != null)
					{
						grids.Add(grid);
					}
				}
			}
			return grids;
		}

		/// <summary>
		/// 取得焦点所在区域
		/// </summary>
		private ClipboardAction GetFocusedArea()
		{
			// The checks run in this order and the first control holding focus wins. A control
			// inside an earlier-checked one reports the earlier area, and when nothing matches the
			// result is TimedOut.
			if (sqlEditor.ContainsFocus)
			{
				return ClipboardAction.Unknown;
			}
			if (objectTree.ContainsFocus)
			{
				return ClipboardAction.Pending;
			}
			if (OutputBox.ContainsFocus)
			{
				return ClipboardAction.Running;
			}
			if (HistoryTab != null && HistoryTab.ContainsFocus)
			{
				return ClipboardAction.Paused;
			}
			if (aiChatTab != null && aiChatTab.ContainsFocus)
			{
				return ClipboardAction.Succeeded;
			}
			if (FilterTextBox != null && FilterTextBox.ContainsFocus)
			{
				return ClipboardAction.Skipped;
			}
			// This box is tested with Focused rather than ContainsFocus, so only the box itself
			// counts, not any child of it.
			if (ToolbarSearchBox != null && ToolbarSearchBox.Focused)
			{
				return ClipboardAction.Partial;
			}
			if (ResultTabs != null && ResultTabs.ContainsFocus)
			{
				return ClipboardAction.Queued;
			}
			if (ResultGrid != null && ResultGrid.ContainsFocus)
			{
				return ClipboardAction.Resumed;
			}
			if (SqlEditor != null && SqlEditor.ContainsFocus)
			{
				return ClipboardAction.Retrying;
			}
			if (detailsList != null && detailsList.ContainsFocus)
			{
				return ClipboardAction.Cancelled;
			}
			if (NotesTextBox != null && NotesTextBox.ContainsFocus)
			{
				return ClipboardAction.Warning;
			}
			if (ParamTextBox != null && ParamTextBox.ContainsFocus)
			{
				return ClipboardAction.Failed;
			}
			return ClipboardAction.TimedOut;
		}

		public FilterableDataGrid GetActiveGrid()
		{
			// A focused ResultGrid takes priority. Otherwise the result is the first grid that is
			// a direct child of the selected tab, or null.
			if (ResultGrid != null && ResultGrid.ContainsFocus)
			{
				return ResultGrid;
			}
			TabPage page = ResultTabs.SelectedTab;
			if (page == null)
			{
				return null;
			}
			for (int i = 0; i < page.Controls.Count; i++)
			{
				FilterableDataGrid grid = page.Controls[i] as FilterableDataGrid;
				if (grid != null)
				{
					return grid;
				}
			}
			return null;
		}

		private TableInfo GetTableFromNode(TreeNode node)
		{
			if (node.Tag.Equals(NodeKind.xb))
			{
				// Items are cached in ResultCache under the parent node's text, and the node's
				// sibling position indexes that list. The list order must therefore match the
				// order of the parent's children.
				string key = node.Parent.Text;
				List<TableInfo> items = ResultCache[key] as List<TableInfo>;
				if (items != null)
				{
					return items[node.Index];
				}
			}
			return null;
		}

		private string FormatName(string name)
		{
			// A null name gives E(). Any other name is passed through ConfigParser.GetMarkerValue
			// with BTL().
			if (name == null)
			{
				return LazyStringTable.E();
			}
			string formatted = ConfigParser.GetMarkerValue(LazyStringTable.BTL(), name);
			return formatted;
		}

		/// <summary>
		/// 取得选中节点的对象名、子项名和类型
		/// </summary>
		private bool TryGetNodeNames(TreeNode node, out string objectName, out string childName, out string kindName)
		{
			// All three outputs start as E(), so a false return still leaves them set. Tables,
			// views and Procedure nodes take the selected node's text as the object name.
			NodeKind kind = (NodeKind)node.Tag;
			objectName = LazyStringTable.E();
			childName = LazyStringTable.E();
			kindName = LazyStringTable.E();
			if (kind == NodeKind.xa)
			{
				objectName = objectTree.SelectedNode.Text;
				childName = LazyStringTable.E();
				kindName = LazyStringTable.BTB();
			}
			else if (kind == NodeKind.xd)
			{
				objectName = objectTree.SelectedNode.Text;
				childName = LazyStringTable.E();
				kindName = LazyStringTable.BTl();
			}
			else if (kind == NodeKind.Column)
			{
				// For a child (Column) node, the grandparent's kind is what gets searched for, so the
				// selected node must sit at least two levels deep or this throws.
				TreeNode tableNode = FindAncestorNode(objectTree.SelectedNode, (NodeKind)objectTree.SelectedNode.Parent.Parent.Tag, true);
				if (tableNode == null)
				{
					return false;
				}
				TableInfo table = GetObjectForNode(tableNode);
				if (table == null)
				{
					return false;
				}
				// For a Column node, the object name is the owning table's quoted qualified name
				// and the column text becomes childName.
				objectName = table.QuoteQualifiedName(LazyStringTable.E());
				childName = objectTree.SelectedNode.Text;
				kindName = LazyStringTable.BTM();
			}
			else if (kind == NodeKind.Procedure)
			{
				objectName = objectTree.SelectedNode.Text;
				childName = LazyStringTable.E();
				kindName = LazyStringTable.BTm();
			}
			else
			{
				return false;
			}
			return true;
		}

		private int GetSelectedConnectionIndex()
		{
			int index;
			// Called off the UI thread, the value comes from GetSchemaInclusionIndex run on the UI
			// thread through Invoke. On the UI thread it reads ConnectionCombo.SelectedIndex
			// directly.
			if (InvokeRequired)
			{
				index = (int)Invoke(new Func<int>(GetSchemaInclusionIndex));
			}
			else
			{
				index = ConnectionCombo.SelectedIndex;
			}
			return index;
		}

		/// <summary>
		/// 取得要执行的sql，有选中文本时按设置只取选中部分
		/// </summary>
		private string GetSqlText()
		{
			// SelectedFormat is decided once, on first use. It becomes 2 when the BTN() file
			// exists in the FileHelper.E() folder and 1 otherwise.
			if (SelectedFormat == 0)
			{
				SelectedFormat = File.Exists(Path.Combine(FileHelper.E(), LazyStringTable.BTN())) ? (byte)2 : (byte)1;
			}
			if (SelectedFormat == 1)
			{
				// In mode 1 a non-empty selection is used in place of the whole text. In mode 2
				// the whole editor text is always used.
				return string.IsNullOrEmpty(sqlEditor.SelectedText) ? sqlEditor.Text : sqlEditor.SelectedText;
			}
			return sqlEditor.Text;
		}

		private TableInfo GetSelectedTable(bool acceptItem = false)
		{
			// The selected node or one of its ancestors must be a table node (xa). It may also be
			// an item node (xb) when acceptItem is set.
			TreeNode node = FindAncestorNode(objectTree.SelectedNode, NodeKind.xa, acceptItem);
			if (node == null)
			{
				return null;
			}
			return GetObjectForNode(node);
		}

		/// <summary>
		/// 服务器信息
		/// </summary>
		public string BuildServerInfo()
		{
			// When not connected, or with no Database, the fixed BTn() text is returned instead of
			// the details.
			if (!isConnected || Database == null)
			{
				return LazyStringTable.BTn();
			}
			StringBuilder info = new StringBuilder();
			info.Append(LazyStringTable.BTO()).Append(GetActiveConnection().GetConnectionInfo().BackendRdbmsName).Append(LazyStringTable.BIW());
			info.Append(LazyStringTable.BTo()).Append(GetActiveConnection().GetConnectionInfo().DbmsVersion).Append(LazyStringTable.BIW());
			info.Append(LazyStringTable.BTP()).Append(connectionParams.DriverName ?? LazyStringTable.qh()).Append(LazyStringTable.BIW());
			info.Append(LazyStringTable.BTp()).Append(true).Append(LazyStringTable.BIW());
			info.Append(LazyStringTable.BTQ()).Append(true).Append(LazyStringTable.BIW());
			info.Append(LazyStringTable.BTq()).Append(connectionParams.Plugin == null ? LazyStringTable.BTR() : connectionParams.Plugin.GetName()).Append(LazyStringTable.BIW());
			info.Append(LazyStringTable.BTr()).Append(true).Append(LazyStringTable.BIW());
			return info.ToString();
		}

		protected TabPage FindTabByTag(int tag)
		{
			for (int i = 0; i < ResultTabs.Controls.Count; i++)
			{
				TabPage page = ResultTabs.Controls[i] as TabPage;
				// The tag is boxed, so Equals only matches a page whose Tag is a boxed int with
				// the same value.
				if (page != null && page.Tag.Equals(tag))
				{
					return page;
				}
			}
			return null;
		}

		private TableInfo GetObjectForNode(TreeNode node)
		{
			if (node == null)
			{
				return null;
			}
			// The node's position among its siblings indexes the list that filled its branch. The
			// Debug.Assert checks that position is in range only in debug builds.
			if (node.Tag.Equals(NodeKind.xa))
			{
				Debug.Assert(node.Index < tableList.Count);
				return tableList[node.Index];
			}
			if (node.Tag.Equals(NodeKind.xd))
			{
				Debug.Assert(node.Index < viewList.Count);
				return viewList[node.Index];
			}
			if (node.Tag.Equals(NodeKind.xF))
			{
				Debug.Assert(node.Index < TableList.Count);
				return TableList[node.Index];
			}
			// Any other node kind goes to the item-node lookup in GetTableFromNode.
			return GetTableFromNode(node);
		}

		private void RefreshCurrentCell(object sender, EventArgs e)
		{
			FilterableDataGrid grid = sender as FilterableDataGrid;
			if (grid != null && grid.CurrentCell != null)
			{
				// Forces the current cell to repaint.
				grid.InvalidateCell(grid.CurrentCell);
			}
		}

		private void OpenPluginAction(object sender, EventArgs e)
		{
			ToolStripItem item = sender as ToolStripItem;
			// Does nothing unless the clicked menu item's Tag holds a ScheduleBlock.
			ScheduleBlock block = item?.Tag as ScheduleBlock;
			if (block == null)
			{
				return;
			}
			using (AdminTaskForm form = new AdminTaskForm())
			{
				form.ShowFor(this, EnsureConnection(), connectionParams, block, GetSelectedTable(false));
			}
		}

		private void UpdateMenuState(object sender, CancelEventArgs e)
		{
			// Passing false means only a table node (xa) or a node under one enables these four
			// items. Item nodes do not.
			TableInfo table = GetSelectedTable(false);
			if (ToolbarRunItem != null) ToolbarRunItem.Enabled = table != null;
			if (ToolbarStopItem != null) ToolbarStopItem.Enabled = table != null;
			if (ToolbarSaveItem != null) ToolbarSaveItem.Enabled = table != null;
			if (ToolbarOpenItem != null) ToolbarOpenItem.Enabled = table != null;
		}

		/// <summary>
		/// 编辑当前表的过滤条件
		/// </summary>
		private void OpenSqlFile(object sender, EventArgs e)
		{
			if (CurrentTable == null)
			{
				return;
			}
			// One QueryFilterDialog is created on first use and then reused.
			if (DataSession == null)
			{
				DataSession = new QueryFilterDialog();
			}
			// The table is resolved before the dialog opens. The chosen filter is then stored in
			// CurrentFileTitle and the table data reloaded; ClearFilterAndRefresh undoes this by
			// setting it back to null.
			GetActiveConnection().ResolveTable(CurrentTable, connectionParams.Plugin);
			string filter;
			if (DataSession.ShowFilterDialog(this, out filter, GetActiveConnection(), CurrentTable))
			{
				CurrentFileTitle = filter;
				ShowTableData(CurrentTable);
			}
		}

		private void HandleFilterKey(object sender, KeyEventArgs e)
		{
			// Return or Tab hides the box and then searches the trees for the text in
			// StatusTextBox. Search errors are logged rather than thrown.
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
			{
				HideSearchBox();
				try
				{
					SearchTrees(StatusTextBox.Text);
				}
				catch (Exception ex)
				{
					Logger.A(Logger.LogLevel.Error2, LazyStringTable.BTS() + ex.Message);
				}
			}
			else if (e.KeyCode == Keys.Escape)
			{
				HideSearchBox();
			}
		}

		/// <summary>
		/// 按选中节点类型显示右键菜单项
		/// </summary>
		private void UpdateContextMenu(object sender, CancelEventArgs e)
		{
			if (!(sender is ContextMenuStrip))
			{
				return;
			}
			if (objectTree.SelectedNode == null)
			{
				return;
			}
			try
			{
				object tag = objectTree.SelectedNode.Tag;
				bool isTable = tag.Equals(NodeKind.xa);
				bool isView = tag.Equals(NodeKind.xd);
				bool isItem = tag.Equals(NodeKind.xb);
				bool isProcedure = tag.Equals(NodeKind.xF);
				bool isIndex = tag.Equals(NodeKind.Index);

				// Menu item visibility follows the selected node's NodeKind. Any exception while
				// updating the menu is logged, not rethrown.
				ExecutionState.ToolItem05.Visible = isTable || isView || isItem || isProcedure;
				ExecutionState.ToolItem10.Visible = isTable || isView || isItem || isProcedure;
				ExecutionState.ToolItem02.Visible = isTable || isView || isItem || isProcedure;
				ExecutionState.ToolItem08.Visible = isTable || isView;
				ExecutionState.ToolItem06.Visible = isTable;
				ExecutionState.ToolItem07.Visible = isTable || isView || isItem;
				ExecutionState.ToolItem13.Visible = isIndex;
				ExecutionState.ToolItem15.Visible = tag.Equals(NodeKind.Procedure);
				if (isIndex)
				{
					TreeNode tableNode = FindAncestorNode(objectTree.SelectedNode, NodeKind.xa, true);
					if (tableNode != null)
					{
						TableInfo table = GetObjectForNode(tableNode);
						DBIndex index = table?.FindIndex(objectTree.SelectedNode.Text);
						if (index != null)
						{
							// The index item stays visible for index nodes but is disabled when
							// the index has IsPk equal to 1.
							ExecutionState.ToolItem13.Enabled = index.IsPk != 1;
						}
					}
				}
				ExecutionState.ToolItem04.Visible = tag.Equals(NodeKind.ProcedureText) || tag.Equals(NodeKind.ViewText) || tag.Equals(NodeKind.Trigger);
				ExecutionState.ToolItem04.Enabled = IsAiChatAvailable();
			}
			catch (Exception ex)
			{
				Logger.A(Logger.LogLevel.Error2, LazyStringTable.BTs() + ex.Message);
			}
		}

		private void SaveSplitterPosition(object sender, SplitterEventArgs e)
		{
			SplitContainer split = sender as SplitContainer;
			// The splitter position is saved, and written to settings straight away, only while
			// IsHandlingError is true.
			if (split != null && IsHandlingError)
			{
				WinSqlPref.GetInstance().SplitterDistance = split.SplitterDistance;
				WinSqlPref.GetInstance().Save();
			}
		}

		private void ClearFilterAndRefresh(object sender, EventArgs e)
		{
			CurrentFileTitle = null;
			if (CurrentTable != null)
			{
				ShowTableData(CurrentTable);
			}
		}

		/// <summary>
		/// 提交事务
		/// </summary>
		private void CommitChanges(object sender, EventArgs e)
		{
			try
			{
				EnsureConnection().Commit();
				// The pending-transaction flag is cleared only after Commit returns. If Commit
				// fails, the error is logged and the flag stays as it was.
				HasPendingTransaction = false;
			}
			catch (Exception ex)
			{
				Logger.a(LazyStringTable.BTT() + ex.Message);
			}
		}

		public void ApplyEditorSettings()
		{
			if (sqlEditor != null)
			{
				StyleManager.ApplyEditorStyles(sqlEditor);
			}
			if (DefinitionEditor != null)
			{
				StyleManager.ApplyEditorStyles(DefinitionEditor);
			}
		}

		/// <summary>
		/// 按当前行的主键生成并执行语句
		/// </summary>
		private void RunRowWhereQuery(object sender, EventArgs e)
		{
			FilterableDataGrid grid = ClipboardActions.GetDataOwner(sender);
			if (grid?.CurrentTable == null)
			{
				return;
			}
			if (grid.CurrentRow == null)
			{
				return;
			}
			int rowIndex = grid.CurrentRow.Index;
			if (rowIndex < 0)
			{
				return;
			}
			// The statement starts from the quoted table name. Conditions are appended only for
			// grid columns that are also primary-key columns, matched by name without regard to
			// case.
			string sql = LazyStringTable.rB() + grid.CurrentTable.QuoteQualifiedName(LazyStringTable.E()) + Logger.Ma + LazyStringTable.Rt();
			List<PkField> pkFields = grid.CurrentTable.EnsurePrimaryKeys(GetActiveConnection());
			// When EnsurePrimaryKey returns true, nothing is built or run.
			if (EnsurePrimaryKey(grid.CurrentTable, grid.DbColumns, pkFields))
			{
				return;
			}
			List<DBColumn> tableColumns = grid.CurrentTable.GetPrimaryKeyColumns();
			bool hasCondition = false;
			foreach (DBColumn gridColumn in grid.DbColumns)
			{
				foreach (DBColumn tableColumn in tableColumns)
				{
					if (tableColumn.ColumnName.Equals(gridColumn.ColumnName, StringComparison.OrdinalIgnoreCase))
					{
						if (hasCondition)
						{
							sql += LazyStringTable.RU();
						}
						// ColumnNumber is 1-based, so column 3 reads cell index 2 of the current
						// row. Each condition after the first is joined with RU().
						sql += tableColumn.CreateWhereClause(grid.GetCellValue(gridColumn.ColumnNumber - 1, rowIndex), LazyStringTable.Rb(), null);
						hasCondition = true;
					}
				}
			}
			// The statement runs only after the user confirms it. A failed status is shown; on
			// success the table data is reloaded.
			if (Logger.A(string.Format(Strings.RunQueryConfirmation, sql), LazyStringTable.adY()))
			{
				ColumnStatusBase status = GetActiveConnection().ExecuteBundle(new QueryBundle(sql, (List<QueryParameter>)null));
				if (!status.IsAcceptable(true))
				{
					Logger.A(this, status.GetDisplayName());
				}
				else
				{
					ShowTableData(grid.CurrentTable);
					EnableAutoComplete();
				}
			}
		}

		private void InsertTemplate(object sender, EventArgs e)
		{
			string sql = GetSqlText();
			// The text is converted with GetNativeSql. It then replaces either the whole editor
			// text or only the selection, by the same rule as InsertQuotedNames.
			sql = EnsureConnection().GetNativeSql(sql);
			if (sqlEditor.SelectedText.Length == 0 || SelectedFormat != 1)
			{
				sqlEditor.Text = sql;
			}
			else
			{
				sqlEditor.ReplaceSelection(sql);
			}
		}

		/// <summary>
		/// 点击表头排序，点击行则打开记录编辑
		/// </summary>
		private void HandleGridClick(object sender, EventArgs e)
		{
			FilterableDataGrid grid = ClipboardActions.GetDataOwner(sender);
			string readonlyMessage = Strings.ReadonlyResultset;
			if (grid == null)
			{
				return;
			}
			// When FileHelper.o() is true, a message is shown and no sorting or editing happens.
			if (FileHelper.o())
			{
				Logger.A(this, LazyStringTable.Bsw());
				return;
			}
			MouseEventArgs mouse = e as MouseEventArgs;
			DataGridView.HitTestInfo hit = null;
			if (mouse != null)
			{
				hit = grid.HitTest(mouse.X, mouse.Y);
				// A click on a column header (row -1, column 0 or more) toggles the sort instead
				// of opening the record. ToDataIndex maps the display column to its DBColumn,
				// which decides numeric sorting.
				if (hit.RowIndex == -1 && hit.ColumnIndex >= 0)
				{
					if (grid.DbColumns == null)
					{
						return;
					}
					DBColumn column = grid.DbColumns[grid.ToDataIndex(hit.ColumnIndex)];
					grid.ToggleSort(hit.ColumnIndex, column.IsNumericType());
					return;
				}
			}
			if (grid.CurrentTable == null)
			{
				Logger.A(this, readonlyMessage);
				return;
			}
			GetActiveConnection().ResolveTable(grid.CurrentTable, connectionParams.Plugin);
			if (grid.CurrentTable.Columns == null)
			{
				Logger.A(Logger.LogLevel.Error2, LazyStringTable.BTt());
				return;
			}
			if (grid.CurrentRow == null)
			{
				return;
			}
			int rowIndex = grid.CurrentRow.Index;
			// When the click hit a different data row than the current one, the clicked row is
			// edited.
			if (hit != null && hit.RowIndex >= 0 && hit.RowIndex != rowIndex)
			{
				rowIndex = hit.RowIndex;
			}
			// The grid's original columns are kept for the primary-key check before the data
			// source is switched to the table's full column list for the wizard.
			List<DBColumn> columns = grid.GetDataSource().GetColumns();
			grid.GetDataSource().SetColumns(grid.CurrentTable.Columns);
			List<PkField> pkFields = grid.CurrentTable.EnsurePrimaryKeys(GetActiveConnection());
			if (EnsurePrimaryKey(grid.CurrentTable, columns, pkFields))
			{
				return;
			}
			using (RecordWizard wizard = new RecordWizard(RecordWizard.WizardMode.Update, grid, rowIndex, grid.CurrentTable, GetActiveConnection()))
			{
				wizard.ShowWizard(this);
				EnableAutoComplete();
			}
			// After editing, only ResultGrid is reloaded from the table.
			if (grid == ResultGrid)
			{
				ShowTableData(grid.CurrentTable);
			}
		}

		/// <summary>
		/// 对象树接收拖放的文件或其他连接的表
		/// </summary>
		private void HandleDragDropItem(object sender, DragEventArgs e)
		{
			if (!Logger.d())
			{
				return;
			}
			// Dropped files are handled first; a DragPayload in the same drop is handled after
			// them.
			string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
			if (files != null && files.Length != 0)
			{
				OpenDroppedFiles(files);
			}
			if (e.Data.GetDataPresent(typeof(DragPayload)))
			{
				DragPayload payload = e.Data.GetData(typeof(DragPayload)) as DragPayload;
				// ReferenceEquals compares the parameter objects themselves. A payload from this
				// same connection is ignored, while any other starts the export wizard into this
				// connection.
				if (payload != null && !ReferenceEquals(payload.ConnectionParams, connectionParams))
				{
					ExportWizardForm wizard = new ExportWizardForm();
					wizard.ShowWizard(this, payload.ConnectionParams, payload.Watcher, payload.ConnectionParams.Plugin, LazyStringTable.BSM() + payload.ServerNode.Text, tableList, connectionParams, EnsureConnection());
				}
			}
		}

		/// <summary>
		/// 编辑区接收拖放的对象名或文件
		/// </summary>
		private void HandleEditorDrop(object sender, DragEventArgs e)
		{
			DragPayload payload = e.Data.GetData(typeof(DragPayload)) as DragPayload;
			if (payload != null)
			{
				// An object-name payload is inserted as is. A named-query payload is wrapped in
				// BTU() and BTu() first.
				if (payload.Handler == SessionHandler.ObjectName)
				{
					InsertQueryText(payload.ConnectionLabel, true);
				}
				else if (payload.Handler == SessionHandler.NamedQuery)
				{
					string text = LazyStringTable.BTU() + payload.ConnectionLabel + LazyStringTable.BTu();
					InsertQueryText(text, false);
				}
			}
			else
			{
				string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
				if (files != null && files.Length != 0)
				{
					for (int i = 0; i < files.Length; i++)
					{
						// For the first file, the second argument is true only if the editor
						// already has text. Every later file always gets true.
						if (i == 0)
						{
							OpenFile(files[i], sqlEditor.Text.Length > 0);
						}
						else
						{
							OpenFile(files[i], true);
						}
					}
				}
			}
		}

		private void SetDragCopyEffect(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Copy;
		}

		private void SetDragCopyEffectTree(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Copy;
		}

		/// <summary>
		/// 按扩展名处理拖放的文件
		/// </summary>
		private void OpenDroppedFiles(string[] files)
		{
			string tableName = null;
			// Because acceptItem is set, an item node (xb) can be returned, so the Tag check keeps
			// the table name only for a real table node.
			TreeNode node = FindAncestorNode(objectTree.SelectedNode, NodeKind.xa, true);
			if (node != null && node.Tag.Equals(NodeKind.xa))
			{
				TableInfo table = GetObjectForNode(node);
				if (table != null)
				{
					tableName = table.QuoteQualifiedName(LazyStringTable.E());
				}
			}
			// Only the first file is handled, and its extension alone picks the action. Any
			// unmatched extension goes to ShowTableDialogFor.
			if (files[0].EndsWith(LazyStringTable.BTV(), StringComparison.OrdinalIgnoreCase) || files[0].EndsWith(LazyStringTable.BTv(), StringComparison.OrdinalIgnoreCase))
			{
				ExportToFile(files[0], tableName);
			}
			else if (files[0].EndsWith(LazyStringTable.QU(), StringComparison.OrdinalIgnoreCase))
			{
				ImportDataBag(files[0]);
			}
			else if (files[0].EndsWith(LazyStringTable.aFb(), StringComparison.OrdinalIgnoreCase))
			{
				ShowFormatDialog(files[0]);
			}
			else
			{
				ShowTableDialogFor(files[0], tableName);
			}
		}

		private void MoveCaretToDrop(object sender, DragEventArgs e)
		{
			if (!sqlEditor.Focused)
			{
				sqlEditor.Focus();
			}
			// The drop point comes in screen coordinates and is converted to editor coordinates.
			// The caret moves only when the position is strictly inside the text, so a drop at
			// offset 0 or at the end leaves it where it was.
			Point point = sqlEditor.PointToClient(new Point(e.X, e.Y));
			int position = sqlEditor.CharPositionFromPoint(point.X, point.Y);
			if (position > 0 && position < sqlEditor.TextLength)
			{
				sqlEditor.GotoPosition(position);
			}
		}

		private void SelectNodeAtDrop(object sender, DragEventArgs e)
		{
			Point point = objectTree.PointToClient(new Point(e.X, e.Y));
			// Selects whatever node is under the cursor, which is null over empty space.
			objectTree.SelectedNode = objectTree.GetNodeAt(point);
		}

		private void RefreshAllClick(object sender, EventArgs e)
		{
			ShowResultsEditor(false, sender, e);
		}

		private void ExecuteSqlClick(object sender, EventArgs e)
		{
			// Sends the same SQL that GetSqlText picks (selection or whole text) to SendAiRequest
			// with 1.
			SendAiRequest(GetSqlText(), 1);
		}
	}
}
