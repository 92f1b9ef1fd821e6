/*
 * Hosts a vertical strip of image buttons that act on a diagram view handed in later through
 * SetTableView: zoom, arrange, list tables, open a table, and a menu of two display options. When
 * built with a fixed table, the open button always uses that table and the tables and options
 * buttons are hidden; otherwise it uses the table selected in the view. The two menu items push
 * their checked states to the view on every change, and LoadOptions copies the view's flags back
 * into them. SetTableView must come first, since only zoom checks the view for null.
 */
using App.Connections;
using App.DataBagWizard;
using Controls;
using Resources2;

namespace Dialogs
{
    /// <summary>
    /// 表格视图工具栏.
    /// </summary>
    public class TableToolbar : BorderedPanel
    {
        /// <summary>
        /// 当前的表格视图.
        /// </summary>
        private DiagramBase tableView;

        /// <summary>
        /// 打开表格的宿主.
        /// </summary>
        private readonly IConnectionAware connection;

        /// <summary>
        /// 固定的表，为空时使用视图中选中的表.
        /// </summary>
        private readonly TableInfo table;

        /// <summary>
        /// 显示选项菜单.
        /// </summary>
        private readonly System.Windows.Forms.ContextMenuStrip optionsMenu;

        /// <summary>
        /// 仅显示主键/外键字段.
        /// </summary>
        private readonly System.Windows.Forms.ToolStripMenuItem onlyKeyFieldsItem;

        /// <summary>
        /// 显示数据类型.
        /// </summary>
        private readonly System.Windows.Forms.ToolStripMenuItem dataTypesItem;

