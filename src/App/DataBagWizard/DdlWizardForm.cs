/*
 * Lets the user pick tables, views and stored procedures from lists the caller passes in, then
 * writes their DDL to one text file on a background thread. ShowWizard stores the lists, database
 * and export options in fields, wires the buttons and opens the dialog modally, and
 * PopulateObjects fills the checked list from whichever kind boxes are ticked. OnStartClick
 * validates the path and selection, locks the controls and starts GenerateScript, which counts the
 * checked items, writes a summary and then one section per object. Progress returns to the UI
 * thread through ReportProgress and UpdateProgress, and a final -100 report restores the controls.
 * During a run the worker reads cancelRequested and several controls that the UI thread owns.
 */
namespace App.DataBagWizard {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using App.Connections;
    using App.Core;
    using App.History;
    using Controls;
    using Data.Generation;
    using Resources2;
    using WinSQL.Config;
    using WinSQL.Logic;
    using WinSQL.Properties;

    /// <summary>
    /// Dialog that writes a DDL script for the checked tables, views and procedures on a worker
    /// thread; the Start button turns into Abort while that thread runs.
    /// </summary>
    public class DdlWizardForm : Form {
        /// <summary>
        /// Set on the UI thread and read by the worker between objects, so a cancel only takes
        /// effect at the next object boundary.
        /// </summary>
        private bool cancelRequested;
        /// <summary>
        /// These hold the caller's list references from ShowWizard and are read again on every
        /// rebuild of the list; any of them may be null.
        /// </summary>
        private List<ProcedureInfo> procedures;
        private List<TableInfo> tables, views;
        /// <summary>
        /// Only GenerateScript reads this, and it passes it unchanged to every script-building
        /// call.
        /// </summary>
        private Database3 database;
        /// <summary>
        /// May be null; GenerateScript then skips triggers but still passes the null on to the
        /// table, index, view and procedure builders.
        /// </summary>
        private ExportOptions exportOptions;

        /// <summary>
        /// Read once when the form is built; LocalizeForm gives the button this same Strings.Start
        /// caption, so the first click is taken as a start.
        /// </summary>
        private readonly string startText = Strings.Start;
        /// <summary>
        /// Compared case-insensitively with the button caption, so it must differ from startText
        /// for a click to act as an abort.
        /// </summary>
        private readonly string abortText = Strings.Abort;
        private StatusStrip statusStrip;
        private GroupBox objectsGroup;
        private CheckBox proceduresCheck;
        private PictureBox proceduresPicture;
        private CheckBox viewsCheck;
        private PictureBox viewsPicture;
        private CheckBox triggersCheck;
        private PictureBox triggersPicture;
        private CheckBox indexesCheck;
        private PictureBox indexesPicture;
        private CheckBox tablesCheck;
        private PictureBox tablesPicture;
        private Label outputFileLabel;
        private TextBox outputFileBox;
        private TransparentImageButton browseButton;
        private Label importantLabel;
        private Label tipLabel;
        private Panel bottomPanel;
        private TransparentImageButton closeButton;
        private TransparentImageButton startButton;
        private CheckBox closeAfterCheck;
        private Label hintLabel;
        private Label tipCaptionLabel;
        private ImageCheckedListBox objectList;
        private ToolStripProgressBar progressBar;
        private ToolStripStatusLabel statusLabel;
        private System.ComponentModel.IContainer components = null;

        ////----------------------------------------------------------------------------
        //// <summary>
        //// Class Constructor
        //// </summary>
        ////----------------------------------------------------------------------------
        public DdlWizardForm() {
            // InitializeComponent must run first so the controls exist; LocalizeForm then replaces
            // the designer texts with localized strings.
            InitializeComponent();
            LocalizeForm();

            // cancel button
            this.CancelButton = closeButton;
        }

