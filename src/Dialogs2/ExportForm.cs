/*
 * Two WinForms dialogs that run exports on a worker thread while the UI stays responsive.
 * ExportForm gets tables and views through ShowForExport and lets the user take every table or a
 * checked subset. It builds a DialectOption from the folder, export type and titles choices, then
 * hands everything to a fresh ExportRunner on a new thread; a 500 ms timer polls the runner's
 * counters to drive the progress bar and status text. ExecuteTemplateForm runs a TableExporter
 * against a template file on a worker thread and is its listener, marshalling progress and
 * completion updates to the UI thread with Invoke. In both forms the main button's caption doubles
 * as state and is compared with stored titles to choose the next action.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using App.Connections;
using App.Core;
using Controls;
using Data.Generation;
using Resources2;
using WinSQL.Logic;

namespace Dialogs2 {
    /// <summary>
    /// Export To Text Dialog Box.
    /// </summary>
    public class ExportForm : BaseForm {
        /// <summary>
        /// The Tables to Export.
        /// </summary>
        private List<TableInfo> allTables;
        /// <summary>
        /// The Views to Export.
        /// </summary>
        private List<TableInfo> allViews;
        /// <summary>
        /// The tables selected for export.
        /// </summary>
        private List<TableInfo> tablesToExport;

        /// <summary>
        /// The Views to export.
        /// </summary>
        private List<TableInfo> viewsToExport;
        /// <summary>
        /// Option for the Export To Text.
        /// </summary>
        private DialectOption exportOption;

        /// <summary>
        /// Hold the connection parameter.
        /// </summary>
        private ConnParamHolder connection;

        /// <summary>
        /// The Database.
        /// </summary>
        private Database3 database;
        /// <summary>
        /// The worker.
        /// </summary>
        private ExportRunner runner;
        /// <summary>
        /// The export start. 
        /// </summary>
        private readonly string exportTitle = WinSQL.Properties.Strings.Export;
        /// <summary>
        /// The Tilte Name of the abort - when export has started.
        /// </summary>
        private readonly string abortTitle = WinSQL.Properties.Strings.Abort;
        /// <summary>
        /// the checking timer.
        /// </summary>
        private System.Windows.Forms.Timer progressTimer;

        /// <summary>
        /// The button for export.
        /// </summary>
        private TransparentImageButton exportButton;

        /// <summary>
        /// The button for close and cancelation.
        /// </summary>
        private TransparentImageButton closeButton;

        /// <summary>
        /// The Bottom Panel.
        /// </summary>
        private System.Windows.Forms.Panel bottomPanel;
        /// <summary>
        /// The Text Status bar.
        /// </summary>
        private ToolStripStatusLabel statusLabel;
        /// <summary>
        /// The Progress bar.
        /// </summary>
        private ToolStripProgressBar progressBar;

        /// <summary>
        /// the Status strip.
        /// </summary>
        private System.Windows.Forms.StatusStrip statusStrip;
        /// <summary>
        /// the Button to Browser the export path.
        /// </summary>
        private TransparentImageButton browseButton;

        /// <summary>
        /// The Textbox for the path to browser.
        /// </summary>
        private System.Windows.Forms.TextBox folderTextBox;

        /// <summary>
        /// The Label.
        /// </summary>
        private System.Windows.Forms.Label folderLabel;

        /// <summary>
        /// the Radio for manual selection.
        /// </summary>
        private System.Windows.Forms.RadioButton manualSelectRadio;

        /// <summary>
        /// the Radio to export every table.
        /// </summary>
        private System.Windows.Forms.RadioButton exportAllRadio;
        /// <summary>
        /// The checked list box of objects.
        /// </summary>
        private ImageCheckedListBox objectListBox;

        /// <summary>
        /// The selection criteria group.
        /// </summary>
        private GroupBox selectionGroup;

        /// <summary>
        /// the Picturebox.
        /// </summary>
        private System.Windows.Forms.PictureBox viewsPicture;

        /// <summary>
        /// the Checkbox.
        /// </summary>
        private System.Windows.Forms.CheckBox viewsCheckBox;

        /// <summary>
        /// the Picture Box.
        /// </summary>
        private System.Windows.Forms.PictureBox tablesPicture;

        /// <summary>
        /// the Checkboxes.
        /// </summary>
        private System.Windows.Forms.CheckBox tablesCheckBox;

        /// <summary>
        /// the Group.
        /// </summary>
        private System.Windows.Forms.GroupBox objectTypeGroup;
        /// <summary>
        /// the Label 3.
        /// </summary>
        private System.Windows.Forms.Label exportTypeLabel;

        /// <summary>
        /// the Dropdown box on the Export Type.
        /// </summary>
        private System.Windows.Forms.ComboBox exportTypeCombo;

        /// <summary>
        /// the Checkbox on the Title.
        /// </summary>
        private System.Windows.Forms.CheckBox includeTitlesCheckBox;

        #region Component Designer generated code
        /// <summary>
        /// Contains all components of the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ExportForm() {
            // ApplyTranslations must follow InitializeComponent, since it overwrites the texts the
            // designer assigned on controls that only exist afterwards; it also gives the export
            // button the same resource string held in exportTitle, which OnExportClick compares
            // against.
            this.InitializeComponent();
            this.ApplyTranslations();
            this.InitializeImages();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">If disposing equals true, dispose all managed resources.</param>
        protected override void Dispose(bool disposing) {

            // Disposing the container also disposes progressTimer, which was created with it in
            // InitializeComponent.
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.progressTimer = new System.Windows.Forms.Timer(this.components);
            this.exportButton = new TransparentImageButton();
            this.closeButton = new TransparentImageButton();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.browseButton = new TransparentImageButton();
            this.folderTextBox = new System.Windows.Forms.TextBox();
            this.folderLabel = new System.Windows.Forms.Label();
            this.manualSelectRadio = new System.Windows.Forms.RadioButton();
            this.exportAllRadio = new System.Windows.Forms.RadioButton();
            this.selectionGroup = new System.Windows.Forms.GroupBox();
            this.viewsPicture = new System.Windows.Forms.PictureBox();
            this.viewsCheckBox = new System.Windows.Forms.CheckBox();
            this.tablesPicture = new System.Windows.Forms.PictureBox();
            this.tablesCheckBox = new System.Windows.Forms.CheckBox();
            this.objectTypeGroup = new System.Windows.Forms.GroupBox();
            this.exportTypeLabel = new System.Windows.Forms.Label();
            this.exportTypeCombo = new System.Windows.Forms.ComboBox();
            this.includeTitlesCheckBox = new System.Windows.Forms.CheckBox();
            this.objectListBox = new ImageCheckedListBox();
            this.bottomPanel.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.selectionGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewsPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablesPicture)).BeginInit();
            this.objectTypeGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // checknamingtimer
            // 
            this.progressTimer.Interval = 500;
            // 
            // doexport
            // 
            this.exportButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.exportButton.Location = new System.Drawing.Point(442, 20);
            this.exportButton.Name = LazyStringTable.BDH();
            this.exportButton.Size = new System.Drawing.Size(95, 28);
            this.exportButton.TabIndex = 2;
            this.exportButton.Text = LazyStringTable.BDh();
            this.exportButton.TransparentColor = Color.White;
            this.exportButton.UseVisualStyleBackColor = true;
            // 
            // cancelorok
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.closeButton.Location = new System.Drawing.Point(341, 20);
            this.closeButton.Name = LazyStringTable.zd();
            this.closeButton.Size = new System.Drawing.Size(95, 28);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = LazyStringTable.ZG();
            this.closeButton.TransparentColor = Color.White;
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.bottomPanel.Controls.Add(this.exportButton);
            this.bottomPanel.Controls.Add(this.closeButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 364);
            this.bottomPanel.Name = LazyStringTable.ZE();
            this.bottomPanel.Size = new System.Drawing.Size(549, 60);
            this.bottomPanel.TabIndex = 15;
            // 
            // mprogstatus
            // 
            this.statusLabel.Name = LazyStringTable.ZH();
            this.statusLabel.Size = new System.Drawing.Size(118, 17);
            this.statusLabel.Text = LazyStringTable.aEj();
            // 
            // mprogbar
            // 
            this.progressBar.Name = LazyStringTable.aFS();
            this.progressBar.Size = new System.Drawing.Size(100, 16);
            // 
            // statusBar1
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressBar,
            this.statusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 424);
            this.statusStrip.Name = LazyStringTable.aEB();
            this.statusStrip.Size = new System.Drawing.Size(549, 22);
            this.statusStrip.TabIndex = 14;
            this.statusStrip.Text = LazyStringTable.aEB();
            // 
            // browse
            // 
            this.browseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.browseButton.Location = new System.Drawing.Point(439, 322);
            this.browseButton.Name = LazyStringTable.zb();
            this.browseButton.Size = new System.Drawing.Size(95, 28);
            this.browseButton.TabIndex = 13;
            this.browseButton.Text = LazyStringTable.aFr();
            this.browseButton.TransparentColor = Color.White;
            this.browseButton.UseVisualStyleBackColor = true;
            // 
            // texboxfolder
            // 
            this.folderTextBox.Location = new System.Drawing.Point(12, 327);
            this.folderTextBox.Name = LazyStringTable.BDI();
            this.folderTextBox.Size = new System.Drawing.Size(421, 20);
            this.folderTextBox.TabIndex = 12;
            // 
            // lblfolder
            // 
            this.folderLabel.AutoSize = true;
            this.folderLabel.Location = new System.Drawing.Point(13, 310);
            this.folderLabel.Name = LazyStringTable.zA();
            this.folderLabel.Size = new System.Drawing.Size(70, 13);
            this.folderLabel.TabIndex = 11;
            this.folderLabel.Text = LazyStringTable.ZR();
            // 
            // autoselect
            // 
            this.manualSelectRadio.AutoSize = true;
            this.manualSelectRadio.Location = new System.Drawing.Point(27, 45);
            this.manualSelectRadio.Name = LazyStringTable.aFO();
            this.manualSelectRadio.Size = new System.Drawing.Size(175, 17);
            this.manualSelectRadio.TabIndex = 1;
            this.manualSelectRadio.TabStop = true;
            this.manualSelectRadio.Text = LazyStringTable.aFo();
            this.manualSelectRadio.UseVisualStyleBackColor = true;
            // 
            // exportwhole
            // 
            this.exportAllRadio.AutoSize = true;
            this.exportAllRadio.Location = new System.Drawing.Point(27, 22);
            this.exportAllRadio.Name = LazyStringTable.aFP();
            this.exportAllRadio.Size = new System.Drawing.Size(186, 17);
            this.exportAllRadio.TabIndex = 0;
            this.exportAllRadio.TabStop = true;
            this.exportAllRadio.Text = LazyStringTable.BDi();
            this.exportAllRadio.UseVisualStyleBackColor = true;
            // 
            // checkobject
            // 
            this.objectListBox.CheckOnClick = true;
            this.objectListBox.FormattingEnabled = true;
            this.objectListBox.Location = new System.Drawing.Point(13, 140);
            this.objectListBox.Name = LazyStringTable.aFQ();
            this.objectListBox.Size = new System.Drawing.Size(521, 169);
            this.objectListBox.TabIndex = 3;
            // 
            // ObjectLevel
            // 
            this.selectionGroup.Controls.Add(this.includeTitlesCheckBox);
            this.selectionGroup.Controls.Add(this.manualSelectRadio);
            this.selectionGroup.Controls.Add(this.exportAllRadio);
            this.selectionGroup.Location = new System.Drawing.Point(284, 6);
            this.selectionGroup.Name = LazyStringTable.aAf();
            this.selectionGroup.Size = new System.Drawing.Size(250, 121);
            this.selectionGroup.TabIndex = 10;
            this.selectionGroup.TabStop = false;
            this.selectionGroup.Text = LazyStringTable.aFn();
            // 
            // Picture1
            // 
            this.viewsPicture.Location = new System.Drawing.Point(13, 43);
            this.viewsPicture.Name = LazyStringTable.aFk();
            this.viewsPicture.Size = new System.Drawing.Size(18, 18);
            this.viewsPicture.TabIndex = 3;
            this.viewsPicture.TabStop = false;
            // 
            // Checkbox2
            // 
            this.viewsCheckBox.AutoSize = true;
            this.viewsCheckBox.Location = new System.Drawing.Point(38, 45);
            this.viewsCheckBox.Name = LazyStringTable.aFL();
            this.viewsCheckBox.Size = new System.Drawing.Size(87, 17);
            this.viewsCheckBox.TabIndex = 2;
            this.viewsCheckBox.Text = LazyStringTable.BDJ();
            this.viewsCheckBox.UseVisualStyleBackColor = true;
            // 
            // Picture2
            // 
            this.tablesPicture.Location = new System.Drawing.Point(13, 20);
            this.tablesPicture.Name = LazyStringTable.aFM();
            this.tablesPicture.Size = new System.Drawing.Size(18, 18);
            this.tablesPicture.TabIndex = 1;
            this.tablesPicture.TabStop = false;
            // 
            // Checkbox1
            // 
            this.tablesCheckBox.AutoSize = true;
            this.tablesCheckBox.Location = new System.Drawing.Point(38, 22);
            this.tablesCheckBox.Name = LazyStringTable.aFm();
            this.tablesCheckBox.Size = new System.Drawing.Size(91, 17);
            this.tablesCheckBox.TabIndex = 0;
            this.tablesCheckBox.Text = LazyStringTable.BDj();
            this.tablesCheckBox.UseVisualStyleBackColor = true;
            // 
            // Frame2
            // 
            this.objectTypeGroup.Controls.Add(this.exportTypeLabel);
            this.objectTypeGroup.Controls.Add(this.exportTypeCombo);
            this.objectTypeGroup.Controls.Add(this.viewsPicture);
            this.objectTypeGroup.Controls.Add(this.viewsCheckBox);
            this.objectTypeGroup.Controls.Add(this.tablesPicture);
            this.objectTypeGroup.Controls.Add(this.tablesCheckBox);
            this.objectTypeGroup.Location = new System.Drawing.Point(12, 6);
            this.objectTypeGroup.Name = LazyStringTable.aAV();
            this.objectTypeGroup.Size = new System.Drawing.Size(250, 121);
            this.objectTypeGroup.TabIndex = 9;
            this.objectTypeGroup.TabStop = false;
            this.objectTypeGroup.Text = LazyStringTable.aFH();
            // 
            // Label3
            // 
            this.exportTypeLabel.AutoSize = true;
            this.exportTypeLabel.Location = new System.Drawing.Point(10, 68);
            this.exportTypeLabel.Name = LazyStringTable.aAk();
            this.exportTypeLabel.Size = new System.Drawing.Size(67, 13);
            this.exportTypeLabel.TabIndex = 5;
            this.exportTypeLabel.Text = LazyStringTable.BDK();
            // 
            // Combo1
            // 
            this.exportTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.exportTypeCombo.FormattingEnabled = true;
            this.exportTypeCombo.Location = new System.Drawing.Point(13, 85);
            this.exportTypeCombo.Name = LazyStringTable.BDk();
            this.exportTypeCombo.Size = new System.Drawing.Size(231, 21);
            this.exportTypeCombo.TabIndex = 4;
            // 
            // Checkbox3
            // 
            this.includeTitlesCheckBox.AutoSize = true;
            this.includeTitlesCheckBox.Checked = true;
            this.includeTitlesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.includeTitlesCheckBox.Location = new System.Drawing.Point(27, 88);
            this.includeTitlesCheckBox.Name = LazyStringTable.BDL();
            this.includeTitlesCheckBox.Size = new System.Drawing.Size(89, 17);
            this.includeTitlesCheckBox.TabIndex = 2;
            this.includeTitlesCheckBox.Text = LazyStringTable.BDl();
            this.includeTitlesCheckBox.UseVisualStyleBackColor = true;
            // 
            // frmExportText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(549, 446);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.folderTextBox);
            this.Controls.Add(this.folderLabel);
            this.Controls.Add(this.objectListBox);
            this.Controls.Add(this.selectionGroup);
            this.Controls.Add(this.objectTypeGroup);
            this.Name = LazyStringTable.BDM();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = LazyStringTable.BDm();
            this.bottomPanel.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.selectionGroup.ResumeLayout(false);
            this.selectionGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewsPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablesPicture)).EndInit();
            this.objectTypeGroup.ResumeLayout(false);
            this.objectTypeGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Called to initialize screen variables.
        /// </summary>
        private void InitializeImages() {
            tablesPicture.Image = ImageCatalog.A().a(ImageCatalog.ImageKey.TablesIcon);
            viewsPicture.Image = ImageCatalog.A().a(ImageCatalog.ImageKey.ViewsIcon);
            browseButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.FolderIcon);
            closeButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.CloseIcon);
            exportButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.ExportIcon);
            // The bar keeps its default maximum of 100, so the percentage from UpdateProgressBar
            // maps straight onto it.
            this.progressBar.Minimum = 0;
        }

        /// <summary>
        /// Add the given file name with the fixed path.
        /// </summary>
        /// <param name="fileName">The file name to be added.</param>
        /// <returns>The new path.</returns>
        private string BuildDefaultPath(string fileName) {
            // ShowForExport calls this with the connection's DSN, so the default target folder is
            // built from the data source name; both path parts come from FileHelper.
            return Path.Combine(FileHelper.e(), FileHelper.B(fileName));
        }

        /// <summary>
        /// Add the event handlers.
        /// </summary>
        private void AttachEventHandlers() {
            // Wired from ShowForExport rather than the constructor, so no handler can run before
            // the table, view and connection fields are set; both radios share one handler, as do
            // both type checkboxes.
            this.manualSelectRadio.Click += new System.EventHandler(this.OnSelectionModeClick);
            this.exportAllRadio.Click += new System.EventHandler(this.OnSelectionModeClick);
            this.closeButton.Click += new System.EventHandler(this.OnCloseClick);
            this.exportButton.Click += new System.EventHandler(this.OnExportClick);
            this.browseButton.Click += new System.EventHandler(this.OnBrowseClick);
            this.progressTimer.Tick += new System.EventHandler(this.OnTimerTick);
            this.tablesCheckBox.Click += new System.EventHandler(this.OnObjectTypeClick);
            this.viewsCheckBox.Click += new System.EventHandler(this.OnObjectTypeClick);
        }

        /// <summary>
        /// Interface to start.
        /// </summary>
        /// <param name="which">Parent owner.</param>
        /// <param name="db">Database.</param>
        /// <param name="c">Connection.</param>
        /// <param name="tables">The tables to be exported.</param>
        /// <param name="views">The views to be exported along with their scripts.</param>
        public void ShowForExport(IWin32Window which, Database3 db, ConnParamHolder c, List<TableInfo> tables, List<TableInfo> views)
        {
            // The lists are kept by reference, not copied; in export-all mode StartExport hands
            // allTables itself to the runner.
            this.allTables = tables;
            this.allViews = views;
            this.database = db;
            this.connection = c;
            // Chained assignment starts the dialog in export-all mode with both object types
            // checked, so FillObjects lists every table and view and UpdateSelectionState disables
            // the manual controls.
            this.exportAllRadio.Checked = this.tablesCheckBox.Checked = this.viewsCheckBox.Checked = true;
            this.AttachEventHandlers();
            this.folderTextBox.Text = this.BuildDefaultPath(c.Dsn);

            this.objectListBox.Images = ImageCatalog.A().a();
            this.objectListBox.CheckOnClick = true;
            this.objectListBox.CreateContextMenu();
            this.UpdateSelectionState();
            this.FillObjects();
            this.statusLabel.Text = LazyStringTable.E();
            this.exportButton.Text = exportTitle;
            // Item order matters: StartExport maps index 0 to ModeKind.Primary and any other index
            // to Secondary.
            this.exportTypeCombo.Items.Add(LazyStringTable.BDD());
            this.exportTypeCombo.Items.Add(LazyStringTable.BDd());
            this.exportTypeCombo.SelectedIndex = 0;
            // Blocks until the form closes; the close button's DialogResult of Cancel is what ends
            // the dialog, as OnCloseClick does nothing.
            this.ShowDialog(which);
        }

        /// <summary>
        /// Called to manage the ObjectLevels and Checkbox activation by ObjectType.
        /// </summary>
        private void UpdateSelectionState() {
            // Manual mode enables the list and both type checkboxes; in export-all mode they are
            // disabled and StartExport ignores the list entirely.
            this.objectListBox.Enabled = this.manualSelectRadio.Checked;
            this.tablesCheckBox.Enabled = this.manualSelectRadio.Checked;
            this.viewsCheckBox.Enabled = this.manualSelectRadio.Checked;
        }

        /// <summary>
        /// Called to fill database objects.
        /// </summary>
        private void FillObjects() {
            // Rebuilds the list from scratch, tables first and then views, and finally checks
            // every item, so any manual unchecking is lost whenever a type checkbox is clicked.
            this.objectListBox.Items.Clear();
            if (this.tablesCheckBox.Checked && this.allTables != null) {
                foreach (var bu in this.allTables) {
                    // Each item carries its TableInfo as the tag, which StartExport reads back
                    // from the checked items to decide what to export.
                    var r = new ListItem(LazyStringTable.aFC(), bu.QuoteQualifiedName(LazyStringTable.E()), 57, bu);
                    this.objectListBox.Items.Add(r);
                }
            }

            if (this.viewsCheckBox.Checked && this.allViews != null) {
                foreach (var bu in this.allViews) {
                    var r = new ListItem(LazyStringTable.aFc(), bu.QuoteQualifiedName(LazyStringTable.E()), 192, bu);
                    this.objectListBox.Items.Add(r);
                }
            }

            // Every newly listed object starts checked.
            this.objectListBox.CheckAllItems(null, null);
        }

        /// <summary>
        /// Start the Export Event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Any argument.</param>
        private void OnExportClick(object sender, EventArgs e) {
            // The caption holds the state: it equals exportTitle when idle and abortTitle while a
            // run is active, so the same button starts and cancels.
            if (this.exportButton.Text.Equals(this.exportTitle, StringComparison.Ordinal)) {
                if (!FileHelper.D(this.folderTextBox.Text)) {
                    try {
                        var d = Directory.CreateDirectory(this.folderTextBox.Text);
                        if (d.Exists) {
                            Logger.a(LazyStringTable.BDE() + this.folderTextBox.Text + LazyStringTable.PJ());
                            return;
                        }
                    }
                    catch (Exception ex) {
                        // A folder that cannot be created is logged with the exception message and
                        // no export is started.
                        Logger.a(LazyStringTable.BDE() + this.folderTextBox.Text + LazyStringTable.Py() + ex.Message);
                        return;
                    }
                }

                this.StartExport();
            }
            else {
                // Cancelling only sets a flag on the runner; the thread is not stopped here, and
                // completion is still picked up by the timer through IsDone.
                this.runner.CancelRequested = true;
            }
        }

        /// <summary>
        /// The browse button event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Any argument.</param>
        private void OnBrowseClick(object sender, EventArgs e)
        {
            // A null result leaves the current folder text unchanged.
            string d = FileHelper.A(LazyStringTable.BDe(), null);
            if (d != null) this.folderTextBox.Text = d;
        }

        /// <summary>
        /// Called to fill objects.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Any argument.</param>
        private void OnObjectTypeClick(object sender, EventArgs e) {
            // Re-lists objects so the list matches the table and view checkboxes.
            this.FillObjects();
        }

        /// <summary>
        /// Close button handler; the button's dialog result closes the form.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Any argument.</param>
        private void OnCloseClick(object sender, EventArgs e) {
        }

        /// <summary>
        /// Called to update the selection state.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Any argument.</param>
        private void OnSelectionModeClick(object sender, EventArgs e) {
            // RadioButton updates Checked before raising Click, so this sees the newly chosen mode
            // for either radio.
            this.UpdateSelectionState();
        }

        /// <summary>
        /// the timer event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Any argument.</param>
        private void OnTimerTick(object sender, EventArgs e) {
            // Runs on the UI thread every 500 ms while enabled; the status text and bar are
            // updated only here, by polling the runner, not by calls from the worker.
            if (this.runner == null)
                this.statusLabel.Text = LazyStringTable.E();
            else {
                this.UpdateProgressBar();
                // On completion the caption returns to exportTitle but the button stays disabled,
                // leaving only Close; the timer stops itself. This branch is also reached when
                // RunExport catches an exception, since it sets IsDone too.
                if (this.runner.IsDone) {
                    this.exportButton.Text = this.exportTitle;
                    this.exportButton.Enabled = false;
                    this.closeButton.Enabled = true;
                    this.statusLabel.Text = WinSQL.Properties.Strings.ExportCompleted;
                    this.progressTimer.Enabled = false;

                    //export is done successfully, show the folder
                    try {
                        // Process.Start with a folder path opens it in the shell's file browser; a
                        // failure is only logged and does not change the completed state.
                        System.Diagnostics.Process.Start(this.folderTextBox.Text);
                    }
                    catch (Exception ex) {
                        Logger.a(LazyStringTable.adn() + ex.Message);
                    }

                }
                else
                    this.statusLabel.Text = LazyStringTable.adz() + runner.CurrentTable + LazyStringTable.BDF() + runner.RowsExported.ToString()
                                              + LazyStringTable.BDf() + runner.ErrorCount.ToString() + LazyStringTable.aEm();
            }
        }

        /// <summary>
        /// Called to update the Progress Bar.
        /// </summary>
        private void UpdateProgressBar() {
            // Produces a 0 to 100 percentage from tables done over total. Example: 3 of 8 tables
            // gives 3 * 100 / 8 = 37 by integer division; no runner or a zero total shows 0, while
            // a finished run or cur >= max shows 100.
            if (this.runner == null || this.runner.TotalTables == 0)
                this.progressBar.Value = 0;
            else {
                if (this.runner.IsDone)
                    this.progressBar.Value = 100;
                else {
                    var max = this.runner.TotalTables;
                    var cur = this.runner.TablesDone;
                    if (cur < max) {
                        var p = cur * 100 / max;
                        // Values outside 0 to 100 are logged with cur and max instead of assigned,
                        // because ProgressBar.Value throws for values outside its range.
                        if (p >= 0 && p <= 100) this.progressBar.Value = p;
                        else Logger.A(Logger.LogLevel.Error2, LazyStringTable.BDG() + cur.ToString() + LazyStringTable.BDg() + max.ToString());
                    }
                    else this.progressBar.Value = 100;
                }
            }
        }

        /// <summary>
        /// Called to start the export.
        /// </summary>
        private void StartExport() {

            if (this.exportButton.Text.Equals(this.abortTitle)) {
                if (this.runner != null)
                    this.runner.CancelRequested = true;
            }
            else {
                // An empty folder path stops here with a logged message and focus on the box; no
                // runner or thread is created.
                if (string.IsNullOrEmpty(this.folderTextBox.Text)) {
                    Logger.a(WinSQL.Properties.Strings.OutputFolderPathCannotBeLeftBlank);
                    this.folderTextBox.Focus();
                }
                else {
                    // New lists each run, so a previous run's selection never carries over.
                    this.tablesToExport = new List<TableInfo>();
                    this.viewsToExport = new List<TableInfo>();

                    // Export-all passes every table given to ShowForExport and null for views, so
                    // views are left out in this mode whatever the views checkbox shows.
                    if (this.exportAllRadio.Checked) {
                        if (this.allTables != null) this.tablesToExport = this.allTables;
                        this.viewsToExport = null;
                    }
                    else {
                        // Manual mode sorts checked items by TableInfo.ObjectKind, compared
                        // case-insensitively with two kind strings; items matching neither, or
                        // with no TableInfo tag, are dropped.
                        var ch = this.objectListBox.CheckedItems;
                        foreach (var o in ch) {
                            var li = o as ListItem;
                            if (li != null) {
                                var u = li.GetTag() as TableInfo;
                                if (u != null && u.ObjectKind.Equals(LazyStringTable.aF(), StringComparison.OrdinalIgnoreCase))
                                    this.tablesToExport.Add(u);
                                else if (u != null && u.ObjectKind.Equals(LazyStringTable.aP(), StringComparison.OrdinalIgnoreCase))
                                    this.viewsToExport.Add(u);
                            }
                        }
                    }

                    // A new runner per run starts with fresh counters and flags; the timer and the
                    // abort path both read this field.
                    this.runner = new ExportRunner();
                    // Mode follows the combo index, Description carries the target folder, and
                    // IsEnabled carries the include-titles choice.
                    this.exportOption = new DialectOption {
                        Mode = this.exportTypeCombo.SelectedIndex == 0 ? DialectOption.ModeKind.Primary : DialectOption.ModeKind.Secondary,
                        Description = this.folderTextBox.Text,
                        IsEnabled = this.includeTitlesCheckBox.Checked
                    };

                    // Every field the worker reads is assigned before Start, and the timer is
                    // enabled before the thread begins so progress is polled from the first
                    // moment.
                    this.progressTimer.Enabled = true;
                    var th = new Thread(this.RunExport);
                    th.Start();

                    // From here the export button means abort, and Close stays disabled until the
                    // timer sees IsDone.
                    this.exportButton.Text = this.abortTitle;
                    this.closeButton.Enabled = false;
                }
            }
        }

        /// <summary>
        ///  called to exectute worker threads to export.
        /// </summary>
        private void RunExport() {
            // Runs on the worker thread and touches no controls; it reads only the fields
            // StartExport set before starting it.
            try {
                this.runner.ExportAll(this.database, this.exportOption, this.tablesToExport, this.viewsToExport);
            }
            catch (Exception ex) {
                // The error is logged and the run marked done so the timer leaves the running
                // state; the timer then shows the completed text and opens the folder just as for
                // a normal finish.
                Logger.A(Logger.LogLevel.Error2, LazyStringTable.aZX() + ex.Message);
                this.runner.IsDone = true;
            }
        }

        /// <summary>
        /// Called to update translation text.
        /// </summary>
        private void ApplyTranslations() {
            // Same resource as exportTitle; the ordinal comparison in OnExportClick depends on
            // this equality.
            this.exportButton.Text = WinSQL.Properties.Strings.Export;
            this.closeButton.Text = WinSQL.Properties.Strings.Close;
            this.statusLabel.Text = WinSQL.Properties.Strings.Toolstripstatuslabel;
            this.statusStrip.Text = WinSQL.Properties.Strings.Statusstrip;
            this.browseButton.Text = WinSQL.Properties.Strings.Browse;
            this.folderLabel.Text = WinSQL.Properties.Strings.TargetFolder;
            this.manualSelectRadio.Text = WinSQL.Properties.Strings.IWillSelectTheObjectsManually;
            this.exportAllRadio.Text = WinSQL.Properties.Strings.ExportEveryTableInTheDatabase;
            this.selectionGroup.Text = WinSQL.Properties.Strings.SelectionCriteria;
            this.viewsCheckBox.Text = WinSQL.Properties.Strings.ExportViews;
            this.tablesCheckBox.Text = WinSQL.Properties.Strings.ExportTables;
            this.objectTypeGroup.Text = WinSQL.Properties.Strings.ObjectType;
            this.exportTypeLabel.Text = WinSQL.Properties.Strings.ExportType;
            this.includeTitlesCheckBox.Text = WinSQL.Properties.Strings.IncludeTitles;
            this.Text = WinSQL.Properties.Strings.ExportToText;
        }
    }


    /// <summary>
    /// Provide the UI to keep track on the execution of an export template.
    /// </summary>
    public class ExecuteTemplateForm : Form, IExportListener {
        /// <summary>
        /// Start datetime.
        /// </summary>
        private DateTime startTime;
        /// <summary>
        /// Flag if the operation was aborted? default false.
        /// </summary>
        private bool aborted;
        /// <summary>
        /// The template file hold the exported template file name.
        /// </summary>
        private string templateFile;

        /// <summary>
        /// Label for the template file.
        /// </summary>
        private System.Windows.Forms.Label templateLabel;

        /// <summary>
        /// Textbox for holding the wet file path.
        /// </summary>
        private System.Windows.Forms.TextBox fileNameTextBox;

        /// <summary>
        /// Button to browse for the template file.
        /// </summary>
        private TransparentImageButton browseButton;

        /// <summary>
        /// Button to cancel.
        /// </summary>
        private TransparentImageButton cancelButton;

        /// <summary>
        /// Button to execute.
        /// </summary>
        private TransparentImageButton executeButton;

        /// <summary>
        /// Label status bar.
        /// </summary>
        private System.Windows.Forms.Label statusLabel;

        /// <summary>
        /// Execute title.
        /// </summary>
        private readonly string executeTitle = WinSQL.Properties.Strings.Export;

        /// <summary>
        /// Title for the abort button.
        /// </summary>
        private readonly string abortTitle = WinSQL.Properties.Strings.Abort;

        /// <summary>
        /// Close button title.
        /// </summary>
        private readonly string closeTitle = WinSQL.Properties.Strings.Close;

        /// <summary>
        /// Name of the error log.
        /// </summary>
        private readonly string errorLogName = WinSQL.Properties.Strings.Exporterror;

        #region Component Designer generated code
        /// <summary>
        /// Operations.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Execute Export Template (*.wet) form entity.
        /// </summary>
        public ExecuteTemplateForm()
        {
            // Translations are applied after the controls exist and before the constructor's own
            // caption and tab-order overrides below.
            this.InitializeComponent();
            this.ApplyTranslations();

            // Prefills the template path that StartExecution saved on the last run.
            this.fileNameTextBox.Text = WinSQL.Config.WinSqlPref.GetInstance().LastWetFileName;

            this.fileNameTextBox.TabIndex = 1; // textBoxFileName

            this.browseButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.FolderIcon);
            this.browseButton.Click += new System.EventHandler(this.OnBrowseClick);
            this.browseButton.TabIndex = 2; // buttonBrowseFileName

            this.executeButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.ExecuteIcon);
            this.executeButton.Click += new System.EventHandler(this.OnExecuteClick);
            this.executeButton.TabIndex = 0; // buttonExecute

            // Must follow ApplyTranslations, which sets the Execute string; OnExecuteClick
            // compares the caption with executeTitle, the Export resource, so without this line
            // the first click would match none of its titles and do nothing.
            this.executeButton.Text = this.executeTitle;

            this.cancelButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.CancelIcon);
            this.cancelButton.Click += new System.EventHandler(this.OnCancelClick);
            this.cancelButton.TabIndex = 3; // buttonCancel

            this.statusLabel.Text = LazyStringTable.E();
            // Setting the form's CancelButton makes Esc click the cancel button, whose handler
            // closes the form.
            this.CancelButton = this.cancelButton;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">If disposing equals true, dispose all managed resources.</param>
        protected override void Dispose(bool disposing) {

            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.templateLabel = new System.Windows.Forms.Label();
            this.fileNameTextBox = new System.Windows.Forms.TextBox();
            this.browseButton = new TransparentImageButton();
            this.cancelButton = new TransparentImageButton();
            this.executeButton = new TransparentImageButton();
            this.statusLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.templateLabel.AutoSize = true;
            this.templateLabel.Location = new System.Drawing.Point(13, 26);
            this.templateLabel.Name = LazyStringTable.zA();
            this.templateLabel.Size = new System.Drawing.Size(70, 13);
            this.templateLabel.TabIndex = 0;
            this.templateLabel.Text = LazyStringTable.BDr();
            // 
            // textBoxFileName
            // 
            this.fileNameTextBox.Location = new System.Drawing.Point(16, 42);
            this.fileNameTextBox.Name = LazyStringTable.BDS();
            this.fileNameTextBox.Size = new System.Drawing.Size(439, 20);
            this.fileNameTextBox.TabIndex = 1;
            // 
            // buttonBrowseFileName
            // 
            this.browseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.browseButton.Location = new System.Drawing.Point(16, 68);
            this.browseButton.Name = LazyStringTable.zb();
            this.browseButton.Size = new System.Drawing.Size(95, 28);
            this.browseButton.TabIndex = 7;
            this.browseButton.Text = LazyStringTable.Cw();
            this.browseButton.TransparentColor = Color.White;
            this.browseButton.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.cancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cancelButton.Location = new System.Drawing.Point(16, 157);
            this.cancelButton.Name = LazyStringTable.aGv();
            this.cancelButton.Size = new System.Drawing.Size(95, 28);
            this.cancelButton.TabIndex = 8;
            this.cancelButton.Text = LazyStringTable.aGW();
            this.cancelButton.TransparentColor = Color.White;
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // buttonExecute
            // 
            this.executeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.executeButton.Location = new System.Drawing.Point(360, 157);
            this.executeButton.Name = LazyStringTable.BBO();
            this.executeButton.Size = new System.Drawing.Size(95, 28);
            this.executeButton.TabIndex = 9;
            this.executeButton.Text = LazyStringTable.BBo();
            this.executeButton.TransparentColor = Color.White;
            this.executeButton.UseVisualStyleBackColor = true;
            // 
            // Label2
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(19, 133);
            this.statusLabel.Name = LazyStringTable.ZH();
            this.statusLabel.Size = new System.Drawing.Size(53, 13);
            this.statusLabel.TabIndex = 10;
            this.statusLabel.Text = LazyStringTable.ZH();
            // 
            // frmExportGDV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 197);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.executeButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.fileNameTextBox);
            this.Controls.Add(this.templateLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = LazyStringTable.BDs();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = LazyStringTable.BDT();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Return whether the operation was aborted or not.
        /// </summary>
        /// <returns>if the operation has been aborted.</returns>
        public bool IsCancelled() {
            // Exposes the flag that an Abort click sets and StartExecution clears.
            return this.aborted;
        }

        /// <summary>
        /// Update the display label showing some statistics information about the export.
        /// </summary>
        /// <param name="tableCount">The total table count including the exported ones.</param>
        /// <param name="recordCount">The total record count.</param>
        public void ReportFinished(long tableCount, long recordCount) {
            // May be called off the UI thread; Invoke runs ShowCompletion on the UI thread and
            // blocks the caller until it returns.
            if (InvokeRequired)
                Invoke(new MethodInvoker(() => this.ShowCompletion(tableCount, recordCount)));
            else
                this.ShowCompletion(tableCount, recordCount);
        }

        /// <summary>
        /// Log the given message with the given exception.
        /// </summary>
        /// <param name="cnt">No. of the table.</param>
        /// <param name="msg">Error message.</param>
        public void ReportError(long cnt, string msg) {
            // Writes straight to the error log without marshalling, since no control is touched;
            // the table number and message are joined into one line.
            LogFileManager.GetInstance().WriteToDefault(this.errorLogName, LazyStringTable.azK() + cnt.ToString() + LazyStringTable.QZ() + msg, false);
        }

        /// <summary>
        /// Update the display label with the current table name and processed rows count.
        /// </summary>
        /// <param name="recNum">The total record count.</param>
        /// <param name="curRow">The exported record count.</param>
        public void ReportProgress(long recNum, long curRow) {
            // The text is built on the calling thread and only the label update is marshalled to
            // the UI thread.
            var a = recNum.ToString() + LazyStringTable.BDN() + curRow.ToString() + LazyStringTable.BDn();

            if (InvokeRequired)
                Invoke(new MethodInvoker(() => this.SetStatus(a)));
            else
                this.SetStatus(a);
        }

        /// <summary>
        /// Update the display label showing some statistics information about the export.
        /// </summary>
        /// <param name="tableCount">The total table count including the exported ones.</param>
        /// <param name="recordCount">The total record count.</param>
        private void ShowCompletion(long tableCount, long recordCount) {
            // Elapsed time since StartExecution; the TimeSpan is concatenated in its default
            // format, so a run of 90.5 seconds appears as 00:01:30.5000000.
            var t = DateTime.Now - this.startTime;

            string info = LazyStringTable.aZS() + tableCount + LazyStringTable.BDO()
                + t + LazyStringTable.BDo() + recordCount + LazyStringTable.BDn();

            Logger.A(false);
            // The summary path depends on recordCount: the first call returns a result and a true
            // result opens the error log file, while the other call gets this form as an argument.
            if (recordCount > 0) {
                if (Logger.A(info + Logger.Ma + Logger.Ma + LazyStringTable.BDP(),
                         LazyStringTable.adY())) {
                    LogFileManager.GetInstance().OpenFile(this.errorLogName);
                }
            }
            else
                Logger.A(this, info, LazyStringTable.BDp());

            
            // The same summary text is appended to the error log, followed by one more line, then
            // flushed before the status is set and the writer closed.
            LogFileManager.GetInstance().WriteToDefault(this.errorLogName, LazyStringTable.aZS() + tableCount + LazyStringTable.BDO() + t + LazyStringTable.BDo() + recordCount + LazyStringTable.BDn(), false);
            LogFileManager.GetInstance().WriteToDefault(this.errorLogName, LazyStringTable.BDQ(), false);
            
            LogFileManager.GetInstance().FlushWriter(this.errorLogName, false);

            // An aborted run shows a shorter status built from the two counts; otherwise the full
            // summary is shown.
            if (this.aborted) this.SetStatus(LazyStringTable.BDq() + tableCount + LazyStringTable.BDf() + recordCount + LazyStringTable.agB());
            else this.SetStatus(info);

            LogFileManager.GetInstance().CloseWriter(this.errorLogName, false);
            // The caption now equals closeTitle, so the next click in OnExecuteClick closes the
            // form.
            this.executeButton.Text = this.closeTitle;
        }

        /// <summary>
        /// Display a file browser so the client can locate the export template file (*.wet).
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event argument.</param>
        private void OnBrowseClick(object sender, EventArgs e) {
            // A null result leaves the text box unchanged.
            var ans = FileHelper.A(LazyStringTable.aRW(), null, true, null, null);
            if (ans != null) this.fileNameTextBox.Text = ans;
        }

        /// <summary>
        /// Called to close the form.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Any argument.</param>
        private void OnCancelClick(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Called to start execution OR abort.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Any argument.</param>
        private void OnExecuteClick(object sender, EventArgs e) {
            // Captions are matched in order, so the first equal title wins; Abort only sets the
            // flag and does not stop the worker from here.
            if (this.executeButton.Text.Equals(this.executeTitle))
                this.StartExecution();
            else if (this.executeButton.Text.Equals(this.abortTitle))
                this.aborted = true;
            else if (this.executeButton.Text.Equals(this.closeTitle))
                this.Close();
        }

        /// <summary>
        /// Called to execute the export.
        /// </summary>
        private void StartExecution() {
            // Copied to a field because RunExport reads it on the worker thread.
            this.templateFile = this.fileNameTextBox.Text;

            if (string.IsNullOrEmpty(this.templateFile)) {
                Logger.a(WinSQL.Properties.Strings.TemplateNameCannotBeBlank);
            }
            else {
                // A missing file shows a message and nothing starts, so Cancel stays enabled.
                if (File.Exists(this.templateFile)) {
                    this.cancelButton.Enabled = false;

                    // Saved before the run starts, so the constructor prefills this path next time
                    // even if the export fails.
                    WinSQL.Config.WinSqlPref.GetInstance().LastWetFileName = this.templateFile;
                    WinSQL.Config.WinSqlPref.GetInstance().Save();

                    // startTime feeds the elapsed time in ShowCompletion, and the flag is cleared
                    // so an earlier abort does not leak into this run.
                    this.startTime = DateTime.Now;
                    this.aborted = false;

                    this.SetStatus(LazyStringTable.BDR());
                    var th = new Thread(this.RunExport);
                    Logger.A(true);
                    this.executeButton.Text = this.abortTitle;
                    // Started last: Logger.A(true) pumps messages, so a run that ends at once would
                    // otherwise report its finish before the Abort caption is set over it.
                    th.Start();
                }
                else
                    Logger.a(WinSQL.Properties.Strings.PleaseProvideTheFileNameForAnExistingTemplate);
            }
        }

        /// <summary>
        /// Called to execute the export.
        /// </summary>
        private void RunExport() {
            // Export runs synchronously on this worker thread with the form as its listener; the
            // listener methods check InvokeRequired before they touch controls.
            var f = new TableExporter();
            f.Export(this.templateFile, this);
        }

        /// <summary>
        /// Update the display label.
        /// </summary>
        /// <param name="xt">New status message.</param>
        private void SetStatus(string xt) {
            // Touches a control, so it must run on the UI thread; ReportProgress and
            // ReportFinished marshal before calling it.
            this.statusLabel.Text = xt;
        }

        /// <summary>
        /// Called to update translation text.
        /// </summary>
        private void ApplyTranslations() {
            this.templateLabel.Text = WinSQL.Properties.Strings.TemplateFile;
            this.browseButton.Text = WinSQL.Properties.Strings.Browse;
            this.cancelButton.Text = WinSQL.Properties.Strings.Cancel;
            // The constructor replaces this caption with executeTitle right after this method
            // returns.
            this.executeButton.Text = WinSQL.Properties.Strings.Execute;
            this.statusLabel.Text = WinSQL.Properties.Strings.Lblstatus;
            this.Text = WinSQL.Properties.Strings.ExecuteExportTemplate;
        }
    }
}
