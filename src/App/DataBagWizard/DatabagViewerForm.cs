/*
 * Lists databag files (".dl") from a chosen folder and shows the selected one's details, data
 * preview and design text. On Import, it resolves every table of the target database on a worker
 * thread and then opens the table import wizard. ShowDatabagViewer must run first: it stores the
 * connection, database and table list that selection, the worker and the wizard all use, loads the
 * first folder, and shows the dialog modally. The worker and a 500 ms UI timer share only
 * currentTableName and importFinished. When the timer sees the finished flag, it restores the
 * buttons and opens the wizard with the last loaded databag file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using Controls;
using App.Editing;
using Resources2;
using App.Connections;
using App.Core;
using WinSQL.Logic;
using WinSQL.Properties;
 
namespace App.DataBagWizard
{
	public class DatabagViewerForm : Form
	{
		/// <summary>
		/// Used both as the display text and as the tag of the folder-prompt entry in the location
		/// list. OnLocationChanged compares tags against it to recognise that entry.
		/// </summary>
		private readonly string selectFolderText = Strings.SelectAFolder;
        /// <summary>
        /// Polls the worker's progress on the UI thread. Each Import click creates a new one.
        /// </summary>
        private System.Windows.Forms.Timer progressTimer;
		/// <summary>
		/// Stays null until the first databag is selected, and OnImportClicked refuses to start
		/// while it is null.
		/// </summary>
		private ExportJob exportJob;
		/// <summary>
		/// The target database's tables, which the worker resolves one by one and the wizard then
		/// receives.
		/// </summary>
		private List<TableInfo> tables;
		private ConnParamHolder connParams;
		private Database3 database;
		/// <summary>
		/// Rebuilt on each selection. OpenImportWizard builds the insert statement from it.
		/// </summary>
		private VirtualDataGrid previewGrid;
		/// <summary>
		/// Set to true by the worker thread, and read and reset by OnProgressTick on the UI thread.
		/// </summary>
		private bool importFinished;
		/// <summary>
		/// The quoted name of the table the worker is resolving. It stays null until the worker
		/// reaches its first table.
		/// </summary>
		private string currentTableName;
		/// <summary>
		/// Null when the owner passed to ShowDatabagViewer does not implement IConnectionAware,
		/// because it is taken with "as".
		/// </summary>
		private IConnectionAware connectionAware;
		private Panel topPanel;
		private ImageComboBox locationComboBox;
		private Label locationLabel;
		private Label whatIsDatabagLabel;
		private Panel bottomPanel;
		private TransparentImageButton guideMeButton;
		private TransparentImageButton importButton;
		private TransparentImageButton closeButton;
		private TabControl tabControl;
		private TabPage informationTabPage;
		private TabPage previewTabPage;
		private TabPage designTabPage;
		private ListView databagListView;
		private GroupBox informationGroupBox;
		private Label recordCountValueLabel;
		private Label columnCountValueLabel;
		private Label tableNameValueLabel;
		private Label dbmsNameValueLabel;
		private Label dataSourceValueLabel;
		private Label creationDateValueLabel;
		private Label recordCountLabel;
		private Label columnCountLabel;
		private Label tableNameLabel;
		private Label dbmsNameLabel;
		private Label dataSourceLabel;
		private Label creationDateLabel;
		private Label fileNameValueLabel;
		private Label fileNameLabel;
		private ScintillaNET.Scintilla designEditor;
		private Label statusLabel;
		private IContainer components = null;
		/// <summary>
		/// The order matters. InitializeComponent creates the controls, ApplyLocalizedText sets
		/// their texts, and ConfigureControls blanks the values and fills the location list.
		/// </summary>
		public DatabagViewerForm()
		{
			InitializeComponent();
			ApplyLocalizedText();
			ConfigureControls();
		}
		private void ConfigureControls()
		{
			// ApplyLocalizedText fills these with placeholder text. They are blanked here, which
			// is why it has to run first.
			creationDateValueLabel.Text=String.Empty;
			fileNameValueLabel.Text=String.Empty;
			dataSourceValueLabel.Text=String.Empty;
			dbmsNameValueLabel.Text=String.Empty;
			columnCountValueLabel.Text=String.Empty;
			recordCountValueLabel.Text=String.Empty;
			tableNameValueLabel.Text=String.Empty;
		    StyleManager.ApplyEditorStyles(designEditor);
		    locationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		    locationComboBox.Images = ImageCatalog.A().a();
			databagListView.LargeImageList = ImageCatalog.A().a();
			string directory = FileHelper.d();
			// The last argument, the folder path, is the tag that OnLocationChanged later hands to
			// LoadDatabags.
			locationComboBox.Items.Add(new ListItem("Dirs\\" + directory,Strings.SampleDatabags,58,directory));
			directory = FileHelper.e ();
			locationComboBox.Items.Add(new ListItem("Dirs\\" + directory,Strings.Databags,194,directory));
			// This entry's tag is selectFolderText itself rather than a path, which marks it as
			// the folder-prompt entry.
			locationComboBox.Items.Add(new ListItem(String.Empty,selectFolderText,166,selectFolderText));
			// Index 0 is the sample folder, which ShowDatabagViewer loads first.
			locationComboBox.SelectedIndex = 0;
			// The handler is attached after the initial SelectedIndex, so construction does not
			// load anything before ShowDatabagViewer supplies the database. That method then loads
			// the first folder itself.
			locationComboBox.SelectedIndexChanged += new System.EventHandler(OnLocationChanged);
			databagListView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(OnDatabagSelectionChanged);
	        closeButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.CancelIcon);
	        importButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.aWP);
	        guideMeButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.awj);
		}
        private void OpenImportWizard()
		{
		    statusLabel.Text = String.Empty;
			Logger.A(this,false);
			TableImportWizard wizard = new TableImportWizard();
		    // The backend name of the target connection is passed so the insert statement is built
		    // for that database.
		    string rdbmsName = database.GetConnectionInfo().BackendRdbmsName;
			string insertStatement = previewGrid.BuildInsertStatement(Strings.Undefined,rdbmsName,null);
			// The insert statement comes from the grid of the most recently selected databag,
			// which also set exportJob.
			wizard.OpenForTable(this,connectionAware,connParams,database,tables,exportJob.GetLoadedFile(),insertStatement);
			wizard.Dispose();
        }
		/// <summary>
		/// Stores its arguments in the fields that later selection, import and wizard code depend
		/// on. ShowDialog then blocks until the dialog closes.
		/// </summary>
		public void ShowDatabagViewer(IWin32Window owner,ConnParamHolder connParamHolder,Database3 targetDatabase,List<TableInfo> tableList)
		{
			database = targetDatabase;
			connParams =connParamHolder;
			tables = tableList;
			connectionAware = owner as IConnectionAware;
			Text = Strings.DatabagViewer;
		    statusLabel.Text = String.Empty;
			// Loads the folder selected during setup, which raised no event because the handler
			// was attached later.
			OnLocationChanged(null,null);
			ShowDialog(owner);
		}
		/// <summary>
		/// Runs on a worker thread. It reports progress only through currentTableName and
		/// importFinished, which the timer reads, and it must not touch controls.
		/// </summary>
		private void ImportTables()
		{
			foreach(TableInfo table in tables)
			{
				// The name is published before ResolveTable runs, so the next tick shows the table
				// currently being resolved.
				currentTableName = table.QuoteQualifiedName(String.Empty);
				database.ResolveTable(table, connParams.Plugin);
			}
			importFinished = true;
		}

		private void OnGuideMeClicked(object sender,EventArgs e)
		{
			// Hands the help address to the operating system, which opens it with its default
			// handler.
			Process.Start(Strings.DatabagHelpURL);
        }
		private void OnImportClicked(object sender,EventArgs e)
		{
			// Nothing can be imported until a databag has been selected, because exportJob is only
			// set by a selection.
			if(exportJob==null)
			{
				Logger.A(this,Strings.YouMustSelectADesiredDatabagToImportBeforeClicking);
			}
		    else
			{
                statusLabel.Text = Strings.FetchingTableColumnsPleaseWait;
                Logger.A(this, true);
			    // Cleared so a table name from an earlier run is not shown before the worker
			    // reaches its first table.
			    currentTableName = null;
				importFinished = false;
				// Hidden while the import runs and shown again when the timer sees it finish.
				guideMeButton.Visible = false;
				importButton.Enabled = false;
				// Each click creates a new timer. Ticks run on the UI thread and read only the two
				// fields the worker writes, so the worker never touches a control.
				progressTimer = new System.Windows.Forms.Timer{Interval=500};
				progressTimer.Tick += new EventHandler(OnProgressTick);
			    progressTimer.Enabled = true;
			    Thread worker = new Thread(ImportTables);
			    worker.Start();
            }
		    
        }
		private void OnDatabagSelectionChanged(object sender,ListViewItemSelectionChangedEventArgs e)
		{
			// ItemSelectionChanged fires for deselection as well as selection, and both load the
			// item named in the event arguments.
			DatabagItem item = e.Item as DatabagItem;
			if(item == null)
			{
				return;
			}
			// Each selection replaces the job, the detail labels and the preview grid, so Import
			// always uses the last selected databag.
			exportJob = new ExportJob();
			// The item value is the full path of the ".dl" file. The returned settings fill every
			// label, the design editor and the preview below.
			ImportSettings settings = exportJob.LoadFile(database,item.GetItemValue().ToString());
			// The date is formatted with a format string obtained from LazyStringTable.
			creationDateValueLabel.Text = settings.GetCreatedDate().ToString(LazyStringTable.qi());
			fileNameValueLabel.Text = settings.GetFileName();
			dataSourceValueLabel.Text = settings.DatabaseName;
			dbmsNameValueLabel.Text = settings.Label;
			columnCountValueLabel.Text = settings.ColumnCount.ToString() ?? String.Empty;
			recordCountValueLabel.Text = settings.RowCount.ToString() ?? String.Empty;
			tableNameValueLabel.Text = settings.TableName;
			designEditor.Text = settings.Charset;
			// Removes the previous preview grid before the new one is added.
			previewTabPage.Controls.Clear();
			previewGrid = new VirtualDataGrid{Dock = DockStyle.Fill};
			previewGrid.BindDataSource(settings.GetValueGrid());
			previewTabPage.Controls.Add(previewGrid);
		}
	    

		private void OnLocationChanged(object sender,EventArgs e)
		{
			// The "as" cast yields null when nothing is selected, so the handler then does
			// nothing.
			ListItem item = locationComboBox.SelectedItem as ListItem;
			if (item == null)
			{
				return;
			}
			// The "select a folder" entry is recognised by its tag. Cancelling the folder prompt
			// leaves the current list unchanged.
			if(item.GetTag().Equals(selectFolderText))
			{
				// A null result means the prompt was cancelled.
				string folder = FileHelper.A(Strings.SelectAFolder,null);
				if(folder==null)
				{
					return;
				}
				// The new entry's tag is the chosen folder, so the second pass loads it like the
				// fixed entries. Each pick appends one more entry to the list.
				locationComboBox.Items.Add(new ListItem("Dirs\\" + folder,Strings.DirectoryFilesSystem ,166,folder));
				// Selecting the new entry raises SelectedIndexChanged again, and that second pass
				// loads the folder.
				locationComboBox.SelectedIndex = locationComboBox.Items.Count - 1;
				return;
			}
			LoadDatabags(item.GetTag().ToString());
		}
		private void LoadDatabags(string directory)
		{
			// The list is cleared before the existence check, so switching to a missing folder
			// does not keep the previous folder's items.
			databagListView.Items.Clear();
			// A missing folder leaves the list empty rather than failing.
			if (!Directory.Exists(directory))
			{
				return;
			}
			// Only files directly in the folder are returned; subfolders are not searched.
			string[] files = Directory.GetFiles(directory);
			foreach (string file in files)
			{
				// The comparison is case-sensitive, so ".DL" files are skipped.
				if(!Path.GetExtension(file).Equals(".dl"))
				{
					continue;
				}
				string name = Path.GetFileName(file);
				// Drops the three-character ".dl" extension, for example "orders.dl" (9 chars)
				// becomes "orders".
				name = name.Substring(0,name.Length-3);
				// The shown text is the name without ".dl", and the value is the full path that
				// OnDatabagSelectionChanged loads.
				databagListView.Items.Add(new DatabagItem(name,94,file));
			}
		}
		/// <summary>
		/// Runs on the UI thread, so it can update controls that the worker must not touch.
		/// </summary>
		private void OnProgressTick(object sender,EventArgs e)
		{
            if (currentTableName != null)
            {
                // For example, while the worker resolves a table quoted as "dbo"."orders", the
                // status shows the waiting message followed by that name.
                statusLabel.Text = Strings.WaitingForImportProcessCompletionHeresALittleInfo + currentTableName;
            }
            if (importFinished == false)
            {
                return;
            }
            // The timer is stopped and the flag reset before the wizard opens, so later ticks
            // cannot open it a second time.
            progressTimer.Enabled = false;
			importFinished = false;
			statusLabel.Text = String.Empty;
			guideMeButton.Visible = true;
			importButton.Enabled = true;
			// The wizard opens from the tick on the UI thread, only after the worker has resolved
			// every table.
			OpenImportWizard();
        }
		/// <summary>
		/// The value labels get a placeholder here that ConfigureControls later blanks.
		/// </summary>
		private void ApplyLocalizedText()
		{
			locationLabel.Text = Strings.DatabagLocation;
			guideMeButton.Text = Strings.GuideMe;
			importButton.Text = Strings.Import;
			closeButton.Text = Strings.Close;
			informationTabPage.Text = Strings.DatabagInformation;
			informationGroupBox.Text = Strings.InformationAboutSelectedDatabag;
			recordCountValueLabel.Text = Strings.Label4;
			columnCountValueLabel.Text = Strings.Label4;
			tableNameValueLabel.Text = Strings.Label4;
			dbmsNameValueLabel.Text = Strings.Label4;
			dataSourceValueLabel.Text = Strings.Label4;
			creationDateValueLabel.Text = Strings.Label4;
			recordCountLabel.Text = Strings.NumberOfRecords;
			columnCountLabel.Text = Strings.NumberOfColumns;
			tableNameLabel.Text = Strings.TableName;
			dbmsNameLabel.Text = Strings.OriginalDbmsName;
			dataSourceLabel.Text = Strings.OriginalDataSourceName;
			creationDateLabel.Text = Strings.CreationDate;
			fileNameValueLabel.Text = Strings.Label4;
			fileNameLabel.Text = Strings.DatabagFileName;
			previewTabPage.Text = Strings.DataPreview;
			designTabPage.Text = Strings.TableDesign;
			statusLabel.Text = Strings.Label5;
			// ShowDatabagViewer replaces this title with Strings.DatabagViewer when the dialog is
			// shown.
			Text = Strings.Databagviewerform;
			whatIsDatabagLabel.Text = Strings.WhatIsDatabag;
		}
		/// <summary>
		/// Disposes the designer container when there is one, and then lets the base form dispose
		/// itself and its child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds a fixed-size dialog with the location panel on top, the buttons and status at the
		/// bottom, and the tabs above them. The list view is added first, so it is docked last and
		/// fills the space the other controls leave.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DatabagViewerForm));
			topPanel = new Panel();
			locationComboBox = new ImageComboBox();
			locationLabel = new Label();
			whatIsDatabagLabel = new Label();
			bottomPanel = new Panel();
			guideMeButton = new TransparentImageButton();
			importButton = new TransparentImageButton();
			closeButton = new TransparentImageButton();
			tabControl = new TabControl();
			informationTabPage = new TabPage();
			informationGroupBox = new GroupBox();
			recordCountValueLabel = new Label();
			columnCountValueLabel = new Label();
			tableNameValueLabel = new Label();
			dbmsNameValueLabel = new Label();
			dataSourceValueLabel = new Label();
			creationDateValueLabel = new Label();
			recordCountLabel = new Label();
			columnCountLabel = new Label();
			tableNameLabel = new Label();
			dbmsNameLabel = new Label();
			dataSourceLabel = new Label();
			creationDateLabel = new Label();
			fileNameValueLabel = new Label();
			fileNameLabel = new Label();
			previewTabPage = new TabPage();
			designTabPage = new TabPage();
			designEditor = new ScintillaNET.Scintilla();
			databagListView = new ListView();
			statusLabel = new Label();
			topPanel.SuspendLayout();
			bottomPanel.SuspendLayout();
			tabControl.SuspendLayout();
			informationTabPage.SuspendLayout();
			informationGroupBox.SuspendLayout();
			designTabPage.SuspendLayout();
			SuspendLayout();
			// topPanel
			topPanel.Controls.Add(locationComboBox);
			topPanel.Controls.Add(locationLabel);
			topPanel.Controls.Add(whatIsDatabagLabel);
			topPanel.Dock = DockStyle.Top;
			topPanel.Location = new Point(0, 0);
			topPanel.Name = "topPanel";
			topPanel.Size = new Size(563, 87);
			topPanel.TabIndex = 0;
			// locationComboBox
			locationComboBox.DrawMode = DrawMode.OwnerDrawFixed;
			locationComboBox.FormattingEnabled = true;
			locationComboBox.Images = null;
			locationComboBox.Location = new Point(114, 51);
			locationComboBox.Name = "locationComboBox";
			locationComboBox.Size = new Size(437, 21);
			locationComboBox.TabIndex = 2;
			// locationLabel
			locationLabel.AutoSize = true;
			locationLabel.Location = new Point(16, 54);
			locationLabel.Name = "locationLabel";
			locationLabel.Size = new Size(92, 13);
			locationLabel.TabIndex = 1;
			locationLabel.Text = Strings.DatabagLocation;
			// whatIsDatabagLabel
			whatIsDatabagLabel.Location = new Point(13, 13);
			whatIsDatabagLabel.Name = "whatIsDatabagLabel";
			whatIsDatabagLabel.Size = new Size(538, 37);
			whatIsDatabagLabel.TabIndex = 0;
			whatIsDatabagLabel.Text = resources.GetString("whatIsDatabagLabel.Text");
			// bottomPanel
			bottomPanel.Controls.Add(statusLabel);
			bottomPanel.Controls.Add(guideMeButton);
			bottomPanel.Controls.Add(importButton);
			bottomPanel.Controls.Add(closeButton);
			bottomPanel.Dock = DockStyle.Bottom;
			bottomPanel.Location = new Point(0, 485);
			bottomPanel.Name = "bottomPanel";
			bottomPanel.Size = new Size(563, 50);
			bottomPanel.TabIndex = 1;
			// guideMeButton
			guideMeButton.ImageAlign = ContentAlignment.MiddleLeft;
			guideMeButton.Location = new Point(456, 11);
			guideMeButton.Name = "guideMeButton";
			guideMeButton.Size = new Size(95, 28);
			guideMeButton.TabIndex = 2;
			guideMeButton.Text = Strings.GuideMe;
			guideMeButton.TransparentColor = Color.White;
			guideMeButton.UseVisualStyleBackColor = true;
			guideMeButton.Click += new EventHandler(OnGuideMeClicked);
			// importButton
			importButton.ImageAlign = ContentAlignment.MiddleLeft;
			importButton.Location = new Point(120, 11);
			importButton.Name = "importButton";
			importButton.Size = new Size(95, 28);
			importButton.TabIndex = 1;
			importButton.Text = Strings.Import;
			importButton.TransparentColor = Color.White;
			importButton.UseVisualStyleBackColor = true;
			importButton.Click += new EventHandler(OnImportClicked);
			// closeButton
			closeButton.DialogResult = DialogResult.Cancel;
			closeButton.ImageAlign = ContentAlignment.MiddleLeft;
			closeButton.Location = new Point(19, 11);
			closeButton.Name = "closeButton";
			closeButton.Size = new Size(95, 28);
			closeButton.TabIndex = 0;
			closeButton.Text = Strings.Close;
			closeButton.TransparentColor = Color.White;
			closeButton.UseVisualStyleBackColor = true;
			// tabControl
			tabControl.Controls.Add(informationTabPage);
			tabControl.Controls.Add(previewTabPage);
			tabControl.Controls.Add(designTabPage);
			tabControl.Dock = DockStyle.Bottom;
			tabControl.Location = new Point(0, 233);
			tabControl.Name = "tabControl";
			tabControl.SelectedIndex = 0;
			tabControl.Size = new Size(563, 252);
			tabControl.TabIndex = 2;
			// informationTabPage
			informationTabPage.BackColor = SystemColors.Control;
			informationTabPage.Controls.Add(informationGroupBox);
			informationTabPage.Location = new Point(4, 22);
			informationTabPage.Name = "informationTabPage";
			informationTabPage.Padding = new Padding(3);
			informationTabPage.Size = new Size(555, 226);
			informationTabPage.TabIndex = 0;
			informationTabPage.Text = Strings.DatabagInformation;
			// informationGroupBox
			informationGroupBox.Controls.Add(recordCountValueLabel);
			informationGroupBox.Controls.Add(columnCountValueLabel);
			informationGroupBox.Controls.Add(tableNameValueLabel);
			informationGroupBox.Controls.Add(dbmsNameValueLabel);
			informationGroupBox.Controls.Add(dataSourceValueLabel);
			informationGroupBox.Controls.Add(creationDateValueLabel);
			informationGroupBox.Controls.Add(recordCountLabel);
			informationGroupBox.Controls.Add(columnCountLabel);
			informationGroupBox.Controls.Add(tableNameLabel);
			informationGroupBox.Controls.Add(dbmsNameLabel);
			informationGroupBox.Controls.Add(dataSourceLabel);
			informationGroupBox.Controls.Add(creationDateLabel);
			informationGroupBox.Controls.Add(fileNameValueLabel);
			informationGroupBox.Controls.Add(fileNameLabel);
			informationGroupBox.Location = new Point(9, 5);
			informationGroupBox.Name = "informationGroupBox";
			informationGroupBox.Size = new Size(538, 215);
			informationGroupBox.TabIndex = 1;
			informationGroupBox.TabStop = false;
			informationGroupBox.Text = Strings.InformationAboutSelectedDatabag;
			// recordCountValueLabel
			recordCountValueLabel.AutoSize = true;
			recordCountValueLabel.Font = new Font(SystemFonts.DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			recordCountValueLabel.Location = new Point(180, 178);
			recordCountValueLabel.Name = "recordCountValueLabel";
			recordCountValueLabel.Size = new Size(41, 13);
			recordCountValueLabel.TabIndex = 13;
			recordCountValueLabel.Text = Strings.Label4;
			recordCountValueLabel.TextAlign = ContentAlignment.MiddleLeft;
			// columnCountValueLabel
			columnCountValueLabel.AutoSize = true;
			columnCountValueLabel.Font = new Font(SystemFonts.DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			columnCountValueLabel.Location = new Point(180, 155);
			columnCountValueLabel.Name = "columnCountValueLabel";
			columnCountValueLabel.Size = new Size(41, 13);
			columnCountValueLabel.TabIndex = 12;
			columnCountValueLabel.Text = Strings.Label4;
			columnCountValueLabel.TextAlign = ContentAlignment.MiddleLeft;
			// tableNameValueLabel
			tableNameValueLabel.AutoSize = true;
			tableNameValueLabel.Font = new Font(SystemFonts.DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			tableNameValueLabel.Location = new Point(180, 132);
			tableNameValueLabel.Name = "tableNameValueLabel";
			tableNameValueLabel.Size = new Size(41, 13);
			tableNameValueLabel.TabIndex = 11;
			tableNameValueLabel.Text = Strings.Label4;
			tableNameValueLabel.TextAlign = ContentAlignment.MiddleLeft;
			// dbmsNameValueLabel
			dbmsNameValueLabel.AutoSize = true;
			dbmsNameValueLabel.Font = new Font(SystemFonts.DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			dbmsNameValueLabel.Location = new Point(180, 109);
			dbmsNameValueLabel.Name = "dbmsNameValueLabel";
			dbmsNameValueLabel.Size = new Size(41, 13);
			dbmsNameValueLabel.TabIndex = 10;
			dbmsNameValueLabel.Text = Strings.Label4;
			dbmsNameValueLabel.TextAlign = ContentAlignment.MiddleLeft;
			// dataSourceValueLabel
			dataSourceValueLabel.AutoSize = true;
			dataSourceValueLabel.Font = new Font(SystemFonts.DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			dataSourceValueLabel.Location = new Point(180, 86);
			dataSourceValueLabel.Name = "dataSourceValueLabel";
			dataSourceValueLabel.Size = new Size(41, 13);
			dataSourceValueLabel.TabIndex = 9;
			dataSourceValueLabel.Text = Strings.Label4;
			dataSourceValueLabel.TextAlign = ContentAlignment.MiddleLeft;
			// creationDateValueLabel
			creationDateValueLabel.AutoSize = true;
			creationDateValueLabel.Font = new Font(SystemFonts.DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			creationDateValueLabel.Location = new Point(180, 63);
			creationDateValueLabel.Name = "creationDateValueLabel";
			creationDateValueLabel.Size = new Size(41, 13);
			creationDateValueLabel.TabIndex = 8;
			creationDateValueLabel.Text = Strings.Label4;
			creationDateValueLabel.TextAlign = ContentAlignment.MiddleLeft;
			// recordCountLabel
			recordCountLabel.Location = new Point(2, 173);
			recordCountLabel.Name = "recordCountLabel";
			recordCountLabel.Size = new Size(172, 23);
			recordCountLabel.TabIndex = 7;
			recordCountLabel.Text = Strings.NumberOfRecords;
			recordCountLabel.TextAlign = ContentAlignment.MiddleRight;
			// columnCountLabel
			columnCountLabel.Location = new Point(2, 150);
			columnCountLabel.Name = "columnCountLabel";
			columnCountLabel.Size = new Size(172, 23);
			columnCountLabel.TabIndex = 6;
			columnCountLabel.Text = Strings.NumberOfColumns;
			columnCountLabel.TextAlign = ContentAlignment.MiddleRight;
			// tableNameLabel
			tableNameLabel.Location = new Point(2, 127);
			tableNameLabel.Name = "tableNameLabel";
			tableNameLabel.Size = new Size(172, 23);
			tableNameLabel.TabIndex = 5;
			tableNameLabel.Text = Strings.TableName;
			tableNameLabel.TextAlign = ContentAlignment.MiddleRight;
			// dbmsNameLabel
			dbmsNameLabel.Location = new Point(2, 104);
			dbmsNameLabel.Name = "dbmsNameLabel";
			dbmsNameLabel.Size = new Size(172, 23);
			dbmsNameLabel.TabIndex = 4;
			dbmsNameLabel.Text = Strings.OriginalDbmsName;
			dbmsNameLabel.TextAlign = ContentAlignment.MiddleRight;
			// dataSourceLabel
			dataSourceLabel.Location = new Point(2, 81);
			dataSourceLabel.Name = "dataSourceLabel";
			dataSourceLabel.Size = new Size(172, 23);
			dataSourceLabel.TabIndex = 3;
			dataSourceLabel.Text = Strings.OriginalDataSourceName;
			dataSourceLabel.TextAlign = ContentAlignment.MiddleRight;
			// creationDateLabel
			creationDateLabel.Location = new Point(2, 58);
			creationDateLabel.Name = "creationDateLabel";
			creationDateLabel.Size = new Size(172, 23);
			creationDateLabel.TabIndex = 2;
			creationDateLabel.Text = Strings.CreationDate;
			creationDateLabel.TextAlign = ContentAlignment.MiddleRight;
			// fileNameValueLabel
			fileNameValueLabel.AutoSize = true;
			fileNameValueLabel.Font = new Font(SystemFonts.DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			fileNameValueLabel.Location = new Point(180, 40);
			fileNameValueLabel.Name = "fileNameValueLabel";
			fileNameValueLabel.Size = new Size(41, 13);
			fileNameValueLabel.TabIndex = 1;
			fileNameValueLabel.Text = Strings.Label4;
			fileNameValueLabel.TextAlign = ContentAlignment.MiddleLeft;
			// fileNameLabel
			fileNameLabel.Location = new Point(2, 35);
			fileNameLabel.Name = "fileNameLabel";
			fileNameLabel.Size = new Size(172, 23);
			fileNameLabel.TabIndex = 0;
			fileNameLabel.Text = Strings.DatabagFileName;
			fileNameLabel.TextAlign = ContentAlignment.MiddleRight;
			// previewTabPage
			previewTabPage.Location = new Point(4, 22);
			previewTabPage.Name = "previewTabPage";
			previewTabPage.Padding = new Padding(3);
			previewTabPage.Size = new Size(555, 226);
			previewTabPage.TabIndex = 1;
			previewTabPage.Text = Strings.DataPreview;
			previewTabPage.UseVisualStyleBackColor = true;
			// designTabPage
			designTabPage.Controls.Add(designEditor);
			designTabPage.Location = new Point(4, 22);
			designTabPage.Name = "designTabPage";
			designTabPage.Padding = new Padding(3);
			designTabPage.Size = new Size(555, 226);
			designTabPage.TabIndex = 2;
			designTabPage.Text = Strings.TableDesign;
			designTabPage.UseVisualStyleBackColor = true;
			// designEditor
			designEditor.Dock = DockStyle.Fill;
			designEditor.Location = new Point(3, 3);
			designEditor.Name = "designEditor";
			designEditor.Size = new Size(549, 220);
			designEditor.TabIndex = 0;
			// databagListView
			databagListView.Dock = DockStyle.Fill;
			databagListView.Location = new Point(0, 87);
			databagListView.Name = "databagListView";
			databagListView.Size = new Size(563, 146);
			databagListView.TabIndex = 3;
			databagListView.UseCompatibleStateImageBehavior = false;
			// statusLabel
			statusLabel.AutoSize = true;
			statusLabel.Font = new Font(SystemFonts.DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			statusLabel.Location = new Point(222, 25);
			statusLabel.Name = "statusLabel";
			statusLabel.Size = new Size(48, 13);
			statusLabel.TabIndex = 3;
			statusLabel.Text = Strings.Label5;
			// DatabagViewerForm
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = closeButton;
			ClientSize = new Size(563, 535);
			Controls.Add(databagListView);
			Controls.Add(tabControl);
			Controls.Add(bottomPanel);
			Controls.Add(topPanel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Name = "DatabagViewerForm";
			StartPosition = FormStartPosition.CenterParent;
			Text = Strings.Databagviewerform;
			topPanel.ResumeLayout(false);
			topPanel.PerformLayout();
			bottomPanel.ResumeLayout(false);
			bottomPanel.PerformLayout();
			tabControl.ResumeLayout(false);
			informationTabPage.ResumeLayout(false);
			informationGroupBox.ResumeLayout(false);
			informationGroupBox.PerformLayout();
			designTabPage.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
	/// <summary>
	/// List entry whose value is the databag's full file path, while its text is the name without
	/// ".dl".
	/// </summary>
	public class DatabagItem : ListViewItem
	{
		/// <summary>
		/// Holds the databag's full file path, which is passed in as an object.
		/// </summary>
		private readonly object itemValue;
		public DatabagItem(string text,int imageIndex,object value)
		: base(text,imageIndex)
		{
			itemValue = value;
		}
		/// <summary>
		/// Returns the value as an object, so callers use ToString to get the path.
		/// </summary>
		public object GetItemValue()
		{
			return itemValue;
		}
	}
}
