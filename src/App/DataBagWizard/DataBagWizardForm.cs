/*
 * Collects an output path and an optional row limit, then exports one table on a background thread
 * while a half-second UI timer polls the job's progress. ShowWizard stores the connection,
 * database and table and blocks in ShowDialog. The first proceed click copies the inputs, starts
 * the timer and the worker thread, and relabels the button so the next click requests an abort.
 * The worker creates the ExportJob and runs the export. The timer, on the UI thread, reads that
 * job's progress, updates the bar and status label, and on completion opens the output folder and
 * can close the dialog.
 */
#nullable disable
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Data;
using System.IO;
using System.Drawing;

using WinSQL.Properties;

using App.Core;
using App.Connections;
using Controls;
using Resources2;

namespace App.DataBagWizard
{
    /// <summary>
    /// Modal dialog that exports one table into a data bag file on a worker thread and polls its
    /// progress with a UI timer.
    /// </summary>
    public class DataBagWizardForm : Form
    {
        /// <summary>
        /// Both captions are read once at construction, and OnProceedClick compares the button text
        /// against these exact values to decide which branch to take.
        /// </summary>
        private readonly string abortText = Strings.Abort;
        private readonly string proceedText = Strings.Proceed;

        /// <summary>
        /// The connection, database and table are set by ShowWizard and passed unchanged to
        /// ExportTable on the worker thread.
        /// </summary>
        private WinSQL.Logic.ConnParamHolder connection;
        /// <summary>
        /// Assigned on the worker thread and read on the UI thread by the timer and the abort
        /// branch; it stays null until RunExport begins.
        /// </summary>
        private ExportJob exportJob;
        private Database3 database;
        private TableInfo table;
        /// <summary>
        /// A new timer is created for each started export and disabled once the job reports
        /// completion.
        /// </summary>
        private System.Windows.Forms.Timer progressTimer;
        private string exportFileName;
        private string maxRowsText;
        /// <summary>
        /// InitializeComponent never creates a container, so this stays null and Dispose only
        /// reaches the base call.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private BorderedPanel topPanel;
        /// <summary>
        /// The bottom panel hosts only the close-on-completion check box, so that box's location is
        /// relative to the panel.
        /// </summary>
        private BorderedPanel bottomPanel;
        private BorderedPanel middlePanel;
        private Label titleLabel;
        private TransparentImageButton closeButton;
        private TransparentImageButton proceedButton;
        private Label descriptionLabel;
        private Label fileNameLabel;
        private TextBox fileNameTextBox;
        private TransparentImageButton browseButton;
        private Label maxRowsLabel;
        private TextBox maxRowsTextBox;
        private ProgressBar progressBar;
        private Label statusLabel;
        private CheckBox closeOnCompletionCheckBox;

        /// <summary>
        /// ApplyStrings runs before LoadImages, so the status label ends up with the wait text
        /// rather than the text ApplyStrings assigns.
        /// </summary>
        public DataBagWizardForm()
        {
            InitializeComponent();
            ApplyStrings();
            LoadImages();
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // Pressing Escape clicks the close button.
            CancelButton = closeButton;
        }

        private void LoadImages()
        {
            browseButton.Image = ImageCatalog.Instance().GetImage(ImageCatalog.ImageKey.FolderIcon);
            closeButton.Image = ImageCatalog.Instance().GetImage(ImageCatalog.ImageKey.CloseIcon);
            proceedButton.Image = ImageCatalog.Instance().GetImage(ImageCatalog.ImageKey.ProceedIcon);
            statusLabel.Text = LazyStringTable.GetWaitText();
            maxRowsTextBox.Text = Strings.StringValue2;
        }

        /// <summary>
        /// This call blocks until the dialog is hidden or closed. The file name box is prefilled
        /// from the bag name and table name.
        /// </summary>
        public void ShowWizard(TableInfo data, IWin32Window wnd, string strBagName, WinSQL.Logic.ConnParamHolder conn, Database3 extractor)
        {
            database = extractor;
            table = data;
            connection = conn;
            Text = Strings.DatabagWizard;
            // ShowWizard replaces the title and window text that ApplyStrings set in the
            // constructor.
            titleLabel.Text = $"{LazyStringTable.GetTitlePrefix()}{data.QuoteQualifiedName(LazyStringTable.GetWaitText())}";
            proceedButton.Text = proceedText;
            // The prefilled path comes from ExportJob.BuildOutputPath using the bag and table
            // names, and the user may edit it before proceeding.
            fileNameTextBox.Text = ExportJob.BuildOutputPath(strBagName, data.TableName);
            ShowDialog(wnd);
        }

