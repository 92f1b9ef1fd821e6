/*
 * Runs SQL from the query editor and fills the object browser for the current connection. RunQuery
 * checks and formats the text, then either writes a server status report or expands the script and
 * passes it to RunStatements. RunStatements splits the script into QueryBundle entries, asks for
 * parameter values and starts ExecuteBundles on a worker thread or inline. FetchAndWriteRows
 * copies rows into a result set and uses Invoke to refresh the grid on the UI thread. The tree
 * side builds folder nodes, loads tables, views and procedures through a catalog cache, and shows
 * object details, while BuildAiContext gathers table scripts for AI prompts; shared fields such as
 * queryBundles, tableList, viewList and ConstraintList carry state between these steps.
 */
using App.Connections;
using App.Core;
using App.DataBagWizard;
using App.History;
using Controls;
using Data.Generation;
using Dialogs;
using Dialogs2;
using Resources2;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WinSQL.Config;
using WinSQL.Logic;
using WinSQL.ai;


namespace QueryEditor
{
    public partial class QueryEditorForm : ExplorerBase, ICatalogDataSource, IConnectionAware, ObjectFilter, ICatalogEvents
    {
        /// <summary>
        /// Entry point for running text. An empty argument means the editor text is used. Once the
        /// connection and formatting checks pass, the run goes to one of two branches: a status
        /// report when the marker string is present, or a normal run through the script
        /// preprocessor and RunStatements.
        /// </summary>
        public void RunQuery(string query)
        {
            // While ToolbarRecentButton is disabled, the request is dropped before any state
            // changes, so no counters or flags are touched.
            if (ToolbarRecentButton.Enabled == false)
            {
                Logger.A(Logger.LogLevel.Error2, LazyStringTable.Bsp());
                return;
            }

            // A LastSaveTime of DateTime.MinValue means no time has been recorded, and an interval
            // of zero or less turns the check off. For example, with an interval of 600 and 601
            // seconds of idle time, the session is restored before the query runs.
            if (LastSaveTime > DateTime.MinValue && WinSqlPref.GetInstance().AutoReconnectInterval > 0)
            {
                var elapsed = DateTime.Now - LastSaveTime;
                // The whole idle span in seconds is compared with the interval; the reconnect
                // fires only when it exceeds the interval.
                if (elapsed.TotalSeconds > WinSqlPref.GetInstance().AutoReconnectInterval)
                {
                    LogMessage(WinSQL.Properties.Strings.Reconnecting + LazyStringTable.BSz());
                    Logger.A(LazyStringTable.BsQ());
                    this.RestoreSessionState(false);
                    LogMessage(LazyStringTable.E());
                }
            }

            ErrorCount++;
            rowsFetched = 0;
            // True when the caller supplied the text. Only when it is false is the editor text
            // read here and, further down, the tab combo renamed.
            bool hadQueryInEditor = !string.IsNullOrEmpty(query);
            if (!hadQueryInEditor)
            {
                query = GetSqlText();
            }

            // FetchAndWriteRows leaves its loop when this flag is true. Clearing it here stops a
            // value left over from an earlier run from cutting the new fetch short.
            IsTransactionOpen = false;
            // Without a connection the run ends here, before the text is formatted or the output
            // box is touched.
            if (EnsureConnection() == null)
            {
                return;
            }

            query = SqlFormatter.A().A(query);
            query = SqlFormatter.A().A(connectionParams, EnsureConnection(), query, null, null);
            // Text that is only whitespace after both SqlFormatter passes ends the run with no
            // message.
            if (string.IsNullOrEmpty(query.Trim()))
            {
                return;
            }

            // If the text contains this marker string, no SQL runs. The output box gets a report
            // built from ServerMonitor counters and ClientSession values instead.
            if (query.Contains(LazyStringTable.Bsq()))
            {
                string extendedText = LazyStringTable.BsR();
                // The extra text is fetched only when ClientSession.A().D() is true. It is
                // requested with a message of code 37 over a SocketClient on the monitor's port. A
                // null reply puts the client's last error in its place.
                if (ClientSession.A().D())
                {
                    var request = new ServerMessage(37);
                    var client = new SocketClient(ServerMonitor.GetInstance().GetPort());
                    client.Connect();
                    var reply = client.Exchange(request);
                    if (reply != null)
                    {
                        extendedText = reply.GetString(0);
                    }
                    else
                    {
                        extendedText = LazyStringTable.Bsr() + client.GetLastError();
                    }
                }

                // Each field of the report is followed by Logger.Ma. The user count, maximum
                // users, uptime and port come from ServerMonitor at this moment.
                OutputBox.Text =
                LazyStringTable.BsS() +
                ServerMonitor.GetInstance().GetUserCount().ToString() +
                Logger.Ma + LazyStringTable.Bss() +
                ServerMonitor.GetInstance().GetMaxUsers().ToString() + Logger.Ma + LazyStringTable.BsT() +
                ServerMonitor.GetInstance().GetUptime().ToString() + Logger.Ma + LazyStringTable.Bst() +
                ServerMonitor.GetInstance().GetPort().ToString() + Logger.Ma + LazyStringTable.BsU() +
                (ClientSession.A().D() ? LazyStringTable.BsV() : LazyStringTable.Bsu()) +
                Logger.Ma + LazyStringTable.Bsv() +
                ClientSession.A().c().ToString() + Logger.Ma + LazyStringTable.BsW() + Logger.Ma + extendedText +
                Logger.Ma;

            }
            else
            {
                // Old output is cleared and the view is switched to messages before the result tab
                // is prepared.
                OutputBox.Text = LazyStringTable.E();
                ShowMessagesOnly();

                QuerySet resultTab = GetCurrentQuerySet();

                resultTab.PageTitle = FormatName(((Control)sqlEditor).Text);

                string tabTitle;
                // Queries longer than 21 characters are cut to their first 20 plus a suffix. A
                // 25-character query shows 20 characters, while a query of exactly 21 characters
                // is shown whole. The tab index is put in front in both cases.
                if (query.Length > 21)
                {
                    tabTitle = LazyStringTable.BV() + resultTab.MyIndex.ToString() +
                                             LazyStringTable.L() + query.Substring(0, 20) + LazyStringTable.aAJ();
                }
                else
                {
                    tabTitle = LazyStringTable.BV() + resultTab.MyIndex.ToString() +
                                             LazyStringTable.L() + query;
                }

                // A non-empty PageTitle, taken from the editor control's text, replaces the title
                // built from the query.
                if (string.IsNullOrEmpty(resultTab.PageTitle) == false)
                {
                    tabTitle = resultTab.PageTitle;
                }

                // Results and column metadata from the tab's previous run are dropped, so the new
                // run starts with empty lists.
                resultTab.ResultDataModels.Clear();
                resultTab.ColumnsMetaList.Clear();

                // The combo entry is renamed only for editor-sourced runs. IsSelectingTab is true
                // only for the two combo assignments.
                if (hadQueryInEditor == false)
                {
                    IsSelectingTab = true;

                    QuerySetCombo.Items[SelectedFileIndex] = tabTitle;
                    QuerySetCombo.SelectedIndex = SelectedFileIndex;

                    IsSelectingTab = false;
                }

                // The connection is checked again before the preprocessor runs, because the
                // preprocessor needs it.
                if (EnsureConnection() == null)
                {
                    return;
                }

                var preprocessor = new ScriptParser2();
                string queriesToBeExecuted;

                // A non-empty result from ProcessScript means the script was expanded, and the
                // expanded text replaces the query. Otherwise the original text is kept.
                if (preprocessor.ProcessScript(query, out queriesToBeExecuted, EnsureConnection()).Count > 0)
                {
                    query = queriesToBeExecuted;
                }
                else
                {
                    // The preprocessor's error log is shown only for editor-sourced runs in
                    // ExecutionMode.Top. In other cases the original text runs without a message.
                    if (!hadQueryInEditor && ResultTarget == ExecutionMode.Top)
                    {
                        if (string.IsNullOrEmpty(preprocessor.errorLog) == false)
                        {
                            OutputBox.Text = LazyStringTable.aza() + preprocessor.errorLog;
                        }
                    }
                }

                // The start time goes to QuerySetStore before RunStatements, so it is recorded
                // even if RunStatements stops early.
                QuerySetStore.SetMessage(string.Format(WinSQL.Properties.Strings.ExecutionStartedAt, DateTime.Now.ToString(LazyStringTable.Bgb())));
                RunStatements(query);
            }
        }

