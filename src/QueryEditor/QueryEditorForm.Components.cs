/*
 * Handles the query editor form's tab switching, result-grid refreshes, status-bar updates,
 * designer-built controls and the hand-off of connection details to the AI assistant. On each tab
 * change, the form puts one toolbar in TreePanel, closes any open overlays and sets TreeLoadMode
 * for the new tab. Status text and progress are written through QuerySetStore. Bundle progress is
 * computed from queryBundles and PendingCount and is pushed onto the form's own thread first when
 * needed.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using App.Connections;
using App.Core;
using App.DataBagWizard;
using App.History;
using Controls;
using Data.Generation;
using Resources2;
using WinSQL.ai;
using WinSQL.Config;
using WinSQL.Properties;

namespace QueryEditor
{
    public partial class QueryEditorForm : ExplorerBase, ICatalogDataSource, IConnectionAware, ObjectFilter, ICatalogEvents
    {
        #region Event
        /// <summary>
        /// Runs in three stages: swap the toolbar shown in TreePanel, close visible overlays, then
        /// set TreeLoadMode. A tab other than the five named here leaves both TreePanel and
        /// TreeLoadMode unchanged.
        /// </summary>
        private void OnMainTabChanged(object sender, EventArgs e)
        {
            // Returning while mainTabs is null keeps every SelectedTab read below from hitting a
            // null reference.
            if(mainTabs == null)
            {
                return;
            }

            if(mainTabs.SelectedTab == ExplainTab || mainTabs.SelectedTab == StatsTab)
            {
                // Clearing before Add leaves exactly one toolbar in TreePanel. Explain and Stats
                // share editorToolStrip, and only Explain also focuses the editor.
                TreePanel.Controls.Clear();
                TreePanel.Controls.Add(editorToolStrip);
                if(mainTabs.SelectedTab == ExplainTab)
                {
                    sqlEditor?.Focus();
                }
            }
            else if(mainTabs.SelectedTab == MessagesTab)
            {
                TreePanel.Controls.Clear();
                TreePanel.Controls.Add(EditToolbar);
            }
            else if(mainTabs.SelectedTab == HistoryTab)
            {
                TreePanel.Controls.Clear();
                TreePanel.Controls.Add(DebugToolbar);
            }
            else if(mainTabs.SelectedTab == aiChatTab)
            {
                TreePanel.Controls.Clear();
                TreePanel.Controls.Add(MainToolbar);
            }

            if(ResultSetViewer != null && ResultSetViewer.Visible)
            {
                ResultSetViewer.Dismiss(false);
            }
            if(ActiveDatabaseInfo != null && ActiveDatabaseInfo.Visible)
            {
                ActiveDatabaseInfo.A(false);
                // Nulling the reference makes this check skip it on later tab changes until it is
                // assigned again.
                ActiveDatabaseInfo = null;
            }

            // Each tab maps to one level, for example StatsTab to Normal and HistoryTab to High.
            if(mainTabs.SelectedTab == ExplainTab) TreeLoadMode = ActiveTab.Off;
            else if(mainTabs.SelectedTab == MessagesTab) TreeLoadMode = ActiveTab.Low;
            else if(mainTabs.SelectedTab == StatsTab) TreeLoadMode = ActiveTab.Normal;
            else if(mainTabs.SelectedTab == HistoryTab) TreeLoadMode = ActiveTab.High;
            else if(mainTabs.SelectedTab == aiChatTab) {
                TreeLoadMode = ActiveTab.Critical;
            }
        }
        #endregion 

        #region Edit menu
        public void UndoEdit()
        {
            this.sqlEditor.Undo();
        }
        #endregion

        #region Method
        /// <summary>
        /// A missing grid at index is ignored silently; otherwise its rows are refreshed before its
        /// row count is updated.
        /// </summary>
        private void ResetResultAt(int index)
        {
            RecordNavigatorPanel panel = this.GetGridAtTab(index);
            if(panel == null)
            {
                return;
            }
            panel.RefreshRows();
            panel.UpdateRowCount();
        }

        /// <summary>
        /// When SourceObject is set, index is not used, and fitColumns only has an effect on that
        /// path.
        /// </summary>
        private void RefreshResultAt(bool fitColumns, int index)
        {
            if(SourceObject == null)
            {
                this.ResetResultAt(index);
            }
            else
            {
                SourceObject.RefreshRowCount();
                if(fitColumns)
                {
                    SourceObject.FitColumnWidths();
                }
            }
        }

        private void UpdateTreeRootText()
        {
            string title = GetConnectionTitle();
            objectTree.TopNode.Text = title;
        }

        private void ShowCaretPosition()
        {
            int line = sqlEditor.CurrentLine + 1;
            int column = sqlEditor.CurrentPosition - sqlEditor.Lines[line - 1].Position;
            QuerySetStore.SetPositionText(string.Format(Strings.LineAndPosition, line, column));
        }

        private void RefreshBundles()
        {
            // Invoke blocks until RefreshBundleCounter has run on the thread that owns the form.
            if(this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(RefreshBundleCounter));
            }
            else
            {
                RefreshBundleCounter();
            }
        }

        private void RefreshBundleCounter()
        {
            // Reports 0 of 0 when there are no bundles or PendingCount has reached the total;
            // otherwise it reports, say, 2 of 5.
            if(queryBundles == null || queryBundles.Count == 0 || PendingCount >= queryBundles.Count)
            {
                QuerySetStore.SetProgress(0, 0);
            }
            else
            {
                QuerySetStore.SetProgress(PendingCount, queryBundles.Count);
            }
        }

        private void InsertQueryHeader(int mode)
        {
            // Only mode 1 writes, and only when the settings check passes. The output joins three
            // pieces with Logger.Ma and ends with the script without parameters.
            if(AppSettings.A().b().d() && mode == 1)
            {
                this.AppendOutputSafe(LazyStringTable.BUl() + Logger.Ma + LazyStringTable.BUM() + Logger.Ma + EnsureConnection().CreateQueryBundle().ScriptWithoutParams + Logger.Ma);
            }
        }

        private void OnResultSelected(object sender, EventArgs e)
        {
            FilterableDataGrid grid = ClipboardActions.GetDataOwner(sender);
            if(grid == null)
            {
                return;
            }
            this.ShowObjectProperties(grid);
        }

        private void ApplyLocalizedText()
        {
            InfoLabel.Text = Strings.Label;
            HintLabel.Text = Strings.Label;
            this.Text = Strings.Work;
        }

        protected override void Dispose(bool disposing)
        {
            // Components was passed to BlinkTimer's constructor, so disposing it also disposes the
            // timer.
            if(disposing && Components != null)
            {
                Components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Components = new System.ComponentModel.Container();
            InfoLabel = new Label();
            BlinkTimer = new System.Windows.Forms.Timer(Components);
            HintLabel = new Label();
            this.SuspendLayout();
            InfoLabel.AutoSize = true;
            InfoLabel.Font = new Font(LazyStringTable.aAt(), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            InfoLabel.ForeColor = Color.Red;
            InfoLabel.Location = new Point(31, 41);
            InfoLabel.Name = LazyStringTable.BUm();
            InfoLabel.Size = new Size(41, 13);
            InfoLabel.TabIndex = 0;
            InfoLabel.Text = LazyStringTable.zA();
            InfoLabel.Visible = false;
            BlinkTimer.Interval = 250;
            BlinkTimer.Tick += OnAiChatAsync;
            HintLabel.AutoSize = true;
            HintLabel.Font = new Font(LazyStringTable.aAt(), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            HintLabel.Location = new Point(31, 66);
            HintLabel.Name = LazyStringTable.BUN();
            HintLabel.Size = new Size(41, 13);
            HintLabel.TabIndex = 1;
            HintLabel.Text = LazyStringTable.zA();
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(590, 328);
            this.Controls.Add(HintLabel);
            this.Controls.Add(InfoLabel);
            this.Name = LazyStringTable.BUn();
            this.Text = LazyStringTable.OL();
            this.FormClosed += OnFormClosed;
            this.Load += HandleNoOp;
            this.Shown += OnLoadEditor;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Returns without action when no provider is configured or the connection or its info is
        /// null. Otherwise it gathers the DBMS name and version, the driver name, one connection
        /// option and the current script text, and passes them with the negated Jdbc flag.
        /// </summary>
        private void SendSchemaToAssistant()
        {
            AiProviderFactory factory = new AiProviderFactory();
            if(!factory.IsConfigured())
            {
                return;
            }
            if(EnsureConnection() != null && EnsureConnection().GetConnectionInfo() != null)
            {
                NameValueCollection properties = EnsureConnection().GetConnectionOptions();
                string rdbmsName = EnsureConnection().GetConnectionInfo().BackendRdbmsName;
                string dbmsVersion = EnsureConnection().GetConnectionInfo().DbmsVersion;
                string setting = properties.Get(LazyStringTable.BUO());
                string script;
                try
                {
                    script = this.GetScriptText();
                }
                catch (InvalidOperationException)
                {
                    // The editor was closed while this thread ran, so its controls can no longer be read.
                    return;
                }
                ActiveSession.A(rdbmsName, dbmsVersion, this.GetConnectionParams().DriverName, setting, !this.GetConnectionParams().Jdbc, script);
            }
        }

        private void OnSchemaInclusionChanged(object sender, EventArgs e)
        {
            // The combo's selected index is stored as IncludeSchemaInAi and saved at once, before
            // StartBackgroundWork is called.
            WinSqlPref.GetInstance().IncludeSchemaInAi = ConnectionCombo.SelectedIndex;
            WinSqlPref.GetInstance().Save();
            this.StartBackgroundWork();
        }

        /// <summary>
        /// Reads the same combo index that OnSchemaInclusionChanged persists.
        /// </summary>
        private int GetSchemaInclusionIndex() => ConnectionCombo.SelectedIndex;
        #endregion

        /// <summary>
        /// Holds fifteen tool strip item references; nothing in this file assigns them.
        /// </summary>
        private class ContextMenuSet
        {
            public ToolStripItem ToolItem01;
            public ToolStripItem ToolItem02;
            public ToolStripItem ToolItem03;
            public ToolStripItem ToolItem04;
            public ToolStripItem ToolItem05;
            public ToolStripItem ToolItem06;
            public ToolStripItem ToolItem07;
            public ToolStripItem ToolItem08;
            public ToolStripItem ToolItem09;
            public ToolStripItem ToolItem10;
            public ToolStripItem ToolItem11;
            public ToolStripItem ToolItem12;
            public ToolStripItem ToolItem13;
            public ToolStripItem ToolItem14;
            public ToolStripItem ToolItem15;
        }
    }
}
