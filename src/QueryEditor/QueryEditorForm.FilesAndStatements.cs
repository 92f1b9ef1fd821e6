/*
 * Handles the query editor's file and workspace loading, lazy filling of object-tree nodes, the
 * print and export dialogs, and the statement execution cycle. OpenFile either parses a workspace
 * script into query sets through LoadScriptFile or loads plain text into the current set, keeping
 * the set and QuerySetStore in step. BeginExecution locks the toolbar and starts RefreshTimer, and
 * FinishExecution reverses those toggles. In between, RunScript drives each statement through
 * ExecuteStatement and then calls AdvanceToNextStatement, which calls EndExecution once
 * PendingCount reaches the bundle count. Defining DEBUG here keeps the Debug.Assert in
 * FinishExecution compiled in this file.
 */
#define DEBUG

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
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
using Styling;
using WinSQL.Config;
using WinSQL.Logic;
using WinSQL.Properties;

namespace QueryEditor
{
    public partial class QueryEditorForm : ExplorerBase, ICatalogDataSource, IConnectionAware, ObjectFilter, ICatalogEvents
    {
        /// <summary>
        /// Moves the query-set selection one step and wraps at either end. With 3 items, forward
        /// from index 2 goes to 0, and backward from index 0 goes to 2.
        /// </summary>
        public void CycleComboSelection(bool forward)
        {
            // With zero or one entry there is nothing to cycle to, so the selection is left
            // unchanged.
            if (QuerySetCombo.Items.Count <= 1) return;
            if (forward)
            {
                if (QuerySetCombo.SelectedIndex < QuerySetCombo.Items.Count - 1)
                {
                    QuerySetCombo.SelectedIndex = QuerySetCombo.SelectedIndex + 1;
                }
                else
                {
                    QuerySetCombo.SelectedIndex = 0;
                }
            }
            else
            {
                if (QuerySetCombo.SelectedIndex > 0)
                {
                    QuerySetCombo.SelectedIndex = QuerySetCombo.SelectedIndex - 1;
                }
                else
                {
                    QuerySetCombo.SelectedIndex = QuerySetCombo.Items.Count - 1;
                }
            }
        }

        /// <summary>
        /// Returns without showing anything when CheckProEdition fails.
        /// </summary>
        public void ShowObjectPickerDialog()
        {
            if (!MainForm.GetInstance().CheckProEdition()) return;

            // The procedures are fetched when ConstraintList is null, before the wizard receives the
            // table, view and constraint lists.
            if (ConstraintList == null) ConstraintList = EnsureConnection().FindProcedures(null, null, this);
            // The wizard is disposed by the using block once ShowWizard returns. It receives the
            // active connection, connectionParams and the cached tableList, viewList and
            // ConstraintList.
            using (BackupWizardForm wizard = new BackupWizardForm()) wizard.ShowWizard(this, GetActiveConnection(), connectionParams, tableList, viewList, ConstraintList);
        }

        /// <summary>
        /// Runs only when the edition check passes and the user confirms in ConfirmDialog. A
        /// declined dialog does nothing.
        /// </summary>
        public void ConfirmAndRunAsync()
        {
            if (!MainForm.GetInstance().CheckProEdition()) return;
            using (ConfirmDialog dialog = new ConfirmDialog())
            {
                if (dialog.Confirm(this, GetActiveConnection(), connectionParams, null))
                {
                    Task.FromResult(RunQueryAsync(false, false, true));
                }
            }
        }

        /// <summary>
        /// Records the path in the recent-files list before anything else, so even a file that then
        /// fails to load is listed. A path whose extension matches the workspace extension,
        /// compared ignoring case, is parsed as a multi-set script. Any other path is loaded as
        /// plain text into the current tab, or into a new tab when openInNewTab is set.
        /// </summary>
        public void OpenFile(string path, bool openInNewTab = false)
        {
            RecentFiles2.GetInstance().RecordAccess(path);

            string extension = Path.GetExtension(path);
            if (extension != null && extension.Equals(LazyStringTable.GetWorkspaceExtension(), StringComparison.OrdinalIgnoreCase))
            {
                LoadScriptFile(path);
            }
            else
            {
                if (openInNewTab)
                {
                    // If a new tab cannot be opened the method returns here, which also skips
                    // disabling the toolbar refresh button.
                    if (!OpenNewQueryTab()) return;
                }
                string content;
                // When the file cannot be read, the formatted UnableToLoadFile message becomes the
                // editor text instead. The set is still bound to the path and marked unmodified.
                if(!(FileHelper.TryReadText(path, out content, -1)))
                {
                    content = String.Format(Strings.UnableToLoadFile, path);
                }
                // The editor text is replaced between setting suppressTextChanged to true and back
                // to false. The same pairing is used wherever this file replaces sqlEditor.Text
                // during a load.
                suppressTextChanged = true;
                sqlEditor.Text = content;
                suppressTextChanged = false;
                // The current query set and QuerySetStore are updated together: both get the path
                // and both are marked clean.
                QuerySet querySet = GetCurrentQuerySet();
                querySet.FileName = path;
                querySet.Modified = false;
                QuerySetStore.SetFilePath(path);
                QuerySetStore.SetDirty(false);
            }

            // Reached after either branch. Only the early return for a failed new tab skips it.
            ToolbarRefreshButton.Enabled = false;
        }

        /// <summary>
        /// A cancelled prompt or an empty path is ignored. The chosen file opens in the current tab
        /// because openInNewTab defaults to false.
        /// </summary>
        public void OnOpenFileClicked(object sender, EventArgs e)
        {
            string path = FileHelper.PromptOpenFile(LazyStringTable.GetOpenFileFilter(), (string)null, true, (string)null, (string)null);
            if (!string.IsNullOrEmpty(path))
            {
                this.OpenFile(path);
            }
        }

        /// <summary>
        /// Ignored unless CheckProEdition passes. Otherwise the sender item is handed to
        /// ClipboardActions.ExportFromItem.
        /// </summary>
        private void RouteEditorEvent(object sender, EventArgs e)
        {
            if (!MainForm.GetInstance().CheckProEdition()) return;
            ClipboardActions.ExportFromItem(sender);
        }

