/*
 * Handles the WinForms events of the query editor form: edit-menu actions, key and mouse input in
 * the SQL editor, grids and object tree, form load and close, tab and tree-node selection, and
 * context-menu actions that script or inspect database objects. Control flows from the event into
 * helper methods on the same partial class, and many handlers first check for an active connection
 * or a full or pro edition and return early. Several fields carry state between handlers:
 * isConnected, the ResultSetViewer and ActiveDatabaseInfo popups, IsLoaded (set on key-down, read
 * on key-press), suppressTextChanged (guards programmatic text writes) and IsCleanUpPending (set
 * while closing). OnFormClosing must pass both prompts before it disposes the viewer and data
 * session and sets the closing flags.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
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
using ScintillaNET;
using WinSQL.Config;
using WinSQL.Logic;
using WinSQL.Properties;

namespace QueryEditor
{
    public partial class QueryEditorForm : ExplorerBase, ICatalogDataSource, IConnectionAware, ObjectFilter, ICatalogEvents
    {
        /// <summary>
        /// Chooses the action by comparing the clicked item's Tag with three action tags from
        /// LazyStringTable. A sender that is not a ToolStripItem is ignored, and every item wired
        /// here needs a non-null Tag because Equals is called on it.
        /// </summary>
        private void HandleEditMenuClick(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            if (item == null)
                return;

            if (item.Tag.Equals(LazyStringTable.GetPrimaryActionTag()))
            {
                // The using block disposes the dialog as soon as ShowSqlSource returns.
                using (SqlCodeDialog dialog = new SqlCodeDialog())
                {
                    dialog.ShowSqlSource(this, GetSqlText());
                }
            }
            else if (item.Tag.Equals(LazyStringTable.GetSecondaryActionTag()))
            {
                try
                {
                    // The length is end minus start; for example, a selection from 10 to 25
                    // converts 15 characters, and an empty selection converts 0. The HTML markup
                    // is then put on the clipboard under the plain-text format, so pasting yields
                    // the markup itself.
                    string html = sqlEditor.GetTextRangeAsHtml(sqlEditor.SelectionStart, sqlEditor.SelectionEnd - sqlEditor.SelectionStart);
                    Clipboard.SetData(DataFormats.Text, html);
                }
                catch (Exception ex)
                {
                    // Clipboard calls can throw, for example when another process holds the
                    // clipboard. The error is only logged, so the menu action fails quietly.
                    Logger.LogError(ex.Message);
                }
            }
            else if (item.Tag.Equals(LazyStringTable.GetTertiaryActionTag()))
            {
                try
                {
                    sqlEditor.Copy(CopyFormat.Html);
                }
                catch (Exception ex)
                {
                    Logger.LogError(ex.Message);
                }
            }
        }

        /// <summary>
        /// KeyPress filter for numeric column editors: digits, control characters such as
        /// backspace, '.' and '-' pass, and any other character is swallowed by setting Handled.
        /// Editors that are not numeric accept every key.
        /// </summary>
        private void ValidateNumericKey(object sender, KeyPressEventArgs e)
        {
            ColumnEditor editor = sender as ColumnEditor;
            if (editor == null)
                return;

            if (editor.IsNumeric)
            {
                // Only single characters are checked, not their position or count, so the filter
                // does not enforce a well-formed number.
                e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-';
            }
        }

        private void HandleGridKeyDown(object sender, KeyEventArgs e)
        {
            ColumnEditor editor = sender as ColumnEditor;
            if (editor == null)
                return;

            // Escape restores the white background and cancels the edit. Alt+Left and Alt+Right
            // move between fields. Return commits only in single-line editors, so a multiline
            // editor keeps Return for new lines.
            if (e.KeyCode == Keys.Escape)
            {
                editor.BackColor = Color.White;
                editor.CancelEdit();
            }
            else if (e.KeyCode == Keys.Left && e.Alt)
            {
                editor.MovePrevious();
            }
            else if (e.KeyCode == Keys.Right && e.Alt)
            {
                editor.MoveNext();
            }
            else if (e.KeyCode == Keys.Return && !editor.Multiline)
            {
                editor.CommitEdit();
            }
            else if (!editor.ReadOnly)
            {
                editor.BackColor = Color.LightGoldenrodYellow;
                editor.MarkDirty();
            }
        }

        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            // The null-conditional call skips disconnecting when no Database was ever set.
            Database?.Disconnect();
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // When AllowMultipleResults is set, the handler returns before any prompt or disposal.
            // Closing then goes ahead without disposing the viewer or data session and without
            // setting IsClosing.
            if (AllowMultipleResults)
                return;

            // The save prompt runs unless the close was not started by the user and the settings
            // skip prompts on shutdown, and Quiet forces the prompt anyway. For example, clicking
            // the close box makes the inner test false, so the prompt runs; a system shutdown with
            // SkipPromptOnShutdown on and Quiet off skips it.
            if (!(e.CloseReason != CloseReason.UserClosing && AppSettings.Current().Options().SkipPromptOnShutdown()) || CommandLineOptions.Instance().Quiet)
            {
                // A true result cancels the close and returns before anything is disposed, so the
                // form stays fully usable.
                if (SaveModifiedQuerySets())
                {
                    e.Cancel = true;
                    return;
                }
            }
            // The commit-or-rollback confirmation can also cancel the close, and it is only asked
            // when CanExecuteNow is true.
            if (CanExecuteNow())
            {
                if (ConfirmCommitOrRollback())
                {
                    e.Cancel = true;
                    return;
                }
            }
            // Disposal happens only after both prompts let the close go ahead. The fields are set
            // to null so that handlers checking for null, such as OnCompletionKeyDown and
            // OnEditorMouseDown, skip their work afterwards.
            if (ResultSetViewer != null)
            {
                ResultSetViewer.Dispose();
                ResultSetViewer = null;
            }
            if (DataSession != null)
            {
                DataSession.Dispose();
                DataSession = null;
            }
            IsClosing = true;
            // IsCleanUpPending makes OnEditorTextChanged ignore any text changes that fire while
            // the form is torn down.
            IsCleanUpPending = true;
        }

        private void OnKeyDownDismissPopups(object sender, KeyEventArgs e)
        {
            // The two checks are independent, so a single Escape can dismiss both popups.
            // ResultSetViewer is only hidden and kept for reuse, while ActiveDatabaseInfo is
            // closed and released.
            if (e.KeyCode == Keys.Escape && ResultSetViewer != null && ResultSetViewer.Visible)
            {
                ResultSetViewer.Dismiss(false);
            }
            if (ActiveDatabaseInfo != null && ActiveDatabaseInfo.Visible && e.KeyCode == Keys.Escape)
            {
                ActiveDatabaseInfo.Close(false);
                ActiveDatabaseInfo = null;
            }
        }

        private void OnLoadEditor(object sender, EventArgs e)
        {
            try
            {
                Logger.LogInfo(LazyStringTable.GetLoadStartMessage());
                // If a query set other than the first is selected, the selection goes back to the
                // first one.
                if (QuerySetCombo.Items.Count > 0 && QuerySetCombo.SelectedIndex > 0)
                {
                    QuerySetCombo.SelectedIndex = 0;
                }
                ToolbarRefreshButton.Enabled = false;
                string script;
                // The saved splitter distance is applied only when it is greater than 10 and less
                // than the form width. For example, 300 on an 800-pixel form is applied and 900 is
                // ignored. The setter can still throw against the panels' minimum sizes, so it is
                // wrapped in its own try.
                if (MainSplitter != null && WinSqlPref.GetInstance().SplitterDistance > 10 && WinSqlPref.GetInstance().SplitterDistance < Width)
                {
                    try
                    {
                        MainSplitter.SplitterDistance = WinSqlPref.GetInstance().SplitterDistance;
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(Logger.LogLevel.Error2, ex.Message);
                    }
                }
                Logger.LogInfo(LazyStringTable.GetLoadSplitterMessage());
                // In read-only mode a query set holding the default text is created before any
                // script is chosen.
                if (IsReadOnlyMode)
                {
                    CreateQuerySet(LazyStringTable.GetDefaultText());
                }
                script = LazyStringTable.GetDefaultText();
                // The starting script is used once: it is reset on connectionParams right away, so
                // a later load of the form does not apply it again.
                if (connectionParams != null && !string.IsNullOrEmpty(connectionParams.StartingScript))
                {
                    script = connectionParams.StartingScript;
                    connectionParams.StartingScript = LazyStringTable.GetDefaultText();
                }
                if (IsReadOnlyMode)
                {
                    // Both a non-null connection from EnsureConnection and the isConnected flag
                    // are required before the plugin is updated and the fetching message is shown.
                    if (EnsureConnection() != null && isConnected)
                    {
                        UpdatePluginForConnection();
                        ShowFetchingMessageSafe();
                    }
                }
                if (!string.IsNullOrEmpty(script))
                {
                    // The flag is set around the assignment so that OnQueryModified does not mark
                    // the query set modified for this programmatic load.
                    suppressTextChanged = true;
                    sqlEditor.Text = script;
                    suppressTextChanged = false;
                }
                // The file is opened after the script text is set, so it is loaded last.
                if (ScriptFilePath != null && System.IO.File.Exists(ScriptFilePath))
                {
                    OpenFile(ScriptFilePath, false);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the load steps is logged with a stack trace and not rethrown, so
                // the form still opens.
                Logger.Log(Logger.LogLevel.Error2, LazyStringTable.GetLoadErrorPrefix() + e.GetType().FullName + LazyStringTable.GetLoadErrorSeparator() + ex.StackTrace);
            }
        }

        private void TrackFocusedTextBox(object sender, EventArgs e)
        {
            if (sender != null)
            {
                // Both fields are set from the same sender with as, so the one whose type does not
                // match becomes null. Only the most recently focused box of either kind is kept.
                FilterTextBox = sender as TextBox;
                ToolbarSearchBox = sender as ToolStripTextBox;
            }
        }

        private void OnRefreshRequested(object sender, EventArgs e)
        {
            EditStoredRoutine();
        }

        private void OnRefreshResults(object sender, EventArgs e)
        {
            // Passing true opens the record wizard in insert mode for a new row.
            ShowResultsEditor(true, sender, e);
        }

        private void ShowResultsEditor(bool addNew, object sender, EventArgs e)
        {
            // The grid is resolved from the sender, which may be a menu item rather than the grid
            // itself.
            FilterableDataGrid grid = ClipboardActions.GetDataOwner(sender);
            string readonlyMessage = Strings.ReadonlyResultset;
            if (grid == null)
                return;

            // A result without a CurrentTable is not tied to a single table, so it cannot be
            // edited and the read-only message is shown.
            if (grid.CurrentTable == null)
            {
                Logger.ShowMessage(this, readonlyMessage);
                return;
            }

            // The table is resolved against the connection and plugin before the wizard uses it.
            EnsureConnection().ResolveTable(grid.CurrentTable, connectionParams.Plugin);
            int rowIndex = -1;
            // In insert mode the row index stays -1, and in update mode the current row's index is
            // used. With no current row the wizard is forced into insert mode. For example,
            // current row 4 with addNew false updates row 4.
            if (grid.CurrentRow != null)
            {
                rowIndex = addNew ? -1 : grid.CurrentRow.Index;
            }
            else
            {
                addNew = true;
            }
            using (RecordWizard wizard = new RecordWizard(addNew ? RecordWizard.WizardMode.Insert : RecordWizard.WizardMode.Update, grid, rowIndex, grid.CurrentTable, GetActiveConnection()))
            {
                wizard.ShowWizard(this);
                // Auto-complete is enabled again after the wizard closes, while the wizard is
                // still inside its using block.
                EnableAutoComplete();
            }
            // Only the form's main ResultGrid is reloaded with the table data after the wizard
            // closes.
            if (grid == ResultGrid)
            {
                ShowTableData(grid.CurrentTable);
            }
        }

        private void OnCompletionKeyDown(object sender, KeyEventArgs e)
        {
            // Completion keys need both a connection and an existing ResultSetViewer; otherwise
            // every key goes straight to the editor.
            if (!isConnected)
                return;
            if (ResultSetViewer == null)
                return;

            // IsLoaded is cleared on every key-down and set only when Ctrl+Space opens completion.
            // OnCompletionKeyPress reads it to swallow the character produced by that same
            // keystroke.
            IsLoaded = false;
            if (Logger.IsFullVersion() && e.Control && e.KeyCode == Keys.Space && !ResultSetViewer.Visible)
            {
                e.Handled = true;
                IsLoaded = true;
                TryShowCompletion(true, Toggle.Disabled);
            }
            else if (ResultSetViewer.Visible)
            {
                // While the completion list is visible, Tab and Return accept the selection and Up
                // and Down move through the list. SuppressKeyPress keeps these keys from reaching
                // the editor, so the caret does not move; other keys pass through to the editor.
                switch (e.KeyCode)
                {
                    case Keys.Tab:
                    case Keys.Return:
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        ResultSetViewer.Dismiss(true);
                        break;
                    case Keys.Down:
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        ResultSetViewer.MoveSelection(false);
                        break;
                    case Keys.Up:
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        ResultSetViewer.MoveSelection(true);
                        break;
                }
            }
            else if (ActiveDatabaseInfo != null && ActiveDatabaseInfo.Visible)
            {
                // The database-info popup gets the same keys only when the completion list is
                // hidden, and it is released after Tab or Return.
                switch (e.KeyCode)
                {
                    case Keys.Tab:
                    case Keys.Return:
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        ActiveDatabaseInfo.Close(true);
                        ActiveDatabaseInfo = null;
                        break;
                    case Keys.Down:
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        ActiveDatabaseInfo.MoveSelection(false);
                        break;
                    case Keys.Up:
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        ActiveDatabaseInfo.MoveSelection(true);
                        break;
                }
            }
        }

        private void OnCompletionKeyPress(object sender, KeyPressEventArgs e)
        {
            if (!isConnected)
                return;

            // The time of each key press is recorded in LastQueryTime, even for swallowed keys.
            LastQueryTime = DateTime.Now;
            // When IsLoaded is true, this character belongs to the Ctrl+Space that opened
            // completion, so it is swallowed instead of being typed.
            if (IsLoaded)
            {
                e.Handled = true;
                return;
            }

            bool schemaSupported = GetActiveConnection().GetConnectionInfo().SchemaIsSupported;
            if (ResultSetViewer != null && ResultSetViewer.Visible)
            {
                // DefaultDiagramName collects the characters typed while the list is open.
                // Backspace drops the last one and printable characters (space and above) are
                // appended. For example, "cu" becomes "cus" after 's' and "cu" again after a
                // backspace; other control characters leave it unchanged.
                if (e.KeyChar == '\b' && DefaultDiagramName.Length > 0)
                {
                    DefaultDiagramName = DefaultDiagramName.Substring(0, DefaultDiagramName.Length - 1);
                }
                else if (e.KeyChar >= ' ')
                {
                    DefaultDiagramName += e.KeyChar.ToString();
                }
                // The caption is refreshed after every key, and it also depends on whether the
                // connection supports schemas.
                ResultSetViewer.SetCaption(DefaultDiagramName, schemaSupported);
                HandleKeyChar(e.KeyChar);
            }
            else
            {
                HandleKeyChar(e.KeyChar);
            }
        }

        private void OnKeyPressAppendLetter(object sender, KeyPressEventArgs e)
        {
            // Letters and digits open the search box seeded with that character. Handled stops the
            // control from processing the key itself.
            if (char.IsLetterOrDigit(e.KeyChar))
            {
                ShowAutoCompleteBox(e);
                e.Handled = true;
            }
        }

        private void OnTreeKeyDown(object sender, KeyEventArgs e)
        {
            // Delete is handled only on diagram nodes. The schema's own selection is deleted
            // first, and only when nothing was deleted and the node is a diagram file is the whole
            // file deleted. Nothing happens when ActiveSchema is null.
            if (objectTree.SelectedNode?.Tag != null && (objectTree.SelectedNode.Tag.Equals(NodeKind.DiagramFile) || objectTree.SelectedNode.Tag.Equals(NodeKind.DiagramItem)))
            {
                if (e.KeyCode == Keys.Delete)
                {
                    if (ActiveSchema != null)
                    {
                        if (ActiveSchema.DeleteSelection())
                        {
                            e.Handled = true;
                            return;
                        }
                        if (objectTree.SelectedNode.Tag.Equals(NodeKind.DiagramFile))
                        {
                            DeleteDiagramFile();
                            e.Handled = true;
                            return;
                        }
                    }
                }
            }
            // Escape hides the search box. Return searches the trees only when the box has text,
            // and only then marks the key handled.
            if (e.KeyCode == Keys.Escape)
            {
                HideSearchBox();
            }
            else if (e.KeyCode == Keys.Return)
            {
                if (StatusTextBox.Text.Length > 0)
                {
                    SearchTrees(StatusTextBox.Text);
                    e.Handled = true;
                }
            }
        }

        private void OnEditorKeyUpdateWord(object sender, KeyEventArgs e)
        {
            if (!isConnected)
                return;

            LastQueryTime = DateTime.Now;
            // Caret-moving keys and Escape end the current word, so the status text is reset and
            // LogBuffer is emptied.
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Right || e.KeyCode == Keys.Left || e.KeyCode == Keys.Home || e.KeyCode == Keys.End)
            {
                LastStatusMessage = LazyStringTable.GetDefaultText();
                LogBuffer.Length = 0;
            }
            // Backspace trims one character from the tracked word, keeping it in step with the
            // editor; an empty word is left alone.
            if (e.KeyCode == Keys.Back && !string.IsNullOrEmpty(LastStatusMessage))
            {
                LastStatusMessage = LastStatusMessage.Substring(0, LastStatusMessage.Length - 1);
            }
            // The AI chat is sent the default text on every key release while connected.
            SendToAiChat(LazyStringTable.GetDefaultText());
        }

        private void OnSaveFilter(object sender, EventArgs e)
        {
            // The filter is stored under the connection's DSN, and an empty box stores the default
            // text. Save writes the preferences immediately.
            WinSqlPref.GetInstance().SetFilterForDns(connectionParams.Dsn, string.IsNullOrEmpty(ToolbarLineBox.Text) ? LazyStringTable.GetDefaultText() : ToolbarLineBox.Text);
            WinSqlPref.GetInstance().Save();
        }

        private void OnTabSelecting(object sender, TabControlCancelEventArgs e)
        {
            // When already connected, the handler returns at once and the tab change goes ahead
            // without a connection attempt.
            if (!isConnected)
                EnsureConnection();
            else
                return;

            // If connecting failed, the tab change is cancelled so the user stays on the current
            // tab.
            if (!isConnected)
                e.Cancel = true;
            else
                ShowFetchingMessageSafe();
        }

        private void HighlightBraces(object sender)
        {
            // The preference switches brace matching off entirely.
            if (WinSqlPref.GetInstance().DisableBraceMatching)
                return;

            Scintilla editor = sender as Scintilla;
            if (editor == null)
                return;

            try
            {
                int position = editor.CurrentPosition;
                // RetryCount holds the last caret position handled. An unchanged position returns
                // early, so repeated update notifications do not redo the highlight.
                if (RetryCount == position)
                    return;

                RetryCount = position;
                int bracePosition = -1;
                // The character before the caret is checked first, then the one at the caret. For
                // example, in "f(x)" with the caret at 2, the '(' at 1 is used. With the caret at
                // 0 only position 0 is checked, which avoids reading position -1.
                if (position > 0 && IsBracketChar(editor.GetCharAt(position - 1)))
                    bracePosition = position - 1;
                else if (IsBracketChar(editor.GetCharAt(position)))
                    bracePosition = position;

                if (bracePosition >= 0)
                {
                    // BraceMatch returns -1 for an unmatched brace, which is shown in the
                    // bad-brace style; otherwise both braces are highlighted.
                    int match = editor.BraceMatch(bracePosition);
                    if (match == -1)
                        editor.BraceBadLight(bracePosition);
                    else
                        editor.BraceHighlight(bracePosition, match);
                }
                else
                {
                    // Passing -1 for both positions clears any previous highlight when the caret
                    // is not next to a bracket.
                    editor.BraceHighlight(-1, -1);
                }
            }
            catch (Exception)
            {
            }
        }

        private void OnEditorMouseDown(object sender, MouseEventArgs e)
        {
            // While disconnected or before a viewer exists, a click closes neither popup,
            // including ActiveDatabaseInfo.
            if (!isConnected || ResultSetViewer == null)
                return;

            // A click in the editor dismisses the completion list without accepting it and resets
            // the tracked word and the chat text.
            if (ResultSetViewer.Visible)
            {
                ResultSetViewer.Dismiss(false);
                LastStatusMessage = LazyStringTable.GetDefaultText();
                SendToAiChat(LazyStringTable.GetDefaultText());
            }
            if (ActiveDatabaseInfo != null && ActiveDatabaseInfo.Visible)
            {
                ActiveDatabaseInfo.Close(false);
                ActiveDatabaseInfo = null;
            }
        }

        private void OnCopyNodeText(object sender, EventArgs e)
        {
            if (objectTree.SelectedNode != null)
            {
                Clipboard.SetData(DataFormats.Text, objectTree.SelectedNode.Text);
            }
        }

        private void OnTreeNodeInsert(object sender, EventArgs e)
        {
            if (objectTree.SelectedNode == null)
                return;

            // Procedure-text and view-text nodes append a generated script with mode 2. Any other
            // node inserts its label at the caret. The node needs a non-null Tag, because Equals
            // is called on it.
            if (objectTree.SelectedNode.Tag.Equals(NodeKind.ProcedureText))
            {
                string script = GetTableScript(objectTree.SelectedNode, 2);
                AppendQueryText(script, true);
            }
            else if (objectTree.SelectedNode.Tag.Equals(NodeKind.ViewText))
            {
                string script = GetObjectScript(objectTree.SelectedNode, 2);
                AppendQueryText(script, true);
            }
            else
            {
                sqlEditor.InsertText(sqlEditor.CurrentPosition, objectTree.SelectedNode.Text);
            }
        }

        private void OnScriptTableClick(object sender, EventArgs e)
        {
            // The checks run in order: connection, selected node, pro edition, then sender type.
            // Only when the node maps to a table does the wizard open.
            if (GetActiveConnection() == null)
                return;
            if (objectTree.SelectedNode == null)
                return;
            if (!MainForm.GetInstance().CheckProEdition())
                return;

            ToolStripItem item = sender as ToolStripItem;
            if (item == null)
                return;

            TableInfo table = GetObjectForNode(objectTree.SelectedNode);
            if (table == null)
            {
                Logger.ShowMessage(this, Strings.PleaseSelectATableBeforeChoosingThisOption);
                return;
            }

            DataBagWizardForm wizard = new DataBagWizardForm();
            wizard.ShowWizard(table, this, null, connectionParams, GetActiveConnection());
            // The wizard is disposed explicitly once ShowWizard returns.
            wizard.Dispose();
        }

        private void OnDeleteObjectClick(object sender, EventArgs e)
        {
            ShowSchemaDialog();
        }

        private void OnScriptSelectedObject(object sender, EventArgs e)
        {
            // For procedure and view text the script is taken from the parent node, while a
            // trigger uses the node itself. Mode 3 is passed to the script getters.
            if (objectTree.SelectedNode.Tag.Equals(NodeKind.ProcedureText))
            {
                string script = GetTableScript(objectTree.SelectedNode.Parent, 3);
                if (string.IsNullOrEmpty(script))
                    Logger.ShowMessage(this, Strings.UnableToGetTheScriptForTheSelectedStoredProcedure);
                else
                    SendAiRequest(script, 3);
            }
            else if (objectTree.SelectedNode.Tag.Equals(NodeKind.ViewText))
            {
                string script = GetObjectScript(objectTree.SelectedNode.Parent, 3);
                if (string.IsNullOrEmpty(script))
                    Logger.ShowMessage(this, Strings.UnableToGetTheScriptForTheSelectedView);
                else
                    SendAiRequest(script, 2);
            }
            else if (objectTree.SelectedNode.Tag.Equals(NodeKind.Trigger))
            {
                string script = GetTriggerScript(objectTree.SelectedNode);
                if (string.IsNullOrEmpty(script))
                    Logger.ShowMessage(this, Strings.UnableToGetTheScriptForTheSelectedTrigger);
                else
                    SendAiRequest(script, 4);
            }
        }

        private void OnShowDesignerClick(object sender, EventArgs e)
        {
            // This feature is limited to the full version; other versions see the unavailable
            // notice.
            if (!Logger.IsFullVersion())
            {
                ShowFeatureUnavailable(false);
                return;
            }

            using (ExportForm form = new ExportForm())
            {
                // The export form gets the connection settings and the loaded table and view
                // lists.
                form.ShowForExport(this, GetActiveConnection(), connectionParams, tableList, viewList);
            }
        }

        private void OnOpenTableEditor(object sender, EventArgs e)
        {
            if (!Logger.IsFullVersion())
            {
                ShowFeatureUnavailable(false);
                return;
            }
            if (objectTree.SelectedNode == null)
                return;

            // The export form is disposed when ShowForTable returns.
            using (ExportToTextForm form = new ExportToTextForm())
            {
                TableInfo table = GetObjectForNode(objectTree.SelectedNode);
                form.ShowForTable(GetActiveConnection(), table, this);
            }
        }

        private void OnTableActionClick(object sender, EventArgs e)
        {
            if (objectTree.SelectedNode == null)
                return;
            if (GetActiveConnection() == null)
                return;

            ToolStripItem item = sender as ToolStripItem;
            if (item == null)
                return;
            if (!MainForm.GetInstance().CheckProEdition())
                return;

            TableInfo table = GetObjectForNode(objectTree.SelectedNode);
            if (table == null)
            {
                Logger.ShowMessage(this, Strings.PleaseSelectATableBeforeChoosingThisOption);
                return;
            }

            // The table is resolved and its columns are loaded first, so the builders below work
            // on a complete table.
            EnsureConnection().ResolveTable(table, connectionParams.Plugin);
            table.LoadColumns(GetActiveConnection());
            string script = LazyStringTable.GetDefaultText();
            // The menu item's Tag holds the action number as text, and int.Parse throws for a
            // non-numeric tag. A number outside 1 to 7 leaves the default text, which is still
            // appended.
            int action = int.Parse(item.Tag.ToString());
            switch (action)
            {
                case 1:
                    script = table.BuildInsertStatement(GetActiveConnection(), true, false, true);
                    break;
                case 2:
                    script = table.BuildColumnList(GetActiveConnection(), LazyStringTable.GetSelectArgument(), -1, true, true);
                    break;
                case 3:
                    script = table.BuildTruncateScript(GetActiveConnection());
                    break;
                case 4:
                    script = table.GetQualifiedName(GetActiveConnection(), true);
                    break;
                case 5:
                    // Case 5 puts two header lines before the insert statement. It also differs
                    // from case 1 in the last builder flag.
                    script = LazyStringTable.GetScriptHeader() + Logger.NewLine + LazyStringTable.GetScriptSubHeader() + Logger.NewLine + table.BuildInsertStatement(GetActiveConnection(), true, false, false);
                    break;
                case 6:
                    script = table.GetDropStatement(GetActiveConnection());
                    break;
                case 7:
                    // Adding a primary key returns at once, so no text is appended to the query.
                    AddPrimaryKey(table);
                    return;
            }
            AppendQueryText(script, true);
        }

        private void OnIndexActionClick(object sender, EventArgs e)
        {
            if (GetActiveConnection() == null)
                return;

            ToolStripItem item = sender as ToolStripItem;
            if (item == null)
                return;
            if (!MainForm.GetInstance().CheckProEdition())
                return;

            // The primary tag builds an insert statement after making sure the indexes are loaded,
            // and shows it in an editor titled with the quoted table name. The secondary tag opens
            // the data source.
            if (item.Tag.Equals(LazyStringTable.GetPrimaryActionTag()))
            {
                TableInfo table = GetObjectForNode(objectTree.SelectedNode);
                if (table == null)
                {
                    Logger.ShowMessage(this, Strings.PleaseSelectATableBeforeChoosingThisOption);
                }
                else
                {
                    table.EnsureIndexes(GetActiveConnection());
                    string script = table.BuildInsertStatement(EnsureConnection(), true, false, false);
                    ShowEditorDialog(script, table, table.QuoteQualifiedName(LazyStringTable.GetDefaultText()));
                }
            }
            else if (item.Tag.Equals(LazyStringTable.GetSecondaryActionTag()))
            {
                OpenDataSource();
            }
        }

        private void OnExportScriptClick(object sender, EventArgs e)
        {
            if (GetActiveConnection() == null)
                return;
            if (objectTree.SelectedNode == null)
                return;
            if (!MainForm.GetInstance().CheckProEdition())
                return;

            TableInfo table = GetObjectForNode(objectTree.SelectedNode);
            if (table == null)
            {
                Logger.ShowMessage(this, Strings.PleaseSelectATableBeforeChoosingThisOption);
                return;
            }

            // The busy state is set before the script is built and cleared after the catch, so a
            // failure also ends it.
            Logger.SetBusy(this, true);
            try
            {
                ExportOptions options;
                // Holding Shift inverts the plugin setting. With UsePluginForScripts on, Shift
                // gives null options. With it off, Shift uses the plugin. For example, the setting
                // off and Shift held selects the plugin.
                if (AppSettings.Current().Options().UsePluginForScripts())
                {
                    options = (Control.ModifierKeys & Keys.Shift) == Keys.Shift ? null : connectionParams.Plugin;
                }
                else
                {
                    options = (Control.ModifierKeys & Keys.Shift) == Keys.Shift ? connectionParams.Plugin : null;
                }
                string script = table.BuildCreateTableScript(GetActiveConnection(), options, true);
                SqlScriptDialog dialog = new SqlScriptDialog();
                dialog.ShowScript(script, LazyStringTable.GetScriptTitlePrefix() + table.QuoteQualifiedName(LazyStringTable.GetDefaultText()), this);
                dialog.Dispose();
            }
            catch (Exception ex)
            {
                Logger.Log(Logger.LogLevel.Error2, ex.Message);
            }
            Logger.SetBusy(this, false);
        }

        private void OnShowPropertiesClick(object sender, EventArgs e)
        {
            if (GetActiveConnection() == null)
                return;
            if (!MainForm.GetInstance().CheckProEdition())
                return;

            TableInfo table = GetObjectForNode(objectTree.SelectedNode);
            if (table == null)
            {
                Logger.ShowMessage(this, Strings.PleaseSelectATableBeforeChoosingThisOption);
                return;
            }

            using (ProgressDialog dialog = new ProgressDialog())
            {
                // The table is resolved before the dialog opens with the table and view lists and
                // the history items.
                GetActiveConnection().ResolveTable(table, connectionParams.Plugin);
                dialog.OpenWithData(connectionParams, GetActiveConnection(), tableList, viewList, GetHistoryItems(), table);
            }
        }

        private void OnRefreshTreeClick(object sender, EventArgs e)
        {
            if (GetActiveConnection() == null)
                return;
            // Null for both arguments lets the dialog choose the table itself.
            ShowTableDialogFor(null, null);
        }

        private void OnRecreateIndexClick(object sender, EventArgs e)
        {
            if (GetActiveConnection() == null)
                return;

            // The search walks up from the selected index node to its nearest ancestor of kind xa,
            // and the index is then found on that table by the node's text.
            TreeNode tableNode = FindAncestorNode(objectTree.SelectedNode, NodeKind.xa, true);
            if (tableNode == null)
                return;

            TableInfo table = GetObjectForNode(tableNode);
            DBIndex index = table?.FindIndex(objectTree.SelectedNode.Text);
            if (index == null)
                return;
            if (!MainForm.GetInstance().CheckProEdition())
                return;

            // Here Shift only drops the plugin and does not consult the UsePluginForScripts
            // setting used for table scripts.
            ExportOptions options = (Control.ModifierKeys & Keys.Shift) == Keys.Shift ? null : connectionParams.Plugin;
            string statement = index.GenerateCreateIndexStatement(GetActiveConnection(), table, options, true);
            IndexRecreateDialog dialog = new IndexRecreateDialog(null);
            dialog.ShowStatement(this, GetActiveConnection(), statement, Strings.RecreateIndex, LazyStringTable.GetString548());
            dialog.Dispose();
        }

        private void OnShowIndexDetailsClick(object sender, EventArgs e)
        {
            if (GetActiveConnection() == null)
                return;

            TreeNode node = objectTree.SelectedNode;
            if (!MainForm.GetInstance().CheckProEdition())
                return;

            if (node != null && node.Tag.Equals(NodeKind.Procedure))
            {
                // The node's position among its siblings is used as the index into ConstraintList,
                // so the tree and the list must be in the same order.
                ProcedureInfo procedure = ConstraintList[node.Index];
                using (StoredProcedureWizardForm form = new StoredProcedureWizardForm(GetActiveConnection(), procedure))
                {
                    form.ShowDialog();
                }
            }
        }

        private void OnStartBackgroundLoad(object sender, EventArgs e)
        {
            // On reload, the script runs again and the session state is restored only when
            // ExecuteOnReload is set. The connection state is refreshed on a new thread either
            // way.
            if (IsReloading)
            {
                bool executeOnReload = AppSettings.Current().Options().ExecuteOnReload();
                if (executeOnReload)
                {
                    IsTransactionOpen = true;
                    RunScript(3, LazyStringTable.GetDefaultText(), LazyStringTable.GetDefaultText());
                    RestoreSessionState(false);
                }
                new Thread(new ThreadStart(RefreshConnectionState)).Start();
            }
            else
            {
                // On the first load only the transaction flag is set.
                IsTransactionOpen = true;
            }
        }

        private void OnCopyEditorClick(object sender, EventArgs e)
        {
            // Copying from the editor uses rich-text format.
            sqlEditor.Copy(CopyFormat.Rtf);
        }

        private void OnCutEditorClick(object sender, EventArgs e)
        {
            sqlEditor.Cut();
        }

        private void OnResultMouseDown(object sender, MouseEventArgs e)
        {
            FilterableDataGrid grid = sender as FilterableDataGrid;
            if (grid == null)
                return;

            // Quick math on click needs both the option and the full version.
            if (AppSettings.Current().Options().QuickMathOnClick() && Logger.IsFullVersion())
            {
                ShowQuickMath(grid);
            }
        }

        private void LogEventDetails(object sender, EventArgs e)
        {
            string senderLabel = LazyStringTable.GetEventSenderLabel();
            // A null sender or args is concatenated as an empty string.
            string senderText = sender != null ? sender.ToString() : null;
            string argsLabel = LazyStringTable.GetEventArgsLabel();
            string argsText = e != null ? e.ToString() : null;
            Console.WriteLine(senderLabel + senderText + argsLabel + argsText);
            Console.WriteLine(LazyStringTable.GetEventFooter());
        }

        private void OnEditorTextChanged(object sender, EventArgs e)
        {
            // Once closing has begun, text changes are ignored so no new reload threads start.
            if (IsCleanUpPending)
                return;
            // Changes raised with a null sender or args do not start a reload.
            if (sender == null || e == null)
                return;

            // The text is read on the UI thread before the thread starts, so the worker gets a
            // snapshot and does not read the control. Each change starts a new thread.
            string text = sqlEditor.Text;
            Thread thread = new Thread(new ThreadStart(() => ReloadEditorTextSafe(text)));
            thread.Start();
        }

        private void OnQueryModified(object sender, EventArgs e)
        {
            // Changes while the form is hidden or during programmatic writes guarded by
            // suppressTextChanged do not mark the set modified.
            if (!Visible)
                return;
            if (suppressTextChanged)
                return;

            QuerySet querySet = GetCurrentQuerySet();
            if (querySet != null)
            {
                // Marking the set modified enables the refresh and pin buttons and flags the store
                // dirty, so the save prompt on closing can find it.
                querySet.Modified = true;
                ToolbarRefreshButton.Enabled = true;
                ToolbarPinButton.Enabled = true;
                querySet.Modified = true;
                QuerySetStore.SetDirty(true);
            }
        }

        private void OnResultSetSelected(object sender, EventArgs e)
        {
            // IsSelectingTab stops this handler from reacting while code changes the selection.
            if (IsSelectingTab)
                return;

            // The old set's state is saved under the previous SelectedFileIndex before the new set
            // is loaded. Swapping these steps would store the editor text in the wrong set.
            CaptureQuerySetState(SelectedFileIndex);
            LoadQuerySet(QuerySetCombo.SelectedIndex, true);
            SelectedFileIndex = QuerySetCombo.SelectedIndex;
            sqlEditor.Focus();
        }

        private void OnPasteClick(object sender, EventArgs e)
        {
            sqlEditor.Paste();
        }

        private void OnEditMenuOpening(object sender, CancelEventArgs e)
        {
            // Bit 0 of Options disables New and Export, and null connection settings leave both
            // enabled. For example, Options 5 (binary 101) disables them and 4 enables them.
            if (connectionParams == null || (connectionParams.Options & 1) != 1)
            {
                ToolbarNewItem.Enabled = true;
                ToolbarExportItem.Enabled = true;
            }
            else
            {
                ToolbarNewItem.Enabled = false;
                ToolbarExportItem.Enabled = false;
            }
            // The print item follows AI chat availability.
            ToolbarPrintItem.Enabled = IsAiChatAvailable();
        }

        private void OnSelectAllClick(object sender, EventArgs e)
        {
            sqlEditor.SelectAll();
        }

        private void OnFetchCompleted(object sender, EventArgs e)
        {
            // The elapsed time since ExecutionStart is formatted with a format string from
            // LazyStringTable.
            TimeSpan elapsed = DateTime.Now - ExecutionStart;
            QuerySetStore.SetMessage(string.Format(Strings.RecordsFetched, rowsFetched, elapsed.ToString(LazyStringTable.GetElapsedFormat())));
        }

        private void OnFilterMouseClick(object sender, EventArgs e)
        {
            RelationDiagram diagram = sender as RelationDiagram;
            if (diagram == null)
                return;

            // Only mouse events can locate a table, so other event args are ignored.
            MouseEventArgs mouseArgs = e as MouseEventArgs;
            if (mouseArgs == null)
                return;

            // Clicking a table in the diagram rebuilds the diagram around that table; a click on
            // empty space does nothing.
            TableInfo table = diagram.GetTableAt(mouseArgs);
            if (table != null)
            {
                BuildDiagram(table);
            }
        }

        private void OnRollbackClick(object sender, EventArgs e)
        {
            try
            {
                EnsureConnection().Rollback();
                // The pending-transaction flag is cleared only after a successful rollback. On
                // failure it stays set and the error is logged.
                HasPendingTransaction = false;
            }
            catch (Exception ex)
            {
                Logger.LogError(string.Format(Strings.ErrorRollbacking, ex.Message));
            }
        }

        private void OnRefreshEditorClick(object sender, EventArgs e)
        {
            SaveAsNamedQuery();
        }

        private void ShowAutoCompleteBox(KeyPressEventArgs e)
        {
            // Each new search starts with an empty ExtraNames list.
            ExtraNames = new System.Collections.Generic.List<string>();
            // The box sits 25 pixels above the tree's bottom edge, 5 pixels in. For example, a 400
            // by 200 tree gives top 175, left 5 and width 395.
            StatusTextBox.Top = objectTree.Height - 25;
            StatusTextBox.Left = 5;
            StatusTextBox.Width = objectTree.Width - 5;
            StatusTextBox.Visible = true;
            StatusTextBox.Text = e.KeyChar.ToString() ?? LazyStringTable.GetDefaultText();
            // The caret goes after the seeded character, so further typing appends to it.
            StatusTextBox.SelectionStart = 1;
            StatusTextBox.SelectionLength = 0;
            StatusTextBox.Focus();
        }

        private void OnTreeBeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            TreeNode node = e.Node;
            if (node == null)
                return;

            // Folders are filled when they are about to be selected: columns, indexes, tables and
            // triggers load only while a connection exists. Selecting the tables folder refreshes
            // the whole object tree.
            if (node.Tag != null && node.Tag.Equals(NodeKind.ColumnsFolder))
            {
                if (GetActiveConnection() == null)
                    return;
                LoadNodeColumns(node);
            }
            else if (node.Tag != null && node.Tag.Equals(NodeKind.IndexesFolder))
            {
                if (GetActiveConnection() == null)
                    return;
                LoadNodeIndexes(node);
            }
            else if (node.Tag != null && node.Tag.Equals(NodeKind.TablesFolder))
            {
                if (GetActiveConnection() == null)
                    return;
                RefreshObjectTree();
            }
            else if (node.Tag != null && node.Tag.Equals(NodeKind.TriggersFolder))
            {
                if (GetActiveConnection() == null)
                    return;
                LoadTriggerNodes(node);
            }
        }

        private void OnTreeAfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode node = e.Node;
            // Nothing happens without a connection. The root node is checked before any Tag is
            // read; every other node needs a non-null Tag.
            if (GetActiveConnection() == null)
                return;

            if (node == rootNode)
            {
                InitServerInfoList();
            }
            else if (node.Tag.Equals(NodeKind.Column))
            {
                ShowFieldDetails(node);
                ShowNodeDdl(node);
            }
            else if (node.Tag.Equals(NodeKind.Index))
            {
                ShowIndexDetails(node);
                ShowNodeDdl(node);
            }
            else if (node.Tag.Equals(NodeKind.ViewsFolder) || node.Tag.Equals(NodeKind.ProceduresFolder) || node.Tag.Equals(NodeKind.SequencesFolder) || node.Tag.Equals(NodeKind.SynonymsFolder) || node.Tag.Equals(NodeKind.TablesFolder))
            {
                RefreshSummary();
            }
            else if (node.Tag.Equals(NodeKind.ColumnsFolder))
            {
                ShowTableColumns(node);
            }
            else if (node.Tag.Equals(NodeKind.IndexesFolder))
            {
                ShowTableIndexes(node);
            }
            else if (node.Tag.Equals(NodeKind.KeysFolder))
            {
                BrowseNode(node);
            }
            else if (node.Tag.Equals(NodeKind.xa) || node.Tag.Equals(NodeKind.xF) || node.Tag.Equals(NodeKind.Synonym))
            {
                // Nodes of kinds xa and xF and synonyms all load their data in the background.
                LoadDataInBackground(node);
            }
            else if (node.Tag.Equals(NodeKind.DataTypesFolder))
            {
                ShowDataTypes();
            }
            else if (node.Tag.Equals(NodeKind.Package))
            {
                OpenNodeByType(node);
            }
            else if (node.Tag.Equals(NodeKind.Function))
            {
                OpenNodeByType(node);
            }
            else if (node.Tag.Equals(NodeKind.ViewText))
            {
                // The script getters are called with mode 1, and their return value is not used
                // here.
                GetObjectScript(node, 1);
            }
            else if (node.Tag.Equals(NodeKind.Trigger))
            {
                GetTriggerScript(node);
            }
            else if (node.Tag.Equals(NodeKind.ProcedureText))
            {
                GetTableScript(node, 1);
            }
            else if (node.Tag.Equals(NodeKind.Procedure))
            {
                ShowColumnDetails(node);
                ShowNodeDdl(node);
            }
            else if (node.Tag.Equals(NodeKind.DiagramItem))
            {
                DrawDiagram(node);
            }
            else if (node.Tag.Equals(NodeKind.NewDiagram))
            {
                PromptNewDiagram();
            }
            else if (node.Tag.Equals(NodeKind.DiagramFile))
            {
                ShowDiagramEditor(node);
            }
        }
    }
}
