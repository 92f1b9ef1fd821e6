/*
 * A tabbed dialog that shows three lists: system and user data sources read from
 * DataSourceRegistry, and the entries of DriverList in the third tab. The constructor builds the
 * controls, sets up columns, fills all three lists, then disables every edit, remove and driver
 * button until the user clicks a list. Add, edit and remove actions open a modal dialog or change
 * the stored data, then reload the affected list from storage instead of patching the ListView. A
 * bool flag chooses between systemListView and userListView and the matching registry, so one
 * helper serves both tabs.
 */
namespace Dialogs2
{
   using System;
   using System.Drawing;
   using System.ComponentModel;
   using System.Windows.Forms;
   using System.Xml.Xsl;
   using Resources2;
   using App.Core;
   using Controls;

   /// <summary>
   ///    Frame for managing DSNs
   /// </summary>
   public class ConnectionListForm : BaseForm
   {
      private Panel buttonPanel;
      private Button cancelButton;
      private Button testButton;
      private TabControl tabControl;
      private TabPage systemTab;
      private TabPage userTab;
      private TabPage dsnTab;
      private Panel systemInfoPanel;
      private Panel userInfoPanel;
      private Panel dsnInfoPanel;
      private Button systemEditButton;
      private Button systemRemoveButton;
      private Button systemAddButton;
      private ListView systemListView;
      private Label systemLabel;
      private Button userEditButton;
      private Button userRemoveButton;
      private Button userAddButton;
      private ListView userListView;
      private Label userLabel;
      private Button dsnEditButton;
      private Button dsnRemoveButton;
      private Button dsnAddButton;
      private ListView dsnListView;
      private Label dsnLabel;
      private Label systemInfoLabel;
      private Label userInfoLabel;
      private Label dsnInfoLabel;
      private PictureBox dsnIcon;
      private PictureBox systemIcon;
      private PictureBox userIcon;
      private Button driverButton;
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      ///    Creates new instance of <see cref="ConnectionListForm"/>
      /// </summary>
      public ConnectionListForm()
      {
         // Must run first, because every control field used below is null until
         // InitializeComponent creates it.
         this.InitializeComponent();

         // set the info messages
         this.systemInfoLabel.Text = LazyStringTable.BaC();
         this.userInfoLabel.Text = LazyStringTable.Bac();
         this.dsnInfoLabel.Text = LazyStringTable.BaD();
         // A MaximumSize height of 0 leaves the height unbounded, so with AutoSize the text wraps
         // at 565 pixels and the label grows downward.
         this.systemInfoLabel.MaximumSize = new Size(565, 0);
         this.systemInfoLabel.AutoSize = true;
         this.userInfoLabel.MaximumSize = new Size(565, 0);
         this.userInfoLabel.AutoSize = true;
         this.dsnInfoLabel.MaximumSize = new Size(565, 0);
         this.dsnInfoLabel.AutoSize = true;

         // Ascending sorting orders rows by the text of their first column as items are added.
         this.dsnListView.Sorting = SortOrder.Ascending;
         this.systemListView.Sorting = SortOrder.Ascending;
         this.userListView.Sorting = SortOrder.Ascending;
         // LoadDsnList sets ImageIndex values that index into this image list.
         this.dsnListView.SmallImageList = ImageCatalog.A().a();
         this.dsnListView.LargeImageList = ImageCatalog.A().a();
         this.dsnListView.StateImageList = ImageCatalog.A().a();

         // InitializeLists sets the columns and fills the third tab; the next two calls fill the
         // system list and then the user list.
         this.InitializeLists();

         this.LoadDataSources(true);
         this.LoadDataSources(false);

         // This runs after loading because LoadDsnList selects the first row and enables
         // dsnEditButton. Resetting here means the first row starts selected but not editable.
         this.systemEditButton.Enabled = false;
         this.userEditButton.Enabled = false;
         this.dsnEditButton.Enabled = false;
         this.dsnRemoveButton.Enabled = false;
         this.systemRemoveButton.Enabled = false;
         this.userRemoveButton.Enabled = false;
         this.driverButton.Enabled = false;
         // Button state follows each list's Click event, so it is recomputed only when the user
         // clicks in a list.
         this.dsnListView.Click += new EventHandler(this.OnDsnListClick);
         this.systemListView.Click += new EventHandler(this.OnSystemListClick);
         this.userListView.Click += new EventHandler(this.OnUserListClick);
         this.systemListView.DoubleClick += new EventHandler(this.OnSystemListDoubleClick);
         this.userListView.DoubleClick += new EventHandler(this.OnUserListDoubleClick);
         this.dsnListView.DoubleClick += new EventHandler(this.OnDsnListDoubleClick);
      }

