/*
 * Runs a multi-page wizard that exports the result of a source query, for example to a delimited
 * text file or into a new or existing table in the current or another database. Navigate drives a
 * step state machine kept in currentStep. It swaps one page control at a time into pagePanel and
 * calls a Leave method that checks the page and prepares the next. The pages fill shared fields
 * (target connection, target table, source columns, column mappings) that CreateSettings writes
 * into a settings file. OnFinishClick passes that file name to a TableExporter on a background
 * thread, which reports back through the listener methods that marshal to the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using Data.Generation;
using App.Editing2;
using App.Connections;
using WinSQL.Logic;
using App.Core;
using Controls;
using System.Threading;
using WinSQL.Config;
using Resources2;

namespace Dialogs2
{
	/// <summary>
	/// Summary description for exportwizard.
	/// </summary>
	public class ExportWizardForm : Form, ICatalogDataSource, IExportListener
	{
		/// <summary>
		/// The current page. Navigate and the Leave methods change it, and UpdateButtons reads it
		/// to enable Back, Next and Finish.
		/// </summary>
		private WizardStep currentStep;
        /// <summary>
        /// Name under which LogFileManager keeps the export log. Row errors, the start line and the
        /// finish summary are all written to it.
        /// </summary>
        private readonly string logName = WinSQL.Properties.Strings.Exporterror;
		/// <summary>
		/// Set when the user changes the target, table or file options. OnFinishClick then writes a
		/// new settings file instead of reusing a loaded template unchanged.
		/// </summary>
		private bool settingsChanged;
		/// <summary>
		/// Non-null only after LoadTemplate succeeded. Later steps then prefill their pages from
		/// it.
		/// </summary>
		private ExportSettings loadedSettings;
		/// <summary>
		/// Set just before the worker starts. ShowFinished subtracts it from the current time to
		/// get the elapsed span.
		/// </summary>
		private DateTime exportStart;
		/// <summary>
		/// Column list script built in BuildSummary and stored by CreateSettings as the target
		/// table. The preview step must therefore run before settings are created for a table
		/// target.
		/// </summary>
		private string generatedScript;
		private ConnParamHolder sourceParams;
		private Database3 sourceDatabase;
        private ExportOptions exportOptions;
		private string sourceQuery;
        private List<TableInfo> sourceTables;
		private ConnParamHolder targetParams;
		private Database3 targetDatabase;
		private TableInfo targetTable;
		private string settingsFileName;
		/// <summary>
		/// True when ShowWizard was given a target connection. CloseTarget then keeps that
		/// connection, and LeaveTargetChoice does not ask for another.
		/// </summary>
		private bool targetFixed;
		private StatusStrip statusStrip;
		private ToolStripProgressBar progressBar;
		private ToolStripStatusLabel statusLabel;
		private BorderedPanel buttonPanel;
		private BorderedPanel pagePanel;
		private TransparentImageButton backButton;
		private TransparentImageButton nextButton;
		private TransparentImageButton finishButton;
		private TransparentImageButton closeButton;
        private readonly ColumnMappingPanel columnMappingPanel = new ColumnMappingPanel();
        private readonly TableNameView tableNameView = new TableNameView();
        private readonly ExportTargetPanel targetPanel = new ExportTargetPanel();
        private readonly ToolTip toolTip = new ToolTip();
        private readonly TemplateChoicePage templateChoicePage = new TemplateChoicePage();
        private readonly OutputFilePage outputFilePage = new OutputFilePage();
        private readonly ColumnSelectionPage columnSelectionPage = new ColumnSelectionPage();
        /// <summary>
        /// Captured from columnMappingPanel when leaving the mapping step. BuildSummary and
        /// CreateSettings both walk it in order.
        /// </summary>
        private List<ColumnMapping> columnMappings;
        private readonly ScriptPage scriptPage = new ScriptPage();
        private readonly FileTargetPage fileTargetPage = new FileTargetPage();
        /// <summary>
        /// Columns of the source query, filled by TryBuildCreateTable in LeaveTargetChoice. They
        /// are later used for the table list and the mapping grid.
        /// </summary>
        private List<DBColumn> sourceColumns;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the designer controls, applies localized texts, then images and docking. Tab
		/// indexes are reassigned so Next comes first in the tab order, and Escape triggers the
		/// close button.
		/// </summary>
		public ExportWizardForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            InitControls();
            InitializeControls();

            FormBorderStyle = FormBorderStyle.FixedDialog;
            CancelButton = closeButton;
            nextButton.TabIndex = 0;
            finishButton.TabIndex = 1;
            backButton.TabIndex = 2;
            closeButton.TabIndex = 3;
		}
		
        /// <summary>
        /// Connects the target from the given parameters, choosing the database mode from the DSN.
        /// On failure it shows the status name, clears targetDatabase and returns false. On success
        /// it loads the target's data types for the parameters' plugin. LeaveTargetChoice relies on
        /// targetDatabase being null after a failed attempt.
        /// </summary>
        public bool Connect(ConnParamHolder connParams)
		{
			targetParams = connParams;
            targetDatabase = App.Connections.AppContext.CreateDatabase(App.Connections.AppContext.GetModeForDsn(targetParams.Dsn));

			ColumnStatusBase status = targetDatabase.Connect(targetParams);
			bool connected = status.IsAcceptable(true);

            if (!connected)
            {
                Logger.ShowMessage(this, status.DisplayName, LazyStringTable.GetString520());
                targetDatabase = null;
            }
            else
            {
                targetDatabase.LoadDataTypes(connParams.Plugin);
            }
			return connected;
		}

        /// <summary>
        /// Answers the listener's cancellation query with whatever scriptPage.IsReady reports.
        /// </summary>
        public bool IsCancelled()
        {
            return scriptPage.IsReady();
            
        }

        /// <summary>
        /// Called by the exporter, normally on the worker thread. Invoke blocks the worker until
        /// the UI thread has shown the summary.
        /// </summary>
        public void ReportFinished(long rows, long errors)
		{
			if (InvokeRequired)
			{
                Invoke(new MethodInvoker(() => ShowFinished(rows, errors)));
			}
			else
			{
                ShowFinished(rows, errors);
			}
		}

        /// <summary>
        /// Off the UI thread the call reposts itself with BeginInvoke, so the worker does not wait.
        /// The second pass, now on the UI thread, appends the row and error counts to the script
        /// page. Any exception is logged rather than thrown back into the exporter.
        /// </summary>
        public void ReportProgress(long rows, long errors)
        {
            try
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(delegate { ReportProgress(rows, errors); }));
                    return;
                }
                scriptPage.AppendText(rows + LazyStringTable.GetProgressOfText() + errors + LazyStringTable.GetProgressEndText());
            }
            catch(Exception ex)
            {
                Logger.Log(Logger.LogLevel.Error2, LazyStringTable.GetProgressErrorText() + ex.Message);
            }

        }

        /// <summary>
        /// Writes one line per failed row, prefixed with its row number, to the export log; no
        /// control is touched here.
        /// </summary>
        public void ReportError(long row, string message)
        {
            LogFileManager.GetInstance().WriteToDefault(logName, LazyStringTable.GetLogRowPrefix() + row + LazyStringTable.GetLogRowSeparator() + message, false);
        }

        /// <summary>
        /// Sets button images, docks each page to fill pagePanel and shows the template choice page
        /// as the Start step. The pages are created once as fields and only swapped in and out, so
        /// their contents persist while the user moves back and forth.
        /// </summary>
        private void InitializeControls()
        {
            backButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.PreviousStep);
            closeButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CloseIcon);
            finishButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.FinishStep);
            nextButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.NextStep);

            columnMappingPanel.Dock = DockStyle.Fill;
            tableNameView.Dock = DockStyle.Fill;
            targetPanel.Dock = DockStyle.Fill;
            templateChoicePage.Dock = DockStyle.Fill;
            outputFilePage.Dock = DockStyle.Fill;
            columnSelectionPage.Dock = DockStyle.Fill;
            scriptPage.Dock = DockStyle.Fill;
            fileTargetPage.Dock = DockStyle.Fill;

            pagePanel.Controls.Clear();
            pagePanel.Controls.Add(templateChoicePage);
            currentStep = WizardStep.Start;
            UpdateButtons();
            toolTip.ShowAlways = true;
            // The same table-name tip is attached to both name boxes of the target panel.
            toolTip.SetToolTip(targetPanel.GetOtherDbNameBox(), LazyStringTable.GetTableNameTip());
            toolTip.SetToolTip(targetPanel.GetCurrentDbNameBox(), LazyStringTable.GetTableNameTip());
            toolTip.SetToolTip(columnMappingPanel.GetMoveUpButton(), LazyStringTable.GetMoveUpTip());
            toolTip.SetToolTip(columnMappingPanel.GetMoveDownButton(), LazyStringTable.GetMoveDownTip());
            
        }
        
        /// <summary>
        /// Drops the target connection unless ShowWizard fixed it. A target that is the source
        /// database object itself is not disconnected, because the source connection must stay
        /// open.
        /// </summary>
        private void CloseTarget()
        {
            if (targetFixed)
            {
                return;
            }

            if (targetDatabase != null && targetDatabase != sourceDatabase)
            {
                targetDatabase.Disconnect();
            }

            targetParams = null;
            targetDatabase = null;

        }

        /// <summary>
        /// Runs the table script shown in tableNameView against the target, then looks the new
        /// table up by name. It returns null with the collected execution errors, or with a
        /// not-found text if the lookup fails; on success error is reset and the found table is
        /// returned.
        /// </summary>
        private TableInfo CreateTargetTable(out string error)
        {
            string script = tableNameView.GetScript();
            StringBuilder errors = new StringBuilder();

            if (!targetDatabase.ExecuteSingleStatement(script, errors))
            {
                error = errors.ToString();
                return null;
            }

            error = LazyStringTable.GetBlank();

            string tableName = targetPanel.GetTargetTableName(false);
            TableInfo table = targetDatabase.FindTable(tableName, LazyStringTable.GetTableTypeName());
            if (table == null)
            {
                error = LazyStringTable.GetTableNotFoundText();
                return null;
            }

            return table;
        }

        /// <summary>
        /// Stores the source side and shows the form modally. When both a target connection and a
        /// target database are passed, LeaveStart runs first, which loads the chosen template or
        /// moves to the target choice step. The target panel is then locked to that connection's
        /// name, and targetFixed keeps this target for the whole session.
        /// </summary>
        public void ShowWizard(IWin32Window owner, ConnParamHolder sourceConnection, Database3 source, ExportOptions options, string query, List<TableInfo> tables, ConnParamHolder targetConnection = null, Database3 target = null)
        {
            sourceQuery = query;
            sourceDatabase = source;
            exportOptions = options;
            sourceTables = tables;
            sourceParams = sourceConnection;

            if (target != null && targetConnection != null)
            {
                LeaveStart();
                targetPanel.LockToTable(targetConnection.GetDsnOrFriendlyName());
                targetParams = targetConnection;
                targetDatabase = target;
                targetFixed = true;
            }
            Text = WinSQL.Properties.Strings.WinsqlExportWizard;

            this.ShowDialog(owner);
        }

        /// <summary>
        /// Start has no Back. ScriptPreview is the only step with Finish enabled and Next disabled,
        /// and every other step allows Back and Next.
        /// </summary>
        private void UpdateButtons()
        {
            if (currentStep == WizardStep.Start)
            {
                backButton.Enabled = false;
                nextButton.Enabled = true;
                finishButton.Enabled = false;
            }
            else if (currentStep == WizardStep.ScriptPreview )
            {
                backButton.Enabled = true;
                nextButton.Enabled = false;
                finishButton.Enabled = true;
            }
            else
            {
                backButton.Enabled = true;
                nextButton.Enabled = true;
                finishButton.Enabled = false;
            }
        }

		/// <summary>
		/// Runs on the UI thread when an export ends. It builds a summary of rows, elapsed span and
		/// errors and resets the wait cursor. If errors &gt; 0 it offers to open the log; otherwise
		/// it shows a completion message. The summary and a separator are written to the log and
		/// flushed, the script page is updated, the writer is closed and Finish is disabled again.
		/// </summary>
		private void ShowFinished(long rows , long errors)
		{
			TimeSpan elapsed = DateTime.Now - exportStart;

            string summary = LazyStringTable.GetFinishedPrefix() + rows + LazyStringTable.GetElapsedText() + elapsed.ToString() + LazyStringTable.GetErrorsText() + errors + LazyStringTable.GetProgressEndText();

			Logger.SetWaitCursor(false);

			if (errors > 0)
			{
			    if (Logger.AskQuestion(summary + Logger.NewLine + Logger.NewLine + LazyStringTable.GetViewLogQuestion(), LazyStringTable.GetConfirmTitle()))
                    LogFileManager.GetInstance().OpenFile(logName);
			}
			else
			{
                Logger.ShowMessage(this, summary, LazyStringTable.GetExportCompleteTitle());
			}

            LogFileManager.GetInstance().WriteToDefault(logName, LazyStringTable.GetFinishedPrefix() + rows + LazyStringTable.GetElapsedText() + elapsed.ToString() + LazyStringTable.GetErrorsText() + errors + LazyStringTable.GetProgressEndText(), false);
            LogFileManager.GetInstance().WriteToDefault(logName, LazyStringTable.GetLogSeparator(), false);
            LogFileManager.GetInstance().FlushWriter(logName, false);

			if (scriptPage.IsReady())
			{
                scriptPage.AppendText(LazyStringTable.GetSummaryPrefix() + rows + LazyStringTable.GetSummaryErrorsText() + errors + LazyStringTable.GetSummarySuffix());
			}
			else
			{
				scriptPage.AppendText(summary);
			}

            LogFileManager.GetInstance().CloseWriter(logName, false);

			finishButton.Enabled = false;
		}

		/// <summary>
		/// Reads the template into loadedSettings and overwrites the source DSN, password, user and
		/// query with its values. It then opens a new source connection from them. sourceParams
		/// must already be set by ShowWizard, since its fields are assigned rather than replaced.
		/// It returns false after a message if the file cannot be read or the source does not
		/// connect; on success the target panel and file page are prefilled.
		/// </summary>
		private bool LoadTemplate()
		{
			loadedSettings = new ExportSettings();

			string error = loadedSettings.LoadSettings(settingsFileName);
			if (error != null)
			{
                Logger.ShowMessage(this, LazyStringTable.GetTemplateLoadErrorPrefix() + settingsFileName + LazyStringTable.GetColonSeparator() + error);
				return false;
			}

			sourceParams.Dsn = loadedSettings.SourceDsn;
			sourceParams.Pwd = loadedSettings.SourcePassword;
			sourceParams.Uid = loadedSettings.SourceUser;
			sourceQuery = loadedSettings.Query;

			sourceDatabase = App.Connections.AppContext.CreateDatabase(App.Connections.AppContext.GetModeForDsn(sourceParams.Dsn));

            ColumnStatusBase status = sourceDatabase.Connect(sourceParams);
            if (!status.IsAcceptable(true))
            {
                Logger.ShowMessage(this, LazyStringTable.GetSourceConnectErrorPrefix() + status.GetDisplayName());
                return false;
            }

			targetPanel.LoadTarget(loadedSettings);
			fileTargetPage.LoadSettings(loadedSettings);
			return true;
		}

		/// <summary>
		/// Loads the table list only once. Without a target database the source's tables are
		/// offered; otherwise every table of the table type is fetched from the target.
		/// sourceColumns must already be built by LeaveTargetChoice, since its count is passed
		/// along.
		/// </summary>
		private void LoadTableList()
		{
            if (columnSelectionPage.IsLoaded())
            {
                return;
            }

            List<TableInfo> tables = targetDatabase == null ? sourceTables : targetDatabase.FindTables(null, null, null, LazyStringTable.GetTableTypeName(), null);

            columnSelectionPage.LoadTables(tables, sourceColumns.Count);
		}

		private void OnBackClick(object sender, EventArgs e)
		{
			Navigate(false);
		}

		private void OnCloseClick(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Decides which settings file the exporter will read, writes it when needed, and starts
		/// the export unless only saving was asked for.
		/// </summary>
		private void OnFinishClick(object sender, EventArgs e)
		{
            // When no template output is wanted, a temporary file name is generated so the
            // exporter still has a settings file to read.
            string fileName = outputFilePage.GetTarget() == OutputFilePage.OutputTarget.None 
                ? FileHelper.GetTempFileName(LazyStringTable.GetTempFilePrefix(), LazyStringTable.GetTemplateExtension()) 
                : outputFilePage.GetFilePath();

			ExportSettings settings = null;
			// With a loaded template and target None, settingsFileName stays the loaded file and
			// nothing is written. Otherwise a new file is written only when settingsFileName
			// differs from the name stored in the loaded settings or settingsChanged is set.
			if (loadedSettings != null)
			{
                if (outputFilePage.GetTarget() == OutputFilePage.OutputTarget.None)
                {}
                else if (!settingsFileName.Equals(loadedSettings.FileName) || settingsChanged)
				{	
					settingsFileName = fileName;
					settings = CreateSettings(settingsFileName);
				}
				
                // In debug builds, checks that the file the exporter will read exists at this
                // point.
                Debug.Assert(settingsFileName != null && File.Exists(settingsFileName));
			}
			else
			{
				settingsFileName = fileName;
				settings = CreateSettings(settingsFileName);
			}

            // The template path is remembered in preferences only when a template file was
            // requested.
            if (outputFilePage.GetTarget() != OutputFilePage.OutputTarget.None)
            {
                WinSqlPref.GetInstance().LastWetFileName = settingsFileName;
                WinSqlPref.GetInstance().Save();
            }
		    
            // SaveOnly stops after the settings are written; the other targets go on to run the
            // export.
            if (outputFilePage.GetTarget() == OutputFilePage.OutputTarget.SaveOnly)
            {
                Logger.ShowMessage(this, LazyStringTable.GetTemplateSavedText(), LazyStringTable.GetInformationTitle());
            }
            else
		    {
                // The output file is checked for writability only for a text file export whose
                // settings were created in this run; a reused template is not checked here.
                if (settings != null && settings.Mode == ExportSettings.ExportMode.Simple)
                {
                    if (!FileHelper.CanWrite(settings.FileName, true))
                    {
                        Logger.ShowMessage(this, LazyStringTable.GetFileNotWritableText(), LazyStringTable.GetString520());
                        return;
                    }
                }

                // Finish is disabled and the output cleared before the worker starts, so the page
                // shows only this run's progress.
                finishButton.Enabled = false;
                scriptPage.ClearOutput();
                exportStart = DateTime.Now;

                LogFileManager.GetInstance().Write(logName, LazyStringTable.GetExportStartedText(), LazyStringTable.GetExportCategory(), false, false, true);

                // The export runs off the UI thread so the dialog stays responsive. Progress and
                // the end of the run come back through ReportProgress, ReportError and
                // ReportFinished.
                Thread worker = new Thread(new ThreadStart(RunExport));
                worker.Start();

                // ShowFinished turns the wait cursor off again.
                Logger.SetWaitCursor(true);
		    }
		}

		private void OnNextClick(object sender, EventArgs e)
		{
			Navigate(true);
		}

		/// <summary>
		/// Repaints the button panel and several pages after the user finishes resizing.
		/// </summary>
		private void OnResizeEnd(object sender, EventArgs e)
		{
			buttonPanel.Invalidate();
			tableNameView.Invalidate();
			targetPanel.Invalidate();
			templateChoicePage.Invalidate();
			outputFilePage.Invalidate();
			scriptPage.Invalidate();
			fileTargetPage.Invalidate();
		}

		/// <summary>
		/// Moves one step forward or back. Forward mostly calls the current page's Leave method,
		/// which checks the page and changes currentStep only on success; from ScriptPreview
		/// nothing happens. Back mostly swaps the previous page in, with a few cases that reload or
		/// release state. The buttons are refreshed afterwards in every case.
		/// </summary>
		private void Navigate(bool forward)
		{
			if (forward)
			{
				if (currentStep == WizardStep.Start)
				{
					LeaveStart();
				}
				else if (currentStep == WizardStep.TargetChoice)
				{
					ExportTargetPanel.ExportTargetKind kind = targetPanel.GetTargetKind();
					// Text file targets skip table choice and mapping: the file page gets the
					// source query and becomes the next step.
					if (kind == ExportTargetPanel.ExportTargetKind.LocalTextFile)
					{
						currentStep = WizardStep.FileTarget;
						fileTargetPage.SetSourceQuery(sourceQuery);
						pagePanel.Controls.Clear();
						pagePanel.Controls.Add(fileTargetPage);
					}
					else
					{
						LeaveTargetChoice(kind);
					}
				}
				else if (currentStep == WizardStep.FileTarget)
				{
					LeaveFileTarget();
				}
				else if (currentStep == WizardStep.OutputPath)
				{
					GoToScriptPreview();
				}
				else if (currentStep == WizardStep.ColumnSelection || currentStep == WizardStep.TableNaming)
				{
					LeaveTableSelection();
				}
				else if (currentStep == WizardStep.ColumnMapping)
				{
					LeaveColumnMapping();
				}
			}
			else
			{
				if (currentStep == WizardStep.TargetChoice)
				{
					currentStep = WizardStep.Start;
					pagePanel.Controls.Clear();
					pagePanel.Controls.Add(templateChoicePage);
				}
				else if (currentStep == WizardStep.FileTarget)
				{
					currentStep = WizardStep.TargetChoice;
					pagePanel.Controls.Clear();
					pagePanel.Controls.Add(targetPanel);
				}
				else if (currentStep == WizardStep.OutputPath)
				{
					// Back from the output path returns to the page that led there: the file page
					// for text exports, the column mapping otherwise.
					ExportTargetPanel.ExportTargetKind kind = targetPanel.GetTargetKind();

					pagePanel.Controls.Clear();
					if (kind == ExportTargetPanel.ExportTargetKind.LocalTextFile)
					{
						currentStep = WizardStep.FileTarget;
						pagePanel.Controls.Add(fileTargetPage);
					}
					else
					{
						currentStep = WizardStep.ColumnMapping;
						pagePanel.Controls.Clear();
						pagePanel.Controls.Add(columnMappingPanel);
					}
				}
				else if (currentStep == WizardStep.ColumnMapping)
				{
					// Back from mapping returns to table selection and reselects the current
					// target table. LoadTableList does nothing if the list is already loaded.
					LoadTableList();
					columnSelectionPage.SelectTable(targetTable);
					currentStep = WizardStep.ColumnSelection;
					pagePanel.Controls.Clear();
					pagePanel.Controls.Add(columnSelectionPage);
				}
				else if (currentStep == WizardStep.ColumnSelection || currentStep == WizardStep.TableNaming)
				{
					// Going back from the table steps releases an unfixed target, so a different
					// one can be chosen on the next pass.
					CloseTarget();
					currentStep = WizardStep.TargetChoice;
					pagePanel.Controls.Clear();
					pagePanel.Controls.Add(targetPanel);
				}
				else if (currentStep == WizardStep.ScriptPreview)
				{
					currentStep = WizardStep.OutputPath;
					pagePanel.Controls.Clear();
					pagePanel.Controls.Add(outputFilePage);
				}
			}
			UpdateButtons();
		}
		
        /// <summary>
        /// Saves the ignore flags, proposes a template path and captures the mappings. The folder
        /// is the last template folder or, if that is empty, the documents folder. The file name is
        /// the table's name from QuoteQualifiedName plus the template extension.
        /// </summary>
        private void LeaveColumnMapping()
		{
			string folder = WinSqlPref.GetInstance().LastWetFilePath;
            if (string.IsNullOrEmpty(folder))
            {
                folder = FileHelper.GetDocumentsFolder();
            }

			columnMappingPanel.SaveIgnoreFlags();

            string path = Path.Combine(folder, targetTable.QuoteQualifiedName(LazyStringTable.GetBlank()) + LazyStringTable.GetTemplateExtension());
			outputFilePage.SetFilePath(path);

            columnMappings = columnMappingPanel.GetColumnMappings();
            currentStep = WizardStep.OutputPath;
			pagePanel.Controls.Clear();
			pagePanel.Controls.Add(outputFilePage);
		}

		/// <summary>
		/// Checks the target choice and prepares either the table naming step or the table
		/// selection step. A new table needs a name. For other-database targets the old target is
		/// closed and, unless targetFixed, a new one comes from the connection dialog or from the
		/// template's target credentials. The source query is then turned into a table script,
		/// which also fills sourceColumns; a failure stops here.
		/// </summary>
		private void LeaveTargetChoice(ExportTargetPanel.ExportTargetKind kind)
		{
            if ((kind == ExportTargetPanel.ExportTargetKind.NewTableOtherDatabase || kind == ExportTargetPanel.ExportTargetKind.NewTableCurrentDatabase) && string.IsNullOrEmpty(targetPanel.GetTargetTableName(false)))
            {
                Logger.ShowMessage(this, WinSQL.Properties.Strings.YouMustSpecifyANewTableNameWhenExportingToANewTabl);
                return;
            }

            if (targetPanel.userChangedTarget)
            {
                settingsChanged = true;
            }

            columnSelectionPage.SetSource(sourceDatabase, exportOptions);

			if (kind == ExportTargetPanel.ExportTargetKind.NewTableOtherDatabase || kind == ExportTargetPanel.ExportTargetKind.ExistingTableOtherDatabase)
			{
				CloseTarget();

				if (!targetFixed)
				{
					if (loadedSettings == null)
					{
                        // The dialog receives this form as its data source. CloseTarget has just
                        // cleared targetDatabase, so it is still null here when no connection was
                        // made, and the step is abandoned.
                        ConnectionDialog dialog = new ConnectionDialog(this);
                        dialog.ShowDialog(this);
                        dialog.Dispose();

                        Logger.SetWaitCursor(false);

                        if (targetDatabase == null)
                        {
                            return;
						}
					}
					else
					{
                        if (targetPanel.GetTargetKind() == ExportTargetPanel.ExportTargetKind.NewTableOtherDatabase || targetPanel.GetTargetKind() == ExportTargetPanel.ExportTargetKind.ExistingTableOtherDatabase)
                        {
							targetParams = new ConnParamHolder();
							targetParams.Dsn = loadedSettings.TargetDsn;
							targetParams.Pwd = loadedSettings.TargetPassword;
							targetParams.Uid = loadedSettings.TargetUser;
							
							if (!Connect(targetParams))
							{
								return;
							}
                        }

					}

				}

				// With targetFixed set, the connection passed to ShowWizard is used here.
				columnSelectionPage.SetTarget(targetDatabase, targetParams.Plugin);
			}

            sourceColumns = new List<DBColumn>();

			string script;

            // On failure, script holds the text shown as the error.
            if (sourceDatabase.TryBuildCreateTable(targetPanel.GetTargetTableName(true), sourceQuery, out script, sourceColumns))
            {
                tableNameView.SetScript(script);
            }
            else
            {
                Logger.ShowMessage(this, LazyStringTable.GetSourceScriptErrorPrefix() + script);
                return;
            }

			if (kind == ExportTargetPanel.ExportTargetKind.NewTableCurrentDatabase || kind == ExportTargetPanel.ExportTargetKind.ExistingTableCurrentDatabase)
			{
				// The source connection serves as the target here. CloseTarget later skips
				// disconnecting it because it is the same object.
				targetDatabase = sourceDatabase;
				targetParams = sourceParams;
			}

			if (kind == ExportTargetPanel.ExportTargetKind.NewTableOtherDatabase || kind == ExportTargetPanel.ExportTargetKind.NewTableCurrentDatabase)
			{
				currentStep = WizardStep.TableNaming;
                // A limit of zero or less is not checked. Example: with a limit of 30, a
                // 35-character name produces a warning and is cut to 30 characters.
                if (targetDatabase.GetConnectionInfo().MaxTableNameLength > 0 && targetDatabase.GetConnectionInfo().MaxTableNameLength < targetPanel.GetTargetTableName(false).Length)
                {
                    Logger.ShowMessage(this, LazyStringTable.GetTableNameTooLongPrefix() + targetDatabase.GetConnectionInfo().MaxTableNameLength + LazyStringTable.GetTableNameTooLongSuffix(), LazyStringTable.GetWarningTitle());
                    targetPanel.TruncateName(targetDatabase.GetConnectionInfo().MaxTableNameLength);
                }

				// only automatically set the schema for new tables, not existing tables
				if (targetDatabase.GetConnectionInfo().SchemaIsSupported && targetPanel.GetTargetTableName(false).IndexOf('.') == -1)
				{
					targetPanel.SetTargetName(targetDatabase.GetConnectionInfo().ConnectedUserName + LazyStringTable.GetSchemaSeparator() + targetPanel.GetTargetTableName(false));
				}

                // set the table name to lower or upper case if the target dbms needs it
				if (targetDatabase.GetConnectionInfo().ManuallyTypedTableNamesMustLowerCase())
				{
					targetPanel.ChangeNameCase(true);
				}
				else if (targetDatabase.GetConnectionInfo().ManuallyTypedTableNamesMustUpperCase())
				{
					targetPanel.ChangeNameCase(false);
				}

				// The script is rebuilt by the target database for the final name from
				// sourceColumns. A failure is reported, but the naming page still opens.
				if (targetDatabase.TryBuildCreateTable(targetPanel.GetTargetTableName(true), null, out script, sourceColumns))
				{
					tableNameView.SetScript(script);
				}
				else
				{
                    Logger.ShowMessage(this, LazyStringTable.GetTargetScriptErrorPrefix() + script);
				}

                pagePanel.Controls.Clear();
                pagePanel.Controls.Add(tableNameView);
			}
			else
			{
				// Existing tables go straight to selection, with the template's choice applied
				// when one was loaded.
				currentStep = WizardStep.ColumnSelection;
				LoadTableList();

				if (loadedSettings != null)
				{
					columnSelectionPage.LoadSettings(loadedSettings);
				}

				pagePanel.Controls.Clear();
				pagePanel.Controls.Add(columnSelectionPage);
			}
		}

		/// <summary>
		/// For a template-based export the path must name an existing file that loads and connects;
		/// otherwise the wizard stays on Start. A new export moves on directly.
		/// </summary>
		private void LeaveStart()
		{
			if (!templateChoicePage.IsNewExport())
			{
				settingsFileName = templateChoicePage.GetTemplateFileName();

                if (settingsFileName == null || !File.Exists(settingsFileName))
				{
                    Logger.ShowWarning(WinSQL.Properties.Strings.PleaseProvideTheFileNameForAnExistingTemplate);
					return;
				}

				if (!LoadTemplate())
				{
					return;
				}
			}

			currentStep = WizardStep.TargetChoice;
			pagePanel.Controls.Clear();
			pagePanel.Controls.Add(targetPanel);
		}

		/// <summary>
		/// A template path is required unless the output target is None. The preview text comes
		/// from BuildSummary, which also sets generatedScript for CreateSettings.
		/// </summary>
		private void GoToScriptPreview()
		{
			if (outputFilePage.GetTarget() != OutputFilePage.OutputTarget.None)
			{
				if (string.IsNullOrEmpty(outputFilePage.GetFilePath()))
				{
                    Logger.ShowMessage(this, WinSQL.Properties.Strings.PleaseSpecifyAFilePathForTheTemplate);
					return;
				}
			}

			currentStep = WizardStep.ScriptPreview;
            scriptPage.SetText(BuildSummary());
            scriptPage.AppendText(LazyStringTable.GetBlank());
			pagePanel.Controls.Clear();
			pagePanel.Controls.Add(scriptPage);
		}

		/// <summary>
		/// From ColumnSelection the picked table becomes the target. From TableNaming the table is
		/// created first, which always counts as a settings change. The table is then resolved
		/// against the target before its Columns feed the mapping grid, and template mappings are
		/// applied when present.
		/// </summary>
		private void LeaveTableSelection()
		{
			if (currentStep == WizardStep.ColumnSelection)
			{
				targetTable = columnSelectionPage.GetSelectedTable();

				if (targetTable == null)
				{
                    Logger.ShowWarning(WinSQL.Properties.Strings.NoTableSelectedPleaseSelectATargetTable);
					return;
				}

				if (columnSelectionPage.userChangedTable)
				{
					settingsChanged = true;
				}
			}
			else
			{
				string error;
                targetTable = CreateTargetTable(out error);
                if (targetTable == null)
				{
					Logger.ShowWarning(LazyStringTable.GetCreateTableErrorPrefix() + error);
					return;
				}

				settingsChanged = true;
			}

			currentStep = WizardStep.ColumnMapping;

			if (targetDatabase != null)
			{
				targetDatabase.ResolveTable(targetTable, targetParams.Plugin);
			}

			pagePanel.Controls.Clear();

            columnMappingPanel.SetColumnLists(sourceColumns, targetTable.Columns);

			if (loadedSettings != null)
			{
				columnMappingPanel.LoadMappings(loadedSettings);
			}

		    pagePanel.Controls.Add(columnMappingPanel);
            columnMappingPanel.RefreshGrid();
		}

		/// <summary>
		/// Requires a file name. Without a template, the template path defaults to the data file's
		/// path with its extension replaced, so data.txt becomes data with the settings extension.
		/// With a template, the loaded template's path is proposed.
		/// </summary>
		private void LeaveFileTarget()
		{
			if (fileTargetPage.GetFileName() == null)
			{
                Logger.ShowMessage(this, WinSQL.Properties.Strings.TargetTextFileNameOrPathCannotBeLeftBlank);
				return;
			}

			if (loadedSettings == null)
			{
                string path = Path.ChangeExtension(fileTargetPage.GetFileName(), LazyStringTable.GetSettingsExtension());

				outputFilePage.SetFilePath(path);
			}
			else
			{
				outputFilePage.SetFilePath(templateChoicePage.GetTemplateFileName());
			}

			if (fileTargetPage.userChangedSettings)
			{
				settingsChanged = true;
			}

			currentStep = WizardStep.OutputPath;
			pagePanel.Controls.Clear();
			pagePanel.Controls.Add(outputFilePage);
		}


		/// <summary>
		/// Builds the preview text. For table targets it collects each mapped column with its
		/// new-column flag in mapping order, and asks the target for the column list script using
		/// the target's identifier quote character. That script is kept in generatedScript.
		/// </summary>
		private string BuildSummary()
		{
			StringBuilder summary = new StringBuilder();

            summary.Append(LazyStringTable.GetSummaryHeader()).Append(Logger.NewLine);
            summary.Append(LazyStringTable.GetTargetLabel() + targetPanel.GetTargetName()).Append(Logger.NewLine);

			if (targetPanel.GetTargetKind() == ExportTargetPanel.ExportTargetKind.LocalTextFile)
			{
				summary.Append(LazyStringTable.GetTargetFileLabel() + fileTargetPage.GetFileName()).Append(Logger.NewLine);
			}
			else
			{
			    summary.Append(LazyStringTable.GetTargetTableLabel() + targetTable.QuoteQualifiedName(LazyStringTable.GetBlank())).Append(Logger.NewLine);
				
				List<DBColumn> columns = new List<DBColumn>();
				List<bool> newColumnFlags = new List<bool>();
	
				foreach (ColumnMapping mapping in columnMappings)
				{
					columns.Add(mapping.Column);
					newColumnFlags.Add(mapping.IsNewColumn);
				}

                string quoteChar = targetDatabase.GetConnectionInfo().IdentifierQuoteChar;

				generatedScript = targetDatabase.BuildColumnList(targetTable, columns, newColumnFlags, quoteChar);

                summary.Append(LazyStringTable.GetScriptLabel()).Append(Logger.NewLine).Append(Logger.NewLine);
                summary.Append(generatedScript).Append(Logger.NewLine);
			}

			return summary.ToString();
		}
		
		/// <summary>
		/// Worker thread body. The exporter gets the settings file name and this form as its
		/// listener.
		/// </summary>
		private void RunExport()
		{
            TableExporter exporter = new TableExporter();
			exporter.Export(settingsFileName, this);
		}

		/// <summary>
		/// Copies the source connection and query into new settings, adds the target-specific part,
		/// and saves everything to fileName.
		/// </summary>
		private ExportSettings CreateSettings(string fileName)
		{
			ExportSettings settings = new ExportSettings();
			settings.SourceDsn = sourceParams.Dsn;
			settings.SourcePassword = sourceParams.Pwd;
			settings.SourceUser = sourceParams.Uid;
			settings.Query = sourceQuery;

            if (targetPanel.GetTargetKind() == ExportTargetPanel.ExportTargetKind.LocalTextFile)
            {
                settings.Mode = ExportSettings.ExportMode.Simple;
                settings.FileName = fileTargetPage.GetFileName();
                settings.DelimiterName = fileTargetPage.GetDelimiterName();
                settings.IncludeHeader = fileTargetPage.GetIncludeHeader();
                settings.TrimValues = fileTargetPage.GetTrimValues();
                settings.IncludeColumnNames = fileTargetPage.GetIncludeColumnNames();
                settings.TextQualifier = fileTargetPage.GetTextQualifier();
                settings.QuoteValues = fileTargetPage.GetQuoteValues();
            }
            else
            {
                settings.Mode = ExportSettings.ExportMode.Full;
                // Each mapping becomes a column entry. IncludeFlag is 1 for existing columns and 0
                // for new ones, and RowLimit receives the count of existing ones. Example: five
                // mappings of which two are new give three entries flagged 1, two flagged 0, and
                // RowLimit 3.
                int count = 0;
                List<ExportSettings.ColumnSpec> columns = settings.GetColumns();
                foreach (ColumnMapping mapping in columnMappings)
                {
                    if (!mapping.IsNewColumn)
                    {
                        count++;
                    }

                    ExportSettings.ColumnSpec spec = new ExportSettings.ColumnSpec();
                    spec.ColumnName = mapping.Column.ColumnName;
                    spec.IncludeFlag = mapping.IsNewColumn ? 0 : 1;
                    columns.Add(spec);
                }

                settings.RowLimit = count;
                settings.TargetDsn = targetParams.Dsn;
                settings.TargetPassword = targetParams.Pwd;
                // TargetTable holds the column list script from BuildSummary; Footnote and Title
                // carry the table's owner and name.
                settings.TargetTable = generatedScript;
                settings.TargetUser = targetParams.Uid;
                settings.Footnote = targetTable.OwnerName;
                settings.Title = targetTable.TableName;
            }

			settings.SaveSettings(fileName);
			return settings;
		}
	
		#region InitControls
		/// <summary>
		/// Applies localized texts to the status strip, the buttons and the caption. ShowWizard
		/// later sets the caption again.
		/// </summary>
		private void InitControls()
		{
            statusStrip.Text = WinSQL.Properties.Strings.Statusstrip;
            backButton.Text = WinSQL.Properties.Strings.Back;
            nextButton.Text = WinSQL.Properties.Strings.Next;
            finishButton.Text = WinSQL.Properties.Strings.Finish;
            closeButton.Text = WinSQL.Properties.Strings.Close;
            Text = WinSQL.Properties.Strings.Exportwizardform;

		}
		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here before the base form cleans up.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.statusStrip = new StatusStrip();
			this.progressBar = new ToolStripProgressBar();
			this.statusLabel = new ToolStripStatusLabel();
			this.pagePanel = new BorderedPanel();
			this.buttonPanel = new BorderedPanel();
			this.backButton = new TransparentImageButton();
			this.nextButton = new TransparentImageButton();
			this.finishButton = new TransparentImageButton();
			this.closeButton = new TransparentImageButton();
			this.statusStrip.SuspendLayout();
			this.buttonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.progressBar,
			this.statusLabel});
			this.statusStrip.Location = new System.Drawing.Point(0, 340);
			this.statusStrip.Name = Resources2.LazyStringTable.GetStatusStripName();
			this.statusStrip.Size = new System.Drawing.Size(477, 22);
			this.statusStrip.TabIndex = 0;
			this.statusStrip.Text = Resources2.LazyStringTable.GetStatusStripName();
			// 
			// progressBar
			// 
			this.progressBar.Name = Resources2.LazyStringTable.GetProgressBarName();
			this.progressBar.Size = new System.Drawing.Size(100, 16);
			// 
			// statusLabel
			// 
			this.statusLabel.Name = Resources2.LazyStringTable.GetStatusLabelName();
			this.statusLabel.Size = new System.Drawing.Size(0, 17);
			// 
			// pagePanel
			// 
			this.pagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pagePanel.Location = new System.Drawing.Point(0, 0);
			this.pagePanel.Name = Resources2.LazyStringTable.GetPagePanelName();
			this.pagePanel.Size = new System.Drawing.Size(477, 291);
			this.pagePanel.TabIndex = 6;
			// 
			// buttonPanel
			// 
			this.buttonPanel.Controls.Add(this.backButton);
			this.buttonPanel.Controls.Add(this.nextButton);
			this.buttonPanel.Controls.Add(this.finishButton);
			this.buttonPanel.Controls.Add(this.closeButton);
			this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonPanel.Location = new System.Drawing.Point(0, 291);
			this.buttonPanel.Name = Resources2.LazyStringTable.GetButtonPanelName();
			this.buttonPanel.Size = new System.Drawing.Size(477, 49);
			this.buttonPanel.TabIndex = 1;
			// 
			// backButton
			// 
			this.backButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.backButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.backButton.Location = new System.Drawing.Point(168, 10);
			this.backButton.Name = Resources2.LazyStringTable.GetBackButtonName();
			this.backButton.Size = new System.Drawing.Size(95, 28);
			this.backButton.TabIndex = 9;
			this.backButton.Text = Resources2.LazyStringTable.GetBackButtonText();
			this.backButton.TransparentColor = System.Drawing.Color.White;
			this.backButton.UseVisualStyleBackColor = true;
			this.backButton.Click += new System.EventHandler(this.OnBackClick);
			// 
			// nextButton
			// 
			this.nextButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.nextButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.nextButton.Location = new System.Drawing.Point(269, 10);
			this.nextButton.Name = Resources2.LazyStringTable.GetNextButtonName();
			this.nextButton.Size = new System.Drawing.Size(95, 28);
			this.nextButton.TabIndex = 8;
			this.nextButton.Text = Resources2.LazyStringTable.GetNextButtonText();
			this.nextButton.TransparentColor = System.Drawing.Color.White;
			this.nextButton.UseVisualStyleBackColor = true;
			this.nextButton.Click += new System.EventHandler(this.OnNextClick);
			// 
			// finishButton
			// 
			this.finishButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.finishButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.finishButton.Location = new System.Drawing.Point(370, 10);
			this.finishButton.Name = Resources2.LazyStringTable.GetFinishButtonName();
			this.finishButton.Size = new System.Drawing.Size(95, 28);
			this.finishButton.TabIndex = 7;
			this.finishButton.Text = Resources2.LazyStringTable.GetFinishButtonText();
			this.finishButton.TransparentColor = System.Drawing.Color.White;
			this.finishButton.UseVisualStyleBackColor = true;
			this.finishButton.Click += new System.EventHandler(this.OnFinishClick);
			// 
			// closeButton
			// 
			this.closeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.closeButton.Location = new System.Drawing.Point(12, 10);
			this.closeButton.Name = Resources2.LazyStringTable.GetCancelButtonName();
			this.closeButton.Size = new System.Drawing.Size(95, 28);
			this.closeButton.TabIndex = 6;
			this.closeButton.Text = Resources2.LazyStringTable.GetCancelButtonText();
			this.closeButton.TransparentColor = System.Drawing.Color.White;
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new System.EventHandler(this.OnCloseClick);
			// 
			// ExportWizardForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(477, 362);
			this.Controls.Add(this.pagePanel);
			this.Controls.Add(this.buttonPanel);
			this.Controls.Add(this.statusStrip);
			this.Name = Resources2.LazyStringTable.GetWizardFormName();
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = Resources2.LazyStringTable.GetWizardFormName();
			this.ResizeEnd += new System.EventHandler(this.OnResizeEnd);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.buttonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		
        /// <summary>
        /// Wizard pages. The numeric values do not follow the order of visits, and Navigate and
        /// UpdateButtons only compare steps for equality.
        /// </summary>
        private enum WizardStep
        {
            Start = 0,
            TargetChoice = 1,
            FileTarget = 2,
            OutputPath = 3,
            ScriptPreview = 4,
            TableNaming = 5,
            ColumnSelection = 6,
            ColumnMapping = 7,
        }
    }
}