        private void OnCloseClick(object sender, EventArgs e)
        {
            // Hiding ends ShowDialog without disposing the form.
            Hide();
        }

        private void OnProceedClick(object sender, EventArgs e)
        {
            // The button's caption doubles as the state flag, so the proceed and abort strings
            // must differ for this branch to work.
            if (proceedButton.Text.Equals(proceedText))
            {
                // The caption is switched first, so any later click takes the abort branch.
                proceedButton.Text = abortText;
                progressTimer = new System.Windows.Forms.Timer
                {
                    Interval = 500
                };
                progressTimer.Tick += OnTimerTick;
                progressTimer.Enabled = true;
                // Only the file box is locked; the row-limit box stays editable, but its value is
                // copied below and later edits do not reach the worker.
                fileNameTextBox.Enabled = false;
                // The worker reads the file name and the row limit from these copies, taken here
                // on the UI thread.
                exportFileName = fileNameTextBox.Text;
                maxRowsText = maxRowsTextBox.Text;
                // The export runs off the UI thread so the dialog stays responsive, and the timer
                // reads progress back on the UI thread every 500 ms.
                new Thread(RunExport).Start();
            }
            else if (proceedButton.Text.Equals(abortText))
            {
                // Passing true requests an abort. The button is then disabled so the request is
                // sent only once.
                exportJob.GetProgress(true);
                proceedButton.Enabled = false;
            }
        }

        private void OnTimerTick(object sender, EventArgs e)
        {
            // exportJob is assigned on the worker thread, so early ticks can run before it exists.
            if (exportJob == null)
            {
                return;
            }
            var status = exportJob.GetProgress(false);
            // The bar uses the ProgressBar default range of 0 to 100 for the value returned by
            // GetPercent.
            progressBar.Value = status.GetPercent();
            // With Current 40 and Total 200 the label shows the progress prefix, 40, the separator
            // text, then 200.
            statusLabel.Text = $"{LazyStringTable.GetProgressPrefix()}{status.Current}{LazyStringTable.GetOfText()}{status.Total}";
            if (status.Completed)
            {
                progressTimer.Enabled = false;
                proceedButton.Text = proceedText;
                // Proceed stays disabled after completion, so the export cannot be started a
                // second time from this dialog.
                proceedButton.Enabled = false;
                // Re-enabling the file box restores it for display only, since proceed stays
                // disabled.
                fileNameTextBox.Enabled = true;

                // A bare file name yields an empty directory, which fails Directory.Exists, so no
                // folder is opened.
                var gFileDir = Path.GetDirectoryName(fileNameTextBox.Text);
                if (gFileDir != null && Directory.Exists(gFileDir))
                {
                    try
                    {
                        // Opening a directory through the shell shows it in the file browser. A
                        // failure is only logged and does not stop completion handling.
                        Process.Start(gFileDir);
                    }
                    catch (Exception x)
                    {
                        Logger.Log(Logger.LogLevel.Error2, $"{LazyStringTable.GetOpenFolderError()}{x.Message}");
                    }
                }

                // The box is checked by default in InitializeComponent, so by default the dialog
                // closes after the folder has been opened.
                if (closeOnCompletionCheckBox.Checked)
                {
                    Close();
                }
            }
        }

        private void RunExport()
        {
            exportJob = new ExportJob();
            // An empty or non-integer row limit is sent to the export as -1.
            if (!int.TryParse(maxRowsText, out int maxRows))
            {
                maxRows = -1;
            }
            try
            {
                // ExportTable runs synchronously on this thread. The UI learns of progress and
                // completion only through GetProgress.
                exportJob.ExportTable(connection, database, table, exportFileName, maxRows);
            }
            catch(Exception x)
            {
                // Export errors are logged here because nothing on this thread could report them
                // to the UI.
                Logger.Log(Logger.LogLevel.Error2, $"{LazyStringTable.GetExportError()}{x.Message}");
            }
        }