        /// <summary>
        /// These controls are created in InitializeComponent; the constructor wires their handlers,
        /// images and tooltips afterwards.
        /// </summary>
        private TransparentImageButton openTableButton;
        private TransparentImageButton zoomInButton;
        private TransparentImageButton zoomOutButton;
        private TransparentImageButton arrangeButton;
        private System.Windows.Forms.Panel swatchPanel;
        private TransparentImageButton tablesButton;
        private TransparentImageButton optionsButton;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="TableToolbar"/> class.
        /// </summary>
        public TableToolbar(IConnectionAware parent, TableInfo root)
        {
            // The host and the fixed table are stored before the controls are built, and the table
            // stays fixed for the toolbar's life.
            connection = parent;
            table = root;
            // InitializeComponent must run first, because every following line uses the buttons it
            // creates.
            InitializeComponent();

            // UI
            #region 设置界面

            swatchPanel.BackColor = System.Drawing.Color.FromArgb(192, 220, 192);

            // on click button.
            zoomInButton.Click += this.OnZoomClick;
            // Both zoom buttons share OnZoomClick, which tells them apart by sender.
            zoomOutButton.Click += this.OnZoomClick;
            arrangeButton.Click += this.OnArrangeClick;
            openTableButton.Click += this.OnOpenTableClick;
            tablesButton.Click += this.OnTablesClick;
            optionsButton.Click += this.OnOptionsClick;

            // Add Icon
            zoomInButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.ZoomInIcon);
            zoomOutButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.ZoomOutIcon);
            arrangeButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.ArrangeIcon);
            openTableButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.OpenTableIcon);
            tablesButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.TablesIcon);
            optionsButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.OptionsIcon);

            // Center the icons
            zoomInButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            zoomOutButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            arrangeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            openTableButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            tablesButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            optionsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // disable selection
            zoomInButton.DisableSelection();
            zoomOutButton.DisableSelection();
            arrangeButton.DisableSelection();
            openTableButton.DisableSelection();
            tablesButton.DisableSelection();
            optionsButton.DisableSelection();

            // add tool tip.
            System.Windows.Forms.ToolTip tooltip = new System.Windows.Forms.ToolTip();
            tooltip.SetToolTip(zoomInButton, LazyStringTable.GetZoomInTooltip());
            tooltip.SetToolTip(zoomOutButton, LazyStringTable.GetZoomOutTooltip());
            tooltip.SetToolTip(arrangeButton, LazyStringTable.GetArrangeTooltip());
            tooltip.SetToolTip(openTableButton, LazyStringTable.GetOpenTableTooltip());
            tooltip.SetToolTip(tablesButton, LazyStringTable.GetTablesTooltip());
            tooltip.SetToolTip(optionsButton, LazyStringTable.GetOptionsTooltip());

            // Listing tables and the display options apply only when no fixed table was given.
            tablesButton.Visible = table == null;
            optionsButton.Visible = table == null;

            // Create ContextMenuStrip object
            optionsMenu = new System.Windows.Forms.ContextMenuStrip();

            onlyKeyFieldsItem = new System.Windows.Forms.ToolStripMenuItem(WinSQL.Properties.Strings.DisplayOnlyPkFkFields);
            dataTypesItem = new System.Windows.Forms.ToolStripMenuItem(WinSQL.Properties.Strings.DisplayDatatypes);

            // Add ToolStripMenuItem to the context menu. 
            optionsMenu.Items.Add(onlyKeyFieldsItem);
            optionsMenu.Items.Add(dataTypesItem);

            onlyKeyFieldsItem.Tag = LazyStringTable.GetOnlyKeyFieldsTag();
            dataTypesItem.Tag = LazyStringTable.GetDataTypesTag();

            // CheckOnClick flips the check on each click. That raises CheckStateChanged, which
            // sends both flags to the view.
            onlyKeyFieldsItem.CheckOnClick = true;
            dataTypesItem.CheckOnClick = true;

            // Add the event handler for the CheckStateChanged event. 
            onlyKeyFieldsItem.CheckStateChanged +=
               this.OnDisplayOptionChanged;

            // Add the event handler for the CheckStateChanged event. 
            dataTypesItem.CheckStateChanged +=
               this.OnDisplayOptionChanged;

            // Set menu
            optionsButton.ContextMenuStrip = optionsMenu;
            
            #endregion
        }

        /// <summary>
        /// 显示选项改变
        /// </summary>
        private void OnDisplayOptionChanged(object sender, System.EventArgs e)
        {
            // show display type
            tableView.SetDisplayOptions(onlyKeyFieldsItem.Checked, dataTypesItem.Checked, false);
        }

        /// <summary>
        /// Sets the checked state of the display options.
        /// </summary>
        public void SetOptionChecks(bool onlyKeyFields, bool showDataTypes)
        {
            // Each assignment that changes a check raises CheckStateChanged, so the view is
            // updated once per changed item. The first update carries the new key-field flag with
            // the old data-type flag.
            onlyKeyFieldsItem.Checked = onlyKeyFields;
            dataTypesItem.Checked = showDataTypes;
        }

        /// <summary>
        /// Shows the options menu at the cursor.
        /// </summary>
        private void OnOptionsClick(object sender, System.EventArgs e)
        {
            // The cursor position is converted to button coordinates, so the menu opens where the
            // user clicked. Right-clicking the button opens the same menu through its
            // ContextMenuStrip.
            optionsMenu.Show(optionsButton, optionsButton.PointToClient(System.Windows.Forms.Cursor.Position));
        }

        /// <summary>
        /// Shows the tables of the view.
        /// </summary>
        private void OnTablesClick(object sender, System.EventArgs e)
        {
            tableView.ShowTables();
        }

        /// <summary>
        /// Opens the fixed or the selected table.
        /// </summary>
        private void OnOpenTableClick(object sender, System.EventArgs e)
        {
            // A fixed table takes precedence. Otherwise the view's selection is used, and without
            // a selection the user is told to select one and nothing opens.
            if (table == null)
            {

                // 获取选中的表.
                TableInfo selected = tableView.GetSelectedTable();
                if (selected == null)
                {
                    global::App.Core.Logger.ShowMessage(WinSQL.Properties.Strings.PleaseSelectATableBeforeClickingThisButton);
                    return;
                }

                connection.ShowAddTableDialog(selected);

            }
            else
            {
                connection.ShowAddTableDialog(this.table);
            }
        }

        /// <summary>
        /// Arranges the tables of the view.
        /// </summary>
        private void OnArrangeClick(object sender, System.EventArgs e)
        {
            tableView.ArrangeTables();
        }

        /// <summary>
        /// Zooms the view in or out.
        /// </summary>
        private void OnZoomClick(object sender, System.EventArgs e)
        {
            // Each branch zooms one step and invalidates, so the view repaints at the new scale.
            // With no view set, nothing happens.
            if (sender == this.zoomInButton && this.tableView != null)
            {
                this.tableView.Zoom(true);
                this.tableView.Invalidate();
            }

            if (sender == this.zoomOutButton && this.tableView != null)
            {
                this.tableView.Zoom(false);
                this.tableView.Invalidate();
            }
        }

        /// <summary>
        /// Sets the table view the toolbar works on.
        /// </summary>
        public void SetTableView(DiagramBase view)
        {
            this.tableView = view;
            // The menu checks are loaded from the new view at once. LoadOptions uses the view
            // directly, so it must be non-null here.
            LoadOptions();

        }

        /// <summary>
        /// Returns the color of the swatch panel.
        /// </summary>
        public System.Drawing.Color GetSwatchColor()
        {
            // The swatch color is set in the constructor and is not changed anywhere else in the
            // toolbar.
            return this.swatchPanel.BackColor;
        }

        /// <summary>
        /// Loads the display options from the view.
        /// </summary>
        public void LoadOptions()
        {
            // show display type
            bool showDataTypes = tableView.ShowsDataTypes();
            onlyKeyFieldsItem.Checked = tableView.ShowsOnlyKeyFields();
            // Each assignment raises CheckStateChanged and writes the flags back, so both flags are
            // read first and the view ends with the values it already had.
            dataTypesItem.Checked = showDataTypes;
        }

        /// <summary>
        /// Releases the resources used by the toolbar.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose and only when it exists. The base
            // class then releases the panel and its child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the toolbar controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.openTableButton = new TransparentImageButton();
            this.zoomInButton = new TransparentImageButton();
            this.zoomOutButton = new TransparentImageButton();
            this.arrangeButton = new TransparentImageButton();
            this.swatchPanel = new System.Windows.Forms.Panel();
            this.tablesButton = new TransparentImageButton();
            this.optionsButton = new TransparentImageButton();
            this.SuspendLayout();
            //
            // openTableButton
            //
            this.openTableButton.Location = new System.Drawing.Point(12, 9);
            this.openTableButton.Name = LazyStringTable.GetOpenTableButtonName();
            this.openTableButton.Size = new System.Drawing.Size(28, 28);
            this.openTableButton.TabIndex = 0;
            this.openTableButton.UseVisualStyleBackColor = true;
            //
            // zoomInButton
            //
            this.zoomInButton.Location = new System.Drawing.Point(12, 43);
            this.zoomInButton.Name = LazyStringTable.GetZoomInButtonName();
            this.zoomInButton.Size = new System.Drawing.Size(28, 28);
            this.zoomInButton.TabIndex = 1;
            this.zoomInButton.UseVisualStyleBackColor = true;
            //
            // zoomOutButton
            //
            this.zoomOutButton.Location = new System.Drawing.Point(12, 77);
            this.zoomOutButton.Name = LazyStringTable.GetZoomOutButtonName();
            this.zoomOutButton.Size = new System.Drawing.Size(28, 28);
            this.zoomOutButton.TabIndex = 2;
            this.zoomOutButton.UseVisualStyleBackColor = true;
            //
            // arrangeButton
            //
            this.arrangeButton.Location = new System.Drawing.Point(12, 111);
            this.arrangeButton.Name = LazyStringTable.GetArrangeButtonName();
            this.arrangeButton.Size = new System.Drawing.Size(28, 28);
            this.arrangeButton.TabIndex = 3;
            this.arrangeButton.UseVisualStyleBackColor = true;
            //
            // swatchPanel
            //
            this.swatchPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.swatchPanel.Location = new System.Drawing.Point(12, 157);
            this.swatchPanel.Name = LazyStringTable.GetSwatchPanelName();
            this.swatchPanel.Size = new System.Drawing.Size(28, 28);
            this.swatchPanel.TabIndex = 4;
            //
            // tablesButton
            //
            this.tablesButton.Location = new System.Drawing.Point(12, 203);
            this.tablesButton.Name = LazyStringTable.GetTablesButtonName();
            this.tablesButton.Size = new System.Drawing.Size(28, 28);
            this.tablesButton.TabIndex = 5;
            this.tablesButton.UseVisualStyleBackColor = true;
            //
            // optionsButton
            //
            this.optionsButton.Location = new System.Drawing.Point(12, 237);
            this.optionsButton.Name = LazyStringTable.GetOptionsButtonName();
            this.optionsButton.Size = new System.Drawing.Size(28, 28);
            this.optionsButton.TabIndex = 6;
            this.optionsButton.UseVisualStyleBackColor = true;
            //
            // TableToolbar
            //
            this.Controls.Add(this.swatchPanel);
            this.Controls.Add(this.arrangeButton);
            this.Controls.Add(this.zoomOutButton);
            this.Controls.Add(this.zoomInButton);
            this.Controls.Add(this.openTableButton);
            this.Controls.Add(this.tablesButton);
            this.Controls.Add(this.optionsButton);
            this.Name = LazyStringTable.GetToolbarName();
            this.Size = new System.Drawing.Size(53, 396);
            this.ResumeLayout(false);
        }
    }
}
