using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using App.Connections;
using App.Core;
using Controls;
using Data.Generation;
using WinSQL.Logic;
using Properties = WinSQL.Properties;

namespace App.DataBagWizard{
    public class BackupWizardForm : Form{  
        private readonly string backupText = Properties.Strings.Backup;
        private readonly string abortText = Properties.Strings.Abort;
        private List<ProcedureInfo> procedures;
        private List<TableInfo> tables;
        private List<TableInfo> views;
        private BackupJob backupJob;
        private ConnParamHolder connParams;
        private IContainer components = null;
        private Database3 database;
        private GroupBox objectTypeGroup;
        private PictureBox triggersPicture;
        private CheckBox triggersCheckBox;
        private PictureBox proceduresPicture;
        private CheckBox proceduresCheckBox;
        private PictureBox viewsPicture;
        private CheckBox viewsCheckBox;
        private PictureBox tablesPicture;
        private CheckBox tablesCheckBox;
        private GroupBox criteriaGroup;
        private RadioButton manualRadio;
        private RadioButton allObjectsRadio;
        private ImageCheckedListBox objectList;
        private Label fileNameLabel;
        private TextBox fileNameTextBox;
        private TransparentImageButton browseButton;
        private StatusStrip statusStrip;
        private ToolStripProgressBar progressBar;
        private ToolStripStatusLabel statusLabel;
        private Panel buttonPanel;
        private TransparentImageButton backupButton;
        private TransparentImageButton closeButton;
        private TransparentImageButton guideButton;
        private System.Windows.Forms.Timer statusTimer;

        public BackupWizardForm(){
            InitializeComponent();
            InitText();
            InitImage();
            CancelButton = closeButton;
        }

        private void InitImage(){
            tablesPicture.Image = ImageCatalog.GetInstance().GetIcon(ImageCatalog.ImageKey.TablesIcon);
            viewsPicture.Image = ImageCatalog.GetInstance().GetIcon(ImageCatalog.ImageKey.ViewsIcon);
            proceduresPicture.Image = ImageCatalog.GetInstance().GetIcon(ImageCatalog.ImageKey.ProceduresIcon);
            triggersPicture.Image = ImageCatalog.GetInstance().GetIcon(ImageCatalog.ImageKey.TriggersIcon);
            browseButton.Image = ImageCatalog.GetInstance().GetButtonImage(ImageCatalog.ImageKey.FolderIcon);
            closeButton.Image = ImageCatalog.GetInstance().GetButtonImage(ImageCatalog.ImageKey.CloseIcon);
            guideButton.Image = ImageCatalog.GetInstance().GetButtonImage(ImageCatalog.ImageKey.HelpIcon);
            backupButton.Image = ImageCatalog.GetInstance().GetButtonImage(ImageCatalog.ImageKey.ExportIcon);
            progressBar.Minimum = 0;
        }

        private void SetStack(List<TableInfo> sPs, List<TableInfo> sPs1, List<ProcedureInfo> sPs2){
            backupJob = new BackupJob();
            backupJob.ExportObjects(database, connParams, sPs, sPs1, sPs2, fileNameTextBox.Text, triggersCheckBox.Checked);
            backupJob.WasCancelled = true;
        }

        private string GenerateDefaultFile(string dbName){
            return System.IO.Path.Combine(FileHelper.GetDefaultDirectory(), FileHelper.ToSafeFileName(dbName) + Properties.Strings.BackupFileExtension);
        }
        /// <summary>
        /// 绑定事件
        /// </summary>
        private void BindEvents(){
            manualRadio.Click += SelectionCriterias;
            allObjectsRadio.Click += SelectionCriterias;
            closeButton.Click += Close;
            guideButton.Click += About;
            backupButton.Click += BackupOrAbort;
            browseButton.Click += SelectionFile;
            statusTimer.Tick += RefreshStatus;
            tablesCheckBox.Click += ObjectTypes;
            proceduresCheckBox.Click += ObjectTypes;
            viewsCheckBox.Click += ObjectTypes;
        }

