/*
 * Builds the query editor form's controls: the Scintilla SQL editor, the result tab control with
 * its messages page, a status bar and four tool strips. It also fills one shared details list view
 * with column, index, data type and single-field metadata for catalog tree nodes. Each creation
 * method returns early when its control already exists, so repeated calls reuse controls instead
 * of attaching handlers twice. InitializeTabs fixes the build order: info panel, editor, result
 * tabs, then the optional pages, then LayoutPanels. Destructive actions ask for confirmation
 * first, and one loader works on a worker thread and returns to the UI thread through BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
using StatusBar = Controls.StatusBar;

namespace QueryEditor
{
    public partial class QueryEditorForm : ExplorerBase, ICatalogDataSource, IConnectionAware, ObjectFilter, ICatalogEvents
    {
        /// <summary>
        /// Creates the editor only once. A second call returns before any handler is attached, so
        /// events are never subscribed twice on the same instance.
        /// </summary>
        private void CreateSqlEditor()
        {
            if (sqlEditor != null)
            {
                return;
            }
            sqlEditor = new ScintillaNET.Scintilla
            {
                Dock = DockStyle.Fill,
                Text = LazyStringTable.GetString8(),
                AllowDrop = true
            };
            StyleManager.ApplyEditorStyles(sqlEditor);
            sqlEditor.UpdateUI += OnShowActionsClicked;
            ((Control)sqlEditor).TextChanged += OnQueryModified;
            sqlEditor.KeyDown += this.OnCompletionKeyDown;
            sqlEditor.KeyPress += this.OnCompletionKeyPress;
            sqlEditor.KeyUp += this.OnEditorKeyUpdateWord;
            sqlEditor.MouseDown += this.OnEditorMouseDown;
            // AllowDrop plus these three handlers make dropping work. Windows Forms raises
            // DragDrop only when DragEnter or DragOver has left an effect other than None.
            sqlEditor.DragEnter += this.SetDragCopyEffectTree;
            sqlEditor.DragDrop += this.HandleEditorDrop;
            sqlEditor.DragOver += this.MoveCaretToDrop;
            // Runs last, after the editor and its handlers exist.
            BuildEditorContextMenu();
        }
        /// <summary>
        /// With rebuild false, this only creates the tab control when none exists and otherwise
        /// does nothing. With rebuild true, it creates the control or strips every page from the
        /// existing one. Both non-returning paths then make a fresh output box and messages page.
        /// For example, the first call with false creates everything, a second call with false is a
        /// no-op, and a call with true replaces the messages page.
        /// </summary>
        private void BuildMainTabs(bool rebuild)
        {
            if (rebuild)
            {
                if (ResultTabs == null)
                {
                    ResultTabs = new TabControl();
                    ResultTabs.ImageList = ImageCatalog.GetInstance().GetImageList();
                }
                else
                {
                    ResultTabs.Controls.Clear();
                }
            }
            else if (ResultTabs == null)
            {
                ResultTabs = new TabControl();
                ResultTabs.ImageList = ImageCatalog.GetInstance().GetImageList();
            }
            else
            {
                return;
            }
            // A new OutputBox replaces any earlier one on each non-returning path, so other code
            // must read the field rather than keep an old reference.
            OutputBox = new RichTextBox
            {
                Dock = DockStyle.Fill,
                Font = AppSettings.GetInstance().GetFonts().GetOutputFont(),
                WordWrap = false,
                ScrollBars = RichTextBoxScrollBars.Both
            };
            SchemaTab = new TabPage(Strings.Messages);
            SchemaTab.Controls.Add(OutputBox);
            // Indexes into the image list assigned to ResultTabs above.
            SchemaTab.ImageIndex = 80;
            ResultTabs.Controls.Add(SchemaTab);
            ResultTabs.Dock = DockStyle.Fill;
        }
        /// <summary>
        /// The status bar is kept in QuerySetStore. LoadDataInBackground writes its progress
        /// messages there.
        /// </summary>
        private void CreateStatusBar()
        {
            QuerySetStore = new StatusBar
            {
                Dock = DockStyle.Bottom
            };
        }
        /// <summary>
        /// Shows the create script for the active connection in a dialog. Only when the dialog
        /// returns true does it look the table up again and record it. The dialog is disposed after
        /// the outcome is handled.
        /// </summary>
        private void CreateRequiredTable()
        {
            string begText = string.Format(Strings.CreateTableForRemoteComment, LazyStringTable.GetString2140());
            string sqlText = DefaultSchema.BuildCreateScript(GetActiveConnection());
            IndexRecreateDialog dialog = new IndexRecreateDialog(begText);
            if (dialog.ShowScript(this, GetActiveConnection(), sqlText, Strings.RequiredTable, Strings.CreateTable))
            {
                // FindTable can come back null, for example when the script did not create the
                // table. In that case no target is set and tableList is unchanged.
                TableInfo dbc = EnsureConnection().FindTable(DefaultSchema.GetDefaultName(), LazyStringTable.GetString62());
                if (dbc != null)
                {
                    DefaultSchema.SetTarget(dbc);
                    tableList.Add(dbc);
                }
            }
            dialog.Dispose();
        }
        /// <summary>
        /// Builds the connection strip once. ResultTargetCombo and FontSizeCombo are not created
        /// here, so both must already exist before this runs.
        /// </summary>
        private void CreateConnectionToolBar()
        {
            if (EditToolbar != null)
            {
                return;
            }
            EditToolbar = new ToolStrip
            {
                Dock = DockStyle.Fill
            };
            ToolbarLineBox = new ToolStripTextBox();
            ResultTargetCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            ResultTargetCombo.FlatStyle = FlatStyle.System;
            FontSizeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            FontSizeCombo.FlatStyle = FlatStyle.System;
            FontSizeCombo.SelectedIndexChanged += OnSchemaSelectionChanged;
            // Each label is added just before the control it names, so the strip reads label,
            // control, label, control from left to right.
            EditToolbar.Items.Add(new ToolStripLabel(Strings.ConnectionDatabase + LazyStringTable.GetString1914()));
            EditToolbar.Items.Add(ResultTargetCombo);
            EditToolbar.Items.Add(new ToolStripLabel(Strings.UserList + LazyStringTable.GetString1914()));
            EditToolbar.Items.Add(FontSizeCombo);
            EditToolbar.Items.Add(new ToolStripLabel(Strings.Filter + LazyStringTable.GetString1914()));
            EditToolbar.Items.Add(ToolbarLineBox);
            // ToolbarConnectionButton is assigned here only when this check passes. Code using it
            // must allow for it not being set by this method.
            if (Logger.HasProFeatures())
            {
                ToolbarConnectionButton = new ToolStripDropDownButton(Strings.AdministrativeTask, ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.AdminTask));
                EditToolbar.Items.Add(new ToolStripLabel(LazyStringTable.GetString7335()));
                EditToolbar.Items.Add(ToolbarConnectionButton);
            }
            ResultTargetCombo.SelectedIndexChanged += OnConnectionBoxLeave;
            // The filter text box saves on losing focus and reacts on KeyUp. TrackFocusedTextBox
            // is the same GotFocus handler that the query strip's filter box uses.
            ToolbarLineBox.LostFocus += OnSaveFilter;
            ToolbarLineBox.KeyUp += this.OnFilterBoxKeyDown;
            ToolbarLineBox.ToolTipText = Strings.FilterTooltip;
            ToolbarLineBox.GotFocus += TrackFocusedTextBox;
        }
        /// <summary>
        /// Builds the chat strip once: new chat, configure, a separator, the privacy label and
        /// combo, then a save button pushed to the right end.
        /// </summary>
        private void CreateAiChatToolBar()
        {
            if (MainToolbar != null)
            {
                return;
            }
            MainToolbar = new ToolStrip
            {
                Dock = DockStyle.Fill
            };
            ToolStripButton configureButton = new ToolStripButton
            {
                ToolTipText = Strings.ConfigureAiChat,
                Text = Strings.Configure,
                Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.Configure),
                ImageTransparentColor = System.Drawing.Color.White,
                Width = 100
            };
            ToolStripButton newChatButton = new ToolStripButton
            {
                ToolTipText = LazyStringTable.GetString7336(),
                Text = Strings.NewChat,
                Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.NewDocument),
                ImageTransparentColor = System.Drawing.Color.White,
                Width = 100
            };
            // The three items map to indexes 0, 1 and 2. The stored IncludeSchemaInAi preference
            // must fall in that range, because the SelectedIndex setter throws for other values.
            ConnectionCombo = new ToolStripComboBox();
            ConnectionCombo.Items.Add(Strings.ExcludeSchema);
            ConnectionCombo.Items.Add(Strings.IncludeOnDemandSchema);
            ConnectionCombo.Items.Add(Strings.IncludeFullSchema);
            ConnectionCombo.SelectedIndex = WinSqlPref.GetInstance().IncludeSchemaInAi;
            // The handler is attached after the stored preference is applied, so loading the
            // preference does not raise OnSchemaInclusionChanged. The forced reset below comes
            // after this subscription, so the handler can see it.
            ConnectionCombo.SelectedIndexChanged += OnSchemaInclusionChanged;
            ConnectionCombo.AutoSize = false;
            ConnectionCombo.Width = 200;
            ConnectionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            ToolStripLabel privacyLabel = new ToolStripLabel(Strings.SchemaPrivacy + LazyStringTable.GetString1914());
            ToolStripButton saveChatButton = new ToolStripButton
            {
                ToolTipText = Strings.SaveChat,
                Text = Strings.SaveChat,
                Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.Save),
                ImageTransparentColor = System.Drawing.Color.White,
                Width = 100
            };
            // Right alignment places this button at the far end of the strip, apart from the other
            // items.
            saveChatButton.Alignment = ToolStripItemAlignment.Right;
            newChatButton.Click += CloseAiChatPanel;
            configureButton.Click += this.RunSelectedQueries;
            saveChatButton.Click += CloseAiChat;
            MainToolbar.Items.Add(newChatButton);
            MainToolbar.Items.Add(configureButton);
            MainToolbar.Items.Add(new ToolStripSeparator());
            MainToolbar.Items.Add(privacyLabel);
            MainToolbar.Items.Add(ConnectionCombo);
            MainToolbar.Items.Add(saveChatButton);
            // When the license status is 2, the combo is forced to its first item and disabled so
            // the user cannot change it. Any other status leaves the preference in effect.
            int edition = MainForm.GetInstance().GetLicenseFileStatus();
            if (edition == 2)
            {
                ConnectionCombo.SelectedIndex = 0;
                ConnectionCombo.Enabled = false;
            }
        }
        /// <summary>
        /// Builds the query strip once: run button, separator, a fixed-width spacer, the filter
        /// text box and the filter button.
        /// </summary>
        private void CreateQueryToolBar()
        {
            if (DebugToolbar != null)
            {
                return;
            }
            DebugToolbar = new ToolStrip
            {
                Dock = DockStyle.Fill
            };
            ToolStripButton runButton = new ToolStripButton
            {
                ToolTipText = Strings.RunSelectedQuery,
                Text = Strings.Run,
                Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CreateTable2),
                ImageTransparentColor = System.Drawing.Color.White,
                Width = 75
            };
            ToolbarFilterBox = new ToolStripTextBox
            {
                Width = 200,
                ToolTipText = Strings.Filter,
                BorderStyle = BorderStyle.FixedSingle
            };
            ToolStripButton filterButton = new ToolStripButton(Strings.Filter, ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.Filter));
            // AutoSize must stay false for the 100-pixel width to hold. With AutoSize true, a
            // label with no text would shrink to fit its empty contents.
            ToolStripLabel spacerLabel = new ToolStripLabel
            {
                Width = 100,
                AutoSize = false
            };
            ToolbarFilterBox.KeyPress += this.OnSearchBoxKeyPress;
            ToolbarFilterBox.GotFocus += TrackFocusedTextBox;
            // Button clicks are wired to the handlers named here. Changing what a button does
            // means changing these subscriptions.
            runButton.Click += OpenCellValue;
            filterButton.Click += OnFilterApplied;
            DebugToolbar.Items.Add(runButton);
            DebugToolbar.Items.Add(new ToolStripSeparator());
            DebugToolbar.Items.Add(spacerLabel);
            DebugToolbar.Items.Add(ToolbarFilterBox);
            DebugToolbar.Items.Add(filterButton);
        }
        /// <summary>
        /// Builds the editor strip once. Item order on the strip follows the Add calls below.
        /// </summary>
        private void CreateEditorToolBar()
        {
            if (editorToolStrip != null)
            {
                return;
            }
            editorToolStrip = new ToolStrip
            {
                Dock = DockStyle.Fill
            };
            ToolbarForwardButton = new ToolStripButton
            {
                ToolTipText = Strings.MenuNewQueryPage,
                Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.NewDocument),
                ImageTransparentColor = System.Drawing.Color.White
            };
            ToolbarForwardButton.Click += new System.EventHandler(this.OnNewTabClicked);
            editorToolStrip.Items.Add(ToolbarForwardButton);
            ToolStripButton openButton = new ToolStripButton
            {
                ToolTipText = Strings.OpenSqlScript,
                Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.OpenFile),
                ImageTransparentColor = System.Drawing.Color.White
            };
            openButton.Click += OnOpenFileClicked;
            editorToolStrip.Items.Add(openButton);
            ToolbarRefreshButton = new ToolStripButton
            {
                ToolTipText = Strings.Save,
                Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.Save),
                ImageTransparentColor = System.Drawing.Color.White
            };
            ToolbarRefreshButton.Click += OnToolbarClick;
            // Both save buttons share OnToolbarClick. Their Tag values 1 and 2 are set here, so
            // changing a Tag changes what that handler receives.
            ToolbarRefreshButton.Tag = 1;
            editorToolStrip.Items.Add(ToolbarRefreshButton);
            ToolbarPinButton = new ToolStripButton
            {
                ToolTipText = Strings.SaveWorkbook,
                Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.SaveAll),
                ImageTransparentColor = System.Drawing.Color.White
            };
            ToolbarPinButton.Click += OnToolbarClick;
            ToolbarPinButton.Tag = 2;
            editorToolStrip.Items.Add(ToolbarPinButton);
            editorToolStrip.Items.Add(new ToolStripSeparator());
            ToolStripLabel pagesLabel = new ToolStripLabel(Strings.AvailableQueryPages + LazyStringTable.GetString1921());
            editorToolStrip.Items.Add(pagesLabel);
            // AutoSize is turned off so the fixed width of 250 is kept, whatever the length of the
            // page names.
            QuerySetCombo = new ToolStripComboBox
            {
                FlatStyle = FlatStyle.System
            };
            QuerySetCombo.SelectedIndexChanged += OnResultSetSelected;
            QuerySetCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            QuerySetCombo.AutoSize = false;
            QuerySetCombo.Width = 250;
            editorToolStrip.Items.Add(QuerySetCombo);
            ToolStripButton deleteButton = new ToolStripButton
            {
                ToolTipText = Strings.DeleteCurrentQueryPage,
                Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.Delete),
                ImageTransparentColor = System.Drawing.Color.White
            };
            deleteButton.Click += new System.EventHandler(this.ClearQueryPages);
            editorToolStrip.Items.Add(deleteButton);
            editorToolStrip.Items.Add(new ToolStripSeparator());
            // Called after the second separator and before the stop button is created. Anything it
            // appends to the strip lands between them.
            InitializeExecuteMenu();
            ToolbarBackButton = new ToolStripButton
            {
                ToolTipText = Strings.StopRunningQuery,
                Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.Stop),
                ImageTransparentColor = System.Drawing.Color.White
            };
            // The stop button starts disabled, and nothing in this method enables it.
            ToolbarBackButton.Click += OnStartBackgroundLoad;
            ToolbarBackButton.Tag = 1;
            editorToolStrip.Items.Add(ToolbarBackButton);
            ToolbarBackButton.Enabled = false;
        }
        /// <summary>
        /// Creates the main tab control and its handlers, then builds the info panel, editor and
        /// result tabs. It adds the query and catalog pages, plus history, query and chat pages
        /// when the feature check passes, and then hands layout to LayoutPanels. Passing false to
        /// BuildMainTabs keeps any existing result tab control as it is.
        /// </summary>
        private void InitializeTabs(int layout)
        {
            mainTabs = new TabControl();
            mainTabs.SelectedIndexChanged += OnMainTabChanged;
            mainTabs.Selecting += this.OnTabSelecting;
            mainTabs.ImageList = ImageCatalog.GetInstance().GetImageList();
            InitInfoPanel();
            CreateSqlEditor();
            this.BuildMainTabs(false);
            ExplainTab = new TabPage(Strings.Query)
            {
                ImageIndex = 66
            };
            MessagesTab = new TabPage(Strings.CatalogDetails)
            {
                ImageIndex = 131
            };
            if (Logger.HasProFeatures())
            {
                HistoryTab = new TabPage(Strings.History)
                {
                    ImageIndex = 124
                };
                InitQueryTab();
                int i = MainForm.GetInstance().GetLicenseFileStatus();
                // The chat tab needs three things: the feature check above, the visibility
                // preference, and a license status other than 1. A status of 2 still passes this
                // check, while a status of 1 does not.
                if (WinSqlPref.GetInstance().AiChatTabVisible && i != 1)
                {
                    InitAiChatTab();
                }
            }
            this.LayoutPanels(layout);
            // Because SizeMode is Fixed, every tab header takes this 120 by 20 size, whatever its
            // text length.
            mainTabs.ItemSize = new System.Drawing.Size(120, 20);
            mainTabs.SizeMode = TabSizeMode.Fixed;
            mainTabs.Dock = DockStyle.Fill;
        }
        /// <summary>
        /// Does nothing when the active schema has no file path. A null or empty path returns
        /// before any confirmation is shown.
        /// </summary>
        private void DeleteDiagramFile()
        {
            string ss = ActiveSchema.GetFilePath();
            if (string.IsNullOrEmpty(ss))
            {
                return;
            }
            if (Logger.Confirm(Strings.ThisWillPermanentlyDeleteTheERDiagramAreYouSure, LazyStringTable.GetString3116()))
            {
                try
                {
                    // File.Delete does not throw for a file that is already missing, so the tree
                    // node is still removed in that case. Other failures skip the removal and are
                    // only logged.
                    File.Delete(ss);
                    // The selected node is captured before the selection moves to DiagramRoot. The
                    // tree then no longer points at a node that is about to be removed.
                    TreeNode tn = objectTree.SelectedNode;
                    objectTree.SelectedNode = DiagramRoot;
                    DiagramRoot.Nodes.Remove(tn);
                }
                catch (Exception ex)
                {
                    Logger.Log(Logger.LogLevel.Error2, LazyStringTable.GetString7337() + ss + LazyStringTable.GetString1609() + ex.Message);
                }
            }
        }
        /// <summary>
        /// Has no effect without a current connection. Otherwise, after confirmation, it deletes
        /// the history file keyed by the DSN or friendly name and refreshes the row count.
        /// </summary>
        private void DeleteAllRecords(object sender, System.EventArgs e)
        {
            if (connectionParams == null)
            {
                return;
            }
            if (Logger.Confirm(Strings.ThisWillPermanantlyDeleteEveryRecordAreYouSure, LazyStringTable.GetString3116()))
            {
                EditorBridge.DeleteHistoryFile(connectionParams.GetDsnOrFriendlyName());
                SearchOptions.RefreshRowCount();
            }
        }
        /// <summary>
        /// Leaves the result area with only the existing messages page. Unlike BuildMainTabs with
        /// rebuild true, it reuses SchemaTab and its output box instead of replacing them.
        /// </summary>
        private void ShowMessagesOnly()
        {
            this.ClearResultTabs();
            ResultTabs.Controls.Clear();
            ResultTabs.Controls.Add(SchemaTab);
        }
        /// <summary>
        /// Closes the tab at SelectedFileIndex, but only after the user confirms.
        /// </summary>
        private void ClearQueryPages(object sender, System.EventArgs e)
        {
            if (Logger.Confirm(Strings.ThisWillDeleteTheCurrentQuerySetAndWillClearAllThe, LazyStringTable.GetString3116()))
            {
                this.CloseQueryTab(SelectedFileIndex);
            }
        }
        /// <summary>
        /// Clears the cached database and connection parameters. GetActiveConnection's return value
        /// is discarded, so the call matters only for what it changes on the form.
        /// </summary>
        public void ResetSelection()
        {
            Database = null;
            connectionParams = null;
            GetActiveConnection();
        }
        /// <summary>
        /// Looks up the grid that owns the sender through ClipboardActions and rebuilds that grid's
        /// columns.
        /// </summary>
        private void ExecuteSelectedItem(object sender, System.EventArgs e)
        {
            FilterableDataGrid grid = ClipboardActions.GetDataOwner(sender);
            grid.RebuildColumns();
        }
        /// <summary>
        /// When the table has no primary key, the user picks columns to stand in as one before code
        /// generation. If the picker returns null, the method ends without opening the generator.
        /// </summary>
        private void AddPrimaryKey(TableInfo table)
        {
            List<PkField> pks = table.EnsurePrimaryKeys(GetActiveConnection());
            if (pks.Count == 0)
            {
                CheckedListDialog picker = new CheckedListDialog();
                List<object> selected = picker.ShowItemPicker(this, table.Columns.Cast<object>().ToList(), Strings.SelectAPk, Strings.SelectAPrimaryKey);
                if (selected == null)
                    return;
                // Key positions start at 1 and rise only for items that are DBColumn. For example,
                // picking three columns yields positions 1, 2 and 3. Items of other types are
                // skipped without using up a number.
                int ipc = 1;
                bool added = false;
                foreach (object item in selected)
                {
                    if (item is DBColumn dbc)
                    {
                        table.PrimaryKeys.Add(dbc.CreateADummyPkField(ipc++));
                        added = true;
                    }
                }
                // The table is saved to the catalog cache only when at least one key was added and
                // a cache exists. An empty but non-null selection adds nothing, and the generator
                // still opens.
                if (added && EnsureConnection().GetCatalogCache() != null)
                {
                    EnsureConnection().GetCatalogCache().SaveTable(table);
                }
            }
            // The code generator always gets a single-table list and runs modally over this form.
            List<TableInfo> tables = new List<TableInfo> { table };
            new CodeGenForm(GetActiveConnection(), tables, connectionParams).ShowDialog(this);
        }
        /// <summary>
        /// Returns at once unless the debug window is enabled. Otherwise it packs the form's status
        /// fields, the editor's caret position and focus state, and the optional prompt into one
        /// session object for LogDebugInfo.
        /// </summary>
        private void SendToAiChat(string prompt = "")
        {
            if (!DebugWindow.Instance().IsEnabled())
            {
                return;
            }
            AiChatSessionInfo dhs = new AiChatSessionInfo
            {
                SchemaInfo = LastStatusMessage,
                FocusPos = sqlEditor.CurrentPosition,
                IsScintillaHasFocus = sqlEditor.Focused,
                StatusText = DefaultDiagramName,
                UserPrompt = prompt
            };
            DebugWindow.Instance().LogDebugInfo(dhs);
        }
        /// <summary>
        /// Loads details only for nodes that resolve to a table object, and only while TreeLoadMode
        /// is ActiveTab.Low. The form is marked busy and a wait message is shown before the worker
        /// starts.
        /// </summary>
        private void LoadDataInBackground(TreeNode node)
        {
            TableInfo info = GetObjectForNode(node);
            if (info == null)
            {
                return;
            }
            if (TreeLoadMode != ActiveTab.Low)
            {
                return;
            }
            Logger.SetBusy(this, true);
            QuerySetStore.SetMessage(Strings.FetchingDataPleaseWait);
            // RefreshNodeDetails runs on a new thread so the UI stays responsive. Clearing the
            // busy state must go back to the UI thread, which BeginInvoke does without blocking
            // the worker.
            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                RefreshNodeDetails(node, info);
                BeginInvoke(new MethodInvoker(() =>
                {
                    Logger.SetBusy(this, false);
                    QuerySetStore.SetMessage(LazyStringTable.E());
                }));
            });
            thread.Start();
        }
        /// <summary>
        /// The node's parent Tag must hold a NodeKind, because the cast throws otherwise. That kind
        /// is used to find the ancestor node for the table, and a missing ancestor or table ends
        /// the call quietly.
        /// </summary>
        private void ShowTableColumns(TreeNode node)
        {
            this.ShowResultPanel(Density.Small, true);
            TreeNode tn = this.FindAncestorNode(node, (NodeKind)node.Parent.Tag, true);
            if (tn == null)
            {
                return;
            }
            TableInfo dbc = GetObjectForNode(tn);
            if (dbc == null)
            {
                return;
            }
            try
            {
                // Resolving the table and loading its columns may fail, for example on a lost
                // connection. The catch reports that to the user instead of letting it escape the
                // tree handler.
                EnsureConnection().ResolveTable(dbc, connectionParams.Plugin);
                List<DBColumn> columns = dbc.LoadColumns(EnsureConnection());
                // SuspendLayout and ResumeLayout(true) bracket the clear and refill, so the list
                // is laid out once instead of after every added row.
                detailsList.SuspendLayout();
                detailsList.Clear();
                // A width of -2 sizes each column to its header text. The AutoResizeColumns call
                // below applies the same header-based sizing again once the rows are in.
                detailsList.Columns.Add(Strings.FieldName, -2, HorizontalAlignment.Left);
                detailsList.Columns.Add(Strings.Datatype, -2, HorizontalAlignment.Left);
                detailsList.Columns.Add(Strings.Size, -2, HorizontalAlignment.Left);
                detailsList.Columns.Add(Strings.NullsAllowed, -2, HorizontalAlignment.Left);
                detailsList.Columns.Add(Strings.AutoIncrement, -2, HorizontalAlignment.Left);
                detailsList.Columns.Add(Strings.Position, -2, HorizontalAlignment.Left);
                detailsList.Columns.Add(Strings.Default, -2, HorizontalAlignment.Left);
                foreach (DBColumn dbcol in columns)
                {
                    // Each SubItems.Add must follow the header order above. For example, the third
                    // value added here fills the Size column.
                    ListViewItem item = new ListViewItem(dbcol.ColumnName, 4);
                    item.SubItems.Add(dbcol.DatatypeName);
                    item.SubItems.Add(dbcol.DisplaySize.ToString() ?? LazyStringTable.GetString8());
                    item.SubItems.Add(dbcol.NullableAsString());
                    item.SubItems.Add(dbcol.IsAutoIncrement() ? Strings.Yes : Strings.No);
                    item.SubItems.Add(dbcol.ColumnNumber.ToString() ?? LazyStringTable.GetString8());
                    item.SubItems.Add(dbcol.DefaultValue);
                    detailsList.Items.Add(item);
                }
                detailsList.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                detailsList.ResumeLayout(true);
            }
            catch (Exception ex)
            {
                Logger.Show(LazyStringTable.GetString7338() + ex.Message);
            }
        }
        /// <summary>
        /// Uses the same ancestor lookup as the column view, so the node's parent Tag must also
        /// hold a NodeKind. This method has no try block, so an exception from EnsureIndexes
        /// reaches the caller.
        /// </summary>
        private void ShowTableIndexes(TreeNode node)
        {
            this.ShowResultPanel(Density.Small, true);
            TreeNode tn = this.FindAncestorNode(node, (NodeKind)node.Parent.Tag, true);
            if (tn == null)
            {
                return;
            }
            TableInfo dbc = GetObjectForNode(tn);
            if (dbc == null)
            {
                return;
            }
            List<DBIndex> indexes = dbc.EnsureIndexes(EnsureConnection());
            detailsList.SuspendLayout();
            detailsList.Clear();
            detailsList.Columns.Add(Strings.IndexName, -2, HorizontalAlignment.Left);
            detailsList.Columns.Add(Strings.Fields, -2, HorizontalAlignment.Left);
            detailsList.Columns.Add(Strings.Unique, -2, HorizontalAlignment.Left);
            detailsList.Columns.Add(Strings.Ascending, -2, HorizontalAlignment.Left);
            detailsList.Columns.Add(Strings.Pages, -2, HorizontalAlignment.Left);
            detailsList.Columns.Add(Strings.NumberUniques, -2, HorizontalAlignment.Left);
            // One row is added per index, and its five sub-items line up with the five headers
            // after the name column.
            foreach (DBIndex dbIndex in indexes)
            {
                ListViewItem item = new ListViewItem(dbIndex.Name, 4);
                item.SubItems.Add(dbIndex.ColNames);
                item.SubItems.Add(dbIndex.Unique.ToString() ?? LazyStringTable.GetString8());
                item.SubItems.Add(dbIndex.Ascending.ToString() ?? LazyStringTable.GetString8());
                item.SubItems.Add(dbIndex.Pages.ToString() ?? LazyStringTable.GetString8());
                item.SubItems.Add(dbIndex.NumUniqueValues.ToString() ?? LazyStringTable.GetString8());
                detailsList.Items.Add(item);
            }
            detailsList.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            detailsList.ResumeLayout(true);
        }
        /// <summary>
        /// Lists the connection's data types. Unlike the two table views, it needs no tree node,
        /// but connectionParams must be set for its Plugin to be read.
        /// </summary>
        private void ShowDataTypes()
        {
            this.ShowResultPanel(Density.Small, false);
            detailsList.SuspendLayout();
            detailsList.Clear();
            List<DBDataType> dataTypes = GetActiveConnection().LoadDataTypes(connectionParams.Plugin);
            detailsList.Columns.Add(Strings.TypeName, -2, HorizontalAlignment.Left);
            detailsList.Columns.Add(Strings.TypeID, -2, HorizontalAlignment.Left);
            detailsList.Columns.Add(Strings.CaseSensitive, -2, HorizontalAlignment.Left);
            detailsList.Columns.Add(Strings.AutoIncrement, -2, HorizontalAlignment.Left);
            detailsList.Columns.Add(Strings.Size, -2, HorizontalAlignment.Left);
            detailsList.Columns.Add(LazyStringTable.GetString7339(), -2, HorizontalAlignment.Left);
            detailsList.Columns.Add(LazyStringTable.GetString7340(), -2, HorizontalAlignment.Left);
            detailsList.Columns.Add(Strings.Prefix, -2, HorizontalAlignment.Left);
            detailsList.Columns.Add(Strings.Suffix, -2, HorizontalAlignment.Left);
            detailsList.Columns.Add(LazyStringTable.GetString7341(), -2, HorizontalAlignment.Left);
            // Ten headers are matched by nine sub-items plus the item text. The order here must
            // track the Columns.Add order, so the fifth value, ColumnSize, lands under Size.
            foreach (DBDataType dbType in dataTypes)
            {
                var item = new ListViewItem(dbType.TypeName, 4);
                item.SubItems.Add(dbType.Datatype.ToString() ?? LazyStringTable.GetString8());
                item.SubItems.Add(dbType.CaseSensitive ? Strings.Yes : Strings.No);
                item.SubItems.Add(dbType.AutoIncrement ? Strings.Yes : Strings.No);
                item.SubItems.Add(dbType.ColumnSize.ToString() ?? LazyStringTable.GetString8());
                item.SubItems.Add(dbType.NullableAsString());
                item.SubItems.Add(dbType.SearchableAsString());
                item.SubItems.Add(dbType.LiteralPrefix);
                item.SubItems.Add(dbType.LiteralSuffix);
                item.SubItems.Add(dbType.CreateParameters);
                detailsList.Items.Add(item);
            }
            detailsList.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            detailsList.ResumeLayout(true);
        }
        /// <summary>
        /// Plain tree nodes are resolved through the plugin by their text, while DataTreeNode
        /// carries its own payload. Nodes that already have direct children are left alone, since
        /// GetNodeCount(false) counts only the first level.
        /// </summary>
        private void OpenNodeByType(TreeNode node)
        {
            if (connectionParams == null)
                return;
            DataTreeNode dataNode = node as DataTreeNode;
            NodeData info = dataNode == null ? connectionParams.Plugin.FindNodeData(node.Text) : dataNode.Payload;
            if (info == null || node.GetNodeCount(false) > 0)
                return;
            // Dispatches on object type to one of four handlers. Any other type falls through and
            // does nothing.
            if (info.ObjectType == DBEnum.SchemaObject_Table)
            {
                this.FillResultGrid(node, info);
                return;
            }
            if (info.ObjectType == DBEnum.SchemaObject_View)
            {
                this.ShowQueryResults(node, info);
                return;
            }
            if (info.ObjectType == DBEnum.SchemaObject_Procedure)
            {
                this.ShowScriptText(node, info);
                return;
            }
            if (info.ObjectType == DBEnum.SchemaObject_Trigger)
            {
                this.AddChildNodes(node, info);
                return;
            }
        }
        /// <summary>
        /// A field node sits two levels under its table's kind node, which is why the grandparent's
        /// Tag supplies the NodeKind. A missing table or column ends the call before the list is
        /// touched.
        /// </summary>
        private void ShowFieldDetails(TreeNode node)
        {
            TreeNode parentTreeNode = this.FindAncestorNode(node, (NodeKind)node.Parent.Parent.Tag, true);
            if (parentTreeNode == null)
            {
                return;
            }
            TableInfo dbc = GetObjectForNode(parentTreeNode);
            DBColumn dbcol = dbc?.FindColumn(node.Text);
            if (dbcol == null)
            {
                return;
            }
            this.ShowResultPanel(Density.Small, false);
            detailsList.SuspendLayout();
            detailsList.Clear();
            // Builds a two-column property and value view. The first column has a fixed 170-pixel
            // width, and the value column sizes to its header.
            detailsList.Columns.Add(LazyStringTable.GetString7342(), 170, HorizontalAlignment.Left);
            detailsList.Columns.Add(LazyStringTable.GetString1908(), -2, HorizontalAlignment.Left);
            ListViewItem item = new ListViewItem(Strings.TableName, 27);
            item.SubItems.Add(dbc.QuoteQualifiedName(LazyStringTable.GetString8()));
            detailsList.Items.Add(item);
            item = new ListViewItem(Strings.FieldName, 27);
            item.SubItems.Add(dbcol.ColumnName);
            detailsList.Items.Add(item);
            item = new ListViewItem(Strings.Datatype, 27);
            item.SubItems.Add(dbcol.DatatypeName);
            detailsList.Items.Add(item);
            item = new ListViewItem(Strings.Size, 27);
            item.SubItems.Add(dbcol.DisplaySize.ToString() ?? LazyStringTable.GetString8());
            detailsList.Items.Add(item);
            item = new ListViewItem(LazyStringTable.GetString4149(), 27);
            item.SubItems.Add(dbcol.Scale.ToString() ?? LazyStringTable.GetString8());
            detailsList.Items.Add(item);
            item = new ListViewItem(Strings.NullsAllowed, 27);
            item.SubItems.Add(dbcol.NullableAsString());
            detailsList.Items.Add(item);
            item = new ListViewItem(Strings.Default, 27);
            item.SubItems.Add(dbcol.DefaultValue);
            detailsList.Items.Add(item);
            item = new ListViewItem(LazyStringTable.GetString7343(), 27);
            // The position shown is the node's index among its siblings in the tree, not the
            // column's ColumnNumber.
            item.SubItems.Add(node.Index.ToString() ?? LazyStringTable.GetString8());
            detailsList.Items.Add(item);
            item = new ListViewItem(Strings.AutoIncrement, 27);
            item.SubItems.Add(dbcol.IsAutoIncrement() ? Strings.Yes : Strings.No);
            detailsList.Items.Add(item);
            // The status label text is set only when ResultsPanel exists. The list itself is
            // filled either way.
            if (ResultsPanel != null)
            {
                StatusLabel.Text = LazyStringTable.GetString7344() + dbc.QuoteQualifiedName(LazyStringTable.GetString8()) + LazyStringTable.GetString1783() + dbcol.ColumnName + LazyStringTable.GetString1695();
            }
            detailsList.ResumeLayout(true);
        }
    }
}