        /// <summary>
        /// Maps ExecutionMode.Right to the stored preference value 2. Preferences are saved only
        /// when the mode actually changes, and the query then always runs through the event-handler
        /// overload of RunQuery.
        /// </summary>
        public void SetResultsToNewWindow(object sender, System.EventArgs e)
        {
            if (ResultTarget.Equals(ExecutionMode.Right) == false)
            {
                this.ResultTarget = ExecutionMode.Right;
                WinSqlPref.GetInstance().QueryResultTarget = 2;
                WinSqlPref.GetInstance().Save();
            }

            this.RunQuery(sender, e);
        }

        /// <summary>
        /// Same pattern as SetResultsToNewWindow for ExecutionMode.Left, which is stored as 0.
        /// </summary>
        public void SetResultsToGrid(object sender, System.EventArgs e)
        {
            if (ResultTarget.Equals(ExecutionMode.Left) == false)
            {
                this.ResultTarget = ExecutionMode.Left;
                WinSqlPref.GetInstance().QueryResultTarget = 0;
                WinSqlPref.GetInstance().Save();
            }

            this.RunQuery(sender, e);
        }

        /// <summary>
        /// Same pattern for ExecutionMode.Top, which is stored as 1.
        /// </summary>
        public void SetResultsToText(object sender, System.EventArgs e)
        {
            if (ResultTarget.Equals(ExecutionMode.Top) == false)
            {
                this.ResultTarget = ExecutionMode.Top;
                WinSqlPref.GetInstance().QueryResultTarget = 1;
                WinSqlPref.GetInstance().Save();
            }

            this.RunQuery(sender, e);
        }