        /// <summary>
        /// Puts settings.Database into the editor. When the editor holds only whitespace, the
        /// current tab is reused and reset to an unmodified set whose file name and store path both
        /// take the empty-text value. Otherwise a new tab is opened first and only the text is
        /// assigned.
        /// </summary>
        public void LoadTextSource(ConnectionSettings settings)
        {
            if (!MainForm.GetInstance().CheckProEdition()) return;
            // Because of Trim, an editor that holds only spaces or line breaks counts as empty and
            // is overwritten.
            if (String.IsNullOrEmpty(sqlEditor.Text.Trim()))
            {
                suppressTextChanged = true;
                sqlEditor.Text = settings.Database;
                suppressTextChanged = false;
                QuerySet querySet = GetCurrentQuerySet();
                querySet.Modified = false;
                querySet.FileName = LazyStringTable.GetEmptyText();
                QuerySetStore.SetDirty(false);
                QuerySetStore.SetFilePath(LazyStringTable.GetEmptyText());
            }
            else
            {
                this.OpenNewQueryTab();
                suppressTextChanged = true;
                sqlEditor.Text = settings.Database;
                suppressTextChanged = false;
            }
        }

        /// <summary>
        /// Parses a workspace file into query sets. A line starting with QuerySetStartText begins a
        /// new set, and the next line carries that set's file name after a QuerySetFileName prefix.
        /// Later lines either extend the set's own Query when it has no file name, or make the
        /// named file be read. The editor ends up showing the text gathered for the last set.
        /// </summary>
        private void LoadScriptFile(string path)
        {
            using (StreamReader reader = new StreamReader(path))
            {
                string line;
                QuerySet querySet = null;
                DiagramName = path;
                ResetQueryTabs();
                // The value is only the starting capacity; the builder grows as needed for longer
                // scripts.
                StringBuilder editorText = new StringBuilder(32768);
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.StartsWith(QuerySetStartText))
                    {
                        // The file-name line is consumed here, so the outer loop resumes after it.
                        // If the file ends right after a marker, no new set is created and
                        // querySet keeps its previous value.
                        string fileLine = reader.ReadLine();
                        if (fileLine != null)
                        {
                            // Substring removes as many leading characters as QuerySetFileName
                            // has, without checking that the line starts with it. A line shorter
                            // than the prefix throws ArgumentOutOfRangeException. A line exactly
                            // as long as the prefix gives a set with an empty FileName, which then
                            // collects the inline lines that follow.
                            fileLine = fileLine.Substring(QuerySetFileName.Length);
                            querySet = CreateQuerySet(fileLine);
                            querySet.FileName = fileLine;
                            querySet.Modified = false;
                            QuerySetStore.SetFilePath(fileLine);
                            QuerySetStore.SetDirty(false);
                        }
                        // editorText is cleared at every marker, so only the last set's text
                        // reaches the editor.
                        editorText.Length = 0;
                    }
                    else
                    {
                        // Lines before the first marker have no set to belong to and are
                        // discarded.
                        if (querySet != null)
                        {
                            if (!string.IsNullOrEmpty(querySet.FileName))
                            {
                                string fileContent;
                                // For a set with a file name, each body line re-reads that file
                                // and replaces both Query and editorText with its content. The
                                // body lines therefore act only as triggers. A file that cannot be
                                // read leaves both unchanged.
                                if(FileHelper.TryReadText(querySet.FileName, out fileContent, -1))
                                {
                                    querySet.Query = fileContent;
                                    editorText.Length = 0;
                                    editorText.Append(fileContent).Append(Logger.NewLine);
                                }
                            }
                            else
                            {
                                // Inline lines are joined with Logger.NewLine, and the first line
                                // has no leading separator. For example, "SELECT 1" then "FROM t"
                                // gives Query "SELECT 1", NewLine, "FROM t". editorText holds the
                                // same lines but ends with a trailing NewLine.
                                if (!string.IsNullOrEmpty(querySet.Query))
                                {
                                    querySet.Query = querySet.Query + Logger.NewLine + line;
                                }
                                else
                                {
                                    querySet.Query = line;
                                }

                                editorText.Append(line).Append(Logger.NewLine);
                            }
                        }
                    }
                }
                suppressTextChanged = true;
                sqlEditor.Text = editorText.ToString();
                suppressTextChanged = false;
            }
        }

        /// <summary>
        /// Appends the text returned by SearchOptions.DbColumns to the query, passing true as the
        /// second argument. A null or empty result leaves the editor untouched.
        /// </summary>
        private void OnOpenRecentFile(object sender, EventArgs e)
        {
            string text = SearchOptions.DbColumns();
            if (string.IsNullOrEmpty(text)) return; 
            this.AppendQueryText(text, true);
        }

        /// <summary>
        /// Fills a placeholder node with the columns of the object its parent stands for. The
        /// parent's Tag picks the source list and the parent's Index picks the entry, so tree order
        /// must match list order. NodeKind.xa reads tableList, xd reads viewList, xF reads
        /// TableList, and SchemaTable reads the List&lt;TableInfo&gt; cached in ResultCache under
        /// the grandparent's text.
        /// </summary>
        private void LoadNodeColumns(TreeNode node)
        {
            if (!IsPlaceholderNode(node)) return;

            // The position is used directly with ElementAt. An index past the end of the chosen
            // list throws ArgumentOutOfRangeException.
            var parentIndex = node.Parent.Index;
            var index = parentIndex;

            if (node.Parent.Tag.Equals(NodeKind.xa))
            {
                // In the list-backed branches, ResolveTable runs against the plugin before
                // LoadColumns. The SchemaTable branch calls LoadColumns without that step.
                EnsureConnection().ResolveTable(tableList.ElementAt(index), connectionParams.Plugin);
                var columns = tableList.ElementAt(index).LoadColumns(EnsureConnection());
                AddColumnNodes(tableList.ElementAt(index), columns, node);
            }

            if (node.Parent.Tag.Equals(NodeKind.xd))
            {
                EnsureConnection().ResolveTable(viewList.ElementAt(index), connectionParams.Plugin);
                var columns = viewList.ElementAt(index).LoadColumns(EnsureConnection());
                AddColumnNodes(viewList.ElementAt(index), columns, node);
            }

            if (node.Parent.Tag.Equals(NodeKind.xF))
            {
                EnsureConnection().ResolveTable(TableList.ElementAt(index), connectionParams.Plugin);
                var columns = TableList.ElementAt(index).LoadColumns(EnsureConnection());
                AddColumnNodes(TableList.ElementAt(index), columns, node);
            }

            if (node.Parent.Tag.Equals(NodeKind.SchemaTable))
            {
                var schemaName = node.Parent.Parent.Text;
                // If the cached value is null or is not a List<TableInfo>, the node is left as it
                // is.
                var schemaTables = ResultCache[schemaName] as List<TableInfo>;
                if (schemaTables != null)
                {
                    var table = schemaTables[node.Parent.Index];
                    var columns = table.LoadColumns(EnsureConnection());
                    AddColumnNodes(table, columns, node);
                }
            }
        }

        /// <summary>
        /// Follows the same parent-Tag and parent-Index lookup as LoadNodeColumns, but for indexes
        /// and with no branch for views. It has no placeholder check of its own: EnsureIndexes runs
        /// first, and the placeholder check happens only inside the DBIndex overload of
        /// AddColumnNodes.
        /// </summary>
        private void LoadNodeIndexes(TreeNode node)
        {
            var parentIndex = node.Parent.Index;
            var index = parentIndex;

            if (node.Parent.Tag.Equals(NodeKind.xa))
            {
                var indexes = tableList.ElementAt(index).EnsureIndexes(EnsureConnection());
                AddColumnNodes(tableList.ElementAt(index), indexes, node);
            }

            if (node.Parent.Tag.Equals(NodeKind.xF))
            {
                var indexes = TableList.ElementAt(index).EnsureIndexes(EnsureConnection());
                AddColumnNodes(TableList.ElementAt(index), indexes, node);
            }

            if (node.Parent.Tag.Equals(NodeKind.SchemaTable))
            {
                var schemaName = node.Parent.Parent.Text;
                var schemaTables = ResultCache[schemaName] as List<TableInfo>;
                if (schemaTables != null)
                {
                    var table = schemaTables[node.Parent.Index];
                    var indexes = table.EnsureIndexes(EnsureConnection());
                    AddColumnNodes(table, indexes, node);
                }
            }
        }

        /// <summary>
        /// Rebuilds the children of TablesNode from ConstraintList, which is filled from
        /// FindProcedures on first use. Each entry becomes a node tagged NodeKind.Procedure with
        /// one child beneath it. Runs only while TablesNode is still a placeholder.
        /// </summary>
        private void RefreshObjectTree()
        {
            if (!IsPlaceholderNode(TablesNode)) return; 
            // The busy state is cleared again on both of the normal exits below.
            Logger.SetBusy(this, true);

            if (ConstraintList == null) ConstraintList = EnsureConnection().FindProcedures(null, null, this);

            // A null or empty result leaves TablesNode with no children, so the placeholder is
            // removed either way.
            if (ConstraintList == null || ConstraintList.Count == 0)
            {
                TablesNode.Nodes.Clear();
                Logger.SetBusy(this, false);
                return;
            }

            TablesNode.Nodes.Clear();
            foreach (var procedure in ConstraintList)
            {
                TreeNode procedureNode = new TreeNode(procedure.GetQualifiedName(LazyStringTable.GetEmptyText()))
                {
                    SelectedImageIndex = 63, 
                    ImageIndex = 63, 
                    Tag = NodeKind.Procedure
                };
                TablesNode.Nodes.Add(procedureNode);
                // Each procedure node gets one child of kind ProcedureText beneath it.
                TreeNode scriptNode = new TreeNode(Strings.ProcedureScript)
                {
                    SelectedImageIndex = 66,
                    ImageIndex = 66,
                    Tag = NodeKind.ProcedureText
                };
                procedureNode.Nodes.Add(scriptNode);
            }
            Logger.SetBusy(this, false);
        }

        /// <summary>
        /// Replaces the children of parentNode with one NodeKind.Column node per column, in list
        /// order. A null column list is logged with the table's quoted name, and the existing
        /// children are left in place.
        /// </summary>
        private void AddColumnNodes(TableInfo table, List<DBColumn> columns, TreeNode parentNode)
        {
            if (!IsPlaceholderNode(parentNode)) return; 
            if (columns == null)
            {
                Logger.Log(Logger.LogLevel.Error2, LazyStringTable.GetColumnLoadErrorPrefix() + table.QuoteQualifiedName(LazyStringTable.GetEmptyText()) + LazyStringTable.GetLoadErrorSuffix());
            }
            else
            {
                // Children are cleared only once a list is in hand, so a failed load never leaves
                // the node empty.
                parentNode.Nodes.Clear();
                for (int i = 0; i < columns.Count; i++)
                {
                    TreeNode columnNode = new TreeNode(columns.ElementAt(i).ColumnName)
                    {
                        SelectedImageIndex = 4, 
                        ImageIndex = 4, 
                        Tag = NodeKind.Column
                    };
                    parentNode.Nodes.Add(columnNode);
                }
            }
        }

        /// <summary>
        /// Overload for DBIndex lists, which LoadNodeIndexes reaches by argument type. It behaves
        /// like the column version but names the nodes after index names and tags them
        /// NodeKind.Index.
        /// </summary>
        private void AddColumnNodes(TableInfo table, List<DBIndex> indexes, TreeNode parentNode)
        {
            if (!IsPlaceholderNode(parentNode)) return; 
            if (indexes == null)
            {
                Logger.Log(Logger.LogLevel.Error2, LazyStringTable.GetIndexLoadErrorPrefix() + table.QuoteQualifiedName(LazyStringTable.GetEmptyText()) + LazyStringTable.GetLoadErrorSuffix());
            }
            else
            {
                parentNode.Nodes.Clear();
                for (int i = 0; i < indexes.Count; i++)
                {
                    TreeNode indexNode = new TreeNode(indexes.ElementAt(i).Name)
                    {
                        SelectedImageIndex = 4,
                        ImageIndex = 4,
                        Tag = NodeKind.Index
                    };
                    parentNode.Nodes.Add(indexNode);
                }
            }
        }

        /// <summary>
        /// Clears the placeholder before any other check. When there is no plugin, the trigger
        /// template is disabled, or no triggers come back, the node ends with no children. The
        /// trigger list always comes from tableList at the parent's position, whatever the parent's
        /// kind.
        /// </summary>
        private void LoadTriggerNodes(TreeNode node)
        {
            if (!IsPlaceholderNode(node)) return; 
            node.Nodes.Clear();
            int tableIndex = node.Parent.Index;
            if (connectionParams.Plugin == null || connectionParams.Plugin.TriggerTemplate.IsEnabled == false)
            {
                return;
            }

            // Triggers are loaded through GetActiveConnection, whereas the column and index
            // loaders use EnsureConnection.
            var triggers = tableList[tableIndex].LoadTriggers(GetActiveConnection(), connectionParams.Plugin);
            if (triggers == null || triggers.Count == 0)
            {
                return;
            }

            foreach (var trigger in triggers)
            {
                TreeNode triggerNode = new TreeNode(trigger.GetNameWithType())
                {
                    SelectedImageIndex = 202,
                    ImageIndex = 202,
                    Tag = NodeKind.Trigger
                };
                node.Nodes.Add(triggerNode);
            }
        }

        /// <summary>
        /// Runs for every menu that uses this handler. First, the commit item is enabled only while
        /// CurrentFileTitle is non-empty. The remaining work applies only to menus whose Tag is a
        /// FilterableDataGrid.
        /// </summary>
        private void OnContextMenuOpening(object sender, CancelEventArgs e)
        {
            if (ToolbarCommitItem != null)
            {
                ToolbarCommitItem.Enabled = !string.IsNullOrEmpty(CurrentFileTitle);
            }
            
            var menu = sender as ContextMenuStrip;
            var grid = menu?.Tag as FilterableDataGrid;
            if (grid == null) return;

            for (var i = 0; i < menu.Items.Count; i++)
            {
                var item = menu.Items[i];
                // Items are matched by display text, ignoring case, so only the DisplayAllColumns
                // item is affected. It is enabled while the grid has hidden columns, and changing
                // that resource string breaks the match.
                if (item.Text.Equals(Strings.DisplayAllColumns, StringComparison.OrdinalIgnoreCase))
                {
                    item.Enabled = grid.HasHiddenColumns();
                }
            }
        }

        /// <summary>
        /// Opens the action dialog with DialogAction.Default as the requested action.
        /// </summary>
        public void ExecuteDefaultAction()
        {
            this.ShowActionDialog(DialogAction.Default);
        }

        /// <summary>
        /// Shows the print wizard and acts on the action it returns. PrintResults prints the active
        /// grid, PrintQuery prints the editor text and ViewResults opens a result viewer; any other
        /// result does nothing. The selected tab name is passed only when a grid is active.
        /// </summary>
        private void ShowActionDialog(DialogAction action)
        {
            if (!MainForm.GetInstance().CheckStandardEdition()) return;

            var grid = GetActiveGrid();
            using (var wizard = new PrintWizardForm())
            {
                string tabName = null;
                if (grid != null)
                {
                    tabName = GetSelectedTabName();
                }
                var result = wizard.ShowPrintWizard(this, tabName, action, tableList, viewList, ConstraintList);
                if (result == DialogAction.PrintResults)
                {
                    // Printing results needs a grid; without one the wizard's choice is dropped
                    // without notice.
                    if (grid == null) return;

                    ExportOptions reportData = wizard.GetOutputSettings();
                    reportData.Owner = this;
                    // The width array has one slot per grid column and is filled from the
                    // on-screen widths in the loop below.
                    reportData.ColumnWidths = new int[grid.ColumnCount];
                    reportData.DataSource = grid.GetDataSource();
                    reportData.Title = String.IsNullOrEmpty(reportData.Title) ? LazyStringTable.GetEmptyText() : grid.GetScriptText();
                    for (int i = 0; i < grid.ColumnCount; i++)
                    {
                        reportData.ColumnWidths[i] = grid.Columns[i].Width;
                    }
                    ReportPrinter printer = new ReportPrinter();
                    printer.PrintReport(this, reportData, wizard.IsPreviewChecked());
                }
                else
                {
                    if (result == DialogAction.PrintQuery)
                    {
                        // The editor printer either shows a preview or prints directly, depending
                        // on the wizard's preview check box. Print is called with true.
                        DocumentPrinter printer = new DocumentPrinter(this.sqlEditor);
                        if (wizard.IsPreviewChecked())
                        {
                            printer.ShowPreview(this);
                        }
                        else
                        {
                            printer.Print(true);
                        }
                    }
                    else
                    {
                        if (result == DialogAction.ViewResults)
                        {
                            // The options carry the live connection, the plugin and this form as
                            // CatalogSource, which the form can serve as an ICatalogDataSource.
                            PrintOptions options = wizard.BuildPrintOptions();
                            options.Connection = GetActiveConnection();
                            options.Owner = this;
                            options.Plugin = connectionParams.Plugin;
                            options.CatalogSource = this;

                            this.ShowResultViewer(wizard.IsPreviewChecked(), options);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a new viewer on each call and passes it the preview flag and options unchanged.
        /// </summary>
        private void ShowResultViewer(bool preview, PrintOptions options)
        {
            ResultViewer viewer = new ResultViewer();
            viewer.ShowViewer(preview, options);
        }

        /// <summary>
        /// Opens the same wizard with PrintResults as the requested action.
        /// </summary>
        private void OnExportRequested(object sender, EventArgs e)
        {
            this.ShowActionDialog(DialogAction.PrintResults);
        }

        /// <summary>
        /// Classifies one statement's outcome from GetStatusCode and picks a history kind. Status 0
        /// reads a row count, status -1 is a preparation failure with zero rows, and any other
        /// status is treated as a result and routed by ResultTarget and DefaultResultTarget.
        /// History is written only when logHistory is true and statementNumber is 1.
        /// </summary>
        private void ExecuteStatement(bool logHistory, int statementNumber, QueryBundle bundle)
        {
            // The same new object is passed to GetStatusCode and GetRowCount and supplies
            // DisplayName for the error messages.
            ColumnStatusBase statement = new ObjectNameFilter();
            var status = EnsureConnection().GetStatusCode(statement);
            long rows;
            HistoryEntry.EntryKind kind;
            if (status == 0)
            {
                rows = EnsureConnection().GetRowCount(statement);
                // The header for statementNumber is inserted before any outcome text for this
                // statement.
                InsertQueryHeader(statementNumber);

                // A count of -2 is logged as failed. A count of 5 gives Updated and "5" followed
                // by the rows-affected suffix. A count of -1, or any other negative value, gives
                // Executed and the command-completed text.
                if (rows == -2L)
                {
                    kind = HistoryEntry.EntryKind.Failed;
                    Logger.Log(Logger.LogLevel.Error2, LazyStringTable.GetExecuteErrorPrefix() + statement.DisplayName);
                }
                else
                {
                    if (rows >= 0L)
                    {
                        kind = HistoryEntry.EntryKind.Updated;
                        AppendOutputSafe(rows.ToString() + LazyStringTable.GetRowsAffectedSuffix());
                    }
                    else
                    {
                        kind = HistoryEntry.EntryKind.Executed;
                        AppendOutputSafe(LazyStringTable.GetCommandCompletedText());
                    }
                }
            }
            else if (status == -1)
            {
                kind = HistoryEntry.EntryKind.Failed;
                rows = 0L;
                Logger.Log(Logger.LogLevel.Error2, LazyStringTable.GetPrepareErrorPrefix() + statement.DisplayName);
            }
            else
            {
                // Routing: ResultTarget Left with default Bottom, or default Left, runs
                // ExecuteQuery with true. ResultTarget Top with default Bottom, or default Top,
                // writes text through WriteResultText. ResultTarget Right runs ExecuteQuery with
                // false. Otherwise nothing is fetched and rows is 0. A default of Left or Top
                // therefore wins over ResultTarget.
                if ((ResultTarget == ExecutionMode.Left && DefaultResultTarget == ExecutionMode.Bottom) || DefaultResultTarget == ExecutionMode.Left)
                {
                    rows = this.ExecuteQuery(status, true, bundle);
                }
                else if ((ResultTarget == ExecutionMode.Top && DefaultResultTarget == ExecutionMode.Bottom) || DefaultResultTarget == ExecutionMode.Top)
                {
                    rows = this.WriteResultText(status, statementNumber);
                }
                else if (ResultTarget == ExecutionMode.Right)
                {
                    rows = this.ExecuteQuery(status, false, bundle);
                }
                else
                {
                    rows = 0L;
                }

                kind = HistoryEntry.EntryKind.Query;
            }

            if (logHistory)
            {
                if (statementNumber == 1)
                {
                    this.LogQueryExecution(rows, kind);
                }
            }
        }

        /// <summary>
        /// Counts one finished bundle. Execution ends once PendingCount reaches queryBundles.Count;
        /// otherwise bundles are refreshed and the next query starts. For example, with 3 bundles
        /// and PendingCount starting at 0, the third call raises it to 3 and ends execution.
        /// </summary>
        private void AdvanceToNextStatement()
        {
            PendingCount++;
            if (PendingCount >= queryBundles.Count)
            {
                EndExecution();
            }
            else
            {
                RefreshBundles();
                RunNextQuery();
            }
        }

        /// <summary>
        /// When called off the UI thread, ShowFetchingMessage is run there with a blocking Invoke.
        /// </summary>
        public void ShowFetchingMessageSafe()
        {
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(ShowFetchingMessage));
            }
            else
            {
                ShowFetchingMessage();
            }
        }

        /// <summary>
        /// Shows the catalog-fetch wait message, makes this form the ParentControl of
        /// connectionParams and starts BlinkTimer.
        /// </summary>
        private void ShowFetchingMessage()
        {
            StatusWindow.GetInstance().ShowMessage(Strings.FetchingCatalogWait, this);
            connectionParams.ParentControl = this;
            BlinkTimer.Enabled = true;
        }

        /// <summary>
        /// Counts columns that are part of the primary key or are matched against pkFields by
        /// BuildScriptText. When pkFields is empty or no column counts, the user picks key columns
        /// in a checked list. Each picked DBColumn becomes a PkField numbered from 1 in pick order
        /// and is appended to pkFields. Returns true only when the picker returns null; every other
        /// path returns false.
        /// </summary>
        private bool EnsurePrimaryKey(TableInfo table, List<DBColumn> columns, List<PkField> pkFields)
        {
            var pkColumnCount = 0;

            foreach (var column in columns)
            {
                if (column.IsPartOfPk() || this.BuildScriptText(pkFields, column.ColumnName))
                {
                    pkColumnCount++;
                }
            }

            if (pkFields.Count == 0 || pkColumnCount == 0)
            {
                var message = Strings.NoPrimaryKeysAreDefinedPleaseSelectTheColumnThatRe;
                var title = Strings.SelectAPrimaryKey;
                CheckedListDialog dialog = new CheckedListDialog();
                // Columns are cast to object for the picker, and returned items that are not
                // DBColumn are skipped without using up a sequence number.
                var selectedItems = dialog.ShowItemPicker(this, columns.Cast<object>().ToList(), message, title);
                if (selectedItems == null) return true;
                var sequence = 1;
                var added = false;
                foreach (var item in selectedItems)
                {
                    var pkColumn = item as DBColumn;
                    if (pkColumn != null)
                    {
                        pkFields.Add(pkColumn.CreateADummyPkField(sequence++));
                        added = true;
                    }
                }

                if (added)
                {
                    // The table is saved to the catalog cache only when at least one key field was
                    // added and a cache exists.
                    if (EnsureConnection().GetCatalogCache() != null)
                    {
                        EnsureConnection().GetCatalogCache().SaveTable(table);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Aligns the connection's plugin with the backend name reported by the live database. A
        /// non-default plugin whose name differs from that backend is dropped, but only when the
        /// registry has a plugin for the backend. Then, if no plugin or the default one is set and
        /// the registry has a match, the user is asked. On yes, the plugin is stored on
        /// connectionParams and saved in settings under the DSN or friendly name.
        /// </summary>
        private void UpdatePluginForConnection()
        {
            if (isConnected && Database != null && connectionParams != null)
            {
                // When prompts are not allowed, the method stops before changing anything,
                // including the mismatch reset below.
                if (!Logger.IsPromptAllowed())
                {
                    return;
                }

                var backendName = Database.GetConnectionInfo().BackendRdbmsName;
                if (connectionParams.Plugin != null && !connectionParams.Plugin.IsDefault() && PluginRegistry.GetInstance().FindByBackend(backendName) != null)
                {
                    // The name comparison uses String.Equals, which is ordinal and case-sensitive.
                    if (!connectionParams.Plugin.GetName().Equals(backendName))
                    {
                        connectionParams.Plugin = null;
                    }
                }
                if (connectionParams.Plugin == null || connectionParams.Plugin.IsDefault())
                {
                    var plugin = PluginRegistry.GetInstance().FindByBackend(backendName);
                    if (plugin != null)
                    {
                        if (Logger.Confirm(String.Format(Strings.PluginAvailable, backendName), LazyStringTable.GetPluginPromptTitle()))
                        {
                            connectionParams.Plugin = plugin;
                            AppSettings.GetInstance().SetPlugin(connectionParams.GetDsnOrFriendlyName(), plugin.GetKey());
                            AppSettings.GetInstance().Save();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles a script's completion status. A status of 1 or lower runs statements in a loop.
        /// Status 2 records a failure and prints errorText. Status 100 closes the cursor, ends
        /// execution and reconnects on the UI thread. Apart from the early returns, every path
        /// closes the cursor and advances to the next bundle.
        /// </summary>
        public void RunScript(int status, string errorText, string message)
        {
            IsReloading = false;

            // Session logging needs both the setting and Logger.IsFeatureEnabled. It writes a
            // timestamped header and then the script text without its parameters.
            if (AppSettings.GetInstance().GetLogOptions().IsSessionLogEnabled() && Logger.IsFeatureEnabled())
            {
                LogFileManager.GetInstance().WriteToDefault(connectionParams.GetDsnOrFriendlyName(), Logger.NewLine + Logger.NewLine + Logger.GetTimestamp() + LazyStringTable.GetLogSeparator() + Strings.ExecutingFollowingScript + Logger.NewLine, false);
                LogFileManager.GetInstance().WriteToDefault(connectionParams.GetDsnOrFriendlyName(), EnsureConnection().CreateQueryBundle().ScriptWithoutParams + Logger.NewLine, false);
            }
            RefreshBundles();
            // IsTransactionOpen is checked here and after each statement. When it is true, the
            // output gets the terminated-by-user text and the run stops.
            if (IsTransactionOpen)
            {
                AppendOutputSafe(Strings.QueryTerminatedByUser);
                EnsureConnection().CloseCursor();
                this.EndExecution();
                return;
            }
            // The incoming message is shown only when status is exactly 1.
            if (!string.IsNullOrEmpty(message) && status == 1)
            {
                AppendOutputSafe(message);
            }
            var statementNumber = 1;
            if (status <= 1)
            {
                while (true)
                {
                    // statementNumber starts at 1 and increases after each call, so only the first
                    // statement of this script reaches history through ExecuteStatement.
                    ExecuteStatement(true, statementNumber++, EnsureConnection().CreateQueryBundle());
                    if (IsTransactionOpen)
                    {
                        AppendOutputSafe(Strings.QueryTerminatedByUser);
                        break;
                    }
                    string resultError;
                    // The result message is shown only when resultStatus is 1, and a false hasMore
                    // ends the loop after that.
                    var hasMore = EnsureConnection().TryGetConnectionParts(out var resultStatus, out resultError, out string resultMessage);
                    if (resultStatus == 1)
                    {
                        AppendOutputSafe(resultMessage);
                    }

                    if (!hasMore)
                    {
                        break;
                    }
                }
            }
            else if (status == 2)
            {
                LogQueryExecution(-1L, HistoryEntry.EntryKind.Failed);
                // The header uses statementNumber 1 because no statement loop ran.
                InsertQueryHeader(statementNumber);
                AppendOutputSafe(errorText);
            }
            else if (status == 100)
            {
                EnsureConnection().CloseCursor();
                EndExecution();
                // The status message appears and a 500 ms pause runs on the calling thread before
                // OnReconnectFailed runs on the UI thread.
                StatusWindow.GetInstance().ShowMessage(Strings.ReestablishingDbConnection, null);
                Thread.Sleep(500);
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(OnReconnectFailed));
                }
                else
                {
                    OnReconnectFailed();
                }
                return;
            }
            EnsureConnection().CloseCursor();
            // The worker thread is recognised only by its Name matching GetWorkerThreadName. Any
            // other thread, named or not, queues AdvanceToNextStatement with BeginInvoke, which
            // returns without waiting.
            if (Thread.CurrentThread.Name != null && Thread.CurrentThread.Name.Equals(LazyStringTable.GetWorkerThreadName()))
            {
                AdvanceToNextStatement();
            }
            else
            {
                BeginInvoke(new Action(AdvanceToNextStatement));
            }
        }

        /// <summary>
        /// Runs FinishExecution on the UI thread, blocking a worker caller until it completes.
        /// DefaultResultTarget is then reset to Bottom on the calling thread, so a one-off routing
        /// default lasts only one run.
        /// </summary>
        private void EndExecution()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(FinishExecution));
            }
            else
            {
                FinishExecution();
            }
            DefaultResultTarget = ExecutionMode.Bottom;
        }

        /// <summary>
        /// Undoes the toolbar state that BeginExecution sets, reports the elapsed time, exports
        /// grids whose script carries export markers, and finishes with schema notices, grid hooks
        /// and an optional reconnect. Because BeginExecution disables ToolbarRecentButton, the
        /// early return makes a second call after completion do nothing.
        /// </summary>
        private void FinishExecution()
        {
            // Compiled only because DEBUG is defined at the top of this file. It asserts that the
            // method runs on the UI thread.
            Debug.Assert(!IsOffUiThread(), LazyStringTable.GetUiThreadAssertMessage());
            if (ToolbarRecentButton.Enabled) return;

            RefreshBundles();
            RefreshTimer.Enabled = false;
            ToolbarRecentButton.Enabled = true;
            ToolbarBackButton.Enabled = false;
            QuerySetCombo.Enabled = true;
            ToolbarForwardButton.Enabled = true;
            MainForm.GetInstance().HideQueryPopup();
            // Elapsed time is measured from the ExecutionStart value stamped by BeginExecution and
            // formatted with GetElapsedTimeFormat.
            var elapsed = DateTime.Now - ExecutionStart;
            QuerySetStore.SetMessage(String.Format(Strings.ExecutionTime, elapsed.ToString(LazyStringTable.GetElapsedTimeFormat())));
            sqlEditor.Focus();
            // When bit 2 of the layout flags is clear and there is no layout file, the results tab
            // is selected. A similar test repeats after the exports.
            if ((AppSettings.GetInstance().GetLayoutFlags() & 2) != 2)
            {
                if (!HasLayoutFile)
                {
                    SelectTabByName(LazyStringTable.GetResultsTabName());
                }
            }

            // IsSilentMode suppresses the background save and is reset to false here, so it
            // affects only this one run.
            if (IsSilentMode == false && Logger.IsFeatureEnabled())
            {
                EditorBridge?.SaveInBackground(connectionParams.GetDsnOrFriendlyName());
            }
            IsSilentMode = false;

            if (ObjectList != null)
            {
                // For each grid and result pair, marker values read from the bundle's script give
                // the output file for each format. An empty value skips that format, so a script
                // with only the CSV marker exports only a CSV file.
                foreach (var pair in ObjectList)
                {
                    var csvFile = ConfigParser.GetMarkerValue(LazyStringTable.GetCsvExportMarker(), pair.Second.GetQueryBundle().ScriptWithoutParams);
                    var htmlFile = ConfigParser.GetMarkerValue(LazyStringTable.GetHtmlExportMarker(), pair.Second.GetQueryBundle().ScriptWithoutParams);
                    var xmlFile = ConfigParser.GetMarkerValue(LazyStringTable.GetXmlExportMarker(), pair.Second.GetQueryBundle().ScriptWithoutParams);
                    var textFile = ConfigParser.GetMarkerValue(LazyStringTable.GetTextExportMarker(), pair.Second.GetQueryBundle().ScriptWithoutParams);
                    if (!String.IsNullOrEmpty(csvFile))
                    {
                        // Existing CSV, HTML and XML targets are deleted before export. The text
                        // target is not deleted. A failure to delete or export is logged, and the
                        // other formats and results still run.
                        try
                        {
                            if (File.Exists(csvFile))
                            {
                                File.Delete(csvFile);
                            }
                            pair.First.ExportData(FilterableDataGrid.CopyMode.Csv, csvFile, false);
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(Logger.LogLevel.Error2, LazyStringTable.GetCsvExportErrorPrefix() + ex.Message);
                        }
                    }

                    if (!String.IsNullOrEmpty(htmlFile))
                    {
                        try
                        {
                            if (File.Exists(htmlFile))
                            {
                                File.Delete(htmlFile);
                            }
                            pair.First.ExportData(FilterableDataGrid.CopyMode.Html, htmlFile, false);
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(Logger.LogLevel.Error2, LazyStringTable.GetHtmlExportErrorPrefix() + ex.Message);
                        }
                    }

                    if (!String.IsNullOrEmpty(xmlFile))
                    {
                        try
                        {
                            if (File.Exists(xmlFile))
                            {
                                File.Delete(xmlFile);
                            }
                            pair.First.ExportData(FilterableDataGrid.CopyMode.Xml, xmlFile, false);
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(Logger.LogLevel.Error2, LazyStringTable.GetXmlExportErrorPrefix() + ex.Message);
                        }
                    }

                    if (!String.IsNullOrEmpty(textFile))
                    {
                        try
                        {
                            pair.First.ExportData(FilterableDataGrid.CopyMode.TabDelimited, textFile, false);
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(Logger.LogLevel.Error2, LazyStringTable.GetTextExportErrorPrefix() + ex.Message);
                        }
                    }
                }
            }

            // The flags are read again. This time the tab handling also requires StatsTab to
            // exist, and the editor is focused when a layout file exists.
            var layoutFlags = AppSettings.GetInstance().GetLayoutFlags();
            if ((layoutFlags & 2) != 2)
            {
                if (StatsTab != null)
                {
                    if (HasLayoutFile)
                    {
                        sqlEditor.Focus();
                    }
                    else
                    {
                        SelectTabByName(LazyStringTable.GetResultsTabName());
                    }
                }
            }

            Logger.SetBusy(this, false);

            if (AppSettings.GetInstance().GetLogOptions().IsSessionLogEnabled() && Logger.IsFeatureEnabled())
                LogFileManager.GetInstance().FlushWriter(connectionParams.GetDsnOrFriendlyName(), false);

            // ResetFilterBox is called as an event handler with a null sender and null arguments.
            ResetFilterBox(null, null);

            // Schema notices, grid hooks, LastSaveTime and auto-reconnect are all skipped while
            // IsTransactionOpen is true.
            if(IsTransactionOpen)
            {
                return;
            }

            // Plugins whose name starts with the schema-plugin prefix, ignoring case, use a
            // SchemaInspector kept in Driver. ExecuteSchemaFix runs only when Driver is first
            // created, while ReadResultText runs on every completion.
            if (connectionParams.Plugin != null && connectionParams.Plugin.GetName().StartsWith(LazyStringTable.GetSchemaPluginPrefix(), StringComparison.OrdinalIgnoreCase))
            {
                if (Driver == null)
                {
                    Driver = new SchemaInspector();
                    Driver.ExecuteSchemaFix(EnsureConnection());
                }
                var schemaText = Driver.ReadResultText(EnsureConnection());
                if (!string.IsNullOrEmpty(schemaText))
                {
                    this.AppendOutputSafe(Logger.NewLine + LazyStringTable.GetSchemaNoticeHeader() + Logger.NewLine + LazyStringTable.GetSchemaNoticeDetail() + Logger.NewLine + schemaText + Logger.NewLine);
                }
            }

            // HookGridEvents runs on a new unnamed thread that is started and not waited for.
            new Thread(HookGridEvents).Start(); 
            LastSaveTime = DateTime.Now;

            // With AutoReconnectAfterQuery set, the session is restored without closing a stale
            // session.
            if (WinSqlPref.GetInstance().AutoReconnectAfterQuery)
            {
                Logger.Log(Logger.LogLevel.Info2, LazyStringTable.GetAutoReconnectMessage());
                this.RestoreSessionState(false);
            }
        }

        /// <summary>
        /// Updates the caret position display and highlights braces for the sender.
        /// </summary>
        private void OnShowActionsClicked(object sender, EventArgs e)
        {
            ShowCaretPosition();
            HighlightBraces(sender);
        }

        /// <summary>
        /// Puts the toolbar in its running state, the mirror of FinishExecution, stamps
        /// ExecutionStart and marks the form busy.
        /// </summary>
        private void BeginExecution()
        {
            ToolbarRecentButton.Enabled = false;
            ToolbarBackButton.Enabled = true;
            QuerySetCombo.Enabled = false;
            ToolbarForwardButton.Enabled = false;
            ExecutionStart = DateTime.Now;
            MainForm.GetInstance().ShowQueryPopup(this);
            Logger.SetBusy(this, true);
            // RefreshTimer is created once, with a 500 ms interval and OnFetchCompleted attached.
            // The null check keeps this method from attaching the handler twice; later runs only
            // re-enable the timer.
            if (RefreshTimer == null)
            {
                RefreshTimer = new System.Windows.Forms.Timer
                {
                    Interval = 500
                };

                RefreshTimer.Tick += OnFetchCompleted;
            }
            RefreshTimer.Enabled = true;
        }

        /// <summary>
        /// Fills NotesTextBox and ParamTextBox from two ExportTo calls, the first with true and the
        /// second with false. A status of 0 puts the empty-text value in the box; any other status
        /// shows the returned text. The tab shown then depends on whether ParamTextBox has text.
        /// </summary>
        private void ShowNodeDdl(TreeNode node)
        {
            if (!Logger.IsFeatureEnabled())
            {
                return;
            }

            // Stops when the node does not yield schema, object and catalog names.
            if (!TryGetNodeNames(node, out var schemaName, out var objectName, out var catalogName))
            {
                return;
            }

            var notesStatus = DefaultSchema.ExportTo(true, connectionParams.GetDsnOrFriendlyName(), this.GetActiveConnection(), catalogName, schemaName, objectName, out var notes);
            var paramStatus = DefaultSchema.ExportTo(false, connectionParams.GetDsnOrFriendlyName(), this.GetActiveConnection(), catalogName, schemaName, objectName, out var paramText);
            NotesTextBox.Text = notesStatus == 0 ? LazyStringTable.GetEmptyText() : notes;
            ParamTextBox.Text = paramStatus == 0 ? LazyStringTable.GetEmptyText() : paramText;
            // Modified is reset after loading, so both boxes start out unmodified.
            NotesTextBox.Modified = false;
            ParamTextBox.Modified = false;
            MainTabs.SelectedTab = ParamTextBox.Text.Length > 0 ? DiagramTab : QueryTab;
        }

        /// <summary>
        /// Clears Database, optionally closes a stale session recorded in the app-data session
        /// file, then calls GetActiveConnection. With closeStaleSession true, the file must exist,
        /// be readable and parse as an integer; that id goes to FileHelper.CloseById, with a status
        /// message shown before and cleared after. Any exception is logged, and the connection step
        /// still runs.
        /// </summary>
        public void RestoreSessionState(bool closeStaleSession)
        {
            Database = null;

            Logger.SetBusy(this, true);
            if (closeStaleSession)
            {
                try
                {
                    string sessionFile = Path.Combine(FileHelper.GetAppDataFolder(), LazyStringTable.GetSessionFileName());
                    bool exists = File.Exists(sessionFile);
                    if (exists)
                    {
                        string content;
                        if(FileHelper.TryReadText(sessionFile, out content, -1))
                        {
                            if(int.TryParse(content, out var sessionId))
                            {
                                StatusWindow.GetInstance().ShowMessage(LazyStringTable.GetClosingMessagePrefix() + sessionId.ToString() + LazyStringTable.GetClosingMessageSuffix(), null);
                                FileHelper.CloseById(sessionId);
                                StatusWindow.GetInstance().ShowMessage(LazyStringTable.GetEmptyText(), null);
                            }
                        }
                    }    
                }
                catch (Exception ex)
                {
                    Logger.Log(Logger.LogLevel.Error2, LazyStringTable.GetRestoreErrorPrefix() + ex.Message);
                }
            }
            // The return value is ignored. OnReconnectFailed reads Database right after this call
            // to decide whether to rerun the query.
            GetActiveConnection();
            Logger.SetBusy(this, false);
        }

        /// <summary>
        /// After a 100 ms pause, and unless IsCleanUpPending is set, recreates the editor and lays
        /// out the panels again. The text is assigned only if a new editor exists afterwards.
        /// Exceptions are logged, not thrown, and this assignment is not wrapped in
        /// suppressTextChanged.
        /// </summary>
        private void ReloadEditorText(string text)
        {
            try
            {
                Thread.Sleep(100);
                if (IsCleanUpPending) return;
                sqlEditor = null;
                CreateSqlEditor();
                LayoutPanels(AppSettings.GetInstance().GetLayoutFlags());
                if (sqlEditor != null)
                {
                    sqlEditor.Text = text;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(Logger.LogLevel.Error2, LazyStringTable.GetReloadErrorPrefix() + ex.Message);
            }
        }

        /// <summary>
        /// Waits 200 ms on the calling thread before the reload. Together with the inner 100 ms
        /// pause, a caller waits at least 300 ms before the editor is rebuilt.
        /// </summary>
        private void ReloadEditorTextSafe(string text)
        {
            Thread.Sleep(200);
            if (this.InvokeRequired)
            {
                // The reload is marshalled onto the UI thread.
                this.Invoke(new MethodInvoker(() => ReloadEditorText(text)));
            }
            else
            {
                ReloadEditorText(text);
            }
        }

        /// <summary>
        /// Restores the session and, if Database is set afterwards, reruns the query with a null
        /// argument. In both cases the status window message is cleared.
        /// </summary>
        private void OnReconnectFailed()
        {
            RestoreSessionState(false);
            if (Database == null)
            {
                StatusWindow.GetInstance().ShowMessage(LazyStringTable.GetEmptyText(), null);
            }
            else
            {
                RunQuery((string)null);
                StatusWindow.GetInstance().ShowMessage(LazyStringTable.GetEmptyText(), null);
            }
        }

        /// <summary>
        /// Does nothing when not connected. Otherwise it builds the tree and filter lists on the
        /// calling thread, then starts a named thread that runs FetchCatalog with two filter
        /// values.
        /// </summary>
        private void FetchCatalogAsync()
        {
            if (!isConnected) return;
            BuildObjectTree();
            RefreshFilterLists();
            string first = null;
            // first is set only when a non-first font size entry is selected. An empty
            // line box leaves second null.
            if (FontSizeCombo.SelectedIndex > 0)
            {
                first = FontSizeCombo.Text;
            }
            string second = String.IsNullOrEmpty(ToolbarLineBox.Text) ? null : ToolbarLineBox.Text + LazyStringTable.GetSchemaSuffix();
            QuerySetStore.SetMessage(Strings.FetchCatalogAsynchronously);
            // IsClosing is reset before the fetch thread starts.
            IsClosing = false;

            // first and second are captured by the lambda, so UI changes after this point do not
            // affect the running fetch.
            Thread worker = new Thread(new ThreadStart(() => FetchCatalog(first, second)))
            {
                // The thread is named with GetCatalogThreadName, while RunScript compares thread
                // names against GetWorkerThreadName.
                Name = LazyStringTable.GetCatalogThreadName()
            };
            worker.Start();
        }
    }
}
