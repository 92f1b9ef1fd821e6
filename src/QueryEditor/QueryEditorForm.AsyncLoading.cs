/*
 * Rebuilds the query editor's catalog tree and exports one grid column's cells to files.
 * RunQueryAsync is the shared refresh path: the connection, filter-box, refresh and schema
 * handlers each end by calling it. It loads procedures, tables and views in that fixed order, and
 * each loader reads the schema combo and filter box the same way before filling its tree node. The
 * column export starts from a handler that shows SaveColumnDialog and passes the grid, dialog and
 * column to ExecuteGridQueryAsync, which writes one file per row after checking each path with
 * IsPathInsideFolder.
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
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using WinSQL.Config;

namespace QueryEditor
{
    public partial class QueryEditorForm : ExplorerBase, ICatalogDataSource, IConnectionAware, ObjectFilter, ICatalogEvents
    {
        /// <summary>
        /// Index 0 of FontSizeCombo gives a null catalog, so only a later entry restricts the load.
        /// An empty filter box gives a null filter; otherwise the box text gets the suffix from
        /// LazyStringTable.aor(). PopulateObjectNodes then places the loaded list under
        /// ProceduresNode.
        /// </summary>
        private async Task LoadProceduresAsync()
        {
            string catalog = null;
            if (FontSizeCombo.SelectedIndex > 0)
            {
                catalog = FontSizeCombo.Text;
            }
            string filter = string.IsNullOrEmpty(ToolbarLineBox.Text) ? null : ToolbarLineBox.Text + LazyStringTable.aor();

            LoadProcedures(catalog, filter);

            this.PopulateObjectNodes(this.ProceduresNode, this.TableList, 12, NodeKind.xF);

            await System.Threading.Tasks.Task.Delay(0);
        }

        /// <summary>
        /// Uses the same catalog and filter derivation as LoadProceduresAsync, then fills
        /// tablesNode from tableList.
        /// </summary>
        private async Task LoadTablesAsync()
        {
            string catalog = null;
            if (FontSizeCombo.SelectedIndex > 0)
            {
                catalog = FontSizeCombo.Text;
            }
            string filter = string.IsNullOrEmpty(ToolbarLineBox.Text) ? null : ToolbarLineBox.Text + LazyStringTable.aor();

            LoadTables(catalog, filter);

            this.PopulateObjectNodes(this.tablesNode, this.tableList, 57, NodeKind.xa);

            await System.Threading.Tasks.Task.Delay(0);
        }

        /// <summary>
        /// Uses the same derivation again; the view list goes under RootNode.
        /// </summary>
        private async Task LoadViewsAsync()
        {
            string catalog = null;
            if (FontSizeCombo.SelectedIndex > 0)
            {
                catalog = FontSizeCombo.Text;
            }
            string filter = string.IsNullOrEmpty(ToolbarLineBox.Text) ? null : ToolbarLineBox.Text + LazyStringTable.aor();

            LoadViews(catalog, filter);

            this.PopulateObjectNodes(this.RootNode, this.viewList, 192, NodeKind.xd);

            await System.Threading.Tasks.Task.Delay(0);
        }

        /// <summary>
        /// This is an async void handler, so every exception is caught here. One escaping an async
        /// void method would be raised on the UI context and would not reach a caller.
        /// </summary>
        private async void OnConnectionBoxLeave(object sender, EventArgs e)
        {
            try
            {
                // Work runs only while ResultTargetCombo still reports focus.
                if (!this.ResultTargetCombo.Focused) return;

                string text = this.ResultTargetCombo.Text;
                ColumnStatusBase status = this.EnsureConnection().ChangeDatabase(text);
                // On an acceptable status the user is asked whether to refresh, and the catalog is
                // rebuilt only on yes; the short name is passed on either way. Otherwise the
                // status display name goes to Logger.A together with this form.
                if (status.IsAcceptable(true))
                {
                    string shortName = status.GetShortName();
                    if (Logger.A(WinSQL.Properties.Strings.WouldYouLikeToRefreshTheCatalog, LazyStringTable.adY()))
                    {
                        await RunQueryAsync(true, false, true);
                    }
                    Logger.A(LazyStringTable.CachedString7713() + shortName);
                }
                else
                {
                    Logger.A(this, status.GetDisplayName());
                }
            }
            catch (Exception ex)
            {
                Logger.A(Logger.LogLevel.Error2, LazyStringTable.CachedString7714() + FileHelper.A(ex));
            }
        }

        private async void OnFilterBoxKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Return key starts a full refresh; other keys do nothing.
                if (e.KeyCode == Keys.Return)
                {
                    await RunQueryAsync(true, false, true);
                }
            }
            catch (Exception ex)
            {
                Logger.A(Logger.LogLevel.Error2, LazyStringTable.CachedString7715() + FileHelper.A(ex));
            }
        }

        private async void OnRefreshCatalogClick(object sender, EventArgs e)
        {
            try
            {
                // With no active connection there is nothing to refresh.
                if (this.GetActiveConnection() == null) return;

                await RunQueryAsync(true, false, true);
            }
            catch (Exception ex)
            {
                Logger.A(Logger.LogLevel.Error2, LazyStringTable.CachedString7716() + FileHelper.A(ex));
            }
        }

        private async void OnSchemaSelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // A cleared selection (index -1) is ignored, and so is a change made while the
                // combo lacks focus.
                if (this.FontSizeCombo.SelectedIndex < 0 || !this.FontSizeCombo.Focused) return;

                // FilterDepth keeps the index, and index 0 later means no catalog for the three
                // loaders; the chosen item's text becomes CatalogSchema.
                this.FilterDepth = this.FontSizeCombo.SelectedIndex;
                this.connectionParams.CatalogSchema = this.FontSizeCombo.Items[this.FontSizeCombo.SelectedIndex].ToString();
                // The schema is stored in preferences per DSN only when the connection is not
                // built from a connection string.
                if (!this.connectionParams.IsConnectionStrUsed())
                {
                    WinSqlPref.GetInstance().SetSchemaForDns(this.connectionParams.Dsn, this.connectionParams.CatalogSchema);
                    WinSqlPref.GetInstance().Save();
                }

                await RunQueryAsync(true, false, true);
            }
            catch (Exception ex)
            {
                Logger.A(Logger.LogLevel.Error2, LazyStringTable.CachedString7717() + FileHelper.A(ex));
            }
        }

        /// <summary>
        /// Does nothing unless isConnected. showTreeNodes first drops the cached catalog and all
        /// tree nodes. loadDetails also refreshes the filter lists. showProgress shows a status
        /// message and clears it at the end.
        /// </summary>
        internal async Task RunQueryAsync(bool showTreeNodes, bool loadDetails, bool showProgress)
        {
            if (!this.isConnected) return;

            if (showTreeNodes)
            {
                this.EnsureConnection().GetCatalogCache().DeleteCatalog();
                this.objectTree.Nodes.Clear();
            }

            // An empty filter box stores the LazyStringTable.E() value rather than null.
            this.connectionParams.CatalogFilter = !string.IsNullOrEmpty(this.ToolbarLineBox.Text) ? this.ToolbarLineBox.Text : LazyStringTable.E();

            this.IsClosing = true;
            Logger.A(this, true);
            if (showProgress)
            {
                StatusWindow.GetInstance().ShowMessage(WinSQL.Properties.Strings.RefreshingCatalog, null);
                Logger.b();
            }

            // Exceptions are caught and only their message is passed on, so the closing calls
            // after the catch still run when a load fails.
            try
            {
                BuildObjectTree();

                this.QuerySetStore.SetMessage(WinSQL.Properties.Strings.FetchingCatalogWait);

                if (loadDetails)
                {
                    RefreshFilterLists();
                }

                // The loaders are awaited one at a time: procedures, then tables, then views.
                await LoadProceduresAsync();

                await LoadTablesAsync();

                await LoadViewsAsync();

                RefreshAllObjects();

                // Clearing the tree removed the diagram nodes too, so they are re-attached here
                // when present.
                if (showTreeNodes)
                {
                    if (this.DiagramRoot != null) this.rootNode.Nodes.Add(this.DiagramRoot);
                    if (this.DiagramsNode != null) this.rootNode.Nodes.Add(this.DiagramsNode);
                }

                UpdateTreeRootText();
                ExpandRootNode();

                this.StartBackgroundWork();
            }
            catch (Exception ex)
            {
                Logger.A(Logger.LogLevel.Error2, LazyStringTable.CachedString7718() + ex.Message);
            }

            Logger.A(this, false);

            if (showProgress)
            {
                StatusWindow.GetInstance().ShowMessage(LazyStringTable.E(), null);
            }
        }

        /// <summary>
        /// Export goes ahead only when CheckProEdition returns true and the sender resolves to a
        /// grid with at least one selected cell.
        /// </summary>
        private async void OnSaveColumnToFilesClick(object sender, EventArgs e)
        {
            try
            {
                if (!MainForm.GetInstance().CheckProEdition()) return;

                FilterableDataGrid grid = ClipboardActions.GetDataOwner(sender);
                if (grid == null) return;

                if (grid.SelectedCells.Count == 0)
                {
                    Logger.a(WinSQL.Properties.Strings.NoColumnSelectedPleaseSelectAColumn);
                    return;
                }
                // The exported column is the current cell's column, whatever other cells are
                // selected.
                int columnIndex = grid.CurrentCell.ColumnIndex;
                SaveColumnDialog saveDialog = new SaveColumnDialog();
                // For a binary column the dialog's extension is preset to the CachedString7719
                // string, which ExecuteGridQueryAsync also treats as a binary extension.
                if (grid.DbColumns != null && grid.DbColumns[columnIndex].IsBinaryType())
                {
                    saveDialog.SetExtension(LazyStringTable.CachedString7719());
                }

                if (saveDialog.ShowDialog(this) == DialogResult.OK)
                {
                    StatusWindow.GetInstance().ShowMessage(WinSQL.Properties.Strings.SavingDataPleaseWait, null);
                    Logger.A(this, true);
                    // The finally clears the status message and calls Logger.A(this, false) even
                    // if the export throws; the outer catch then handles the exception.
                    try
                    {
                        Logger.b();
                        await ExecuteGridQueryAsync(grid, saveDialog, columnIndex);
                    }
                    finally
                    {
                        StatusWindow.GetInstance().ShowMessage(LazyStringTable.E(), null);
                        Logger.A(this, false);
                    }
                }
                saveDialog.Dispose();
            }
            catch (Exception ex)
            {
                Logger.A(Logger.LogLevel.Error2, LazyStringTable.CachedString7720() + FileHelper.A(ex));
            }
        }

        /// <summary>
        /// Writes each row's value cell to its own file in the dialog's output folder. A null grid
        /// or dialog ends the call with nothing written.
        /// </summary>
        public async Task ExecuteGridQueryAsync(FilterableDataGrid grid, SaveColumnDialog saveDialog, int valueColumnIndex)
        {
            if (grid == null || saveDialog == null)
            {
                await Task.Delay(0);
                return;
            }

            // With the primary-key option on, keyColumnIndex ends as the index of the last
            // DbColumns entry that is a primary-key field of the current table. If no entry
            // matches, it stays -1 and files get numbered names.
            int keyColumnIndex = -1;
            TableInfo table = grid.CurrentTable;
            if (table != null && saveDialog.GetUsePrimaryKeys())
            {
                int index = 0;
                foreach (var column in grid.DbColumns)
                {
                    if (table.HasPrimaryKeyField(column.ColumnName))
                    {
                        keyColumnIndex = index;
                    }
                    index++;
                }
            }

            // Binary output is chosen when the extension ends with any of seven strings, compared
            // without regard to case.
            bool isBinary = saveDialog.GetExtension().EndsWith(LazyStringTable.CachedString7721(), StringComparison.OrdinalIgnoreCase)
                || saveDialog.GetExtension().EndsWith(LazyStringTable.CachedString7719(), StringComparison.OrdinalIgnoreCase)
                || saveDialog.GetExtension().EndsWith(LazyStringTable.CachedString7722(), StringComparison.OrdinalIgnoreCase)
                || saveDialog.GetExtension().EndsWith(LazyStringTable.CachedString7723(), StringComparison.OrdinalIgnoreCase)
                || saveDialog.GetExtension().EndsWith(LazyStringTable.CachedString7724(), StringComparison.OrdinalIgnoreCase)
                || saveDialog.GetExtension().EndsWith(LazyStringTable.CachedString7725(), StringComparison.OrdinalIgnoreCase)
                || saveDialog.GetExtension().EndsWith(LazyStringTable.CachedString7726(), StringComparison.OrdinalIgnoreCase);

            for (int row = 0; row < grid.RowCount; row++)
            {
                string fileName;
                // Without a key column, the name is a fixed prefix plus the one-based row number,
                // so row 0 with extension E becomes prefix + "1" + E.
                if (keyColumnIndex == -1)
                    fileName = LazyStringTable.CachedString7727() + (row + 1) + saveDialog.GetExtension();
                else
                {
                    fileName = grid.GetCellValue(keyColumnIndex, row) + saveDialog.GetExtension();
                }
                // Path.Combine returns its second part unchanged when that part is rooted, and a
                // key cell may contain ".." segments. The combined path is therefore checked, and
                // rows that resolve outside the folder are skipped.
                fileName = Path.Combine(saveDialog.GetOutputFolder(), fileName);
                if (!IsPathInsideFolder(saveDialog.GetOutputFolder(), fileName))
                {
                    continue;
                }

                // A null cell, or one equal to the LazyStringTable.qZ() string, produces no file.
                string value = grid.GetCellValue(valueColumnIndex, row);

                if (value == null || value.Equals(LazyStringTable.qZ()))
                {
                    continue;
                }

                // A binary cell goes through FileHelper.A, and the result is written only when it
                // is non-null. Other values go to FileHelper.A with false as the third argument.
                if (isBinary)
                {
                    byte[] bytes = FileHelper.A(value);
                    if (bytes != null) FileHelper.A(bytes, fileName);
                }
                else
                {
                    FileHelper.A(value, fileName, false);
                }
            }
        }

        /// <summary>
        /// Compares full paths, so ".." segments are resolved before the test; an empty folder
        /// means the current directory.
        /// </summary>
        private static bool IsPathInsideFolder(string folder, string path)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            // The trailing separator stops a sibling folder with a longer name from matching.
            // C:\out becomes C:\out\, so C:\output\a.txt fails the prefix test while C:\out\a.txt
            // passes.
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(path);
            // The prefix test ignores case.
            return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
