/*
 * Modal dialog that collects what is needed to open a database connection: either a listed data
 * source with user id and password, or a typed connection string with a friendly name. On Load it
 * fills the data source list, the saved connection strings and the database type list, then
 * restores the last saved settings. The data source combo and the dataSources list are kept
 * index-aligned, and every lookup by index relies on that. Pressing OK builds a ConnParamHolder on
 * the UI thread and runs the connect on a worker thread. On success it marshals back to the UI
 * thread to save the connection string and user settings and hide the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using App.Connections;
using App.Core;
using App.History;
using Controls;
using Dialogs;
using QueryEditor;
using Resources2;
using WinSQL.Config;

namespace Dialogs2
{
    /// <summary>
    /// This is the Connection form that enables the user to connect to any ODBC datasource.
    /// </summary>
    public class ConnectionDialog : BaseForm
    {
        // variables and constants
        readonly ICatalogDataSource dataSource;
        readonly string newConnectionStringTag = LazyStringTable.BbP();                       // special friendly name for ConnectionString
        /// <summary>
        /// Compared by exact text against the database type combo items in setupDbms and
        /// ma_clicked.
        /// </summary>
        readonly string genericOdbcPlugin = WinSQL.Properties.Strings.GenericOdbc;            // The generic ODBC plugin

        private bool isInitializing = false;                                                    // suppresses selection handling while the form loads
        /// <summary>
        /// Rebuilt by refreshDs; entry i always describes combo item i, so it is indexed with
        /// dataSourceComboBox.SelectedIndex.
        /// </summary>
        private List<DataSourceEntry> dataSources;
        /// <summary>
        /// Position of the generic ODBC entry in the sorted database type combo; -1 until
        /// ma_clicked finds it, or when it is absent.
        /// </summary>
        private int genericOdbcIndex = -1;
        bool isDropDownShown = false;                                                           // true == user clicked on drop down list shown
        /// <summary>
        /// true == user issued ManageDs command
        /// </summary>
        bool managedDsns = false;
        /// <summary>
        /// true == the DSN-based tab is forced
        /// </summary>
        bool forceDsnTab = false;
        private Panel topPanel;
        private TransparentImageButton odbcManagerButton;
        private TransparentImageButton cancelButton;
        private TransparentImageButton okButton;
        private TabControl tabControl;
        private TabPage dsnTabPage;
        private TextBox passwordTextBox;
        private Label passwordLabel;
        private TextBox userIdTextBox;
        private Label userIdLabel;
        private ComboBox dataSourceComboBox;
        private Label dataSourceLabel;
        private TabPage connectionStringTabPage;
        private ComboBox databaseTypeComboBox;
        private Label databaseTypeLabel;
        private CheckBox rememberPasswordCheckBox;
        private Panel optionsPanel;
        private GroupBox optionsGroupBox;
        private CheckBox fetchAsyncCheckBox;
        private CheckBox autoCommitCheckBox;
        /// <summary>
        /// Occupies the combo's bounds; only one of the two is visible, and that visibility decides
        /// where the friendly name is read from.
        /// </summary>
        private TextBox friendlyNameTextBox;
        private ImageComboBox friendlyNameComboBox;
        private Label friendlyNameLabel;
        /// <summary>
        /// Its Modified flag is reset after every programmatic fill, so it reflects user edits
        /// only; connClicked and A_putblst read it.
        /// </summary>
        private TextBox connectionStringTextBox;
        private Label warningTextLabel;
        private System.Windows.Forms.Label warningLabel;
        private CheckBox cacheCatalogCheckBox;
        private TransparentImageButton jdbcManagerButton;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates the dialog for the given data source
        /// </summary>
        public ConnectionDialog(ICatalogDataSource plugin)
        {
            // connectFinished does nothing while this is null.
            dataSource = plugin;

            // Must run first, because SetResourceStrings and the JDBC check below touch controls
            // it creates.
            InitializeComponent();

            SetResourceStrings();

            // The preference only hides the button; its layout slot stays.
            if (WinSqlPref.GetInstance().DisableJdbc)
            {
                jdbcManagerButton.Visible = false;
            }
        }

        /// <summary>
        /// Handles click event for the JDBC manager button
        /// </summary>
        private void jdbc_clicked(object sender, EventArgs e)
        {
            // Refreshes as soon as the gateway call returns, so data sources added there appear;
            // the previous selection is restored by position.
            MainForm.GetInstance().ShowJdbcGateway(sender, e);
            this.refreshControls();
        }

        /// <summary>
        /// Sets images in buttons
        /// </summary>
        private void SetupButtonImages()
        {
            // All four buttons share the catalog's image list and differ only in their index.
            cancelButton.ImageList = ImageCatalog.GetInstance().GetImageList();
            cancelButton.ImageIndex = 243;

            okButton.ImageList = ImageCatalog.GetInstance().GetImageList();
            okButton.ImageIndex = 242;

            odbcManagerButton.ImageList = ImageCatalog.GetInstance().GetImageList();
            odbcManagerButton.ImageIndex = 266;

            jdbcManagerButton.ImageList = ImageCatalog.GetInstance().GetImageList();
            jdbcManagerButton.ImageIndex = 265;
        }

        /// <summary>
        /// Called when application inits
        /// </summary>
        private void SetupControls()
        {
            // Runs from Load after refreshDs and before setupDbms.
            SetupButtonImages();            // Set buttons images

            // Populate the saved connection strings
            friendlyNameComboBox.SelectedIndexChanged += new EventHandler(this.friendlyName_changed);
            // The SelectedIndexChanged handler is attached on the previous line, before the combo
            // is filled, so selections made while filling already copy the connection string.
            this.refreshComboCxonStr();

            // Set focus to OK button
            okButton.TabIndex = 0;

            // Set initial layout depending on last time we connected
            // using ConnectionString or using an ODBC ds    
            if (WinSqlPref.GetInstance().LastConnectedUsingSqlStr && !forceDsnTab)
            {
                // Taken only when the last connect used a connection string and ForceDsnTab was
                // not called; ShowFor calls ForceDsnTab before ShowDialog, so the flag is set
                // before Load.
                tabControl.SelectedTab = this.connectionStringTabPage;
                friendlyNameComboBox.TabIndex = 1;
                connectionStringTextBox.TabIndex = 2;
            }
            else
            {
                // Otherwise tab order starts at the data source list and runs through the
                // credentials and options.
                dataSourceComboBox.TabIndex = 1; userIdTextBox.TabIndex = 2; passwordTextBox.TabIndex = 3;
                rememberPasswordCheckBox.TabIndex = 4; databaseTypeComboBox.TabIndex = 5; autoCommitCheckBox.TabIndex = 6; fetchAsyncCheckBox.TabIndex = 7;
            }

            // Display the warning label ...
            warningTextLabel.Text = WinSQL.Properties.Strings.UsingDsnsIsThePreferredMethodSeveralAdvancedFeatur;
            // These overwrite the warning texts SetResourceStrings set in the constructor, because
            // Load runs later.
            warningTextLabel.ForeColor = Color.Blue;
            warningLabel.ForeColor = Color.Blue;
            warningLabel.Text = WinSQL.Properties.Strings.Warning;

            // Set initial focus when shown
            this.Shown += new System.EventHandler(this.ctrl_Shown);
            // The drop-down state is tracked for handleDs_draw.
            dataSourceComboBox.DropDown += new EventHandler(this.ctrl_dropDown);
            dataSourceComboBox.DropDownClosed += new EventHandler(this.ctrl_unDropDown);
        }

        /// <summary>
        /// Starts the thread
        /// </summary>
        private void doconnect(WinSQL.Logic.ConnParamHolder connParamHolder)
        {
            // Runs on the worker thread started by connectFinished; controls are touched only
            // through connClicked below.
            WinSQL.Logic.ConnParamHolder props = connParamHolder;

            Logger.Log(LazyStringTable.Bbp());

            try
            {
                // A false result or an exception ends here with busy cleared and the dialog still
                // open, so the user can retry; connClicked is not called.
                if (!dataSource.Connect(props))
                {
                    Logger.SetBusy(false);                // Done
                    return;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(Logger.LogLevel.Error2, LazyStringTable.BbQ() + ex.Message +
                    LazyStringTable.j() + ex.StackTrace);

                Logger.SetBusy(false);                // Done
                return;
            }

            // On the worker thread this is true, and Invoke runs connClicked on the UI thread
            // synchronously, so the final log line comes after the dialog is hidden.
            if (InvokeRequired)
            {
                // Thread context switch
                Logger.Log(LazyStringTable.Bbq());

                this.Invoke(new MethodInvoker(delegate () { this.connClicked(props.ConnectionString); }));
            }
            else
            {
                Logger.Log(LazyStringTable.BbR());

                // Reached only if doconnect is called on the UI thread itself.
                this.connClicked(props.ConnectionString);
            }

            Logger.Log(Logger.LogLevel.Info2,
                 LazyStringTable.Bbr());
        }

        /// <summary>
        /// Refreshes the controls when the form is reactivated after managing DSNs.
        /// </summary>
        private void opt_cleared2(object sender, EventArgs e)
        {
            // Activated fires on every activation; the flag limits the rebuild to the first
            // activation after odbc_clicked opened the ODBC manager.
            if (managedDsns)
                this.refreshControls();
        }

        /// <summary>
        /// Populates the plugins combo. Pre-selects GenericOdbc plugin
        /// </summary>
        private void setupDbms()
        {
            // Get the list of DataBase Management Systems
            List<ExportOptions> dbms = PluginRegistry.GetInstance().GetPlugins();

            //there were no plugins, so use the generic ODBC plugin
            if (!(Logger.ArePluginsEnabled() && dbms != null) || dbms.Count is 0)
            {
                // The generic entry is the only item when plugins are disabled or the list is null
                // or empty; ma_clicked then finds it at index 0.
                this.databaseTypeComboBox.Items.Add(genericOdbcPlugin);
            }
            else
            {
                // Names are added as given and the combo is Sorted, so items end up in sorted
                // order; the generic entry appears only if a plugin reports that name.
                for (int i = 0; i < dbms.Count; i++)
                {
                    ExportOptions dbms_item = dbms.ElementAt(i);
                    this.databaseTypeComboBox.Items.Add(dbms_item.GetName());
                }
            }
        }

        /// <summary>
        /// Shows the current DS's credentials
        /// </summary>
        private void handleDs_cred(object sender, EventArgs e)
        {
            // Skipped during Load and when nothing is selected.
            if (isInitializing || dataSourceComboBox.SelectedIndex == -1)
                return;

            // SelectedItem is the name string added by refreshDs; refreshConnStr loads the saved
            // settings for that name.
            this.refreshConnStr(dataSourceComboBox.SelectedItem.ToString());
        }

        /// <summary>
        /// Populates the list of DSNs.
        /// </summary>
        private void refreshDs()
        {
            var conn_new = new OdbcDatabase();
            // Replaces the whole list, starting with the installed drivers.
            dataSources = conn_new.ListInstalledDrivers();

            //also add DSN file -- User-System

            List<DataSourceEntry> UO = new OdbcMetadataConnection().GetDataSourceNames(true);
            // GetDataSourceNames is called with true and with false; both results are appended
            // only when the gateway is available, otherwise an error is logged and only the driver
            // list remains.
            List<DataSourceEntry> SO = new OdbcMetadataConnection().GetDataSourceNames(false);

            if (ClientSession.GetInstance().IsGatewayAvailable())
            {
                if (null != UO) dataSources.AddRange(UO);
                if (null != SO) dataSources.AddRange(SO);
            }
            else
            {
                Logger.Log(Logger.LogLevel.Error2,
                     LazyStringTable.BbU());
            }

            // Sorting with DataSourceEntry's own ordering must happen before the combo is filled,
            // so that combo item i names dataSources[i] for handleDs, handleDs_draw,
            // refreshConnStr and GetConnParamHolder.
            dataSources.Sort();

            // Clearing drops any selection; refreshControls restores it afterwards.
            dataSourceComboBox.Items.Clear();
            for (int i = 0; i < dataSources.Count; i++)
            {
                DataSourceEntry ds_item = dataSources.ElementAt(i);
                dataSourceComboBox.Items.Add(ds_item.Name());
            }
        }

        /// <summary>
        /// Someone selected a different DS. Update controls accordingly.
        /// </summary>        
        private void handleDs()
        {
            // Re-enabling first means that moving from an entry with credentials in its URL to any
            // other entry restores the credential inputs.
            this.userIdTextBox.Enabled = true;
            this.passwordTextBox.Enabled = true;
            this.rememberPasswordCheckBox.Enabled = true;

            if (dataSourceComboBox.SelectedIndex >= 0)
            {
                DataSourceEntry ds_item = dataSources.ElementAt(dataSourceComboBox.SelectedIndex);

                // Flagged entries are looked up in DriverList by Text(); fields are cleared and
                // disabled only when the entry is found and CredentialsInUrl is set.
                if (ds_item.IsFlagged())            // If jdbc -- no auth required
                {
                    ConnectionEntry p = DriverList.Load().FindByName(ds_item.Text());

                    if (null != p && p.CredentialsInUrl)
                    {
                        this.userIdTextBox.Enabled = false;
                        this.passwordTextBox.Enabled = false;

                        this.userIdTextBox.Text = LazyStringTable.E();
                        this.passwordTextBox.Text = LazyStringTable.E();

                        this.rememberPasswordCheckBox.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Called to set get the user going
        /// </summary>
        public void ShowFor(IWin32Window ParentForm, bool DsnBased)
        {
            // Default to DSN-based connection
            if (DsnBased)
            {
                // Must precede ShowDialog so Load sees forceDsnTab and SetupControls keeps the DSN
                // tab.
                this.ForceDsnTab();
            }

            // Blocks until connClicked hides the form or the user cancels.
            this.ShowDialog(ParentForm);
        }

        /// <summary>
        /// Owner-draws the data source items
        /// </summary>
        private void handleDs_draw(object sender, DrawItemEventArgs e)
        {
            ComboBox ctrl = sender as ComboBox;
            int index = e.Index;

            // An index of -1 is drawn when the combo has no selection; nothing is painted then.
            if (e.Index == -1) return;

            // A placeholder entry avoids indexing an empty list.
            DataSourceEntry ds_item = dataSources.Count == 0 ?
                         new DataSourceEntry(LazyStringTable.E(), LazyStringTable.E()) :
                         dataSources.ElementAt(index);

            e.DrawBackground();

            if (null != ctrl)
            {
                // Selected rows get LightBlue; other rows get the control's own back color.
                Color bkgnd = (DrawItemState.Selected & e.State) == DrawItemState.Selected ?
                              Color.LightBlue :                                               // Highlight item
                              ctrl.BackColor;                                                 // Normal background

                e.Graphics.FillRectangle(new SolidBrush(bkgnd), e.Bounds);
            }

            // The left column is 33 px wide (16+16+1) and holds the tag text drawn at x=2; the
            // name starts at x=35.
            int icon_barwidth = 16 + 16 + 1/*Spaces*/;
            var dsname_rect = new Rectangle(2 + icon_barwidth, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height);
            var icon_rect = new Rectangle(2, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height);
            if (null != ctrl)
            {
                // Is this the item currently displayed? Yes -- adjust color
                bool dsn_selected = index == ctrl.SelectedIndex && !isDropDownShown && ctrl.Focused && dsname_rect.Bottom < 0;

                var bold_font = new Font(ctrl.Font.FontFamily, ctrl.Font.Size, FontStyle.Bold);

                if (ds_item.IsFlagged())
                {
                    // The tag color tells flagged entries (green) from the rest (firebrick).
                    e.Graphics.DrawString(LazyStringTable.BbS(), bold_font, dsn_selected ? Brushes.PaleGoldenrod : Brushes.Green, icon_rect);
                }
                else
                {
                    e.Graphics.DrawString(LazyStringTable.Bbs(), bold_font, dsn_selected ? Brushes.Pink : Brushes.Firebrick, icon_rect);
                }
                e.Graphics.DrawString(ds_item.Name(), bold_font, dsn_selected ? Brushes.GhostWhite : Brushes.Black, dsname_rect);

                var normal_font = new Font(ctrl.Font.FontFamily, ctrl.Font.Size, FontStyle.Regular);

                // Driver text starts after the measured name width plus 5 plus 33; for example, a
                // name measuring 80 px puts it at x=118.
                dsname_rect = new Rectangle((int)e.Graphics.MeasureString(ds_item.Name(), normal_font).Width + 5 + icon_barwidth, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height);

                e.Graphics.DrawString(LazyStringTable.BbT() + ds_item.Text() + LazyStringTable.Qp(),
                                      normal_font, Brushes.DarkGray, dsname_rect);
            }

            // The focus rectangle is drawn last, over the text.
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Populates controls.
        /// </summary>
        private void refreshConnStr(string ConnString)
        {
            string dsn;
            bool auto_select_dsn;
            // A null or empty argument means auto-select mode; only Load calls it that way.
            if (string.IsNullOrEmpty(ConnString))
            {
                // No data source given -- use the last one saved
                dsn = LazyStringTable.E();
                auto_select_dsn = true;
            }
            else
            {
                dsn = ConnString;
                auto_select_dsn = false;

                // handleDs runs before loading, so the credential fields are enabled or disabled
                // for the chosen entry first.
                this.handleDs();
            }

            string uid, pwd, dbmsType, connStr;
            bool savePassword, autoCommit, asyncFetch, useConnStr, cacheCatalog;
            // dsn is passed by ref, so the loader can change it; the value it returns with is what
            // the auto-select loop searches for.
            AppSettings.GetInstance().LoadConnectionSettings(out uid, ref dsn, out pwd, out dbmsType, out connStr,
                out savePassword, out autoCommit, out asyncFetch, out useConnStr, out cacheCatalog);

            userIdTextBox.Text = uid;
            autoCommitCheckBox.Checked = autoCommit;
            fetchAsyncCheckBox.Checked = asyncFetch;
            rememberPasswordCheckBox.Checked = savePassword;
            cacheCatalogCheckBox.Checked = cacheCatalog;
            // The password is restored only when it was saved.
            passwordTextBox.Text = savePassword ? pwd : LazyStringTable.E();

            // A false useConnStr leaves the current tab unchanged.
            if (useConnStr)
            {
                tabControl.SelectedTab = this.connectionStringTabPage;
                connectionStringTextBox.Text = connStr;
            }

            // i starts at 0, so with names [A,B,C] a dsn of "B" selects 1 and an unknown "Z"
            // selects 0; the resulting SelectedIndexChanged is ignored because isInitializing is
            // set.
            int i = 0;

            if (auto_select_dsn && dataSources.Count > 0)
            {
                for (int j = 0; j < dataSources.Count; j++)
                {
                    if (dataSources[j].Name().Equals(dsn))
                    {
                        i = j;
                        break;
                    }
                }

                if (i >= 0)
                {
                    dataSourceComboBox.SelectedIndex = i;
                    this.handleDs();
                }
                else
                {
                    Logger.Log(Logger.LogLevel.Error2,
                         LazyStringTable.Bbt() +
                         dataSourceComboBox.Items.Count.ToString());
                }
            }

            // The saved type is matched by exact text; if there is no match, the generic entry is
            // used when known. On the first Load call genericOdbcIndex is still -1, because
            // ma_clicked computes it afterwards.
            i = this.databaseTypeComboBox.Items.IndexOf(dbmsType);
            if (i >= 0)
            {
                databaseTypeComboBox.SelectedIndex = i;
            }
            else
            {
                if (genericOdbcIndex >= 0)
                    databaseTypeComboBox.SelectedIndex = genericOdbcIndex;
            }
        }

        /// <summary>
        /// Returns the saved connection string currently selected, if any
        /// </summary>
        private SavedConnection GetSelectedConnection()
        {
            // Returns null when nothing is selected or when the selected item is the new-entry
            // item, whose tag is a string.
            ListItem item = friendlyNameComboBox.SelectedItem as ListItem;
            if (null == item)
                return null;

            return item.GetTag() as SavedConnection;
        }

        /// <summary>
        /// The data source drop down list was closed
        /// </summary>
        private void ctrl_unDropDown(object sender, EventArgs e)
        {
            isDropDownShown = false;
        }

        /// <summary>
        /// The data source drop down list was shown
        /// </summary>
        private void ctrl_dropDown(object sender, EventArgs e)
        {
            // handleDs_draw reads this flag while painting.
            isDropDownShown = true;
        }

        /// <summary>
        /// Sets the initial focus once the form is shown
        /// </summary>
        private void ctrl_Shown(object sender, EventArgs e)
        {
            // Runs once, after Load, when the form is first shown.
            if (tabControl.SelectedTab == this.connectionStringTabPage)
            {
                // Index 0 is the new-entry item added first by refreshComboCxonStr, so 1 or more
                // means a saved connection was chosen and only OK remains.
                if (friendlyNameComboBox.SelectedIndex >= 1)
                    okButton.Focus();
                else
                    friendlyNameComboBox.Focus();
            }
            else
            {
                // A disabled user id means credentials come from the URL; otherwise focus goes to
                // the first empty credential field.
                if (!userIdTextBox.Enabled)
                    okButton.Focus();
                else if (string.IsNullOrEmpty(userIdTextBox.Text))
                    userIdTextBox.Focus();
                else if (string.IsNullOrEmpty(passwordTextBox.Text))
                    passwordTextBox.Focus();
                else
                    dataSourceComboBox.Focus();
            }
        }

        /// <summary>
        /// A different saved connection string was selected
        /// </summary>
        private void friendlyName_changed(object sender, EventArgs e)
        {
            ListItem item = friendlyNameComboBox.SelectedItem as ListItem;
            if (null == item)
                return;

            // The tag is either a SavedConnection or the newConnectionStringTag string; each case
            // is tested separately.
            SavedConnection saved = item.GetTag() as SavedConnection;
            if (null != saved)
                connectionStringTextBox.Text = saved.ConnectionString;

            string tag = item.GetTag() as string;
            // Choosing the new entry clears the text and swaps in the overlaid text box for typing
            // a name; A_putblst and GetConnParamHolder later check that visibility.
            if (null != tag && tag.Equals(newConnectionStringTag))
            {
                connectionStringTextBox.Text = LazyStringTable.E();
                friendlyNameTextBox.Visible = true;
                friendlyNameComboBox.Visible = false;
            }

            // Reset after the programmatic change so Modified counts only later user edits.
            connectionStringTextBox.Modified = false;
        }

        /// <summary>
        /// Handles click event for managedsn
        /// </summary>
        private void odbc_clicked(object sender, EventArgs e)
        {
            // Same gateway check refreshDs uses before adding data source names.
            if (!ClientSession.GetInstance().IsGatewayAvailable())
            {
                Logger.ShowMessage(this, WinSQL.Properties.Strings.UnableToLaunchJdbcGatewayReferToTheLogsForExactErr);
                return;
            }

            MainForm.GetInstance().OnOpenOdbcManager(sender, e);
            // The list is rebuilt on the next Activated, through opt_cleared2.
            managedDsns = true;
        }

        /// <summary>
        /// Assuming controls are populated and what not, used to actually connect.
        /// </summary>
        private WinSQL.Logic.ConnParamHolder GetConnParamHolder()
        {
            // connectFinished has already checked that a data source index is selected before
            // calling this.
            var props = new WinSQL.Logic.ConnParamHolder
            {
                Uid = userIdTextBox.Text,
                Pwd = passwordTextBox.Text,
            };

            // Read on both tabs, so the connection-string tab also depends on a selected entry;
            // Dsn is replaced in that branch.
            int index = dataSourceComboBox.SelectedIndex;
            props.Dsn = dataSources.ElementAt(index).Name();
            props.DriverName = dataSources.ElementAt(index).Text();
            bool jdbc = dataSources.ElementAt(index).IsFlagged();

            props.Jdbc = jdbc;

            if (tabControl.SelectedTab == this.connectionStringTabPage)
            {
                // A friendly name is required: from the text box when visible, else the combo
                // selection. Focus goes to whichever is empty, and null returns before preferences
                // are saved or busy is set.
                if (friendlyNameTextBox.Visible ? string.IsNullOrEmpty(friendlyNameTextBox.Text) : null == friendlyNameComboBox.SelectedItem)
                {
                    Logger.ShowMessage(this, WinSQL.Properties.Strings.PleaseSpecifyAFriendlyNameForThisConnectionString);
                    (friendlyNameTextBox.Visible ? (Control)friendlyNameTextBox : friendlyNameComboBox).Focus();

                    return null;
                }

                props.ConnectionString = connectionStringTextBox.Text;
                props.FriendlyName = friendlyNameTextBox.Visible ? friendlyNameTextBox.Text : this.friendlyNameComboBox.SelectedItem.ToString();
                props.Dsn = LazyStringTable.E();

                // SetupControls and refreshComboCxonStr read these preferences the next time the
                // dialog opens.
                WinSqlPref.GetInstance().LastConnStrFriendlyName = props.FriendlyName;
                WinSqlPref.GetInstance().LastConnectedUsingSqlStr = true;
            }
            else
            {
                // Unregistered, license type 0 and a driver name starting with the string-table
                // prefix: a message is built from one of two pieces chosen by jdbc, and null is
                // returned.
                if (!Logger.IsRegistered() &&
                     Logger.LicenseType == 0 &&
                     props.DriverName.StartsWith(LazyStringTable.ahK()))
                {
                    Logger.ShowMessage(this,
                         LazyStringTable.Bbu() +
                         (jdbc ?
                          LazyStringTable.awL() :
                          LazyStringTable.awl()) +
                         LazyStringTable.BbV());

                    return null;
                }

                props.ConnectionString = LazyStringTable.E();
                WinSqlPref.GetInstance().LastConnectedUsingSqlStr = false;
            }
            // Saved before the connect attempt, so the preferences persist even if Connect fails.
            WinSqlPref.GetInstance().Save();

            // Bit flags: auto-commit plus cache catalog on the DSN tab gives 1|32 = 33; the same
            // on the connection-string tab adds 8, giving 41.
            props.Options = 0;

            if (autoCommitCheckBox.Checked)        // W/o Commit
                props.Options |= 1;

            if (rememberPasswordCheckBox.Checked)        // remember
                props.Options |= 16;

            if (fetchAsyncCheckBox.Checked)        // PreFetch
                props.Options |= 2;

            if (cacheCatalogCheckBox.Checked)        // Cache catalog
                props.Options |= 32;

            if (tabControl.SelectedTab == this.connectionStringTabPage)
                props.Options |= 8;

            // The plugin is found by the database type combo's displayed text.
            props.Plugin = PluginRegistry.GetInstance().FindPlugin(this.databaseTypeComboBox.Text);
            props.ParentControl = this;

            // Every non-null return has set busy; doconnect clears it on failure.
            Logger.SetBusy(true);

            if (jdbc)
            {
                // Same CredentialsInUrl rule as handleDs: typed uid and pwd are replaced, not
                // sent.
                ConnectionEntry Drvr = DriverList.Load().FindByName(props.DriverName);

                if (null != Drvr && Drvr.CredentialsInUrl)
                {
                    props.Uid = LazyStringTable.E();
                    props.Pwd = LazyStringTable.E();
                }
            }

            return props;
        }

        /// <summary>
        /// Cannot use ConnString tab once the DSN-based tab is forced
        /// </summary>
        private void onTabChanging(object sender, TabControlCancelEventArgs e)
        {
            // Once attached by ForceDsnTab, every tab switch is cancelled with this message.
            Logger.ShowMessage(this,
                 WinSQL.Properties.Strings.YouCannotUseAConnectionStringPleaseConnectUsingADs);

            e.Cancel = true;
        }

        /// <summary>
        /// Called at init to populate the list of saved connection strings
        /// </summary>
        private void refreshComboCxonStr()
        {
            // The text box is placed exactly over the combo, so swapping visibility looks like the
            // same field.
            friendlyNameTextBox.Left = friendlyNameComboBox.Left;
            friendlyNameTextBox.Top = friendlyNameComboBox.Top;
            friendlyNameTextBox.Bounds = friendlyNameComboBox.Bounds;

            // The text box is shown only when the store has no saved connections, so a new name
            // must be typed.
            friendlyNameTextBox.Visible = ConnectionStore.GetInstance().GetAll().Count == 0;
            friendlyNameComboBox.Visible = ConnectionStore.GetInstance().GetAll().Count != 0;
            friendlyNameComboBox.Images = ImageCatalog.GetInstance().GetImageList();

            // Added first at index 0 and recognised by its newConnectionStringTag tag.
            var defaultItem = new ListItem(LazyStringTable.E(), LazyStringTable.BbW(), 19, newConnectionStringTag);
            friendlyNameComboBox.Items.Add(defaultItem);

            foreach (SavedConnection item in ConnectionStore.GetInstance().GetAll())
            {
                // Each saved connection is stored as its own item's tag, which
                // GetSelectedConnection and friendlyName_changed read back.
                var newitem = new ListItem(LazyStringTable.E(), item.FriendlyName, 124, item);
                friendlyNameComboBox.Items.Add(newitem);
            }

            // With no remembered name and at least one saved entry, the first saved entry is
            // selected.
            if (string.IsNullOrEmpty(WinSqlPref.GetInstance().LastConnStrFriendlyName) &&
                friendlyNameComboBox.Items.Count > 1)
            {
                friendlyNameComboBox.SelectedIndex = 1;
            }
            else
            {
                // Otherwise the remembered name is searched for; the loop does not stop, so the
                // last match wins, and no match leaves the selection unchanged.
                for (int i = 0; i < friendlyNameComboBox.Items.Count; i++)
                {
                    var use_item = friendlyNameComboBox.Items[i] as ListItem;

                    if (null == use_item)
                        continue;

                    SavedConnection item = use_item.GetTag() as SavedConnection;

                    if (null != item && item.FriendlyName.Equals(WinSqlPref.GetInstance().LastConnStrFriendlyName))
                    {
                        friendlyNameComboBox.SelectedIndex = i;
                    }
                }
            }

            // Called explicitly so the text box and visibility are set even when no selection
            // change fired; with no selection it returns at its null check.
            this.friendlyName_changed(friendlyNameComboBox, null);
        }

        /// <summary>
        /// Overridden to show border around panels.
        /// </summary>
        private void paint_panel(object sender, PaintEventArgs e)
        {
            // The form's OnPaint is raised with the panel's event args before the border is drawn.
            this.OnPaint(e);

            Panel pn = sender as Panel;

            if (null != pn)
            {
                // Attached to both topPanel and optionsPanel, each getting its own raised border.
                ControlPaint.DrawBorder3D(e.Graphics,
                                          pn.ClientRectangle,
                                          Border3DStyle.RaisedOuter);
            }
        }

        /// <summary>
        /// "pre-selects" the DSN-based tab and keeps the user on it.
        /// </summary>
        public void ForceDsnTab()
        {
            // SetupControls reads this flag at Load.
            this.forceDsnTab = true;

            // The tab is selected before the Selecting handler is attached, so this switch itself
            // is not cancelled.
            tabControl.SelectedTab = this.dsnTabPage;
            tabControl.Selecting += new TabControlCancelEventHandler(this.onTabChanging);
        }

        /// <summary>
        /// Called to close the window and flush any setting out
        /// </summary>
        private void connClicked(string ConnectedconnStr)
        {
            // Runs on the UI thread only after a successful Connect.
            try
            {
                Logger.Log(Logger.LogLevel.Info2,
                     LazyStringTable.Bbw());

                if (this.tabControl.SelectedTab == this.connectionStringTabPage)
                {
                    Logger.Log(Logger.LogLevel.Info2,
                         LazyStringTable.BbX());
                    // If the user typed X unchanged and Connect returns X, nothing is stored; if
                    // it returns Y, the box becomes Y and the store is updated.
                    if (!string.IsNullOrEmpty(ConnectedconnStr))
                    {
                        if (connectionStringTextBox.Modified || !ConnectedconnStr.Equals(connectionStringTextBox.Text))
                        {
                            connectionStringTextBox.Text = ConnectedconnStr;
                            // Setting Modified makes A_putblst take its update branch for an
                            // existing selection.
                            connectionStringTextBox.Modified = true;
                            this.A_putblst();

                            Logger.Log(Logger.LogLevel.Info2,
                                 LazyStringTable.Bbx());
                        }
                    }
                }

                Logger.Log(Logger.LogLevel.Info2,
                     LazyStringTable.BbY());

                // User settings are saved on both tabs.
                this.SaveUserSettings();
            }
            catch (Exception ex)
            {
                Logger.Log(Logger.LogLevel.Error2,
                     LazyStringTable.Bby() +
                     ex.Message);
            }

            // Hides even when saving threw, since exceptions are caught above.
            this.Hide();
        }

        /// <summary>
        /// Refreshes controls. Called after managedsn.
        /// </summary>
        private void refreshControls()
        {
            // The index is captured before refreshDs clears the combo and is restored by position
            // if still in range, so a changed list can put a different entry there; restoring
            // fires handleDs_cred.
            int selected_index = dataSourceComboBox.SelectedIndex;

            Logger.Log(Logger.LogLevel.Info2,
                 LazyStringTable.BbZ());

            this.refreshDs();              // fill ddlist and de-select everything
            // Cleared so later activations skip the rebuild.
            managedDsns = false;

            if (selected_index >= 0 && dataSources.Count > selected_index)
                dataSourceComboBox.SelectedIndex = selected_index;
        }

        /// <summary>
        /// Called to add the current ConnStr to collection of recently used ConnStrs
        /// </summary>
        private void A_putblst()
        {
            // A new friendly name was typed in, just add a new item
            if (friendlyNameTextBox.Visible)
            {
                // A visible text box means a new name, so a new entry is appended and saved
                // whether or not the text was modified.
                var newitem = new SavedConnection
                {
                    ConnectionString = connectionStringTextBox.Text,
                    FriendlyName = friendlyNameTextBox.Text
                };

                ConnectionStore.GetInstance().GetAll().Add(newitem);
                ConnectionStore.GetInstance().Save();
                return;
            }

            // Now deal with the case where an existing item was selected
            if (connectionStringTextBox.Modified)
            {
                // An existing entry is rewritten only when Modified; with no selection nothing is
                // saved.
                SavedConnection selected = this.GetSelectedConnection();
                if (null == selected)
                    return;

                selected.ConnectionString = connectionStringTextBox.Text;
                ConnectionStore.GetInstance().Save();
            }
        }

        /// <summary>
        /// Updates the user's profile. Saves settings.
        /// </summary>
        private void SaveUserSettings()
        {
            // The password is passed only when the remember box is checked.
            string password = LazyStringTable.E();

            try
            {
                if (rememberPasswordCheckBox.Checked)
                {
                    password = passwordTextBox.Text;
                }

                // Save the user's current connection settings
                AppSettings.GetInstance().SaveConnectionSettings(userIdTextBox.Text, dataSourceComboBox.Text, password,
                    databaseTypeComboBox.Text, connectionStringTextBox.Text, rememberPasswordCheckBox.Checked,
                    autoCommitCheckBox.Checked, fetchAsyncCheckBox.Checked);
                // Data source and database type are stored as displayed text; refreshConnStr
                // matches them by name later.
                AppSettings.GetInstance().Save();
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so connClicked still hides the form.
                Logger.Log(Logger.LogLevel.Error2,
                     LazyStringTable.Bby() + ex.Message);
            }
        }

        /// <summary>
        /// Handles the form's Load event
        /// </summary>
        private void ma_clicked(object sender, EventArgs e)
        {
            // Held for the whole load so SelectedIndexChanged events raised here do not re-enter
            // refreshConnStr.
            isInitializing = true;

            // Data sources come first because refreshConnStr selects among them, and setupDbms
            // must fill the types before refreshConnStr matches the saved type.
            this.refreshDs();
            this.SetupControls();
            this.setupDbms();

            this.refreshConnStr(null);

            // Searches the already sorted items; the last match wins, and the index stays -1 if
            // the generic entry is absent.
            for (int i = 0; i < databaseTypeComboBox.Items.Count; i++)
            {
                string dbms_item = databaseTypeComboBox.Items[i].ToString();
                if (dbms_item.Equals(genericOdbcPlugin))
                {
                    genericOdbcIndex = i;
                }
            }

            isInitializing = false;
        }

        /// <summary>
        /// Handles the OK button click.
        /// </summary>        
        private void handleConnect(object sender, EventArgs e)
        {
            // Also reached by pressing Enter, since okButton is the AcceptButton.
            this.connectFinished();
        }

        /// <summary>
        /// Connect if user hit enter
        /// </summary>
        private void connectFinished()
        {
            if (null == dataSource)
                return;

            // Shown on either tab, because GetConnParamHolder reads the selected data source
            // entry.
            if (0 == dataSources.Count || dataSourceComboBox.SelectedIndex == -1)
            {
                Logger.ShowMessage(this,
                     WinSQL.Properties.Strings.NoDatasourceSelected);

                return;
            }

            WinSQL.Logic.ConnParamHolder connParamHolder = GetConnParamHolder();

            // A null holder means GetConnParamHolder already showed a message.
            if (connParamHolder == null)
            {
                return;
            }

            // Connect runs on a new named thread so the UI keeps responding; the dialog stays open
            // until connClicked hides it.
            Thread thread = new Thread(new ThreadStart(() => this.doconnect(connParamHolder)))
                {
                    Name = LazyStringTable.Bbv()
                };
            thread.Start();
        }

        /// <summary>
        /// sets translated strings.
        /// </summary>
        private void SetResourceStrings()
        {
            // Replace the designer texts with localized ones; SetupControls later overwrites the
            // two warning labels.
            jdbcManagerButton.Text = WinSQL.Properties.Strings.JdbcMgr;
            databaseTypeLabel.Text = WinSQL.Properties.Strings.DatabaseTypeWinsqlPlugin;
            odbcManagerButton.Text = WinSQL.Properties.Strings.OdbcMgr;
            cancelButton.Text = WinSQL.Properties.Strings.Cancel;
            okButton.Text = WinSQL.Properties.Strings.Ok;
            dsnTabPage.Text = WinSQL.Properties.Strings.DsnBased;
            rememberPasswordCheckBox.Text = WinSQL.Properties.Strings.RememberPassword;
            passwordLabel.Text = WinSQL.Properties.Strings.ConnectionPassword;
            userIdLabel.Text = WinSQL.Properties.Strings.UserId2;
            dataSourceLabel.Text = WinSQL.Properties.Strings.DataSourceName;
            connectionStringTabPage.Text = WinSQL.Properties.Strings.ConnectionString;
            warningTextLabel.Text = WinSQL.Properties.Strings.Label3;
            warningLabel.Text = WinSQL.Properties.Strings.Note;
            friendlyNameLabel.Text = WinSQL.Properties.Strings.FriendlyName;
            optionsGroupBox.Text = WinSQL.Properties.Strings.ConnectionOptions;
            cacheCatalogCheckBox.Text = WinSQL.Properties.Strings.CacheCatalog;
            fetchAsyncCheckBox.Text = WinSQL.Properties.Strings.FetchCatalogAsynchronously;
            autoCommitCheckBox.Text = WinSQL.Properties.Strings.AutoCommitTransactions;
            this.Text = WinSQL.Properties.Strings.DatabaseConnection;
        }

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on explicit disposal.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the two docked panels and the tab pages and wires the events: Load to ma_clicked,
        /// Activated to opt_cleared2, OK click to handleConnect, and DrawItem and
        /// SelectedIndexChanged of the owner-drawn data source combo. The database type combo is
        /// Sorted, and Cancel carries DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.topPanel = new Panel();
            this.jdbcManagerButton = new TransparentImageButton();
            this.databaseTypeComboBox = new ComboBox();
            this.databaseTypeLabel = new Label();
            this.odbcManagerButton = new TransparentImageButton();
            this.cancelButton = new TransparentImageButton();
            this.okButton = new TransparentImageButton();
            this.tabControl = new TabControl();
            this.dsnTabPage = new TabPage();
            this.rememberPasswordCheckBox = new CheckBox();
            this.passwordTextBox = new TextBox();
            this.passwordLabel = new Label();
            this.userIdTextBox = new TextBox();
            this.userIdLabel = new Label();
            this.dataSourceComboBox = new ComboBox();
            this.dataSourceLabel = new Label();
            this.connectionStringTabPage = new TabPage();
            this.warningTextLabel = new Label();
            this.warningLabel = new Label();
            this.friendlyNameTextBox = new TextBox();
            this.friendlyNameComboBox = new ImageComboBox();
            this.friendlyNameLabel = new Label();
            this.connectionStringTextBox = new TextBox();
            this.optionsPanel = new Panel();
            this.optionsGroupBox = new GroupBox();
            this.cacheCatalogCheckBox = new CheckBox();
            this.fetchAsyncCheckBox = new CheckBox();
            this.autoCommitCheckBox = new CheckBox();
            this.topPanel.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.dsnTabPage.SuspendLayout();
            this.connectionStringTabPage.SuspendLayout();
            this.optionsPanel.SuspendLayout();
            this.optionsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.jdbcManagerButton);
            this.topPanel.Controls.Add(this.databaseTypeComboBox);
            this.topPanel.Controls.Add(this.databaseTypeLabel);
            this.topPanel.Controls.Add(this.odbcManagerButton);
            this.topPanel.Controls.Add(this.cancelButton);
            this.topPanel.Controls.Add(this.okButton);
            this.topPanel.Controls.Add(this.tabControl);
            this.topPanel.Dock = DockStyle.Top;
            this.topPanel.Location = new Point(0, 0);
            this.topPanel.Name = LazyStringTable.ZE();
            this.topPanel.Size = new Size(520, 300);
            this.topPanel.TabIndex = 4;
            this.topPanel.Paint += new PaintEventHandler(this.paint_panel);
            // 
            // jdbcManagerButton
            // 
            this.jdbcManagerButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.jdbcManagerButton.Location = new Point(406, 181);
            this.jdbcManagerButton.Name = LazyStringTable.Bbz();
            this.jdbcManagerButton.Size = new Size(100, 28);
            this.jdbcManagerButton.TabIndex = 10;
            this.jdbcManagerButton.Text = LazyStringTable.BCA();
            this.jdbcManagerButton.TransparentColor = Color.White;
            this.jdbcManagerButton.UseVisualStyleBackColor = true;
            this.jdbcManagerButton.Click += new EventHandler(this.jdbc_clicked);
            // 
            // databaseTypeComboBox
            // 
            this.databaseTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.databaseTypeComboBox.FormattingEnabled = true;
            this.databaseTypeComboBox.Location = new Point(248, 264);
            this.databaseTypeComboBox.Name = LazyStringTable.BCa();
            this.databaseTypeComboBox.Size = new Size(147, 21);
            this.databaseTypeComboBox.Sorted = true;
            this.databaseTypeComboBox.TabIndex = 9;
            // 
            // databaseTypeLabel
            // 
            this.databaseTypeLabel.AutoSize = true;
            this.databaseTypeLabel.Location = new Point(16, 267);
            this.databaseTypeLabel.Name = LazyStringTable.Zv();
            this.databaseTypeLabel.Size = new Size(161, 13);
            this.databaseTypeLabel.TabIndex = 8;
            this.databaseTypeLabel.Text = LazyStringTable.BCB();
            // 
            // odbcManagerButton
            // 
            this.odbcManagerButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.odbcManagerButton.Location = new Point(406, 146);
            this.odbcManagerButton.Name = LazyStringTable.BCb();
            this.odbcManagerButton.Size = new Size(100, 28);
            this.odbcManagerButton.TabIndex = 7;
            this.odbcManagerButton.Text = LazyStringTable.BCC();
            this.odbcManagerButton.TransparentColor = Color.White;
            this.odbcManagerButton.UseVisualStyleBackColor = true;
            this.odbcManagerButton.Click += new EventHandler(this.odbc_clicked);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.cancelButton.Location = new Point(406, 80);
            this.cancelButton.Name = LazyStringTable.aGv();
            this.cancelButton.Size = new Size(100, 28);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = LazyStringTable.aGW();
            this.cancelButton.TransparentColor = Color.White;
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.okButton.Location = new Point(406, 41);
            this.okButton.Name = LazyStringTable.Zf();
            this.okButton.Size = new Size(100, 28);
            this.okButton.TabIndex = 5;
            this.okButton.Text = LazyStringTable.aGV();
            this.okButton.TransparentColor = Color.White;
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.handleConnect);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.dsnTabPage);
            this.tabControl.Controls.Add(this.connectionStringTabPage);
            this.tabControl.Location = new Point(16, 19);
            this.tabControl.Name = LazyStringTable.aFY();
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new Size(379, 239);
            this.tabControl.TabIndex = 4;
            // 
            // dsnTabPage
            // 
            this.dsnTabPage.BackColor = SystemColors.Control;
            this.dsnTabPage.Controls.Add(this.rememberPasswordCheckBox);
            this.dsnTabPage.Controls.Add(this.passwordTextBox);
            this.dsnTabPage.Controls.Add(this.passwordLabel);
            this.dsnTabPage.Controls.Add(this.userIdTextBox);
            this.dsnTabPage.Controls.Add(this.userIdLabel);
            this.dsnTabPage.Controls.Add(this.dataSourceComboBox);
            this.dsnTabPage.Controls.Add(this.dataSourceLabel);
            this.dsnTabPage.Location = new Point(4, 22);
            this.dsnTabPage.Name = LazyStringTable.BCc();
            this.dsnTabPage.Padding = new Padding(3);
            this.dsnTabPage.Size = new Size(371, 213);
            this.dsnTabPage.TabIndex = 0;
            this.dsnTabPage.Text = LazyStringTable.BCD();
            // 
            // rememberPasswordCheckBox
            // 
            this.rememberPasswordCheckBox.AutoSize = true;
            this.rememberPasswordCheckBox.Location = new Point(163, 140);
            this.rememberPasswordCheckBox.Name = LazyStringTable.BCd();
            this.rememberPasswordCheckBox.Size = new Size(126, 17);
            this.rememberPasswordCheckBox.TabIndex = 6;
            this.rememberPasswordCheckBox.Text = LazyStringTable.BCE();
            this.rememberPasswordCheckBox.UseVisualStyleBackColor = true;
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new Point(163, 108);
            this.passwordTextBox.Name = LazyStringTable.BCe();
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new Size(114, 20);
            this.passwordTextBox.TabIndex = 5;
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Font = new Font(LazyStringTable.aAt(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.passwordLabel.Location = new Point(17, 111);
            this.passwordLabel.Name = LazyStringTable.Zw();
            this.passwordLabel.Size = new Size(65, 13);
            this.passwordLabel.TabIndex = 4;
            this.passwordLabel.Text = LazyStringTable.BCF();
            this.passwordLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // userIdTextBox
            // 
            this.userIdTextBox.Location = new Point(163, 76);
            this.userIdTextBox.Name = LazyStringTable.BCf();
            this.userIdTextBox.Size = new Size(114, 20);
            this.userIdTextBox.TabIndex = 3;
            // 
            // userIdLabel
            // 
            this.userIdLabel.AutoSize = true;
            this.userIdLabel.Font = new Font(LazyStringTable.aAt(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.userIdLabel.Location = new Point(28, 79);
            this.userIdLabel.Name = LazyStringTable.aAk();
            this.userIdLabel.Size = new Size(58, 13);
            this.userIdLabel.TabIndex = 2;
            this.userIdLabel.Text = LazyStringTable.BCG();
            this.userIdLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // dataSourceComboBox
            // 
            this.dataSourceComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            this.dataSourceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dataSourceComboBox.FormattingEnabled = true;
            this.dataSourceComboBox.Location = new Point(20, 39);
            this.dataSourceComboBox.Name = LazyStringTable.BCg();
            this.dataSourceComboBox.Size = new Size(345, 21);
            this.dataSourceComboBox.TabIndex = 1;
            this.dataSourceComboBox.DrawItem += new DrawItemEventHandler(this.handleDs_draw);
            this.dataSourceComboBox.SelectedIndexChanged += new EventHandler(this.handleDs_cred);
            // 
            // dataSourceLabel
            // 
            this.dataSourceLabel.AutoSize = true;
            this.dataSourceLabel.Font = new Font(LazyStringTable.aAt(), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dataSourceLabel.Location = new Point(17, 23);
            this.dataSourceLabel.Name = LazyStringTable.zA();
            this.dataSourceLabel.Size = new Size(101, 13);
            this.dataSourceLabel.TabIndex = 0;
            this.dataSourceLabel.Text = LazyStringTable.BAD();
            // 
            // connectionStringTabPage
            // 
            this.connectionStringTabPage.BackColor = SystemColors.Control;
            this.connectionStringTabPage.Controls.Add(this.warningTextLabel);
            this.connectionStringTabPage.Controls.Add(this.warningLabel);
            this.connectionStringTabPage.Controls.Add(this.friendlyNameTextBox);
            this.connectionStringTabPage.Controls.Add(this.friendlyNameComboBox);
            this.connectionStringTabPage.Controls.Add(this.friendlyNameLabel);
            this.connectionStringTabPage.Controls.Add(this.connectionStringTextBox);
            this.connectionStringTabPage.Location = new Point(4, 22);
            this.connectionStringTabPage.Name = LazyStringTable.BCH();
            this.connectionStringTabPage.Padding = new Padding(3);
            this.connectionStringTabPage.Size = new Size(371, 213);
            this.connectionStringTabPage.TabIndex = 1;
            this.connectionStringTabPage.Text = LazyStringTable.aqW();
            // 
            // warningTextLabel
            // 
            this.warningTextLabel.Location = new Point(60, 149);
            this.warningTextLabel.Name = LazyStringTable.BCh();
            this.warningTextLabel.Size = new Size(305, 48);
            this.warningTextLabel.TabIndex = 7;
            this.warningTextLabel.Text = LazyStringTable.aDC();
            // 
            // warningLabel
            // 
            this.warningLabel.AutoSize = true;
            this.warningLabel.Font = new Font(LazyStringTable.pU(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.warningLabel.Location = new Point(6, 149);
            this.warningLabel.Name = LazyStringTable.BCI();
            this.warningLabel.Size = new Size(35, 14);
            this.warningLabel.TabIndex = 6;
            this.warningLabel.Text = LazyStringTable.aGw();
            // 
            // friendlyNameTextBox
            // 
            this.friendlyNameTextBox.Location = new Point(100, 15);
            this.friendlyNameTextBox.Name = LazyStringTable.ahU();
            this.friendlyNameTextBox.Size = new Size(30, 20);
            this.friendlyNameTextBox.TabIndex = 5;
            // 
            // friendlyNameComboBox
            // 
            this.friendlyNameComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            this.friendlyNameComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.friendlyNameComboBox.FormattingEnabled = true;
            this.friendlyNameComboBox.Images = null;
            this.friendlyNameComboBox.Location = new Point(136, 14);
            this.friendlyNameComboBox.Name = LazyStringTable.BCi();
            this.friendlyNameComboBox.Size = new Size(229, 21);
            this.friendlyNameComboBox.TabIndex = 4;
            // 
            // friendlyNameLabel
            // 
            this.friendlyNameLabel.AutoSize = true;
            this.friendlyNameLabel.Font = new Font(LazyStringTable.pU(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.friendlyNameLabel.Location = new Point(6, 17);
            this.friendlyNameLabel.Name = LazyStringTable.BCJ();
            this.friendlyNameLabel.Size = new Size(88, 14);
            this.friendlyNameLabel.TabIndex = 3;
            this.friendlyNameLabel.Text = LazyStringTable.aPE();
            // 
            // connectionStringTextBox
            // 
            this.connectionStringTextBox.Font = new Font(LazyStringTable.BB(), 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.connectionStringTextBox.Location = new Point(3, 49);
            this.connectionStringTextBox.Multiline = true;
            this.connectionStringTextBox.Name = LazyStringTable.BCj();
            this.connectionStringTextBox.Size = new Size(365, 97);
            this.connectionStringTextBox.TabIndex = 2;
            // 
            // optionsPanel
            // 
            this.optionsPanel.Controls.Add(this.optionsGroupBox);
            this.optionsPanel.Dock = DockStyle.Fill;
            this.optionsPanel.Location = new Point(0, 300);
            this.optionsPanel.Name = LazyStringTable.Zg();
            this.optionsPanel.Size = new Size(520, 129);
            this.optionsPanel.TabIndex = 5;
            this.optionsPanel.Paint += new PaintEventHandler(this.paint_panel);
            // 
            // optionsGroupBox
            // 
            this.optionsGroupBox.Controls.Add(this.cacheCatalogCheckBox);
            this.optionsGroupBox.Controls.Add(this.fetchAsyncCheckBox);
            this.optionsGroupBox.Controls.Add(this.autoCommitCheckBox);
            this.optionsGroupBox.Location = new Point(20, 6);
            this.optionsGroupBox.Name = LazyStringTable.aAV();
            this.optionsGroupBox.Size = new Size(492, 111);
            this.optionsGroupBox.TabIndex = 0;
            this.optionsGroupBox.TabStop = false;
            this.optionsGroupBox.Text = LazyStringTable.BCK();
            // 
            // cacheCatalogCheckBox
            // 
            this.cacheCatalogCheckBox.AutoSize = true;
            this.cacheCatalogCheckBox.Checked = true;
            this.cacheCatalogCheckBox.CheckState = CheckState.Checked;
            this.cacheCatalogCheckBox.Location = new Point(95, 76);
            this.cacheCatalogCheckBox.Name = LazyStringTable.BCk();
            this.cacheCatalogCheckBox.Size = new Size(96, 17);
            this.cacheCatalogCheckBox.TabIndex = 2;
            this.cacheCatalogCheckBox.Text = LazyStringTable.BCL();
            this.cacheCatalogCheckBox.UseVisualStyleBackColor = true;
            // 
            // fetchAsyncCheckBox
            // 
            this.fetchAsyncCheckBox.AutoSize = true;
            this.fetchAsyncCheckBox.Location = new Point(95, 53);
            this.fetchAsyncCheckBox.Name = LazyStringTable.BCl();
            this.fetchAsyncCheckBox.Size = new Size(167, 17);
            this.fetchAsyncCheckBox.TabIndex = 1;
            this.fetchAsyncCheckBox.Text = LazyStringTable.BCM();
            this.fetchAsyncCheckBox.UseVisualStyleBackColor = true;
            // 
            // autoCommitCheckBox
            // 
            this.autoCommitCheckBox.AutoSize = true;
            this.autoCommitCheckBox.Location = new Point(95, 29);
            this.autoCommitCheckBox.Name = LazyStringTable.BCm();
            this.autoCommitCheckBox.Size = new Size(144, 17);
            this.autoCommitCheckBox.TabIndex = 0;
            this.autoCommitCheckBox.Text = LazyStringTable.BCN();
            this.autoCommitCheckBox.UseVisualStyleBackColor = true;
            // 
            // ConnectionDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(520, 429);
            this.Controls.Add(this.optionsPanel);
            this.Controls.Add(this.topPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = LazyStringTable.BCn();
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = LazyStringTable.BCO();
            this.Activated += new EventHandler(this.opt_cleared2);
            this.Load += new EventHandler(this.ma_clicked);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.dsnTabPage.ResumeLayout(false);
            this.dsnTabPage.PerformLayout();
            this.connectionStringTabPage.ResumeLayout(false);
            this.connectionStringTabPage.PerformLayout();
            this.optionsPanel.ResumeLayout(false);
            this.optionsGroupBox.ResumeLayout(false);
            this.optionsGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
