/*
 * Builds the query editor form's user interface at run time: a record panel with one editor per
 * column, numbered result tabs whose grids carry context menus, the AI chat and query history
 * tabs, the shared result panel, and the context menus for the database tree and the SQL editor.
 * It also prepares the plugin's explain table by running its script one statement at a time.
 * Several fields tie these pieces together. FetchLimit numbers result tabs, ObjectList and
 * SourceObject track result grids, and ExecutionState and the toolbar item fields keep references
 * to menu items once the menus are built. InitInfoPanel must create ResultGrid before
 * BuildGridContextMenu runs, because that menu and its Opening handler read ResultGrid.
 */
namespace QueryEditor
{
    public partial class QueryEditorForm : App.History.ExplorerBase, global::Controls.ICatalogDataSource, App.DataBagWizard.IConnectionAware, App.Connections.ObjectFilter, App.History.ICatalogEvents
    {
        /// <summary>
        /// Lays out one label and one editor per column, top to bottom, in a scrolling panel, and
        /// docks a navigator above it. It returns that navigator, whose rows list holds the editors
        /// in column order. Both the label and the editor are tagged with the column's
        /// ColumnNumber, which ties them to their column. The readOnly flag goes to the navigator
        /// and to every editor.
        /// </summary>
        private global::Controls.RecordNavigatorPanel BuildColumnEditors(System.Windows.Forms.Panel container, System.Collections.Generic.IEnumerable<WinSQL.Logic.DBColumn> columns, bool readOnly)
        {
            // The navigator is docked to the top with a fixed height of 35. The fields panel below
            // fills the rest of the space and scrolls once the rows grow past it.
            global::Controls.RecordNavigatorPanel navigator = new global::Controls.RecordNavigatorPanel(readOnly) { Height = 35, Dock = System.Windows.Forms.DockStyle.Top };
            System.Windows.Forms.Panel fieldsPanel = new System.Windows.Forms.Panel() { Dock = System.Windows.Forms.DockStyle.Fill, AutoScroll = true, BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D };
            // Running vertical offset in pixels for the next row. It starts 10 pixels below the
            // top of the fields panel.
            int top = 10;
            foreach (WinSQL.Logic.DBColumn column in columns)
            {
                // Labels sit in a fixed 150-pixel column at the left and are right-aligned, so
                // their text ends next to the editors that start at x = 170.
                System.Windows.Forms.Label label = new System.Windows.Forms.Label() { Top = top, Left = 10, Width = 150, AutoSize = false, Text = column.ColumnLabel + Resources2.LazyStringTable.LabelSuffix(), TextAlign = System.Drawing.ContentAlignment.MiddleRight, Font = HintLabel.Font, Tag = column.ColumnNumber };
                // The width comes from GetPageSize, which takes the column length and 400. Every
                // editor reports to the same navigator.
                global::Controls.ColumnEditor editor = new global::Controls.ColumnEditor(navigator) { Top = top, Left = 170, Width = GetPageSize(column.ColumnLength, 400), Tag = column.ColumnNumber, ReadOnly = readOnly };
                // Each column gets exactly one of three settings. Columns longer than 255 become
                // 75-pixel multiline boxes and push the next row down by an extra 50 pixels.
                // Otherwise float and integer families only accept numeric input, and all
                // remaining columns are capped at DisplaySize characters. For example, with
                // lengths 30, 1000 and 10 the rows start at 10, 35 and 110, because 35 + 50 + 25 =
                // 110. A numeric column longer than 255 is treated as multiline and is not made
                // numeric-only. A null ActualDataType skips the numeric test and gets a MaxLength.
                if (column.ColumnLength > 255) { editor.Multiline = true; editor.Height = 75; top += 50; } else if (column.ActualDataType != null && (column.ActualDataType.GetFamily() == WinSQL.Logic.DataTypeFamily.DtfFloat || column.ActualDataType.GetFamily() == WinSQL.Logic.DataTypeFamily.DtfInteger)) { editor.NumericOnly = true; } else { editor.MaxLength = (int)column.DisplaySize; }
                // Every editor shares the form's key, key-press and focus handlers, so keyboard
                // handling and tracking of the focused box behave the same for every field.
                editor.KeyUp += new System.Windows.Forms.KeyEventHandler(HandleGridKeyDown); editor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ValidateNumericKey); editor.GotFocus += new System.EventHandler(TrackFocusedTextBox);
                // Editors are added to navigator.rows in the same order as the incoming columns.
                // That order is therefore the navigator's row order.
                navigator.rows.Add(editor);
                fieldsPanel.Controls.Add(label);
                fieldsPanel.Controls.Add(editor);
                // Each row takes at least 25 pixels. Multiline rows take 75 in total, counting the
                // 50 added above.
                top += 25;
            }
            // Gives the navigator the fields panel, so it holds both the editor list and the panel
            // that contains them.
            navigator.ContentPanel(fieldsPanel);
            // The Fill panel is added before the Top-docked navigator. Windows Forms lays out
            // docking from the end of the Controls collection, so the navigator claims the top
            // strip first and the fields panel fills only what remains. Reversing these two adds
            // would let the fill panel take the area under the navigator.
            container.Controls.Add(fieldsPanel);
            container.Controls.Add(navigator);
            return navigator;
        }

