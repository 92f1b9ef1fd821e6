/*
 * Runs a list of SQL script files against one database, batch by batch, on a worker thread, and
 * shows progress in a modal dialog. Files come in through the add button or by drag-and-drop, and
 * each becomes a FileExecutionJob whose background batch count calls back through RefreshFileList.
 * RefreshFileListCore totals those counts and enables Execute once every job has been counted.
 * StartExecution resets the counters and starts ExecuteAll on a new thread. ExecuteAll copies the
 * list on the UI thread, runs each file through ExecuteFile and ExecuteStatement, and writes a
 * summary to a log for that run. Meanwhile the timer repaints progress from shared fields, and
 * closing the form sets cancelled, which the worker checks before each batch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using App.Connections;
using App.Core;
using App.History;
using Controls;
using Data.Generation;
using Resources2;
using Font = System.Drawing.Font;
using FontStyle = System.Drawing.FontStyle;
using Timer = System.Windows.Forms.Timer;

namespace Dialogs
{
    /// <summary>
    /// Runs the listed SQL files one batch at a time on a background thread. A 500 ms UI timer
    /// polls the shared counters for display. Counters are plain fields written by the worker and
    /// read by the timer without locking.
    /// </summary>
    public class ExecuteScriptsForm : Form, IExecutionHost
    {
        /// <summary>
        /// Set by OnFormClosing on the UI thread and read by the worker before each file and each
        /// batch. ExecuteAll clears it when a run begins.
        /// </summary>
        private bool cancelled;
        /// <summary>
        /// Incremented by the worker for each failed batch and reset by StartExecution.
        /// </summary>
        private int errorCount;
        /// <summary>
        /// Built by ExecuteAll at the start of each run. Every log write, flush and close during
        /// that run uses this name.
        /// </summary>
        private string logName;
        /// <summary>
        /// Set by ExecuteAll after the summary is written. OnTimerTick uses it to stop the timer,
        /// and StartExecution uses it to tell a finished run from an active one.
        /// </summary>
        private bool executionFinished;
        /// <summary>
        /// Batches read so far from the file being run. ExecuteFile resets it for each file.
        /// </summary>
        private int currentFileProgress;
        private DateTime startTime;
        private int successCount;
        /// <summary>
        /// Sum of the finished batch counts, recomputed by RefreshFileListCore. It is the divisor
        /// for the overall bar.
        /// </summary>
        private int totalLineCount;
        /// <summary>
        /// Copied from job.LineCount when a file starts. If that job is still counting, the value
        /// is -1 and the per-file bar stays at 0.
        /// </summary>
        private int currentFileLineCount;
        private IContainer components;
        /// <summary>
        /// Set only by ShowForExecution. ExecuteStatement sends every non-empty batch to it.
        /// </summary>
        private Database3 database;
        private BorderedPanel headerPanel;
        private Label instructionsLabel;
        private ImageListBox fileListBox;
        private GroupBox statusGroupBox;
        private Label overallStatusCaptionLabel;
        private Label currentFileStatusCaptionLabel;
        private Label errorCountCaptionLabel;
        private Label successCountCaptionLabel;
        private Label executingCaptionLabel;
        private Label totalFilesCaptionLabel;
        private TransparentImageButton addFilesButton;
        private TransparentImageButton executeButton;
        private TransparentImageButton closeButton;
        private ProgressBar overallProgressBar;
        private ProgressBar currentFileProgressBar;
        private Label errorCountLabel;
        private Label successCountLabel;
        private Label executingLabel;
        private Label totalFilesLabel;
        private Timer refreshTimer;

        public ExecuteScriptsForm()
        {
            InitializeComponent();
            // Both calls set properties on controls that InitializeComponent creates, so they must
            // run after it.
            ApplyLocalizedText();
            InitializeControls();
            // Maps Escape to the close button.
            CancelButton = closeButton;
        }

        #region IExecutionHost Members

        /// <summary>
        /// Called from the per-file counting threads, so the work is marshalled onto the UI thread
        /// before touching list items.
        /// </summary>
        public void RefreshFileList()
        {
            // This is true when the call comes from a counting thread. Invoke blocks that thread
            // until the UI thread has finished the refresh.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(RefreshFileListCore));
            }
            else
            {
                RefreshFileListCore();
            }
        }

        #endregion

        /// <summary>
        /// The timer is created with the components container, so disposing the container disposes
        /// the timer too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void AddFile(string filePath)
        {
            // The same path can be added more than once. Each addition gets its own job and its
            // own count.
            FileExecutionJob job = new FileExecutionJob(this, filePath);
            // The job starts counting batches as soon as it is built. Its status text is
            // "counting" until the count arrives.
            ListItem item = new ListItem(job.GetStatusText(), filePath, 66, job);
            fileListBox.Items.Add(item);
        }

        private void ShowLogPrompt()
        {
            // Flushes before asking, so the opened log holds everything written. The writer closes
            // whatever the answer is.
            LogFileManager.GetInstance().FlushWriter(logName, false);
            // Runs on the UI thread, because ExecuteAll reaches this method through Invoke.
            if (Logger.AskYesNo(WinSQL.Properties.Strings.QueryExecutionCompletedWouldYouLikeToSeeALog, LazyStringTable.adY()))
            {
                LogFileManager.GetInstance().OpenFile(logName);
            }
            LogFileManager.GetInstance().CloseWriter(logName, false);
        }

        /// <summary>
        /// A second start is ignored while a run is active. The counters are reset, so success
        /// and error totals cover one run.
        /// </summary>
        private void StartExecution()
        {
            // A run counts as active while the timer is on and the worker has not flagged the end.
            // Example: if a run has finished but the timer has not ticked yet, Enabled is true but
            // executionFinished is also true, so a new run may start.
            if (refreshTimer.Enabled && !executionFinished)
            {
                return;
            }
            // Cleared before the worker starts, so the next tick does not stop the timer straight
            // away.
            executionFinished = false;
            successCount = 0;
            errorCount = 0;
            // The worker copies fileListBox.Items on the UI thread before running them.
            new Thread(ExecuteAll).Start();
            refreshTimer.Enabled = true;
        }

        private void InitializeControls()
        {
            addFilesButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.AddFiles);
            executeButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CreateTable2);
            closeButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CloseIcon);
            // Without AllowDrop the DragEnter and DragDrop handlers wired below would never fire.
            fileListBox.AllowDrop = true;
            fileListBox.DragDrop += OnFileListDragDrop;
            fileListBox.DragEnter += OnFileListDragEnter;
            closeButton.Click += OnCloseClick;
            fileListBox.Images = ImageCatalog.GetInstance().GetImageList();
            executeButton.Click += OnExecuteClick;
            addFilesButton.Click += OnAddFilesClick;
        }

        public void ShowForExecution(Database3 targetDatabase, IWin32Window owner)
        {
            database = targetDatabase;
            // ShowDialog blocks the caller until the form closes. Closing the form sets cancelled
            // through OnFormClosing.
            ShowDialog(owner);
        }

        /// <summary>
        /// Per-file progress counts batches read, so it is measured in the same unit as
        /// job.LineCount.
        /// </summary>
        private void ExecuteFile(FileExecutionJob job)
        {
            currentFileLineCount = job.LineCount;
            currentFileProgress = 0;
            // Shown by the executing label and written into the error log lines for failed
            // batches.
            currentFile = job.FilePath;

            BatchExecutor executor = new BatchExecutor();
            // A file that cannot be opened is logged and skipped. Its batches are not counted as
            // errors.
            if (!executor.Open(job.FilePath))
            {
                // Written on the worker thread. The run then moves on to the next file.
                LogFileManager.GetInstance().WriteToDefault(logName, LazyStringTable.Pw() + job.FilePath + LazyStringTable.BGy(), false);
            }
            else
            {
                // Checked once before the first batch. A file reached after a cancel is logged as
                // cancelled without running any batch.
                if (cancelled)
                {
                    LogFileManager.GetInstance().WriteToDefault(logName, LazyStringTable.BGZ() + job.FilePath + LazyStringTable.BGz(), false);
                }
                else
                {
                    // Statement numbers start at 1 within each file.
                    int num = 1;
                    while (true)
                    {
                        // Cancellation is checked before each batch, so the batch in progress
                        // always completes.
                        if (cancelled)
                        {
                            LogFileManager.GetInstance().WriteToDefault(logName, LazyStringTable.BGZ() + job.FilePath + LazyStringTable.BGz(), false);
                            break;
                        }
                        // Returns the next batch, or null at the end of the file, which ends the
                        // loop.
                        string str = executor.ReadNextLine();
                        if (str == null)
                        {
                            break;
                        }
                        ExecuteStatement(num, str);
                        // Incremented after ExecuteStatement, so the per-file bar counts only
                        // batches that have finished.
                        currentFileProgress++;
                        num++;
                    }
                }
            }
        }

        /// <summary>
        /// The log name carries a timestamp, so each run writes its own file.
        /// </summary>
        private void ExecuteAll()
        {
            // Runs on the worker thread, so the log name is ready before any file starts.
            logName = LazyStringTable.BgA() + FileHelper.GetTimestamp(DateTime.Now);
            LogFileManager.GetInstance().Write(logName, LazyStringTable.Bga(), LazyStringTable.sc(), false, false, true);
            startTime = DateTime.Now;
            // Cleared on the worker at the start of each run, so a cancel left over from an
            // earlier run does not stop this one.
            cancelled = false;
            List<ListItem> items = new List<ListItem>();
            // Invoke blocks the worker until the UI thread has copied the items. Files added after
            // the copy are not run in this run.
            Invoke(new MethodInvoker(delegate
            {
                foreach (ListItem listItem in fileListBox.Items)
                {
                    items.Add(listItem);
                }
            }));
            foreach (ListItem item in items)
            {
                // Items whose tag is not a FileExecutionJob are skipped.
                FileExecutionJob job = item.GetTag() as FileExecutionJob;
                if (job != null)
                {
                    ExecuteFile(job);
                }
            }
            TimeSpan elapsed = DateTime.Now - startTime;
            LogFileManager.GetInstance().WriteToDefault(logName, LazyStringTable.BGq(), false);
            // Summary line for the run: elapsed time, success count and error count, placed
            // between two separator writes.
            LogFileManager.GetInstance().WriteToDefault(logName, LazyStringTable.BgB() + elapsed.ToString(LazyStringTable.Bgb()) + LazyStringTable.BgC() + successCount + LazyStringTable.Bgc() + errorCount, false);
            LogFileManager.GetInstance().WriteToDefault(logName, LazyStringTable.BGq(), false);
            // Set before the prompt, so the timer stops on its next tick while the prompt is still
            // shown.
            executionFinished = true;
            // A cancel comes from the form closing, so the writer is closed without asking about
            // the log.
            if (cancelled)
            {
                LogFileManager.GetInstance().CloseWriter(logName, false);
                return;
            }
            // ExecuteAll normally runs on the worker, where this is true. The direct call below
            // covers a call from the UI thread.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(ShowLogPrompt));
                return;
            }
            ShowLogPrompt();
        }

        private void OnAddFilesClick(object sender, EventArgs e)
        {
            string filePath = FileHelper.BrowseForFile(LazyStringTable.Tn(), null, true, null, null);
            // A null or empty result adds nothing. Unlike a drop, this path neither checks the
            // extension nor disables the execute button.
            if (string.IsNullOrEmpty(filePath))
            {
                return;
            }
            AddFile(filePath);
        }

        private void OnCloseClick(object sender, EventArgs e)
        {
            Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only signals the worker, which stops before its next batch. The form does not wait
            // for the worker to finish.
            cancelled = true;
            base.OnFormClosing(e);
        }

        private void OnFileListDragEnter(object sender, DragEventArgs e)
        {
            // Copy is offered for any drag. The drop handler then filters what was actually
            // dragged.
            e.Effect = DragDropEffects.Copy;
        }

        private void OnFileListDragDrop(object sender, DragEventArgs e)
        {
            // The execute button stays disabled until RefreshFileListCore sees every job counted.
            // A drop with no files still disables it.
            executeButton.Enabled = false;
            // The as cast yields null when the data is not a file drop, and nothing is added.
            string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (files != null && files.Length != 0)
            {
                foreach (string text in files)
                {
                    // Unsupported extensions are added only after the user confirms. Declining
                    // skips just that file.
                    if (!FileExtensions.IsSupportedFile(text) && !Logger.AskYesNo(LazyStringTable.Ui() + text + LazyStringTable.BgD(), LazyStringTable.adY()))
                    {
                        continue;
                    }
                    AddFile(text);
                }
            }
            // Refreshes the file count right away. Batch totals follow as each job's count calls
            // back.
            UpdateStatus();
        }

        private void OnExecuteClick(object sender, EventArgs e)
        {
            StartExecution();
        }

        /// <summary>
        /// Runs one last UpdateStatus on the tick that turns the timer off, so the final counts get
        /// shown.
        /// </summary>
        private void OnTimerTick(object sender, EventArgs e)
        {
            if (executionFinished)
            {
                refreshTimer.Enabled = false;
            }
            // On the stopping tick this is the last refresh, so it shows the final counts.
            UpdateStatus();
        }

        /// <summary>
        /// Path of the file the worker is running. Its starting value matches the text
        /// InitializeComponent gives the executing label.
        /// </summary>
        private string currentFile = LazyStringTable.Bcp();

        /// <summary>
        /// Every batch counts toward success or error. This keeps success plus error in step with
        /// the batch totals used for progress.
        /// </summary>
        private void ExecuteStatement(int statementNumber, string statement)
        {
            // The option is read again for each batch.
            if (AppSettings.GetInstance().GetQueryOptions().StripComments())
            {
                statement = SqlFormatter.GetInstance().StripComments(statement, true);
            }
            // A batch that becomes empty after comment stripping is logged and counted as a
            // success, not sent to the database.
            if (string.IsNullOrEmpty(statement))
            {
                successCount++;
                LogFileManager.GetInstance().WriteToDefault(logName, LazyStringTable.Bgd() + statementNumber + LazyStringTable.BgE(), false);
                return;
            }
            StringBuilder stringBuilder = new StringBuilder();
            // On failure the builder holds the message text, which is written to the log below.
            if (database.ExecuteSingleStatement(statement, stringBuilder))
            {
                successCount++;
                return;
            }
            // A failure writes three entries: the statement number and file, the statement text,
            // and the message.
            LogFileManager.GetInstance().WriteToDefault(logName, LazyStringTable.Bge() + statementNumber + LazyStringTable.PY() + currentFile + LazyStringTable.BgF(), false);
            LogFileManager.GetInstance().WriteToDefault(logName, LazyStringTable.Bgf() + Logger.NewLine + statement + Logger.NewLine, false);
            LogFileManager.GetInstance().WriteToDefault(logName, LazyStringTable.aza() + stringBuilder + Logger.NewLine + Logger.NewLine, false);
            errorCount++;
        }

        private void UpdateStatus()
        {
            // The timer and drop handlers run on the UI thread, so they take the direct path.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(UpdateStatusCore));
                return;
            }
            UpdateStatusCore();
        }

        private void UpdateStatusCore()
        {
            // Counts every list item, not the files finished so far.
            totalFilesLabel.Text = fileListBox.Items.Count.ToString() ?? LazyStringTable.E();
            successCountLabel.Text = successCount.ToString() ?? LazyStringTable.E();
            errorCountLabel.Text = errorCount.ToString() ?? LazyStringTable.E();
            executingLabel.Text = currentFile;
            // Stays 0 while no count has finished, which also avoids dividing by zero.
            if (totalLineCount > 0)
            {
                // Percent of all counted batches finished so far. For example, 30 finished out of
                // 120 shows 25. The cap at 100 keeps the bar in range if the counts exceed the
                // total.
                int num = (successCount + errorCount) * 100 / totalLineCount;
                if (num > 100)
                {
                    num = 100;
                }
                overallProgressBar.Value = num;
            }
            else
            {
                overallProgressBar.Value = 0;
            }
            // Also guards the -1 that a still-counting job leaves here.
            if (currentFileLineCount > 0)
            {
                // For example, 7 of 20 batches gives 35. Integer division rounds down.
                int num2 = currentFileProgress * 100 / currentFileLineCount;
                if (num2 > 100)
                {
                    num2 = 100;
                }
                currentFileProgressBar.Value = num2;
            }
            else
            {
                currentFileProgressBar.Value = 0;
            }
        }

        /// <summary>
        /// Totals the batch counts of files whose counting has finished. Execution is enabled only
        /// once no job is still at -1. An empty list also enables it.
        /// </summary>
        private void RefreshFileListCore()
        {
            // Stays true unless some job is still at -1.
            bool flag = true;
            int num = 0;
            foreach (ListItem item in fileListBox.Items)
            {
                FileExecutionJob job = item.GetTag() as FileExecutionJob;
                if (job != null)
                {
                    // -1 means counting has not finished. Any other negative value is left out of
                    // the total but does not block execution.
                    if (job.LineCount == -1)
                    {
                        flag = false;
                    }
                    int lineCount = job.LineCount;
                    if (lineCount >= 0)
                    {
                        num += lineCount;
                    }
                    // Replaces the item's text with either the counting message or the count.
                    item.SetSecondaryText(job.GetStatusText());
                }
            }
            if (flag)
            {
                // This only ever enables the button. Disabling it happens in the drop handler.
                executeButton.Enabled = true;
            }
            totalLineCount = num;
            // The list is owner-drawn, so it is repainted to show the new secondary text.
            fileListBox.Invalidate();
        }

        private void ApplyLocalizedText()
        {
            // Replaces the designer text set in InitializeComponent with localized resource
            // strings.
            statusGroupBox.Text = WinSQL.Properties.Strings.ExecutionStatus;
            errorCountLabel.Text = WinSQL.Properties.Strings.StringValue3;
            successCountLabel.Text = WinSQL.Properties.Strings.StringValue3;
            executingLabel.Text = WinSQL.Properties.Strings.NA;
            totalFilesLabel.Text = WinSQL.Properties.Strings.StringValue3;
            overallStatusCaptionLabel.Text = WinSQL.Properties.Strings.OverallStatus;
            currentFileStatusCaptionLabel.Text = WinSQL.Properties.Strings.CurrentFileStatus;
            errorCountCaptionLabel.Text = WinSQL.Properties.Strings.ErrorCount;
            successCountCaptionLabel.Text = WinSQL.Properties.Strings.SuccessCount;
            executingCaptionLabel.Text = WinSQL.Properties.Strings.Executing;
            totalFilesCaptionLabel.Text = WinSQL.Properties.Strings.TotalFiles;
            instructionsLabel.Text = WinSQL.Properties.Strings.SelectSqlFilesToExecute;
            closeButton.Text = WinSQL.Properties.Strings.Close;
            executeButton.Text = WinSQL.Properties.Strings.Execute;
            addFilesButton.Text = WinSQL.Properties.Strings.AddFiles;
            Text = WinSQL.Properties.Strings.ScriptingWizard;
        }

        /// <summary>
        /// Builds the controls and their layout. It also creates the timer inside the components
        /// container, with a 500 ms interval and OnTimerTick as its handler. The timer is not
        /// enabled here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            statusGroupBox = new GroupBox();
            overallProgressBar = new ProgressBar();
            currentFileProgressBar = new ProgressBar();
            errorCountLabel = new Label();
            successCountLabel = new Label();
            executingLabel = new Label();
            totalFilesLabel = new Label();
            overallStatusCaptionLabel = new Label();
            currentFileStatusCaptionLabel = new Label();
            errorCountCaptionLabel = new Label();
            successCountCaptionLabel = new Label();
            executingCaptionLabel = new Label();
            totalFilesCaptionLabel = new Label();
            closeButton = new TransparentImageButton();
            executeButton = new TransparentImageButton();
            addFilesButton = new TransparentImageButton();
            fileListBox = new ImageListBox();
            headerPanel = new BorderedPanel();
            instructionsLabel = new Label();
            refreshTimer = new Timer(components);
            statusGroupBox.SuspendLayout();
            headerPanel.SuspendLayout();
            SuspendLayout();
            statusGroupBox.Controls.Add(overallProgressBar);
            statusGroupBox.Controls.Add(currentFileProgressBar);
            statusGroupBox.Controls.Add(errorCountLabel);
            statusGroupBox.Controls.Add(successCountLabel);
            statusGroupBox.Controls.Add(executingLabel);
            statusGroupBox.Controls.Add(totalFilesLabel);
            statusGroupBox.Controls.Add(overallStatusCaptionLabel);
            statusGroupBox.Controls.Add(currentFileStatusCaptionLabel);
            statusGroupBox.Controls.Add(errorCountCaptionLabel);
            statusGroupBox.Controls.Add(successCountCaptionLabel);
            statusGroupBox.Controls.Add(executingCaptionLabel);
            statusGroupBox.Controls.Add(totalFilesCaptionLabel);
            statusGroupBox.Location = new Point(12, 172);
            statusGroupBox.Name = LazyStringTable.aAV();
            statusGroupBox.Size = new Size(362, 201);
            statusGroupBox.TabIndex = 2;
            statusGroupBox.TabStop = false;
            statusGroupBox.Text = LazyStringTable.BgG();
            overallProgressBar.Location = new Point(126, 160);
            overallProgressBar.Name = LazyStringTable.Bgg();
            overallProgressBar.Size = new Size(222, 23);
            overallProgressBar.TabIndex = 11;
            currentFileProgressBar.Location = new Point(126, 131);
            currentFileProgressBar.Name = LazyStringTable.BgH();
            currentFileProgressBar.Size = new Size(222, 23);
            currentFileProgressBar.TabIndex = 10;
            errorCountLabel.AutoSize = true;
            errorCountLabel.Location = new Point(123, 109);
            errorCountLabel.Name = LazyStringTable.Bgh();
            errorCountLabel.Size = new Size(13, 13);
            errorCountLabel.TabIndex = 9;
            errorCountLabel.Text = LazyStringTable.Rj();
            successCountLabel.AutoSize = true;
            successCountLabel.Location = new Point(123, 81);
            successCountLabel.Name = LazyStringTable.BgI();
            successCountLabel.Size = new Size(13, 13);
            successCountLabel.TabIndex = 8;
            successCountLabel.Text = LazyStringTable.Rj();
            executingLabel.AutoSize = true;
            executingLabel.Location = new Point(123, 54);
            executingLabel.Name = LazyStringTable.Bgi();
            executingLabel.Size = new Size(27, 13);
            executingLabel.TabIndex = 7;
            executingLabel.Text = LazyStringTable.Bcp();
            totalFilesLabel.AutoSize = true;
            totalFilesLabel.Location = new Point(123, 27);
            totalFilesLabel.Name = LazyStringTable.BgJ();
            totalFilesLabel.Size = new Size(13, 13);
            totalFilesLabel.TabIndex = 6;
            totalFilesLabel.Text = LazyStringTable.Rj();
            overallStatusCaptionLabel.Font = new Font(LazyStringTable.aAt(), 8.25f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
            overallStatusCaptionLabel.Location = new Point(17, 163);
            overallStatusCaptionLabel.Name = LazyStringTable.Zt();
            overallStatusCaptionLabel.Size = new Size(100, 18);
            overallStatusCaptionLabel.TabIndex = 5;
            overallStatusCaptionLabel.Text = LazyStringTable.Bgj();
            overallStatusCaptionLabel.TextAlign = ContentAlignment.TopRight;
            currentFileStatusCaptionLabel.Font = new Font(LazyStringTable.aAt(), 8.25f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
            currentFileStatusCaptionLabel.Location = new Point(17, 136);
            currentFileStatusCaptionLabel.Name = LazyStringTable.aDC();
            currentFileStatusCaptionLabel.Size = new Size(100, 18);
            currentFileStatusCaptionLabel.TabIndex = 4;
            currentFileStatusCaptionLabel.Text = LazyStringTable.BgK();
            currentFileStatusCaptionLabel.TextAlign = ContentAlignment.TopRight;
            errorCountCaptionLabel.Font = new Font(LazyStringTable.aAt(), 8.25f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
            errorCountCaptionLabel.Location = new Point(17, 109);
            errorCountCaptionLabel.Name = LazyStringTable.aaL();
            errorCountCaptionLabel.Size = new Size(100, 18);
            errorCountCaptionLabel.TabIndex = 3;
            errorCountCaptionLabel.Text = LazyStringTable.Bgk();
            errorCountCaptionLabel.TextAlign = ContentAlignment.TopRight;
            successCountCaptionLabel.Font = new Font(LazyStringTable.aAt(), 8.25f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
            successCountCaptionLabel.Location = new Point(17, 81);
            successCountCaptionLabel.Name = LazyStringTable.Zv();
            successCountCaptionLabel.Size = new Size(100, 18);
            successCountCaptionLabel.TabIndex = 2;
            successCountCaptionLabel.Text = LazyStringTable.BgL();
            successCountCaptionLabel.TextAlign = ContentAlignment.TopRight;
            executingCaptionLabel.Font = new Font(LazyStringTable.aAt(), 8.25f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
            executingCaptionLabel.Location = new Point(17, 54);
            executingCaptionLabel.Name = LazyStringTable.Zw();
            executingCaptionLabel.Size = new Size(100, 18);
            executingCaptionLabel.TabIndex = 1;
            executingCaptionLabel.Text = LazyStringTable.Bgl();
            executingCaptionLabel.TextAlign = ContentAlignment.TopRight;
            totalFilesCaptionLabel.Font = new Font(LazyStringTable.aAt(), 8.25f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
            totalFilesCaptionLabel.Location = new Point(17, 27);
            totalFilesCaptionLabel.Name = LazyStringTable.aAk();
            totalFilesCaptionLabel.Size = new Size(100, 18);
            totalFilesCaptionLabel.TabIndex = 0;
            totalFilesCaptionLabel.Text = LazyStringTable.BgM();
            totalFilesCaptionLabel.TextAlign = ContentAlignment.TopRight;
            closeButton.ImageAlign = ContentAlignment.MiddleLeft;
            closeButton.Location = new Point(400, 350);
            closeButton.Name = LazyStringTable.zd();
            closeButton.Size = new Size(95, 28);
            closeButton.TabIndex = 5;
            closeButton.Text = LazyStringTable.ZG();
            closeButton.TransparentColor = Color.White;
            closeButton.UseVisualStyleBackColor = true;
            executeButton.ImageAlign = ContentAlignment.MiddleLeft;
            executeButton.Location = new Point(400, 221);
            executeButton.Name = LazyStringTable.BBO();
            executeButton.Size = new Size(120, 28);
            executeButton.TabIndex = 4;
            executeButton.Text = LazyStringTable.BCQ();
            executeButton.TransparentColor = Color.White;
            executeButton.UseVisualStyleBackColor = true;
            addFilesButton.ImageAlign = ContentAlignment.MiddleLeft;
            addFilesButton.Location = new Point(400, 189);
            addFilesButton.Name = LazyStringTable.Bgm();
            addFilesButton.Size = new Size(120, 28);
            addFilesButton.TabIndex = 3;
            addFilesButton.Text = LazyStringTable.BgN();
            addFilesButton.TransparentColor = Color.White;
            addFilesButton.UseVisualStyleBackColor = true;
            fileListBox.ToggleOnDoubleClick = false;
            fileListBox.Dock = DockStyle.Top;
            fileListBox.DrawMode = DrawMode.OwnerDrawFixed;
            fileListBox.FormattingEnabled = true;
            fileListBox.Images = null;
            fileListBox.Location = new Point(0, 49);
            fileListBox.Name = LazyStringTable.Bgn();
            fileListBox.Size = new Size(534, 108);
            fileListBox.TabIndex = 1;
            headerPanel.Controls.Add(instructionsLabel);
            headerPanel.Dock = DockStyle.Top;
            headerPanel.Location = new Point(0, 0);
            headerPanel.Name = LazyStringTable.aIf();
            headerPanel.Size = new Size(534, 49);
            headerPanel.TabIndex = 0;
            instructionsLabel.Location = new Point(13, 10);
            instructionsLabel.Name = LazyStringTable.zA();
            instructionsLabel.Size = new Size(465, 36);
            instructionsLabel.TabIndex = 0;
            instructionsLabel.Text = LazyStringTable.BgO();
            refreshTimer.Interval = 500;
            refreshTimer.Tick += OnTimerTick;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(534, 385);
            Controls.Add(closeButton);
            Controls.Add(executeButton);
            Controls.Add(addFilesButton);
            Controls.Add(statusGroupBox);
            Controls.Add(fileListBox);
            Controls.Add(headerPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = LazyStringTable.GetCachedString1154();
            StartPosition = FormStartPosition.CenterParent;
            Text = LazyStringTable.Bgo();
            statusGroupBox.ResumeLayout(false);
            statusGroupBox.PerformLayout();
            headerPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