        /// <summary>
        /// Turns the prepared text into queryBundles and starts execution. The order is: make sure
        /// the gateway is running, collect parameter values, split the text, check each statement's
        /// kind, then run. A cancelled parameter dialog ends the run before BeginExecution is
        /// called.
        /// </summary>
        private void RunStatements(string query)
        {
            // For JDBC connections, when ClientSession.A().D() is false, the gateway is started
            // and the session restored before any statement is parsed.
            if (connectionParams.Jdbc && !ClientSession.A().D())
            {
                MainForm.GetInstance().StartJdbcGateway();
                this.RestoreSessionState(true);
            }

            var scriptParser = new ScriptParser(query);
            List<QueryParameter> parameters = scriptParser.ReadEntries();
            if (parameters.Count > 0)
            {
                // One QueryParametersForm is created on first use and kept in ProgressDialog for
                // later runs.
                if (ProgressDialog == null)
                {
                    ProgressDialog = new QueryParametersForm();
                }

                // A false result from the dialog abandons the run. Nothing has been split or
                // executed at this point.
                if (!ProgressDialog.ShowForParameters(this, parameters))
                {
                    return;
                }
            }

            var batchExecutor = new BatchExecutor();
            // Bundles from an earlier run are discarded before the new segments are added.
            this.queryBundles.Clear();

            // FindMatches returns the number of segments, and GetSegment reads each of them by
            // index.
            int numSplitSqlCommands = batchExecutor.FindMatches(query, AppSettings.GetInstance().GetConnectionProfile());
            // Statements are formatted when the AppSettings flag is set or when the plugin's
            // setting equals the expected value, compared without regard to case.
            bool formatStatements = AppSettings.A().b().k()
                || connectionParams.Plugin != null && connectionParams.Plugin.GetValue(LazyStringTable.BsP()).Equals(LazyStringTable.GetString849(), StringComparison.InvariantCultureIgnoreCase);

            bool changeDetected = false;

            for (int i = 0; i < numSplitSqlCommands; ++i)
            {
                string tmp = batchExecutor.GetSegment(i).Trim();

                tmp = PluginScriptRewriter.A(tmp, connectionParams.Plugin);
                // The formatted text qq is used only to test whether the segment is empty. The
                // bundle keeps the unformatted tmp, and every bundle shares the same parameters
                // list.
                string qq = formatStatements ? SqlFormatter.A().B(tmp, true) : tmp;

                if (qq.Trim().Length > 0)
                {
                    QueryBundle bundle = new QueryBundle(tmp, parameters);
                    queryBundles.Add(bundle);
                }

                // When FileHelper.o() is true, any insert, update, delete, create or alter
                // statement sets changeDetected. This blocks the whole batch, not just that
                // statement.
                if (FileHelper.o())
                {
                    SqlTokenizer.StatementKind queryType = SqlTokenizer.ClassifyStatement(tmp, true);
                    if (queryType == SqlTokenizer.StatementKind.UpdateWithJoin || queryType == SqlTokenizer.StatementKind.Delete
                        || queryType == SqlTokenizer.StatementKind.DeleteWithJoin || queryType == SqlTokenizer.StatementKind.CreateWithSelect
                        || queryType == SqlTokenizer.StatementKind.Create || queryType == SqlTokenizer.StatementKind.CreateIfNotExists
                        || queryType == SqlTokenizer.StatementKind.Alter || queryType == SqlTokenizer.StatementKind.AlterIfExists
                        || queryType == SqlTokenizer.StatementKind.Insert || queryType == SqlTokenizer.StatementKind.InsertIntoSelect
                        || queryType == SqlTokenizer.StatementKind.Update)
                        changeDetected = true;
                }
            }

            // BeginExecution is always paired with EndExecution. The early exit below calls
            // EndExecution itself, while the normal path reaches it through ExecuteBundles.
            BeginExecution();

            // With no bundles, or with a data-changing statement found, nothing runs. The only
            // output is the message written when a change was detected.
            if (queryBundles.Count == 0 || changeDetected == true)
            {
                if (changeDetected)
                {
                    AppendOutputSafe(LazyStringTable.Bsw());
                }

                EndExecution();
                return;
            }

            // Batches of more than 30 statements always run on the calling thread. For example, 31
            // bundles run inline even when the threading setting is on.
            bool errorExists = queryBundles.Count > 30;
            bool startQueryThread = AppSettings.A().b().g() && !errorExists;

            if (startQueryThread)
            {
                // On the worker thread, FetchAndWriteRows reaches the UI only through Invoke and
                // AppendOutputSafe.
                WorkerThread = new Thread(ExecuteBundles) { Name = LazyStringTable.BsX() };
                WorkerThread.Start();
            }
            else
            {
                ExecuteBundles();
            }
        }

        /// <summary>
        /// Runs on either the UI thread or WorkerThread. It resets the per-run counters, calls
        /// Deactivate on the connection, and starts the bundle chain with RunNextQuery.
        /// </summary>
        private void ExecuteBundles()
        {
            FetchLimit = 0;
            PendingCount = 0;

            EnsureConnection().Deactivate();

            try
            {
                if (queryBundles.Count > 0)
                {
                    RunNextQuery();
                }
                else
                {
                    EndExecution();
                }
            }
            catch (Exception ex)
            {
                Logger.A(Logger.LogLevel.Error2, LazyStringTable.Bsx() + ex.Message);
                EndExecution();
                EnsureConnection().Activate(false);
            }
        }

        private void ExpandRootNode()
        {
            rootNode?.Expand();
        }