        ////----------------------------------------------------------------------------
        //// <summary>
        //// Method to Show the Dialog
        //// </summary>
        ////----------------------------------------------------------------------------
        public void ShowWizard(IWin32Window owner, Database3 db, ExportOptions options, List<TableInfo> tableList, List<TableInfo> viewList, List<ProcedureInfo> procedureList) {
            // These lists may be null; PopulateObjects skips any list that is null.
            tables = tableList; views = viewList; procedures = procedureList;
            // The database and options are not used until the worker thread runs, so nothing is
            // checked here.
            database = db; exportOptions = options;

            // button images
            closeButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CloseIcon);
            startButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CreateTable2);
            browseButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.FolderIcon);

            // check box images
            indexesPicture.Image = ImageCatalog.GetInstance().GetSmallImage(ImageCatalog.ImageKey.IndexesIcon);
            proceduresPicture.Image = ImageCatalog.GetInstance().GetSmallImage(ImageCatalog.ImageKey.ProceduresIcon);
            tablesPicture.Image = ImageCatalog.GetInstance().GetSmallImage(ImageCatalog.ImageKey.TablesIcon);
            triggersPicture.Image = ImageCatalog.GetInstance().GetSmallImage(ImageCatalog.ImageKey.TriggersIcon);
            viewsPicture.Image = ImageCatalog.GetInstance().GetSmallImage(ImageCatalog.ImageKey.ViewsIcon);
            // A transparent background lets the group box show through behind each small icon.
            indexesPicture.BackColor = Color.Transparent;
            proceduresPicture.BackColor = Color.Transparent;
            tablesPicture.BackColor = Color.Transparent;
            triggersPicture.BackColor = Color.Transparent;
            viewsPicture.BackColor = Color.Transparent;

            // apply theme
            objectList.Images = ImageCatalog.GetInstance().GetImageList();

            // values and defaults
            outputFileBox.Text = WinSqlPref.GetInstance().LastDdlScript;
            // Checking Tables before PopulateObjects means the list opens with the tables already
            // shown.
            tablesCheck.Checked = true;

            // The kind check boxes get their Click handler in InitializeComponent instead, so the
            // list rebuilds as soon as one is clicked.
            closeButton.Click += OnCloseClick;
            browseButton.Click += OnBrowseClick;
            startButton.Click += OnStartClick;
            // Setting the Start caption here makes the first click begin a run rather than request
            // an abort.
            startButton.Text = startText;

            // The context menu is set up once, before the list is filled for the first time.
            objectList.CreateContextMenu();
            // This is the first fill: with only Tables ticked, it shows every table in tableList,
            // or nothing if that list is null.
            PopulateObjects();

            // Modal, so this call returns only when the dialog closes; the handlers above stay
            // attached for that one showing.
            ShowDialog(owner);
        }

        /// <summary>
        /// Rebuilds the list from scratch each time a type check box is clicked, so any ticks the
        /// user made on items are lost.
        /// </summary>
        private void PopulateObjects() {
            // Items are always added tables first, then views, then procedures, whichever box was
            // clicked; GenerateScript walks the checked items in this same order.
            objectList.Items.Clear();

            // create objects if tables, procs, etc. are checked
            if (tablesCheck.Checked && tables != null) {
                foreach (var table in tables) {
                    // The category text stored here is what GenerateScript compares later to tell
                    // a table from a view, since both carry a TableInfo tag.
                    var item = new ListItem(LazyStringTable.TableCategory(), table.QuoteQualifiedName(LazyStringTable.Empty()), 57, table);
                    objectList.Items.Add(item);
                }
            }
            if (viewsCheck.Checked && views != null) {
                foreach (var view in views) {
                    // A view uses the same quoted name as a table, so its list text matches the
                    // heading it gets in the script.
                    var item = new ListItem(LazyStringTable.ViewCategory(), view.QuoteQualifiedName(LazyStringTable.Empty()), 192, view);
                    objectList.Items.Add(item);
                }
            }
            if (proceduresCheck.Checked && procedures != null) {
                foreach (var procedure in procedures) {
                    // Procedures use GetQualifiedName, not the quoted form used for tables and
                    // views; the script heading and progress text use the same call.
                    var item = new ListItem(LazyStringTable.ProcedureCategory(), procedure.GetQualifiedName(LazyStringTable.Empty()), 63, procedure);
                    objectList.Items.Add(item);
                }
            }
        }

        ////----------------------------------------------------------------------------
        //// <summary>
        //// Event handler for browse button
        //// </summary>
        ////----------------------------------------------------------------------------
        private void OnBrowseClick(object sender, EventArgs e) {
            // A null result leaves the path in the text box as it was.
            var dialog = FileHelper.BrowseForFile(LazyStringTable.SelectDdlScriptTitle(), null, false, null, null);
            if (dialog != null) {
                outputFileBox.Text = dialog;
            }
        }

        ////----------------------------------------------------------------------------
        //// <summary>
        //// Event handler for exit button
        //// </summary>
        ////----------------------------------------------------------------------------
        private void OnCloseClick(object sender, EventArgs e) {
            // Escape also reaches this handler, because the constructor makes this button the
            // form's CancelButton.
            Close();
        }

        ////----------------------------------------------------------------------------
        //// <summary>
        //// Event handler for start button
        //// </summary>
        ////----------------------------------------------------------------------------
        private void OnStartClick(object sender, EventArgs e) {
            // The button's caption is the run state: while it reads Abort a click only requests
            // cancellation and starts nothing.
            if (startButton.Text.Equals(abortText, StringComparison.OrdinalIgnoreCase))
                cancelRequested = true;
            else {
                // check parameters
                if (string.IsNullOrEmpty(outputFileBox.Text)) {
                    // Only an empty or null path is rejected here; an unusable path shows up when
                    // the worker opens it, and the catch in GenerateScript then reports it.
                    Logger.ShowError(Strings.OutputFileNameCannotBeLeftBlank);
                    return;
                }

                // Only checked items count; the progress bar maximum is this number, so with 3
                // checked objects the bar runs 0..3.
                var count = objectList.CheckedItems.Count;
                if (count == 0) {
                    Logger.ShowError(Strings.PleaseSelectAtLeastOneObjectFromTheListBeforeConti);
                    return;
                }

                // save last output file
                WinSqlPref.GetInstance().LastDdlScript = outputFileBox.Text;
                // The path is saved before the run starts, so it is remembered even if the script
                // later fails or is aborted.
                WinSqlPref.GetInstance().Save();

                // prepare gui
                cancelRequested = false;
                progressBar.Minimum = 0;
                progressBar.Maximum = count;
                // The list is disabled because the worker reads CheckedItems from another thread
                // during the run.
                objectList.Enabled = false;
                // Close stays disabled until the -100 report, while Start stays enabled because
                // its next click now aborts the run.
                closeButton.Enabled = false;

                startButton.Text = abortText;
                Logger.SetBusy(true);

                // start operation
                new Thread(GenerateScript).Start();
            }
        }

        ////----------------------------------------------------------------------------
        //// <summary>
        //// Event handler for checkbox change event
        //// </summary>
        ////----------------------------------------------------------------------------
        private void OnObjectTypeClick(object sender, EventArgs e) {
            // Only the Tables, Views and Procedures boxes call this; Indexes and Triggers change
            // what is written for each table, not which objects are listed.
            PopulateObjects();
        }

        ////----------------------------------------------------------------------------
        //// <summary>
        //// Client start function
        //// </summary>
        ////----------------------------------------------------------------------------
        private void GenerateScript() {
            // Declared outside the try so the finally block can close whatever was opened, even
            // when a write fails partway through.
            TextFileWriter output = null;
            // Any exception, including one from opening the file, is shown on the UI thread, and
            // the run still ends through finally.
            try {
            // open file
            output = new TextFileWriter(outputFileBox.Text, false);

            // header
            output.WriteLine(LazyStringTable.ScriptHeader());
            // Both header lines are written before any object, so even a run cancelled at once
            // leaves a file with a header.
            output.WriteLine(LazyStringTable.ScriptStartedOn() + DateTime.Now.ToLongTimeString());

            // summary
            var tablecount = 0;
            var spcount = 0;
            var viewcount = 0;
            // First pass only counts by kind for the summary; a cancel here stops the count, and
            // the second pass then writes the cancelled label straight away.
            foreach (var o in objectList.CheckedItems) {
                if (cancelRequested) break;

                // Items that are not ListItem are skipped in both passes, and an item whose tag is
                // neither type is counted nowhere.
                var item = o as ListItem;
                if (item != null) {
                    var table = item.GetTag() as TableInfo;
                    if (table != null) {
                        // A TableInfo whose category is not the table category is counted as a
                        // view.
                        if (item.GetSecondaryText().Equals(LazyStringTable.TableCategory(), StringComparison.OrdinalIgnoreCase)) ++tablecount;
                        else ++viewcount;
                    }

                    var procedure = item.GetTag() as ProcedureInfo;
                    if (procedure != null) ++spcount;
                }
            }
            // The total is the sum of the three counts, so 2 tables, 1 view and 3 procedures give
            // 6; after an early cancel it is only what was counted so far.
            output.WriteLine(LazyStringTable.TotalObjectsLabel() + (tablecount + viewcount + spcount));
            output.WriteLine(LazyStringTable.TablesCountLabel() + tablecount);
            output.WriteLine(LazyStringTable.ViewsCountLabel() + viewcount);
            output.WriteLine(LazyStringTable.ProceduresCountLabel() + spcount);

            // process objects
            var count = 0;
            // This second pass reads the same CheckedItems as the count; the list is disabled, so
            // it holds the same items.
            foreach (var o in objectList.CheckedItems) {
                // Every object gets a blank line first, and so does the cancelled label.
                output.WriteLine(LazyStringTable.Empty());
                // Checked before each object, so the object in progress is always finished before
                // the cancelled label is written.
                if (cancelRequested) {
                    output.WriteLine(LazyStringTable.CancelledLabel());
                    break;
                }

                var item = o as ListItem;
                if (item != null) {
                    var table = item.GetTag() as TableInfo;
                    if (table != null) {
                        // append the table with its indexes and triggers, or the view
                        if (item.GetSecondaryText().Equals(LazyStringTable.TableCategory(), StringComparison.OrdinalIgnoreCase)) {
                            // The name heading, time stamp and configured separator come before
                            // the statement, and views and procedures follow the same three-line
                            // pattern.
                            output.WriteLine(LazyStringTable.TableNameLabel() + table.QuoteQualifiedName(LazyStringTable.Empty()));
                            output.WriteLine(LazyStringTable.AtLabel() + DateTime.Now.ToLongTimeString());
                            output.WriteLine(AppSettings.GetInstance().GetScriptOptions().Separator);
                            output.WriteLine(table.BuildCreateTableScript(database, exportOptions, false));

                            // Indexes and triggers are written only for tables, never for views.
                            if (indexesCheck.Checked) {
                                // Each index follows its table as a blank line, then its name,
                                // then its statement.
                                List<DBIndex> indexes = table.EnsureIndexes(database);
                                foreach (DBIndex index in indexes) {
                                    output.WriteLine(LazyStringTable.Empty());
                                    output.WriteLine(LazyStringTable.IndexNameLabel() + index.Name);
                                    output.WriteLine(index.GenerateCreateIndexStatement(database, table, exportOptions, false));
                                }
                            }

                            // Triggers are skipped when there are no export options, even if the
                            // box is checked.
                            if (triggersCheck.Checked && exportOptions != null) {
                                // LoadTriggers may return null, in which case nothing is written
                                // for that table.
                                List<DbTrigger> triggers = table.LoadTriggers(database, exportOptions);
                                if (triggers != null) {
                                    foreach (DbTrigger trigger in triggers) {
                                        output.WriteLine(LazyStringTable.Empty());
                                        // The heading for each trigger repeats the table's name
                                        // rather than naming the trigger.
                                        output.WriteLine(LazyStringTable.TriggerLabel() + table.QuoteQualifiedName(LazyStringTable.Empty()));
                                        output.WriteLine(trigger.Script);
                                    }
                                }
                            }
                        } else {
                            // Views are written with RenderAlterTemplate rather than
                            // BuildCreateTableScript.
                            output.WriteLine(LazyStringTable.ViewNameLabel() + table.QuoteQualifiedName(LazyStringTable.Empty()));
                            output.WriteLine(LazyStringTable.AtLabel() + DateTime.Now.ToLongTimeString());
                            output.WriteLine(AppSettings.GetInstance().GetScriptOptions().Separator);
                            output.WriteLine(table.RenderAlterTemplate(database, exportOptions));
                        }

                        // progress report
                        ReportProgress(++count, LazyStringTable.CompletingLabel() + table.QuoteQualifiedName(LazyStringTable.Empty()));
                    }

                    // This is tested separately from the TableInfo case; an item's tag can match
                    // only one type, so each item writes at most one section.
                    var procedure = item.GetTag() as ProcedureInfo;
                    if (procedure != null) {
                        output.WriteLine(LazyStringTable.ProcedureNameLabel() + procedure.GetQualifiedName(LazyStringTable.Empty()));
                        output.WriteLine(LazyStringTable.AtLabel() + DateTime.Now.ToLongTimeString());
                        output.WriteLine(AppSettings.GetInstance().GetScriptOptions().Separator);
                        output.WriteLine(procedure.BuildCondition(database, exportOptions));

                        // progress report
                        ReportProgress(++count, LazyStringTable.CompletingLabel() + procedure.GetQualifiedName(LazyStringTable.Empty()));
                    }
                    // Together with the blank line at the top of the loop, this leaves two blank
                    // lines between consecutive objects.
                    output.WriteLine(LazyStringTable.Empty());
                }
            }

            // process complete
            ReportProgress(count, LazyStringTable.DoneLabel());
            } catch (Exception ex) {
                // Invoke is needed because Logger.ShowError is called from the worker; after an
                // error no Done label is reported, and the controls stay locked until finally
                // sends -100.
                Invoke(new MethodInvoker(() => Logger.ShowError(ex.Message)));
            } finally {
            // The writer is closed before the -100 report, so the file is finished before
            // closeAfterCheck can close the form.
            if (output != null) output.Close();
            // -100 is the done signal UpdateProgress waits for; it restores the buttons and may
            // close the form.
            ReportProgress(-100, null);
            // Called here from the worker and again inside UpdateProgress on the UI thread.
            Logger.SetBusy(false);
            }
        }

        ////----------------------------------------------------------------------------
        //// <summary>
        //// Progress report
        //// </summary>
        ////----------------------------------------------------------------------------
        private void ReportProgress(int progress, string message) {
            // Invoke blocks the worker until the UI thread has applied the update, so updates keep
            // their order.
            if (this.InvokeRequired) this.Invoke(new MethodInvoker(() => this.UpdateProgress(progress, message)));
            else UpdateProgress(progress, message);
        }

        ////----------------------------------------------------------------------------
        //// <summary>
        //// Progress report implementation
        //// </summary>
        ////----------------------------------------------------------------------------
        private void UpdateProgress(int progress, string message) {
            // Sentinel from GenerateScript meaning the run has ended, whether it finished or was
            // cancelled.
            if (progress == -100) {
                // method is done
                if (cancelRequested) statusLabel.Text = Strings.ProcessingAbortedUponUserSRequest;
                Logger.SetBusy(false);
                // Re-enabling the list lets another run start with the same checked items.
                objectList.Enabled = true;
                // Restoring startText makes the next click on that button begin a new run.
                startButton.Text = startText;
                closeButton.Enabled = true;
                browseButton.Enabled = true;
                // Runs only after the worker has written everything, because the -100 report comes
                // after the last object.
                if (closeAfterCheck.Checked) Close();
            } else {
                // Values above the maximum are ignored rather than passed to the bar, which would
                // reject them.
                if (progress <= progressBar.Maximum) progressBar.Value = progress;
                // The Done label comes through here with the final count before the -100 report;
                // after a cancel, the -100 step then replaces it with the aborted text.
                if (null != message) statusLabel.Text = message;
            }
        }

        ////----------------------------------------------------------------------------
        //// <summary>
        //// Localizes the GUI
        //// </summary>
        ////----------------------------------------------------------------------------
        private void LocalizeForm() {
            // This runs after InitializeComponent and overwrites its texts; tipLabel is not listed
            // and keeps the text InitializeComponent gave it.
            statusStrip.Text = Strings.Statusstrip;
            objectsGroup.Text = Strings.ObjectsToScript;
            proceduresCheck.Text = Strings.StoredProcedures;
            viewsCheck.Text = Strings.Views;
            triggersCheck.Text = Strings.Triggers;
            indexesCheck.Text = Strings.Indexes;
            tablesCheck.Text = Strings.Tables;
            outputFileLabel.Text = Strings.OutputFile;
            importantLabel.Text = Strings.Important;
            closeButton.Text = Strings.Close;
            // ShowWizard sets this same caption again from startText before the dialog opens.
            startButton.Text = Strings.Start;
            closeAfterCheck.Text = Strings.CloseWindowsAfterCompletion;
            hintLabel.Text = Strings.RightClickToSelectMultipleTables;
            tipCaptionLabel.Text = Strings.Tip2;
            this.Text = Strings.DdlGeneratingWizard;
        }

        ////----------------------------------------------------------------------------
        //// <summary>
        //// Dispose our components
        //// </summary>
        ////----------------------------------------------------------------------------
        protected override void Dispose(bool disposing) {
            // The designer container is released only when disposing; base.Dispose then releases
            // the form and its child controls.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        ////----------------------------------------------------------------------------
        //// <summary>
        //// Initialize all gui controls
        //// </summary>
        ////----------------------------------------------------------------------------
        private void InitializeComponent() {
            statusStrip = new System.Windows.Forms.StatusStrip();
            objectsGroup = new System.Windows.Forms.GroupBox();
            proceduresCheck = new System.Windows.Forms.CheckBox();
            proceduresPicture = new System.Windows.Forms.PictureBox();
            viewsCheck = new System.Windows.Forms.CheckBox();
            viewsPicture = new System.Windows.Forms.PictureBox();
            triggersCheck = new System.Windows.Forms.CheckBox();
            triggersPicture = new System.Windows.Forms.PictureBox();
            indexesCheck = new System.Windows.Forms.CheckBox();
            indexesPicture = new System.Windows.Forms.PictureBox();
            tablesCheck = new System.Windows.Forms.CheckBox();
            tablesPicture = new System.Windows.Forms.PictureBox();
            outputFileLabel = new System.Windows.Forms.Label();
            outputFileBox = new System.Windows.Forms.TextBox();
            importantLabel = new System.Windows.Forms.Label();
            tipLabel = new System.Windows.Forms.Label();
            bottomPanel = new System.Windows.Forms.Panel();
            closeButton = new TransparentImageButton();
            startButton = new TransparentImageButton();
            closeAfterCheck = new System.Windows.Forms.CheckBox();
            hintLabel = new System.Windows.Forms.Label();
            tipCaptionLabel = new System.Windows.Forms.Label();
            browseButton = new TransparentImageButton();
            progressBar = new System.Windows.Forms.ToolStripProgressBar();
            statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            objectList = new ImageCheckedListBox();
            statusStrip.SuspendLayout();
            objectsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(proceduresPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(viewsPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(triggersPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(indexesPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tablesPicture)).BeginInit();
            bottomPanel.SuspendLayout();
            this.SuspendLayout();
            statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            progressBar,
            statusLabel});
            statusStrip.Location = new System.Drawing.Point(0, 405);
            statusStrip.Name = LazyStringTable.DdlStatusStripName();
            statusStrip.Size = new System.Drawing.Size(462, 22);
            statusStrip.TabIndex = 0;
            statusStrip.Text = LazyStringTable.DdlStatusStripName();
            objectsGroup.Controls.Add(proceduresCheck);
            objectsGroup.Controls.Add(proceduresPicture);
            objectsGroup.Controls.Add(viewsCheck);
            objectsGroup.Controls.Add(viewsPicture);
            objectsGroup.Controls.Add(triggersCheck);
            objectsGroup.Controls.Add(triggersPicture);
            objectsGroup.Controls.Add(indexesCheck);
            objectsGroup.Controls.Add(indexesPicture);
            objectsGroup.Controls.Add(tablesCheck);
            objectsGroup.Controls.Add(tablesPicture);
            objectsGroup.Location = new System.Drawing.Point(13, 13);
            objectsGroup.Name = LazyStringTable.DdlObjectsGroupName();
            objectsGroup.Size = new System.Drawing.Size(435, 98);
            objectsGroup.TabIndex = 1;
            objectsGroup.TabStop = false;
            objectsGroup.Text = LazyStringTable.DdlObjectsGroupText();
            proceduresCheck.AutoSize = true;
            proceduresCheck.Location = new System.Drawing.Point(315, 43);
            proceduresCheck.Name = LazyStringTable.DdlProceduresCheckName();
            proceduresCheck.Size = new System.Drawing.Size(114, 17);
            proceduresCheck.TabIndex = 9;
            proceduresCheck.Text = LazyStringTable.DdlProceduresCheckText();
            proceduresCheck.UseVisualStyleBackColor = true;
            proceduresCheck.Click += new System.EventHandler(OnObjectTypeClick);
            proceduresPicture.Location = new System.Drawing.Point(291, 43);
            proceduresPicture.Name = LazyStringTable.DdlProceduresPictureName();
            proceduresPicture.Size = new System.Drawing.Size(17, 17);
            proceduresPicture.TabIndex = 8;
            proceduresPicture.TabStop = false;
            viewsCheck.AutoSize = true;
            viewsCheck.Location = new System.Drawing.Point(315, 20);
            viewsCheck.Name = LazyStringTable.DdlViewsCheckName();
            viewsCheck.Size = new System.Drawing.Size(54, 17);
            viewsCheck.TabIndex = 7;
            viewsCheck.Text = LazyStringTable.DdlViewsCheckText();
            viewsCheck.UseVisualStyleBackColor = true;
            viewsCheck.Click += new System.EventHandler(OnObjectTypeClick);
            viewsPicture.Location = new System.Drawing.Point(291, 20);
            viewsPicture.Name = LazyStringTable.DdlViewsPictureName();
            viewsPicture.Size = new System.Drawing.Size(17, 17);
            viewsPicture.TabIndex = 6;
            viewsPicture.TabStop = false;
            triggersCheck.AutoSize = true;
            triggersCheck.Location = new System.Drawing.Point(66, 66);
            triggersCheck.Name = LazyStringTable.DdlTriggersCheckName();
            triggersCheck.Size = new System.Drawing.Size(64, 17);
            triggersCheck.TabIndex = 5;
            triggersCheck.Text = LazyStringTable.DdlTriggersCheckText();
            triggersCheck.UseVisualStyleBackColor = true;
            triggersPicture.Location = new System.Drawing.Point(42, 66);
            triggersPicture.Name = LazyStringTable.DdlTriggersPictureName();
            triggersPicture.Size = new System.Drawing.Size(17, 17);
            triggersPicture.TabIndex = 4;
            triggersPicture.TabStop = false;
            indexesCheck.AutoSize = true;
            indexesCheck.Location = new System.Drawing.Point(66, 43);
            indexesCheck.Name = LazyStringTable.DdlIndexesCheckName();
            indexesCheck.Size = new System.Drawing.Size(63, 17);
            indexesCheck.TabIndex = 3;
            indexesCheck.Text = LazyStringTable.GetString733();
            indexesCheck.UseVisualStyleBackColor = true;
            indexesPicture.Location = new System.Drawing.Point(42, 43);
            indexesPicture.Name = LazyStringTable.DdlIndexesPictureName();
            indexesPicture.Size = new System.Drawing.Size(17, 17);
            indexesPicture.TabIndex = 2;
            indexesPicture.TabStop = false;
            tablesCheck.AutoSize = true;
            tablesCheck.Location = new System.Drawing.Point(42, 20);
            tablesCheck.Name = LazyStringTable.DdlTablesCheckName();
            tablesCheck.Size = new System.Drawing.Size(58, 17);
            tablesCheck.TabIndex = 1;
            tablesCheck.Text = LazyStringTable.GetCachedString1286();
            tablesCheck.UseVisualStyleBackColor = true;
            tablesCheck.Click += new System.EventHandler(OnObjectTypeClick);
            tablesPicture.Location = new System.Drawing.Point(18, 20);
            tablesPicture.Name = LazyStringTable.DdlTablesPictureName();
            tablesPicture.Size = new System.Drawing.Size(17, 17);
            tablesPicture.TabIndex = 0;
            tablesPicture.TabStop = false;
            outputFileLabel.Font = new System.Drawing.Font(LazyStringTable.DdlFontName(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            outputFileLabel.Location = new System.Drawing.Point(0, 121);
            outputFileLabel.Name = LazyStringTable.DdlOutputFileLabelName();
            outputFileLabel.Size = new System.Drawing.Size(81, 23);
            outputFileLabel.TabIndex = 2;
            outputFileLabel.Text = LazyStringTable.DdlOutputFileLabelText();
            outputFileLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            outputFileBox.Location = new System.Drawing.Point(81, 118);
            outputFileBox.Name = LazyStringTable.DdlOutputFileBoxName();
            outputFileBox.Size = new System.Drawing.Size(316, 20);
            outputFileBox.TabIndex = 3;
            importantLabel.Font = new System.Drawing.Font(LazyStringTable.DdlFontName(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            importantLabel.Location = new System.Drawing.Point(17, 154);
            importantLabel.Name = LazyStringTable.DdlImportantLabelName();
            importantLabel.Size = new System.Drawing.Size(64, 23);
            importantLabel.TabIndex = 5;
            importantLabel.Text = LazyStringTable.DdlImportantLabelText();
            importantLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            tipLabel.Location = new System.Drawing.Point(78, 154);
            tipLabel.Name = LazyStringTable.DdlTipLabelName();
            tipLabel.Size = new System.Drawing.Size(364, 34);
            tipLabel.TabIndex = 6;
            tipLabel.Text = LazyStringTable.DdlTipLabelText();
            bottomPanel.Controls.Add(closeButton);
            bottomPanel.Controls.Add(startButton);
            bottomPanel.Controls.Add(closeAfterCheck);
            bottomPanel.Controls.Add(hintLabel);
            bottomPanel.Controls.Add(tipCaptionLabel);
            bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            bottomPanel.Location = new System.Drawing.Point(0, 326);
            bottomPanel.Name = LazyStringTable.DdlBottomPanelName();
            bottomPanel.Size = new System.Drawing.Size(462, 79);
            bottomPanel.TabIndex = 7;
            closeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            closeButton.Location = new System.Drawing.Point(353, 40);
            closeButton.Name = LazyStringTable.DdlCloseButtonName();
            closeButton.Size = new System.Drawing.Size(95, 28);
            closeButton.TabIndex = 4;
            closeButton.Text = LazyStringTable.DdlCloseButtonText();
            closeButton.TransparentColor = System.Drawing.Color.White;
            closeButton.UseVisualStyleBackColor = true;
            startButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            startButton.Location = new System.Drawing.Point(246, 40);
            startButton.Name = LazyStringTable.DdlStartButtonName();
            startButton.Size = new System.Drawing.Size(95, 28);
            startButton.TabIndex = 3;
            startButton.Text = LazyStringTable.DdlStartButtonText();
            startButton.TransparentColor = System.Drawing.Color.White;
            startButton.UseVisualStyleBackColor = true;
            closeAfterCheck.AutoSize = true;
            closeAfterCheck.Location = new System.Drawing.Point(246, 10);
            closeAfterCheck.Name = LazyStringTable.DdlCloseAfterCheckName();
            closeAfterCheck.Size = new System.Drawing.Size(174, 17);
            closeAfterCheck.TabIndex = 2;
            closeAfterCheck.Text = LazyStringTable.DdlCloseAfterCheckText();
            closeAfterCheck.UseVisualStyleBackColor = true;
            hintLabel.AutoSize = true;
            hintLabel.Location = new System.Drawing.Point(43, 14);
            hintLabel.Name = LazyStringTable.DdlHintLabelName();
            hintLabel.Size = new System.Drawing.Size(169, 13);
            hintLabel.TabIndex = 1;
            hintLabel.Text = LazyStringTable.DdlHintLabelText();
            tipCaptionLabel.AutoSize = true;
            tipCaptionLabel.Font = new System.Drawing.Font(LazyStringTable.DdlFontName(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tipCaptionLabel.Location = new System.Drawing.Point(13, 14);
            tipCaptionLabel.Name = LazyStringTable.DdlTipCaptionName();
            tipCaptionLabel.Size = new System.Drawing.Size(31, 13);
            tipCaptionLabel.TabIndex = 0;
            tipCaptionLabel.Text = LazyStringTable.DdlTipCaptionText();
            objectList.Dock = System.Windows.Forms.DockStyle.Bottom;
            objectList.FormattingEnabled = true;
            objectList.Location = new System.Drawing.Point(0, 187);
            objectList.Name = LazyStringTable.DdlObjectListName();
            objectList.Size = new System.Drawing.Size(462, 139);
            objectList.TabIndex = 8;
            browseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            browseButton.Location = new System.Drawing.Point(403, 115);
            browseButton.Name = LazyStringTable.DdlBrowseButtonName();
            browseButton.Size = new System.Drawing.Size(27, 27);
            browseButton.TabIndex = 4;
            browseButton.TransparentColor = System.Drawing.Color.White;
            browseButton.UseVisualStyleBackColor = true;
            progressBar.Name = LazyStringTable.DdlProgressBarName();
            progressBar.Size = new System.Drawing.Size(100, 16);
            statusLabel.Name = LazyStringTable.DdlStatusLabelName();
            statusLabel.Size = new System.Drawing.Size(0, 17);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 427);
            this.Controls.Add(objectList);
            this.Controls.Add(bottomPanel);
            this.Controls.Add(tipLabel);
            this.Controls.Add(importantLabel);
            this.Controls.Add(browseButton);
            this.Controls.Add(outputFileBox);
            this.Controls.Add(outputFileLabel);
            this.Controls.Add(objectsGroup);
            this.Controls.Add(statusStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = LazyStringTable.DdlFormName();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = LazyStringTable.DdlFormText();
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            objectsGroup.ResumeLayout(false);
            objectsGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(proceduresPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(viewsPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(triggersPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(indexesPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tablesPicture)).EndInit();
            bottomPanel.ResumeLayout(false);
            bottomPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
