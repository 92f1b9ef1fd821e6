/*
 * Exports one database table to a text file through an ExportRunner, from a modal dialog.
 * ShowForTable fills in the table name and a default path, stores the database and table, and
 * opens the dialog. The Export click passes those stored values, plus the path, combo index and
 * titles checkbox, to a fresh runner and switches the button to Abort. A 500 ms timer then polls
 * the runner, moves the state field to Completed or Failed, writes row and error counts to the
 * status bar, and turns itself off through SetRunning.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Controls;
using App.Core;
using App.Connections;
using Data.Generation;
using Resources2;
using Properties = WinSQL.Properties;

namespace Dialogs2
{
    /// <summary>
    /// Export to delimiter wizard
    /// </summary>
    public class ExportToTextForm : BaseForm
    {
        /// <summary>
        /// Different phases of result set export
        /// </summary>
        private enum ExportState
        {
            /// <summary>
            /// Idle before any run; Running after Export; Completed or Failed once the timer sees
            /// the runner finish or fail.
            /// </summary>
            Idle,
            Running,
            Completed,
            Failed
        }

        /// <summary>
        /// Null until ShowForTable sets it; each Export click passes it to Prepare.
        /// </summary>
        private Database3 database;
        private TableInfo source;
        /// <summary>
        /// Replaced on each Export click. The Abort branch and the timer both read whichever runner
        /// is current.
        /// </summary>
        private ExportRunner exportRunner;
        /// <summary>
        /// Only the Export click and the timer write this. The timer branches on it to choose
        /// between a progress message and a final one.
        /// </summary>
        private ExportState state = ExportState.Idle;
        /// <summary>
        /// Read once when the form is built; the button is told apart as Export or Abort by
        /// comparing its text with these.
        /// </summary>
        private readonly string exportText = Properties.Strings.Export;
        private readonly string abortText = Properties.Strings.Abort;

        private IContainer components = null;
        private ComboBox cmbDelimiter;
        private TransparentImageButton btnBrowse;
        private Label lblDelimiter;
        private TextBox txtFilePath;
        private Label lblPath;
        private TextBox txtTableName;
        private Label lblTable;
        private TransparentImageButton btnClose;
        private TransparentImageButton btnExport;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.Timer exportTimer;
        private GroupBox grpExportParameters;
        private CheckBox chkIncludeTitles;

        public ExportToTextForm()
        {
            InitializeComponent();

            InitializeText();

            // Clicking Close ends ShowDialog with Cancel. SetRunning disables this button during a
            // run, so it cannot close the dialog mid-export.
            btnClose.DialogResult = DialogResult.Cancel;

            // The designer sets Cancel on this button; this resets it to None so clicking Export
            // does not close the dialog.
            btnExport.DialogResult = DialogResult.None;

            btnBrowse.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.FolderIcon);
            btnClose.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.CancelIcon);
            btnExport.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.ExecuteIcon);

            btnBrowse.Click += BrowseFile_Click;

            // combobox options
            cmbDelimiter.DropDownStyle = ComboBoxStyle.DropDownList;
            // Index 0 and index 1 choose the export mode, the file extension and the browse
            // filter, so their order matters.
            cmbDelimiter.Items.Add( LazyStringTable.BDD() );
            cmbDelimiter.Items.Add( LazyStringTable.BDd() );
            // Setting the index raises SelectedIndexChanged, which InitializeComponent wired up,
            // so a path is built now from an empty table name. ShowForTable rebuilds it later.
            cmbDelimiter.SelectedIndex = 0;
        }

        /// <summary>
        /// Button: Export/Abort
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            // The caption is the only mode marker checked here. SetRunning sets it to abortText
            // only while a run is active, and any other caption starts a new export.
            if (btnExport.Text.Equals(abortText))
            {
                // Only sets the runner's flag; the timer notices the stop and resets the buttons.
                exportRunner.CancelRequested = true;
            }
            else
            {
                // Description carries the output path. Mode maps combo index 0 to Primary and any
                // other index to Secondary. IsEnabled carries the titles checkbox.
                DialectOption exportConfig = new DialectOption()
                                    {
                                        Description = txtFilePath.Text,
                                        Mode = cmbDelimiter.SelectedIndex == 0 ? DialectOption.ModeKind.Primary : DialectOption.ModeKind.Secondary,
                                        IsEnabled = chkIncludeTitles.Checked
                                    };

                // A new runner for each run, so counters from an earlier run are never shown.
                exportRunner = new ExportRunner();
                // Prepare gets the database and table that ShowForTable stored, before the state
                // says Running.
                exportRunner.Prepare(source, database, exportConfig);
                state = ExportState.Running;
                SetRunning(true);
                // Started after SetRunning, so the timer is already on when the runner begins.
                exportRunner.Start();
            }
        }

        /// <summary>
        /// Sets the default output file path for the table and the chosen delimiter
        /// </summary>
        private void SetDefaultFilePath()
        {
            // Rebuilds the whole path in the default folder, replacing any path the user typed or
            // browsed.
            string extension = cmbDelimiter.SelectedIndex == 0 ? LazyStringTable.tt() : LazyStringTable.sc();
            // Example: with table text T and index 0, the file name is T followed by the tt()
            // extension, placed in the folder from FileHelper.e().
            txtFilePath.Text = System.IO.Path.Combine(FileHelper.e(), txtTableName.Text + extension);
        }

        /// <summary>
        /// Sets the table name before building the default path, since the file name comes from it.
        /// </summary>
        public void ShowForTable(Database3 converter, TableInfo source, IWin32Window own)
        {
            // The quoted qualified name is built twice: once for the window title after the Bdz()
            // prefix, and once for the read-only box that SetDefaultFilePath reads. The box must
            // be filled before the path is built.
            Text = LazyStringTable.Bdz() + source.QuoteQualifiedName(LazyStringTable.E());
            txtTableName.Text = source.QuoteQualifiedName(LazyStringTable.E());
            SetDefaultFilePath();

            // The table box is read-only, so keyboard focus skips it.
            txtTableName.TabStop = false;          
            btnExport.Focus();

            database = converter;
            this.source = source;

            lblStatus.Text = LazyStringTable.E();

            // Leaves the button in Export mode with the timer off, so reopening the dialog after a
            // run starts with no polling.
            SetRunning( false );

            ShowDialog(own);
        }

        /// <summary>
        /// Close is off during a run, and the timer polls only while running.
        /// </summary>
        private void SetRunning(bool running)
        {
            btnClose.Enabled = !running;
            // The timer runs only while an export is active, so ticks stop after a final message.
            exportTimer.Enabled = running;
            btnExport.Text = (running ? abortText : exportText);
            Logger.A( running );
        }

        /// <summary>
        /// Output file chooser
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BrowseFile_Click(object sender, EventArgs e)
        {
            // Uses the same index rule as SetDefaultFilePath, so the browse filter matches the
            // default extension.
            string extension = cmbDelimiter.SelectedIndex == 0 ? LazyStringTable.BEa() : LazyStringTable.BEA();
            string chosenFile = FileHelper.A(extension, null, true, null, null);
            // A null result leaves the current path as it was.
            if (chosenFile != null)
            {
                txtFilePath.Text = chosenFile;
            }
        }

        /// <summary>
        /// Timer tick, updates status bar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExportTimer_Tick(object sender, EventArgs e)
        {
            // Ticks can come before the first Export, when no runner exists yet.
            if (exportRunner == null)
            {
                return;
            }

            // Finished is checked before failed, so a runner reporting both shows as completed.
            if (exportRunner.IsSucceeded())
            {
                // Completed and Failed are final for this runner, because SetRunning(false) below
                // stops further ticks.
                state = ExportState.Completed;
            }
            else if (exportRunner.IsDone)
            {
                state = ExportState.Failed;
            }

            // Shows progress while running. Completed and Failed show one final message and stop
            // the timer, so they are not repeated.
            if (state == ExportState.Running)
            {
                // Example: with 120 rows exported and 2 errors, the label reads aZS(), then 120,
                // then BDo(), then 2, then aEm(). Progress uses RowsExported, while the final
                // messages use TotalRows.
                string statusMessage =  LazyStringTable.aZS() 
                                        + exportRunner.RowsExported.ToString()
                                        + LazyStringTable.BDo()
                                        + exportRunner.ErrorCount.ToString()
                                        + LazyStringTable.aEm();

                lblStatus.Text = statusMessage;
            }
            else if (state == ExportState.Completed)
            {
                string lastMessage = LazyStringTable.BEB() + exportRunner.TotalRows.ToString() + LazyStringTable.BDo() + exportRunner.ErrorCount.ToString() + LazyStringTable.aEm();
                lblStatus.Text = lastMessage;
                // Stopping the timer here keeps the final message from being overwritten and
                // restores the Export caption and the Close button.
                SetRunning(false);
            }
            else if (state == ExportState.Failed)
            {
                string pipeFailedMessage = LazyStringTable.BEb() + exportRunner.TotalRows.ToString() + LazyStringTable.BDo() + exportRunner.ErrorCount.ToString() + LazyStringTable.aEm();
                lblStatus.Text = pipeFailedMessage;
                // Failed ends the same way as Completed; only the message prefix differs.
                SetRunning(false);
            }
            else if (state == ExportState.Idle)
            {
                lblStatus.Text = LazyStringTable.E();
            }
        }

        /// <summary>
        /// Updates the default file path when the delimiter changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DelimiterCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every selection change rebuilds the whole path, discarding any path the user typed
            // or browsed.
            SetDefaultFilePath();
        }

        #region Initialize
        /// <summary>
        /// Initializes text of all controls
        /// </summary>
        private void InitializeText()
        {
            // Runs after InitializeComponent, so these texts replace the designer's
            // LazyStringTable captions.
            grpExportParameters.Text = Properties.Strings.ExportParameters;
            lblDelimiter.Text = Properties.Strings.Delimiter;
            btnBrowse.Text = Properties.Strings.Browse;
            lblPath.Text = Properties.Strings.Path;
            lblTable.Text = Properties.Strings.TableName;
            // The Abort check in the click handler depends on this caption not equalling
            // abortText.
            btnExport.Text = Properties.Strings.Export;
            btnClose.Text = Properties.Strings.Close;
            statusStrip.Text = Properties.Strings.Statusstrip;
            lblStatus.Text = Properties.Strings.ClickExportToBeingTheProcess;
            chkIncludeTitles.Text = Properties.Strings.IncludeTitles;
            Text = Properties.Strings.ExportToTextWizard;
        }
        #endregion

        #region Disposing
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns exportTimer, which was created with it as its container, so
            // disposing components also disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            grpExportParameters = new GroupBox();
            chkIncludeTitles = new CheckBox();
            cmbDelimiter = new ComboBox();
            lblDelimiter = new Label();
            btnBrowse = new TransparentImageButton();
            txtFilePath = new TextBox();
            lblPath = new Label();
            txtTableName = new TextBox();
            lblTable = new Label();
            btnExport = new TransparentImageButton();
            btnClose = new TransparentImageButton();
            statusStrip = new StatusStrip();
            lblStatus = new ToolStripStatusLabel();
            exportTimer = new System.Windows.Forms.Timer(components);
            grpExportParameters.SuspendLayout();
            statusStrip.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox1
            // 
            grpExportParameters.Controls.Add(chkIncludeTitles);
            grpExportParameters.Controls.Add(cmbDelimiter);
            grpExportParameters.Controls.Add(lblDelimiter);
            grpExportParameters.Controls.Add(btnBrowse);
            grpExportParameters.Controls.Add(txtFilePath);
            grpExportParameters.Controls.Add(lblPath);
            grpExportParameters.Controls.Add(txtTableName);
            grpExportParameters.Controls.Add(lblTable);
            grpExportParameters.Location = new System.Drawing.Point(14, 15);
            grpExportParameters.Name = LazyStringTable.aAV();
            grpExportParameters.Size = new System.Drawing.Size(437, 168);
            grpExportParameters.TabIndex = 6;
            grpExportParameters.TabStop = false;
            grpExportParameters.Text = LazyStringTable.BEC();
            // 
            // delim
            // 
            cmbDelimiter.FormattingEnabled = true;
            cmbDelimiter.Location = new System.Drawing.Point(121, 129);
            cmbDelimiter.Name = LazyStringTable.BEc();
            cmbDelimiter.Size = new System.Drawing.Size(192, 21);
            cmbDelimiter.TabIndex = 4;
            cmbDelimiter.SelectedIndexChanged += new System.EventHandler(this.DelimiterCombo_SelectedIndexChanged);
            // 
            // delLbl
            // 
            lblDelimiter.AutoSize = true;
            lblDelimiter.Location = new System.Drawing.Point(68, 132);
            lblDelimiter.Name = LazyStringTable.Zw();
            lblDelimiter.Size = new System.Drawing.Size(47, 13);
            lblDelimiter.TabIndex = 5;
            lblDelimiter.Text = LazyStringTable.Er();
            lblDelimiter.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fileBrwsBtn
            // 
            btnBrowse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnBrowse.Location = new System.Drawing.Point(336, 79);
            btnBrowse.Name = LazyStringTable.zb();
            btnBrowse.Size = new System.Drawing.Size(95, 28);
            btnBrowse.TabIndex = 11;
            btnBrowse.TabStop = false;
            btnBrowse.Text = LazyStringTable.zC();
            btnBrowse.TransparentColor = System.Drawing.Color.White;
            btnBrowse.UseVisualStyleBackColor = true;            
            // 
            // filePath
            // 
            txtFilePath.Location = new System.Drawing.Point(121, 53);
            txtFilePath.Name = LazyStringTable.BED();
            txtFilePath.Size = new System.Drawing.Size(310, 20);
            txtFilePath.TabIndex = 3;
            // 
            // pathLbl
            // 
            lblPath.AutoSize = true;
            lblPath.Location = new System.Drawing.Point(83, 56);
            lblPath.Name = LazyStringTable.aAk();
            lblPath.Size = new System.Drawing.Size(32, 13);
            lblPath.TabIndex = 2;
            lblPath.Text = LazyStringTable.BEd();
            lblPath.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tableNameBox
            // 
            txtTableName.Location = new System.Drawing.Point(121, 27);
            txtTableName.Name = LazyStringTable.BEE();
            txtTableName.ReadOnly = true;
            txtTableName.Size = new System.Drawing.Size(310, 20);
            txtTableName.TabIndex = 10;
            // 
            // tableLbl
            // 
            lblTable.AutoSize = true;
            lblTable.Location = new System.Drawing.Point(47, 30);
            lblTable.Name = LazyStringTable.zA();
            lblTable.Size = new System.Drawing.Size(68, 13);
            lblTable.TabIndex = 0;
            lblTable.Text = LazyStringTable.aeS();
            lblTable.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // expBtn
            // 
            btnExport.DialogResult = System.Windows.Forms.DialogResult.Cancel;            
            btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnExport.Location = new System.Drawing.Point(323, 189);
            btnExport.Name = LazyStringTable.BDH();
            btnExport.Size = new System.Drawing.Size(95, 28);
            btnExport.TabIndex = 1;
            btnExport.Text = LazyStringTable.BDh();
            btnExport.TransparentColor = System.Drawing.Color.White;
            btnExport.UseVisualStyleBackColor = true;
            btnExport.Click += BtnExport_Click;
            // 
            // expCloseBtn
            // 
            btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;            
            btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnClose.Location = new System.Drawing.Point(46, 189);
            btnClose.Name = LazyStringTable.zd();
            btnClose.Size = new System.Drawing.Size(95, 28);
            btnClose.TabIndex = 2;
            btnClose.Text = LazyStringTable.ZG();
            btnClose.TransparentColor = System.Drawing.Color.White;
            btnClose.UseVisualStyleBackColor = true;            
            // 
            // statusStrip1
            // 
            statusStrip.Items.AddRange(new ToolStripItem[] { lblStatus });
            statusStrip.Location = new System.Drawing.Point(0, 230);
            statusStrip.Name = LazyStringTable.ahL();
            statusStrip.Size = new System.Drawing.Size(462, 22);
            statusStrip.TabIndex = 7;
            statusStrip.Text = LazyStringTable.aEB();
            // 
            // statusBox
            // 
            lblStatus.Name = LazyStringTable.ZH();
            lblStatus.Size = new System.Drawing.Size(180, 17);
            lblStatus.Text = LazyStringTable.BEe();
            // 
            // exportTimer
            // 
            exportTimer.Interval = 500;
            exportTimer.Tick += new System.EventHandler(this.ExportTimer_Tick);
            // 
            // titlesChkBox
            // 
            chkIncludeTitles.AutoSize = true;
            chkIncludeTitles.Checked = true;
            chkIncludeTitles.CheckState = System.Windows.Forms.CheckState.Checked;
            chkIncludeTitles.Location = new System.Drawing.Point(336, 131);
            chkIncludeTitles.Name = LazyStringTable.BDL();
            chkIncludeTitles.Size = new System.Drawing.Size(89, 17);
            chkIncludeTitles.TabIndex = 12;
            chkIncludeTitles.Text = LazyStringTable.BDl();
            chkIncludeTitles.UseVisualStyleBackColor = true;
            // 
            // eV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 252);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Controls.Add(this.grpExportParameters);
            this.Name = LazyStringTable.BEF();
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = LazyStringTable.BEf();
            this.grpExportParameters.ResumeLayout(false);
            this.grpExportParameters.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
