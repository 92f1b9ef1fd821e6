/*
 * Runs a multi-step wizard that imports a delimited or fixed-width text file into a database
 * table, optionally creating the table and saving the chosen settings as a template. Navigate
 * moves currentStep through the WizardStep values and swaps page controls into outerPanel and
 * verticalLine, while sampleLines, read from the start of the file, feeds separator detection and
 * the previews. OnFinishClick copies the page settings into a TextImportRunner. It then either
 * only saves a template or starts RunImport on a worker thread. A UI timer polls the runner's
 * progress until it reports finished.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using App.Connections;
using App.Core;
using App.DataBagWizard;
using App.Editing2;
using App.History;
using Controls;
using Data.Generation;
using QueryEditor;
using Resources2;
using WinSQL.Properties;
namespace Dialogs {
    public class ImportWizardForm : BaseForm {
        /// <summary>
        /// Upper bound on the file lines kept in sampleLines after skipped lines are dropped, and
        /// on the lines DetectSeparator examines.
        /// </summary>
        private const int SampleLineCount = 25;
        private readonly Database3 database;
        private readonly ExportOptions exportOptions;
        private readonly string backendName;
        private readonly IConnectionAware connection;
        /// <summary>
        /// Path of the data file; set from the constructor argument, from the SelectFile step, or
        /// from LoadTemplate, and read by ReadSampleLines.
        /// </summary>
        private string importFilePath;
        /// <summary>
        /// Lines read from the start of the data file by ReadSampleLines; every preview, the
        /// separator detection and the longest-line scan work on this list rather than on the whole
        /// file.
        /// </summary>
        private List<string> sampleLines;
        /// <summary>
        /// Created only in OnFinishClick and shared by the worker thread (RunImport), the timer
        /// (OnTimerTick) and the Abort path of OnCancelClick; null before Finish is pressed.
        /// </summary>
        private TextImportRunner importRunner;
        private Panel bottomPanel;
        private TransparentImageButton cancelButton;
        private TransparentImageButton backButton;
        private TransparentImageButton nextButton;
        private TransparentImageButton finishButton;
        private Panel verticalLine;
        private Panel outerPanel;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.Timer importTasksTimer;
        private ToolStripProgressBar progressBar;
        private readonly string abortText = Strings.Abort;
        private readonly string cancelText = Strings.Cancel;
        private readonly string closeText = Strings.Close;
        private readonly TextSamplePanel ddlPage = new TextSamplePanel();
        private readonly DelimiterOptionsPage delimiterPage = new DelimiterOptionsPage();
        private readonly FormatOptionsPanel formatPanel = new FormatOptionsPanel();
        private readonly SampleGridPage sampleGridPage = new SampleGridPage();
        private readonly TemplateSourcePage templateSourcePage = new TemplateSourcePage();
        private readonly WelcomePage welcomePage = new WelcomePage();
        private readonly TemplateFilePanel templateFilePanel = new TemplateFilePanel();
        private readonly SamplePreviewPage previewPage = new SamplePreviewPage();
        private readonly TableNamePanel tableNamePanel = new TableNamePanel();
        /// <summary>
        /// Drives Navigate; the field initializer matches the first page the constructor shows.
        /// </summary>
        private WizardStep currentStep = WizardStep.SelectFile;
        private IContainer components = null;

        public ImportWizardForm(IConnectionAware dslib, List<TableInfo> tableDefs, Database3 bkInfo, ExportOptions exportLib, string importTemplate,
                string focusListName) {

            database = bkInfo;
            backendName = bkInfo.GetConnectionInfo().BackendRdbmsName;
            connection = dslib;
            exportOptions = exportLib;
            // Must run before anything below, since every following call touches controls that
            // InitializeComponent creates.
            InitializeComponent();       // component initialization
            ApplyTranslations();       // language translation

            UpdateButtonImages(); // Update the buttons bitmap

            ShowSelectFilePage();
            SetFinishEnabled(false);

            // Set before the change handler is attached, so this initial value does not trigger
            // OnFormatChanged.
            formatPanel.SetHasHeaderRow(true);
            formatPanel.AddChanged(new EventHandler(OnFormatChanged));
            tableNamePanel.SetTables(tableDefs);
            if (focusListName != null)
                tableNamePanel.SelectTable(focusListName);
            // Both casing rules are checked in turn; if both report true, the lower-case setting
            // is applied last and wins.
            if (database.GetConnectionInfo().ManuallyTypedTableNamesMustUpperCase())
                tableNamePanel.SetCharacterCasing(CharacterCasing.Upper);
            if (database.GetConnectionInfo().ManuallyTypedTableNamesMustLowerCase())
                tableNamePanel.SetCharacterCasing(CharacterCasing.Lower);

            sampleGridPage.AddCompleted(new EventHandler(OnSampleCompleted));

            if (!string.IsNullOrEmpty(importTemplate)) {
                // A file whose extension matches the template extension (compared
                // case-insensitively) is treated as a saved template; any other file is taken as
                // the data file itself and also becomes importFilePath.
                if (Path.GetExtension(importTemplate).Equals(LazyStringTable.TemplateExtension(), StringComparison.OrdinalIgnoreCase))
                    templateSourcePage.SetPath(importTemplate, true);
                else {
                    importFilePath = importTemplate;
                    templateSourcePage.SetPath(importFilePath, false);
                }
            }


            statusLabel.Text = LazyStringTable.EmptyText();
            cancelButton.Text = cancelText;
            // Registering the button as the form's CancelButton makes Esc click it, so Esc goes
            // through OnCancelClick and its Cancel/Close/Abort text checks.
            CancelButton = cancelButton;

            Shown += new EventHandler(OnShown);
        }

        private void OnShown(object sender, EventArgs e) {
            // Restores the title after the form is shown, reusing the same string
            // ApplyTranslations set.
            Text = Strings.TextImportWizard;
        }

        private void UpdateButtonImages() {
            cancelButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CancelIcon);            // Cancel
            nextButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.NextStep);            // Next>
            backButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.PreviousStep);            // <Back
            finishButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.FinishIcon);            // Finish
        }

        /// <summary>
        /// Runs the DDL text held by ddlPage as one statement, then looks the new table up through
        /// the connection, adds it to the table list and selects it. Returning false keeps Navigate
        /// on the ReviewSql step, because it advances only on true.
        /// </summary>
        private bool CreateTable() {
            string ddlstr = ddlPage.GetText();
            StringBuilder sb = new StringBuilder();

            // The builder collects the error text from the failed statement, which is appended to
            // the message shown to the user.
            if (!database.ExecuteSingleStatement(ddlstr, sb)) {
                Logger.ShowError(LazyStringTable.CreateTableFailedPrefix() + sb);
                return false;
            }

            string tableName = tableNamePanel.GetTableName();
            // A successful CREATE is not enough: the table must also be found by name, otherwise
            // the wizard reports the mismatch and stays on the page.
            TableInfo tableDef = connection.ImportTableByName(tableName, out int index);
            if (tableDef != null) {
                tableNamePanel.AddTable(tableDef);
                tableNamePanel.SelectTable(tableDef.QuoteQualifiedName(LazyStringTable.EmptyText()));
            } else {
                Logger.ShowError(Strings.AlthoughTheCreateTableStatementRanSuccessfullyTheN);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shows the fixed-width column page. When includeStatement is true (forward navigation),
        /// it passes the longest sample line's length to the grid page; for lines of length 10, 42
        /// and 17 the value passed is 42.
        /// </summary>
        private void ShowColumnOptionsPage(bool includeStatement) {
            outerPanel.Controls.Clear();
            outerPanel.Controls.Add(sampleGridPage);

            if (includeStatement) {
                int length = 0;
                foreach (string fileLine in sampleLines) {
                    // Determine longest length to create data statement
                    if (fileLine.Length > length)
                        length = fileLine.Length;
                }
                sampleGridPage.SelectRow(length);
            }
            currentStep = WizardStep.ColumnOptions;
        }

        /// <summary>
        /// The flag enables Finish and disables Next, or the reverse, so exactly one of the two is
        /// clickable afterwards.
        /// </summary>
        private void SetFinishEnabled(bool backButton) {
            finishButton.Enabled = backButton;
            nextButton.Enabled = !backButton;
        }

        private void ShowReviewSqlPage() {
            outerPanel.Controls.Clear();
            outerPanel.Controls.Add(ddlPage);

            currentStep = WizardStep.ReviewSql;

            // Delimited imports pass null; only fixed-width imports hand the grid's selected
            // record to the DDL builder.
            IResultSet sampleData = delimiterPage.IsDelimited() ? null : sampleGridPage.GetSelectedRecord();
            string ddlstr = previewPage.FormatValue(tableNamePanel.GetTableName(), backendName, sampleData);
            ddlPage.SetText(ddlstr);
        }

        /// <summary>
        /// Shows the delimited-format page; firstPageCreated is true only on forward navigation,
        /// which re-parses the sample with the current separator, while going back keeps the
        /// existing preview.
        /// </summary>
        private void ShowFormatOptionsPage(bool firstPageCreated) {
            outerPanel.Controls.Clear();
            outerPanel.Controls.Add(formatPanel);

            currentStep = WizardStep.FormatOptions;

            if (firstPageCreated) {
                // Try to determine field type and set default values
                LoadPreview(sampleLines, formatPanel.GetSeparatorType());
            }
        }

        /// <summary>
        /// Shows the delimited/fixed-width choice page and replaces the template-source control in
        /// the lower panel with the preview. Only forward navigation (ddlPageCreated true) re-reads
        /// the sample and reloads the raw one-column preview.
        /// </summary>
        private void ShowChooseOptionsPage(bool ddlPageCreated) {
            outerPanel.Controls.Clear();
            outerPanel.Controls.Add(delimiterPage);
            verticalLine.Controls.Clear();
            verticalLine.Controls.Add(previewPage);

            if (ddlPageCreated) {
                // A loaded template has already set the separator, quote and skip count, so only
                // the lines are read; otherwise DetectFormat reads them and also guesses the
                // format.
                if (templateSourcePage.IsExistingTemplate())
                    ReadSampleLines(SampleLineCount);
                else
                    DetectFormat();
                LoadRawPreview(sampleLines);
            }
            currentStep = WizardStep.ChooseOptions;
        }

        // The Destination page of the wizard
        private void ShowTableNamePage() {
            outerPanel.Controls.Clear();
            outerPanel.Controls.Add(tableNamePanel);

            currentStep = WizardStep.TableName;

            SetFinishEnabled(false);
        }

        // The Filename page of the wizard
        private void ShowSaveTemplatePage() {
            outerPanel.Controls.Clear();
            outerPanel.Controls.Add(templateFilePanel);

            currentStep = WizardStep.SaveTemplate;

            SetFinishEnabled(true);
        }

        /// <summary>
        /// Reads a saved template through a runner created with no database. It copies its values
        /// back into the pages, using the same field pairings OnFinishClick uses to write them, so
        /// a saved template restores the same choices. It returns false, after showing an error,
        /// when the path is empty, the file is missing or parsing fails.
        /// </summary>
        private bool LoadTemplate() {
            string schemaFileName = templateSourcePage.GetTemplatePath();

            // Must have a file name to load schema from
            if (string.IsNullOrEmpty(schemaFileName) || !File.Exists(schemaFileName)) {
                Logger.ShowError(Strings.NeitherATextFileOrAnImportTemplateIsSpecifiedCanno);
                return false;
            }

            // The schema file name is ok, so try to parse the file
            TextImportRunner loader = new TextImportRunner(null);
            if (!loader.LoadSettings(schemaFileName)) {
                Logger.ShowError(Strings.UnableToReadFromTemplateFile);
                return false;
            }

            delimiterPage.SetDelimited(loader.FirstRowIsHeader);
            formatPanel.SetSeparatorType(ParseSeparator(loader.FieldSeparator));
            formatPanel.SetQuoteCharacter(loader.Description);
            delimiterPage.SetSkipLines(loader.SkipFooterRows);
            // The template's stored data path replaces the one from the SelectFile page and is
            // later read by ReadSampleLines.
            importFilePath = loader.ImportName;
            tableNamePanel.SelectTable(loader.TableName);
            return true;
        }

        // Return the record separator for the given value
        private SeparatorType ParseSeparator(string dataRecordSeparator) {
            // Maps a stored separator string to the enum. Space and tab also match their names
            // case-insensitively, and an empty or unrecognized value yields None.
            if (string.IsNullOrEmpty(dataRecordSeparator))
                return SeparatorType.None;
            else if (dataRecordSeparator.Equals(LazyStringTable.CommaText()))
                return SeparatorType.Comma;
            else if (dataRecordSeparator.Equals(LazyStringTable.PipeText()))
                return SeparatorType.Pipe;
            else if (dataRecordSeparator.Equals(LazyStringTable.SemicolonText()))
                return SeparatorType.Semicolon;
            else if (dataRecordSeparator.Equals(LazyStringTable.SpaceText()) || dataRecordSeparator.Equals(LazyStringTable.SpaceName(), StringComparison.OrdinalIgnoreCase))
                return SeparatorType.Space;
            else if (dataRecordSeparator.Equals(LazyStringTable.TabText()) || dataRecordSeparator.Equals(LazyStringTable.TabName(), StringComparison.OrdinalIgnoreCase))
                return SeparatorType.Tab;
            else
                return SeparatorType.None;
        }


        /// <summary>
        /// Guesses the field separator from the sample lines and, as a side effect, sets the quote
        /// character on the format page. Both quote kinds toggle a single in-quote flag, so
        /// separators between any pair of quotes are not counted.
        /// </summary>
        private SeparatorType DetectSeparator() {
            // Only the first SampleLineCount lines are examined; with an empty sample min is 0, no
            // count can exceed 0, and the result is Other.
            int min = Math.Min(sampleLines.Count, SampleLineCount);
            int[] comma = new int[min];
            int[] tab = new int[min];
            int[] pipe = new int[min];
            int[] semicolon = new int[min];
            int[] doubleQuotes = new int[min];

            int sQuotes = 0;
            int dQuotes = 0;
            for (int i = 0; i < min; i++) {
                comma[i] = 0;
                tab[i] = 0;
                pipe[i] = 0;
                semicolon[i] = 0;
                doubleQuotes[i] = 0;
            }

            for (int i = 0; i < min; i++) {
                string dataLine = sampleLines[i];

                // The flag resets per line, so an unbalanced quote affects only the rest of its
                // own line.
                bool insideQuote = false;
                for (int l = 0; l < dataLine.Length; l++) {
                    char c = dataLine[l];

                    if (c == '"' || c == '\'') {
                        insideQuote = !insideQuote;
                        doubleQuotes[i]++;
                        if (c == '"')
                            dQuotes++;
                        if (c == '\'')
                            sQuotes++;
                    }

                    if (!insideQuote) {
                        if (c == ',')
                            comma[i]++;
                        if (c == '\t')
                            tab[i]++;
                        if (c == '|')
                            pipe[i]++;
                        if (c == ';')
                            semicolon[i]++;
                    }
                }
            }

            int c1 = 0;
            int c4 = 0;
            int c2 = 0;
            int c3 = 0;

            // Counts lines containing each separator at least once, not total occurrences. A
            // separator wins when more than half the lines contain it: with 25 lines min/2 is 12,
            // so 13 lines are needed; with 10 lines, 6. Ties between separators are settled by
            // checking in the order comma, pipe, tab, semicolon.
            for (int i = 0; i < min; i++) {
                if (comma[i] > 0)
                    c1++;
                if (tab[i] > 0)
                    c4++;
                if (pipe[i] > 0)
                    c2++;
                if (semicolon[i] > 0)
                    c3++;
            }

            // The more frequent quote kind across the sample becomes the quote character; equal
            // counts, including none at all, leave it empty.
            if ((sQuotes > dQuotes) && (sQuotes > 0))
                formatPanel.SetQuoteCharacter(LazyStringTable.SingleQuoteText());
            else if ((dQuotes > sQuotes) && (dQuotes > 0))
                formatPanel.SetQuoteCharacter(LazyStringTable.DoubleQuoteText());
            else
                formatPanel.SetQuoteCharacter(LazyStringTable.EmptyText());

            // Set the separator for the majority of lines in the sampled text
            if (c1 > (min / 2))
                return SeparatorType.Comma;
            else if (c2 > (min / 2))
                return SeparatorType.Pipe;
            else if (c4 > (min / 2))
                return SeparatorType.Tab;
            else if (c3 > (min / 2))
                return SeparatorType.Semicolon;
            else
                return SeparatorType.Other;
        }

        // User clicked "Close" or "Cancel"
        private void OnCancelClick(object sender, EventArgs e) {
            // If button text equals "Close" then close dialog
            if (cancelButton.Text.Equals(cancelText) || cancelButton.Text.Equals(closeText))
                Hide();

                // Else the button text must be "Abort" so abort dialog
            else if (cancelButton.Text.Equals(abortText)) {
                // Only sets the runner's cancel flag; the worker thread is neither interrupted nor
                // waited for here.
                if (importRunner != null)
                    importRunner.IsCancelled = true;
            }
        }

        // User clicked "Finish" or "Save Template" from "Destination" page
        private void OnFinishClick(object sender, EventArgs e) {
            // Runs before anything else, so nothing is built or started until the template file
            // panel reports valid input.
            if (!templateFilePanel.IsValid()) {
                Logger.ShowMessage(this, Strings.PleaseSpecifyATemplateFileName);
                return;
            }

            IResultSet sampleData = delimiterPage.IsDelimited() ? null : sampleGridPage.GetSelectedRecord();

            // For fixed-width imports, joins column 1 of every selected grid row with commas; for
            // rows holding "a", "b" the result is "a,b". It stays empty for delimited imports.
            string tableNamesList = LazyStringTable.EmptyText();
            if (sampleData != null) {
                for (int ii = 0; ii < sampleData.RowCount(); ii++) {
                    if (ii > 0) {
                        tableNamesList += LazyStringTable.CommaText();
                    }
                    tableNamesList += sampleData.GetCell(1, ii, false);
                }
            }

            // Copy wizard state considering this object is destroyed at the end of the wizard
            importRunner = new TextImportRunner(database) {
                FirstRowIsHeader = delimiterPage.IsDelimited(),
                FieldSeparator = formatPanel.GetSeparator(),
                DataSourceName = connection.GetConnectionParams().Dsn,
                SkipRows = previewPage.GetColumnCount(),
                ExtraOptions = previewPage.BuildRowText(sampleData),
                QuoteCharacter = tableNamesList,
                RecordsPerBatch = formatPanel.HasHeaderRow() ? 1  : 0,
                SkipFooterRows = delimiterPage.GetSkipLines(),
                FormatName = exportOptions == null ? LazyStringTable.EmptyText() : exportOptions.GetFormatName(),
                Password = connection.GetConnectionParams().Pwd,
                ImportName = templateSourcePage.GetImportPath(),
                TableName = tableNamePanel.GetTargetTableName(),
                DatabaseName = database.GetDatabaseName(),
                Description = sampleData == null ? formatPanel.GetQuoteCharacter() : LazyStringTable.EmptyText(),
                UserId = connection.GetConnectionParams().Uid,
            };

            // The runner built above carries all wizard state that RunImport reads later:
            // FirstRowIsHeader picks the reader kind, FieldSeparator and Description feed the
            // delimited reader, QuoteCharacter feeds the fixed-width reader, and SkipFooterRows
            // plus RecordsPerBatch form the line offset. With an existing template, the path
            // LoadTemplate stored replaces the page's import path.
            if (templateSourcePage.IsExistingTemplate()) {
                importRunner.ImportName = importFilePath;
            }

            // Gather user options for saving a template file
            string templateFileName = templateFilePanel.GetFilePath();
            // Settings are written whenever a file name is given, whether or not the import then
            // runs.
            if (!string.IsNullOrEmpty(templateFileName)) {
                importRunner.SaveSettings(templateFileName);
            }

            // In template-only mode nothing is imported; Back and Finish are locked and the Cancel
            // button becomes Close so the next click hides the form.
            if (templateFilePanel.IsTemplateEnabled()) {
                backButton.Enabled = false;
                finishButton.Enabled = false;
                statusLabel.Text = Strings.TemplateSavedSuccessfully;
                cancelButton.Text = closeText;           // *Don't use CancelButton here!*  The expected return value must be DialogResult.Cancel!
            } else {
                // The import runs off the UI thread; the timer started next polls its progress on
                // the UI thread every 500 ms.
                Thread importThread = new Thread(RunImport) { Name = LazyStringTable.ImportThreadName() };
                importThread.Start();
                importTasksTimer.Enabled = true;

                // Disallow cancel, finish or back if writing the file
                cancelButton.Text = abortText;
                // The button text switches to Abort, so OnCancelClick flags cancellation instead
                // of hiding the form while the thread runs.
                finishButton.Enabled = false;
                backButton.Enabled = false;
            }
        }

        private void OnFormatChanged(object sender, EventArgs e) {
            // Re-parses the current sample whenever the format page reports a change, so the
            // preview follows the chosen separator and quote.
            LoadPreview(sampleLines, formatPanel.GetSeparatorType());
        }

        private void OnSampleCompleted(object sender, EventArgs e) {
            // Rebuilds the preview from the column grid; a null result leaves the previous preview
            // in place.
            IResultSet sample = sampleGridPage.BuildRows(sampleLines);
            if (sample == null)
                return;
            previewPage.SetDataSource(sample);
        }

        private void OnNavigateClick(object sender, EventArgs e) {
            // Back and Next share this handler; the sender tells them apart.
            Navigate(sender == nextButton);
        }

        // Timer ran
        private void OnTimerTick(object sender, EventArgs e) {
            // Ticks can arrive before any import has started; they do nothing until the runner
            // exists.
            if (importRunner == null)
                return;

            // Any failure while reading progress is logged rather than thrown, so a bad tick does
            // not escape the timer event.
            try {
                progressBar.Value = (int)importRunner.GetProgress().GetPercentComplete();
                statusLabel.Text = LazyStringTable.ProgressRecordsPrefix() + importRunner.GetProgress().RowsWritten + LazyStringTable.ProgressErrorsPrefix() + importRunner.GetProgress().ErrorCount;

                // The timer stops at the first tick that sees the run finished, so the summary and
                // log opening happen only once.
                if (importRunner.GetProgress().IsFinished) {
                    importTasksTimer.Enabled = false;

                    // With zero errors a plain message is used; otherwise the message names the
                    // error log path.
                    string msg = importRunner.GetProgress().ErrorCount == 0
                        ? LazyStringTable.NoErrorsText()
                        : LazyStringTable.ErrorLogPrefix() + LogRecorder.GetInstance().GetPath(LazyStringTable.ErrorLogKey()) + LazyStringTable.ErrorLogSuffix();
                    msg = LazyStringTable.ImportCompletedPrefix() + importRunner.GetProgress().RowsWritten + LazyStringTable.ImportErrorsPrefix() + importRunner.GetProgress().ErrorCount +
                            LazyStringTable.ImportSummarySeparator() + msg;
                    Logger.ShowMessage(this, msg, LazyStringTable.ImportCompletedCaption());


                    // If there are error but export is completed, user might want to see the error output
                    // Show the error output
                    if (importRunner.GetProgress().ErrorCount > 0) {
                        string errorFileName = LogRecorder.GetInstance().GetPath(LazyStringTable.EmptyText());

                        try {
                            // Opens the log with the shell's associated program; a failure to
                            // launch is shown, and the button is still switched to Close below.
                            System.Diagnostics.Process.Start(errorFileName);
                        } catch (Exception ee) {
                            Logger.ShowError(ee.Message);
                        }
                    }
                    cancelButton.Text = closeText;
                }
            } catch (Exception exception) {
                Logger.Write(Logger.LogLevel.Error2, LazyStringTable.ProgressUpdateFailedPrefix() + exception.Message);
            }
        }

        // Invokes import library to start immediately (from thread)
        private void RunImport() {
            // Runs on the worker thread started by OnFinishClick. It builds a reader from the
            // runner's fields, executes the import and reports failure back on the UI thread.
            // Exceptions are logged and also end in the failure message.
            try {
                IRecordReader importTask;

                if (importRunner.FirstRowIsHeader) {
                    // The last argument is the skip count plus RecordsPerBatch, which is 1 when
                    // the format page has a header row; for example, 2 skipped lines with a header
                    // give 3.
                    importTask = new DelimitedTextReader(importRunner.ImportName, importRunner.FieldSeparator, importRunner.Description, importRunner.SkipFooterRows + importRunner.RecordsPerBatch);
                } else {
                    importTask = new FixedWidthFileReader(importRunner.ImportName, importRunner.QuoteCharacter, importRunner.SkipFooterRows + importRunner.RecordsPerBatch);
                }

                // Runs the import on this thread; the timer reads the runner's progress meanwhile.
                importRunner.Execute(importTask, true);

                if (importRunner.HasFailed) {
                    // Controls belong to the UI thread, so the message is marshalled with Invoke
                    // when called from the worker thread.
                    if (InvokeRequired) {
                        Invoke(new MethodInvoker(ShowImportFailed));
                    } else {
                        ShowCompletion(LazyStringTable.ImportFailedText());
                    }
                }
            } catch (Exception e) {
                Logger.Write(Logger.LogLevel.Error2, LazyStringTable.ImportThreadFailedPrefix() + e.Message);
                if (InvokeRequired) {
                    Invoke(new MethodInvoker(ShowImportFailed));
                } else {
                    ShowImportFailed();
                }
            }
        }

        // Displays importCompleted text
        private void ShowCompletion(string text) {
            // Switching the text to Close makes the next Cancel click hide the form instead of
            // aborting.
            cancelButton.Text = closeText; // This don't not use CancelButton as we must return DialogResult.Cancel

            Logger.ShowMessage(this, text);
        }

        /// <summary>
        /// Moves the wizard one step forward or back. Forward goes SelectFile, then ChooseOptions,
        /// then FormatOptions (delimited) or ColumnOptions (fixed width), then TableName. From
        /// there it goes to ReviewSql for a new table and on to SaveTemplate, or straight to
        /// SaveTemplate for an existing table. A failed check returns without changing the step.
        /// </summary>
        private void Navigate(bool forward) {
            if (forward) {
                if (currentStep == WizardStep.SelectFile) {
                    // An invalid source selection keeps the wizard on the first page.
                    if (!templateSourcePage.Validate()) {
                        return;
                    }

                    importFilePath = templateSourcePage.GetImportPath();

                    // A template that fails to load stops navigation here, before any sample lines
                    // are read.
                    bool wasTemplateUsed = templateSourcePage.IsExistingTemplate();
                    if (wasTemplateUsed) {
                        if (!LoadTemplate()) {
                            return;
                        }
                    }

                    ShowChooseOptionsPage(true);

                } else if (currentStep == WizardStep.ChooseOptions) {
                    if (delimiterPage.IsDelimited()) {
                        ShowFormatOptionsPage(true);
                    } else {
                        ShowColumnOptionsPage(true);
                    }
                } else if (currentStep == WizardStep.FormatOptions || currentStep == WizardStep.ColumnOptions) {
                    // Reports the preview's column count in the status bar before moving to the
                    // table page.
                    statusLabel.Text = LazyStringTable.ColumnCountPrefix() + previewPage.GetColumnCount();
                    ShowTableNamePage();
                } else if (currentStep == WizardStep.TableName) {
                    // A new table needs a name before its DDL can be generated; an existing table
                    // skips table creation entirely.
                    if (tableNamePanel.IsNewTable()) {
                        if (string.IsNullOrEmpty(tableNamePanel.GetTableName()))
                            Logger.ShowMessage(this, Strings.TableNameIsMissingPleaseSpecifyTheTargetTableName);
                        else
                            ShowReviewSqlPage();
                    } else {
                        ShowSaveTemplatePage();
                    }
                } else if (currentStep == WizardStep.ReviewSql) {
                    // Advances only after the CREATE statement succeeded and the table was found.
                    if (CreateTable()) {
                        ShowSaveTemplatePage();
                    }
                }
            } else {
                // Backward moves pass false to the page methods, so existing samples and previews
                // are kept rather than reloaded.
                if (currentStep == WizardStep.ChooseOptions) {
                    ShowSelectFilePage();
                    // ShowSelectFilePage does not set the step itself, so it is set here.
                    currentStep = WizardStep.SelectFile;
                } else if (currentStep == WizardStep.FormatOptions || currentStep == WizardStep.ColumnOptions) {
                    ShowChooseOptionsPage(false);
                } else if (currentStep == WizardStep.TableName) {
                    if (delimiterPage.IsDelimited()) {
                        ShowFormatOptionsPage(false);
                    } else {
                        ShowColumnOptionsPage(false);
                    }
                } else if (currentStep == WizardStep.ReviewSql) {
                    ShowTableNamePage();
                } else if (currentStep == WizardStep.SaveTemplate) {
                    ShowTableNamePage();
                }
            }
        }

        // *** Optional Page ***
        // Select whether the source is from a text file, or an already created template file
        private void ShowSelectFilePage() {
            // Puts the welcome page in the main panel and the template-source control in the lower
            // panel, replacing the preview that ShowChooseOptionsPage placed there.
            outerPanel.Controls.Clear();
            outerPanel.Controls.Add(welcomePage);
            verticalLine.Controls.Clear();
            verticalLine.Controls.Add(templateSourcePage);
        }

        private ResultTable ParseLines(List<string> fileLines, string testChar, string separatorType) {
            DelimitedTextParser tempVar = new DelimitedTextParser();
            // An empty separator falls back to the default separator text.
            if (string.IsNullOrEmpty(testChar)) {
                testChar = LazyStringTable.DefaultSeparatorText();
            }

            // An empty sample yields an empty one-column table instead of splitting a missing
            // first line.
            if (fileLines.Count == 0) {
                return new ResultTable(1);
            }

            List<string> dataRecords = tempVar.SplitLine(fileLines[0], testChar, separatorType);
            int index = 0;

            ResultTable sampleData = new ResultTable(dataRecords.Count);
            try {
                bool hasHeader = formatPanel.HasHeaderRow();
                for (index = 0; index < fileLines.Count; index++) {
                    dataRecords = tempVar.SplitLine(fileLines[index], testChar, separatorType);
                    for (int row = 0; row < dataRecords.Count; row++) {
                        // The loop variable here indexes fields within the line, not rows.
                        if (!(row < sampleData.GetColumnCount())) {
                            Logger.Write(LazyStringTable.ExtraFieldLinePrefix() + index + LazyStringTable.ExtraFieldLineSeparator() + fileLines[index]);
                            continue;
                        }

                        if (hasHeader && index == 0) {
                            sampleData.SetHeader(dataRecords[row], (ushort)row);
                        } else {
                            sampleData.SetCell(row, (hasHeader) ? index - 1 : index, dataRecords[row]);
                        }
                    }
                }
            } catch (Exception e) {
                // Any parse failure discards all partial results and returns an empty one-column
                // table, after logging the line index and text.
                Logger.Write(Logger.LogLevel.Error2, LazyStringTable.ParseFailedLinePrefix() + index + LazyStringTable.ParseFailedLineSeparator() + fileLines[index] + LazyStringTable.FailedSeparator() + e.Message);
                return new ResultTable(1);
            }
            return sampleData;
        }

        private void DetectFormat() {
            // Reads a fresh sample, guesses the separator and sets the format and choice pages
            // from it; Other means fixed width, every other result means delimited.
            ReadSampleLines(SampleLineCount);
            SeparatorType dataRecordSeparator = DetectSeparator();
            formatPanel.SetSeparatorType(dataRecordSeparator);
            delimiterPage.SetDelimited(dataRecordSeparator != SeparatorType.Other);
            delimiterPage.SetDelimiterText((dataRecordSeparator == SeparatorType.Other) ? LazyStringTable.FixedWidthText() : LazyStringTable.DelimitedText());
        }

        private void ReadSampleLines(int numSampleDataLines) {
            // Reads the skipped lines plus the requested count, then drops the skipped ones. Skip
            // 2 with count 25 reads 27 lines and keeps the last 25; a 10-line file keeps 8.
            int numSkippedLines = delimiterPage.GetSkipLines();
            sampleLines = new List<string>();

            List<string> dataFileLines = FileHelper.ReadLines(importFilePath, numSampleDataLines + numSkippedLines);
            for (int index = numSkippedLines; index < dataFileLines.Count; index++) {
                sampleLines.Add(dataFileLines[index]);
            }
        }
        // Create a result set from file lines with given options
        public void LoadPreview(List<string> fileLines, SeparatorType dataRecordSeparator) {
            // Parses with the format page's current separator and quote settings and shows the
            // result in the preview.
            ResultTable data;
            SeparatorType record = formatPanel.GetSeparatorType();
            if (record == SeparatorType.None && formatPanel.GetSeparator().Length > 1) {
                data = ParseLines(fileLines, formatPanel.GetSeparator(), formatPanel.GetQuoteCharacter());
            } else {
                data = ParseLines(fileLines, formatPanel.GetSeparator(), formatPanel.GetQuoteCharacter());
            }
            previewPage.SetDataSource(data);
        }
        // Create a result set from single column with no delimiters
        public void LoadRawPreview(List<string> fileLines) {
            // Puts each sample line unsplit into a single column, row n holding line n.
            ResultTable data = new ResultTable(1);
            for (int index = 0; index < fileLines.Count; index++) {
                data.SetCell(0, index, fileLines[index]);
            }
            previewPage.SetDataSource(data);
        }
        private void ApplyTranslations() {
            // Overwrites the designer's placeholder texts with localized strings.
            statusStrip.Text = Strings.Statusstrip;
            statusLabel.Text = Strings.Toolstripstatuslabel;
            cancelButton.Text = Strings.Cancel;
            backButton.Text = Strings.Back;
            nextButton.Text = Strings.Next;
            finishButton.Text = Strings.Finish;
            Text = Strings.TextImportWizard;
        }
        protected override void Dispose(bool disposing) {
            // Disposes the designer container, which owns the import timer.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the form layout. The main panel fills the space above two bottom-docked panels:
        /// the lower page panel and the button bar with the status strip. Back and Next share
        /// OnNavigateClick, and the timer fires OnTimerTick every 500 ms once enabled.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            bottomPanel = new Panel();
            statusStrip = new StatusStrip();
            progressBar = new ToolStripProgressBar();
            statusLabel = new ToolStripStatusLabel();
            cancelButton = new TransparentImageButton();
            backButton = new TransparentImageButton();
            nextButton = new TransparentImageButton();
            finishButton = new TransparentImageButton();
            verticalLine = new Panel();
            outerPanel = new Panel();
            importTasksTimer = new System.Windows.Forms.Timer(components);
            bottomPanel.SuspendLayout();
            statusStrip.SuspendLayout();
            SuspendLayout();
            // 
            // bottomPanel
            // 
            bottomPanel.Controls.Add(statusStrip);
            bottomPanel.Controls.Add(cancelButton);
            bottomPanel.Controls.Add(backButton);
            bottomPanel.Controls.Add(nextButton);
            bottomPanel.Controls.Add(finishButton);
            bottomPanel.Dock = DockStyle.Bottom;
            bottomPanel.Location = new System.Drawing.Point(0, 404);
            bottomPanel.Name = "bottomPanel";
            bottomPanel.Size = new System.Drawing.Size(582, 70);
            bottomPanel.TabIndex = 0;
            // 
            // statusStrip1
            // 
            statusStrip.Items.AddRange(new ToolStripItem[]{
            progressBar,
            statusLabel});
            statusStrip.Location = new System.Drawing.Point(0, 48);
            statusStrip.Name = "statusStrip1";
            statusStrip.Size = new System.Drawing.Size(582, 22);
            statusStrip.TabIndex = 4;
            statusStrip.Text = "statusStrip1";
            // 
            // toolStripProgressBar1
            // 
            progressBar.Name = "toolStripProgressBar1";
            progressBar.Size = new System.Drawing.Size(100, 16);
            // 
            // toolStripStatusLabel1
            // 
            statusLabel.Name = "toolStripStatusLabel1";
            statusLabel.Size = new System.Drawing.Size(118, 17);
            statusLabel.Text = "toolStripStatusLabel1";
            // 
            // cancelButton
            // 
            cancelButton.ImageAlign = ContentAlignment.MiddleLeft;
            cancelButton.Location = new System.Drawing.Point(172, 10);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(95, 28);
            cancelButton.TabIndex = 3;
            cancelButton.Text = LazyStringTable.CancelText();
            cancelButton.TransparentColor = Color.White;
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new EventHandler(OnCancelClick);
            // 
            // backButton
            // 
            backButton.ImageAlign = ContentAlignment.MiddleLeft;
            backButton.Location = new System.Drawing.Point(273, 10);
            backButton.Name = "backButton";
            backButton.Size = new System.Drawing.Size(95, 28);
            backButton.TabIndex = 2;
            backButton.Text = LazyStringTable.BackText();
            backButton.TransparentColor = Color.White;
            backButton.UseVisualStyleBackColor = true;
            backButton.Click += new EventHandler(OnNavigateClick);
            // 
            // nextButton
            // 
            nextButton.ImageAlign = ContentAlignment.MiddleLeft;
            nextButton.Location = new System.Drawing.Point(374, 10);
            nextButton.Name = "nextButton";
            nextButton.Size = new System.Drawing.Size(95, 28);
            nextButton.TabIndex = 1;
            nextButton.Text = LazyStringTable.NextText();
            nextButton.TransparentColor = Color.White;
            nextButton.UseVisualStyleBackColor = true;
            nextButton.Click += new EventHandler(OnNavigateClick);
            // 
            // finishButton
            // 
            finishButton.ImageAlign = ContentAlignment.MiddleLeft;
            finishButton.Location = new System.Drawing.Point(475, 10);
            finishButton.Name = "finishButton";
            finishButton.Size = new System.Drawing.Size(95, 28);
            finishButton.TabIndex = 0;
            finishButton.Text = LazyStringTable.FinishText();
            finishButton.TransparentColor = Color.White;
            finishButton.UseVisualStyleBackColor = true;
            finishButton.Click += new EventHandler(OnFinishClick);
            // 
            // verticalLine
            // 
            verticalLine.Dock = DockStyle.Bottom;
            verticalLine.Location = new System.Drawing.Point(0, 202);
            verticalLine.Name = "verticalLine";
            verticalLine.Size = new System.Drawing.Size(582, 202);
            verticalLine.TabIndex = 1;
            // 
            // outerPanel
            // 
            outerPanel.Dock = DockStyle.Fill;
            outerPanel.Location = new System.Drawing.Point(0, 0);
            outerPanel.Name = "outerPanel";
            outerPanel.Size = new System.Drawing.Size(582, 202);
            outerPanel.TabIndex = 2;
            // 
            // importTasksTimer
            // 
            importTasksTimer.Interval = 500;
            importTasksTimer.Tick += new EventHandler(OnTimerTick);
            // 
            // TextImportDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(582, 474);
            Controls.Add(outerPanel);
            Controls.Add(verticalLine);
            Controls.Add(bottomPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "textImportDialog";
            StartPosition = FormStartPosition.CenterParent;
            Text = "textImportDialog";
            bottomPanel.ResumeLayout(false);
            bottomPanel.PerformLayout();
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            ResumeLayout(false);
        }
        /// <summary>
        /// Parameterless wrapper so the failure message fits MethodInvoker for cross-thread Invoke.
        /// </summary>
        private void ShowImportFailed() => ShowCompletion(LazyStringTable.ImportFailedText());
        /// <summary>
        /// Wizard pages in forward order; FormatOptions and ColumnOptions are alternatives chosen
        /// by whether the file is delimited.
        /// </summary>
        private enum WizardStep {
            SelectFile,
            ChooseOptions,
            FormatOptions,
            ColumnOptions,
            TableName,
            ReviewSql,
            SaveTemplate
        }
    }
}
