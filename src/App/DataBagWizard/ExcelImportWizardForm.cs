/*
 * Runs a four-step dialog that imports a spreadsheet into a database table. The step field picks
 * which of four panels fills panelMain and which buttons are enabled. Navigate moves that step
 * forward or back, and UpdateButtons follows each move. Going from Connect to Source reads the
 * workbook on a worker thread, and leaving Mapping may first run a create-table script. Finish
 * copies the panels' choices and the connection details onto a SimpleTextImporter and runs it on a
 * worker thread. A 500 ms timer then polls its progress on the UI thread and reports the result.
 */
#region

using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using App.Connections;
using App.Core;
using App.Editing2;
using App.History;
using Controls;
using Data.Generation;
using Dialogs;
using WinSQL.Logic;
using ImageKey = Controls.ImageCatalog.ImageKey;

#endregion

namespace App.DataBagWizard
{
    public class ExcelImportWizardForm : Form
    {
        private readonly ImportProgressPanel progressPanel = new ImportProgressPanel();
        private readonly ExcelSourcePanel sourcePanel = new ExcelSourcePanel();
        private readonly ExcelImportOptionsPanel optionsPanel = new ExcelImportOptionsPanel();
        private readonly ImportTargetPicker targetPicker = new ImportTargetPicker();
        /// <summary>
        /// These four fields are set only by ShowWizard, and Navigate and OnFinishClick read them,
        /// so ShowWizard must be the entry point.
        /// </summary>
        private List<TableInfo> tables;
        private string tableName;
        private ConnParamHolder connParams;
        private Database3 database;
        /// <summary>
        /// Null until the first Finish click. FillTable reads this field on the worker thread while
        /// OnTimerTick reads it on the UI thread, so it is assigned before the thread starts.
        /// </summary>
        private SimpleTextImporter importer;
        /// <summary>
        /// Each step has its own panel: Connect shows sourcePanel, Source shows optionsPanel,
        /// Mapping shows targetPicker and Finish shows progressPanel.
        /// </summary>
        private WizardStep step = WizardStep.Connect;
        private BorderedPanel panelButtons;
        private TransparentImageButton backButton;
        private TransparentImageButton nextButton;
        private TransparentImageButton finishButton;
        private TransparentImageButton cancelButton;
        private BorderedPanel panelMain;
        private Timer progressTimer;
        private System.ComponentModel.IContainer components = null;

        public ExcelImportWizardForm()
        {
            // Must run first, because InitializeMyComponents and InitializeButtonCaption use the
            // buttons and panels created there.
            InitializeComponent();

            InitializeMyComponents();
            InitializeButtonCaption();
            // Pressing Esc clicks cancelButton, which closes the form through OnCancelClick.
            CancelButton = cancelButton;
        }