      /// <summary>
      /// Looks up the selected row's name in a freshly loaded DriverList. An entry whose G() is
      /// false enables only the driver button. An entry whose G() is true, or a name that is not
      /// found, enables edit and remove instead. With no selection, all three buttons are disabled.
      /// </summary>
      private void UpdateDsnButtons()
      {
         if (this.dsnListView.SelectedItems.Count > 0)
         {
            string name = this.dsnListView.SelectedItems[0].Text;
            ConnectionEntry connection = DriverList.Load().FindByName(name);
            if (connection != null && !connection.G())
            {
               this.driverButton.Enabled = true;
               this.dsnRemoveButton.Enabled = false;
               this.dsnEditButton.Enabled = false;
            }
            else
            {
               this.driverButton.Enabled = false;
               this.dsnRemoveButton.Enabled = true;
               this.dsnEditButton.Enabled = true;
            }
         }
         else
         {
            this.driverButton.Enabled = false;
            this.dsnRemoveButton.Enabled = false;
            this.dsnEditButton.Enabled = false;
         }
      }

      /// <summary>
      ///    Event when user press Create DSN button
      /// </summary>
      private void OnDsnAddClick(object sender, EventArgs e)
      {
         // The list is reloaded after the modal dialog closes whatever its result, and the dialog
         // is disposed only after the reload.
         ConnectionDialog3 dialog = new ConnectionDialog3();
         dialog.ShowDialog();
         this.LoadDsnList();
         dialog.Dispose();
      }

      /// <summary>
      ///    Event when user press Edit DSN button
      /// </summary>
      private void OnDsnEditClick(object sender, EventArgs e)
      {
         // With nothing selected there is no name to edit.
         if (this.dsnListView.SelectedIndices.Count == 0)
         {
            return;
         }

         if (this.dsnListView.SelectedIndices.Count <= 0)
         {
            return;
         }

         // The row is reselected by position, not by name, once the list has been rebuilt.
         int lastselectedindex = this.dsnListView.SelectedIndices[0];
         string name = this.dsnListView.SelectedItems[0].Text;
         ConnectionDialog3 dialog = new ConnectionDialog3();
         // Fills the dialog with the named entry before it is shown.
         dialog.TryLoadEntry(name);
         dialog.ShowDialog();
         this.LoadDsnList();
         // LoadDsnList has already selected row 0. Because MultiSelect is false, selecting the
         // remembered row moves the selection there.
         if (this.dsnListView.Items.Count > 0)
         {
            this.dsnListView.Items[lastselectedindex].Selected = true;
         }
         else
         {
            this.dsnEditButton.Enabled = false;
            this.dsnRemoveButton.Enabled = false;
         }

         this.dsnListView.Focus();
         dialog.Dispose();
      }

      /// <summary>
      ///    Event when user press New (system datasource connection) button
      /// </summary>
      private void OnSystemAddClick(object sender, EventArgs e)
      {
         this.AddDataSource(true);
      }

      /// <summary>
      /// The flag is passed to the editor dialog and also picks which list is reloaded once the
      /// dialog closes.
      /// </summary>
      private void AddDataSource(bool system)
      {
         ConnectionEditorDialog dialog = new ConnectionEditorDialog(system);
         dialog.ShowDialog(this);
         this.LoadDataSources(system);
         dialog.Dispose();
      }

      /// <summary>
      ///    Initialize the control
      /// </summary>
      private void InitializeLists()
      {
         this.InitializeColumns();
         this.LoadDsnList();
      }

      /// <summary>
      /// Clears the third list and rebuilds it from a freshly loaded DriverList, so it always
      /// mirrors storage. Selecting the first row from code does not raise Click, so
      /// UpdateDsnButtons is not run; only the edit button is set here.
      /// </summary>
      private void LoadDsnList()
      {
         this.dsnListView.Items.Clear();
         DriverList setter = DriverList.Load();
         foreach (ConnectionEntry item in setter.Drivers)
         {
            // The four values must stay in the order of the four headers in InitializeColumns. The
            // first value becomes the item Text, which the edit, remove and driver handlers pass
            // on as the entry name.
            ListViewItem viewitem = new ListViewItem(new string[] { item.BLN, item.BLR, item.BLO, item.BLn });
            if (item.G())
            {
               // The image depends on G(), matching the state that UpdateDsnButtons uses to choose
               // between the driver button and the edit and remove buttons.
               viewitem.ImageIndex = 234;
            } else
            {
               viewitem.ImageIndex = 252;
            }

            this.dsnListView.Items.Add(viewitem);
         }

         if (this.dsnListView.Items.Count > 0)
         {
            this.dsnListView.Items[0].Selected = true;
            this.dsnEditButton.Enabled = true;
         }
         else
         {
            this.dsnEditButton.Enabled = false;
         }
      }