        /// <summary>
        /// requestKind 2, 3 and 4 each choose their own prompt prefix. Any other value, for example
        /// 1 or 0, uses the default prefix. The prefix and the text are joined by Logger.Ma.
        /// </summary>
        private void SendAiRequest(string text, int requestKind)
        {
            // Without an active session or a configured provider, the user gets a message and is
            // taken to the AI tab. Nothing is sent.
            if (ActiveSession == null || !new AiProviderFactory().IsConfigured())
            {
                Logger.A((Control)this, WinSQL.Properties.Strings.YouMustConfigureAiChatBeforeRunningThisCommand);
                SelectTabByName(LazyStringTable.BIi());
                return;
            }

            string prompt;
            switch (requestKind)
            {
                case 2:
                    prompt = LazyStringTable.BsY() + Logger.Ma + text;
                    break;
                case 3:
                    prompt = LazyStringTable.Bsy() + Logger.Ma + text;
                    break;
                case 4:
                    prompt = LazyStringTable.BsZ() + Logger.Ma + text;
                    break;
                default:
                    prompt = LazyStringTable.Bsz() + Logger.Ma + text;
                    break;
            }

            ActiveSession.B(prompt);
            SelectTabByName(LazyStringTable.BIi());
        }

        /// <summary>
        /// Requires CheckProEdition to return true. It opens the export dialog for the grid that
        /// owns the sender, and the using block disposes the dialog when it closes.
        /// </summary>
        private void ShowTreeItemProperties(object sender, EventArgs e)
        {
            if (MainForm.GetInstance().CheckProEdition() == false)
                return;

            FilterableDataGrid grid = ClipboardActions.GetDataOwner(sender);

            if (grid == null)
                return;

            using (var exportDialog = new ExportDialog())
            {
                exportDialog.ShowExportDialog(this, grid, GetSelectedTabName());
            }
        }

        /// <summary>
        /// Returns the plugin's own Catalogs list object when the plugin has one. Otherwise each
        /// name from ListCatalogNames is wrapped in a selected SelectableItem, and a null
        /// connectionParams gives an empty list.
        /// </summary>
        private List<SelectableItem> GetCatalogEntries()
        {
            List<string> availableDsn = GetActiveConnection().ListCatalogNames();
            List<SelectableItem> pluginDsn = new List<SelectableItem>();

            if (connectionParams is null) return pluginDsn;

            if (connectionParams.Plugin?.Catalogs == null)
            {
                foreach (string s1 in availableDsn)
                {
                    var query = new SelectableItem() { SchemaName = s1, ObjectName = FileHelper.k(s1), IsSelected = true };
                    pluginDsn.Add(query);
                }
            }
            else
            {
                return connectionParams.Plugin.Catalogs;
            }

            return pluginDsn;
        }

        /// <summary>
        /// A null table gives null. ResolveTable runs first, so LoadColumns works on the resolved
        /// TableInfo.
        /// </summary>
        public List<DBColumn> GetColumnsForTable(TableInfo selectedSchemaObj)
        {
            if (selectedSchemaObj == null) return null;

            EnsureConnection().ResolveTable(selectedSchemaObj, connectionParams.Plugin);
            return selectedSchemaObj.LoadColumns(this.GetActiveConnection());
        }

        /// <summary>
        /// Adds the data-type folder under the root once and fills it only while it is empty.
        /// Repeated calls therefore do not query the connection again.
        /// </summary>
        private void LoadSupportedDataTypes()
        {
            if (rootNode == null)
            {
                return;
            }

            if (DiagramsNode == null)
            {
                DiagramsNode = new TreeNode(WinSQL.Properties.Strings.SupportedDataTypes)
                { ImageIndex = 58, SelectedImageIndex = 58, Tag = NodeKind.xi };
                rootNode.Nodes.Add(DiagramsNode);
            }

            // A folder that already has children is left as it is, so the type list is not
            // reloaded on later calls.
            if (DiagramsNode.Nodes.Count > 0) return;

            List<DBDataType> sortedDataTypes = EnsureConnection().LoadDataTypes(connectionParams.Plugin);
            var sortedSimpleNodeList = sortedDataTypes.Select(dataType => new TreeNode(dataType.TypeName) { ImageIndex = 58, SelectedImageIndex = 58, Tag = NodeKind.DataTypesFolder });
            foreach (var custDataType in sortedSimpleNodeList)
            {
                DiagramsNode.Nodes.Add(custDataType);
            }
        }

        /// <summary>
        /// Adds one root child for each plugin object node. It does nothing when Logger.d() is
        /// false or the plugin has no nodes.
        /// </summary>
        private void LoadPluginNodes()
        {
            if (Logger.d() == false) return;
            if (connectionParams?.Plugin?.ObjectNodes == null || connectionParams.Plugin.ObjectNodes.Count == 0) return;

            List<NodeData> sortedJavaObjs = connectionParams.Plugin.ObjectNodes;
            foreach (NodeData javaObj in sortedJavaObjs)
            {
                TreeNode node = new TreeNode(javaObj.Label)
                {
                    ImageIndex = 194,
                    SelectedImageIndex = 194,
                    Tag = NodeKind.xK
                };
                rootNode.Nodes.Add(node);
            }
        }