        /// <summary>
        /// These captions replace the texts assigned in InitializeComponent.
        /// </summary>
        private void ApplyStrings()
        {
            titleLabel.Text = Strings.Label;
            closeButton.Text = Strings.Close;
            proceedButton.Text = Strings.Proceed;
            fileNameLabel.Text = Strings.DatabagFileName;
            browseButton.Text = Strings.Browse;
            maxRowsLabel.Text = Strings.MaximumRowsToTransfer;
            statusLabel.Text = Strings.MaximumRowsToTransfer;
            closeOnCompletionCheckBox.Text = Strings.CloseUponCompletion;

            Text = Strings.Databagcreatorform;
        }

        /// <summary>
        /// The three panels dock top, fill and bottom to cover the 458 by 295 client area. The
        /// other controls sit at absolute positions on the form.
        /// </summary>
        private void InitializeComponent()
        {
            topPanel = new BorderedPanel();
            bottomPanel = new BorderedPanel();
            middlePanel = new BorderedPanel();
            titleLabel = new Label();
            closeButton = new TransparentImageButton();
            proceedButton = new TransparentImageButton();
            descriptionLabel = new Label();
            fileNameLabel = new Label();
            fileNameTextBox = new TextBox();
            browseButton = new TransparentImageButton();
            maxRowsLabel = new Label();
            maxRowsTextBox = new TextBox();
            progressBar = new ProgressBar();
            statusLabel = new Label();
            closeOnCompletionCheckBox = new CheckBox();
            bottomPanel.SuspendLayout();
            SuspendLayout();
            
            // 
            // topPanel
            // 
            topPanel.Dock = DockStyle.Top;
            topPanel.Location = new Point(0, 0);
            topPanel.Name = LazyStringTable.GetTopPanelName();
            topPanel.Size = new Size(458, 41);
            topPanel.TabIndex = 0;

            // 
            // bottomPanel
            // 
            bottomPanel.Controls.Add(closeOnCompletionCheckBox);
            bottomPanel.Dock = DockStyle.Bottom;
            bottomPanel.Location = new Point(0, 243);
            bottomPanel.Name = LazyStringTable.GetBottomPanelName();
            bottomPanel.Size = new Size(458, 52);
            bottomPanel.TabIndex = 1;

            // 
            // middlePanel
            // 
            middlePanel.Dock = DockStyle.Fill;
            middlePanel.Location = new Point(0, 41);
            middlePanel.Name = LazyStringTable.GetMiddlePanelName();
            middlePanel.Size = new Size(458, 202);
            middlePanel.TabIndex = 2;

            // 
            // titleLabel
            // 
            titleLabel.AutoSize = true;
            titleLabel.Font = new Font(LazyStringTable.GetFontName(), 8.25f, 
                FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(13, 13);
            titleLabel.Name = LazyStringTable.GetTitleLabelName();
            titleLabel.Size = new Size(41, 13);
            titleLabel.TabIndex = 3;
            titleLabel.Text = LazyStringTable.GetLabelName();

            // 
            // closeButton
            // 
            closeButton.ImageAlign = ContentAlignment.MiddleLeft;
            closeButton.Location = new Point(16, 255);
            closeButton.Name = LazyStringTable.GetCloseButtonName();
            closeButton.Size = new Size(95, 28);
            closeButton.TabIndex = 4;
            closeButton.Text = LazyStringTable.GetCloseText();
            closeButton.TransparentColor = Color.White;
            closeButton.UseVisualStyleBackColor = true;
            closeButton.Click += OnCloseClick;

            // 
            // proceedButton
            // 
            proceedButton.ImageAlign = ContentAlignment.MiddleLeft;
            proceedButton.Location = new Point(351, 255);
            proceedButton.Name = LazyStringTable.GetProceedButtonName();
            proceedButton.Size = new Size(95, 28);
            proceedButton.TabIndex = 5;
            proceedButton.Text = LazyStringTable.GetProceedText();
            proceedButton.TransparentColor = Color.White;
            proceedButton.UseVisualStyleBackColor = true;
            proceedButton.Click += OnProceedClick;

            // 
            // descriptionLabel
            // 
            descriptionLabel.Location = new Point(16, 48);
            descriptionLabel.Name = LazyStringTable.GetLabelName();
            descriptionLabel.Size = new Size(430, 39);
            descriptionLabel.TabIndex = 6;
            descriptionLabel.Text = LazyStringTable.GetDescriptionText();

            // 
            // fileNameLabel
            // 
            fileNameLabel.AutoSize = true;
            fileNameLabel.Location = new Point(16, 102);
            fileNameLabel.Name = LazyStringTable.GetFileNameLabelName();
            fileNameLabel.Size = new Size(102, 13);
            fileNameLabel.TabIndex = 7;
            fileNameLabel.Text = LazyStringTable.GetFileNameLabelText();

            // 
            // fileNameTextBox
            // 
            fileNameTextBox.Location = new Point(19, 119);
            fileNameTextBox.Name = LazyStringTable.GetFileNameBoxName();
            fileNameTextBox.Size = new Size(326, 20);
            fileNameTextBox.TabIndex = 8;

            // 
            // browseButton
            // 
            browseButton.ImageAlign = ContentAlignment.MiddleLeft;
            browseButton.Location = new Point(351, 114);
            browseButton.Name = LazyStringTable.GetBrowseButtonName();
            browseButton.Size = new Size(95, 28);
            browseButton.TabIndex = 9;
            browseButton.Text = LazyStringTable.GetBrowseText();
            browseButton.TransparentColor = Color.White;
            browseButton.UseVisualStyleBackColor = true;

            // 
            // maxRowsLabel
            // 
            maxRowsLabel.AutoSize = true;
            maxRowsLabel.Location = new Point(16, 154);
            maxRowsLabel.Name = LazyStringTable.GetMaxRowsLabelName();
            maxRowsLabel.Size = new Size(132, 13);
            maxRowsLabel.TabIndex = 10;
            maxRowsLabel.Text = LazyStringTable.GetMaxRowsText();

            // 
            // maxRowsTextBox
            // 
            maxRowsTextBox.Location = new Point(285, 151);
            maxRowsTextBox.Name = LazyStringTable.GetMaxRowsBoxName();
            maxRowsTextBox.Size = new Size(60, 20);
            maxRowsTextBox.TabIndex = 11;

            // 
            // progressBar
            // 
            progressBar.Location = new Point(16, 213);
            progressBar.Name = LazyStringTable.GetProgressBarName();
            progressBar.Size = new Size(430, 14);
            progressBar.TabIndex = 12;

            // 
            // statusLabel
            // 
            statusLabel.Location = new Point(16, 197);
            statusLabel.AutoSize = true;
            statusLabel.Name = LazyStringTable.GetStatusLabelName();
            statusLabel.Size = new Size(132, 13);
            statusLabel.TabIndex = 13;
            statusLabel.Text = LazyStringTable.GetMaxRowsText();

            // 
            // closeOnCompletionCheckBox
            // 
            closeOnCompletionCheckBox.AutoSize = true;
            closeOnCompletionCheckBox.Checked = true;
            closeOnCompletionCheckBox.CheckState = CheckState.Checked;
            closeOnCompletionCheckBox.Location = new Point(118, 22);
            closeOnCompletionCheckBox.Name = LazyStringTable.GetCloseCheckBoxName();
            closeOnCompletionCheckBox.Size = new Size(133, 17);
            closeOnCompletionCheckBox.TabIndex = 0;
            closeOnCompletionCheckBox.Text = LazyStringTable.GetCloseCheckBoxText();
            closeOnCompletionCheckBox.UseVisualStyleBackColor = true;
            
            // 
            // DataBagWizardForm
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(458, 295);
            Controls.Add(statusLabel);
            Controls.Add(progressBar);
            Controls.Add(maxRowsTextBox);
            Controls.Add(maxRowsLabel);
            Controls.Add(browseButton);
            Controls.Add(fileNameTextBox);
            Controls.Add(fileNameLabel);
            Controls.Add(descriptionLabel);
            Controls.Add(proceedButton);
            Controls.Add(closeButton);
            Controls.Add(titleLabel);
            Controls.Add(middlePanel);
            Controls.Add(bottomPanel);
            Controls.Add(topPanel);
            Name = LazyStringTable.GetFormName();
            StartPosition = FormStartPosition.CenterParent;
            Text = LazyStringTable.GetFormName();
            bottomPanel.ResumeLayout(false);
            bottomPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Disposes the components container when one exists, then lets the base Form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