      /// <summary>
      /// Rebuilds the system or user list from the registry that DataSourceRegistry.a returns for
      /// the same flag. No row is selected here and no buttons are changed.
      /// </summary>
      private void LoadDataSources(bool system)
      {
         ListView viewer = system ? this.systemListView : this.userListView;
         viewer.Items.Clear();
         DataSourceRegistry manager = DataSourceRegistry.a(system);
         foreach (DatabaseSettings item in manager.BLr)
         {
            // Dsn becomes the item Text, which RemoveDataSource and EditDataSource pass on as the
            // name.
            ListViewItem viewitem = new ListViewItem(new string[] { item.Dsn, item.DriverName });
            viewer.Items.Add(viewitem);
         }
      }

      /// <summary>
      /// Removes the selected system or user entry without a confirmation prompt. The no-argument
      /// a() and the reload happen only when a(name) returns true; otherwise the list is left
      /// unchanged.
      /// </summary>
      private void RemoveDataSource(bool system)
      {
         ListView viewer = system ? this.systemListView : this.userListView;
         if (viewer.SelectedItems.Count == 0)
         {
            return;
         }

         string name = viewer.SelectedItems[0].Text;
         if (name != null)
         {
            DataSourceRegistry manager = DataSourceRegistry.a(system);
            if (manager.a(name))
            {
               manager.a();
               this.LoadDataSources(system);
            }
         }
      }

      /// <summary>
      ///    Initialize the listview columns
      /// </summary>
      private void InitializeColumns()
      {
         // All three lists use Details view, full-row selection and single selection. Single
         // selection is what lets the handlers read only SelectedItems[0]. Column widths are in
         // pixels.
         this.dsnListView.View = View.Details;
         this.dsnListView.GridLines = false;
         this.dsnListView.FullRowSelect = true;
         this.dsnListView.MultiSelect = false;
         this.dsnListView.Columns.Clear();
         // These four headers line up with the four values that LoadDsnList adds for each row.
         this.dsnListView.Columns.Add(LazyStringTable.Bad(), 150, HorizontalAlignment.Left);
         this.dsnListView.Columns.Add(LazyStringTable.nU(), 50, HorizontalAlignment.Left);
         this.dsnListView.Columns.Add(LazyStringTable.BaE(), 150, HorizontalAlignment.Left);
         this.dsnListView.Columns.Add(LazyStringTable.Bae(), 550, HorizontalAlignment.Left);

         this.userListView.View = View.Details;
         this.userListView.GridLines = false;
         this.userListView.FullRowSelect = true;
         this.userListView.MultiSelect = false;
         this.userListView.Columns.Clear();
         // These two headers match the Dsn and DriverName values that LoadDataSources adds.
         this.userListView.Columns.Add(LazyStringTable.BaF(), 150, HorizontalAlignment.Left);
         this.userListView.Columns.Add(LazyStringTable.Tk(), 250, HorizontalAlignment.Left);

         this.systemListView.View = View.Details;
         this.systemListView.GridLines = false;
         this.systemListView.FullRowSelect = true;
         this.systemListView.MultiSelect = false;
         this.systemListView.Columns.Clear();
         this.systemListView.Columns.Add(LazyStringTable.BaF(), 150, HorizontalAlignment.Left);
         this.systemListView.Columns.Add(LazyStringTable.Tk(), 250, HorizontalAlignment.Left);
      }

      /// <summary>
      ///    Event when user press Remove(DSN) button
      /// </summary>
      private void OnDsnRemoveClick(object sender, EventArgs e)
      {
         if (this.dsnListView.SelectedItems.Count == 0)
         {
            return;
         }

         // Removal goes ahead only when Logger.A returns true for these two strings.
         if (Logger.A(LazyStringTable.Baf(), LazyStringTable.adY()))
         {
            string name = this.dsnListView.SelectedItems[0].Text;
            DriverList manager = DriverList.Load();

            // The list is saved only when RemoveByName reports success, so a name that is not
            // found writes nothing.
            if (manager.RemoveByName(name))
            {
               manager.Save();
               // InitializeLists clears and re-adds the columns as well as the rows, and it
               // reselects the first row.
               this.InitializeLists();
            }
         }
      }

      /// <summary>
      ///    Event when user press Remove (system datasource connection) button
      /// </summary>
      private void OnSystemRemoveClick(object sender, EventArgs e)
      {
         this.RemoveDataSource(true);
      }

      /// <summary>
      ///    Event when user press New (user datasource connection) button
      /// </summary>
      private void OnUserAddClick(object sender, EventArgs e)
      {
         this.AddDataSource(false);
      }

      /// <summary>
      ///    Event when user press Remove (user datasource connection) button
      /// </summary>
      private void OnUserRemoveClick(object sender, EventArgs e)
      {
         this.RemoveDataSource(false);
      }