        /// <summary>
        /// Copies one result set into dataFeeder and returns the number of rows written. In
        /// metadata mode it returns the number of columns instead. rowsFetched counts rows across
        /// the whole run, while rowCount counts rows for this result set only.
        /// </summary>
        private int FetchAndWriteRows(short columnSize, int rowCountLimit, List<DBColumn> columnsMetaList, IResultSet dataFeeder, int resultTabIndex, bool metaDataOnly)
        {

            int rowCount = 0;
            // A value of -1 means no global row cap.
            int maximumRows = AppSettings.A().b().b();

            // Metadata mode swaps the axes. Each source column becomes one entry, whose five cells
            // hold the name, type name, type code, display size and column number.
            if (metaDataOnly)
            {
                for (ushort col = 0; col < columnsMetaList.Count; col++)
                {
                    dataFeeder.SetCell(0, col, columnsMetaList[col].ColumnName);
                    dataFeeder.SetCell(1, col, columnsMetaList[col].DatatypeName);
                    dataFeeder.SetCell(2, col, columnsMetaList[col].Datatype.ToString() ?? LazyStringTable.E());
                    dataFeeder.SetCell(3, col, columnsMetaList[col].DisplaySize.ToString() ?? LazyStringTable.E());
                    dataFeeder.SetCell(4, col, columnsMetaList[col].ColumnNumber.ToString() ?? LazyStringTable.E());
                }

                dataFeeder.SetLoaded(true);
                this.Invoke(new MethodInvoker(() => RefreshResultAt(true, resultTabIndex)));
                this.AppendOutputSafe(LazyStringTable.E());
                return columnsMetaList.Count;
            }

            // Checks run in this order each pass: end or error of the result, the
            // IsTransactionOpen flag, the open-state check or the global cap, then the per-call
            // limit. Only after all of them is a row copied.
            while (true)
            {
                ColumnStatusBase dbConnectorForThisThread = EnsureConnection().FetchNextRow();

                if (dbConnectorForThisThread.IsAcceptable(true) == false)
                {

                    // An invalid status writes its display name and the count of rows fetched
                    // before the error. An ordinary end of data stops the loop without a message.
                    if (dbConnectorForThisThread.IsInvalid() == true)
                    {
                        this.AppendOutputSafe(dbConnectorForThisThread.GetDisplayName());
                        this.AppendOutputSafe(string.Format(WinSQL.Properties.Strings.ErrorOccurredAfterFetching, rowCount));
                    }
                    break;
                }

                if (IsTransactionOpen == true)
                {
                    break;
                }

                // When IsOpenState is true the truncated-by-user text is shown. Otherwise the cap
                // text is shown, for example after 1000 rows when maximumRows is 1000.
                if (EnsureConnection().IsOpenState() || ((maximumRows != -1) && rowCount >= maximumRows))
                {
                    this.AppendOutputSafe(EnsureConnection().IsOpenState() ? WinSQL.Properties.Strings.ResultsTruncatedByUser : WinSQL.Properties.Strings.MaxResultsetCountReached);
                    break;
                }
                // A rowCountLimit of zero or less means no per-call limit. A limit of 200 stops
                // after 200 rows.
                if (rowCountLimit > 0)
                {
                    if (rowCount >= rowCountLimit)
                    {
                        break;
                    }
                }

                for (ushort col = 0; col < columnSize; col++)
                {
                    CellValue data = EnsureConnection().GetCellValue(columnsMetaList[col]);
                    // Null cells are stored as the connection's default value rather than as null.
                    dataFeeder.SetCell(col, rowCount, data.IsNull ? EnsureConnection().GetDefaultValue() : data.Value);
                }

                // A single partial refresh at row 50 lets the grid show early rows while the fetch
                // goes on.
                if (rowCount == 50)
                {
                    this.Invoke(new MethodInvoker(() => RefreshResultAt(false, resultTabIndex)));
                }

                rowsFetched++;
                rowCount++;
            }

            // The final refresh marks the result as loaded, whether the loop ended through end of
            // data, an error, a cap or the flag.
            dataFeeder.SetLoaded(true);
            this.Invoke(new MethodInvoker(() => RefreshResultAt(true, resultTabIndex)));
            this.AppendOutputSafe(LazyStringTable.E());

            // The row count is written to the output only when AutoClearResults is set.
            if (AutoClearResults)
            {
                this.AppendOutputSafe(rowCount.ToString() + LazyStringTable.aZB());
                this.AppendOutputSafe(LazyStringTable.E());
            }

            if (AppSettings.A().b().am() && Logger.d())
            {
                LogFileManager.GetInstance().WriteToDefault(connectionParams.GetDsnOrFriendlyName(), rowCount.ToString() + LazyStringTable.BTA() + Logger.Ma, false);
            }

            return rowCount;
        }

        /// <summary>
        /// Reads objects of the given type from the catalog cache when its file is valid and loads.
        /// Otherwise it queries FindTables and saves the result back to the cache. Any exception
        /// gives an empty list.
        /// </summary>
        private List<TableInfo> LoadMetadataList(string catalog, string schema, string objectType)
        {
            try
            {
                List<TableInfo> tableList = null;
                bool refreshNeeded = true;
                if (EnsureConnection().GetCatalogCache().ValidateFile(objectType))
                {
                    tableList = new List<TableInfo>();
                    // LoadObjects returning false leaves refreshNeeded true, so a failed cache
                    // load falls back to a live query.
                    refreshNeeded = EnsureConnection().GetCatalogCache().LoadObjects(tableList, objectType, (ObjectFilter)this) == false;
                }

                if (refreshNeeded)
                {
                    tableList = EnsureConnection().FindTables(null, catalog, schema, objectType, (ObjectFilter)this);
                    EnsureConnection().GetCatalogCache().SaveObjects(tableList, objectType);
                }
                else
                    IsBusy = true;

                return tableList;
            }
            catch (Exception ex2)
            {
                Logger.A(Logger.LogLevel.Error2, LazyStringTable.BTa() + ex2.Message);
                return new List<TableInfo>();
            }
        }

