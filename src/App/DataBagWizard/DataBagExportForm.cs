/*
 * Shows a modal dialog that lets the user pick tables and views of a database and export each one
 * to a file in a chosen folder on a background thread. ShowForExport stores the connection,
 * database and object lists, fills the checked list and opens the dialog. The Export button
 * confirms overwrites, copies the selection, starts a UI timer and then the worker thread. The
 * worker and the timer share the abort flag, the current job, the current table name, the exported
 * count and the finished flag: the worker writes them and each tick reads them to update the
 * status strip, until the finished flag lets the tick restore the controls.
 */
using App.Connections;
using App.Core;
using Controls;
using Dialogs;
using Resources2;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WinSQL.Logic;
using Properties = WinSQL.Properties;
namespace App.DataBagWizard
{
    public class DataBagExportForm : Form
    {
        private bool abortRequested = false;
        private List<TableInfo> tables;
        private List<TableInfo> views;
        private ConnParamHolder connectionParams;
        private string currentTableName;
        private Database3 database;
        private int exportedCount;
        private readonly string exportText = Properties.Strings.Export;
        private readonly string abortText = Properties.Strings.Abort;
        private IContainer components = null;
        private bool exportFinished;
        private System.Windows.Forms.Timer progressTimer;
        private int tablesToExport;
        private ExportJob currentJob;
        private object[] checkedItems;
        private string exportDirectory;
        private BorderedPanel headerPanel;
        private StatusStrip statusStrip;
        private GroupBox optionsGroupBox;
        private TransparentImageButton browseButton;
        private TextBox directoryTextBox;
        private Label directoryLabel;
        private PictureBox viewsPictureBox;
        private CheckBox viewsCheckBox;
        private PictureBox tablesPictureBox;
        private CheckBox tablesCheckBox;
        private Label tipLabel;
        private Label tipTextLabel;
        private CheckBox overwriteCheckBox;
        private BorderedPanel footerPanel;
        private TransparentImageButton closeButton;
        private TransparentImageButton exportButton;
        private ImageCheckedListBox tableList;
        private ToolStripProgressBar progressBar;
        private ToolStripStatusLabel statusLabel;
        public DataBagExportForm()
        {
            // The localized texts are applied after the designer setup so they replace the
            // designer's placeholder texts.
            this.InitializeComponent();
            this.ApplyLocalizedTexts();
            tableList.Images = ImageCatalog.GetInstance().GetImageList();
            closeButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CancelIcon);
            exportButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.ExportIcon);
            browseButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.FolderIcon);
            tablesPictureBox.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.TablesIcon);
            viewsPictureBox.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.ViewsIcon);
            tablesPictureBox.BackColor = Color.Transparent;
        }
        private void DataBagExportForm_FormClosing(object g, FormClosingEventArgs h)
        {
            // The timer may still be running if the form closes mid-export; stopping it prevents
            // ticks against a closed form. It is null once a run has completed. Closing mid-export
            // aborts the run as the Abort button does, passing the flag to the running job as the
            // next tick would have.
            if (this.progressTimer != null)
            {
                this.progressTimer.Enabled = false;
                this.progressTimer.Dispose();
                this.abortRequested = true;
                this.currentJob?.GetProgress(true);
            }
        }
        /// <summary>
        /// Fields are stored before any control is touched, because setting the tables box below
        /// can raise its change event, which rebuilds the list from these lists.
        /// </summary>
        public void ShowForExport(ConnParamHolder g, Database3 h, List<TableInfo> i, List<TableInfo> j)
        {
            this.connectionParams = g;
            this.database = h;
            this.tables = i;
            this.views = j;
            exportButton.Text = this.exportText;
            tablesCheckBox.Checked = true;
            tableList.CheckOnClick = true;
            statusLabel.Text = LazyStringTable.GetDefaultQuote();
            overwriteCheckBox.Checked = true;
            // Called directly as well, since checking a box that is already checked raises no
            // change event.
            FillTableList();
            directoryTextBox.Text = FileHelper.GetDefaultExportDirectory();
            this.Text = Properties.Strings.DatabagWizardMultipleTables;       
            // Blocks until the dialog closes, with the main form as owner.
            this.ShowDialog(MainForm.GetInstance());
        }
        /// <summary>
        /// Rebuilds the list from scratch, tables first and then views, so any checks the user made
        /// are lost whenever either filter box changes.
        /// </summary>
        private void FillTableList()
        {
            tableList.Items.Clear();
            if (tablesCheckBox.Checked)
            {
                foreach (TableInfo table in this.tables)
                {
                    // Each item keeps its TableInfo as the tag, which both the overwrite check and
                    // the worker read back.
                    ListItem resourceListItem = new ListItem(LazyStringTable.GetTableHint(), table.QuoteQualifiedName(LazyStringTable.GetDefaultQuote()), 57, table);
                    tableList.Items.Add(resourceListItem);
                }
            }
            if (viewsCheckBox.Checked)
            {
                foreach (TableInfo table2 in this.views)
                {
                    ListItem resourceListItem2 = new ListItem(LazyStringTable.GetViewHint(), table2.QuoteQualifiedName(LazyStringTable.GetDefaultQuote()), 192, table2);
                    tableList.Items.Add(resourceListItem2);
                }
            }
        }
        private void ListCheckBox_CheckStateChanged(object g, EventArgs h)
        {
            // Both filter check boxes share this handler.
            FillTableList();
        }
        private void ExportButton_Click(object g, EventArgs h)
        {
            // The button's caption marks the state: while a run is active it reads Abort, and a
            // click only raises the flag, which the worker checks before each table and the next
            // tick passes to the running job.
            if (Object.Equals(exportButton.Text, this.abortText))
            {
                this.abortRequested = true;
                return;
            }
            this.abortRequested = false;
            exportButton.Text = this.abortText;
            // Locks the selection and options for the run; the tick handler unlocks them when the
            // worker reports it is finished.
            closeButton.Enabled = false;
            tableList.Enabled = false;
            overwriteCheckBox.Enabled = false;
            tablesCheckBox.Enabled = false;
            viewsCheckBox.Enabled = false;

            CheckedListBox.CheckedIndexCollection check_list_index = tableList.CheckedIndices;

            // Starts from all checked items and drops one for each file the user declines to
            // overwrite; for example, with five checked and two existing files declined, three
            // remain.
            this.tablesToExport = check_list_index.Count;
            if (!overwriteCheckBox.Checked)
            {
                // Walks a copy of the indices, since unchecking a declined item changes the
                // collection.
                foreach (int list_index in check_list_index.Cast<int>().ToArray())
                {
                    if (!(tableList.Items[list_index] is ListItem resourceListItem)) { continue; }
                    if (!(resourceListItem.GetTag() is TableInfo table)) { continue; }

                    // Uses the same path builder as the worker, so the check tests the very file
                    // the export would write.
                    string folder_name_ = ExportJob.BuildOutputPath(directoryTextBox.Text, table.TableName);
                    if (File.Exists(folder_name_))
                    {
                        if (!Logger.Confirm(LazyStringTable.GetFileExistsPrefix() + folder_name_ + LazyStringTable.GetOverwriteQuestionSuffix(), LazyStringTable.GetOverwriteCaption()))
                        {
                            // Unchecking here also removes the item from the checked items copied
                            // below, so the worker never sees it.
                            tableList.SetItemChecked(list_index, false);
                            this.tablesToExport--;
                        }
                    }
                }
            }
            // If every table was declined, this is zero and the tick handler only waits for the
            // worker to finish, then restores the controls.
            progressBar.Maximum = this.tablesToExport;
            this.exportedCount = 0;
            this.exportFinished = false;

            //Start Timer                   
            progressTimer = new System.Windows.Forms.Timer
            {
                Interval = 500
            };
            // A Windows Forms timer raises Tick on the UI thread, so the handler can update
            // controls that the worker thread does not touch.
            progressTimer.Tick += new EventHandler(this.ProgressTimer_Tick);
            progressTimer.Enabled = true;
            // The worker reads the checked items and the folder from these copies, taken here on
            // the UI thread.
            this.checkedItems = new object[tableList.CheckedItems.Count];
            tableList.CheckedItems.CopyTo(this.checkedItems, 0);
            this.exportDirectory = directoryTextBox.Text;
            // Started after the timer is running and the copies are taken, so the first tick finds
            // the fields already set.
            new Thread(new ThreadStart(this.ExportSelectedTables)).Start();
        }

        private void ProgressTimer_Tick(object g, EventArgs h)
        {
            // With nothing to export the tick does nothing until the worker has finished, then
            // runs the clean-up below.
            if (this.tablesToExport == 0 && !exportFinished)
                return;
            if (exportFinished)
            {
                // Stopping and nulling the timer also tells FormClosing that no run is active.
                progressTimer.Enabled = false;
                progressTimer.Dispose();
                progressTimer = null;      

                statusLabel.Text = abortRequested ? LazyStringTable.GetAbortedMessage() : LazyStringTable.GetDoneMessage();    
                // Fills the bar to its maximum whether the run finished or was aborted.
                progressBar.Value = this.tablesToExport;
                exportButton.Text = this.exportText;
                closeButton.Enabled = true;
                tableList.Enabled = true;
                overwriteCheckBox.Enabled = true;
                tablesCheckBox.Enabled = true;
                viewsCheckBox.Enabled = true;
                return;
            }

            // Stays -1 until a job exists, which selects the short message with only the table
            // name.
            int rows_read = -1;
            if (currentJob != null)
            {
                // Hands the abort flag to the job on every tick, so a running table export can
                // react to it without waiting for the next table.
                ProgressInfo siebelimportstatistics = currentJob.GetProgress(this.abortRequested);
                rows_read = siebelimportstatistics.GetPercent();
            }
            // Only a positive value from the job adds the figure between the row prefix and
            // suffix; zero or -1 shows the table name alone.
            if (rows_read > 0)
            {
                statusLabel.Text = LazyStringTable.GetExportingPrefix() + currentTableName + LazyStringTable.GetRowsPrefix() + rows_read.ToString() + LazyStringTable.GetRowsSuffix();
            }
            else
            {
                statusLabel.Text = LazyStringTable.GetExportingPrefix() + currentTableName;
            }
            // The count grows once per attempted table, so with three tables the bar moves 0, 1,
            // 2, 3 against a maximum of 3.
            progressBar.Value = this.exportedCount;
        }
        private void ExportSelectedTables()
        {
            // This runs on a worker thread, so it reads the checked items and the directory text
            // from the copies ExportButton_Click took before starting it.
            object[] checked_items = this.checkedItems;
            foreach (ListItem resourceListItem in checked_items)
            {
                // A fresh job is created for every item, replacing the one the timer reads
                // progress from.
                currentJob = new ExportJob();

                if (!(resourceListItem.GetTag() is TableInfo table)) { continue; }
                // The abort flag is checked only between tables; the current table stops only
                // through the flag the tick passes to its job.
                if (abortRequested) { break; }

                // The table is resolved against the connection's plugin before its display name
                // and output path are built from it.
                database.ResolveTable(table, this.connectionParams.Plugin);
                currentTableName = table.QuoteQualifiedName(LazyStringTable.GetDefaultQuote());
                string folder_name = ExportJob.BuildOutputPath(this.exportDirectory, table.TableName);

                try
                {
                    currentJob.ExportTable(this.connectionParams, database, table, folder_name, -1);
                }
                catch (Exception e)
                {
                    // A failing table is logged and the loop goes on with the next one, so one
                    // error does not end the run.
                    Logger.Log(Logger.LogLevel.Error2, LazyStringTable.GetExportFailedPrefix() + table.QuoteQualifiedName(LazyStringTable.GetDefaultQuote()) + LazyStringTable.GetErrorSeparator() + e.Message);
                }
                // Counted even after a failure, so the progress bar reaches its maximum when every
                // table has been attempted.
                this.exportedCount++;
            }
            // Set on every exit from the loop, including an abort, and the only signal that lets
            // the tick handler restore the controls.
            exportFinished = true;
        }

        /// <summary>
        /// Replaces every designer caption with its localized resource string.
        /// </summary>
        private void ApplyLocalizedTexts()
        {
            statusStrip.Text = Properties.Strings.Statusstrip;
            optionsGroupBox.Text = Properties.Strings.DatabagExportOptions;
            directoryLabel.Text = Properties.Strings.ExportDirectory;
            viewsCheckBox.Text = Properties.Strings.ListViews;
            tablesCheckBox.Text = Properties.Strings.ListTables;
            tipLabel.Text = Properties.Strings.Tip;
            tipTextLabel.Text = Properties.Strings.RefreshCatalogIfYouDoNotSeeDesiredTableSBelow;
            overwriteCheckBox.Text = Properties.Strings.OverwriteExistingDatabagFilesWithoutWarning;
            closeButton.Text = Properties.Strings.Close;
            exportButton.Text = Properties.Strings.Export;
            statusLabel.Text = Properties.Strings.Toolstripstatuslabel;
            this.Text = Properties.Strings.Databagcreatorformmultiple;
        }
        /// <summary>
        /// Disposes the designer container, when one exists, before the base form.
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
        /// Builds and lays out the controls and connects four handlers: both filter boxes to the
        /// list rebuild, the Export button and FormClosing; the Close button is the dialog's cancel
        /// button, so Escape closes the form only while that button is enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.headerPanel = new BorderedPanel();
            this.statusStrip = new StatusStrip();
            this.optionsGroupBox = new GroupBox();
            this.browseButton = new TransparentImageButton();
            this.directoryTextBox = new TextBox();
            this.directoryLabel = new Label();
            this.viewsPictureBox = new PictureBox();
            this.viewsCheckBox = new CheckBox();
            this.tablesPictureBox = new PictureBox();
            this.tablesCheckBox = new CheckBox();
            this.tipLabel = new Label();
            this.tipTextLabel = new Label();
            this.overwriteCheckBox = new CheckBox();
            this.footerPanel = new BorderedPanel();
            this.closeButton = new TransparentImageButton();
            this.exportButton = new TransparentImageButton();
            this.tableList = new ImageCheckedListBox();
            this.progressBar = new ToolStripProgressBar();
            this.statusLabel = new ToolStripStatusLabel();
            this.statusStrip.SuspendLayout();
            this.optionsGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.viewsPictureBox)).BeginInit();
            ((ISupportInitialize)(this.tablesPictureBox)).BeginInit();
            this.SuspendLayout();
            this.headerPanel.Dock = DockStyle.Top;
            this.headerPanel.Location = new Point(0, 0);
            this.headerPanel.Name = LazyStringTable.GetHeaderPanelName();
            this.headerPanel.Size = new Size(417, 184);
            this.headerPanel.TabIndex = 0;
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
            this.progressBar,
            this.statusLabel});
            this.statusStrip.Location = new Point(0, 427);
            this.statusStrip.Name = LazyStringTable.GetStatusStripName();
            this.statusStrip.Size = new Size(417, 22);
            this.statusStrip.TabIndex = 1;
            this.statusStrip.Text = LazyStringTable.GetStatusStripName();
            this.optionsGroupBox.Controls.Add(this.browseButton);
            this.optionsGroupBox.Controls.Add(this.directoryTextBox);
            this.optionsGroupBox.Controls.Add(this.directoryLabel);
            this.optionsGroupBox.Controls.Add(this.viewsPictureBox);
            this.optionsGroupBox.Controls.Add(this.viewsCheckBox);
            this.optionsGroupBox.Controls.Add(this.tablesPictureBox);
            this.optionsGroupBox.Controls.Add(this.tablesCheckBox);
            this.optionsGroupBox.Location = new Point(12, 12);
            this.optionsGroupBox.Name = LazyStringTable.GetOptionsGroupName();
            this.optionsGroupBox.Size = new Size(393, 106);
            this.optionsGroupBox.TabIndex = 2;
            this.optionsGroupBox.TabStop = false;
            this.optionsGroupBox.Text = LazyStringTable.GetOptionsGroupText();
            this.browseButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.browseButton.Location = new Point(354, 69);
            this.browseButton.Name = LazyStringTable.GetBrowseButtonName();
            this.browseButton.Size = new Size(24, 24);
            this.browseButton.TabIndex = 6;
            this.browseButton.TransparentColor = Color.White;
            this.browseButton.UseVisualStyleBackColor = true;
            this.directoryTextBox.Location = new Point(14, 73);
            this.directoryTextBox.Name = LazyStringTable.GetDirectoryTextBoxName();
            this.directoryTextBox.Size = new Size(334, 20);
            this.directoryTextBox.TabIndex = 5;
            this.directoryLabel.AutoSize = true;
            this.directoryLabel.Location = new Point(11, 56);
            this.directoryLabel.Name = LazyStringTable.GetDirectoryLabelName();
            this.directoryLabel.Size = new Size(85, 13);
            this.directoryLabel.TabIndex = 4;
            this.directoryLabel.Text = LazyStringTable.GetDirectoryLabelText();
            this.viewsPictureBox.Location = new Point(283, 20);
            this.viewsPictureBox.Name = LazyStringTable.GetViewsPictureName();
            this.viewsPictureBox.Size = new Size(17, 17);
            this.viewsPictureBox.TabIndex = 3;
            this.viewsPictureBox.TabStop = false;
            this.viewsCheckBox.AutoSize = true;
            this.viewsCheckBox.Location = new Point(305, 20);
            this.viewsCheckBox.Name = LazyStringTable.GetViewsCheckBoxName();
            this.viewsCheckBox.Size = new Size(73, 17);
            this.viewsCheckBox.TabIndex = 2;
            this.viewsCheckBox.Text = LazyStringTable.GetViewsCheckBoxText();
            this.viewsCheckBox.UseVisualStyleBackColor = true;
            this.viewsCheckBox.CheckStateChanged += new EventHandler(this.ListCheckBox_CheckStateChanged);
            this.tablesPictureBox.Location = new Point(11, 20);
            this.tablesPictureBox.Name = LazyStringTable.GetTablesPictureName();
            this.tablesPictureBox.Size = new Size(17, 17);
            this.tablesPictureBox.TabIndex = 1;
            this.tablesPictureBox.TabStop = false;
            this.tablesCheckBox.AutoSize = true;
            this.tablesCheckBox.Location = new Point(33, 20);
            this.tablesCheckBox.Name = LazyStringTable.GetTablesCheckBoxName();
            this.tablesCheckBox.Size = new Size(77, 17);
            this.tablesCheckBox.TabIndex = 0;
            this.tablesCheckBox.Text = LazyStringTable.GetTablesCheckBoxText();
            this.tablesCheckBox.UseVisualStyleBackColor = true;
            this.tablesCheckBox.CheckStateChanged += new EventHandler(this.ListCheckBox_CheckStateChanged);
            this.tipLabel.AutoSize = true;
            this.tipLabel.Font = new Font(LazyStringTable.GetDefaultFontName(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tipLabel.Location = new Point(13, 125);
            this.tipLabel.Name = LazyStringTable.GetTipLabelName();
            this.tipLabel.Size = new Size(29, 13);
            this.tipLabel.TabIndex = 3;
            this.tipLabel.Text = LazyStringTable.GetTipLabelText();
            this.tipTextLabel.AutoSize = true;
            this.tipTextLabel.Location = new Point(42, 125);
            this.tipTextLabel.Name = LazyStringTable.GetTipTextLabelName();
            this.tipTextLabel.Size = new Size(271, 13);
            this.tipTextLabel.TabIndex = 4;
            this.tipTextLabel.Text = LazyStringTable.GetTipTextLabelText();
            this.overwriteCheckBox.AutoSize = true;
            this.overwriteCheckBox.Location = new Point(45, 156);
            this.overwriteCheckBox.Name = LazyStringTable.GetOverwriteCheckBoxName();
            this.overwriteCheckBox.Size = new Size(252, 17);
            this.overwriteCheckBox.TabIndex = 5;
            this.overwriteCheckBox.Text = LazyStringTable.GetOverwriteCheckBoxText();
            this.overwriteCheckBox.UseVisualStyleBackColor = true;
            this.footerPanel.Dock = DockStyle.Bottom;
            this.footerPanel.Location = new Point(0, 377);
            this.footerPanel.Name = LazyStringTable.GetFooterPanelName();
            this.footerPanel.Size = new Size(417, 50);
            this.footerPanel.TabIndex = 6;
            this.closeButton.DialogResult = DialogResult.Cancel;
            this.closeButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.closeButton.Location = new Point(209, 387);
            this.closeButton.Name = LazyStringTable.GetCloseButtonName();
            this.closeButton.Size = new Size(95, 28);
            this.closeButton.TabIndex = 7;
            this.closeButton.Text = LazyStringTable.GetCloseButtonText();
            this.closeButton.TransparentColor = Color.White;
            this.closeButton.UseVisualStyleBackColor = true;
            this.exportButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.exportButton.Location = new Point(310, 387);
            this.exportButton.Name = LazyStringTable.GetExportButtonName();
            this.exportButton.Size = new Size(95, 28);
            this.exportButton.TabIndex = 8;
            this.exportButton.Text = LazyStringTable.GetExportButtonText();
            this.exportButton.TransparentColor = Color.White;
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.Click += new EventHandler(this.ExportButton_Click);
            this.tableList.Dock = DockStyle.Fill;
            this.tableList.FormattingEnabled = true;
            this.tableList.Images = null;
            this.tableList.Location = new Point(0, 184);
            this.tableList.Name = LazyStringTable.GetTableListName();
            this.tableList.Size = new Size(417, 193);
            this.tableList.TabIndex = 9;
            this.progressBar.Name = LazyStringTable.GetProgressBarName();
            this.progressBar.Size = new Size(100, 16);
            this.statusLabel.Name = LazyStringTable.GetStatusLabelName();
            this.statusLabel.Size = new Size(118, 17);
            this.statusLabel.Text = LazyStringTable.GetStatusLabelText();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new Size(417, 449);
            this.Controls.Add(this.tableList);
            this.Controls.Add(this.exportButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.footerPanel);
            this.Controls.Add(this.overwriteCheckBox);
            this.Controls.Add(this.tipTextLabel);
            this.Controls.Add(this.tipLabel);
            this.Controls.Add(this.optionsGroupBox);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.headerPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = LazyStringTable.GetFormName();
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = LazyStringTable.GetFormName();
            this.FormClosing += new FormClosingEventHandler(this.DataBagExportForm_FormClosing);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.optionsGroupBox.ResumeLayout(false);
            this.optionsGroupBox.PerformLayout();
            ((ISupportInitialize)(this.viewsPictureBox)).EndInit();
            ((ISupportInitialize)(this.tablesPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