      private void OnSystemEditClick(object sender, EventArgs e)
      {
         this.EditDataSource(true);
      }

      /// <summary>
      /// Remembers the selected position, loads the entry by name, shows the dialog and reloads the
      /// list. Because LoadDataSources selects nothing, the remembered row is selected again
      /// explicitly.
      /// </summary>
      private void EditDataSource(bool system)
      {
         ConnectionEditorDialog dialog = new ConnectionEditorDialog(system);
         ListView viewer = system ? this.systemListView : this.userListView;
         if (viewer.SelectedIndices.Count == 0)
         {
            return;
         }

         int lastselectedindex = viewer.SelectedIndices[0];
         dialog.LoadEntry(viewer.SelectedItems[0].Text);
         dialog.ShowDialog(this);
         this.LoadDataSources(system);
         if (viewer.Items.Count > 0)
         {
            viewer.Items[lastselectedindex].Selected = true;
         }
         else
         {
            // Both edit buttons are disabled whichever list was edited; the remove buttons keep
            // their current state.
            this.systemEditButton.Enabled = false;
            this.userEditButton.Enabled = false;
         }

         viewer.Focus();
         dialog.Dispose();
      }

      /// <summary>
      ///    Event when user press Edit (user datasource connection) button
      /// </summary>
      private void OnUserEditClick(object sender, EventArgs e)
      {
         this.EditDataSource(false);
      }

      /// <summary>
      ///    Event when user press the driver button
      /// </summary>
      private void OnDriverClick(object sender, EventArgs e)
      {
         if (this.dsnListView.SelectedItems.Count > 0)
         {
            string name = this.dsnListView.SelectedItems[0].Text;
            DriverList manager = DriverList.Load();
            ConnectionEntry connection = manager.FindByName(name);

            // This is the same condition under which UpdateDsnButtons enables this button.
            if (connection != null && !connection.G())
            {
               DriverEditDialog dialog = new DriverEditDialog(connection);
               dialog.ShowDialog(this);
               // The list is reloaded only when the dialog returns OK; a cancelled dialog leaves
               // both the list and storage untouched.
               if (dialog.DialogResult == DialogResult.OK)
               {
                  // G() was false before the dialog opened, so the entry is saved only if the
                  // dialog changed what G() reports.
                  if (connection.G())
                  {
                     manager.Save();
                  }

                  this.LoadDsnList();
               }
            }
         }
      }

      /// <summary>
      ///    Clean up any resources being used
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && this.components != null)
         {
            this.components.Dispose();
         }

