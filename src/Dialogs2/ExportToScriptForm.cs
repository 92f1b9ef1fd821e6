/*
 * Lets the user tick tables from a supplied list, pick an existing output folder and write one
 * script file per ticked table through an ExportTask. ShowForExport stores the task, database,
 * connection and table list, fills the checked list box with each table's quoted qualified name,
 * and blocks in ShowDialog. The Proceed click validates the folder, copies the ticked names and
 * options, and starts a worker thread. A later click taking the branch that compares the button
 * text cancels the task and sets a flag the worker checks between tables. The worker sends
 * progress and status back to the UI thread through Invoke, and when done re-enables Close, tries
 * to open the folder and may close the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using Controls;
using App.Core;
using App.Connections;
using App.DataBagWizard;
using Resources2;
using WinSQL.Gui;
using Config = WinSQL.Config;
using Properties = WinSQL.Properties;

namespace Dialogs2
{
	public class ExportToScriptForm : BaseForm
	{
		/// <summary>
		/// Full list passed to ShowForExport, in list-box order; the worker walks all of it and
		/// skips entries whose name is not ticked.
		/// </summary>
		private List<TableInfo> tables;
		private Database3 database;
		private ExportTask exportTask;
		/// <summary>
		/// Only used by the worker, to wait until a table has loaded before its insert statement is
		/// built.
		/// </summary>
		private IConnectionAware resultSet;
        /// <summary>
        /// Written by the UI thread on abort and read by the worker only before each ticked table,
        /// so a table already exporting is not stopped by this flag.
        /// </summary>
        private bool abortRequested;
        /// <summary>
        /// Snapshot of the ticked list-box items, taken in StartTransfer so the worker never reads
        /// the CheckedListBox itself.
        /// </summary>
        private List<object> checkedTables;
        private string outputDir;
        private bool includeCreateTableStmt;
        private BorderedPanel bottomPanel;
        private Label lblStatus;
        private TransparentImageButton btnClose;
        private TransparentImageButton btnExport;
        private Panel mainPanel;
        private TransparentImageButton btnBrowse;
        private CheckBox chkIncludeCreateTableStmt;
        private TextBox txtOutputDir;
        private Label lblOutputDirectory;
        private Label lblDescription;
        private CheckedListBox listSelectedQueryTables;
        private ProgressBar progressBar;
        private CheckBox chkAutoCloseUponDone;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem selectAllMenuItem;
        private ToolStripMenuItem toggleSelectionMenuItem;

        /// <summary>
        /// Owns the context menu, so disposing it in Dispose also disposes that menu.
        /// </summary>
        private IContainer components = null;

		/// <summary>
		/// Default constructor
		/// </summary>
		public ExportToScriptForm()
		{
			// Must run first: InitializeText and the lines below dereference controls that only
			// exist once it has run.
			InitializeComponent();

            // Sets lblStatus and lblDescription too, but both are overwritten a few lines below.
            InitializeText();

            btnBrowse.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.FolderIcon);
            btnClose.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.TableCancel);
            btnExport.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.awL);

            // btnClose has no Click handler; its DialogResult plus CancelButton make both the
            // button and Esc end the modal dialog.
            btnClose.DialogResult = DialogResult.Cancel;
            CancelButton = btnClose;
            lblDescription.Text = Properties.Strings.SelectTheTablesYouNeedToExportAsInsertIntoScriptsE;
            lblStatus.Text = LazyStringTable.E();
            chkIncludeCreateTableStmt.Checked = true;
            // Falls back to the table string only when the stored folder is null; the value is
            // still checked by BtnExport_Click before use.
            txtOutputDir.Text = Config.WinSqlPref.GetInstance().LastFileOpenFolder ?? LazyStringTable.E();
		}

		/// <summary>
		/// Show the export to inset statements wizard
		/// </summary>
		/// <param name="selResultSet"></param>
		/// <param name="qBuilder"></param>
		/// <param name="converter"></param>
        /// <param name="selectedQueryTables"></param>
		/// <param name="parentWindow"></param>
        /// <param name="regionName"></param>
		public void ShowForExport(IConnectionAware selResultSet, ExportTask qBuilder, Database3 converter, List<TableInfo> selectedQueryTables, IWin32Window parentWindow, string regionName)
		{
            // RunTransfer iterates this same list and matches it against the names AddTables puts
            // in the list box, so both must come from one list.
            tables = selectedQueryTables;
			exportTask = qBuilder;
			database = converter;
			resultSet = selResultSet;

			AddTables(selectedQueryTables);

            listSelectedQueryTables.CheckOnClick = true;
            // Counts every table, ticked or not, because the worker reports its position in the
            // full list rather than a count of exported tables.
            progressBar.Maximum = selectedQueryTables.Count;

			// Blocks until the dialog closes, either by Close/Esc or by CloseWindow after an
			// auto-close run.
			ShowDialog(parentWindow);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Standard designer pattern: managed components are released only when called from
			// Dispose(), not from a finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Adds a record set (a table) to the listbox pane
        /// </summary>
        /// <param name="tablesInQuery"></param>
        private void AddTables(IEnumerable<TableInfo> tablesInQuery)
        {
            foreach (TableInfo queryTable in tablesInQuery)
            {
                // Items are plain strings; RunTransfer recomputes the same quoted name to find
                // whether a table was ticked.
                listSelectedQueryTables.Items.Add(queryTable.QuoteQualifiedName(LazyStringTable.E()));
            }
        }

        /// <summary>
        /// Button: Browse
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            string chosenPath = FileHelper.A(LazyStringTable.Bdq(), null);
            // A null result leaves the current folder text unchanged.
            if (chosenPath != null)
            {
                txtOutputDir.Text = chosenPath;
            }
        }

        /// <summary>
        /// Button: Select all
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listSelectedQueryTables.Items.Count; i++)
            {
                listSelectedQueryTables.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// Button: Export/Abort
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            // Checks run in order: empty text, then a folder that does not exist, and only then
            // the abort or start branches, so an invalid folder blocks both.
            if (string.IsNullOrEmpty(txtOutputDir.Text))
            {
                Logger.A(this, Properties.Strings.SpecifyATargetFolderBeforeProceeding);
                txtOutputDir.Focus();
            }
            else if (!Directory.Exists(txtOutputDir.Text))
            {
                Logger.A(this, LazyStringTable.BdR() + txtOutputDir.Text + LazyStringTable.Bdr());
                txtOutputDir.Focus();
            }
            else if (btnExport.Text.Equals(LazyStringTable.bp()))
            {
                // After an abort the export button stays disabled until the dialog is reopened;
                // only Close stays usable.
                btnExport.Text = Properties.Strings.Proceed2;
                btnExport.Enabled = false;
                btnClose.Enabled = true;

                // Cancels the running export; the flag set below then stops the worker before its
                // next ticked table.
                exportTask.Cancel();

                abortRequested = true;
            }
            else
            {
                abortRequested = false;
                // Close is disabled for the run and re-enabled by SetProgress(-1), whether the
                // worker finishes or aborts.
                btnClose.Enabled = false;
                btnExport.Text = Properties.Strings.Abort;
                StartTransfer();
            }
        }

        /// <summary>
        /// Button: Toggle selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToggleSelection_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listSelectedQueryTables.Items.Count; i++)
            {
                // Inverts each item on its own, so with items [on, off, on] the result is [off,
                // on, off].
                listSelectedQueryTables.SetItemChecked(i, !listSelectedQueryTables.GetItemChecked(i));
            }
        }

        /// <summary>
        /// Wrapper method ot close the dialog window from within a thread
        /// </summary>
        private void CloseWindow()
        {
            // Called from the worker thread, so the close is marshalled to the UI thread that owns
            // the form.
            if (InvokeRequired)
            {
                // Close ends the modal ShowDialog call and enables the windows behind it again
                // (Hide leaves them disabled under Mono); a modal form is not disposed by it, so
                // the form object stays alive.
                Invoke(new MethodInvoker(Close));
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Starts the transfer thread
        /// </summary>
        private void StartTransfer()
        {
            // Plain foreground thread: closing the app waits for it to finish. It reads the checked
            // names, the folder and the create-table option from these copies, taken here on the UI
            // thread.
            checkedTables = listSelectedQueryTables.CheckedItems.Cast<object>().ToList();
            outputDir = txtOutputDir.Text;
            includeCreateTableStmt = chkIncludeCreateTableStmt.Checked;
            // The thread is not a background thread, so the process stays alive until it ends.
            new Thread(RunTransfer).Start();
        }

        /// <summary>
        /// A thread that carries out the export to insert by calling various positions on form controls
        /// to be thread safe
        /// </summary>
        private void RunTransfer()
        {
            int num = 0;
            foreach (TableInfo queryTable in tables)
            {
                // Counted before the tick check, so skipped tables still advance the position:
                // with 3 tables and only the third ticked, the bar jumps from 0 to 3.
                num++;

                // Reads the copy of the checked names. Tables whose name appears more than once all
                // match the same entry.
                if (!checkedTables.Contains(queryTable.QuoteQualifiedName(LazyStringTable.E())))
                {
                    continue;
                }

                // Checked after the tick filter, so an abort only takes effect when the next
                // ticked table is reached; trailing unticked tables end the loop normally.
                if (abortRequested)
                {
                    // An aborted run returns here and so neither opens the folder nor auto-closes.
                    UpdateProgress(-1);
                    UpdateStatus(LazyStringTable.BdS());
                    return;
                }

                UpdateStatus(LazyStringTable.adz() + queryTable.QuoteQualifiedName(LazyStringTable.E()));
                // Columns are loaded and the connection waits for the table before
                // BuildInsertStatement, which needs the column list.
                queryTable.LoadColumns(database);
                resultSet.WaitForTableLoad(queryTable);
                // Read again for each table, so a preference change during the run applies to the
                // remaining tables; its negation is passed to BuildInsertStatement.
                bool ignoreBinaryAndUnicodeFieldsFromWithinDeclaration = Config.WinSqlPref.GetInstance().IgnoreBinaryFieldsWhenExportingCreateTableStmt;

                ExportToScriptDataHolder exportDataHolder = new ExportToScriptDataHolder
                {
                    InputQuery = queryTable.BuildInsertStatement(database, !ignoreBinaryAndUnicodeFieldsFromWithinDeclaration, false, false),
                    TargetFileName = Path.Combine(outputDir, queryTable.QuoteQualifiedName(LazyStringTable.E()) + LazyStringTable.qC()),
                    TargetTableName = queryTable.QuoteQualifiedName(LazyStringTable.E()),
                    ExportOption = ExportMode.ReplaceWithCharFunctions,
                    TemplateFileName = null,
                    PrintQueryTerminators = true,
                    GenerateCreateTableStmt = includeCreateTableStmt
                };

                // Runs synchronously on this worker thread; progress for the table is only
                // reported after it returns.
                exportTask.Export(exportDataHolder);

                UpdateProgress(num);
            }

            UpdateProgress(-1);
            UpdateStatus(LazyStringTable.Bds());

            // Any failure opening the folder is logged rather than thrown, so the auto-close step
            // below still runs.
            try
            {
                System.Diagnostics.Process.Start(outputDir);
            }
            catch (Exception ex)
            {
                Logger.A(Logger.LogLevel.Error2, LazyStringTable.adn() + ex.Message);
            }

            // Read from the worker thread at the end, so ticking or unticking it during the run
            // still takes effect.
            if (chkAutoCloseUponDone.Checked)
            {
                CloseWindow();
            }
        }

        /// <summary>
        /// Wrapper method for progresing progression
        /// </summary>
        /// <param name="progress"></param>
        private void UpdateProgress(int progress)
        {
            // Invoke blocks the worker until the UI thread has applied the value, keeping updates
            // in order with the status label.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(delegate { SetProgress(progress); }));
            }
            else
            {
                SetProgress(progress);
            }
        }

        private void SetProgress(int progress)
        {
            // -1 is the finished marker: it fills the bar and re-enables Close; values above
            // Maximum are clamped, so Maximum 4 with progress 6 shows 4.
            bool finished = progress == -1;

            if (progress == -1 || progress > progressBar.Maximum)
            {
                progress = progressBar.Maximum;
            }

            if (finished)
            {
                btnClose.Enabled = true;
            }

            progressBar.Value = progress;
        }

        /// <summary>
        /// Wrapper method for updating label status
        /// </summary>
        /// <param name="statusText"></param>
        private void UpdateStatus(string statusText)
        {
            // Same marshalling as UpdateProgress, used for the per-table, aborted and finished
            // messages.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(delegate { SetStatus(statusText); }));
            }
            else
            {
                SetStatus(statusText);
            }
        }

        private void SetStatus(string statusText)
        {
            lblStatus.Text = statusText;
        }

        #region Initialize

        /// <summary>
        /// Initializes text of all controls
        /// </summary>
        private void InitializeText()
        {
            // Runs from the constructor, which afterwards overwrites lblStatus and lblDescription,
            // so only the remaining captions here take effect.
            lblStatus.Text = Properties.Strings.Label;
            btnClose.Text = Properties.Strings.Close;
            // BtnExport_Click restores this same caption after an abort.
            btnExport.Text = Properties.Strings.Proceed2;
            chkAutoCloseUponDone.Text = Properties.Strings.AutoCloseThisWindowUponCompletion;
            chkIncludeCreateTableStmt.Text = Properties.Strings.IncludeCreateTableStatements;
            lblOutputDirectory.Text = Properties.Strings.OutputDirectory;
            lblDescription.Text = Properties.Strings.Label;
            selectAllMenuItem.Text = Properties.Strings.ButtonSelectAll;
            toggleSelectionMenuItem.Text = Properties.Strings.ToggleSelection;
            Text = Properties.Strings.ExportToInsertStatements;
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
		{
            components = new Container();
            bottomPanel = new BorderedPanel();
            lblStatus = new Label();
            btnClose = new TransparentImageButton();
            btnExport = new TransparentImageButton();
            mainPanel = new Panel();
            chkAutoCloseUponDone = new CheckBox();
            progressBar = new ProgressBar();
            btnBrowse = new TransparentImageButton();
            chkIncludeCreateTableStmt = new CheckBox();
            txtOutputDir = new TextBox();
            lblOutputDirectory = new Label();
            lblDescription = new Label();
            listSelectedQueryTables = new CheckedListBox();
            contextMenu = new ContextMenuStrip(components);
            selectAllMenuItem = new ToolStripMenuItem();
            toggleSelectionMenuItem = new ToolStripMenuItem();
            bottomPanel.SuspendLayout();
            mainPanel.SuspendLayout();
            contextMenu.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            bottomPanel.BorderStyle = BorderStyle.FixedSingle;
            bottomPanel.Controls.Add(lblStatus);
            bottomPanel.Controls.Add(btnClose);
            bottomPanel.Controls.Add(btnExport);
            bottomPanel.Dock = DockStyle.Bottom;
            bottomPanel.Location = new Point(0, 242);
            bottomPanel.Name = LazyStringTable.BdT();
            bottomPanel.Size = new Size(516, 48);
            bottomPanel.TabIndex = 0;
            // 
            // lblStatus
            // 
            lblStatus.AutoSize = true;
            lblStatus.Location = new Point(11, 15);
            lblStatus.Name = LazyStringTable.adu();
            lblStatus.Size = new Size(35, 13);
            lblStatus.TabIndex = 2;
            lblStatus.Text = LazyStringTable.zA();
            // 
            // btnClose
            // 
            btnClose.ImageAlign = ContentAlignment.MiddleLeft;
            btnClose.Location = new Point(416, 7);
            btnClose.Name = LazyStringTable.adp();
            btnClose.Size = new Size(95, 28);
            btnClose.TabIndex = 1;
            btnClose.Text = LazyStringTable.ZG();
            btnClose.TransparentColor = Color.White;
            btnClose.UseVisualStyleBackColor = true;
            // 
            // btnExport
            // 
            btnExport.ImageAlign = ContentAlignment.MiddleLeft;
            btnExport.Location = new Point(315, 7);
            btnExport.Name = LazyStringTable.Bdt();
            btnExport.Size = new Size(95, 28);
            btnExport.TabIndex = 0;
            btnExport.Text = LazyStringTable.adq();
            btnExport.TransparentColor = Color.White;
            btnExport.UseVisualStyleBackColor = true;
            btnExport.Click += BtnExport_Click;
            // 
            // panel2
            // 
            mainPanel.Controls.Add(chkAutoCloseUponDone);
            mainPanel.Controls.Add(progressBar);
            mainPanel.Controls.Add(btnBrowse);
            mainPanel.Controls.Add(chkIncludeCreateTableStmt);
            mainPanel.Controls.Add(txtOutputDir);
            mainPanel.Controls.Add(lblOutputDirectory);
            mainPanel.Controls.Add(lblDescription);
            mainPanel.Controls.Add(listSelectedQueryTables);
            mainPanel.Dock = DockStyle.Fill;
            mainPanel.Location = new Point(0, 0);
            mainPanel.Name = LazyStringTable.Zg();
            mainPanel.Size = new Size(516, 242);
            mainPanel.TabIndex = 1;
            // 
            // chkAutoCloseUponDone
            // 
            chkAutoCloseUponDone.AutoSize = true;
            chkAutoCloseUponDone.Checked = true;
            chkAutoCloseUponDone.CheckState = CheckState.Checked;
            chkAutoCloseUponDone.Location = new Point(272, 184);
            chkAutoCloseUponDone.Name = LazyStringTable.BdU();
            chkAutoCloseUponDone.Size = new Size(215, 17);
            chkAutoCloseUponDone.TabIndex = 7;
            chkAutoCloseUponDone.Text = LazyStringTable.Bdu();
            chkAutoCloseUponDone.UseVisualStyleBackColor = true;
            // 
            // progressBar1
            // 
            progressBar.Location = new Point(272, 207);
            progressBar.Name = LazyStringTable.adU();
            progressBar.Size = new Size(232, 14);
            progressBar.TabIndex = 6;
            // 
            // btnBrowse
            // 
            btnBrowse.ImageAlign = ContentAlignment.MiddleLeft;
            btnBrowse.Location = new Point(487, 131);
            btnBrowse.Name = LazyStringTable.ads();
            btnBrowse.Size = new Size(25, 25);
            btnBrowse.TabIndex = 5;
            btnBrowse.TransparentColor = Color.White;
            btnBrowse.UseVisualStyleBackColor = true;
            btnBrowse.Click += BtnBrowse_Click;
            // 
            // chkIncludeCreateTableStmt
            // 
            chkIncludeCreateTableStmt.AutoSize = true;
            chkIncludeCreateTableStmt.Location = new Point(272, 160);
            chkIncludeCreateTableStmt.Name = LazyStringTable.BdV();
            chkIncludeCreateTableStmt.Size = new Size(198, 17);
            chkIncludeCreateTableStmt.TabIndex = 4;
            chkIncludeCreateTableStmt.Text = LazyStringTable.Bdv();
            chkIncludeCreateTableStmt.UseVisualStyleBackColor = true;
            // 
            // txtOutputDir
            // 
            txtOutputDir.Location = new Point(272, 133);
            txtOutputDir.Name = LazyStringTable.BdW();
            txtOutputDir.Size = new Size(208, 20);
            txtOutputDir.TabIndex = 3;
            // 
            // lblOutputDirectory
            // 
            lblOutputDirectory.AutoSize = true;
            lblOutputDirectory.Location = new Point(269, 116);
            lblOutputDirectory.Name = LazyStringTable.aAk();
            lblOutputDirectory.Size = new Size(87, 13);
            lblOutputDirectory.TabIndex = 2;
            lblOutputDirectory.Text = LazyStringTable.za();
            // 
            // label1
            // 
            lblDescription.Location = new Point(269, 9);
            lblDescription.Name = LazyStringTable.Bdw();
            lblDescription.Size = new Size(235, 107);
            lblDescription.TabIndex = 1;
            lblDescription.Text = LazyStringTable.zA();
            // 
            // listSelectedQueryTables
            // 
            listSelectedQueryTables.ContextMenuStrip = contextMenu;
            listSelectedQueryTables.Dock = DockStyle.Left;
            listSelectedQueryTables.FormattingEnabled = true;
            listSelectedQueryTables.Location = new Point(0, 0);
            listSelectedQueryTables.Name = LazyStringTable.aET();
            listSelectedQueryTables.Size = new Size(263, 242);
            listSelectedQueryTables.TabIndex = 0;
            // 
            // contextMenuStrip1
            // 
            contextMenu.Items.AddRange(new ToolStripItem[] { selectAllMenuItem, toggleSelectionMenuItem });
            contextMenu.Name = LazyStringTable.BdX();
            contextMenu.Size = new Size(163, 48);
            // 
            // selectAllToolStripMenuItem
            // 
            selectAllMenuItem.Name = LazyStringTable.Bdx();
            selectAllMenuItem.Size = new Size(162, 22);
            selectAllMenuItem.Text = LazyStringTable.ajb();
            selectAllMenuItem.Click += SelectAll_Click;
            // 
            // toggleSelectionToolStripMenuItem
            // 
            toggleSelectionMenuItem.Name = LazyStringTable.BdY();
            toggleSelectionMenuItem.Size = new Size(162, 22);
            toggleSelectionMenuItem.Text = LazyStringTable.anS();
            toggleSelectionMenuItem.Click += ToggleSelection_Click;
            // 
            // FormExportInsertScriptsWizard
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(516, 290);
            Controls.Add(mainPanel);
            Controls.Add(bottomPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = LazyStringTable.Bdy();
            StartPosition = FormStartPosition.CenterParent;
            Text = LazyStringTable.BdZ();
            bottomPanel.ResumeLayout(false);
            bottomPanel.PerformLayout();
            mainPanel.ResumeLayout(false);
            mainPanel.PerformLayout();
            contextMenu.ResumeLayout(false);
            ResumeLayout(false);

		}

		#endregion
	}
}
