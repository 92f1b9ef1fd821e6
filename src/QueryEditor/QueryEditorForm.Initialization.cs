/*
 * Builds the query editor form's controls, menus and layout, and sends clipboard, comment-toggle
 * and result-grid actions to whichever pane has focus. InitializeComponents creates the object
 * tree, toolbars, comments panel and status bar, then calls ApplyLayout, which arranges them from
 * a bit mask read from settings and trimmed by feature checks. PopulateResultTab and AddResultTab
 * parse a result's script and look up a table only when the script names exactly one source.
 * PopulateResultTab and LoadTableResults then mark primary-key columns with flag 1 and foreign-key
 * columns with flag 2. ErrorCount is sampled before table loads and compared afterwards, so work
 * stops once a new error is recorded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Resources2;
using Data.Generation;
using App.Connections;
using App.DataBagWizard;
using App.Core;
using Controls;
using Dialogs2;
using App.History;
using Dialogs;
using WinSQL.Logic;
using WinSQL.Properties;
using DBColumn = WinSQL.Logic.DBColumn;

namespace QueryEditor
{
    public partial class QueryEditorForm : ExplorerBase, ICatalogDataSource, IConnectionAware, ObjectFilter, ICatalogEvents
    {
        /// <summary>
        /// Fills the connection toolbar button's drop-down from the connection's plugin. With no
        /// plugin, or a plugin with no ApplicationMenu entries, the button is hidden and no menu is
        /// built. Otherwise the menu holds two fixed items, plus two optional items that appear
        /// only when FindCallback returns a block. Any QueryMenu entries go into an extra submenu.
        /// </summary>
        private void BuildTasksMenu()
        {
            // With no connection the method leaves the button exactly as it was, neither hidden
            // nor given a menu.
            if (connectionParams == null)
            {
                return;
            }

            if (connectionParams.Plugin == null || connectionParams.Plugin.GetByType(ExportOptions.PluginType.ApplicationMenu).Count == 0)
            {
                ToolbarConnectionButton.Visible = false;
            }
            else
            {
                ContextMenuStrip cms = new ContextMenuStrip();
                ScheduleBlock intf = connectionParams.Plugin.FindCallback(LazyStringTable.ExplainPlanDisplay());
                if (intf != null)
                {
                    // The ScheduleBlock is stored in Tag so the shared OpenPluginAction handler
                    // can tell which plugin entry was clicked. The QueryBuilder item and every
                    // submenu entry below use the same pattern.
                    ToolbarRunItem = new ToolStripMenuItem(LazyStringTable.ExplainPlanDisplay());
                    ToolbarRunItem.Click += OpenPluginAction;
                    ToolbarRunItem.Tag = intf;
                    cms.Items.Add(ToolbarRunItem);
                }

                ToolbarStopItem = new ToolStripMenuItem(Strings.ShowCreateTableStatement);
                ToolbarStopItem.Click += OnExportScriptClick;
                cms.Items.Add(ToolbarStopItem);
                ToolbarSaveItem = new ToolStripMenuItem(Strings.GenerateTestData);
                ToolbarSaveItem.Click += OnShowPropertiesClick;
                cms.Items.Add(ToolbarSaveItem);
                // The intf variable is reused for the second lookup. A null result here leaves out
                // only this item.
                intf = connectionParams.Plugin.FindCallback(LazyStringTable.QueryBuilder());
                if (intf != null)
                {
                    ToolbarOpenItem = new ToolStripMenuItem(LazyStringTable.QueryBuilder());
                    ToolbarOpenItem.Click += OpenPluginAction;
                    ToolbarOpenItem.Tag = intf;
                    cms.Items.Add(ToolbarOpenItem);
                }

                // The submenu and the separator in front of it are added only when at least one
                // QueryMenu entry exists. An empty list leaves the menu without them.
                List<ScheduleBlock> items = connectionParams.Plugin.GetByType(ExportOptions.PluginType.QueryMenu);
                if (items.Count > 0)
                {
                    ToolStripMenuItem tsmi = new ToolStripMenuItem(Strings.AdditionalTasks);
                    cms.Items.Add(LazyStringTable.SeparatorText());
                    cms.Items.Add(tsmi);

                    ContextMenuStrip subMenu = new ContextMenuStrip();

                    foreach (ScheduleBlock item in items)
                    {
                        // A separator goes in before each entry whose IsEnabled is true. For
                        // entries A (enabled) and B (not enabled), the submenu reads: separator,
                        // A, B.
                        if (item.IsEnabled)
                        {
                            subMenu.Items.Add(LazyStringTable.SeparatorText());
                        }
                        ToolStripItem addIn = new ToolStripMenuItem(item.ScheduleName);
                        addIn.Click += OpenPluginAction;
                        addIn.Tag = item;
                        subMenu.Items.Add(addIn);
                    }
                    tsmi.DropDown = subMenu;
                }

                // UpdateMenuState runs each time the menu opens, so item state is set at open time
                // rather than while the menu is built here.
                cms.Opening += UpdateMenuState;
                ToolbarConnectionButton.DropDown = cms;
            }
        }

        /// <summary>
        /// Returns the schema text for the current table, view and constraint lists. When
        /// GetSelectedConnectionIndex returns less than 2 it returns the empty string instead; for
        /// example, 1 gives empty text and 2 asks the connection for the text.
        /// </summary>
        private string GetScriptText()
        {
            int selectedNodesCount = GetSelectedConnectionIndex();
            if (selectedNodesCount < 2)
            {
                return LazyStringTable.Empty();
            }
            return EnsureConnection().GetSchemaText(tableList, viewList, ConstraintList, false);
        }

        /// <summary>
        /// Runs SendSchemaToAssistant on a new thread, but only when the feature check passes and
        /// an active session exists. A new Thread is a foreground thread by default, so it can keep
        /// the process alive until it finishes.
        /// </summary>
        public void StartBackgroundWork()
        {
            if (!Logger.IsFeatureAvailable())
            {
                return;
            }

            if (ActiveSession == null)
            {
                return;
            }
            Thread t = new Thread(SendSchemaToAssistant);
            t.Start();
        }

        /// <summary>
        /// Makes sure DiagramName holds a path. An existing name is kept unless promptForFilename
        /// forces the save dialog. If the user cancels the dialog, the method returns false and
        /// DiagramName is left unchanged.
        /// </summary>
        private bool PromptForPath(bool promptForFilename = false)
        {
            if (string.IsNullOrEmpty(DiagramName) || promptForFilename)
            {
                string selectedFile = FileHelper.PromptSaveFile(LazyStringTable.PromptSaveTitle(), null, false, LazyStringTable.PromptSaveFilter(), null);
                if (selectedFile != null)
                {
                    DiagramName = selectedFile;
                    return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets up one result pair's grid (First), using the columns of its companion (Second) to
        /// flag key columns. The foreign-key resolver is attached in every case. Flagging happens
        /// only if the related-keys grid setting is on, the feature is available, the script parses
        /// to exactly one source table, and that table is found.
        /// </summary>
        private void PopulateResultTab(DataPair pair)
        {
            pair.First.SetForeignKeyResolver(this);
            if (!AppSettings.GetInstance().GetGridSettings().ShowRelatedKeys())
            {
                // With related keys turned off, sort clicks are disabled and the rest of the setup
                // is skipped.
                pair.First.SetSortClickEnabled(false);
                return;
            }

            if (!Logger.IsFeatureAvailable())
            {
                return;
            }
            string script = pair.First.GetScriptText();
            ScriptParser parser = new ScriptParser(script);
            List<ScriptParser.ParsedStatement> statements = parser.ParseSourceTables(true);
            // Zero source tables, or several (for example from a join), leave the grid without key
            // flags.
            if (statements.Count != 1)
            {
                return;
            }
            TableInfo table = FindObjectByName(statements[0].Name, true);
            if (table == null)
            {
                return;
            }
            EnsureConnection().ResolveTable(table, connectionParams.Plugin);
            ShowTableData(table);
            pair.First.CurrentTable = table;
            // ErrorCount is read before WaitForTableLoad. If the load adds an error, the count no
            // longer matches and the flags are not applied.
            int errorCount = ErrorCount;
            WaitForTableLoad(table);
            if (errorCount != ErrorCount)
            {
                return;
            }
            List<DBColumn> columns = table.FilterPrimaryKeyColumns(pair.Second.GetColumns(), false);
            foreach (DBColumn relCol in columns)
            {
                // ColumnNumber minus one is the grid index, so a key column numbered 1 flags index
                // 0. Flag 1 marks primary-key columns; flag 2 below marks foreign-key columns.
                pair.First.SetFlag(relCol.ColumnNumber - 1, 1);
            }
            List<DBColumn> refColumns = table.FilterForeignKeyColumns(pair.Second.GetColumns());
            foreach (DBColumn refdCol in refColumns)
            {
                pair.First.SetFlag(refdCol.ColumnNumber - 1, 2);
            }
            RefreshSafely(pair.First);
        }

        /// <summary>
        /// Sets up every result pair and attaches the double-click and mouse-up handlers. The loop
        /// stops at the first pair whose setup raises ErrorCount. That pair and all later pairs get
        /// no handlers, while pairs already processed keep theirs.
        /// </summary>
        public void HookGridEvents()
        {
            if (ObjectList == null)
            {
                return;
            }
            // The count is taken once before the loop, so any error recorded during any earlier
            // pair also ends the loop.
            int errorCount = ErrorCount;
            foreach (DataPair pair in ObjectList)
            {
                PopulateResultTab(pair);
                if (errorCount != ErrorCount)
                {
                    return;
                }
                pair.First.DoubleClick += HandleGridClick;
                pair.First.MouseUp += OnResultMouseDown;
            }
        }

        /// <summary>
        /// Shows the data of the table that owns the given tree node. It needs the full feature set
        /// and a working connection. The ancestor is searched using the NodeKind stored in the
        /// parent node's Tag. Any exception is shown to the user with its message and not rethrown.
        /// </summary>
        private void BrowseNode(TreeNode tn)
        {
            if (!Logger.IsFullFeatureAvailable())
            {
                ShowFeatureUnavailable(false);
                return;
            }
            try
            {
                // CurrentFileTitle is cleared before any check that can return, so it stays null
                // even if no table is shown.
                CurrentFileTitle = null;
                TreeNode parentNode = FindAncestorNode(tn, (NodeKind)tn.Parent.Tag, true);
                if (parentNode == null)
                {
                    return;
                }
                if (EnsureConnection() == null)
                {
                    return;
                }
                TableInfo dbTable = GetObjectForNode(parentNode);
                ShowTableData(dbTable);
            }
            catch (Exception e)
            {
                Logger.ShowError(String.Format(Strings.UnableToBrowseData, e.Message));
            }
        }

        /// <summary>
        /// Binds a result set to the main result grid and flags its key columns. Columns and table
        /// are assigned before SetDataSource. Old flags are cleared before the key flags are set,
        /// and the method waits for the table to load before reading its key columns.
        /// </summary>
        private void LoadTableResults(TableInfo table, List<DBColumn> dbColList, IResultSet resultSet)
        {
            ShowResultPanel(Density.None, true);
            ResultGrid.DbColumns = dbColList;
            ResultGrid.CurrentTable = table;
            ResultGrid.SetDataSource(resultSet);
            ResultGrid.ClearFlags();
            ResultGrid.FitColumnWidths();
            WaitForTableLoad(table);
            // Flag 1 marks primary-key columns and flag 2 foreign-key columns, at index
            // ColumnNumber minus one, the same scheme PopulateResultTab uses.
            List<DBColumn> columns = table.FilterPrimaryKeyColumns(dbColList, false);
            foreach (DBColumn relCol in columns)
            {
                ResultGrid.SetFlag(relCol.ColumnNumber - 1, 1);
            }
            List<DBColumn> refColumns = table.FilterForeignKeyColumns(dbColList);
            foreach (DBColumn refdCol in refColumns)
            {
                ResultGrid.SetFlag(refdCol.ColumnNumber - 1, 2);
            }
            RefreshSafely(ResultGrid);
        }

        /// <summary>
        /// Replaces the editor's selected text with its upper- or lower-case form. ToUpper and
        /// ToLower with no arguments use the current culture. Nothing happens when GetSqlText
        /// returns null or empty.
        /// </summary>
        public void ChangeSelectionCase(bool upper)
        {
            string seltxt = GetSqlText();
            if (string.IsNullOrEmpty(seltxt))
            {
                return;
            }
            sqlEditor.ReplaceSelection(upper ? sqlEditor.SelectedText.ToUpper() : sqlEditor.SelectedText.ToLower());
        }

        /// <summary>
        /// Runs the plugin's explain prerequisite statements once. IsAutoCommit is set to true at
        /// the end whatever the outcome, and later calls return at once while it stays true. Each
        /// statement is wrapped in the prerequisite prefix and suffix before it is executed.
        /// </summary>
        private void RunPluginPrerequisites()
        {
            if (connectionParams?.Plugin == null || IsAutoCommit)
            {
                return;
            }
            List<string> list = new List<string>();
            if (connectionParams.Plugin.FindCallbacksForExplainPrerequisites(list))
            {
                // bAskAgain becomes true after the first confirmation, so later failures go
                // straight to EnsureExplainTable without asking again. If the user declines, the
                // next failure asks again.
                bool bAskAgain = false;
                foreach (string sql in list)
                {
                    string query = LazyStringTable.PrerequisitePrefix() + sql + LazyStringTable.PrerequisiteSuffix();
                    if (!EnsureConnection().ExecuteSingleStatement(query, null))
                    {
                        if (bAskAgain || Logger.Confirm(Strings.ExplainPreReq, LazyStringTable.ConfirmTitle()))
                        {
                            bAskAgain = true;
                            if (EnsureExplainTable())
                            {
                                // The loop ends as soon as EnsureExplainTable returns true. When
                                // it returns false, the remaining statements are still tried.
                                break;
                            }
                        }
                    }
                }
            }

            IsAutoCommit = true;
        }

        /// <summary>
        /// Drops the result pairs. SourceObject is reset even when there is no list. The list is
        /// emptied before its reference is set to null.
        /// </summary>
        private void ClearResultTabs()
        {
            SourceObject = null;
            if (ObjectList == null)
            {
                return;
            }
            else
            {
                ObjectList.Clear();
                ObjectList = null;
            }
        }

        /// <summary>
        /// Empties a panel and, depth-first, every panel nested in it. Children that are not panels
        /// are removed only by the final Clear on their parent. A null panel is ignored.
        /// </summary>
        private void ClearPanelControls(Panel p)
        {
            if (p == null)
            {
                return;
            }

            for (int i = 0; i < p.Controls.Count; i++)
            {
                Panel cp = p.Controls[i] as Panel;
                if (cp == null)
                {
                    continue;
                }

                ClearPanelControls(cp);
                cp.Controls.Clear();
            }
            p.Controls.Clear();
        }

        /// <summary>
        /// Clears the filter box and reapplies the filter with null arguments, but only if the box
        /// has text, so an empty box does not trigger a needless refresh.
        /// </summary>
        private void ResetFilterBox(object sender, EventArgs e)
        {
            if (ToolbarFilterBox.Text.Length <= 0)
            {
                return;
            }
            ToolbarFilterBox.Text = LazyStringTable.Empty();
            OnFilterApplied(null, null);
        }

        /// <summary>
        /// Copies from whichever area GetFocusedArea reports. Each ClipboardAction value selects
        /// one control. Grid areas copy with mode 0, while CopyAll uses mode 3 for the same grids.
        /// An area with no branch copies nothing.
        /// </summary>
        public void CopySelection()
        {
            ClipboardAction op = GetFocusedArea();
            if (op == ClipboardAction.Unknown)
            {
                sqlEditor.Copy();
            }
            else if (op == ClipboardAction.Partial)
            {
                ToolbarSearchBox.Copy();
            }
            else if (op == ClipboardAction.Queued)
            {
                FilterableDataGrid dgv = GetActiveGrid();
                dgv?.CopySelection(0);
            }
            else if (op == ClipboardAction.Pending)
            {
                try
                {
                    // The selected node's text is copied. Any exception, including a missing
                    // selection, is logged at Error2 and not shown to the user.
                    string strTable = objectTree.SelectedNode.Text;
                    Clipboard.SetData(DataFormats.Text, strTable);
                }
                catch (Exception ex)
                {
                    Logger.Log(Logger.LogLevel.Error2, LazyStringTable.CopyErrorPrefix() + ex.Message);
                }
            }
            else if (op == ClipboardAction.Running)
            {
                OutputBox.Copy();
            }
            else if (op == ClipboardAction.Succeeded)
            {
                ActiveSession?.CopyText();
            }
            else if (op == ClipboardAction.Paused)
            {
                CopyComments(null, null);
            }
            else if (op == ClipboardAction.Resumed)
            {
                ResultGrid.CopySelection(0);
            }
            else if (op == ClipboardAction.Retrying)
            {
                SqlEditor.Copy();
            }
            else if (op == ClipboardAction.Warning)
            {
                NotesTextBox.Copy();
            }
            else if (op == ClipboardAction.Failed)
            {
                ParamTextBox.Copy();
            }
            else if (op == ClipboardAction.Cancelled)
            {
                // Each selected details row becomes one line, with every subitem followed by the
                // field separator, the last one included.
                StringBuilder sb = new StringBuilder();
                foreach (ListViewItem lvi in detailsList.SelectedItems)
                {
                    foreach (ListViewItem.ListViewSubItem subitem in lvi.SubItems)
                    {
                        sb.Append(subitem.Text).Append(LazyStringTable.FieldSeparator());
                    }
                    sb.AppendLine(LazyStringTable.Empty());
                }
                Clipboard.SetText(sb.ToString());
            }
            else if (op == ClipboardAction.Skipped)
            {
                FilterTextBox.Copy();
            }
        }

        /// <summary>
        /// Same dispatch as CopySelection, but text areas select all before copying and grids use
        /// copy mode 3. The Paused area exports result rows instead of copying comments. The
        /// session, notes, parameter, details and filter areas behave exactly as in CopySelection.
        /// </summary>
        public void CopyAll()
        {
            ClipboardAction op = GetFocusedArea();
            if (op == ClipboardAction.Unknown)
            {
                sqlEditor.SelectAll();
                sqlEditor.Copy();
            }
            else if (op == ClipboardAction.Partial)
            {
                ToolbarSearchBox.Copy();
            }
            else if (op == ClipboardAction.Queued)
            {
                FilterableDataGrid dgv = GetActiveGrid();
                dgv?.CopySelection(3);
            }
            else if (op == ClipboardAction.Pending)
            {
                try
                {
                    string strTable = objectTree.SelectedNode.Text;
                    Clipboard.SetData(DataFormats.Text, strTable);
                }
                catch (Exception ex)
                {
                    Logger.Log(Logger.LogLevel.Error2, LazyStringTable.CopyErrorPrefix() + ex.Message);
                }
            }
            else if (op == ClipboardAction.Running)
            {
                OutputBox.SelectAll();
                OutputBox.Copy();
            }
            else if (op == ClipboardAction.Paused)
            {
                ExportResultRows(null, null);
            }
            else if (op == ClipboardAction.Succeeded)
            {
                ActiveSession?.CopyText();
            }
            else if (op == ClipboardAction.Resumed)
            {
                ResultGrid.CopySelection(3);
            }
            else if (op == ClipboardAction.Retrying)
            {
                SqlEditor.SelectAll();
                SqlEditor.Copy();
            }
            else if (op == ClipboardAction.Warning)
            {
                NotesTextBox.Copy();
            }
            else if (op == ClipboardAction.Failed)
            {
                ParamTextBox.Copy();
            }
            else if (op == ClipboardAction.Cancelled)
            {
                StringBuilder sb = new StringBuilder();
                foreach (ListViewItem lvi in detailsList.SelectedItems)
                {
                    foreach (ListViewItem.ListViewSubItem subitem in lvi.SubItems)
                    {
                        sb.Append(subitem.Text).Append(LazyStringTable.FieldSeparator());
                    }
                    sb.AppendLine(LazyStringTable.Empty());
                }
                Clipboard.SetText(sb.ToString());
            }
            else if (op == ClipboardAction.Skipped)
            {
                FilterTextBox.Copy();
            }
        }

        /// <summary>
        /// Supports cut only for the editable text areas listed here. For grids, the tree, the
        /// output box and other areas it does nothing.
        /// </summary>
        public void CutSelection()
        {
            ClipboardAction op = GetFocusedArea();
            if (op == ClipboardAction.Unknown)
            {
                sqlEditor.Cut();
            }
            else if (op == ClipboardAction.Skipped)
            {
                FilterTextBox.Cut();
            }
            else if (op == ClipboardAction.Partial)
            {
                ToolbarSearchBox.Cut();
            }
            else if (op == ClipboardAction.Warning)
            {
                NotesTextBox.Cut();
            }
            else if (op == ClipboardAction.Failed)
            {
                ParamTextBox.Cut();
            }
        }

        /// <summary>
        /// Pastes into the editor only when CanPaste allows it. The other text areas and the
        /// session are pasted into without that check. Any other area does nothing.
        /// </summary>
        public void PasteSelection()
        {
            ClipboardAction op = GetFocusedArea();
            if (op == ClipboardAction.Unknown)
            {
                if (sqlEditor.CanPaste)
                {
                    sqlEditor.Paste();
                }
            }
            else if (op == ClipboardAction.Skipped)
            {
                FilterTextBox.Paste();
            }
            else if (op == ClipboardAction.Partial)
            {
                ToolbarSearchBox.Paste();
            }
            else if (op == ClipboardAction.Succeeded)
            {
                ActiveSession?.PasteText();
            }
            else if (op == ClipboardAction.Warning)
            {
                NotesTextBox.Paste();
            }
            else if (op == ClipboardAction.Failed)
            {
                ParamTextBox.Paste();
            }
        }

        /// <summary>
        /// Disconnects and clears Database and connectionParams, then calls EnsureConnection. The
        /// reload runs only if that call returns a connection and connectionParams has been set
        /// again, because the field was nulled just before. Without an open Database the method
        /// does nothing.
        /// </summary>
        public void CloseSession()
        {
            if (Database != null)
            {
                IsClosing = true;
                Database.Disconnect();
                Database = null;
                connectionParams = null;
                if (EnsureConnection() != null)
                {
                    if (connectionParams != null)
                    {
                        EditorBridge.ReloadFromFile(connectionParams.GetDsnOrFriendlyName());
                        SearchOptions.RefreshRowCount();
                        SearchOptions.Update();
                    }
                }
            }
        }

        /// <summary>
        /// Adds or removes a line-comment marker on every whole line the selection touches. With no
        /// selection the current line is selected first, and any error in doing so is logged and
        /// ends the method. A partial selection is widened from the start of its first line to the
        /// end of its last line.
        /// </summary>
        public void ToggleLineComments(bool comment)
        {
            string text = sqlEditor.SelectedText;
            if (string.IsNullOrEmpty(text))
            {
                try
                {
                    int line = sqlEditor.CurrentLine;
                    sqlEditor.SelectionStart = sqlEditor.Lines[line].Position;
                    sqlEditor.SelectionEnd = sqlEditor.Lines[line].EndPosition;
                    text = sqlEditor.SelectedText;
                }
                catch (Exception ex)
                {
                    Logger.Log(Logger.LogLevel.Error2, LazyStringTable.CommentErrorPrefix() + ex.Message);
                    return;
                }
            }
            else
            {
                int firstLine = sqlEditor.LineFromPosition(sqlEditor.SelectionStart);
                int lastLine = sqlEditor.LineFromPosition(sqlEditor.SelectionEnd);
                sqlEditor.SelectionStart = sqlEditor.Lines[firstLine].Position;
                sqlEditor.SelectionEnd = sqlEditor.Lines[lastLine].EndPosition;
                text = sqlEditor.SelectedText;
            }

            StringReader reader = new StringReader(text);
            StringBuilder sb = new StringBuilder();
            string line2;
            while ((line2 = reader.ReadLine()) != null)
            {
                if (comment)
                {
                    // When commenting, every line gets the marker-with-space prefix,
                    // already-commented lines included, and each line is followed by
                    // Logger.LineEnding.
                    sb.Append(LazyStringTable.LineCommentWithSpace()).Append(line2).Append(Logger.LineEnding);
                    continue;
                }

                // Only lines that start with the marker after trimming are changed. The
                // marker-with-space form is tried first and three characters are removed there;
                // otherwise two characters are removed at the bare marker. IndexOf finds the first
                // occurrence, so later markers on the line stay.
                if (line2.Trim().StartsWith(LazyStringTable.LineComment()))
                {
                    int pos = line2.IndexOf(LazyStringTable.LineCommentWithSpace(), StringComparison.Ordinal);
                    if (pos >= 0)
                    {
                        line2 = FileHelper.RemoveChars(line2, pos, 3);
                    }
                    else
                    {
                        pos = line2.IndexOf(LazyStringTable.LineComment(), StringComparison.Ordinal);
                        line2 = FileHelper.RemoveChars(line2, pos, 2);
                    }
                }
                sb.Append(line2).Append(Logger.LineEnding);
            }
            sqlEditor.ReplaceSelection(sb.ToString());
        }

        /// <summary>
        /// Maps a row count to a page size in fixed steps. Below 10 gives 100, below 30 gives 150,
        /// below 50 gives 200, and below 100 gives 300. For example 25 gives 150, while 100 or more
        /// returns defaultSize. A negative count falls in the first step and gives 100.
        /// </summary>
        private int GetPageSize(long rowCount, int defaultSize)
        {
            if (rowCount < 10L)
            {
                return 100;
            }
            if (rowCount < 30L)
            {
                return 150;
            }
            if (rowCount < 50L)
            {
                return 200;
            }
            if (rowCount < 100L)
            {
                return 300;
            }
            return defaultSize;
        }

        /// <summary>
        /// Uses the database name when one is reported, falls back to the DSN or friendly name when
        /// that name is empty, and uses the not-connected title without a Database or
        /// connectionParams.
        /// </summary>
        private string GetConnectionTitle()
        {
            string title;
            if (Database == null || connectionParams == null)
            {
                title = LazyStringTable.NotConnectedTitle();
            }
            else
            {
                title = Database.GetDatabaseName();
                if (string.IsNullOrEmpty(title))
                {
                    title = connectionParams.GetDsnOrFriendlyName();
                }
            }
            return title;
        }

        /// <summary>
        /// The wait cursor covers only the dialog's construction. The chat panel is closed only
        /// when ShowConfiguration returns true, and the dialog is disposed afterwards.
        /// </summary>
        private void RunSelectedQueries(object sender, EventArgs e)
        {
            Logger.SetWaitCursor(this, true);
            AiConfigDialog cfgFile = new AiConfigDialog();
            Logger.SetWaitCursor(this, false);
            if (cfgFile.ShowConfiguration(this))
            {
                CloseAiChatPanel(sender, e);
            }
            cfgFile.Dispose();
        }

        /// <summary>
        /// Copies grid data in the format chosen by the clicked menu item's Tag. For example, a Tag
        /// equal to CopyTagMode4 gives mode 4, and an unmatched Tag gives mode 0. The selection is
        /// captured on the UI thread, formatted on a pool thread, and then written to the clipboard
        /// back on the UI thread.
        /// </summary>
        private void CopyDataToClipboard(object sender, EventArgs e)
        {
            FilterableDataGrid dgv = ClipboardActions.GetDataOwner(sender);
            ToolStripItem tsi = sender as ToolStripItem;
            if (tsi == null || dgv == null)
            {
                return;
            }
            int copyMode;
            if (tsi.Tag.Equals(LazyStringTable.CopyTagMode1()))
            {
                copyMode = 1;
            }
            else if (tsi.Tag.Equals(LazyStringTable.CopyTagMode2()))
            {
                copyMode = 2;
            }
            else if (tsi.Tag.Equals(LazyStringTable.CopyTagMode4()))
            {
                copyMode = 4;
            }
            else if (tsi.Tag.Equals(LazyStringTable.CopyTagMode8()))
            {
                copyMode = 8;
            }
            else if (tsi.Tag.Equals(LazyStringTable.CopyTagMode3()))
            {
                copyMode = 3;
            }
            else
            {
                copyMode = 0;
            }
            StatusWindow.GetInstance().ShowMessage(Strings.CopyingDataToClipboard, this);
            Logger.ShowWaitCursor();
            // CaptureSelection runs before Task.Run, so the snapshot reflects the grid as it was
            // at the click and the background task never touches the grid.
            FilterableDataGrid.GridSnapshot resultKey = dgv.CaptureSelection(copyMode);
            Task.Run(() =>
            {
                string text = FilterableDataGrid.FormatSelection(resultKey).Text;
                // The clipboard needs the UI thread.
                Invoke(new MethodInvoker(() =>
                {
                    // Empty formatted text leaves the clipboard unchanged, but the status message
                    // and the cursor are still reset.
                    if (text.Length > 0)
                    {
                        Clipboard.SetData(DataFormats.Text, text);
                    }
                    StatusWindow.GetInstance().ShowMessage(LazyStringTable.E(), null);
                    Cursor.Current = Cursors.Default;
                }));
            });
        }

        private void CopyComments(object sender, EventArgs e)
        {
            // Copies the text returned by SearchOptions.DbColumns. When that text is null or empty
            // the clipboard is left unchanged.
            string str = SearchOptions.DbColumns();
            if (string.IsNullOrEmpty(str))
            {
                return;
            }
            Clipboard.SetData(DataFormats.Text, str);
        }

        private void ExportResultRows(object sender, EventArgs e)
        {
            SearchOptions.CopySelection(3);
        }

        /// <summary>
        /// Builds the top-level layout from the bit mask qs. Bit 1 is cleared when the feature
        /// check fails and bit 2 when the full-feature check fails, before InitializeTabs sees the
        /// mask. For example, qs 3 with only the basic feature becomes 1. Bit 1 then decides
        /// whether the tree and tabs share a splitter.
        /// </summary>
        public void ApplyLayout(int qs)
        {
            if (!Logger.IsFeatureAvailable())
            {
                qs &= ~1;
            }
            if (!Logger.IsFullFeatureAvailable())
            {
                qs &= ~2;
            }
            InitializeTabs(qs);
            Controls.Clear();

            // Adding the Fill control before the docked panels keeps it first in the z-order.
            // WinForms lays it out last, so it takes whatever space the other docked controls
            // leave.
            if ((qs & 1) == 1)
            {
                MainSplitter = new SplitContainer { Dock = DockStyle.Fill };
                MainSplitter.Panel1.Controls.Add(objectTree);
                MainSplitter.Panel2.Controls.Add(mainTabs);
                MainSplitter.SplitterMoved += SaveSplitterPosition;
                Controls.Add(MainSplitter);
                Controls.Add(TreePanel);
                Controls.Add(QuerySetStore);
            }
            else
            {
                Controls.Add(mainTabs);
                Controls.Add(TreePanel);
                Controls.Add(QuerySetStore);
            }
        }

        /// <summary>
        /// Creates the object tree and wires its events. HideSelection false keeps the selected
        /// node highlighted when the tree loses focus. StatusTextBox starts hidden inside the tree,
        /// and its key-up events go to HandleFilterKey.
        /// </summary>
        private void InitializeObjectTree()
        {
            objectTree = new TreeView
            {
                Dock = DockStyle.Fill,
                ImageList = ImageCatalog.GetInstance().GetImageList(),
                HideSelection = false,
                AllowDrop = true
            };
            objectTree.BeforeExpand += OnTreeBeforeSelect;
            objectTree.AfterSelect += OnTreeAfterSelect;
            objectTree.MouseDown += OnObjectTreeMouseDown;
            objectTree.DragEnter += SetDragCopyEffect;
            objectTree.DragDrop += HandleDragDropItem;
            objectTree.DragOver += SelectNodeAtDrop;
            objectTree.KeyUp += OnTreeKeyDown;
            objectTree.KeyPress += OnKeyPressAppendLetter;
            objectTree.ContextMenuStrip = BuildDatabaseMenu();

            StatusTextBox = new TextBox
            {
                Visible = false,
                Text = LazyStringTable.Empty(),
                BorderStyle = BorderStyle.None,
                BackColor = Color.FloralWhite
            };
            objectTree.Controls.Add(StatusTextBox);
            StatusTextBox.KeyUp += HandleFilterKey;
        }

        /// <summary>
        /// Builds the comments panel: a header row and two tabs, each holding a multiline text box.
        /// Without the feature nothing is created and these fields are not assigned here. Both
        /// boxes save through SaveComments when they lose focus.
        /// </summary>
        private void InitializeCommentsPanel()
        {
            if (!Logger.IsFeatureAvailable())
            {
                return;
            }
            ResultsPanel = new Panel { Dock = DockStyle.Fill };
            Panel panel3 = new Panel { Dock = DockStyle.Top, Height = 25 };
            Label label3 = new Label
            {
                Text = Strings.UserCommentsFor,
                Dock = DockStyle.Left
            };
            StatusLabel = new Label
            {
                Text = LazyStringTable.Empty(),
                Dock = DockStyle.Fill
            };
            // StatusLabel fills the header and is added before the left-docked label3, so the
            // label keeps its width and the status takes the rest. MainTabs and panel3 are added
            // in the same order below.
            panel3.Controls.Add(StatusLabel);
            panel3.Controls.Add(label3);
            StatusLabel.ForeColor = InfoLabel.ForeColor;
            StatusLabel.Font = InfoLabel.Font;

            MainTabs = new TabControl();
            QueryTab = new TabPage(Strings.LocalComments) { Dock = DockStyle.Fill };
            DiagramTab = new TabPage(Strings.RemoteComments) { Dock = DockStyle.Fill };
            MainTabs.Controls.Add(QueryTab);
            MainTabs.Controls.Add(DiagramTab);
            MainTabs.ItemSize = new Size(120, 20);
            MainTabs.SizeMode = TabSizeMode.Fixed;
            MainTabs.Dock = DockStyle.Fill;

            NotesTextBox = new TextBox
            {
                BackColor = Color.FromArgb(255, 255, 204),
                Dock = DockStyle.Fill,
                Multiline = true
            };

            ParamTextBox = new TextBox
            {
                BackColor = Color.FromArgb(204, 255, 153),
                Dock = DockStyle.Fill,
                Multiline = true
            };

            NotesTextBox.LostFocus += SaveComments;
            ParamTextBox.LostFocus += SaveComments;
            ParamTextBox.KeyPress += HandleKeyPress;

            QueryTab.Controls.Add(NotesTextBox);
            DiagramTab.Controls.Add(ParamTextBox);

            ResultsPanel.Controls.Add(MainTabs);
            ResultsPanel.Controls.Add(panel3);
        }

        /// <summary>
        /// The tree, toolbars, comments panel and TreePanel must exist before ApplyLayout runs,
        /// because ApplyLayout places them in Controls. KeyPreview lets the form's KeyUp handler
        /// see keys before the focused control.
        /// </summary>
        private void InitializeComponents()
        {
            InitializeObjectTree();
            CreateEditorToolBar();
            CreateConnectionToolBar();
            CreateQueryToolBar();
            CreateAiChatToolBar();
            InitializeCommentsPanel();
            CreateStatusBar();
            TreePanel = new Panel { Dock = DockStyle.Top, Height = 30 };
            TreePanel.Controls.Add(editorToolStrip);
            ApplyLayout(AppSettings.GetInstance().GetLayout());
            FormClosing += OnFormClosing;
            KeyUp += OnKeyDownDismissPopups;
            KeyPreview = true;
        }

        /// <summary>
        /// Restores a saved query set into the editor, result tabs, output box and store state. The
        /// index is checked against the combo's item count but read from querySets, so the two
        /// lists must line up. Grid handlers are attached only when executeQuery is true.
        /// </summary>
        private void LoadQuerySet(int index, bool executeQuery)
        {
            if (!(QuerySetCombo.Items.Count > index))
            {
                Logger.ShowMessage(this, Strings.InvalidIndexForQuerySet);
                return;
            }

            QuerySet querySet = querySets[index];

            // suppressTextChanged is raised around the assignment so text-change handling skips
            // this programmatic load.
            suppressTextChanged = true;
            sqlEditor.Text = querySet.Query;
            suppressTextChanged = false;

            // The cursor is restored only when it lies strictly inside the text. Position 0, or a
            // position at or past the end, leaves the cursor where the text assignment put it.
            if (querySet.CursorPosition > 0 && querySet.CursorPosition < sqlEditor.TextLength)
            {
                sqlEditor.AnchorPosition = querySet.CursorPosition;
                sqlEditor.CurrentPosition = querySet.CursorPosition;
                sqlEditor.ScrollCaret();
            }

            ShowMessagesOnly();
            if (ResultTarget == ExecutionMode.Left)
            {
                // ResultDataModels and ColumnsMetaList are read at the same index, so both lists
                // must have at least as many entries as ResultDataModels. Left and Right choose
                // AddResultTab2 or AddResultTab; any other ResultTarget builds no tabs.
                for (int i = 0, ic = querySet.ResultDataModels.Count; i < ic; i++)
                {
                    AddResultTab2(querySet.ResultDataModels[i], querySet.ColumnsMetaList[i]);
                    RefreshResultAt(true, i);
                }
            }
            else if (ResultTarget == ExecutionMode.Right)
            {
                for (int i = 0, ic = querySet.ResultDataModels.Count; i < ic; i++)
                {
                    AddResultTab(querySet.ResultDataModels[i], querySet.ColumnsMetaList[i]);
                    RefreshResultAt(true, i);
                }
            }

            OutputBox.Text = querySet.Result;
            QuerySetStore.SetDirty(querySet.Modified);
            QuerySetStore.SetFilePath(querySet.FileName);
            if (executeQuery)
            {
                HookGridEvents();
            }
        }

        /// <summary>
        /// Opens the data export form for the current connection and its table and view lists, but
        /// only when the pro-edition check passes. The form is disposed after ShowForExport
        /// returns.
        /// </summary>
        public void ShowGenerateDialog()
        {
            if (!MainForm.GetInstance().CheckProEdition())
            {
                return;
            }
            DataBagExportForm icCD = new DataBagExportForm();
            icCD.ShowForExport(connectionParams, GetActiveConnection(), tableList, viewList);
            icCD.Dispose();
        }

        /// <summary>
        /// Builds the split button used to run queries. Its main click runs the query, and its
        /// drop-down offers explain, the grid, text and new-window result targets, and two export
        /// actions. Opening the menu goes through AllowClose first.
        /// </summary>
        private void InitializeExecuteMenu()
        {
            TabContextMenu = new ContextMenuStrip { ShowImageMargin = true };
            TabContextMenu.Opening += AllowClose;
            ToolbarRecentButton = new ToolStripSplitButton(LazyStringTable.GetString548(), null, null, LazyStringTable.GetString548())
            {
                Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CreateTable2),
                ImageTransparentColor = Color.White
            };
            TabContextMenu.Items.Clear();
            ToolStripItem tsmi = TabContextMenu.Items.Add(Strings.ExecuteQueries, ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CreateTable2));
            tsmi.ImageTransparentColor = Color.White;
            tsmi.Click += RunQuery;
            tsmi = TabContextMenu.Items.Add(Strings.ExplainQuery, ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.ExplainIcon));
            tsmi.ImageTransparentColor = Color.White;
            tsmi.Click += GetScriptText;
            TabContextMenu.Items.Add(new ToolStripSeparator());
            tsmi = TabContextMenu.Items.Add(Strings.ExecuteQueriesInGrid, ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.GridIcon));
            tsmi.ImageTransparentColor = Color.White;
            tsmi.Click += SetResultsToGrid;
            tsmi = TabContextMenu.Items.Add(Strings.ExecuteQueriesInText, ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.TextIcon));
            tsmi.ImageTransparentColor = Color.White;
            tsmi.Click += SetResultsToText;
            tsmi = TabContextMenu.Items.Add(Strings.ExecuteQueriesInForm, ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.FormIcon));
            tsmi.ImageTransparentColor = Color.White;
            tsmi.Click += SetResultsToNewWindow;
            TabContextMenu.Items.Add(new ToolStripSeparator());
            tsmi = TabContextMenu.Items.Add(Strings.ExportResults, ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.ExecuteIcon));
            tsmi.ImageTransparentColor = Color.White;
            tsmi.Click += ShowExportDialog;
            tsmi = TabContextMenu.Items.Add(Strings.ExportToSQL, ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.ExportSqlIcon));
            tsmi.ImageTransparentColor = Color.White;
            tsmi.Click += OnRefreshRequested;
            ToolbarRecentButton.DropDown = TabContextMenu;
            ToolbarRecentButton.ButtonClick += RunQuery;
            editorToolStrip.Items.Add(ToolbarRecentButton);
        }

        /// <summary>
        /// Adds a numbered result tab with a record-navigator panel for one result set. FetchLimit
        /// is incremented before use, so a value of 2 gives a tab titled with the prefix and 3. The
        /// image index depends on whether the result set has script parameters.
        /// </summary>
        private void AddResultTab(IResultSet resultSet, List<DBColumn> columns)
        {
            Panel panel = new Panel { Dock = DockStyle.Fill };
            FetchLimit++;
            TabPage page = new TabPage(LazyStringTable.ResultTabPrefix() + FetchLimit.ToString());
            page.Controls.Add(panel);
            if (resultSet.HasScriptParams())
            {
                page.ImageIndex = 195;
            }
            else
            {
                page.ImageIndex = 53;
            }
            ResultTabs.Controls.Add(page);
            // Removing and re-adding SchemaTab moves it after the new page, so it stays the last
            // tab.
            ResultTabs.Controls.Remove(SchemaTab);
            ResultTabs.Controls.Add(SchemaTab);

            TableInfo table = null;
            ScriptParser parser = new ScriptParser(resultSet.GetQueryBundle().ScriptWithoutParams);
            List<ScriptParser.ParsedStatement> statements = parser.ParseSourceTables(true);
            // A table is looked up only when the parameter-free script names exactly one source.
            // Otherwise table stays null, and BuildColumnEditors receives true for that case.
            if (statements.Count == 1)
            {
                table = FindObjectByName(statements[0].Name, true);
            }

            RecordNavigatorPanel navigator = BuildColumnEditors(panel, columns, table == null);
            navigator.RowSet = resultSet;
            navigator.sqlGenerator = EnsureConnection();
            navigator.columns = columns;
            navigator.currentTable = table;
            // SourceObject is reset after each result tab is added.
            SourceObject = null;
        }
    }
}