         base.Dispose(disposing);
      }

      /// <summary>
      ///    Initialize WinForm controls
      /// </summary>
      private void InitializeComponent()
      {
         this.buttonPanel = new Panel();
         this.cancelButton = new Button();
         this.testButton = new Button();
         this.tabControl = new TabControl();
         this.systemTab = new TabPage();
         this.systemEditButton = new Button();
         this.systemRemoveButton = new Button();
         this.systemAddButton = new Button();
         this.systemListView = new ListView();
         this.systemLabel = new Label();
         this.systemInfoPanel = new Panel();
         this.systemIcon = new PictureBox();
         this.systemInfoLabel = new Label();
         this.userTab = new TabPage();
         this.userEditButton = new Button();
         this.userRemoveButton = new Button();
         this.userAddButton = new Button();
         this.userListView = new ListView();
         this.userLabel = new Label();
         this.userInfoPanel = new Panel();
         this.userIcon = new PictureBox();
         this.userInfoLabel = new Label();
         this.dsnTab = new TabPage();
         this.dsnEditButton = new Button();
         this.dsnRemoveButton = new Button();
         this.dsnAddButton = new Button();
         this.dsnListView = new ListView();
         this.dsnLabel = new Label();
         this.dsnInfoPanel = new Panel();
         this.dsnIcon = new PictureBox();
         this.dsnInfoLabel = new Label();
         this.driverButton = new Button();
         this.buttonPanel.SuspendLayout();
         this.tabControl.SuspendLayout();
         this.systemTab.SuspendLayout();
         this.systemInfoPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)this.systemIcon).BeginInit();
         this.userTab.SuspendLayout();
         this.userInfoPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)this.userIcon).BeginInit();
         this.dsnTab.SuspendLayout();
         this.dsnInfoPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)this.dsnIcon).BeginInit();
         this.SuspendLayout();
         //
         // button panel
         //
         this.buttonPanel.Controls.Add(this.cancelButton);
         this.buttonPanel.Controls.Add(this.testButton);
         this.buttonPanel.Dock = DockStyle.Bottom;
         this.buttonPanel.Location = new Point(0, 387);
         this.buttonPanel.Name = LazyStringTable.ZE();
         this.buttonPanel.Size = new Size(676, 47);
         this.buttonPanel.TabIndex = 0;

         //
         // cancel
         //
         this.cancelButton.DialogResult = DialogResult.Cancel;
         this.cancelButton.Location = new Point(554, 12);
         this.cancelButton.Name = LazyStringTable.aGv();
         this.cancelButton.Size = new Size(100, 28);
         this.cancelButton.TabIndex = 1;
         this.cancelButton.Text = LazyStringTable.ZG();
         this.cancelButton.UseVisualStyleBackColor = true;

         //
         // test connection button
         //
         this.testButton.Location = new Point(434, 12);
         this.testButton.Name = LazyStringTable.ahA();
         this.testButton.Size = new Size(100, 28);
         this.testButton.TabIndex = 0;
         this.testButton.Text = LazyStringTable.BAe();
         this.testButton.UseVisualStyleBackColor = true;
         this.testButton.Visible = false;

         //
         // tab control
         //
         this.tabControl.Controls.Add(this.systemTab);
         this.tabControl.Controls.Add(this.userTab);
         this.tabControl.Controls.Add(this.dsnTab);
         this.tabControl.Dock = DockStyle.Fill;
         this.tabControl.Location = new Point(0, 0);
         this.tabControl.Name = LazyStringTable.Zr();
         this.tabControl.SelectedIndex = 0;
         this.tabControl.Size = new Size(676, 387);
         this.tabControl.TabIndex = 1;
         //
         // global datasource connection view
         //
         this.systemTab.Controls.Add(this.systemEditButton);
         this.systemTab.Controls.Add(this.systemRemoveButton);
         this.systemTab.Controls.Add(this.systemAddButton);
         this.systemTab.Controls.Add(this.systemListView);
         this.systemTab.Controls.Add(this.systemLabel);
         this.systemTab.Controls.Add(this.systemInfoPanel);
         this.systemTab.Location = new Point(4, 22);
         this.systemTab.Name = LazyStringTable.BaG();
         this.systemTab.Padding = new Padding(3);
         this.systemTab.Size = new Size(668, 361);
         this.systemTab.TabIndex = 0;
         this.systemTab.Text = LazyStringTable.Bag();
         this.systemTab.UseVisualStyleBackColor = true;
         //
         // edit (system datasource connection)
         //
         this.systemEditButton.Location = new Point(523, 101);
         this.systemEditButton.Name = LazyStringTable.BaH();
         this.systemEditButton.Size = new Size(137, 23);
         this.systemEditButton.TabIndex = 5;
         this.systemEditButton.Text = LazyStringTable.DM();
         this.systemEditButton.UseVisualStyleBackColor = true;
         this.systemEditButton.Click += new EventHandler(OnSystemEditClick);

         //
         // remove (system datasource connection)
         //
         this.systemRemoveButton.Location = new Point(523, 64);
         this.systemRemoveButton.Name = LazyStringTable.Bah();
         this.systemRemoveButton.Size = new Size(137, 23);
         this.systemRemoveButton.TabIndex = 4;
         this.systemRemoveButton.Text = LazyStringTable.GetCachedString1055();
         this.systemRemoveButton.UseVisualStyleBackColor = true;
         this.systemRemoveButton.Click += new EventHandler(OnSystemRemoveClick);
         //
         // new (system datasource connection)
         //
         this.systemAddButton.Location = new Point(523, 29);
         this.systemAddButton.Name = LazyStringTable.BaI();
         this.systemAddButton.Size = new Size(137, 23);
         this.systemAddButton.TabIndex = 3;
         this.systemAddButton.Text = LazyStringTable.Sk();
         this.systemAddButton.UseVisualStyleBackColor = true;
         this.systemAddButton.Click += new EventHandler(OnSystemAddClick);
         //
         // system datasource connection view
         //
         this.systemListView.HideSelection = false;
         this.systemListView.Location = new Point(11, 29);
         this.systemListView.Name = LazyStringTable.Bai();
         this.systemListView.Size = new Size(495, 244);
         this.systemListView.TabIndex = 2;
         this.systemListView.UseCompatibleStateImageBehavior = false;
         //
         // system datasource label
         //
         this.systemLabel.AutoSize = true;
         this.systemLabel.Location = new Point(8, 13);
         this.systemLabel.Name = LazyStringTable.zA();
         this.systemLabel.Size = new Size(100, 13);
         this.systemLabel.TabIndex = 1;
         this.systemLabel.Text = LazyStringTable.BaJ();
         //
         // global recommeded connection info panel
         //
         this.systemInfoPanel.BorderStyle = BorderStyle.FixedSingle;
         this.systemInfoPanel.Controls.Add(this.systemIcon);
         this.systemInfoPanel.Controls.Add(this.systemInfoLabel);
         this.systemInfoPanel.Location = new Point(11, 279);
         this.systemInfoPanel.Name = LazyStringTable.Zg();
         this.systemInfoPanel.Size = new Size(651, 76);
         this.systemInfoPanel.TabIndex = 0;
         //
         // system icon
         //
         this.systemIcon.Image = WinSQL.Properties.Resources.JdbcDSN;
         this.systemIcon.Location = new Point(16, 13);
         this.systemIcon.Name = LazyStringTable.Baj();
         this.systemIcon.Size = new Size(32, 32);
         this.systemIcon.SizeMode = PictureBoxSizeMode.StretchImage;
         this.systemIcon.TabIndex = 3;
         this.systemIcon.TabStop = false;
         //
         // global recommended connection message label
         //
         this.systemInfoLabel.AutoSize = true;
         this.systemInfoLabel.Location = new Point(72, 13);
         this.systemInfoLabel.Name = LazyStringTable.BaK();
         this.systemInfoLabel.Size = new Size(24, 13);
         this.systemInfoLabel.TabIndex = 0;
         this.systemInfoLabel.Text = LazyStringTable.Bak();
         //
         // user datasource connection view
         //
         this.userTab.Controls.Add(this.userEditButton);
         this.userTab.Controls.Add(this.userRemoveButton);
         this.userTab.Controls.Add(this.userAddButton);
         this.userTab.Controls.Add(this.userListView);
         this.userTab.Controls.Add(this.userLabel);
         this.userTab.Controls.Add(this.userInfoPanel);
         this.userTab.Location = new Point(4, 22);
         this.userTab.Name = LazyStringTable.BaL();
         this.userTab.Padding = new Padding(3);
         this.userTab.Size = new Size(668, 361);
         this.userTab.TabIndex = 1;
         this.userTab.Text = LazyStringTable.Bal();
         this.userTab.UseVisualStyleBackColor = true;
         //
         // Edit (user datasource connection)
         //
         this.userEditButton.Location = new Point(523, 101);
         this.userEditButton.Name = LazyStringTable.BaM();
         this.userEditButton.Size = new Size(137, 23);
         this.userEditButton.TabIndex = 10;
         this.userEditButton.Text = LazyStringTable.DM();
         this.userEditButton.UseVisualStyleBackColor = true;
         this.userEditButton.Click += new EventHandler(OnUserEditClick);
         //
         // Remove (user datasource connection)
         //
         this.userRemoveButton.Location = new Point(523, 64);
         this.userRemoveButton.Name = LazyStringTable.Bam();
         this.userRemoveButton.Size = new Size(137, 23);
         this.userRemoveButton.TabIndex = 9;
         this.userRemoveButton.Text = LazyStringTable.GetCachedString1055();
         this.userRemoveButton.UseVisualStyleBackColor = true;
         this.userRemoveButton.Click += new EventHandler(OnUserRemoveClick);
         //
         // New (user datasource connection)
         //
         this.userAddButton.Location = new Point(523, 29);
         this.userAddButton.Name = LazyStringTable.BaN();
         this.userAddButton.Size = new Size(137, 23);
         this.userAddButton.TabIndex = 8;
         this.userAddButton.Text = LazyStringTable.Sk();
         this.userAddButton.UseVisualStyleBackColor = true;
         this.userAddButton.Click += new EventHandler(OnUserAddClick);
         //
         // user datasource connection view
         //
         this.userListView.HideSelection = false;
         this.userListView.Location = new Point(11, 29);
         this.userListView.Name = LazyStringTable.Ban();
         this.userListView.Size = new Size(495, 244);
         this.userListView.TabIndex = 7;
         this.userListView.UseCompatibleStateImageBehavior = false;
         //
         // user datasource connection label
         //
         this.userLabel.AutoSize = true;
         this.userLabel.Location = new Point(8, 13);
         this.userLabel.Name = LazyStringTable.aAk();
         this.userLabel.Size = new Size(112, 13);
         this.userLabel.TabIndex = 6;
         this.userLabel.Text = LazyStringTable.BaO();
         //
         // user data source connection message panel
         //
         this.userInfoPanel.BorderStyle = BorderStyle.FixedSingle;
         this.userInfoPanel.Controls.Add(this.userIcon);
         this.userInfoPanel.Controls.Add(this.userInfoLabel);
         this.userInfoPanel.Location = new Point(11, 279);
         this.userInfoPanel.Name = LazyStringTable.aEX();
         this.userInfoPanel.Size = new Size(649, 76);
         this.userInfoPanel.TabIndex = 1;
         //
         // user icon
         //
         this.userIcon.Image = WinSQL.Properties.Resources.JdbcDSN;
         this.userIcon.Location = new Point(16, 13);
         this.userIcon.Name = LazyStringTable.Bao();
         this.userIcon.Size = new Size(32, 32);
         this.userIcon.SizeMode = PictureBoxSizeMode.StretchImage;
         this.userIcon.TabIndex = 3;
         this.userIcon.TabStop = false;
         //
         // user message label
         //
         this.userInfoLabel.AutoSize = true;
         this.userInfoLabel.Location = new Point(72, 13);
         this.userInfoLabel.Name = LazyStringTable.BaP();
         this.userInfoLabel.Size = new Size(24, 13);
         this.userInfoLabel.TabIndex = 1;
         this.userInfoLabel.Text = LazyStringTable.Bak();
         //
         // dsn manager tab
         //
         this.dsnTab.Controls.Add(this.driverButton);
         this.dsnTab.Controls.Add(this.dsnEditButton);
         this.dsnTab.Controls.Add(this.dsnRemoveButton);
         this.dsnTab.Controls.Add(this.dsnAddButton);
         this.dsnTab.Controls.Add(this.dsnListView);
         this.dsnTab.Controls.Add(this.dsnLabel);
         this.dsnTab.Controls.Add(this.dsnInfoPanel);
         this.dsnTab.Location = new Point(4, 22);
         this.dsnTab.Name = LazyStringTable.Bap();
         this.dsnTab.Size = new Size(668, 361);
         this.dsnTab.TabIndex = 2;
         this.dsnTab.Text = LazyStringTable.xW();
         this.dsnTab.UseVisualStyleBackColor = true;
         //
         // Edit
         //
         this.dsnEditButton.Location = new Point(523, 99);
         this.dsnEditButton.Name = LazyStringTable.BaQ();
         this.dsnEditButton.Size = new Size(137, 23);
         this.dsnEditButton.TabIndex = 10;
         this.dsnEditButton.Text = LazyStringTable.DM();
         this.dsnEditButton.UseVisualStyleBackColor = true;
         this.dsnEditButton.Click += new EventHandler(OnDsnEditClick);
         //
         // remove DSN
         //
         this.dsnRemoveButton.Location = new Point(523, 62);
         this.dsnRemoveButton.Name = LazyStringTable.Baq();
         this.dsnRemoveButton.Size = new Size(137, 23);
         this.dsnRemoveButton.TabIndex = 9;
         this.dsnRemoveButton.Text = LazyStringTable.GetCachedString1055();
         this.dsnRemoveButton.UseVisualStyleBackColor = true;
         this.dsnRemoveButton.Click += new EventHandler(OnDsnRemoveClick);
         //
         // New DSN
         //
         this.dsnAddButton.Location = new Point(523, 27);
         this.dsnAddButton.Name = LazyStringTable.BaR();
         this.dsnAddButton.Size = new Size(137, 23);
         this.dsnAddButton.TabIndex = 8;
         this.dsnAddButton.Text = LazyStringTable.Sk();
         this.dsnAddButton.UseVisualStyleBackColor = true;
         this.dsnAddButton.Click += new EventHandler(OnDsnAddClick);
         //
         // global dsn list
         //
         this.dsnListView.HideSelection = false;
         this.dsnListView.Location = new Point(11, 27);
         this.dsnListView.Name = LazyStringTable.Bar();
         this.dsnListView.Size = new Size(495, 244);
         this.dsnListView.TabIndex = 7;
         this.dsnListView.UseCompatibleStateImageBehavior = false;
         //
         // dsn label
         //
         this.dsnLabel.AutoSize = true;
         this.dsnLabel.Location = new Point(8, 11);
         this.dsnLabel.Name = LazyStringTable.Zw();
         this.dsnLabel.Size = new Size(86, 13);
         this.dsnLabel.TabIndex = 6;
         this.dsnLabel.Text = LazyStringTable.BaS();
         //
         // message panel for dsn
         //
         this.dsnInfoPanel.BorderStyle = BorderStyle.FixedSingle;
         this.dsnInfoPanel.Controls.Add(this.dsnIcon);
         this.dsnInfoPanel.Controls.Add(this.dsnInfoLabel);
         this.dsnInfoPanel.Location = new Point(11, 279);
         this.dsnInfoPanel.Name = LazyStringTable.aed();
         this.dsnInfoPanel.Size = new Size(649, 76);
         this.dsnInfoPanel.TabIndex = 1;
         //
         // dsn icon
         //
         this.dsnIcon.Image = WinSQL.Properties.Resources.JdbcDSN;
         this.dsnIcon.Location = new Point(16, 13);
         this.dsnIcon.Name = LazyStringTable.aRP();
         this.dsnIcon.Size = new Size(32, 32);
         this.dsnIcon.SizeMode = PictureBoxSizeMode.StretchImage;
         this.dsnIcon.TabIndex = 2;
         this.dsnIcon.TabStop = false;
         //
         // dsn message label
         //
         this.dsnInfoLabel.AutoSize = true;
         this.dsnInfoLabel.Location = new Point(72, 13);
         this.dsnInfoLabel.Name = LazyStringTable.Bas();
         this.dsnInfoLabel.Size = new Size(24, 13);
         this.dsnInfoLabel.TabIndex = 1;
         this.dsnInfoLabel.Text = LazyStringTable.Bak();
         //
         // driver button
         //
         this.driverButton.Location = new Point(523, 138);
         this.driverButton.Name = LazyStringTable.BaT();
         this.driverButton.Size = new Size(137, 23);
         this.driverButton.TabIndex = 11;
         this.driverButton.Text = LazyStringTable.Bat();
         this.driverButton.UseVisualStyleBackColor = true;
         this.driverButton.Click += new EventHandler(OnDriverClick);
         //
         // form
         //
         this.AcceptButton = this.testButton;
         this.AutoScaleDimensions = new SizeF(6F, 13F);
         this.AutoScaleMode = AutoScaleMode.Font;
         this.CancelButton = this.cancelButton;
         this.ClientSize = new Size(676, 434);
         this.Controls.Add(this.tabControl);
         this.Controls.Add(this.buttonPanel);
         this.FormBorderStyle = FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = LazyStringTable.BaU();
         this.ShowInTaskbar = false;
         this.StartPosition = FormStartPosition.CenterScreen;
         this.Text = LazyStringTable.Bau();
         this.buttonPanel.ResumeLayout(false);
         this.tabControl.ResumeLayout(false);
         this.systemTab.ResumeLayout(false);
         this.systemTab.PerformLayout();
         this.systemInfoPanel.ResumeLayout(false);
         this.systemInfoPanel.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)this.systemIcon).EndInit();
         this.userTab.ResumeLayout(false);
         this.userTab.PerformLayout();
         this.userInfoPanel.ResumeLayout(false);
         this.userInfoPanel.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)this.userIcon).EndInit();
         this.dsnTab.ResumeLayout(false);
         this.dsnTab.PerformLayout();
         this.dsnInfoPanel.ResumeLayout(false);
         this.dsnInfoPanel.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)this.dsnIcon).EndInit();
         this.ResumeLayout(false);
      }

      /// <summary>
      /// Sets edit and remove from the selection alone. UpdateDsnButtons then runs last and sets
      /// all three buttons from the stored entry, so its result is the one that remains.
      /// </summary>
      private void OnDsnListClick(object sender, EventArgs e)
      {
         if (this.dsnListView.SelectedItems.Count > 0)
         {
            this.dsnRemoveButton.Enabled = true;
            this.dsnEditButton.Enabled = true;
         }
         else
         {
            this.dsnRemoveButton.Enabled = false;
            this.dsnEditButton.Enabled = false;
         }

         this.UpdateDsnButtons();
      }

      /// <summary>
      /// Unlike the third tab, no stored entry is looked up here; any selection enables both edit
      /// and remove.
      /// </summary>
      private void OnSystemListClick(object sender, EventArgs e)
      {
         if (this.systemListView.SelectedItems.Count > 0)
         {
            this.systemRemoveButton.Enabled = true;
            this.systemEditButton.Enabled = true;
         }
         else
         {
            this.systemRemoveButton.Enabled = false;
            this.systemEditButton.Enabled = false;
         }
      }

      private void OnUserListClick(object sender, EventArgs e)
      {
         if (this.userListView.SelectedItems.Count > 0)
         {
            this.userRemoveButton.Enabled = true;
            this.userEditButton.Enabled = true;
         }
         else
         {
            this.userRemoveButton.Enabled = false;
            this.userEditButton.Enabled = false;
         }
      }

      /// <summary>
      /// A double-click edits directly through EditDataSource, whatever state the buttons are in.
      /// </summary>
      private void OnSystemListDoubleClick(object sender, EventArgs e)
      {
         if (this.systemListView.SelectedItems.Count > 0)
         {
            this.EditDataSource(true);
         }
      }

      private void OnUserListDoubleClick(object sender, EventArgs e)
      {
         if (this.userListView.SelectedItems.Count > 0)
         {
            this.EditDataSource(false);
         }
      }
      /// <summary>
      /// PerformClick does nothing when dsnEditButton is disabled. So double-clicking an entry
      /// whose G() is false, which UpdateDsnButtons has locked, does not open the editor.
      /// </summary>
      private void OnDsnListDoubleClick(object sender, EventArgs e)
      {
         if (this.dsnListView.SelectedItems.Count > 0)
         {
            this.dsnEditButton.PerformClick();
         }
      }
   }
}
