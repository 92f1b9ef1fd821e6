/*
 * Hosts a query editor window bound to one set of connection parameters, and answers catalog
 * lookups for grids and diagrams from the tables and views it has cached. Connect picks a JDBC or
 * ODBC database object, connects, records any failure text and then refreshes status on the UI
 * thread. Most other members need connectionParams, and many call EnsureConnection, so they rely
 * on Connect having run first. Object-tree nodes get placeholder children so their contents can be
 * loaded later, and prefix lists filter which objects are shown. Query sets are added to the
 * querySets list and the QuerySetCombo items together, and their open files and pending
 * transactions are settled through confirmation dialogs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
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
using WinSQL.Config;
using WinSQL.Logic;
using WinSQL.Properties;

namespace QueryEditor
{
	[Guid("9FB1A0F4-F73F-45C6-BA14-0369C5A7D41C")]
	public partial class QueryEditorForm : ExplorerBase, ICatalogDataSource, IConnectionAware, ObjectFilter, ICatalogEvents
	{
		private readonly bool IsReadOnlyMode;
		/// <summary>
		/// Set once in the constructor from whether the layout file exists in the data folder.
		/// </summary>
		private readonly bool HasLayoutFile;
		private FilterableDataGrid SourceObject;
		private List<DataPair> ObjectList;
		private TextBox FilterTextBox;
		private ToolStripTextBox ToolbarSearchBox;
		private AiAssistant ActiveSession;
		private QueryFilterDialog DataSession;
		private string CurrentFileTitle;
		private ToolStripItem ToolbarCommitItem;
		private ToolStripDropDownButton ToolbarConnectionButton;
		private bool IsBusy;
		private SplitContainer MainSplitter;
		private TextBox StatusTextBox;
		private List<string> ExtraNames;
		private ToolStripComboBox ConnectionCombo;
		private PopupPicker ActiveDatabaseInfo;
		/// <summary>
		/// Cleared only after a Commit or Rollback in ConfirmCommitOrRollback succeeds; a failed
		/// attempt leaves it as it was.
		/// </summary>
		private bool HasPendingTransaction;
		/// <summary>
		/// Result of the last Connect; it is false after a failed attempt, and Database is then
		/// null too.
		/// </summary>
		private bool isConnected;
		private bool IsRefreshing;
		/// <summary>
		/// Parameters of the current connection; Connect replaces them only when it is given
		/// non-null parameters.
		/// </summary>
		private ConnParamHolder connectionParams;
		private ExecutionMode ResultTarget;
		private DiagramBase ActiveSchema;
		private int PendingCount;
		private int SelectedFileIndex;
		private SchemaInspector Driver;
		private Database3 Database;
		private Database3 PreviousDatabase;
		private int RowLimit;
		private byte SelectedFormat;
		private bool IsAutoCommit;
		private bool IsCleanUpPending;
		/// <summary>
		/// Name prefixes that both Accept overloads reject; a null or empty list lets every object
		/// through.
		/// </summary>
		private List<string> ExcludedPrefixes;
		private List<string> AllowedPrefixes;
		/// <summary>
		/// Raised while AddQuerySetTab loads a set's text into sqlEditor, so that assignment can be
		/// told apart from user edits.
		/// </summary>
		private bool suppressTextChanged;
		private bool AllowSystemTables;
		private bool IsHandlingError;
		private LookupForm ResultSetViewer;
		private Timer AutoSaveTimer;
		private int RetryCount;
		private DateTime LastQueryTime;
		private int QuerySetCounter;
		private string LastStatusMessage;
		private ToolStripItem ToolbarRunItem;
		private ToolStripItem ToolbarStopItem;
		private ToolStripItem ToolbarSaveItem;
		private ToolStripItem ToolbarOpenItem;
		private ToolStripItem ToolbarNewItem;
		private ToolStripItem ToolbarPrintItem;
		private ToolStripItem ToolbarExportItem;
		private QueryParametersForm ProgressDialog;
		private ContextMenuSet ExecutionState;
		private bool IsTransactionOpen;
		private int ErrorCount;
		private DateTime ExecutionStart;
		private DateTime ExecutionEnd;
		private System.Threading.Thread WorkerThread;
		private Timer RefreshTimer;
		private long rowsFetched;
		private bool IsExecuting;
		private int FetchLimit;
		/// <summary>
		/// Any value above zero makes both Accept overloads accept every object, whatever the
		/// prefixes.
		/// </summary>
		private int FilterDepth;
		private TableInfo CurrentTable;
		private ActiveTab TreeLoadMode;
		private bool IsSilentMode;
		private bool IsSelectingTab;
		private bool IsReloading;
		private SqlWizardForm OptionsPanel;
		private bool IsClosing;
		private bool IsLoaded;
		private Timer StatusTimer;
		private ToolStripTextBox ToolbarFilterBox;
		private string DiagramName;
		public bool AllowMultipleResults;
		/// <summary>
		/// Filled by Connect when a connection attempt fails, with the status display name or the
		/// wrong-architecture text.
		/// </summary>
		public string LastErrorMessage;
		/// <summary>
		/// Connect shows its error box only when this is false or IsHandlingError is true.
		/// </summary>
		public bool ShowErrorDialogs;
		public string ScriptFilePath;
		private ToolStripButton ToolbarBackButton;
		private ToolStripButton ToolbarForwardButton;
		private ToolStripSplitButton ToolbarRecentButton;
		private ToolStripButton ToolbarRefreshButton;
		private ToolStripButton ToolbarPinButton;
		private ToolStripComboBox QuerySetCombo;
		private Label StatusLabel;
		private Panel ResultsPanel;
		private TabControl MainTabs;
		private TreeNode DiagramsNode;
		private TreeNode DiagramRoot;
		private QueryHistoryGrid SearchOptions;
		private TabPage QueryTab;
		private ContextMenuStrip TabContextMenu;
		private TabPage aiChatTab;
		private TabPage MessagesTab;
		private TabPage HistoryTab;
		private TabPage SchemaTab;
		private TabPage ExplainTab;
		private TabPage StatsTab;
		private TabControl ResultTabs;
		private TabControl mainTabs;
		private TreeNode TablesNode;
		private TabPage DiagramTab;
		private TreeNode rootNode;
		private global::Controls.StatusBar QuerySetStore;
		private TreeNode ProceduresNode;
		private TreeNode tablesNode;
		private TreeNode TriggersNode;
		private ToolStrip MainToolbar;
		private ToolStrip EditToolbar;
		private ToolStrip DebugToolbar;
		private ToolStrip editorToolStrip;
		private Panel TreePanel;
		private TreeView objectTree;
		private RichTextBox OutputBox;
		private ToolStripTextBox ToolbarLineBox;
		private ScintillaNET.Scintilla DefinitionEditor;
		private TextBox NotesTextBox;
		private ScintillaNET.Scintilla sqlEditor;
		private TextBox ParamTextBox;
		private TreeNode RootNode;
		private Hashtable ResultCache;
		private List<ProcedureInfo> ConstraintList;
		private List<TableInfo> TableList;
		/// <summary>
		/// Cached tables, searched first by FindTable and extended by ImportTableByName.
		/// </summary>
		private List<TableInfo> tableList;
		private List<TableInfo> viewList;
		private FilterableDataGrid ResultGrid;
		private ListView detailsList;
		private Panel ContentPanel;
		private RichTextBox messageBox;
		private Panel ExplainPanel;
		private ScintillaNET.Scintilla SqlEditor;
		private Label InfoLabel;
		private Timer BlinkTimer;
		private Label HintLabel;
		private readonly string QuerySetStartText = Strings.WinsqlQuerysetStart;
		private readonly string QuerySetFileName = Strings.WinsqlQuerysetFilename;
		/// <summary>
		/// Query sets in the order they were added; AddQuerySetTab adds one combo entry per set, so
		/// with no other changes a combo index matches a list index.
		/// </summary>
		private readonly List<QuerySet> querySets = new List<QuerySet>();
		private readonly List<QueryBundle> queryBundles = new List<QueryBundle>();
		private readonly DbObjectScripter DefaultSchema = new DbObjectScripter();
		private bool AutoClearResults = true;
		private ConnectionState DefaultViewMode = ConnectionState.Idle;
		private DateTime LastSaveTime = DateTime.MinValue;
		private System.Text.StringBuilder LogBuffer = new System.Text.StringBuilder();
		private string DefaultDiagramName = LazyStringTable.DefaultText();
		private ExecutionMode DefaultResultTarget = ExecutionMode.Bottom;
		private readonly ToolStripComboBox ResultTargetCombo = new ToolStripComboBox();
		private readonly ToolStripComboBox FontSizeCombo = new ToolStripComboBox();
		/// <summary>
		/// History store that receives a HistoryEntry after each logged execution.
		/// </summary>
		private readonly QueryHistory EditorBridge = new QueryHistory();
		private System.ComponentModel.IContainer Components = null;

		/// <summary>
		/// Builds the form and its controls with layout suspended, then stores the parameters and
		/// read-only flag and picks the result placement from preferences. No connection is made
		/// here; Connect must be called separately.
		/// </summary>
		public QueryEditorForm(ConnParamHolder connParams, bool readOnly)
		{
			Logger.Log(LazyStringTable.CtorLogStart());
			InitializeComponent();
			ApplyLocalizedText();
			Logger.Log(LazyStringTable.CtorLogInitialized());
			this.SuspendLayout();
			Logger.Log(LazyStringTable.CtorLogSuspended());
			InitializeComponents();
			Logger.Log(LazyStringTable.CtorLogComponents());
			this.ResumeLayout(false);
			this.PerformLayout();
			Logger.Log(LazyStringTable.CtorLogResumed());
			connectionParams = connParams;
			IsReadOnlyMode = readOnly;
			Logger.Log(LazyStringTable.CtorLogParams());
			Icon = MainForm.GetInstance().Icon;
			HasLayoutFile = File.Exists(Path.Combine(FileHelper.GetDataFolder(), LazyStringTable.LayoutFileName()));
			// A preference of 1 places results at the top and 2 on the right. Any other value,
			// including 0, falls to Left.
			switch (WinSqlPref.GetInstance().QueryResultTarget)
			{
				case 1:
					ResultTarget = ExecutionMode.Top;
					break;
				case 2:
					ResultTarget = ExecutionMode.Right;
					break;
				default:
					ResultTarget = ExecutionMode.Left;
					break;
			}
			Logger.Log(LazyStringTable.CtorLogDone());
		}

		public bool Connect(ConnParamHolder connParams)
		{
			// The DSN is taken from the new parameters, then from the stored ones, and otherwise
			// keeps its default. It is only used to look up the caching mode.
			string dsn = LazyStringTable.DefaultDsnName();
			if (connParams != null)
			{
				dsn = connParams.Dsn;
			}
			else if (connectionParams != null)
			{
				dsn = connectionParams.Dsn;
			}

			// JDBC is used when the new parameters ask for it or the DSN's configured mode is
			// JDBC; every other case creates an ODBC database object.
			if ((connParams != null && connParams.Jdbc) || App.Connections.AppContext.GetModeForDsn(dsn) == App.Connections.AppContext.CachingMode.Jdbc)
			{
				Database = App.Connections.AppContext.CreateDatabase(App.Connections.AppContext.CachingMode.Jdbc);
			}
			else
			{
				Database = App.Connections.AppContext.CreateDatabase(App.Connections.AppContext.CachingMode.Odbc);
			}

			// A call with null parameters reconnects with the stored ones and shows a connecting
			// message that uses the DSN or friendly name, or the unnamed text when that is empty.
			if (connParams != null)
			{
				connectionParams = connParams;
			}
			else if (connectionParams != null)
			{
				StatusWindow.GetInstance().ShowMessage(LazyStringTable.ConnectingMessage() + (string.IsNullOrEmpty(connectionParams.GetDsnOrFriendlyName()) ? LazyStringTable.UnnamedConnection() : connectionParams.GetDsnOrFriendlyName()), null);
			}

			// This is reached with null stored parameters only when nothing was passed and nothing
			// was stored before.
			if (connectionParams == null)
			{
				Debug.Assert(connectionParams != null, LazyStringTable.MissingConnectionParams());
				return false;
			}
			if (Database == null)
			{
				Logger.Log(Logger.LogLevel.Error2, LazyStringTable.MissingDatabase());
				return false;
			}

			Logger.Log(LazyStringTable.ConnectingLogPrefix() + connectionParams.GetDsnOrFriendlyName() + LazyStringTable.ConnectingLogUser() + connectionParams.Uid);
			ColumnStatusBase status = Database.Connect(connectionParams);
			// The flag is reset after every attempt and set again only when the failed status
			// reports IsDeprecated.
			connectionParams.PwdFailedLastTime = false;
			isConnected = status.IsAcceptable(true);
			if (!isConnected)
			{
				if (status.IsDeprecated())
				{
					connectionParams.PwdFailedLastTime = true;
				}
				LastErrorMessage = status.DisplayName;
				ObjectNameFilter nameFilter = status as ObjectNameFilter;
				// When the status is also an ObjectNameFilter carrying the architecture marker,
				// the message is replaced by the wrong-architecture text followed by the status
				// name.
				if (nameFilter != null && nameFilter.ContainsName(LazyStringTable.WrongArchitectureMarker()))
				{
					LastErrorMessage = Strings.WrongArch64;
					LastErrorMessage += status.GetDisplayName();
				}
			}
			else
			{
				// With plugins disabled, any plugin on the parameters is dropped before
				// auto-commit is applied and the plugin lists are loaded.
				if (!Logger.ArePluginsEnabled())
				{
					connectionParams.Plugin = null;
				}
				Database.SetAutoCommit(connectionParams.IsAutoCommit());
				LoadPluginLists();
			}

			if (!isConnected)
			{
				if (!ShowErrorDialogs || IsHandlingError)
				{
					Logger.ShowError(this, LastErrorMessage, Strings.Error);
				}
				// A failed attempt leaves Database null, so later calls cannot use the half-made
				// object.
				Database = null;
			}
			else
			{
				// Connect can run off the UI thread; UpdateStatus is then marshalled through
				// Invoke, which blocks until it finishes.
				if (this.InvokeRequired)
				{
					this.Invoke(new MethodInvoker(UpdateStatus));
				}
				else
				{
					UpdateStatus();
				}
			}
			return isConnected;
		}

		/// <summary>
		/// Resolves both tables through the plugin, then builds a SELECT on the parent table with a
		/// WHERE clause matching value in columnName. It runs with limit -1 and shows the rows next
		/// to the main grid when grid is ResultGrid, or below otherwise. A missing column or an
		/// unacceptable status shows nothing.
		/// </summary>
		public void FilterByColumnValue(FilterableDataGrid grid, TableInfo childTable, TableInfo parentTable, string columnName, int rowIndex, string value)
		{
			EnsureConnection().ResolveTable(parentTable, connectionParams.Plugin);
			EnsureConnection().ResolveTable(childTable, connectionParams.Plugin);
			DBColumn column = parentTable.FindColumn(columnName);
			if (column == null)
			{
				Debug.Fail(LazyStringTable.ColumnNotFound());
				return;
			}

			string query = LazyStringTable.SelectAllFrom() + parentTable.QuoteQualifiedName(LazyStringTable.DefaultText()) + LazyStringTable.WhereText() + column.CreateWhereClause(value, LazyStringTable.WhereClauseQuote(), null);
			ExportableResult result = new ExportableResult();
			List<DBColumn> columns = new List<DBColumn>();
			result.SetQueryBundle(new QueryBundle(query, (List<QueryParameter>)null));
			result.SetOptions(EnsureConnection());
			if (EnsureConnection().ExecuteAndFill(result.GetQueryBundle(), result, columns, -1).IsAcceptable(true))
			{
				if (grid == ResultGrid)
				{
					ShowAssociatedRecords(parentTable, result, columns, query);
				}
				else
				{
					ShowAssociatedRecordsBelow(parentTable, result, columns, query);
				}
			}
		}

		public ConnParamHolder GetConnectionParams()
		{
			return connectionParams;
		}

		/// <summary>
		/// columnIndex indexes the column list kept for grid, not the table. Foreign keys are
		/// matched on the parent flag and a case-insensitive field name, so index 2 naming
		/// "CustomerId" matches a key whose ThisFieldName is "customerid". A grid with no columns
		/// or a table with no keys gives an empty list.
		/// </summary>
		public List<FkField> GetForeignKeyFields(bool isParent, FilterableDataGrid grid, TableInfo table, int columnIndex)
		{
			List<DBColumn> columns = GetColumnsFor(grid);
			List<FkField> fields = new List<FkField>();
			if (columns == null)
			{
				return fields;
			}

			string columnName = columns[columnIndex].ColumnName;
			if (table.ForeignKeys == null)
			{
				return fields;
			}

			foreach (FkField field in table.ForeignKeys)
			{
				if (field.Parent == isParent && field.ThisFieldName.Equals(columnName, StringComparison.OrdinalIgnoreCase))
				{
					fields.Add(field);
				}
			}
			return fields;
		}

		/// <summary>
		/// Views are searched only after every table fails to match, and only when includeViews is
		/// set. Any exception, including a null tableList or viewList, is logged with both names
		/// and gives null.
		/// </summary>
		public TableInfo FindTable(string tableName, string schemaName, bool includeViews)
		{
			try
			{
				foreach (TableInfo table in tableList)
				{
					if (table.MatchesOwnerAndName(schemaName, tableName))
					{
						return table;
					}
				}
				if (includeViews)
				{
					foreach (TableInfo view in viewList)
					{
						if (view.MatchesOwnerAndName(schemaName, tableName))
						{
							return view;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Log(Logger.LogLevel.Error2, LazyStringTable.FindTableFailed() + (tableName ?? LazyStringTable.NullText()) + LazyStringTable.SchemaSeparator() + (schemaName ?? LazyStringTable.NullText()) + LazyStringTable.ErrorSeparator() + ex.Message);
			}
			return null;
		}

		/// <summary>
		/// Resolves the table on a thread-pool task but blocks the caller until it completes, so
		/// the table is fully loaded on return.
		/// </summary>
		public void WaitForTableLoad(TableInfo table)
		{
			Task task = Task.Run(() => EnsureConnection().ResolveTable(table, connectionParams.Plugin));
			task.Wait();
		}

		public void ShowObjectProperties(FilterableDataGrid grid)
		{
			using (DataPreviewForm previewForm = new DataPreviewForm())
			{
				previewForm.TabSwitchingAllowed = Logger.IsFullVersion();
				previewForm.ShowPreview(grid.GetCurrentCellValue(), this);
			}
		}

		public void ShowAddTableDialog(TableInfo table)
		{
			if (connectionParams == null) return;
			NewLocalRelationshipDialog dialog = new NewLocalRelationshipDialog();
			// The dialog gets both cached lists so the relationship can point at any known table
			// or view. It is disposed before BuildDiagram runs on the table.
			bool accepted = dialog.PromptForRelationship(GetActiveConnection(), connectionParams.GetDsnOrFriendlyName(), table, tableList, viewList, LazyStringTable.DefaultText(), LazyStringTable.DefaultText(), LazyStringTable.DefaultText());
			dialog.Dispose();
			if (accepted)
			{
				BuildDiagram(table);
			}
		}

		/// <summary>
		/// Splits name into schema and object parts with the active connection; a blank schema
		/// becomes null so it is not used as a filter. The result code is 1 when a table was added,
		/// 0 when the first match is already cached, -1 when nothing was found and -2 when an
		/// exception was logged.
		/// </summary>
		public TableInfo ImportTableByName(string name, out int result)
		{
			string schemaPart = GetActiveConnection().GetSchemaPart(name);
			string objectPart = GetActiveConnection().GetCatalogPart(name);
			if (string.IsNullOrWhiteSpace(schemaPart))
			{
				schemaPart = null;
			}
			try
			{
				List<TableInfo> tables = EnsureConnection().FindTables(null, schemaPart, objectPart, LazyStringTable.TableTypeFilter(), this);
				if (tables != null && tables.Count > 0)
				{
					// The loop returns on its first table, so only the first match is checked and
					// imported.
					foreach (TableInfo table in tables)
					{
						TableInfo existing = FindTable(table.TableName, table.OwnerName, false);
						if (existing == null)
						{
							tableList.Add(table);
							// The new table is added to the cache before it is resolved, and
							// resolving blocks until it is done.
							WaitForTableLoad(table);
							result = 1;
							return table;
						}
						result = 0;
						return null;
					}
				}
				result = -1;
				return null;
			}
			catch (Exception ex)
			{
				Logger.Log(Logger.LogLevel.Error2, LazyStringTable.ImportTableFailed() + ex.Message);
				result = -2;
				return null;
			}
		}

		public void ShowTableData(TableInfo table)
		{
			if (connectionParams == null) return;
			RelationStore relationStore = new RelationStore();
			relationStore.LoadRelations(connectionParams.GetDsnOrFriendlyName(), this, table);
		}

		/// <summary>
		/// Removes the stored relation for this connection, then removes the matching foreign key
		/// from the parent side (true) and the child side (false). Only the store result is
		/// returned; the in-memory keys are removed either way.
		/// </summary>
		public bool ApplyRelationshipChange(RelationLine relation, TableInfo parentTable, TableInfo childTable)
		{
			if (connectionParams == null) return false;
			RelationStore relationStore = new RelationStore();
			bool removed = relationStore.RemoveRelation(connectionParams.GetDsnOrFriendlyName(), relation);
			parentTable.RemoveMatchingForeignKey(true, relation);
			childTable.RemoveMatchingForeignKey(false, relation);
			return removed;
		}

		/// <summary>
		/// A procedure is rejected only when prefixes exist, FilterDepth is zero, and its qualified
		/// name starts with one of them, ignoring case. With prefix "tmp", a name starting
		/// "TMP_load" is hidden.
		/// </summary>
		public bool Accept(ProcedureInfo procedure)
		{
			if (ExcludedPrefixes == null || ExcludedPrefixes.Count == 0)
			{
				return true;
			}
			if (FilterDepth > 0)
			{
				return true;
			}
			foreach (string prefix in ExcludedPrefixes)
			{
				if (procedure.GetQualifiedName(LazyStringTable.DefaultText()).StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Checks run in order. No prefixes or a positive FilterDepth accept every table. The
		/// default owner from DefaultSchema accepts it next, and so does the system table type when
		/// AllowSystemTables is set. Only then is the quoted qualified name compared
		/// case-insensitively against each prefix.
		/// </summary>
		public bool Accept(TableInfo table)
		{
			if (ExcludedPrefixes == null || ExcludedPrefixes.Count == 0)
			{
				return true;
			}
			if (FilterDepth > 0)
			{
				return true;
			}
			if (DefaultSchema.GetDefaultName().Equals(table.OwnerName))
			{
				return true;
			}
			if (table.ObjectKind.Equals(LazyStringTable.SystemTableType()) && AllowSystemTables)
			{
				return true;
			}
			foreach (string prefix in ExcludedPrefixes)
			{
				if (table.QuoteQualifiedName(LazyStringTable.DefaultText()).StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Marshals to the UI thread when needed, and Invoke waits until the text has been
		/// appended.
		/// </summary>
		private void AppendOutputSafe(string text)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(() => AppendOutput(text)));
			}
			else
			{
				AppendOutput(text);
			}
		}

		private void AppendOutput(string text)
		{
			OutputBox.AppendText(text + Environment.NewLine);
		}

		/// <summary>
		/// Rebuilds parentNode's children from tables, one node per table tagged with kind. A null
		/// parent or missing connection returns quietly, and a null list is logged and leaves the
		/// old children in place.
		/// </summary>
		private void PopulateObjectNodes(TreeNode parentNode, List<TableInfo> tables, int imageIndex, NodeKind kind)
		{
			if (parentNode == null) return;
			if (connectionParams == null) return;
			if (tables == null)
			{
				Logger.Log(Logger.LogLevel.Error2, LazyStringTable.MissingObjectList() + kind.ToString());
				return;
			}

			parentNode.Nodes.Clear();
			for (int i = 0; i < tables.Count; i++)
			{
				TableInfo table = tables.ElementAt(i);
				TreeNode tableNode = new TreeNode(table.QuoteQualifiedName(LazyStringTable.DefaultText())) { ImageIndex = imageIndex, SelectedImageIndex = imageIndex, Tag = kind };
				parentNode.Nodes.Add(tableNode);

				// Folders that get a placeholder show an expand arrow before their contents are
				// fetched; the Properties, Triggers and Definition folders get none.
				TreeNode childNode = new TreeNode(LazyStringTable.GetString627()) { ImageIndex = 21, SelectedImageIndex = 21, Tag = NodeKind.ColumnsFolder };
				AddLoadingPlaceholder(childNode);
				tableNode.Nodes.Add(childNode);

				if (kind == NodeKind.xa || kind == NodeKind.xF)
				{
					childNode = new TreeNode(LazyStringTable.IndexesNode()) { ImageIndex = 25, SelectedImageIndex = 25, Tag = NodeKind.IndexesFolder };
					AddLoadingPlaceholder(childNode);
					tableNode.Nodes.Add(childNode);
				}
				// The extended-info folder appears only for this kind, when a non-default plugin's
				// ShowExtendedInfo value equals "True" in any letter case.
				if (kind == NodeKind.xa && connectionParams.Plugin != null && !connectionParams.Plugin.IsDefault() && connectionParams.Plugin.GetValue("ShowExtendedInfo").Equals(bool.TrueString, StringComparison.OrdinalIgnoreCase))
				{
					childNode = new TreeNode(LazyStringTable.ExtendedInfoNode()) { ImageIndex = 55, SelectedImageIndex = 55, Tag = NodeKind.ExtendedInfo };
					AddLoadingPlaceholder(childNode);
					tableNode.Nodes.Add(childNode);
				}

				childNode = new TreeNode(LazyStringTable.PropertiesNode()) { ImageIndex = 75, SelectedImageIndex = 75, Tag = NodeKind.Properties };
				tableNode.Nodes.Add(childNode);

				if (kind == NodeKind.xa || kind == NodeKind.xd)
				{
					childNode = new TreeNode(LazyStringTable.TriggersNode()) { ImageIndex = 90, SelectedImageIndex = 90, Tag = NodeKind.TriggersFolder };
					tableNode.Nodes.Add(childNode);
				}
				if (kind == NodeKind.xd)
				{
					childNode = new TreeNode(LazyStringTable.DefinitionNode()) { ImageIndex = 195, SelectedImageIndex = 195, Tag = NodeKind.ViewText };
					tableNode.Nodes.Add(childNode);
				}
			}
		}

		/// <summary>
		/// With expandObject, text is looked up as a table or view. When the caret's trimmed line
		/// equals the select keyword, the text becomes its column names and a FROM clause. When it
		/// equals insert or update, it becomes a column list. Otherwise the text is kept. Lookup
		/// errors are logged, and the text is then inserted unchanged in place of the selection.
		/// </summary>
		private void InsertQueryText(string text, bool expandObject)
		{
			if (expandObject)
			{
				try
				{
					TableInfo table = FindObjectByName(text, true);
					if (table != null)
					{
						EnsureConnection().ResolveTable(table, connectionParams.Plugin);
						string currentLine = sqlEditor.Lines[sqlEditor.CurrentLine].Text.Trim();
						if (currentLine.Equals(LazyStringTable.SelectKeyword(), StringComparison.CurrentCultureIgnoreCase))
						{
							text = LazyStringTable.LineStart() + table.BuildColumnNames(EnsureConnection(), -1, true, false, false) + Logger.LineSeparator + LazyStringTable.FromClause() + table.QuoteQualifiedName(LazyStringTable.DefaultText());
						}
						else if (currentLine.Equals(LazyStringTable.InsertKeyword(), StringComparison.CurrentCultureIgnoreCase) || currentLine.Equals(LazyStringTable.UpdateKeyword(), StringComparison.CurrentCultureIgnoreCase))
						{
							text = LazyStringTable.LineStart() + table.BuildColumnList(EnsureConnection(), LazyStringTable.LineStart(), -1, false, true);
						}
					}
				}
				catch (Exception ex)
				{
					Logger.Log(Logger.LogLevel.Error2, LazyStringTable.InsertTextFailed() + ex.Message);
				}
			}
			sqlEditor.ReplaceSelection(text);
		}

		private void AddLoadingPlaceholder(TreeNode node)
		{
			if (node == null) return;
			// The Placeholder tag separates this node from real children once loading has run.
			TreeNode placeholder = new TreeNode(Strings.RetrievingDataPleaseWait) { Tag = NodeKind.Placeholder };
			node.Nodes.Add(placeholder);
		}

		/// <summary>
		/// Data or schema changes always trigger EnableAutoComplete; other kinds do only when the
		/// always-prompt preference is set. History is skipped in silent mode or when the version
		/// is not full.
		/// </summary>
		private void LogQueryExecution(long rowCount, HistoryEntry.EntryKind kind)
		{
			bool promptForCommit;
			if (kind == HistoryEntry.EntryKind.DataChange || kind == HistoryEntry.EntryKind.SchemaChange)
			{
				promptForCommit = true;
			}
			else
			{
				promptForCommit = WinSqlPref.GetInstance().AlwaysPromptForCommitRollback;
			}

			if (promptForCommit)
			{
				EnableAutoComplete();
			}

			if (IsSilentMode || !Logger.IsFullVersion())
			{
				return;
			}

			HistoryEntry entry = new HistoryEntry();
			// Duration runs from ExecutionEnd to now, so it depends on ExecutionEnd having been
			// set when execution finished.
			TimeSpan elapsed = DateTime.Now - ExecutionEnd;
			entry.Message = EnsureConnection().CreateQueryBundle().OriginalScript;
			entry.Duration = (int)elapsed.TotalMilliseconds;
			// Row counts above int.MaxValue are clamped; 3,000,000,000 rows is stored as
			// 2,147,483,647.
			entry.RowsAffected = rowCount > 2147483647L ? int.MaxValue : (int)rowCount;
			entry.Kind = kind;
			EditorBridge.AddEntry(entry);
			RefreshGridSafely();
			Logger.Log(LazyStringTable.HistoryLogged());
		}

		private void PromptNewDiagram()
		{
			string defaultName = Strings.FriendlyNameForDiagram;
			string name;
			TreeNode node;
			using (InputDialog dialog = new InputDialog())
			{
				// An empty or cancelled name returns before any node is made. Otherwise a diagram
				// node is added under DiagramRoot and selected.
				name = dialog.ShowPrompt(this, Strings.FriendlyName, defaultName);
				if (string.IsNullOrEmpty(name))
				{
					return;
				}
			}
			node = new TreeNode(name) { ImageIndex = 264, SelectedImageIndex = 264, Tag = NodeKind.DiagramFile };
			DiagramRoot.Nodes.Add(node);
			objectTree.SelectedNode = node;
		}

		private QuerySet CreateQuerySet(string fileName)
		{
			QuerySet querySet = new QuerySet();
			// The counter is pre-incremented, so the first set gets index 1, and indexes keep
			// rising across the form's lifetime.
			querySet.MyIndex = ++QuerySetCounter;
			querySet.FileName = fileName;
			AddQuerySetTab(querySet);
			return querySet;
		}

		private void AddQuerySetTab(QuerySet querySet)
		{
			querySets.Add(querySet);
			if (string.IsNullOrEmpty(querySet.PageTitle))
			{
				// An untitled set is named from QuerySetCounter rather than from the set's own
				// index; both match when it is called from CreateQuerySet.
				QuerySetCombo.Items.Add(LazyStringTable.QuerySetTitlePrefix() + QuerySetCounter.ToString() + LazyStringTable.QuerySetTitleSuffix());
			}
			else
			{
				QuerySetCombo.Items.Add(querySet.PageTitle);
			}
			int index = QuerySetCombo.Items.Count - 1;
			SelectedFileIndex = index;
			// IsSelectingTab is raised only while SelectedIndex changes, so the selection handler
			// can tell this from a user switch.
			IsSelectingTab = true;
			QuerySetCombo.SelectedIndex = index;
			IsSelectingTab = false;
			QuerySetStore.SetFilePath(querySet.FileName);
			// The store takes the set's path and is marked clean before the editor text is loaded.
			QuerySetStore.SetDirty(false);
			suppressTextChanged = true;
			sqlEditor.Text = querySet.Query ?? LazyStringTable.DefaultText();
			suppressTextChanged = false;
			OutputBox.Text = querySet.Result ?? LazyStringTable.DefaultText();
			ShowMessagesOnly();
		}

		/// <summary>
		/// A separator is added only when addSeparator is set and the editor already has text, so
		/// the first append never starts with one.
		/// </summary>
		public void AppendQueryText(string text, bool addSeparator = true)
		{
			if (addSeparator && sqlEditor.Text.Length > 0)
			{
				sqlEditor.Text = sqlEditor.Text + Logger.LineSeparator + AppSettings.GetInstance().GetEditorOptions().StatementSeparator + Logger.LineSeparator + text;
			}
			else
			{
				sqlEditor.Text = sqlEditor.Text + text;
			}
			SelectTabByName(LazyStringTable.QueryTabName());
		}

		private void LoadDiagramFiles()
		{
			if (connectionParams == null) return;
			// Diagrams are kept in one folder per DSN or friendly name; a missing folder adds no
			// nodes.
			string folder = Path.Combine(FileHelper.GetDiagramsFolder(), connectionParams.GetDsnOrFriendlyName());
			if (!Directory.Exists(folder))
			{
				return;
			}
			string[] files = Directory.GetFiles(folder, LazyStringTable.DiagramFilePattern());
			foreach (string file in files)
			{
				TreeNode node = new TreeNode(Path.GetFileNameWithoutExtension(file)) { ImageIndex = 264, SelectedImageIndex = 264, Tag = NodeKind.DiagramFile };
				DiagramRoot.Nodes.Add(node);
			}
		}

		/// <summary>
		/// Yes commits, No rolls back, and any other answer changes nothing. It returns false only
		/// when a commit or rollback succeeded; true means the user cancelled or the operation
		/// failed after its error was shown.
		/// </summary>
		private bool ConfirmCommitOrRollback()
		{
			DialogResult answer = Logger.Ask(Strings.AskToCommit, LazyStringTable.CommitCaption());
			if (answer == DialogResult.Yes)
			{
				try
				{
					EnsureConnection().Commit();
					HasPendingTransaction = false;
					return false;
				}
				catch (Exception ex)
				{
					Logger.ShowError(string.Format(Strings.ErrorCommitting, ex.Message));
					return true;
				}
			}
			if (answer == DialogResult.No)
			{
				try
				{
					EnsureConnection().Rollback();
					HasPendingTransaction = false;
					return false;
				}
				catch (Exception ex)
				{
					Logger.ShowError(string.Format(Strings.ErrorRollbacking, ex.Message));
					return true;
				}
			}
			return true;
		}

		/// <summary>
		/// First captures the current set's state so its edits count as modified. Returns true only
		/// when the user cancels, either at the prompt or in SaveFilesForm. No discards the changes
		/// and returns false.
		/// </summary>
		private bool SaveModifiedQuerySets()
		{
			CaptureQuerySetState(QuerySetCombo.SelectedIndex);
			int modifiedCount = querySets.Count(querySet => querySet.Modified);
			if (modifiedCount > 0)
			{
				string message = modifiedCount == 1 ? Strings.OneFileNeedsSaving : string.Format(Strings.MultipleFilesNeedsSaving, modifiedCount);
				string connectionName = connectionParams == null ? LazyStringTable.DefaultText() : connectionParams.GetDsnOrFriendlyName();
				DialogResult answer = Logger.Ask(message, LazyStringTable.SaveFilesCaption() + connectionName);
				if (answer == DialogResult.Yes)
				{
					int savedCount = 0;
					// The overload returns how many sets it saved; when that is fewer than the
					// modified count, SaveFilesForm handles the rest before saving again.
					savedCount = SaveModifiedQuerySets(savedCount);
					if (savedCount < modifiedCount)
					{
						using (SaveFilesForm saveForm = new SaveFilesForm())
						{
							if (!saveForm.ShowForQuerySets(this, querySets))
							{
								return true;
							}
							SaveModifiedQuerySets(savedCount);
						}
					}
				}
				else if (answer == DialogResult.Cancel)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Clears ContentPanel and shows the control chosen by density: Small shows detailsList,
		/// None ResultGrid, Medium SqlEditor, Large ExplainPanel and Full messageBox. Layout is
		/// suspended until the new controls are in place.
		/// </summary>
		private void ShowResultPanel(Density density, bool selectTab = false)
		{
			ContentPanel.SuspendLayout();
			ClearPanelControls(ContentPanel);
			NodeKind kind;
			if (objectTree.SelectedNode == null)
			{
				kind = NodeKind.Unknown;
			}
			else
			{
				// The node's Tag must hold a NodeKind, because the cast throws on any other value;
				// no selection counts as Unknown.
				kind = (NodeKind)objectTree.SelectedNode.Tag;
			}

			// In the full version, and for the listed kinds only, the chosen control goes in the
			// top pane of a horizontal split with ResultsPanel below; otherwise it fills the panel
			// alone.
			bool showSplit = Logger.IsFullVersion()
				&& (kind == NodeKind.ProcedureItem || kind == NodeKind.FunctionItem || kind == NodeKind.SynonymItem
					|| kind == NodeKind.xa || kind == NodeKind.xd || kind == NodeKind.xF || kind == NodeKind.ColumnItem);

			if (showSplit)
			{
				SplitContainer splitter = new SplitContainer() { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
				switch (density)
				{
					case Density.Small:
						splitter.Panel1.Controls.Add(detailsList);
						break;
					case Density.None:
						splitter.Panel1.Controls.Add(ResultGrid);
						break;
					case Density.Medium:
						splitter.Panel1.Controls.Add(SqlEditor);
						break;
					case Density.Large:
						splitter.Panel1.Controls.Add(ExplainPanel);
						break;
					case Density.Full:
						splitter.Panel1.Controls.Add(messageBox);
						break;
				}
				splitter.Panel2.Controls.Add(ResultsPanel);
				ContentPanel.Controls.Add(splitter);
			}
			else
			{
				switch (density)
				{
					case Density.Small:
						ContentPanel.Controls.Add(detailsList);
						break;
					case Density.None:
						ContentPanel.Controls.Add(ResultGrid);
						break;
					case Density.Medium:
						ContentPanel.Controls.Add(SqlEditor);
						break;
					case Density.Large:
						ContentPanel.Controls.Add(ExplainPanel);
						break;
					case Density.Full:
						ContentPanel.Controls.Add(messageBox);
						break;
				}
			}
			ContentPanel.ResumeLayout();
			if (selectTab)
			{
				SelectTabByName(LazyStringTable.ResultsTabName());
			}
		}
	}
}
