/*
 * Guides the user through choosing or creating a target table for a delimited-file import, then
 * copies the rows on a background thread. OpenForTable fills the table list and name box from the
 * caller's settings and blocks in ShowDialog. Next and Back both go through Navigate, which sets
 * the page order and, on the script page, calls CreateNewTable to run the create script and
 * resolve the new table. Either path stores the quoted target name in targetTableName, which
 * RunTransfer later reads on a worker thread. FinishButton_Click starts that thread and a UI
 * timer. The worker raises transferDone, and ProgressTimer_Tick polls the runner and reports the
 * result.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using App.Editing;
using App.Connections;
using App.Core;
using Controls;
using Dialogs2;
using App.History;
using Dialogs;
using Resources2;
using WinSQL.Logic;
using WinSQL.Properties;
using ScintillaNET;

 
namespace App.DataBagWizard
{
 
    /// <summary>
    /// Modal wizard that moves through four tab pages (target table, create script, pre/post
    /// scripts, summary), then runs the import on a worker thread while a UI timer reports
    /// progress.
    /// </summary>
    public class TableImportWizard : Form
    {

        #region Private Fields

        /// <summary>
        /// Connection details and plugin. RunTransfer copies the DSN, user, password and plugin
        /// name from it into the runner.
        /// </summary>
        private ConnParamHolder connParams;
        /// <summary>
        /// Runs the create script, resolves table columns, and is handed to the import runner.
        /// </summary>
        private Database3 database;
        /// <summary>
        /// Describes the source file. Its path gives the default table name, its column count flags
        /// matching tables, and the whole object is passed to the file reader.
        /// </summary>
        private ImportSettings importSettings;
        /// <summary>
        /// Written by the worker thread once Execute returns and read by the timer on the UI
        /// thread. The timer checks nothing else to decide that the transfer has ended.
        /// </summary>
        private bool transferDone;
        /// <summary>
        /// Quoted, qualified name of the transfer target. It is set by Navigate for an existing
        /// table or by CreateNewTable for a new one, and stays null until one of those runs.
        /// </summary>
        private string targetTableName;
        /// <summary>
        /// A new timer is created for each transfer in FinishButton_Click.
        /// </summary>
        private System.Windows.Forms.Timer progressTimer;
        /// <summary>
        /// Created on the worker thread in RunTransfer, then read by the timer tick and by the
        /// Abort branch of FinishButton_Click.
        /// </summary>
        private TextImportRunner importRunner;
 
        /// <summary>
        /// Used after a create script succeeds to load the new table's metadata by name.
        /// </summary>
        private IConnectionAware tableSource;
 
        #region Controls 

        private Panel buttonPanel;
        private TransparentImageButton finishButton;
        private TransparentImageButton nextButton;
        private TransparentImageButton backButton;
        private TransparentImageButton closeButton;
        private TabControl tabControl;
        private TabPage selectTablePage;
        private TabPage scriptPage;
        private Panel selectTablePanel;
        private GroupBox targetTableGroup;
        private OwnerDrawObjectListBox tableList;
        private RadioButton existingTableOption;
        private TextBox newTableNameBox;
        private RadioButton newTableOption;
        private Panel scriptPanel;
        private GroupBox scriptGroup;
        private Scintilla scriptEditor;
        private Label scriptLabel;
        private TabPage prePostPage;
        private GroupBox prePostGroup;
        private Scintilla postScriptEditor;
        private Scintilla preScriptEditor;
        private Label postScriptLabel;
        private Label preScriptLabel;
        private Label optionalLabel;
        private Label hintLabel;
        private TabPage summaryPage;
        private Panel summaryPanel;
        private GroupBox summaryGroup;
        private RichTextBox summaryText;
        private StatusStrip statusStrip;
        private ToolStripProgressBar progressBar;
        private ToolStripStatusLabel statusLabel;

        #endregion Controls

        #endregion Private Fields

        #region Private Constants 

        /// <summary>
        /// Compared against finishButton.Text to tell whether a transfer is running.
        /// </summary>
        private readonly string AbortText = Strings.Abort;
        private readonly string FinishText = Strings.Finish;

        #endregion Private Constants 

        #region Constructors

        /// <summary>
        /// The order matters. ApplyLocalizedTexts overwrites the texts that InitializeComponent
        /// assigned, and InitializeAppearance then hides the tab headers and checks the new-table
        /// option before any handler is attached to it.
        /// </summary>
        public TableImportWizard()
        {
            InitializeComponent();
            ApplyLocalizedTexts();
            InitializeAppearance();
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Fills the wizard from the caller's settings and shows it modally. The call blocks until
        /// the dialog closes.
        /// </summary>
        public void OpenForTable(IWin32Window owner, IConnectionAware connection, ConnParamHolder parameters, Database3 targetDatabase, List<TableInfo> tables, ImportSettings settings, string defaultScript)
        {
            // Navigate, CreateNewTable and RunTransfer all read these fields, so OpenForTable must
            // run before any navigation.
            importSettings = settings;
            connParams = parameters;
            database = targetDatabase;
            tableSource = connection;
            tabControl.SelectTab(selectTablePage);
            // Resets the caption so FinishButton_Click treats the first press as a start.
            finishButton.Text = FinishText;
            // The name box holds the file's base name before the loop, so the loop can preselect a
            // table of the same name.
            newTableNameBox.Text = FileHelper.GetBaseName(settings.FilePath);

            // Stays -1 when no name matches. For example, a base name of orders with the tables
            // customers and ORDERS gives matchIndex 1, because the comparison at index 1 ignores
            // case.
            int matchIndex = -1;
            int index = 0;
            foreach (TableInfo table in tables)
            {
                // Columns are loaded for every table so each one can be flagged by whether its
                // column count equals the file's.
                targetDatabase.ResolveTable(table, parameters.Plugin);
                // The flag is true only when columns were resolved and their count equals the
                // file's. For example, a file with 5 columns marks only the tables that have
                // exactly 5.
                tableList.AddItem(table, table.Columns != null && table.Columns.Count == settings.ColumnCount);
                // Only the first table whose name matches the base name, ignoring case, is kept.
                if (matchIndex == -1 && table.TableName.Equals(newTableNameBox.Text, StringComparison.CurrentCultureIgnoreCase))
                {
                    matchIndex = index;
                }
                index++;
            }

            if (matchIndex >= 0)
            {
                tableList.SelectedIndex = matchIndex;
                // A table matching the file name makes "existing table" the default. Otherwise the
                // new-table option set in InitializeAppearance stays checked.
                existingTableOption.Checked = true;
            }

            // CharacterCasing also forces the case of anything the user types later, not just this
            // initial text.
            if (database.GetConnectionInfo().ManuallyTypedTableNamesMustUpperCase())
            {
                newTableNameBox.CharacterCasing = CharacterCasing.Upper;
                // The base name is converted explicitly here. For example, orders becomes ORDERS
                // when upper case is required.
                newTableNameBox.Text = FileHelper.GetBaseName(settings.FilePath).ToUpper();
            }
            else if (database.GetConnectionInfo().ManuallyTypedTableNamesMustLowerCase())
            {
                newTableNameBox.CharacterCasing = CharacterCasing.Lower;
                newTableNameBox.Text = FileHelper.GetBaseName(settings.FilePath).ToLower();
            }
            else
            {
                // With no casing rule, the box keeps the unchanged base name and typed input is
                // not converted.
                newTableNameBox.Text = FileHelper.GetBaseName(settings.FilePath);
            }

            statusLabel.Text = LazyStringTable.DefaultText();
            // Called directly because the handlers are attached only further down, so Checked
            // changes made above never fired them.
            TargetOption_CheckedChanged(null, null);

            // A script from the same backend can be reused. The file name inside it becomes the
            // placeholder, and Navigate swaps the placeholder for the typed table name.
            if (targetDatabase.GetConnectionInfo().BackendRdbmsName.Equals(settings.Label))
            {
                scriptEditor.Text = settings.Charset;
                scriptEditor.Text = FileHelper.ReplaceText(scriptEditor.Text, settings.TableName, LazyStringTable.TableNamePlaceholder());
            }
            else
            {
                // A script from another backend is replaced by the caller's default script.
                // Navigate still swaps any placeholder in it for the typed name.
                scriptEditor.Text = defaultScript;
            }

            // Handlers are attached after the initial state is set, so the setup above does not
            // trigger them.
            newTableOption.CheckedChanged += TargetOption_CheckedChanged;
            existingTableOption.CheckedChanged += TargetOption_CheckedChanged;
            // Back starts disabled because the first page has no previous step. Finish starts
            // disabled because the summary page has not been reached.
            backButton.Enabled = false;
            finishButton.Enabled = false;
            // Blocks until the form closes. The Close button's Cancel dialog result ends the
            // dialog.
            ShowDialog(owner);
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Runs the create script, then looks the new table up by the typed name. The script must
        /// create a table with exactly that name, or the lookup fails and the wizard stays on the
        /// script page.
        /// </summary>
        private bool CreateNewTable()
        {
            string script = scriptEditor.Text;
            System.Text.StringBuilder errors = new System.Text.StringBuilder();
            int succeeded, total;
            string newTableName;
            TableInfo table;
            string message;
            // Runs the script block by block and returns how many blocks ran. The total comes back
            // through the out parameter, and errors gathers the text shown on failure. For
            // example, three blocks with one failing return 2 against a total of 3, which takes
            // the failure branch.
            succeeded = database.ExecuteScriptBlocks(script, out total, out message, true, errors);
            // Success requires every statement in the script to succeed. A partial run is reported
            // with the collected error text.
            if (succeeded != total)
            {
                Logger.ShowError(LazyStringTable.ScriptFailedPrefix() + errors);
                return false;
            }
            else
            {
                newTableName = newTableNameBox.Text;
                int status;
                // Reads the table's metadata from the connection using the text currently in the
                // name box. A null result means no table of that name was found.
                table = tableSource.ImportTableByName(newTableName, out status);
                if (table != null)
                {
                    // The new table is added already flagged as a column match, without the
                    // column-count check that OpenForTable performs. It is then selected as the
                    // last item.
                    tableList.AddItem(table, true);
                    tableList.SetSelected(tableList.Items.Count - 1, true);
                    // Sets the transfer target on the new-table path. The existing-table path sets
                    // it in Navigate.
                    targetTableName = table.QuoteQualifiedName(LazyStringTable.DefaultText());
                }
                else
                {
                    Logger.ShowError(Strings.AlthoughTheCreateTableStatementRanSuccessfullyTheN);
                    return false;;
                }

                return true;
            }

        }

        private void BackButton_Click(object sender, EventArgs e)
        {
            Navigate(false);
        }

        /// <summary>
        /// Enables only the input that belongs to the checked option. OpenForTable calls it once
        /// directly, and after that both radio buttons call it.
        /// </summary>
        private void TargetOption_CheckedChanged(object sender, EventArgs e)
        {
            tableList.Enabled = existingTableOption.Checked;
            newTableNameBox.Enabled = newTableOption.Checked;
        }

        private void FinishButton_Click(object sender, EventArgs e)
        {
            // The button caption doubles as state: Finish starts a transfer and Abort cancels it.
            // Both comparisons depend on the captions staying equal to these resource strings.
            if (finishButton.Text.Equals(FinishText))
            {
                // Close stays disabled until the timer sees the transfer finish, so the dialog
                // cannot close under a running worker.
                closeButton.Enabled = false;
                finishButton.Text = AbortText;
                // Cleared before the worker starts, so the first tick reports progress and not
                // completion.
                transferDone = false;

                // A Forms timer ticks on the UI thread, so the worker never touches controls. It
                // only sets transferDone.
                progressTimer = new System.Windows.Forms.Timer() {Interval = 500};
                progressTimer.Tick += ProgressTimer_Tick;
                progressTimer.Enabled = true;
                // The runner itself is created inside RunTransfer on the worker thread.
                new Thread(RunTransfer).Start();
            }
            else if (finishButton.Text.Equals(AbortText))
            {
                // Cancellation is cooperative. The runner is expected to check the flag and stop
                // on its own.
                importRunner.IsCancelled = true;
            }
        }

        private void NextButton_Click(object sender, EventArgs e)
        {
            Navigate(true);
        }

        /// <summary>
        /// Runs every 500 ms on the UI thread until the worker flags completion. It then stops its
        /// own timer and reports the final row counts.
        /// </summary>
        private void ProgressTimer_Tick(object sender, EventArgs e)
        {
            // Progress is read before the done check, so the final message shows the last row
            // counts.
            TransferProgress progress = importRunner.GetProgress();
            if (transferDone)
            {
                progressTimer.Enabled = false;
                // The bar is forced to full because the last percentage polled may be below 100.
                progressBar.Value = 100;
                // Uses the snapshot taken at the top of this tick. For example, 1200 rows read and
                // 1198 written appear in that order in the message.
                String message = LazyStringTable.TransferCompletePrefix() + progress.RowsRead + LazyStringTable.TransferCompleteMiddle() + progress.RowsWritten + LazyStringTable.TransferCompleteSuffix();;
                Logger.ShowInfo(this, message, LazyStringTable.TransferCompleteTitle()); ;
                // Finish stays disabled after a run, so a transfer can only be started once per
                // dialog.
                finishButton.Enabled = false;
                // Close is re-enabled only here, so the user can leave once the worker has
                // finished.
                closeButton.Enabled = true;
            }
            else
            {
                // During the transfer, the bar follows the runner's own percentage and the status
                // line shows the rows read and written so far.
                progressBar.Value = progress.GetPercentComplete();
                String status = LazyStringTable.ProgressPrefix() + progress.RowsRead + LazyStringTable.ProgressSeparator() + progress.RowsWritten;
                statusLabel.Text = status;
            }
        }

        /// <summary>
        /// Styles the three script editors, sets the button images and makes the new-table option
        /// the default target.
        /// </summary>
        private void InitializeAppearance()
        {
            // Flat buttons with a one-pixel fixed item height hide the tab headers. Pages change
            // only through Back and Next.
            tabControl.Appearance = TabAppearance.FlatButtons;
            tabControl.ItemSize = new System.Drawing.Size(0, 1);
            tabControl.SizeMode = TabSizeMode.Fixed;

            StyleManager.ApplyEditorStyles(scriptEditor);
            StyleManager.ApplyEditorStyles(preScriptEditor);
            StyleManager.ApplyEditorStyles(postScriptEditor);
            closeButton.Image = ImageCatalog.Instance().GetImage(ImageCatalog.ImageKey.CancelIcon);
            backButton.Image = ImageCatalog.Instance().GetImage(ImageCatalog.ImageKey.PreviousStep);
            nextButton.Image = ImageCatalog.Instance().GetImage(ImageCatalog.ImageKey.NextStep);
            finishButton.Image = ImageCatalog.Instance().GetImage(ImageCatalog.ImageKey.FinishStep);
            // No CheckedChanged handler is attached yet. The enabled state of the list and name
            // box is set later by the direct call in OpenForTable.
            newTableOption.Checked = true;
        }

        /// <summary>
        /// Runs on the worker thread. It blocks in Execute and raises transferDone only after
        /// Execute returns.
        /// </summary>
        private void RunTransfer()
        {
            // The runner takes its connection details from connParams and its target from
            // targetTableName. Finish is enabled only on the summary page, which is reached only
            // after Navigate or CreateNewTable has set that name. With no plugin, the format name
            // falls back to DefaultText.
            importRunner = new TextImportRunner(database)
                              {
                                  DataSourceName = connParams.Dsn,
                                  SkipRows = importSettings.ColumnCount,
                                  FormatName = connParams.Plugin == null ? LazyStringTable.DefaultText() : connParams.Plugin.GetName(),
                                  Password = connParams.Pwd,
                                  TableName = targetTableName,
                                  UserId = connParams.Uid
                              };

            IRecordReader reader = new DelimitedFileReader(importSettings);
            // Reads its rows from the delimited file described by importSettings.
            importRunner.Execute(reader, true);
            // The timer notices this on a later tick, up to about half a second afterwards.
            transferDone = true;
        }

        /// <summary>
        /// The existing-table path skips the script page and goes straight to pre/post scripts. The
        /// new-table path must pass CreateNewTable to get there.
        /// </summary>
        private void Navigate(bool forward)
        {
            if (forward)
            {
                // Each branch checks the current page, so one call moves at most one step.
                if (tabControl.SelectedTab == selectTablePage)
                {
                    if (newTableOption.Checked)
                    {
                        // Puts the typed name into the script wherever the placeholder appears.
                        scriptEditor.Text = FileHelper.ReplaceText(scriptEditor.Text, LazyStringTable.TableNamePlaceholder(), newTableNameBox.Text);
                        // Back is enabled as soon as the wizard leaves the first page.
                        tabControl.SelectTab(scriptPage);
                        backButton.Enabled = true;
                    }
                    else
                    {
                        TableInfo selected = tableList.GetSelectedTable();
                        // An existing-table target needs a selection. Without one the wizard stays
                        // on the first page.
                        if (selected == null)
                        {
                            Logger.ShowInfo(this, Strings.PleaseSelectATargetTableBeforeProceeding);
                        }
                        else
                        {
                            // Quoted with the same argument that CreateNewTable uses, so both
                            // paths give the runner a name in the same form.
                            targetTableName = selected.QuoteQualifiedName(LazyStringTable.DefaultText());
                            tabControl.SelectTab(prePostPage);
                            backButton.Enabled = true;
                        }
                    }
                }
                else if (tabControl.SelectedTab == scriptPage)
                {
                    // The wizard advances only if the script ran fully and the table was then
                    // found.
                    if (CreateNewTable())
                    {
                        // If CreateNewTable fails, the wizard stays on this page, and the error
                        // has already been shown.
                        tabControl.SelectTab(prePostPage);
                    }
                }
                else if (tabControl.SelectedTab == prePostPage)
                {
                    tabControl.SelectTab(summaryPage);
                    // Finish is enabled only on the summary page, and Next is disabled because
                    // that page is the last one.
                    finishButton.Enabled = true;
                    nextButton.Enabled = false;
                }
            }
            else
            {
                // Backward steps mirror the forward ones. Leaving the summary page turns Finish
                // off and Next back on.
                if (tabControl.SelectedTab == summaryPage)
                {
                    tabControl.SelectTab(prePostPage);
                    finishButton.Enabled = false;
                    nextButton.Enabled = true;
                }
                else if (tabControl.SelectedTab == prePostPage)
                {
                    // Back from pre/post always returns to the first page, even when the script
                    // page was visited.
                    tabControl.SelectTab(selectTablePage);
                    backButton.Enabled = false;
                }
                else if (tabControl.SelectedTab == scriptPage)
                {
                    tabControl.SelectTab(selectTablePage);
                }
            }

        }

        /// <summary>
        /// Replaces the designer texts with localized resource strings. The Finish caption set here
        /// equals FinishText, so the first press of that button starts a transfer.
        /// </summary>
        private void ApplyLocalizedTexts()
        {
            finishButton.Text = Strings.Finish;
            nextButton.Text = Strings.Next;
            backButton.Text = Strings.Back;
            closeButton.Text = Strings.Close;

            selectTablePage.Text = Strings.SelectTable;
            targetTableGroup.Text = Strings.TargetTableSelection;
            existingTableOption.Text = Strings.ExportDataToTheSelectedTableBelow;
            newTableOption.Text = Strings.ExportDataToANewTableTableName;
            scriptPage.Text = Strings.NewTableScript;
            scriptGroup.Text = Strings.ScriptForNewTable;

            prePostPage.Text = Strings.PrePostScripts;
            prePostGroup.Text = Strings.ScriptForNewTable;
            postScriptLabel.Text = Strings.PostTransferScript;
            preScriptLabel.Text = Strings.PreTransferScript;
            optionalLabel.Text = Strings.OptionalStep;
            hintLabel.Text = Strings.SpecifyScriptsToRunBeforeAndAfterDataTransfer;

            summaryPage.Text = Strings.Summary;
            summaryGroup.Text = Strings.Summary;

            statusStrip.Text = Strings.Statusstrip;
            statusLabel.Text = Strings.Toolstripstatuslabel;
            Text = Strings.DatabagImportWizard;
        }

        #endregion Private Methods

        #region Generated Controls

	    private System.ComponentModel.IContainer components = null;

	    /// <summary>
	    /// Disposes the components container only when called through Dispose. The base Form
	    /// releases the child controls.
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
        /// Builds the control tree: four buttons in a panel docked at the bottom, the four pages in
        /// a tab control that fills the form, and a status strip holding the progress bar and
        /// status label. Layout is suspended while the properties are set and resumed at the end,
        /// so the controls are arranged once.
        /// </summary>
        private void InitializeComponent()
        {
            buttonPanel = new Panel();
            finishButton = new TransparentImageButton();
            nextButton = new TransparentImageButton();
            backButton = new TransparentImageButton();
            closeButton = new TransparentImageButton();
            tabControl = new TabControl();
            selectTablePage = new TabPage();
            selectTablePanel = new Panel();
            targetTableGroup = new GroupBox();
            tableList = new OwnerDrawObjectListBox();
            existingTableOption = new RadioButton();
            newTableNameBox = new TextBox();
            newTableOption = new RadioButton();
            scriptPage = new TabPage();
            scriptPanel = new Panel();
            scriptGroup = new GroupBox();
            scriptEditor = new Scintilla();
            scriptLabel = new Label();
            prePostPage = new TabPage();
            prePostGroup = new GroupBox();
            postScriptEditor = new Scintilla();
            preScriptEditor = new Scintilla();
            postScriptLabel = new Label();
            preScriptLabel = new Label();
            optionalLabel = new Label();
            hintLabel = new Label();
            summaryPage = new TabPage();
            summaryPanel = new Panel();
            summaryGroup = new GroupBox();
            summaryText = new RichTextBox();
            statusStrip = new StatusStrip();
            progressBar = new ToolStripProgressBar();
            statusLabel = new ToolStripStatusLabel();
            buttonPanel.SuspendLayout();
            tabControl.SuspendLayout();
            selectTablePage.SuspendLayout();
            selectTablePanel.SuspendLayout();
            targetTableGroup.SuspendLayout();
            scriptPage.SuspendLayout();
            scriptPanel.SuspendLayout();
            scriptGroup.SuspendLayout();
            prePostPage.SuspendLayout();
            prePostGroup.SuspendLayout();
            summaryPage.SuspendLayout();
            summaryPanel.SuspendLayout();
            summaryGroup.SuspendLayout();
            statusStrip.SuspendLayout();
            SuspendLayout();
            buttonPanel.Controls.Add(finishButton);
            buttonPanel.Controls.Add(nextButton);
            buttonPanel.Controls.Add(backButton);
            buttonPanel.Controls.Add(closeButton);
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.Location = new System.Drawing.Point(0, 309);
            buttonPanel.Name = LazyStringTable.ButtonPanelName();
            buttonPanel.Size = new System.Drawing.Size(476, 49);
            buttonPanel.TabIndex = 0;
            finishButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            finishButton.Location = new System.Drawing.Point(369, 11);
            finishButton.Name = LazyStringTable.FinishButtonName();
            finishButton.Size = new System.Drawing.Size(95, 28);
            finishButton.TabIndex = 3;
            finishButton.Text = LazyStringTable.FinishButtonText();
            finishButton.TransparentColor = System.Drawing.Color.White;
            finishButton.UseVisualStyleBackColor = true;
            finishButton.Click += FinishButton_Click;
            nextButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            nextButton.Location = new System.Drawing.Point(268, 11);
            nextButton.Name = LazyStringTable.NextButtonName();
            nextButton.Size = new System.Drawing.Size(95, 28);
            nextButton.TabIndex = 2;
            nextButton.Text = LazyStringTable.NextButtonText();
            nextButton.TransparentColor = System.Drawing.Color.White;
            nextButton.UseVisualStyleBackColor = true;
            nextButton.Click += NextButton_Click;
            backButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            backButton.Location = new System.Drawing.Point(167, 11);
            backButton.Name = LazyStringTable.BackButtonName();
            backButton.Size = new System.Drawing.Size(95, 28);
            backButton.TabIndex = 1;
            backButton.Text = LazyStringTable.BackButtonText();
            backButton.TransparentColor = System.Drawing.Color.White;
            backButton.UseVisualStyleBackColor = true;
            backButton.Click += BackButton_Click;
            closeButton.DialogResult = DialogResult.Cancel;
            closeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            closeButton.Location = new System.Drawing.Point(12, 11);
            closeButton.Name = LazyStringTable.CloseButtonName();
            closeButton.Size = new System.Drawing.Size(95, 28);
            closeButton.TabIndex = 0;
            closeButton.Text = LazyStringTable.CloseButtonText();
            closeButton.TransparentColor = System.Drawing.Color.White;
            closeButton.UseVisualStyleBackColor = true;
            tabControl.Controls.Add(selectTablePage);
            tabControl.Controls.Add(scriptPage);
            tabControl.Controls.Add(prePostPage);
            tabControl.Controls.Add(summaryPage);
            tabControl.Dock = DockStyle.Fill;
            tabControl.Location = new System.Drawing.Point(0, 0);
            tabControl.Name = LazyStringTable.TabControlName();
            tabControl.SelectedIndex = 0;
            tabControl.Size = new System.Drawing.Size(476, 309);
            tabControl.TabIndex = 1;
            selectTablePage.BackColor = System.Drawing.Color.Transparent;
            selectTablePage.Controls.Add(selectTablePanel);
            selectTablePage.Location = new System.Drawing.Point(4, 22);
            selectTablePage.Name = LazyStringTable.SelectTablePageName();
            selectTablePage.Padding = new Padding(3);
            selectTablePage.Size = new System.Drawing.Size(468, 283);
            selectTablePage.TabIndex = 0;
            selectTablePage.Text = LazyStringTable.SelectTablePageText();
            selectTablePanel.Controls.Add(targetTableGroup);
            selectTablePanel.Dock = DockStyle.Fill;
            selectTablePanel.Location = new System.Drawing.Point(3, 3);
            selectTablePanel.Name = LazyStringTable.SelectTablePanelName();
            selectTablePanel.Size = new System.Drawing.Size(462, 277);
            selectTablePanel.TabIndex = 0;
            targetTableGroup.Controls.Add(tableList);
            targetTableGroup.Controls.Add(existingTableOption);
            targetTableGroup.Controls.Add(newTableNameBox);
            targetTableGroup.Controls.Add(newTableOption);
            targetTableGroup.Location = new System.Drawing.Point(11, 15);
            targetTableGroup.Name = LazyStringTable.TargetTableGroupName();
            targetTableGroup.Size = new System.Drawing.Size(439, 254);
            targetTableGroup.TabIndex = 0;
            targetTableGroup.TabStop = false;
            targetTableGroup.Text = LazyStringTable.TargetTableGroupText();
            tableList.ToggleOnDoubleClick = false;
            tableList.DrawMode = DrawMode.OwnerDrawFixed;
            tableList.FormattingEnabled = true;
            tableList.ItemHeight = 16;
            tableList.Location = new System.Drawing.Point(18, 79);
            tableList.Name = LazyStringTable.TableListName();
            tableList.Size = new System.Drawing.Size(405, 148);
            tableList.TabIndex = 3;
            existingTableOption.AutoSize = true;
            existingTableOption.Location = new System.Drawing.Point(18, 55);
            existingTableOption.Name = LazyStringTable.ExistingTableOptionName();
            existingTableOption.Size = new System.Drawing.Size(212, 17);
            existingTableOption.TabIndex = 2;
            existingTableOption.TabStop = true;
            existingTableOption.Text = LazyStringTable.ExistingTableOptionText();
            existingTableOption.UseVisualStyleBackColor = true;
            newTableNameBox.Location = new System.Drawing.Point(244, 31);
            newTableNameBox.Name = LazyStringTable.NewTableNameBoxName();
            newTableNameBox.Size = new System.Drawing.Size(179, 20);
            newTableNameBox.TabIndex = 1;
            newTableOption.AutoSize = true;
            newTableOption.Location = new System.Drawing.Point(18, 31);
            newTableOption.Name = LazyStringTable.NewTableOptionName();
            newTableOption.Size = new System.Drawing.Size(219, 17);
            newTableOption.TabIndex = 0;
            newTableOption.TabStop = true;
            newTableOption.Text = LazyStringTable.NewTableOptionText();
            newTableOption.UseVisualStyleBackColor = true;
            scriptPage.BackColor = System.Drawing.SystemColors.Control;
            scriptPage.Controls.Add(scriptPanel);
            scriptPage.Location = new System.Drawing.Point(4, 22);
            scriptPage.Name = LazyStringTable.ScriptPageName();
            scriptPage.Padding = new Padding(3);
            scriptPage.Size = new System.Drawing.Size(468, 283);
            scriptPage.TabIndex = 1;
            scriptPage.Text = LazyStringTable.ScriptPageText();
            scriptPanel.Controls.Add(scriptGroup);
            scriptPanel.Dock = DockStyle.Fill;
            scriptPanel.Location = new System.Drawing.Point(3, 3);
            scriptPanel.Name = LazyStringTable.ScriptPanelName();
            scriptPanel.Size = new System.Drawing.Size(462, 277);
            scriptPanel.TabIndex = 0;
            scriptGroup.Controls.Add(scriptEditor);
            scriptGroup.Controls.Add(scriptLabel);
            scriptGroup.Location = new System.Drawing.Point(12, 9);
            scriptGroup.Name = LazyStringTable.ScriptGroupName();
            scriptGroup.Size = new System.Drawing.Size(439, 254);
            scriptGroup.TabIndex = 1;
            scriptGroup.TabStop = false;
            scriptGroup.Text = LazyStringTable.ScriptGroupText();
            scriptEditor.Location = new System.Drawing.Point(10, 58);
            scriptEditor.Name = LazyStringTable.ScriptEditorName();
            scriptEditor.Size = new System.Drawing.Size(423, 190);
            scriptEditor.TabIndex = 1;
            scriptLabel.Location = new System.Drawing.Point(7, 20);
            scriptLabel.Name = LazyStringTable.ScriptLabelName();
            scriptLabel.Size = new System.Drawing.Size(426, 35);
            scriptLabel.TabIndex = 0;
            scriptLabel.Text = LazyStringTable.ScriptLabelText();
            prePostPage.BackColor = System.Drawing.SystemColors.Control;
            prePostPage.Controls.Add(prePostGroup);
            prePostPage.Location = new System.Drawing.Point(4, 22);
            prePostPage.Name = LazyStringTable.PrePostPageName();
            prePostPage.Padding = new Padding(3);
            prePostPage.Size = new System.Drawing.Size(468, 283);
            prePostPage.TabIndex = 2;
            prePostPage.Text = LazyStringTable.PrePostPageText();
            prePostGroup.Controls.Add(postScriptEditor);
            prePostGroup.Controls.Add(preScriptEditor);
            prePostGroup.Controls.Add(postScriptLabel);
            prePostGroup.Controls.Add(preScriptLabel);
            prePostGroup.Controls.Add(optionalLabel);
            prePostGroup.Controls.Add(hintLabel);
            prePostGroup.Location = new System.Drawing.Point(15, 12);
            prePostGroup.Name = LazyStringTable.PrePostGroupName();
            prePostGroup.Size = new System.Drawing.Size(439, 254);
            prePostGroup.TabIndex = 2;
            prePostGroup.TabStop = false;
            prePostGroup.Text = LazyStringTable.ScriptGroupText();
            postScriptEditor.Location = new System.Drawing.Point(10, 176);
            postScriptEditor.Name = LazyStringTable.PostScriptEditorName();
            postScriptEditor.Size = new System.Drawing.Size(411, 72);
            postScriptEditor.TabIndex = 5;
            preScriptEditor.Location = new System.Drawing.Point(13, 67);
            preScriptEditor.Name = LazyStringTable.PreScriptEditorName();
            preScriptEditor.Size = new System.Drawing.Size(411, 72);
            preScriptEditor.TabIndex = 4;
            postScriptLabel.AutoSize = true;
            postScriptLabel.Location = new System.Drawing.Point(10, 160);
            postScriptLabel.Name = LazyStringTable.PostScriptLabelName();
            postScriptLabel.Size = new System.Drawing.Size(100, 13);
            postScriptLabel.TabIndex = 3;
            postScriptLabel.Text = LazyStringTable.PostScriptLabelText();
            preScriptLabel.AutoSize = true;
            preScriptLabel.Location = new System.Drawing.Point(10, 51);
            preScriptLabel.Name = LazyStringTable.PreScriptLabelName();
            preScriptLabel.Size = new System.Drawing.Size(95, 13);
            preScriptLabel.TabIndex = 2;
            preScriptLabel.Text = LazyStringTable.PreScriptLabelText();
            optionalLabel.AutoSize = true;
            optionalLabel.Font = new System.Drawing.Font(LazyStringTable.LabelFontName(), 8.25F,System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            optionalLabel.Location = new System.Drawing.Point(7, 20);
            optionalLabel.Name = LazyStringTable.OptionalLabelName();
            optionalLabel.Size = new System.Drawing.Size(88, 13);
            optionalLabel.TabIndex = 1;
            optionalLabel.Text = LazyStringTable.OptionalLabelText();
            hintLabel.AutoSize = true;
            hintLabel.Location = new System.Drawing.Point(101, 20);
            hintLabel.Name = LazyStringTable.HintLabelName();
            hintLabel.Size = new System.Drawing.Size(248, 13);
            hintLabel.TabIndex = 0;
            hintLabel.Text = LazyStringTable.HintLabelText();
            summaryPage.BackColor = System.Drawing.SystemColors.Control;
            summaryPage.Controls.Add(summaryPanel);
            summaryPage.Location = new System.Drawing.Point(4, 22);
            summaryPage.Name = LazyStringTable.SummaryPageName();
            summaryPage.Padding = new Padding(3);
            summaryPage.Size = new System.Drawing.Size(468, 283);
            summaryPage.TabIndex = 3;
            summaryPage.Text = LazyStringTable.GetCachedString1271();
            summaryPanel.Controls.Add(summaryGroup);
            summaryPanel.Dock = DockStyle.Fill;
            summaryPanel.Location = new System.Drawing.Point(3, 3);
            summaryPanel.Name = LazyStringTable.SummaryPanelName();
            summaryPanel.Size = new System.Drawing.Size(462, 277);
            summaryPanel.TabIndex = 0;
            summaryGroup.Controls.Add(summaryText);
            summaryGroup.Location = new System.Drawing.Point(12, 9);
            summaryGroup.Name = LazyStringTable.SummaryGroupName();
            summaryGroup.Size = new System.Drawing.Size(439, 254);
            summaryGroup.TabIndex = 3;
            summaryGroup.TabStop = false;
            summaryGroup.Text = LazyStringTable.GetCachedString1271();
            summaryText.Font = new System.Drawing.Font(LazyStringTable.SummaryFontName(), 10F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            summaryText.Location = new System.Drawing.Point(6, 19);
            summaryText.Name = LazyStringTable.SummaryTextName();
            summaryText.Size = new System.Drawing.Size(427, 229);
            summaryText.TabIndex = 0;
            summaryText.Text = LazyStringTable.DefaultText();
            statusStrip.Items.AddRange(new ToolStripItem[] {progressBar,statusLabel});
            statusStrip.Location = new System.Drawing.Point(0, 358);
            statusStrip.Name = LazyStringTable.StatusStripName();
            statusStrip.Size = new System.Drawing.Size(476, 22);
            statusStrip.TabIndex = 2;
            statusStrip.Text = LazyStringTable.StatusStripText();
            progressBar.Name = LazyStringTable.ProgressBarName();
            progressBar.Size = new System.Drawing.Size(100, 16);
            statusLabel.Name = LazyStringTable.StatusLabelName();
            statusLabel.Size = new System.Drawing.Size(118, 17);
            statusLabel.Text = LazyStringTable.StatusLabelText();
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(476, 380);
            Controls.Add(tabControl);
            Controls.Add(buttonPanel);
            Controls.Add(statusStrip);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = LazyStringTable.FormName();
            StartPosition = FormStartPosition.CenterParent;
            Text = LazyStringTable.FormText();
            buttonPanel.ResumeLayout(false);
            tabControl.ResumeLayout(false);
            selectTablePage.ResumeLayout(false);
            selectTablePanel.ResumeLayout(false);
            targetTableGroup.ResumeLayout(false);
            targetTableGroup.PerformLayout();
            scriptPage.ResumeLayout(false);
            scriptPanel.ResumeLayout(false);
            scriptGroup.ResumeLayout(false);
            prePostPage.ResumeLayout(false);
            prePostGroup.ResumeLayout(false);
            prePostGroup.PerformLayout();
            summaryPage.ResumeLayout(false);
            summaryPanel.ResumeLayout(false);
            summaryGroup.ResumeLayout(false);
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion Generated Controls
    }
}