        /// <summary>
        /// Fills the catalog and schema combos from the active connection and preselects the
        /// current catalog and the preferred schema. Filter and schema values missing on
        /// connectionParams are filled in from WinSqlPref for this DSN.
        /// </summary>
        private void RefreshFilterLists()
        {
            var availableCatalogs = GetActiveConnection();
            string selectedCatalog = availableCatalogs.GetDatabaseName();
            List<string> catalogsList = availableCatalogs.ListCatalogNames();

            if (catalogsList != null)
            {
                ResultTargetCombo.Items.Clear();
                for (int i = 0; i < catalogsList.Count; i++)
                {
                    ResultTargetCombo.Items.Add(catalogsList.ElementAt(i));
                    // Catalogs are matched without regard to case. If several match, the last one
                    // stays selected.
                    if (!string.IsNullOrEmpty(selectedCatalog) &&
                        (catalogsList.ElementAt(i).Equals(selectedCatalog, StringComparison.OrdinalIgnoreCase) == true))
                    {
                        ResultTargetCombo.SelectedIndex = i;
                    }

                    this.AutoSizeDropDown(ResultTargetCombo);
                }
            }
            else
            {
                // A null catalog list disables the combo and keeps whatever items it had.
                ResultTargetCombo.Enabled = false;
            }

            if (string.IsNullOrEmpty(connectionParams.CatalogFilter))
            {
                connectionParams.CatalogFilter = WinSqlPref.GetInstance().GetFilterForDsn(connectionParams.Dsn);
            }

            ToolbarLineBox.Text = connectionParams.CatalogFilter ?? LazyStringTable.E();

            var schemasList = availableCatalogs.ListSchemaNames();
            if (schemasList == null)
                return;

            int defaultSchemaIndex = 0;

            FontSizeCombo.Items.Clear();
            // The first entry is the AllUsers item, so schema positions shift by one. With schemas
            // a, b, c and CatalogSchema "b", index 2 is selected.
            FontSizeCombo.Items.Add(LazyStringTable.BsO() + WinSQL.Properties.Strings.AllUsers + LazyStringTable.aIp());

            if (string.IsNullOrEmpty(connectionParams.CatalogSchema))
            {
                connectionParams.CatalogSchema = WinSqlPref.GetInstance().GetSchemaForDsn(connectionParams.Dsn);
            }

            for (int i = 0; i < schemasList.Count; i++)
            {
                // Unlike catalogs, schema names are compared with exact case, and index 0 (the
                // AllUsers item) stays selected when none matches.
                if (!string.IsNullOrEmpty(connectionParams.CatalogSchema) && schemasList[i].Equals(connectionParams.CatalogSchema, StringComparison.Ordinal) == true)
                {
                    defaultSchemaIndex = i + 1;
                }

                FontSizeCombo.Items.Add(schemasList[i]);
            }

            this.AutoSizeDropDown(FontSizeCombo);

            if (FontSizeCombo.Items.Count <= 0)
                return;

            FontSizeCombo.SelectedIndex = defaultSchemaIndex;
        }

        /// <summary>
        /// A null pref gives a list of table names only. Otherwise each line holds the table name,
        /// pref and a text from two ExportTo calls, and each line ends with the text from
        /// LazyStringTable.j().
        /// </summary>
        private string BuildScriptText(List<TableInfo> metaObj, string pref)
        {
            if (metaObj == null)
            {
                return LazyStringTable.E();
            }

            System.Text.StringBuilder buffer = new System.Text.StringBuilder();

            foreach (TableInfo bs in metaObj)
            {
                if (pref == null)
                {
                    buffer.Append(bs.TableName).Append(LazyStringTable.j());
                }
                else
                {
                    int item1Cmdres = this.DefaultSchema.ExportTo(true, connectionParams.GetDsnOrFriendlyName(), GetActiveConnection(), LazyStringTable.BTB(), bs.QuoteQualifiedName(LazyStringTable.E()), LazyStringTable.E(), out string textFromBg4);
                    int item2Cmdres = this.DefaultSchema.ExportTo(false, connectionParams.GetDsnOrFriendlyName(), GetActiveConnection(), LazyStringTable.BTB(), bs.QuoteQualifiedName(LazyStringTable.E()), LazyStringTable.E(), out string textFromCatalogTableCountQuery);

                    string tableRowCount = LazyStringTable.E();
                    if (item1Cmdres != -1)
                    {
                        tableRowCount = textFromBg4;
                    }

                    // The second call's text wins when its result is not -1 and the text is not
                    // blank. Otherwise the first call's text is used when its result is not -1,
                    // and an empty string when neither applies.
                    if (item2Cmdres != -1 && !string.IsNullOrWhiteSpace(textFromCatalogTableCountQuery))
                    {
                        tableRowCount = textFromCatalogTableCountQuery;
                    }

                    if (tableRowCount == null)
                    {
                        tableRowCount = LazyStringTable.E();
                    }
                    // A null text is turned into an empty string before FileHelper.l sees it.
                    tableRowCount = FileHelper.l(tableRowCount);

                    string newLine = bs.TableName + pref + tableRowCount;
                    buffer.Append(newLine).Append(LazyStringTable.j());
                }
            }

            return buffer.ToString();
        }