        public void ShowWizard(IWin32Window owner, Database3 server, ConnParamHolder cph, List<TableInfo> su, List<TableInfo> su1, List<ProcedureInfo> su2){
            database = server;
            procedures = su2;
            tables = su;
            views = su1;
            connParams = cph;
            allObjectsRadio.Checked = true;
            tablesCheckBox.Checked = true;
            proceduresCheckBox.Checked = true;
            triggersCheckBox.Checked = true;
            viewsCheckBox.Checked = true;
            BindEvents();
            fileNameTextBox.Text = GenerateDefaultFile(cph.Dsn);
            objectList.Images = ImageCatalog.GetInstance().GetImageList();
            objectList.CheckOnClick = true;
            objectList.CreateContextMenu();
            ObjectTypes();
            ListObjects();
            statusLabel.Text = Properties.Strings.Ready;
            backupButton.Text = backupText;
            ShowDialog(owner);
        }

        private void Switch(bool running){
            backupButton.Text = running ? abortText : backupText;

            closeButton.Enabled = !running;
            objectList.Enabled = !running && manualRadio.Checked;
            tablesCheckBox.Enabled = !running;
            viewsCheckBox.Enabled = !running;
            triggersCheckBox.Enabled = !running;
            proceduresCheckBox.Enabled = !running;
            allObjectsRadio.Enabled = !running;
            manualRadio.Enabled = !running;
            fileNameTextBox.Enabled = !running;
        }

        private void ObjectTypes(){
            objectList.Enabled = manualRadio.Checked;
        }

        private void ListObjects(){
            objectList.Items.Clear();
            if (tablesCheckBox.Checked && tables != null){
                foreach (TableInfo bu in tables){
                    ListItem ds = new ListItem(Properties.Strings.Table, bu.QuoteQualifiedName(Properties.Strings.Ready), 57, bu);
                    objectList.Items.Add(ds);
                }
            }

            if (viewsCheckBox.Checked && views != null){
                foreach (TableInfo bu in views){
                    ListItem ds = new ListItem(Properties.Strings.View, bu.QuoteQualifiedName(Properties.Strings.Ready), 192, bu);
                    objectList.Items.Add(ds);
                }
            }

            if (proceduresCheckBox.Checked && procedures != null){
                foreach (ProcedureInfo bu2 in procedures){
                    ListItem ds = new ListItem(Properties.Strings.StoredProcedure, bu2.GetQualifiedName(Properties.Strings.Ready), 63, bu2);
                    objectList.Items.Add(ds);
                }
            }

            objectList.CheckAllItems(null, null);
        }

        private void BackupOrAbort(object sender, EventArgs e){
            if (backupButton.Text.Equals(backupText, StringComparison.Ordinal)){
                if (!FileHelper.ParentDirectoryExists(fileNameTextBox.Text)){
                    Logger.ShowError(Properties.Strings.DirectoryNotExists + fileNameTextBox.Text + Properties.Strings.DirectoryNotExistsSuffix);
                    return;
                }

                if (System.IO.File.Exists(fileNameTextBox.Text) && !Logger.Confirm(fileNameTextBox.Text + Properties.Strings.TheFileExists, Properties.Strings.AskOverwrite)) return;
                Process();
            }
            else{
                backupJob.CancelRequested = true;
            }
        }

        private void SelectionFile(object sender, EventArgs e){
            string str = FileHelper.ShowSaveFileDialog(Properties.Strings.SaveAnOfflineBackup, null, false, null, null);
            if (str != null) fileNameTextBox.Text = str;
        }

        private void ObjectTypes(object s, EventArgs e){
            ListObjects();
        }

        private void Close(object sender, EventArgs e){
            Close();
        }

        private void About(object sender, EventArgs e){
            FileHelper.OpenLink(SqlFragments.GetInstance().GetCommentEnd());
        }

        private void SelectionCriterias(object s, EventArgs e){
            ObjectTypes();
        }