        /// <summary>
        /// Creates a new result tab that holds a filterable grid for one result set, adds it to
        /// ResultTabs, and returns the page. Each call increments FetchLimit and uses it as the
        /// tab's number and its Tag. The new grid becomes SourceObject and is paired with its
        /// result set in ObjectList. The grid gets a context menu whose items route to the form's
        /// shared handlers.
        /// </summary>
        private System.Windows.Forms.TabPage AddResultTab2(global::Controls.IResultSet resultSet, System.Collections.Generic.List<WinSQL.Logic.DBColumn> columns)
        {
            // FetchLimit is incremented before it is used, so the first tab built is number 1. The
            // counter never goes down here, so tab numbers stay unique even after tabs are closed.
            global::Controls.FilterableDataGrid grid = new global::Controls.FilterableDataGrid(resultSet); FetchLimit++;
            // A title can be embedded in the query text as a marker. It is read from the script
            // with its parameters removed.
            string title = global::Data.Generation.ConfigParser.GetMarkerValue(Resources2.LazyStringTable.TabTitleMarker(), resultSet.GetQueryBundle().ScriptWithoutParams);
            // When the script has no marker, or the marker is empty, the title falls back to a
            // fixed prefix plus the counter. With FetchLimit at 3, the title is the prefix
            // followed by "3".
            if (string.IsNullOrEmpty(title)) { title = Resources2.LazyStringTable.DefaultResultTabPrefix() + FetchLimit.ToString(); }
            System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage(title);
            page.Controls.Add(grid);
            // The tab icon shows whether the query ran with script parameters. Each case uses its
            // own fixed image index.
            if (resultSet.HasScriptParams())
            { page.ImageIndex = 195; }
            else
            { page.ImageIndex = 53; }
            // The tab's Tag holds the same number used in its default title, so a page can be
            // matched to its sequence number even when it shows a marker title.
            page.Tag = FetchLimit;
            ResultTabs.Controls.Add(page);
            // Removing and re-adding SchemaTab moves it behind the result tab just added, so it
            // stays last no matter how many result tabs exist.
            ResultTabs.Controls.Remove(SchemaTab);
            ResultTabs.Controls.Add(SchemaTab);
            // Column metadata is assigned before FitColumnWidths is called below, so widths are
            // computed with the columns known.
            grid.DbColumns = columns;
            grid.HeaderOptions = 3;
            // The newest grid becomes SourceObject. Any previously current grid is replaced.
            SourceObject = grid;
            // ObjectList is created on first use. After that it gains one grid and result-set pair
            // per tab, and nothing is removed from it here.
            if (ObjectList == null)
            { ObjectList = new System.Collections.Generic.List<global::Controls.DataPair>(); }
            ObjectList.Add(new global::Controls.DataPair(grid, resultSet));
            grid.FitColumnWidths();
            grid.CurrentCellChanged += new System.EventHandler(RefreshCurrentCell);
            // Foreign-key lookup follows the current option at the moment the tab is created. A
            // later change to the option does not affect grids that already exist.
            grid.LookupEnabled = App.History.AppSettings.Instance().Options().ForeignKeyLookup();
            System.Windows.Forms.ContextMenuStrip menu = new System.Windows.Forms.ContextMenuStrip();
            // Items are added and wired one after another, and the same item variable is reused.
            // Their order here is the order shown in the menu.
            System.Windows.Forms.ToolStripItem item = menu.Items.Add(WinSQL.Properties.Strings.Search + Resources2.LazyStringTable.DialogMenuSuffix(), global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.SearchIcon)); item.Click += new System.EventHandler(OnObjectOpenClick);
            item = menu.Items.Add(WinSQL.Properties.Strings.DisplaySQL, global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.SqlIcon)); item.Click += new System.EventHandler(CopyMessageText);
            item = menu.Items.Add(WinSQL.Properties.Strings.DisplayAllColumns, global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.AddIcon)); item.Click += new System.EventHandler(ExecuteSelectedItem);
            menu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            item = menu.Items.Add(WinSQL.Properties.Strings.ExportData + Resources2.LazyStringTable.DialogMenuSuffix(), global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.ExecuteIcon)); item.Click += new System.EventHandler(ShowTreeItemProperties);
            item = menu.Items.Add(WinSQL.Properties.Strings.OpenInMsExcel + Resources2.LazyStringTable.DialogMenuSuffix(), global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.ExcelIcon)); item.Click += new System.EventHandler(RouteEditorEvent);
            item = menu.Items.Add(WinSQL.Properties.Strings.SaveColumnsToFiles + Resources2.LazyStringTable.DialogMenuSuffix(), global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.SaveIcon)); item.Click += new System.EventHandler(OnSaveColumnToFilesClick);
            menu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            // All copy variants share CopyDataToClipboard, and only the item's Tag tells them
            // apart. Tag0 is the plain copy, and Tag1 to Tag5 are the extended forms below.
            item = menu.Items.Add(WinSQL.Properties.Strings.CopyToClipboard, global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.CopyIcon)); item.Tag = Resources2.LazyStringTable.Tag0(); item.Click += new System.EventHandler(CopyDataToClipboard);
            item = menu.Items.Add(WinSQL.Properties.Strings.ExtendedCopy);
            // Adding text to a context menu yields a ToolStripMenuItem. The cast only guards
            // access to DropDownItems, and the submenu is skipped if the cast fails.
            System.Windows.Forms.ToolStripMenuItem extendedCopy = item as System.Windows.Forms.ToolStripMenuItem;
            if (extendedCopy != null)
            {
                item = extendedCopy.DropDownItems.Add(WinSQL.Properties.Strings.CopyEntireRow); item.Tag = Resources2.LazyStringTable.Tag1(); item.Click += new System.EventHandler(CopyDataToClipboard);
                item = extendedCopy.DropDownItems.Add(WinSQL.Properties.Strings.CopyEntireColumn); item.Tag = Resources2.LazyStringTable.Tag2(); item.Click += new System.EventHandler(CopyDataToClipboard);
                item = extendedCopy.DropDownItems.Add(WinSQL.Properties.Strings.CopyEntireGrid); item.Tag = Resources2.LazyStringTable.Tag3(); item.Click += new System.EventHandler(CopyDataToClipboard);
                extendedCopy.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
                item = extendedCopy.DropDownItems.Add(WinSQL.Properties.Strings.CopyCSV); item.Tag = Resources2.LazyStringTable.Tag4(); item.Click += new System.EventHandler(CopyDataToClipboard);
                item = extendedCopy.DropDownItems.Add(Resources2.LazyStringTable.ExtendedCopyItemText()); item.Tag = Resources2.LazyStringTable.Tag5(); item.Click += new System.EventHandler(CopyDataToClipboard);
            }
            item = menu.Items.Add(WinSQL.Properties.Strings.SaveGrid + Resources2.LazyStringTable.DialogMenuSuffix(), global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.SaveIcon)); item.Click += new System.EventHandler(ExportResultGrid);
            item = menu.Items.Add(WinSQL.Properties.Strings.Zoom, global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.ZoomIcon)); item.Click += new System.EventHandler(OnResultSelected);
            menu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            item = menu.Items.Add(WinSQL.Properties.Strings.PrintResultGrid, global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.PrintAction)); item.Click += new System.EventHandler(OnExportRequested);
            item = menu.Items.Add(WinSQL.Properties.Strings.SaveToExecutable + Resources2.LazyStringTable.DialogMenuSuffix(), global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.ExecutableIcon)); item.Click += new System.EventHandler(GenerateExecutable);
            // OnContextMenuOpening runs each time this menu is about to open.
            menu.Opening += new System.ComponentModel.CancelEventHandler(OnContextMenuOpening);
            grid.ContextMenuStrip = menu;
            // The menu's Tag records the grid it belongs to. One set of handler methods serves
            // every result tab, so this is how a menu is tied to its own grid.
            menu.Tag = grid;
            return page;
        }

        /// <summary>
        /// Puts a new AI assistant control on the AI chat tab and stores it in ActiveSession. The
        /// tab page is created only on the first call and then reused. A new assistant is created
        /// and added on every call.
        /// </summary>
        private void InitAiChatTab()
        {
            if (aiChatTab == null)
            { aiChatTab = new System.Windows.Forms.TabPage(WinSQL.Properties.Strings.AiChat) { ImageIndex = 96 }; }
            ActiveSession = new global::Controls.AiAssistant(this);
            aiChatTab.Controls.Add(ActiveSession);
        }

        /// <summary>
        /// Builds the query history view inside HistoryTab. A horizontal split puts the history
        /// grid on top and a styled Scintilla editor below. The grid's SelectionChanged event goes
        /// to OnPreviewSelectionChanged, and the grid gets its own context menu.
        /// </summary>
        private void InitQueryTab()
        {
            System.Windows.Forms.SplitContainer split = new System.Windows.Forms.SplitContainer() { Dock = System.Windows.Forms.DockStyle.Fill, Orientation = System.Windows.Forms.Orientation.Horizontal };
            // The history grid is built on EditorBridge and stored in SearchOptions. The context
            // menu below is attached to it.
            SearchOptions = new Dialogs.QueryHistoryGrid(EditorBridge);
            DefinitionEditor = new ScintillaNET.Scintilla() { Dock = System.Windows.Forms.DockStyle.Fill };
            // The preview editor gets the same editor styling as the other Scintilla editors set
            // up in this form.
            App.Editing.StyleManager.ApplyEditorStyles(DefinitionEditor);
            SearchOptions.SelectionChanged += new System.EventHandler(OnPreviewSelectionChanged);
            split.Panel1.Controls.Add(SearchOptions);
            split.Panel2.Controls.Add(DefinitionEditor);
            System.Windows.Forms.ContextMenuStrip menu = new System.Windows.Forms.ContextMenuStrip();
            System.Windows.Forms.ToolStripItem item = menu.Items.Add(WinSQL.Properties.Strings.RunQuery, global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.CreateTable2)); item.Click += new System.EventHandler(OpenCellValue);
            item = menu.Items.Add(WinSQL.Properties.Strings.CopyToClipboard, global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.CopyIcon)); item.Click += new System.EventHandler(CopyComments);
            item = menu.Items.Add(WinSQL.Properties.Strings.CopyAll, global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.CopyAllIcon)); item.Click += new System.EventHandler(ExportResultRows);
            item = menu.Items.Add(WinSQL.Properties.Strings.PasteToQueryTab, global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.PasteIcon)); item.Click += new System.EventHandler(OnOpenRecentFile);
            menu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            item = menu.Items.Add(WinSQL.Properties.Strings.ClearFilter, global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.SearchIcon)); item.Click += new System.EventHandler(ResetFilterBox);
            menu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            item = menu.Items.Add(WinSQL.Properties.Strings.DeleteAllRecords, global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.DeleteAllIcon)); item.Click += new System.EventHandler(DeleteAllRecords);
            // The menu goes on the history grid only. The preview editor below it keeps its
            // default behaviour.
            SearchOptions.ContextMenuStrip = menu;
            HistoryTab.Controls.Add(split);
        }

        /// <summary>
        /// Starts a new query set and moves the user to its editor. It returns false, and changes
        /// nothing, while the forward toolbar button is disabled. The error message shown ties that
        /// state to queries still running.
        /// </summary>
        public bool OpenNewQueryTab()
        {
            if (!ToolbarForwardButton.Enabled)
            {
                App.Core.Logger.ShowError(this, WinSQL.Properties.Strings.YouCannotCreateAnotherQueryPageWhileQueriesAreRunn);
                return false;
            }

            // The order matters. The state of the currently selected query set is captured before
            // the new one is created, so switching away does not lose it. The tab is then selected
            // by name, and the editor gets focus.
            CaptureQuerySetState(QuerySetCombo.SelectedIndex); CreateQuerySet(Resources2.LazyStringTable.NewQuerySetName()); SelectTabByName(Resources2.LazyStringTable.Tag1());
            sqlEditor.Focus();

            return true;
        }

        /// <summary>
        /// Click handler. It discards the result, because OpenNewQueryTab reports refusal to the
        /// user itself.
        /// </summary>
        private void OnNewTabClicked(object sender, System.EventArgs e) { OpenNewQueryTab(); }

        /// <summary>
        /// Creates the shared result-area controls once: content panel, details list, result grid,
        /// SQL editor, explain panel and message box. It wires the grid's events, builds the grid's
        /// context menu and shows the result panel in its small layout. Later calls return at once,
        /// because ContentPanel is the only guard and it is assigned first.
        /// </summary>
        private void InitInfoPanel()
        {
            if (ContentPanel != null) return;
            ContentPanel = new System.Windows.Forms.Panel() { Dock = System.Windows.Forms.DockStyle.Fill };
            detailsList = new System.Windows.Forms.ListView() { Dock = System.Windows.Forms.DockStyle.Fill };
            ResultGrid = new global::Controls.FilterableDataGrid() { Dock = System.Windows.Forms.DockStyle.Fill };
            SqlEditor = new ScintillaNET.Scintilla() { Dock = System.Windows.Forms.DockStyle.Fill };
            ExplainPanel = new System.Windows.Forms.Panel() { Dock = System.Windows.Forms.DockStyle.Fill };
            // The message box uses the configured result font and scrolls both ways without
            // wrapping, so long lines stay on one line.
            messageBox = new System.Windows.Forms.RichTextBox() { Dock = System.Windows.Forms.DockStyle.Fill, Font = App.History.AppSettings.Instance().Options().ResultFont(), WordWrap = false, ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Both };
            // The details list shows read-only rows in report view, with full-row selection and
            // grid lines. Columns cannot be reordered.
            detailsList.View = System.Windows.Forms.View.Details;
            detailsList.LabelEdit = false;
            detailsList.AllowColumnReorder = false;
            detailsList.CheckBoxes = false;
            detailsList.FullRowSelect = true;
            detailsList.GridLines = true;
            // All three image lists use the same catalog list, so one image index means the same
            // icon whatever view mode the list is in.
            detailsList.SmallImageList = global::Controls.ImageCatalog.Instance().GetImageList();
            detailsList.LargeImageList = global::Controls.ImageCatalog.Instance().GetImageList();
            detailsList.StateImageList = global::Controls.ImageCatalog.Instance().GetImageList();
            ResultGrid.CurrentCellChanged += new System.EventHandler(RefreshCurrentCell);
            ResultGrid.DoubleClick += new System.EventHandler(HandleGridClick);
            // The form itself resolves foreign-key lookups for the grid, using the
            // ICatalogDataSource it implements.
            ResultGrid.SetForeignKeyResolver(this);
            ResultGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(OnResultMouseDown);
            App.Editing.StyleManager.ApplyEditorStyles(SqlEditor);
            // This must follow the creation of ResultGrid. The menu is attached to ResultGrid, and
            // its Opening handler reads ResultGrid when the menu opens.
            BuildGridContextMenu();
            ShowResultPanel(Density.Small, false);
        }

        /// <summary>
        /// Builds the context menu of the shared ResultGrid. It offers copy modes, search, export,
        /// filter, record editing, zoom and print, plus save items that appear only when the grid
        /// holds an exportable result.
        /// </summary>
        private void BuildGridContextMenu()
        {
            System.Windows.Forms.ContextMenuStrip menu = new System.Windows.Forms.ContextMenuStrip();
            System.Windows.Forms.ToolStripItem item = menu.Items.Add(WinSQL.Properties.Strings.CopyToClipboard, global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.CopyIcon));
            // As in the result-tab menus, the copy items share CopyDataToClipboard and are told
            // apart by Tag0 to Tag4. This menu has no Tag5 variant.
            item.Tag = Resources2.LazyStringTable.Tag0();
            item.Click += new System.EventHandler(CopyDataToClipboard);
            item = menu.Items.Add(WinSQL.Properties.Strings.ExtendedCopy);
            System.Windows.Forms.ToolStripMenuItem extendedCopy = item as System.Windows.Forms.ToolStripMenuItem;
            if (extendedCopy != null)
            {
                item = extendedCopy.DropDownItems.Add(WinSQL.Properties.Strings.CopyEntireRow);
                item.Tag = Resources2.LazyStringTable.Tag1();
                item.Click += new System.EventHandler(CopyDataToClipboard);
                item = extendedCopy.DropDownItems.Add(WinSQL.Properties.Strings.CopyEntireColumn);
                item.Tag = Resources2.LazyStringTable.Tag2();
                item.Click += new System.EventHandler(CopyDataToClipboard);
                item = extendedCopy.DropDownItems.Add(WinSQL.Properties.Strings.CopyEntireGrid);
                item.Tag = Resources2.LazyStringTable.Tag3();
                item.Click += new System.EventHandler(CopyDataToClipboard);
                extendedCopy.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
                item = extendedCopy.DropDownItems.Add(WinSQL.Properties.Strings.CopyCSV);
                item.Tag = Resources2.LazyStringTable.Tag4();
                item.Click += new System.EventHandler(CopyDataToClipboard);
            }
            item = menu.Items.Add(WinSQL.Properties.Strings.Search + Resources2.LazyStringTable.DialogMenuSuffix(), global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.SearchIcon));
            item.Click += new System.EventHandler(OnObjectOpenClick);
            item = menu.Items.Add(WinSQL.Properties.Strings.DisplaySQL, global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.SqlIcon));
            item.Click += new System.EventHandler(CopyMessageText);
            item = menu.Items.Add(WinSQL.Properties.Strings.DisplayAllColumns, global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.AddIcon));
            item.Click += new System.EventHandler(ExecuteSelectedItem);
            menu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            item = menu.Items.Add(WinSQL.Properties.Strings.ExportData + Resources2.LazyStringTable.AltMenuSuffix(), global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.ExecuteIcon));
            item.Click += new System.EventHandler(ShowTreeItemProperties);
            item = menu.Items.Add(WinSQL.Properties.Strings.OpenInMsExcel + Resources2.LazyStringTable.DialogMenuSuffix(), global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.ExcelIcon));
            item.Click += new System.EventHandler(RouteEditorEvent);
            menu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            item = menu.Items.Add(WinSQL.Properties.Strings.ApplyFilter + Resources2.LazyStringTable.DialogMenuSuffix(), global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.SearchIcon));
            item.Click += new System.EventHandler(OpenSqlFile);
            item = menu.Items.Add(WinSQL.Properties.Strings.ClearFilter + Resources2.LazyStringTable.DialogMenuSuffix(), global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.ClearFilterIcon));
            item.Click += new System.EventHandler(ClearFilterAndRefresh);
            // The clear-filter item is kept in ToolbarCommitItem, so other code can reach it after
            // the menu is built.
            ToolbarCommitItem = item;
            menu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            item = menu.Items.Add(WinSQL.Properties.Strings.UpdateRecord + Resources2.LazyStringTable.DialogMenuSuffix(), global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.EditIcon));
            item.Click += new System.EventHandler(HandleGridClick);
            item = menu.Items.Add(WinSQL.Properties.Strings.InsertNewRecord + Resources2.LazyStringTable.DialogMenuSuffix(), global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.AddIcon));
            item.Click += new System.EventHandler(OnRefreshResults);
            item = menu.Items.Add(WinSQL.Properties.Strings.DuplicateRecord + Resources2.LazyStringTable.DialogMenuSuffix(), global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.DuplicateIcon));
            item.Click += new System.EventHandler(RefreshAllClick);
            item = menu.Items.Add(WinSQL.Properties.Strings.DeleteCurrentRecord, global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.DeleteIcon));
            item.Click += new System.EventHandler(RunRowWhereQuery);
            menu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            item = menu.Items.Add(WinSQL.Properties.Strings.Zoom, global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.ZoomIcon));
            item.Click += new System.EventHandler(OnResultSelected);
            item = menu.Items.Add(WinSQL.Properties.Strings.Print, global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.PrintAction));
            item.Click += new System.EventHandler(OnExportRequested);
            // The save items are shown only while the grid's data source is an ExportableResult.
            // Their visibility is set each time the menu opens, so later data source changes are
            // followed.
            System.Windows.Forms.ToolStripSeparator saveSeparator = new System.Windows.Forms.ToolStripSeparator();
            menu.Items.Add(saveSeparator);
            System.Windows.Forms.ToolStripItem saveGridItem = menu.Items.Add(WinSQL.Properties.Strings.SaveGrid, global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.SaveIcon));
            saveGridItem.Click += new System.EventHandler(ExportResultGrid);
            System.Windows.Forms.ToolStripItem saveExecutableItem = menu.Items.Add(WinSQL.Properties.Strings.SaveToExecutable + Resources2.LazyStringTable.DialogMenuSuffix(), global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.ExecutableIcon));
            saveExecutableItem.Click += new System.EventHandler(GenerateExecutable);
            // The anonymous handler is added before OnContextMenuOpening, so it runs first.
            // OnContextMenuOpening therefore sees save-item visibility that already matches the
            // current data source.
            menu.Opening += delegate
            {
                // The check runs on every opening, so it follows data source changes made after
                // the menu was built.
                bool exportable = ResultGrid.GetDataSource() is Dialogs2.ExportableResult;
                saveSeparator.Visible = exportable;
                saveGridItem.Visible = exportable;
                saveExecutableItem.Visible = exportable;
            };
            menu.Opening += new System.ComponentModel.CancelEventHandler(OnContextMenuOpening);
            ResultGrid.ContextMenuStrip = menu;
            // As with the result-tab grids, the menu's Tag records the grid it serves.
            menu.Tag = ResultGrid;
        }

        /// <summary>
        /// Builds and returns the database-object context menu. A new ContextMenuSet replaces any
        /// earlier ExecutionState, and its fields point at this menu's top-level items.
        /// UpdateContextMenu runs each time the menu opens. The caller decides where the returned
        /// menu is attached.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip BuildDatabaseMenu()
        {
            ExecutionState = new ContextMenuSet();
            System.Windows.Forms.ContextMenuStrip menu = new System.Windows.Forms.ContextMenuStrip();
            // Each top-level item is stored in its own ExecutionState field, wired to its handler,
            // and given white as its transparent image colour.
            ExecutionState.ToolItem14 = menu.Items.Add(WinSQL.Properties.Strings.ButtonRefresh, global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.RefreshIcon)); ExecutionState.ToolItem14.Click += new System.EventHandler(OnRefreshCatalogClick); ExecutionState.ToolItem14.ImageTransparentColor = System.Drawing.Color.White;
            ExecutionState.ToolItem01 = menu.Items.Add(WinSQL.Properties.Strings.CopyToClipboard, global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.CopyIcon)); ExecutionState.ToolItem01.Click += new System.EventHandler(OnCopyNodeText); ExecutionState.ToolItem01.ImageTransparentColor = System.Drawing.Color.White;
            ExecutionState.ToolItem12 = menu.Items.Add(WinSQL.Properties.Strings.PasteToQueryTab, global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.PasteIcon)); ExecutionState.ToolItem12.Click += new System.EventHandler(OnTreeNodeInsert); ExecutionState.ToolItem12.ImageTransparentColor = System.Drawing.Color.White;
            ExecutionState.ToolItem03 = menu.Items.Add(WinSQL.Properties.Strings.CreateNewTable, global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.NewTableIcon)); ExecutionState.ToolItem03.Click += new System.EventHandler(OnDeleteObjectClick); ExecutionState.ToolItem03.ImageTransparentColor = System.Drawing.Color.White;
            menu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            ExecutionState.ToolItem05 = menu.Items.Add(WinSQL.Properties.Strings.GenerateCode);
            System.Windows.Forms.ToolStripMenuItem submenu = ExecutionState.ToolItem05 as System.Windows.Forms.ToolStripMenuItem;
            if (submenu != null)
            {
                // All code-generation subitems share OnTableActionClick. Tag1 to Tag7 select which
                // statement or output to generate.
                System.Windows.Forms.ToolStripItem codeItem = submenu.DropDownItems.Add(WinSQL.Properties.Strings.SelectStatement, global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.CreateTable2)); codeItem.Tag = Resources2.LazyStringTable.Tag1(); codeItem.Click += new System.EventHandler(OnTableActionClick); codeItem.ImageTransparentColor = System.Drawing.Color.White;
                codeItem = submenu.DropDownItems.Add(WinSQL.Properties.Strings.InsertStatement, global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.AddIcon)); codeItem.Tag = Resources2.LazyStringTable.Tag2(); codeItem.Click += new System.EventHandler(OnTableActionClick); codeItem.ImageTransparentColor = System.Drawing.Color.White;
                codeItem = submenu.DropDownItems.Add(WinSQL.Properties.Strings.UpdateStatement, global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.EditIcon)); codeItem.Tag = Resources2.LazyStringTable.Tag3(); codeItem.Click += new System.EventHandler(OnTableActionClick); codeItem.ImageTransparentColor = System.Drawing.Color.White;
                codeItem = submenu.DropDownItems.Add(WinSQL.Properties.Strings.DeleteStatement, global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.DeleteIcon)); codeItem.Tag = Resources2.LazyStringTable.Tag4(); codeItem.Click += new System.EventHandler(OnTableActionClick); codeItem.ImageTransparentColor = System.Drawing.Color.White;
                submenu.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
                codeItem = submenu.DropDownItems.Add(WinSQL.Properties.Strings.CreateView, global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.ScriptIcon)); codeItem.Tag = Resources2.LazyStringTable.Tag5(); codeItem.Click += new System.EventHandler(OnTableActionClick); codeItem.ImageTransparentColor = System.Drawing.Color.White;
                codeItem = submenu.DropDownItems.Add(WinSQL.Properties.Strings.DropTableStatement, global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.DropIcon)); codeItem.Tag = Resources2.LazyStringTable.Tag6(); codeItem.Click += new System.EventHandler(OnTableActionClick); codeItem.ImageTransparentColor = System.Drawing.Color.White;
                submenu.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
                codeItem = submenu.DropDownItems.Add(WinSQL.Properties.Strings.DataAccessObjects + Resources2.LazyStringTable.DialogMenuSuffix(), global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.CodeIcon)); codeItem.Tag = Resources2.LazyStringTable.Tag7(); codeItem.Click += new System.EventHandler(OnTableActionClick); codeItem.ImageTransparentColor = System.Drawing.Color.White;
            }
            ExecutionState.ToolItem09 = menu.Items.Add(WinSQL.Properties.Strings.ImportText + Resources2.LazyStringTable.DialogMenuSuffix(), global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.ExecuteIcon)); ExecutionState.ToolItem09.Click += new System.EventHandler(OnRefreshTreeClick); ExecutionState.ToolItem09.ImageTransparentColor = System.Drawing.Color.White;
            ExecutionState.ToolItem10 = menu.Items.Add(WinSQL.Properties.Strings.ExportToText + Resources2.LazyStringTable.DialogMenuSuffix(), global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.ExportTextIcon)); ExecutionState.ToolItem10.Click += new System.EventHandler(OnOpenTableEditor); ExecutionState.ToolItem10.ImageTransparentColor = System.Drawing.Color.White;
            ExecutionState.ToolItem11 = menu.Items.Add(WinSQL.Properties.Strings.ExportEveryTableToText + Resources2.LazyStringTable.DialogMenuSuffix(), global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.ExportTextIcon)); ExecutionState.ToolItem11.Click += new System.EventHandler(OnShowDesignerClick); ExecutionState.ToolItem11.ImageTransparentColor = System.Drawing.Color.White;
            ExecutionState.ToolItem02 = menu.Items.Add(WinSQL.Properties.Strings.CreateDatabag + Resources2.LazyStringTable.DialogMenuSuffix(), global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.DataBagIcon)); ExecutionState.ToolItem02.Click += new System.EventHandler(OnScriptTableClick); ExecutionState.ToolItem02.ImageTransparentColor = System.Drawing.Color.White;
            ExecutionState.ToolItem08 = menu.Items.Add(WinSQL.Properties.Strings.GenerateTestData + Resources2.LazyStringTable.DialogMenuSuffix(), global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.DuplicateIcon)); ExecutionState.ToolItem08.Click += new System.EventHandler(OnShowPropertiesClick); ExecutionState.ToolItem08.ImageTransparentColor = System.Drawing.Color.White;
            ExecutionState.ToolItem06 = menu.Items.Add(WinSQL.Properties.Strings.GenerateCreateTableStatement + Resources2.LazyStringTable.DialogMenuSuffix(), global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.ScriptIcon)); ExecutionState.ToolItem06.Click += new System.EventHandler(OnExportScriptClick); ExecutionState.ToolItem06.ImageTransparentColor = System.Drawing.Color.White;
            ExecutionState.ToolItem07 = menu.Items.Add(WinSQL.Properties.Strings.GenerateInsertIntoStatements);
            submenu = ExecutionState.ToolItem07 as System.Windows.Forms.ToolStripMenuItem;
            if (submenu != null)
            {
                // Both insert-statement subitems share OnIndexActionClick. Tag1 means the selected
                // table and Tag2 means multiple tables.
                System.Windows.Forms.ToolStripItem insertItem = submenu.DropDownItems.Add(WinSQL.Properties.Strings.SelectedTable + Resources2.LazyStringTable.DialogMenuSuffix(), global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.TableIcon)); insertItem.Tag = Resources2.LazyStringTable.Tag1(); insertItem.Click += new System.EventHandler(OnIndexActionClick); insertItem.ImageTransparentColor = System.Drawing.Color.White;
                insertItem = submenu.DropDownItems.Add(WinSQL.Properties.Strings.MultipleTables + Resources2.LazyStringTable.DialogMenuSuffix(), global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.AddIcon)); insertItem.Tag = Resources2.LazyStringTable.Tag2(); insertItem.Click += new System.EventHandler(OnIndexActionClick); insertItem.ImageTransparentColor = System.Drawing.Color.White;
            }
            ExecutionState.ToolItem13 = menu.Items.Add(WinSQL.Properties.Strings.RebuildIndex + Resources2.LazyStringTable.DialogMenuSuffix(), global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.IndexIcon)); ExecutionState.ToolItem13.Click += new System.EventHandler(OnRecreateIndexClick); ExecutionState.ToolItem13.ImageTransparentColor = System.Drawing.Color.White;
            ExecutionState.ToolItem15 = menu.Items.Add(WinSQL.Properties.Strings.RunProcedure + Resources2.LazyStringTable.AltMenuSuffix(), global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.ProcedureIcon)); ExecutionState.ToolItem15.Click += new System.EventHandler(OnShowIndexDetailsClick); ExecutionState.ToolItem15.ImageTransparentColor = System.Drawing.Color.White;
            // Unlike the other items, this one leaves ImageTransparentColor at its default.
            ExecutionState.ToolItem04 = menu.Items.Add(WinSQL.Properties.Strings.ExplainWithAi, global::Controls.ImageCatalog.Instance().GetImage(global::Controls.ImageCatalog.ImageKey.AiIcon)); ExecutionState.ToolItem04.Click += new System.EventHandler(OnScriptSelectedObject);
            menu.Opening += new System.ComponentModel.CancelEventHandler(UpdateContextMenu);
            return menu;
        }

        /// <summary>
        /// Builds the SQL editor's context menu and attaches it to sqlEditor. Some items are
        /// enabled or disabled once, at build time, from the feature flag and AI preferences. The
        /// commit, rollback and AI items are kept in toolbar fields, and OnEditMenuOpening runs
        /// each time the menu opens.
        /// </summary>
        private void BuildEditorContextMenu()
        {
            System.Windows.Forms.ContextMenuStrip menu = new System.Windows.Forms.ContextMenuStrip();
            System.Windows.Forms.ToolStripItem item = menu.Items.Add(WinSQL.Properties.Strings.CuT); item.Click += new System.EventHandler(OnCutEditorClick);
            item = menu.Items.Add(WinSQL.Properties.Strings.Copy); item.Click += new System.EventHandler(OnCopyEditorClick);
            item = menu.Items.Add(WinSQL.Properties.Strings.Paste); item.Click += new System.EventHandler(OnPasteClick);
            item = menu.Items.Add(WinSQL.Properties.Strings.ExtendedCopy);
            System.Windows.Forms.ToolStripMenuItem extendedCopy = item as System.Windows.Forms.ToolStripMenuItem;
            if (extendedCopy != null)
            {
                // The three extended-copy variants share HandleEditMenuClick and are told apart by
                // Tag1 to Tag3.
                item = extendedCopy.DropDownItems.Add(WinSQL.Properties.Strings.ConvertToCode + Resources2.LazyStringTable.DialogMenuSuffix()); item.Tag = Resources2.LazyStringTable.Tag1(); item.Click += new System.EventHandler(HandleEditMenuClick);
                item = extendedCopy.DropDownItems.Add(WinSQL.Properties.Strings.CopyToHtml); item.Tag = Resources2.LazyStringTable.Tag2(); item.Click += new System.EventHandler(HandleEditMenuClick);
                item = extendedCopy.DropDownItems.Add(WinSQL.Properties.Strings.CopyAsRichText); item.Tag = Resources2.LazyStringTable.Tag3(); item.Click += new System.EventHandler(HandleEditMenuClick);
            }
            item = menu.Items.Add(WinSQL.Properties.Strings.SelectAll); item.Click += new System.EventHandler(OnSelectAllClick);
            menu.Items.Add(Resources2.LazyStringTable.MenuSeparatorText());
            // Enabled state is read once, when the menu is built. A later change to the feature
            // flag is not reflected unless other code resets it.
            item = menu.Items.Add(WinSQL.Properties.Strings.SaveNamedQuery + Resources2.LazyStringTable.DialogMenuSuffix()); item.Click += new System.EventHandler(OnRefreshEditorClick); item.Enabled = App.Core.Logger.IsFeatureEnabled();
            menu.Items.Add(Resources2.LazyStringTable.MenuSeparatorText());
            item = menu.Items.Add(WinSQL.Properties.Strings.FormatSQL); item.Click += new System.EventHandler(InsertQuotedNames); item.Enabled = App.Core.Logger.IsFeatureEnabled();
            // The AI item needs all three conditions: the feature flag, a visible AI chat tab and
            // AI chat being enabled. It is kept in ToolbarPrintItem.
            ToolbarPrintItem = menu.Items.Add(WinSQL.Properties.Strings.ExplainWithAi); ToolbarPrintItem.Click += new System.EventHandler(ExecuteSqlClick); ToolbarPrintItem.Enabled = App.Core.Logger.IsFeatureEnabled() && WinSQL.Config.WinSqlPref.GetInstance().AiChatTabVisible && WinSQL.Config.WinSqlPref.GetInstance().AiChatEnabled;
            item = menu.Items.Add(WinSQL.Properties.Strings.DisplayNativeSql); item.Click += new System.EventHandler(InsertTemplate);
            item = menu.Items.Add(WinSQL.Properties.Strings.GenerateInsertIntoStatements); item.Click += new System.EventHandler(OnRefreshRequested);
            menu.Items.Add(Resources2.LazyStringTable.MenuSeparatorText());
            // The commit and rollback items are kept in ToolbarNewItem and ToolbarExportItem, so
            // their state can be changed from outside this method.
            ToolbarNewItem = menu.Items.Add(WinSQL.Properties.Strings.CommitTransaction); ToolbarNewItem.Click += new System.EventHandler(CommitChanges);
            ToolbarExportItem = menu.Items.Add(WinSQL.Properties.Strings.RollbackTransaction); ToolbarExportItem.Click += new System.EventHandler(OnRollbackClick);
            sqlEditor.ContextMenuStrip = menu;
            menu.Opening += new System.ComponentModel.CancelEventHandler(OnEditMenuOpening);
        }

        /// <summary>
        /// Creates the explain table from the plugin's "ExplainTableScript" setting. It returns
        /// false when there are no connection parameters or the script is missing or empty.
        /// Otherwise the script is expanded for the current connection, split into statements, and
        /// run in order.
        /// </summary>
        private bool EnsureExplainTable()
        {
            if (connectionParams == null) return false; string explainDdl = connectionParams.Plugin.GetValue("ExplainTableScript");
            // The raw DDL goes through SqlFormatter with the connection parameters and connection
            // before it is split. Both trailing arguments are null.
            if (string.IsNullOrEmpty(explainDdl)) return false; string script = App.Connections.SqlFormatter.Instance().BuildScript(connectionParams, EnsureConnection(), explainDdl, null, null); App.Connections.BatchExecutor batch = new App.Connections.BatchExecutor();
            // FindMatches splits the script using the active connection profile and returns the
            // number of statements. GetSegment then reads them by index, from 0 up to that count.
            int count = batch.FindMatches(script, App.History.AppSettings.GetInstance().GetConnectionProfile());
            for (int index = 0; index < count; index++)
            {
                string statement = batch.GetSegment(index);
                // Each statement gets a fresh error buffer, so a failure message carries only that
                // statement's errors.
                System.Text.StringBuilder errors = new System.Text.StringBuilder();
                // The first failing statement ends the loop. The user sees that statement and its
                // errors, and the method returns false. Later statements are not run, and
                // statements that already succeeded are not undone here.
                if (!EnsureConnection().ExecuteSingleStatement(statement, errors))
                { App.Core.Logger.ShowError(this, string.Format(WinSQL.Properties.Strings.UnableToCreateExplainTable, statement, errors)); return false; }
            }

            // Also reached when the script splits into zero statements.
            return true;
        }
    }
}