        /// <summary>
        /// Builds schema text to go with an AI prompt. The result is empty when the selected
        /// connection index is 0 or the prompt is empty. Table scripts are added only for index 1,
        /// while plugin procedure text is added for any other non-zero index as well.
        /// </summary>
        public string BuildAiContext(string prompt, AiProvider provider)
        {
            int amt = GetSelectedConnectionIndex();
            if (amt == 0)
            {
                return LazyStringTable.E();
            }

            if (string.IsNullOrEmpty(prompt))
            {
                return LazyStringTable.E();
            }

            StringBuilder buffer = new StringBuilder();
            // The prompt is lowercased once, so the Contains checks below compare lowercase text
            // with lowercased table names.
            prompt = prompt.ToLower();

            if (amt == 1 && tableList != null)
            {
                string tableslist = BuildScriptText(tableList, null);

                if (WinSqlPref.GetInstance().UseAiToDetermineOnDemandTables && tableslist != null)
                {
                    // The provider picks table names from the prompt and the name list. The names
                    // are matched case-insensitively, and a name returned twice adds its script
                    // twice.
                    var identifiers = provider.FetchTableNamesFromUserPrompt(prompt, tableslist, null);

                    foreach (string tableName in identifiers)
                    {
                        foreach (TableInfo bs in tableList)
                        {
                            if (tableName.Equals(bs.TableName, StringComparison.CurrentCultureIgnoreCase))
                            {
                                string meta = bs.BuildCreateTableScript(this.EnsureConnection(), (ExportOptions)null, false);
                                if (string.IsNullOrEmpty(meta) == false)
                                {
                                    buffer.AppendLine(meta);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Plain substring matching. A table named order matches a prompt mentioning
                    // orders, and a table named or would match it too.
                    foreach (TableInfo bs in tableList)
                    {
                        if (prompt.Contains(bs.TableName.ToLower()) == true)
                        {
                            string meta = bs.BuildCreateTableScript(this.EnsureConnection(), (ExportOptions)null, false);
                            if (string.IsNullOrEmpty(meta) == false)
                            {
                                buffer.AppendLine(meta);
                            }
                        }
                    }
                }
            }

            if (connectionParams.Plugin != null)
            {
                // ConstraintList is null right after RefreshAllObjects, so this part adds nothing
                // until the list is loaded again.
                if (connectionParams.Plugin.Scope.IsEnabled == true && ConstraintList != null)
                {
                    foreach (ProcedureInfo bs in ConstraintList)
                    {
                        if (prompt.Contains(bs.TableName.ToLower()) == true)
                        {
                            string meta = bs.BuildCondition(this.EnsureConnection(), connectionParams.Plugin);
                            if (string.IsNullOrEmpty(meta) == false)
                            {
                                buffer.AppendLine(meta);
                            }
                        }
                    }
                }
            }

            return buffer.ToString();
        }


        /// <summary>
        /// Rebuilds everything for the connection in a fixed order. ResolveTarget and the log line
        /// read tableList and viewList, so those lists must already be loaded.
        /// </summary>
        private void RefreshAllObjects()
        {
            RefreshObjectTree();
            LoadPluginNodes();
            EnsureDiagramNodes();
            LoadSupportedDataTypes();
            InitServerInfoList();
            CreateCompletionList();
            DefaultSchema.ResolveTarget(GetActiveConnection(), tableList, viewList);
            ConstraintList = null;
            this.AddLoadingPlaceholder(TablesNode);
            QuerySetStore.SetMessage(LazyStringTable.E());

            if (Logger.B())
            {
                string x = LazyStringTable.QC() + tableList.Count.ToString();
                x += LazyStringTable.BTb() + viewList.Count.ToString();
                x += LazyStringTable.BTC() + TableList.Count.ToString();
                Logger.A(x);
            }
        }

        /// <summary>
        /// The result of this procedure-type query is stored in TableList, which is separate from
        /// tableList.
        /// </summary>
        private void LoadProcedures(string catalog, string schema)
        {
            TableList = LoadMetadataList(catalog, schema, LazyStringTable.ao());
        }

        private void LoadTables(string catalog, string schema)
        {
            tableList = LoadMetadataList(catalog, schema, LazyStringTable.aF());
        }

        private void LoadViews(string catalog, string schema)
        {
            viewList = LoadMetadataList(catalog, schema, LazyStringTable.aP());
        }

        /// <summary>
        /// ListView.Clear removes the columns as well as the items, so both columns are added
        /// again. A width of -2 lets WinForms size the column to its content.
        /// </summary>
        private void InitServerInfoList()
        {
            ShowResultPanel(Density.Small, false);

            detailsList.Clear();
            detailsList.Columns.Add(LazyStringTable.BsF(), 170, HorizontalAlignment.Left);
            detailsList.Columns.Add(LazyStringTable.SS(), -2, HorizontalAlignment.Left);

            // Adds one row for each connection option, followed by one row with the plugin name or
            // a fixed text when there is no plugin.
            NameValueCollection nvc = EnsureConnection().GetConnectionOptions();
            for (int i = 0; i < nvc.Count; i++)
            {
                ListViewItem item = new ListViewItem(nvc.GetKey(i), 27);
                item.SubItems.Add(nvc.Get(i));
                detailsList.Items.Add(item);
            }

            if (connectionParams.Plugin == null)
            {
                var item = new ListViewItem(LazyStringTable.BTc(), 27);
                item.SubItems.Add(LazyStringTable.Xg());
                detailsList.Items.Add(item);
            }
            else
            {
                var item = new ListViewItem(LazyStringTable.BTc(), 27);
                item.SubItems.Add(connectionParams.Plugin.GetName());
                detailsList.Items.Add(item);
            }
        }

        /// <summary>
        /// Replaces the whole tree with a root and four folder nodes. tablesNode and TablesNode are
        /// two distinct fields, and the loading placeholder is added to tablesNode.
        /// </summary>
        private void BuildObjectTree()
        {
            objectTree.Nodes.Clear();
            string title = GetConnectionTitle();

            rootNode = new TreeNode(title) { ImageIndex = 37, SelectedImageIndex = 37, Tag = NodeKind.Xz };
            objectTree.Nodes.Add(rootNode);

            tablesNode = new TreeNode(LazyStringTable.GetCachedString1286()) { ImageIndex = 12, SelectedImageIndex = 12, Tag = NodeKind.xA };
            rootNode.Nodes.Add(tablesNode);

            ProceduresNode = new TreeNode(LazyStringTable.BTD()) { ImageIndex = 12, SelectedImageIndex = 12, Tag = NodeKind.xe };
            rootNode.Nodes.Add(ProceduresNode);

            RootNode = new TreeNode(LazyStringTable.nW()) { ImageIndex = 192, SelectedImageIndex = 192, Tag = NodeKind.ViewsFolder };
            rootNode.Nodes.Add(RootNode);

            TablesNode = new TreeNode(LazyStringTable.BTd()) { ImageIndex = 195, SelectedImageIndex = 195, Tag = NodeKind.TablesFolder };
            rootNode.Nodes.Add(TablesNode);

            this.AddLoadingPlaceholder(tablesNode);
        }

        /// <summary>
        /// Fills the details list for one object. Name and column-count rows are always added.
        /// Kinds xa, xF and xb also get row count, primary key and relation rows, and the flags row
        /// comes last.
        /// </summary>
        private void ShowObjectDetails(TreeNode tableNode, TableInfo bs, NodeKind nodeKind)
        {
            ShowResultPanel(Density.Small, false);

            // Columns is read before the switch, so for NodeKind.xa the count row shows the
            // columns as they were before LoadColumns ran.
            var metaData = bs.Columns;
            detailsList.SuspendLayout();
            detailsList.Clear();

            detailsList.Columns.Add(LazyStringTable.BsF(), 170, HorizontalAlignment.Left);
            detailsList.Columns.Add(LazyStringTable.SS(), -2, HorizontalAlignment.Left);

            string nameLabel = (nodeKind == NodeKind.xd) ? LazyStringTable.BGu() : LazyStringTable.BGP();
            var item = new ListViewItem(nameLabel, 27);

            item.SubItems.Add(bs.QuoteQualifiedName(LazyStringTable.E()));
            detailsList.Items.Add(item);

            item = new ListViewItem(LazyStringTable.BTE(), 27);
            item.SubItems.Add((metaData != null) ? metaData.Count.ToString() ?? LazyStringTable.E() : LazyStringTable.GetString520());
            detailsList.Items.Add(item);

            switch (nodeKind)
            {
                case NodeKind.xa:
                case NodeKind.xF:
                case NodeKind.xb:
                    {
                        // Only NodeKind.xa loads columns and primary keys here. The other two
                        // kinds use what the TableInfo already holds.
                        if (nodeKind == NodeKind.xa)
                        {
                            bs.LoadColumns(this.GetActiveConnection());
                            bs.EnsurePrimaryKeys(this.GetActiveConnection());
                        }
                        item = new ListViewItem(LazyStringTable.BTe(), 27);
                        // A RowCount of -1 is shown as the NotAvailable text.
                        if (bs.RowCount == -1)
                            item.SubItems.Add(WinSQL.Properties.Strings.NotAvailable);
                        else
                            item.SubItems.Add(bs.RowCount.ToString() ?? LazyStringTable.E());
                        detailsList.Items.Add(item);
                        item = new ListViewItem(LazyStringTable.BTF(), 27);
                        item.SubItems.Add(bs.BuildPrimaryKeyList(this.GetActiveConnection()));
                        detailsList.Items.Add(item);
                        item = new ListViewItem(LazyStringTable.BTf(), 27);
                        item.SubItems.Add(bs.GetRelationText(true, true));
                        detailsList.Items.Add(item);
                        item = new ListViewItem(LazyStringTable.BTG(), 27);
                        item.SubItems.Add(bs.GetRelationText(false, true));
                        detailsList.Items.Add(item);
                        break;
                    }
            }

            item = new ListViewItem(LazyStringTable.BTg(), 27);
            item.SubItems.Add(bs.DescribeFlags());
            detailsList.Items.Add(item);

            detailsList.ResumeLayout(true);

            // The status label and DDL view are updated only when ResultsPanel exists.
            if (ResultsPanel != null)
            {
                StatusLabel.Text = LazyStringTable.BTH() + bs.QuoteQualifiedName(LazyStringTable.E());
                ShowNodeDdl(tableNode);
            }

            Logger.A((Control)this, false);

            QuerySetStore.SetMessage(LazyStringTable.E());
        }
    }
}