        private void InitializeMyComponents()
        {
            cancelButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CancelIcon);
            nextButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.NextStep);
            backButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.PreviousStep);
            finishButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.FinishStep);

            sourcePanel.Dock = DockStyle.Fill;
            optionsPanel.Dock = DockStyle.Fill;
            targetPicker.Dock = DockStyle.Fill;
            progressPanel.Dock = DockStyle.Fill;

            // Back and Next share one handler, and OnNavigateClick tells them apart by comparing
            // the sender with nextButton.
            backButton.Click += OnNavigateClick;
            nextButton.Click += OnNavigateClick;
            cancelButton.Click += OnCancelClick;
            finishButton.Click += OnFinishClick;
            Shown += OnFormShown;
        }

        /// <summary>
        /// With no preset file the source panel gets focus so the user can choose one. Otherwise
        /// Next has focus, so Enter moves straight on.
        /// </summary>
        private void OnFormShown(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(sourcePanel.GetSourceFile()))
            {
                sourcePanel.Focus();
            }
            else
            {
                nextButton.Focus();
            }
        }

        /// <summary>
        /// All state is stored before ShowDialog, because ShowDialog blocks until the form closes
        /// and the handlers read these fields while it is open. The main panel is reset to the
        /// source panel on each call.
        /// </summary>
        public void ShowWizard(IWin32Window owner, ConnParamHolder connParamHolder, Database3 targetDatabase, string fileName, string targetTableName, List<TableInfo> tableList)
        {
            tables = tableList;
            tableName = targetTableName;
            panelMain.Controls.Clear();
            panelMain.Controls.Add(sourcePanel);
            database = targetDatabase;
            connParams = connParamHolder;
            sourcePanel.SetSourceFile(fileName);
            UpdateButtons();
            ShowDialog(owner);
        }

        /// <summary>
        /// Back is disabled only at Connect, Next only at Finish, and Finish is enabled only at the
        /// Finish step. A step with no case leaves the buttons as they were.
        /// </summary>
        private void UpdateButtons()
        {
            switch (step)
            {
                case WizardStep.Connect:
                    backButton.Enabled = false;
                    nextButton.Enabled = true;
                    finishButton.Enabled = false;
                    break;
                case WizardStep.Source:
                    backButton.Enabled = true;
                    nextButton.Enabled = true;
                    finishButton.Enabled = false;
                    break;
                case WizardStep.Mapping:
                    backButton.Enabled = true;
                    nextButton.Enabled = true;
                    finishButton.Enabled = false;
                    break;
                case WizardStep.Finish:
                    backButton.Enabled = true;
                    nextButton.Enabled = false;
                    finishButton.Enabled = true;
                    break;
            }
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Starts the import on a background thread and returns at once. The timer then watches the
        /// importer's progress and turns the busy state off when it ends. A click while a run is
        /// still in progress is ignored, so the timer reports only that run.
        /// </summary>
        private void OnFinishClick(object sender, EventArgs e)
        {
            if (importer != null && !importer.GetProgress().IsFinished) return;
            finishButton.Enabled = false;
            // A new importer is made for each run, so the timer never reads progress left from an
            // earlier run.
            importer = new SimpleTextImporter(database);
            importer.FirstRowIsHeader = true;
            importer.FieldSeparator = optionsPanel.GetSelectedWorksheetName();
            importer.DataSourceName = connParams.Dsn;
            importer.SkipRows = optionsPanel.GetColumnCount();
            importer.ExtraOptions = optionsPanel.GetColumnHeaders();
            importer.RecordsPerBatch = optionsPanel.GetHeaderRow();
            importer.FormatName = connParams.PluginNameForSerialization;
            importer.Password = connParams.Pwd;
            importer.ImportName = sourcePanel.GetSourceFile();
            importer.TableName = targetPicker.GetTargetName();
            importer.DatabaseName = database.GetDatabaseName();
            importer.UserId = connParams.Uid;
            Logger.SetBusy(true);
            // FillTable reads the importer field, so the field is filled in completely before the
            // thread starts.
            System.Threading.Thread thread = new System.Threading.Thread(FillTable) {Name = "ExcelFillTableThread"};
            thread.Start();
            // The first tick comes about 500 ms later, and OnTimerTick turns the timer off once
            // the run is finished.
            progressTimer.Enabled = true;
        }

        /// <summary>
        /// Runs on the UI thread and updates the progress panel on each tick. When the importer
        /// reports finished, the timer is stopped first, so the summary is shown only once. For
        /// example, a run with 120 rows and 0 errors shows the no-log message. With 3 errors it
        /// shows the log path and then opens that file with its default program.
        /// </summary>
        private void OnTimerTick(object sender, EventArgs e)
        {
            if (importer == null) return;

            progressPanel.ReportProgress(importer.GetProgress().GetPercentComplete(), @"Rows Inserted: " + importer.GetProgress().RowsWritten);

            if (importer.GetProgress().IsFinished)
            {
                progressTimer.Enabled = false;

                Logger.SetBusy(false);

                string message = importer.GetProgress().ErrorCount == 0
                    ? "Error Log Size is 0, no log file was produced."
                    : "Log file has been generated on the Desktop by name " + LogRecorder.GetInstance().GetPath("Excel to MS SQL Insert Log TXT") +
                      @" or may be found in your WinSQLSettings\Logs\ directory. Would you like to view it?";

                Logger.ShowMessage(this,
                    "Finished Migrating! Rows Inserted: " + importer.GetProgress().RowsWritten + @". Query Errors: " + importer.GetProgress().ErrorCount + @". " + message,
                    "Query Done");

                if (importer.GetProgress().ErrorCount > 0)
                {
                    string logPath = LogRecorder.GetInstance().GetPath("Excel to MS SQL Insert Log TXT");

                    // If the shell cannot open the log, the exception message is shown and the
                    // tick still goes on to reset the buttons.
                    try
                    {
                        System.Diagnostics.Process.Start(logPath);
                    }
                    catch (Exception ex)
                    {
                        Logger.ShowError(ex.Message);
                    }
                }

                // Finish stays disabled after a run. Cancel is relabelled Close but still closes
                // the form through OnCancelClick.
                finishButton.Enabled = false;
                cancelButton.Text = WinSQL.Properties.Strings.Close;
            }
        }

        private void OnNavigateClick(object sender, EventArgs e)
        {
            Navigate(sender == nextButton);
        }

        /// <summary>
        /// Runs on the worker thread started by OnFinishClick. It wraps the table picked in the
        /// options panel as the record source for the importer.
        /// </summary>
        private void FillTable()
        {
            IRecordReader reader = new TableRowSource(optionsPanel.GetSelectedTable());
            importer.Execute(reader, true);
        }

        /// <summary>
        /// Forward moves Connect to Source, Source to Mapping and Mapping to Finish, and Back
        /// reverses these moves. Forward at Finish and Back at Connect match no branch and only
        /// refresh the buttons.
        /// </summary>
        private void Navigate(bool forward)
        {
            if (forward)
            {
                if (step == WizardStep.Connect)
                {
                    step = WizardStep.Source;
                    panelMain.Controls.Clear();
                    panelMain.Controls.Add(optionsPanel);
                    // The options panel is shown before the workbook is read. This call returns at
                    // once while the read runs on a worker thread.
                    LoadWorkbookAsync(sourcePanel.GetSourceFile());
                }
                else if (step == WizardStep.Source)
                {
                    step = WizardStep.Mapping;
                    // The picker gets the saved table list, the sheet's column count, the
                    // suggested table name and the backend's name to build its choices.
                    targetPicker.LoadTables(tables, optionsPanel.GetColumnCount(), tableName, optionsPanel, database.GetConnectionInfo().BackendRdbmsName);
                    panelMain.Controls.Clear();
                    panelMain.Controls.Add(targetPicker);
                }
                else if (step == WizardStep.Mapping)
                {
                    if (targetPicker.IsNewTableSelected())
                    {
                        // Collects any error text from the create statement for the message below.
                        var errors = new StringBuilder();

                        if (!database.ExecuteSingleStatement(targetPicker.GetScript(), errors))
                        {
                            Logger.ShowError(@"Failed to construct SQL for table creation: " + errors);
                            // Returning here leaves the step at Mapping and skips UpdateButtons,
                            // so the user stays on the picker and can retry.
                            return;
                        }
                        var table = new TableInfo(targetPicker.GetTargetName());

                        database.ResolveTable(table, connParams.Plugin);
                        // A missing column list counts as 0, so a table that cannot be resolved
                        // fails the check below just like an empty one.
                        var count = table.Columns == null ? 0 : table.Columns.Count;

                        if (count < 1)
                        {
                            Logger.ShowError(WinSQL.Properties.Strings.ItAppearsTheCreateTableStatementRanButTheNewTableW);
                            return;
                        }

                        // The picker is switched to the table that now exists before moving on to
                        // the Finish step.
                        targetPicker.SelectExistingTable(table);
                    }
                    step = WizardStep.Finish;
                    panelMain.Controls.Clear();
                    panelMain.Controls.Add(progressPanel);
                }
            }
            else
            {
                if (step == WizardStep.Source)
                {
                    step = WizardStep.Connect;
                    panelMain.Controls.Clear();
                    panelMain.Controls.Add(sourcePanel);
                }
                else if (step == WizardStep.Mapping)
                {
                    step = WizardStep.Source;
                    panelMain.Controls.Clear();
                    panelMain.Controls.Add(optionsPanel);
                }
                else if (step == WizardStep.Finish)
                {
                    step = WizardStep.Mapping;
                    panelMain.Controls.Clear();
                    panelMain.Controls.Add(targetPicker);
                }
            }

            UpdateButtons();
        }

        private void LoadWorkbookAsync(string fileName)
        {
            // The busy state is set on the UI thread before the worker starts. LoadWorkbook clears
            // it after the read ends, whether the read worked or failed.
            Logger.SetBusy(true);

            System.Threading.Thread thread = new System.Threading.Thread(() => LoadWorkbook(fileName));
            thread.Start();
        }

        private void LoadWorkbook(string fileName)
        {
            try
            {
                // The reader is closed only when reading succeeds.
                ExportDialog reader = new ExportDialog();
                Workbook workbook = reader.ReadSheets(fileName);
                optionsPanel.LoadWorkbook(workbook, null);
                reader.Close();
            }
            catch (Exception ex)
            {
                // On failure the panel gets no workbook, only the exception message.
                optionsPanel.LoadWorkbook(null, ex.Message);
            }
            Logger.SetBusy(false);
        }

        private void InitializeButtonCaption()
        {
            backButton.Text = WinSQL.Properties.Strings.Back;
            nextButton.Text = WinSQL.Properties.Strings.Next;
            finishButton.Text = WinSQL.Properties.Strings.ButtonFinish;
            cancelButton.Text = WinSQL.Properties.Strings.ButtonCancel;
            Text = WinSQL.Properties.Strings.ExcelImportWizard;
        }

        /// <summary>
        /// The components container owns progressTimer, so disposing it also disposes the timer.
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
        /// Builds the layout: a button strip docked at the bottom and the main panel filling the
        /// rest. The progress timer is registered with the components container and its tick is set
        /// to 500 ms here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panelButtons = new BorderedPanel();
            backButton = new TransparentImageButton();
            nextButton = new TransparentImageButton();
            finishButton = new TransparentImageButton();
            cancelButton = new TransparentImageButton();
            panelMain = new BorderedPanel();
            progressTimer = new Timer(components);
            panelButtons.SuspendLayout();
            SuspendLayout();

            panelButtons.Controls.Add(backButton);
            panelButtons.Controls.Add(nextButton);
            panelButtons.Controls.Add(finishButton);
            panelButtons.Controls.Add(cancelButton);
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Location = new System.Drawing.Point(0, 289);
            panelButtons.Name = "panel1";
            panelButtons.Size = new System.Drawing.Size(541, 46);
            panelButtons.TabIndex = 1;

            backButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            backButton.Location = new System.Drawing.Point(232, 9);
            backButton.Name = "backButton";
            backButton.Size = new System.Drawing.Size(95, 28);
            backButton.TabIndex = 3;
            backButton.Text = "< &Back";
            backButton.TransparentColor = System.Drawing.Color.White;
            backButton.UseVisualStyleBackColor = true;

            nextButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            nextButton.Location = new System.Drawing.Point(333, 9);
            nextButton.Name = "nextButton";
            nextButton.Size = new System.Drawing.Size(95, 28);
            nextButton.TabIndex = 2;
            nextButton.Text = "&Next >";
            nextButton.TransparentColor = System.Drawing.Color.White;
            nextButton.UseVisualStyleBackColor = true;

            finishButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            finishButton.Location = new System.Drawing.Point(434, 9);
            finishButton.Name = "finishButton";
            finishButton.Size = new System.Drawing.Size(95, 28);
            finishButton.TabIndex = 1;
            finishButton.Text = "&Finish";
            finishButton.TransparentColor = System.Drawing.Color.White;
            finishButton.UseVisualStyleBackColor = true;

            cancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cancelButton.Location = new System.Drawing.Point(12, 9);
            cancelButton.Name = "buttonCancel";
            cancelButton.Size = new System.Drawing.Size(95, 28);
            cancelButton.TabIndex = 0;
            cancelButton.Text = "&Cancel";
            cancelButton.TransparentColor = System.Drawing.Color.White;
            cancelButton.UseVisualStyleBackColor = true;

            panelMain.Dock = DockStyle.Fill;
            panelMain.Location = new System.Drawing.Point(0, 0);
            panelMain.Name = "panelMain";
            panelMain.Size = new System.Drawing.Size(541, 289);
            panelMain.TabIndex = 2;

            progressTimer.Interval = 500;
            progressTimer.Tick += OnTimerTick;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(541, 335);
            Controls.Add(panelMain);
            Controls.Add(panelButtons);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "ExcelFormImportMain";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Excel Import Wizard";
            panelButtons.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Steps are listed in forward navigation order.
        /// </summary>
        private enum WizardStep
        {
            Connect,
            Source,
            Mapping,
            Finish
        }
    }
}