        private void RefreshStatus(object s, EventArgs e){
            if (backupJob.WasCancelled){
                string logFile = Properties.Strings.OfflineBackupWizard + LogRecorder.GetInstance().GetDepth().ToString() + Properties.Strings.Log;
                statusTimer.Enabled = false;
                statusLabel.Text = logFile;
                Logger.SetWaitCursor(this, false);
                if (Logger.Confirm(logFile + Properties.Strings.OpenTheLogFile, Properties.Strings.AskOverwrite)){
                    string dirpath = System.IO.Path.GetDirectoryName(fileNameTextBox.Text);
                    if (dirpath != null){
                        try{
                            System.Diagnostics.Process.Start(dirpath);
                        }
                        catch (Exception ex){
                            Logger.ShowError(Properties.Strings.OpenFileExplorerFailed + ex.Message);
                        }
                    }
                }

                Switch(false);
                LogRecorder.GetInstance().SetEnabled(false);
            }

            progressBar.Value = backupJob.ProcessedCount;
            statusLabel.Text = Properties.Strings.Working + backupJob.currentItemName;
        }

        private void Process(){
            if (string.IsNullOrEmpty(fileNameTextBox.Text)){
                Logger.ShowError(Properties.Strings.OutputFileCannotBeLeftBlank);
                fileNameTextBox.Focus();
            }
            else{
                List<TableInfo> exportTables = new List<TableInfo>();
                List<TableInfo> exportViews = new List<TableInfo>();
                List<ProcedureInfo> exportProcedures = new List<ProcedureInfo>();
                if (allObjectsRadio.Checked){
                    if (tables != null) exportTables = tables;
                    if (views != null) exportViews = views;
                    if (procedures != null) exportProcedures = procedures;
                }
                else{
                    foreach (object item in objectList.CheckedItems){
                        ListItem ds = item as ListItem;
                        if (ds == null) continue;
                        TableInfo bu = ds.GetTag() as TableInfo;
                        if (bu != null && bu.ObjectKind.Equals(Properties.Strings.Table, StringComparison.OrdinalIgnoreCase))
                            exportTables.Add(bu);
                        else if (bu != null && bu.ObjectKind.Equals(Properties.Strings.View, StringComparison.OrdinalIgnoreCase))
                            exportViews.Add(bu);
                        else{
                            ProcedureInfo bu2 = ds.GetTag() as ProcedureInfo;
                            if (bu2 != null) exportProcedures.Add(bu2);
                        }
                    }
                }

                statusTimer.Enabled = true;
                Logger.SetWaitCursor(this, true);
                progressBar.Maximum = exportTables.Count + exportViews.Count + exportProcedures.Count + 2;
                Switch(true);
                LogRecorder.GetInstance().SetEnabled(true);
                LogRecorder.GetInstance().Reset();
                Thread test = new Thread(() => SetStack(exportTables, exportViews, exportProcedures));
                test.Start();
            }
        }
        private void InitText(){
            Text = Properties.Strings.OfflineBackupWizard;
            objectTypeGroup.Text = Properties.Strings.ObjectType;
            triggersCheckBox.Text = Properties.Strings.BackupTriggers;
            proceduresCheckBox.Text = Properties.Strings.BackupStoredProcedures;
            viewsCheckBox.Text = Properties.Strings.BackupViews;
            tablesCheckBox.Text = Properties.Strings.BackupTables;
            criteriaGroup.Text = Properties.Strings.SelectionCriteria;
            manualRadio.Text = Properties.Strings.IWillSelectTheObjectsManually;
            allObjectsRadio.Text = Properties.Strings.BackupEveryObjectInTheDatabase;
            fileNameLabel.Text = Properties.Strings.BackupFileName;
            browseButton.Text = Properties.Strings.Browse;
            statusStrip.Text = Properties.Strings.Statusstrip;
            statusLabel.Text = Properties.Strings.Toolstripstatuslabel;
            backupButton.Text = Properties.Strings.Backup;
            closeButton.Text = Properties.Strings.Close;
            guideButton.Text = Properties.Strings.GuideMe;
        }

