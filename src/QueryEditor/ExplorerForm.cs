/*
 * Hosts three tabs for named queries, saved grids and recent files, each an image list filled from
 * its own store. The lists are created when the form is first shown, not in the constructor, so
 * the public Refresh methods do nothing until then. Named queries can be opened in a session,
 * deleted, or dragged out as a payload. They can also be run on a worker thread, which connects,
 * executes the query and copies the result text to the clipboard through the UI thread.
 * Double-clicks open a saved grid in a file browser or a recent file in the main form's active
 * child window.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using App.Core;
using Controls;
using Data.Generation;
using Resources2;
using WinSQL.Logic;

namespace QueryEditor
{
    public class ExplorerForm : App.History.ExplorerBase
    {
        /// <summary>
        /// Used for listing named queries; the delete, open and run paths each create their own
        /// SettingsStore instead.
        /// </summary>
        private readonly SettingsStore settingsStore = new SettingsStore();
        private ImageListBox namedQueryList;
        private ImageListBox recentFileList;
        private ImageListBox savedGridList;

        /// <summary>
        /// (-1, -1) means no drag is pending; a left press on the selected named query stores its
        /// position, and OnNamedQueryMouseMove starts the drag from there.
        /// </summary>
        private System.Drawing.Point dragStartPoint = new System.Drawing.Point(-1, -1);
        private TabControl tabControl;
        private TabPage namedQueriesPage;
        private TabPage savedGridsPage;
        private TabPage recentFilesPage;

        private System.ComponentModel.IContainer components = null;

        // Constructors
        public ExplorerForm()
        {
            this.InitializeComponent();
            this.ApplyLocalizedStrings();
            // Relies on the main form instance existing by the time the explorer is constructed.
            Icon = Dialogs.MainForm.GetInstance().Icon;
        }

        private void InitializeNamedQueryList()
        {
            this.namedQueryList = new ImageListBox { Dock = DockStyle.Fill };
            this.namedQueryList.Images = ImageCatalog.A().a();
            // Rows are five pixels taller than the list's default item height.
            this.namedQueryList.ItemHeight += 5;
            this.namedQueryList.MouseDoubleClick += this.OnNamedQueryDoubleClick;
            this.namedQueryList.MouseDown += this.OnNamedQueryMouseDown;
            this.namedQueryList.MouseMove += this.OnNamedQueryMouseMove;
            this.namedQueriesPage.Controls.Add(this.namedQueryList);

            ContextMenuStrip contextMenu = new ContextMenuStrip();
            ToolStripItem addItem = contextMenu.Items.Add(LazyStringTable.Brx());
            addItem.Click += this.OnOpenNamedQueryClick;
            addItem = contextMenu.Items.Add(LazyStringTable.BrY());
            addItem.Click += this.OnRunNamedQueryClick;
            // This menu entry is added without a click handler.
            contextMenu.Items.Add(LazyStringTable.sB());
            addItem = contextMenu.Items.Add(LazyStringTable.Bry());
            addItem.Click += this.OnDeleteNamedQueryClick;
            this.namedQueryList.ContextMenuStrip = contextMenu;


            // Fills the list now that namedQueryList exists; before this point RefreshNamedQueries
            // returns early.
            this.RefreshNamedQueries();
        }

        private void InitializeRecentFileList()
        {
            this.recentFileList = new ImageListBox { Dock = DockStyle.Fill };
            this.recentFileList.Images = ImageCatalog.A().a();
            this.recentFileList.ItemHeight += 5;
            this.recentFileList.MouseDoubleClick += this.OnRecentFileDoubleClick;

            this.recentFilesPage.Controls.Add(this.recentFileList);

            // Called before the items are added; each item's Hint carries the file's full path.
            this.recentFileList.InitializeTips();

            this.LoadRecentFiles();
        }

        private void InitializeSavedGridList()
        {
            this.savedGridList = new ImageListBox { Dock = DockStyle.Fill };
            this.savedGridList.Images = ImageCatalog.A().a();
            this.savedGridList.ItemHeight += 5;
            this.savedGridList.MouseDoubleClick += this.OnSavedGridDoubleClick;
            this.savedGridsPage.Controls.Add(this.savedGridList);

            this.RefreshSavedGrids();
        }

        private void LoadRecentFiles()
        {
            RecentFiles2.GetInstance().Reset();

            List<RecentFileHolder> recentFileHolderList = RecentFiles2.GetInstance().GetRecentFiles();
            // Checked only in debug builds; in release builds a null list would throw at the
            // foreach.
            System.Diagnostics.Debug.Assert(null != recentFileHolderList);

            foreach (RecentFileHolder recentFileHolder in recentFileHolderList)
            {
                string name = System.IO.Path.GetFileName(recentFileHolder.FilePath);
                // The row shows the last-access time in the table's format and the bare file name,
                // uses image 201, and keeps the holder as its tag so OpenSelectedRecentFile can
                // get the full path.
                ListItem fileItem = new ListItem(recentFileHolder.LastAccessedTime.ToString(LazyStringTable.BrZ()), name, 201, recentFileHolder)
                {
                    Hint = recentFileHolder.FilePath
                };

                this.recentFileList.Items.Add(fileItem);
            }
        }

        /// <summary>
        /// Wired to Shown in InitializeComponent; Shown is raised only the first time the form is
        /// displayed, so the lists are built once.
        /// </summary>
        private void ExplorerForm_Shown(object sender, EventArgs e)
        {
            this.InitializeNamedQueryList();
            this.InitializeRecentFileList();
            this.InitializeSavedGridList();
        }

        private void OnDeleteNamedQueryClick(object sender, EventArgs e)
        {
            if (this.namedQueryList.SelectedIndex == -1)
            {
                return;
            }
            // The item's ToString() is used as the settings name, here and in the open and run
            // paths.
            object obj = this.namedQueryList.Items[this.namedQueryList.SelectedIndex];

            if (null != obj)
            {
                // Deletion goes ahead only when Logger.A returns true for the composed message and
                // title.
                if (Logger.A(LazyStringTable.Brw() + obj.ToString() + LazyStringTable.BrX(), LazyStringTable.adY()))
                {
                    SettingsStore store = new SettingsStore();
                    // The list is rebuilt only if the store reports that the delete succeeded.
                    if (store.DeleteSettings(obj.ToString()))
                    {
                        this.RefreshNamedQueries();
                    }
                }
            }
        }

        private void OnNamedQueryDoubleClick(object sender, MouseEventArgs e)
        {
            this.OpenSelectedNamedQuery();
        }

        private void OnSavedGridDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.savedGridList.SelectedIndex == -1)
            {
                return;
            }
            // The item's string form is passed to the file browser as the grid name.
            object obj = this.savedGridList.Items[this.savedGridList.SelectedIndex];

            if (null != obj)
            {
                FileBrowser fileBrowser = new FileBrowser();
                fileBrowser.ShowItemDialog(this, obj.ToString());
            }
        }

        private void OnRecentFileDoubleClick(object sender, MouseEventArgs e)
        {
            this.OpenSelectedRecentFile();
        }

        private void OnNamedQueryMouseDown(object sender, MouseEventArgs e)
        {
            ImageListBox listBox = sender as ImageListBox;
            if (null == listBox)
            {
                return;
            }
            // Hit-tests the row under the pointer, so a press on empty space below the items arms
            // nothing.
            int index = this.namedQueryList.IndexFromPoint(e.Location);
            if (index == -1)
            {
                return;
            }
            object item = this.namedQueryList.Items[index];
            if (null == item)
            {
                return;
            }
            // A drag is armed only by a left press on the row that is currently the selected item.
            if (e.Button == MouseButtons.Left && item == listBox.SelectedItem)
            {
                this.dragStartPoint = e.Location;
            }
        }

        private void OnNamedQueryMouseMove(object sender, MouseEventArgs e)
        {
            // With no drag pending, mouse moves are ignored.
            if (this.dragStartPoint.X == -1 || this.dragStartPoint.Y == -1)
            {
                return;
            }
            int deltaX = e.X - this.dragStartPoint.X;
            int deltaY = e.Y - this.dragStartPoint.Y;
            // Both the horizontal and the vertical distance must reach the system double-click
            // size; with a 4 by 4 size, a move 10 pixels right and 2 down starts no drag.
            if (Math.Abs(deltaX) >= SystemInformation.DoubleClickSize.Width && Math.Abs(deltaY) >= SystemInformation.DoubleClickSize.Height)
            {
                ImageListBox listBox = sender as ImageListBox;
                if (null == listBox)
                {
                    return;
                }
                if (listBox.SelectedIndex == -1)
                {
                    return;
                }
                object item = listBox.Items[listBox.SelectedIndex];
                // The payload carries the query name as ConnectionLabel along with the NamedQuery
                // handler, so a drop target can tell it apart from other drags.
                DragPayload payload = new DragPayload { ConnectionLabel = item.ToString(), Handler = SessionHandler.NamedQuery };
                // Only Copy is offered; DoDragDrop returns when the drag ends, and clearing the
                // start point then stops the next move from starting another drag.
                listBox.DoDragDrop(payload, DragDropEffects.Copy);
                this.dragStartPoint = new System.Drawing.Point(-1, -1);
            }
        }

        private void OnOpenNamedQueryClick(object sender, EventArgs e)
        {
            this.OpenSelectedNamedQuery();
        }

        private void OnRunNamedQueryClick(object sender, EventArgs e)
        {
            if (this.namedQueryList.SelectedIndex == -1)
            {
                return;
            }
            object obj = this.namedQueryList.Items[this.namedQueryList.SelectedIndex];

            if (null != obj)
            {
                SettingsStore store = new SettingsStore();
                // Nothing happens when no settings load for that name.
                App.Connections.ConnectionSettings settings = store.LoadSettings(obj.ToString());
                if (null != settings)
                {
                    // Paired with Logger.A(false) at the end of CopyQueryResultToClipboard on the
                    // worker thread.
                    Logger.A(true);
                    // The connection and query run off the UI thread; the lambda captures the
                    // loaded settings.
                    Thread thread = new Thread(() => this.CopyQueryResultToClipboard(settings));
                    thread.Start();
                }
            }
        }

        private void OpenSelectedNamedQuery()
        {
            if (this.namedQueryList.SelectedIndex == -1)
            {
                return;
            }
            object obj = this.namedQueryList.Items[this.namedQueryList.SelectedIndex];

            if (null != obj)
            {
                App.Connections.ConnectionSettings settings = new SettingsStore().LoadSettings(obj.ToString());
                if (null != settings)
                {
                    Dialogs.MainForm.GetInstance().OpenOrActivateSession(settings);
                }
            }

            // A double-click also raises MouseDown on the selected row and arms a drag, so the
            // start point is cleared here; this step is skipped when nothing is selected.
            this.dragStartPoint = new System.Drawing.Point(-1, -1);
        }

        private void OpenSelectedRecentFile()
        {
            if (this.recentFileList.SelectedIndex == -1)
            {
                return;
            }
            ListItem fileNode = this.recentFileList.Items[this.recentFileList.SelectedIndex] as ListItem;
            if (null != fileNode)
            {
                RecentFileHolder recentFileHolder = fileNode.GetTag() as RecentFileHolder;
                if (null != recentFileHolder)
                {
                    // A file that no longer exists is reported through Logger.a with its path
                    // instead of being opened.
                    if (System.IO.File.Exists(recentFileHolder.FilePath))
                    {
                        Dialogs.MainForm.GetInstance().OpenQueryInActiveChild(recentFileHolder.FilePath);
                    }
                    else
                    {
                        Logger.a(recentFileHolder.FilePath + LazyStringTable.Td());
                    }
                }
            }
        }

        /// <summary>
        /// Public so other code can refresh the list; it returns early before the form is first
        /// shown, because the list is created in the Shown handler.
        /// </summary>
        public void RefreshNamedQueries()
        {
            if (null == this.namedQueryList)
            {
                return;
            }
            this.namedQueryList.Items.Clear();
            // Each name becomes a row with image 66.
            List<string> namedQueries = this.settingsStore.ListSettingNames(false);
            foreach (string str in namedQueries)
            {
                ListItem listItem = new ListItem(str, 66);
                this.namedQueryList.Items.Add(listItem);
            }
        }

        public void RefreshRecentFiles()
        {
            if(null == this.recentFileList)
            {
                return;
            }

            // LoadRecentFiles only adds rows, so the list is cleared first to avoid duplicates.
            this.recentFileList.Items.Clear();
            this.LoadRecentFiles();
        }

        public void RefreshSavedGrids()
        {
            if(null == this.savedGridList)
            {
                return;
            }
            
            this.savedGridList.Items.Clear();
            
            // Each name from the file browser becomes a row with image 206.
            List<string> savedGridNames = new FileBrowser().GetFileNames(false);
            foreach (string savedGridName in savedGridNames)
            {
                ListItem listItem = new ListItem(savedGridName, 206);
                
                this.savedGridList.Items.Add(listItem);
            }
        }

        
        /// <summary>
        /// Runs on the worker thread started by OnRunNamedQueryClick. The text becomes the result
        /// rendered by ToText(true) on success, or a prefix plus the status name when connecting or
        /// executing fails.
        /// </summary>
        private void CopyQueryResultToClipboard(App.Connections.ConnectionSettings settings)
        {
            if(null == settings)
            {
                return;
            }

            ConnParamHolder connParamHolder = settings.ToConnParamHolder();
            // The database type is chosen from the mode derived from the connection's DSN.
            App.Connections.Database3 database = App.Connections.AppContext.CreateDatabase(App.Connections.AppContext.GetModeForDsn(connParamHolder.Dsn));
            App.Connections.ColumnStatusBase status = database.Connect(connParamHolder);
            string text;

            if (status.IsAcceptable(true))
            {
                IResultSet resultSet = new Dialogs.ResultTable();
                List<DBColumn> columns = new List<DBColumn>();
                // The bundle is built from settings.Database with a null second argument, then
                // read back for execution.
                resultSet.SetQueryBundle(new QueryBundle(settings.Database, null));
                status = database.ExecuteAndFill(resultSet.GetQueryBundle(), resultSet, columns, -1);

                if (status.IsAcceptable(true))
                {
                    text = resultSet.ToText(true);
                }
                else
                {
                    text = LazyStringTable.Brz() + status.GetDisplayName();
                }
            }
            else
            {
                text = LazyStringTable.Uq() + status.GetDisplayName();
            }

            // The clipboard is set on the UI thread, so from this worker thread the call goes
            // through Invoke; Invoke waits until the text is set, and only then does
            // Logger.A(false) run.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => this.SetClipboardText(text)));
            }
            else
            {
                this.SetClipboardText(text);
            }

            Logger.A(false);
        }

        private void SetClipboardText(string text)
        {
            // Stored in the plain text format.
            Clipboard.SetData(DataFormats.Text, text);
        }

        private void ApplyLocalizedStrings()
        {
            this.namedQueriesPage.Text = WinSQL.Properties.Strings.NamedQueries;
            this.savedGridsPage.Text = WinSQL.Properties.Strings.SavedGrids;
            this.recentFilesPage.Text = WinSQL.Properties.Strings.RecentFiles;
            this.Text = WinSQL.Properties.Strings.Explorer;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (null != components))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.namedQueriesPage = new System.Windows.Forms.TabPage();
            this.savedGridsPage = new System.Windows.Forms.TabPage();
            this.recentFilesPage = new System.Windows.Forms.TabPage();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            this.tabControl.Controls.Add(this.namedQueriesPage);
            this.tabControl.Controls.Add(this.recentFilesPage);
            this.tabControl.Controls.Add(this.savedGridsPage);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = LazyStringTable.BSA();
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(284, 261);
            this.tabControl.TabIndex = 0;
            this.namedQueriesPage.Location = new System.Drawing.Point(4, 22);
            this.namedQueriesPage.Name = LazyStringTable.BSa();
            this.namedQueriesPage.Padding = new System.Windows.Forms.Padding(3);
            this.namedQueriesPage.Size = new System.Drawing.Size(276, 235);
            this.namedQueriesPage.TabIndex = 0;
            this.namedQueriesPage.Text = LazyStringTable.BSB();
            this.namedQueriesPage.UseVisualStyleBackColor = true;
            this.savedGridsPage.Location = new System.Drawing.Point(4, 22);
            this.savedGridsPage.Name = LazyStringTable.BSb();
            this.savedGridsPage.Padding = new System.Windows.Forms.Padding(3);
            this.savedGridsPage.Size = new System.Drawing.Size(276, 235);
            this.savedGridsPage.TabIndex = 1;
            this.savedGridsPage.Text = LazyStringTable.BSC();
            this.savedGridsPage.UseVisualStyleBackColor = true;
            this.recentFilesPage.Location = new System.Drawing.Point(4, 22);
            this.recentFilesPage.Name = LazyStringTable.BSc();
            this.recentFilesPage.Padding = new System.Windows.Forms.Padding(3);
            this.recentFilesPage.Size = new System.Drawing.Size(276, 235);
            this.recentFilesPage.TabIndex = 2;
            this.recentFilesPage.Text = LazyStringTable.aJv();
            this.recentFilesPage.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font(LazyStringTable.aAt(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = LazyStringTable.BSD();
            this.Text = LazyStringTable.GetString569();
            this.Shown += new System.EventHandler(this.ExplorerForm_Shown);
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