        protected override void Dispose(bool d){
            if (d && components != null) components.Dispose();
            base.Dispose(d);
        }
        /// <summary>
        /// 界面布局及控件
        /// </summary>
        private void InitializeComponent(){
            this.components = new System.ComponentModel.Container();
            this.objectTypeGroup = new System.Windows.Forms.GroupBox();
            this.triggersPicture = new System.Windows.Forms.PictureBox();
            this.triggersCheckBox = new System.Windows.Forms.CheckBox();
            this.proceduresPicture = new System.Windows.Forms.PictureBox();
            this.proceduresCheckBox = new System.Windows.Forms.CheckBox();
            this.viewsPicture = new System.Windows.Forms.PictureBox();
            this.viewsCheckBox = new System.Windows.Forms.CheckBox();
            this.tablesPicture = new System.Windows.Forms.PictureBox();
            this.tablesCheckBox = new System.Windows.Forms.CheckBox();
            this.criteriaGroup = new System.Windows.Forms.GroupBox();
            this.manualRadio = new System.Windows.Forms.RadioButton();
            this.allObjectsRadio = new System.Windows.Forms.RadioButton();
            this.objectList = new Controls.ImageCheckedListBox();
            this.fileNameLabel = new System.Windows.Forms.Label();
            this.fileNameTextBox = new System.Windows.Forms.TextBox();
            this.browseButton = new Controls.TransparentImageButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.backupButton = new Controls.TransparentImageButton();
            this.closeButton = new Controls.TransparentImageButton();
            this.guideButton = new Controls.TransparentImageButton();
            this.statusTimer = new System.Windows.Forms.Timer(this.components);
            this.objectTypeGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.triggersPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proceduresPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewsPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablesPicture)).BeginInit();
            this.criteriaGroup.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // objectTypeGroup
            // 
            this.objectTypeGroup.Controls.Add(this.triggersPicture);
            this.objectTypeGroup.Controls.Add(this.triggersCheckBox);
            this.objectTypeGroup.Controls.Add(this.proceduresPicture);
            this.objectTypeGroup.Controls.Add(this.proceduresCheckBox);
            this.objectTypeGroup.Controls.Add(this.viewsPicture);
            this.objectTypeGroup.Controls.Add(this.viewsCheckBox);
            this.objectTypeGroup.Controls.Add(this.tablesPicture);
            this.objectTypeGroup.Controls.Add(this.tablesCheckBox);
            this.objectTypeGroup.Location = new System.Drawing.Point(12, 12);
            this.objectTypeGroup.Name = "sPu";
            this.objectTypeGroup.Size = new System.Drawing.Size(250, 121);
            this.objectTypeGroup.TabIndex = 1;
            this.objectTypeGroup.TabStop = false;
            this.objectTypeGroup.Text = "Object type";
            // 
            // triggersPicture
            // 
            this.triggersPicture.Location = new System.Drawing.Point(13, 91);
            this.triggersPicture.Name = "sPf";
            this.triggersPicture.Size = new System.Drawing.Size(18, 18);
            this.triggersPicture.TabIndex = 7;
            this.triggersPicture.TabStop = false;
            // 
            // triggersCheckBox
            // 
            this.triggersCheckBox.AutoSize = true;
            this.triggersCheckBox.Location = new System.Drawing.Point(38, 93);
            this.triggersCheckBox.Name = "sPF";
            this.triggersCheckBox.Size = new System.Drawing.Size(104, 17);
            this.triggersCheckBox.TabIndex = 6;
            this.triggersCheckBox.Text = "sPg";
            this.triggersCheckBox.UseVisualStyleBackColor = true;
            // 
            // proceduresPicture
            // 
            this.proceduresPicture.Location = new System.Drawing.Point(13, 66);
            this.proceduresPicture.Name = "sPU";
            this.proceduresPicture.Size = new System.Drawing.Size(18, 18);
            this.proceduresPicture.TabIndex = 5;
            this.proceduresPicture.TabStop = false;
            // 
            // proceduresCheckBox
            // 
            this.proceduresCheckBox.AutoSize = true;
            this.proceduresCheckBox.Location = new System.Drawing.Point(38, 68);
            this.proceduresCheckBox.Name = "sPG";
            this.proceduresCheckBox.Size = new System.Drawing.Size(154, 17);
            this.proceduresCheckBox.TabIndex = 4;
            this.proceduresCheckBox.Text = "sPs";
            this.proceduresCheckBox.UseVisualStyleBackColor = true;
            // 
            // viewsPicture
            // 
            this.viewsPicture.Location = new System.Drawing.Point(13, 43);
            this.viewsPicture.Name = "sPp";
            this.viewsPicture.Size = new System.Drawing.Size(18, 18);
            this.viewsPicture.TabIndex = 3;
            this.viewsPicture.TabStop = false;
            // 
            // viewsCheckBox
            // 
            this.viewsCheckBox.AutoSize = true;
            this.viewsCheckBox.Location = new System.Drawing.Point(38, 45);
            this.viewsCheckBox.Name = "sPP";
            this.viewsCheckBox.Size = new System.Drawing.Size(94, 17);
            this.viewsCheckBox.TabIndex = 2;
            this.viewsCheckBox.Text = "sPV";
            this.viewsCheckBox.UseVisualStyleBackColor = true;
            // 
            // tablesPicture
            // 
            this.tablesPicture.Location = new System.Drawing.Point(13, 20);
            this.tablesPicture.Name = "sPQ";
            this.tablesPicture.Size = new System.Drawing.Size(18, 18);
            this.tablesPicture.TabIndex = 1;
            this.tablesPicture.TabStop = false;
            // 
            // tablesCheckBox
            // 
            this.tablesCheckBox.AutoSize = true;
            this.tablesCheckBox.Location = new System.Drawing.Point(38, 22);
            this.tablesCheckBox.Name = "sPq";
            this.tablesCheckBox.Size = new System.Drawing.Size(98, 17);
            this.tablesCheckBox.TabIndex = 0;
            this.tablesCheckBox.Text = "sPJ";
            this.tablesCheckBox.UseVisualStyleBackColor = true;
            // 
            // criteriaGroup
            // 
            this.criteriaGroup.Controls.Add(this.manualRadio);
            this.criteriaGroup.Controls.Add(this.allObjectsRadio);
            this.criteriaGroup.Location = new System.Drawing.Point(284, 12);
            this.criteriaGroup.Name = "sPE";
            this.criteriaGroup.Size = new System.Drawing.Size(250, 121);
            this.criteriaGroup.TabIndex = 2;
            this.criteriaGroup.TabStop = false;
            this.criteriaGroup.Text = "sPF";
            // 
            // manualRadio
            // 
            this.manualRadio.AutoSize = true;
            this.manualRadio.Location = new System.Drawing.Point(28, 66);
            this.manualRadio.Name = "sPR";
            this.manualRadio.Size = new System.Drawing.Size(175, 17);
            this.manualRadio.TabIndex = 1;
            this.manualRadio.TabStop = true;
            this.manualRadio.Text = "sPk";
            this.manualRadio.UseVisualStyleBackColor = true;
            // 
            // allObjectsRadio
            // 
            this.allObjectsRadio.AutoSize = true;
            this.allObjectsRadio.Location = new System.Drawing.Point(28, 43);
            this.allObjectsRadio.Name = "sPr";
            this.allObjectsRadio.Size = new System.Drawing.Size(199, 17);
            this.allObjectsRadio.TabIndex = 0;
            this.allObjectsRadio.TabStop = true;
            this.allObjectsRadio.Text = "sPK";
            this.allObjectsRadio.UseVisualStyleBackColor = true;
            // 
            // objectList
            // 
            this.objectList.FormattingEnabled = true;
            this.objectList.Location = new System.Drawing.Point(13, 140);
            this.objectList.Name = "sPs";
            this.objectList.Size = new System.Drawing.Size(521, 169);
            this.objectList.TabIndex = 3;
            // 
            // fileNameLabel
            // 
            this.fileNameLabel.AutoSize = true;
            this.fileNameLabel.Location = new System.Drawing.Point(13, 316);
            this.fileNameLabel.Name = "sE";
            this.fileNameLabel.Size = new System.Drawing.Size(97, 13);
            this.fileNameLabel.TabIndex = 4;
            this.fileNameLabel.Text = "sPz";
            // 
            // fileNameTextBox
            // 
            this.fileNameTextBox.Location = new System.Drawing.Point(12, 333);
            this.fileNameTextBox.Name = "sPS";
            this.fileNameTextBox.Size = new System.Drawing.Size(421, 20);
            this.fileNameTextBox.TabIndex = 5;
            // 
            // browseButton
            // 
            this.browseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.browseButton.Location = new System.Drawing.Point(439, 328);
            this.browseButton.Name = "sF";
            this.browseButton.Size = new System.Drawing.Size(95, 28);
            this.browseButton.TabIndex = 6;
            this.browseButton.Text = "sPF";
            this.browseButton.TransparentColor = System.Drawing.Color.White;
            this.browseButton.UseVisualStyleBackColor = true;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressBar,
            this.statusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 424);
            this.statusStrip.Name = "sA";
            this.statusStrip.Size = new System.Drawing.Size(549, 22);
            this.statusStrip.TabIndex = 7;
            this.statusStrip.Text = "sA";
            // 
            // progressBar
            // 
            this.progressBar.Name = "sPh";
            this.progressBar.Size = new System.Drawing.Size(100, 16);
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "sPH";
            this.statusLabel.Size = new System.Drawing.Size(118, 17);
            this.statusLabel.Text = "sk";
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.backupButton);
            this.buttonPanel.Controls.Add(this.closeButton);
            this.buttonPanel.Controls.Add(this.guideButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Location = new System.Drawing.Point(0, 364);
            this.buttonPanel.Name = "sx";
            this.buttonPanel.Size = new System.Drawing.Size(549, 60);
            this.buttonPanel.TabIndex = 8;
            // 
            // backupButton
            // 
            this.backupButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.backupButton.Location = new System.Drawing.Point(442, 20);
            this.backupButton.Name = "sPH";
            this.backupButton.Size = new System.Drawing.Size(95, 28);
            this.backupButton.TabIndex = 2;
            this.backupButton.Text = "sPh";
            this.backupButton.TransparentColor = System.Drawing.Color.White;
            this.backupButton.UseVisualStyleBackColor = true;
            // 
            // closeButton
            // 
            this.closeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.closeButton.Location = new System.Drawing.Point(341, 20);
            this.closeButton.Name = "sph";
            this.closeButton.Size = new System.Drawing.Size(95, 28);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "sPH";
            this.closeButton.TransparentColor = System.Drawing.Color.White;
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // guideButton
            // 
            this.guideButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.guideButton.Location = new System.Drawing.Point(13, 17);
            this.guideButton.Name = "sPa";
            this.guideButton.Size = new System.Drawing.Size(95, 28);
            this.guideButton.TabIndex = 0;
            this.guideButton.Text = "sPA";
            this.guideButton.TransparentColor = System.Drawing.Color.White;
            this.guideButton.UseVisualStyleBackColor = true;
            // 
            // statusTimer
            // 
            this.statusTimer.Interval = 200;
            // 
            // BackupWizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(549, 446);
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.fileNameTextBox);
            this.Controls.Add(this.fileNameLabel);
            this.Controls.Add(this.objectList);
            this.Controls.Add(this.criteriaGroup);
            this.Controls.Add(this.objectTypeGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "sPr";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "sPh";
            this.objectTypeGroup.ResumeLayout(false);
            this.objectTypeGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.triggersPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proceduresPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewsPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablesPicture)).EndInit();
            this.criteriaGroup.ResumeLayout(false);
            this.criteriaGroup.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
