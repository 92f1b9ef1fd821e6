/*
 * A three-page wizard dialog that collects options for turning query results into INSERT scripts,
 * runs the export on a worker thread and shows the produced script in an editor. ShowExportDialog
 * must be called to open it, because it stores the query, the connection and the ExportTask and
 * also builds the editor. Next and Back move between pages, and Next can load saved settings from
 * a template file. Finish copies the page-two choices into a new ExportToScriptDataHolder that the
 * worker thread and a 500 ms UI timer share. The worker sends its result back through Invoke to
 * ShowExportResult, which stops the timer and fills the editor.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using WinSQL.Logic;
using App.Core;
using App.DataBagWizard;
using Controls;
using WinSQL.Gui;
using App.Editing;
using WinSQL.Properties;
using ScintillaNET;
using System.IO;
using Dialogs;
using Resources2;

namespace Dialogs2
{
    public class ExportToInsertScriptsForm : BaseForm
    {
        /// <summary>
        /// btnCopyButton shows one of these two captions, and btnCopyMenuItem_Click compares
        /// against m_btnDoneCopy to decide whether a click aborts the export or copies the script.
        /// </summary>
        private readonly string m_StopDataTransfer = Strings.Stop;
        private readonly string m_btnDoneCopy = Strings.ButtonCopy;
        /// <summary>
        /// Its Export method runs on the worker thread started by btnFinish_Click.
        /// </summary>
        ExportTask m_ExportToInsertOption;
        /// <summary>
        /// Set by ShowExportDialog and replaced by a template's InputQuery when readTemplateToUi
        /// loads one.
        /// </summary>
        string m_InputQuery;
        /// <summary>
        /// A new holder is built on each Finish. The worker thread, the progress timer, the Stop
        /// button and FormClosing all read or write this same instance.
        /// </summary>
        ExportToScriptDataHolder m_dataHolder;
        System.Windows.Forms.Timer m_ProgressTimer;
        /// <summary>
        /// Created in InitializeUISpecific, so btnSave_Click, btnCopyMenuItem_Click and
        /// ShowExportResult depend on ShowExportDialog having run first.
        /// </summary>
        ScintillaNET.Scintilla m_InsertScript;
        /// <summary>
        /// readTemplateToUi compares this connection's DSN or friendly name with the one stored in
        /// a template.
        /// </summary>
        ConnParamHolder m_ConnParams;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlButtons;
        private TransparentImageButton btnFinish;
        private TransparentImageButton btnNext;
        private TransparentImageButton btnBack;
        private TransparentImageButton btnClose;
        private System.Windows.Forms.TabControl wizardPages1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox grpTemplateSelection;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox grpScriptingOptions;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label lblUseExistingTemplate;
        private System.Windows.Forms.Label lblCreateNewTemplate;
        private System.Windows.Forms.TextBox txtBrowse;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label lblTargetTableName;
        private System.Windows.Forms.TextBox txtTargetTableName;
        private System.Windows.Forms.Label lblNewLineHandling;
        private System.Windows.Forms.RadioButton rbCommentOutRow;
        private System.Windows.Forms.RadioButton rbIgnoreTheRow;
        private System.Windows.Forms.RadioButton rbPrintAsIs;
        private System.Windows.Forms.RadioButton rbReplaceWithCharCharFunctions;
        private System.Windows.Forms.CheckBox chkUseTemplate;
        private System.Windows.Forms.CheckBox chkPrintQueryTerminators;
        private System.Windows.Forms.CheckBox chkGenerateCreateTableStmt;
        private System.Windows.Forms.Label lblBrowseTemplateFile;
        private System.Windows.Forms.TextBox txtTemplateFile;
        private System.Windows.Forms.Panel pnlFinish;
        private System.Windows.Forms.Label lblStatusAfterFinish;
        private System.Windows.Forms.Button btnCopyButton;
        private System.Windows.Forms.Button btnSave;
        private ToggleButton btnSelectTemplate;
        private ToggleButton btnCreateTemplate;
        private TransparentImageButton btnBrowseTemplateFile;

        /// <summary>
        /// The tab order set at the end replaces the designer values so that Next comes first and
        /// Close comes last. Calling chkUseTemplate_CheckStateChanged directly brings the
        /// template-file controls in line with the unchecked box before the user acts.
        /// </summary>
        public ExportToInsertScriptsForm()
        {
           
            InitializeComponent();
            LocalizeControl();
            LocalizeControl();

            this.MaximizeBox = false;
            this.MinimizeBox = false;

            txtBrowse.Visible = false;
            btnBrowse.Visible = false;
            btnBack.Enabled = false;
            btnFinish.Enabled = false;
            lblBrowseTemplateFile.Enabled = false;
            btnSave.Enabled = false;
            btnCopyButton.Enabled = false;
            btnBrowseTemplateFile.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.FolderIcon);
            btnBrowseTemplateFile.Click += new EventHandler(btnBrowse_Click);
            txtTemplateFile.LostFocus += TxtTemplateFile_LostFocus;
            this.FormClosing += ExportToInsertScriptsForm_FormClosing;

            chkUseTemplate.Checked = false;
            chkUseTemplate.CheckStateChanged+=chkUseTemplate_CheckStateChanged;
            chkUseTemplate_CheckStateChanged(null,null);

            this.btnNext.TabIndex = 0;
            this.btnFinish.TabIndex = 1;
            this.btnBack.TabIndex = 2;
            this.btnClose.TabIndex = 3;
        }

        #region Action event handlers

        /// <summary>
        /// Going back to page one disables Back because there is no earlier page. Going back from
        /// page three enables Next again and disables Finish, which reverses what gotoNextStep did.
        /// </summary>
        void btnBack1_Click(object sender, EventArgs e)
        {
            if (wizardPages1.SelectedTab == tabPage2)
            {
                btnBack.Enabled = false;
                wizardPages1.SelectTab(tabPage1);
                return;
            }
            else if (wizardPages1.SelectedTab == tabPage3)
            {
                btnNext.Enabled = true;
                btnFinish.Enabled = false;
                wizardPages1.SelectTab(tabPage2);
            }
        }

        /// <summary>
        /// The checks run in order and the first match wins. While txtBrowse is visible and empty,
        /// Next stays on the current page. From page one, the wizard moves on only if
        /// readTemplateToUi succeeds. On page two, if template saving is on
        /// (lblBrowseTemplateFile.Enabled mirrors chkUseTemplate) and the file name is still the
        /// default one, a message is shown instead of moving to page three.
        /// </summary>
        void gotoNextStep(object sender, EventArgs e)
        {
            if (txtBrowse.Visible && string.IsNullOrEmpty(txtBrowse.Text))
            {                
                Logger.A(this, Strings.TemplateFileNameNotFoundPleaseSelectADifferentFile);
            }
            else if (wizardPages1.SelectedTab == tabPage1)
            {
                if (!readTemplateToUi())
                {
                    return;
                }
                btnBack.Enabled = true;
                wizardPages1.SelectTab(tabPage2);
                return;
            }
            else if (lblBrowseTemplateFile.Enabled && txtTemplateFile.Text == PropertyHolder.ExportToInserScriptDialog_Template_DefaultFile)
            {
                Logger.A(this, Strings.NoFileNameSpecifiedForTemplateFileTemplateWillNotB);
            }
            else if (wizardPages1.SelectedTab == tabPage2)
            {
                btnNext.Enabled = false;
                btnFinish.Enabled = true;
                btnBack.Enabled = true;
                wizardPages1.SelectTab(tabPage3);
            }
        }

        /// <summary>
        /// Returns true without changing the UI when no template path is given, so the current
        /// settings stay. It returns false, and gotoNextStep stays on page one, when the file
        /// cannot be read as an ExportToScriptDataHolder or when it was saved for a different DSN
        /// or friendly name. On success it overwrites the page-two controls and m_InputQuery.
        /// </summary>
        private bool readTemplateToUi()
        {
            if (string.IsNullOrEmpty(txtBrowse.Text))
            {
                return true;                           
            }

            string errorMessage;
            // Only the runtime type of this instance is used. It is passed to the FileHelper call,
            // and its result replaces the instance.
            ExportToScriptDataHolder templateDataObj = new ExportToScriptDataHolder();
            templateDataObj = FileHelper.A(txtBrowse.Text, templateDataObj.GetType(), out errorMessage) as ExportToScriptDataHolder;
            if (templateDataObj == null)
            {
                Logger.a(Strings.ErrorReadingTemplateFile + errorMessage);
                return false;
            }
            else if (!m_ConnParams.GetDsnOrFriendlyName().Equals(templateDataObj.ConnectionParameters.GetDsnOrFriendlyName()))
            {
                Logger.a(Strings.InvalidDatabaseSelectedForTemplateDataTemplateSto + templateDataObj.ConnectionParameters.GetDsnOrFriendlyName() + Strings.AndSeletedDatabaseIs);
                return false;
            }

            // Each radio button is set from an equality test, so the one that matches the stored
            // ExportOption becomes checked.
            rbCommentOutRow.Checked = templateDataObj.ExportOption == ExportMode.CommentOutRow;
            rbIgnoreTheRow.Checked = templateDataObj.ExportOption == ExportMode.IgnoreRow;
            rbPrintAsIs.Checked = templateDataObj.ExportOption == ExportMode.PrintAsIs;
            rbReplaceWithCharCharFunctions.Checked = templateDataObj.ExportOption == ExportMode.ReplaceWithCharFunctions;
            chkGenerateCreateTableStmt.Checked = templateDataObj.GenerateCreateTableStmt;
            m_InputQuery = templateDataObj.InputQuery;
            chkPrintQueryTerminators.Checked = templateDataObj.PrintQueryTerminators;
            txtTargetTableName.Text = templateDataObj.TargetTableName;
            txtTemplateFile.Text = templateDataObj.TemplateFileName;

            return true;
        }

        void browseTemplateFile_Click(object sender, EventArgs e)
        {
            string fileToOpen = FileHelper.A(Strings.WinSQLTemplateFilesWsql, null, true, null, null);
            // A null or empty result leaves the current path unchanged.
            if (string.IsNullOrEmpty(fileToOpen)) return;
            txtBrowse.Text = fileToOpen;
        }

        /// <summary>
        /// The button state changes first so that Finish cannot start a second export.
        /// btnCopyButton still shows the Stop caption set in ShowExportDialog, so while the export
        /// runs it works as an abort button.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            btnCopyButton.Enabled = true;
            btnFinish.Enabled = false;
            btnBack.Enabled = false;

            m_dataHolder = new ExportToScriptDataHolder();
            // If no radio button is checked, CommentOutRow is used.
            if (rbCommentOutRow.Checked)
                m_dataHolder.ExportOption = ExportMode.CommentOutRow;
            else if (rbIgnoreTheRow.Checked)
                m_dataHolder.ExportOption = ExportMode.IgnoreRow;
            else if (rbPrintAsIs.Checked)
                m_dataHolder.ExportOption = ExportMode.PrintAsIs;
            else if (rbReplaceWithCharCharFunctions.Checked)
                m_dataHolder.ExportOption = ExportMode.ReplaceWithCharFunctions;
            else
                m_dataHolder.ExportOption = ExportMode.CommentOutRow;
            m_dataHolder.GenerateCreateTableStmt = chkGenerateCreateTableStmt.Checked;
            m_dataHolder.InputQuery = m_InputQuery;
            m_dataHolder.PrintQueryTerminators = chkPrintQueryTerminators.Checked;
            m_dataHolder.TargetTableName = txtTargetTableName.Text;
            m_dataHolder.TemplateFileName = txtTemplateFile.Text;
            m_dataHolder.TransferAborted = false;
            // Reset to zero because the progress timer shows this counter as soon as it starts.
            m_dataHolder.RecordsCompleted = 0;
            m_dataHolder.ConnectionParameters = m_ConnParams;

            Thread generateScriptThread = new Thread(new ThreadStart(GenerateScript));
            generateScriptThread.Name = Strings.ExporttoinsertScriptsPath;
            generateScriptThread.Start();

            Logger.A(true);
            // The timer is a Windows Forms timer, so its ticks run on the UI thread. An interval
            // of 500 ms gives two progress updates per second.
            m_ProgressTimer = new System.Windows.Forms.Timer();
            m_ProgressTimer.Interval = 500;
            m_ProgressTimer.Tick += progressTimer_Tick;
            m_ProgressTimer.Enabled = true;
        }

        void btnSave_Click(object sender, EventArgs e)
        {
            // Returns without saving when the path is null or empty.
            string filePath = FileHelper.A(Strings.Text, null, false, null, null);
            if (string.IsNullOrEmpty(filePath))
            {
                return;
            }
            try
            {
                FileHelper.A(m_InsertScript.Text, filePath, false);
            }
            catch (IOException ex)
            {
                Logger.A(this, Strings.ErrorWhileSavingGeneratedScript + ex.Message);
            }
        }

        /// <summary>
        /// Runs on the UI thread through ShowExportResult after the worker finishes. It shows the
        /// final record count and switches btnCopyButton to its copy caption, which makes later
        /// clicks copy the script instead of aborting. It reads m_dataHolder, so it relies on
        /// btnFinish_Click having created it.
        /// </summary>
        void StopTransfer()
        {
            if (m_ProgressTimer != null)
            {
                m_ProgressTimer.Enabled = false;
                m_ProgressTimer.Dispose();
            }
            lblStatusAfterFinish.Text = Strings.NumberOfRecordsCompletedTransfering + m_dataHolder.RecordsCompleted.ToString();
            btnSave.Enabled = true;
            btnCopyButton.Text = m_btnDoneCopy;
            btnFinish.Enabled = false;
            btnBack.Enabled = false;
            Logger.A(false);
        }

        /// <summary>
        /// InitializeUISpecific adds a new editor to tabPage3 on each call. The Stop caption is set
        /// here, after LocalizeControlSpecific, so the button starts in abort mode. ShowDialog
        /// blocks until the form closes.
        /// </summary>
        public void ShowExportDialog(string inputQuery, string targetTableName, IWin32Window owner, ExportTask exportTask, ConnParamHolder connParams)
        {
            InitializeUISpecific();
            LocalizeControlSpecific();
            btnCopyButton.Text=m_StopDataTransfer;
            m_ExportToInsertOption = exportTask;
            m_InputQuery = inputQuery;
            txtTargetTableName.Text = targetTableName;
            m_ConnParams = connParams;
            this.ShowDialog(owner);
        }

        /// <summary>
        /// Export is called on the worker thread. The result is then passed to the UI thread with
        /// Invoke, because the controls may only be changed there.
        /// </summary>
        void GenerateScript()
        {
            string exportResult = m_ExportToInsertOption.Export(m_dataHolder);
            try
            {
                Invoke(new MethodInvoker(delegate { ShowExportResult(exportResult); }));
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
                // InvalidOperationException is ignored only when the form is disposed or has no
                // window handle. It is rethrown while the form is still alive.
                if (!IsDisposed && IsHandleCreated) throw;
            }
        }

        /// <summary>
        /// Closing the dialog, which includes Close through CancelButton, sets the abort flag on
        /// the shared holder and stops the progress timer, so no tick runs against a form that is
        /// closing.
        /// </summary>
        private void ExportToInsertScriptsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_dataHolder != null) m_dataHolder.TransferAborted = true;
            if (m_ProgressTimer != null) m_ProgressTimer.Enabled = false;
        }

        /// <summary>
        /// StopTransfer runs before the script is shown, so the status line has its final count
        /// when the text appears.
        /// </summary>
        void ShowExportResult(string script)
        {
            StopTransfer();
            m_InsertScript.Text = script;
        }

        void btnBrowse_Click(object sender, EventArgs e)
        {
            string fileName = FileHelper.A(Strings.WinSQLTemplateFileWsql, null, true, null, null);
            if (fileName != null)
                txtTemplateFile.Text = fileName;
        }

        /// <summary>
        /// The caption decides the action. Example: during the export the caption is Stop, so a
        /// click sets TransferAborted. After StopTransfer has changed it to the copy caption, a
        /// click selects all of the editor text and copies it.
        /// </summary>
        void btnCopyMenuItem_Click(object sender, EventArgs e)
        {
            if (btnCopyButton.Text.Equals(m_btnDoneCopy))
            {
                m_InsertScript.SelectAll();
                m_InsertScript.Copy();
                Logger.A(this,Strings.CopyOfClipboardDoneInfoMsg , Strings.Information);
            }
            else 
            {
                m_dataHolder.TransferAborted = true;
            }
        }

        /// <summary>
        /// All three template-file controls follow the checkbox. gotoNextStep reads
        /// lblBrowseTemplateFile.Enabled to tell whether template saving is on.
        /// </summary>
        void chkUseTemplate_CheckStateChanged(object sender, EventArgs e)
        {
            txtTemplateFile.Enabled = chkUseTemplate.Checked;
            lblBrowseTemplateFile.Enabled = chkUseTemplate.Checked;
            btnBrowseTemplateFile.Enabled = chkUseTemplate.Checked;
        }

        /// <summary>
        /// Both toggle buttons share this handler and are kept opposite each other. Example: if
        /// btnSelectTemplate becomes checked, btnCreateTemplate is set to unchecked, and txtBrowse
        /// and btnBrowse appear. Only the "existing template" choice shows the path controls that
        /// gotoNextStep and readTemplateToUi use.
        /// </summary>
        private void metroButtonSwitchButtons_Click(object sender, FlagEventArgs e)
        {

            if (sender == btnSelectTemplate)
            {
                btnCreateTemplate.Checked = !btnSelectTemplate.Checked;
            }
            else
            {
                btnSelectTemplate.Checked = !btnCreateTemplate.Checked;
            }
            txtBrowse.Visible = btnSelectTemplate.Checked;
            btnBrowse.Visible = btnSelectTemplate.Checked;
        }

        void progressTimer_Tick(object sender, EventArgs e)
        {
            // Puts the current RecordsCompleted between two strings from the string table.
            // StopTransfer then replaces this text with the final count.
            lblStatusAfterFinish.Text = LazyStringTable.aZS() + m_dataHolder.RecordsCompleted.ToString() + LazyStringTable.BDx();
        }
        #endregion

        /// <summary>
        /// Checks whether the input template name is valid and sets it
        /// to a valid name if it is not
        /// </summary>
        private void TxtTemplateFile_LostFocus(object sender, System.EventArgs e)
        {
            // The default name given here is the value that gotoNextStep treats as "no file name
            // given".
            txtTemplateFile.Text = FileHelper.a(txtTemplateFile.Text,PropertyHolder.ExportToInserScriptDialog_Template_DefaultFile);

        }

        /// <summary>
        /// Flat buttons with a fixed item size one pixel tall keep the tab strip too small to see,
        /// so the page changes through Next and Back.
        /// </summary>
        private void InitializeUISpecific()
        {
            wizardPages1.Appearance = TabAppearance.FlatButtons;
            wizardPages1.ItemSize = new System.Drawing.Size(0, 1);
            wizardPages1.SizeMode = TabSizeMode.Fixed;
            m_InsertScript = new ScintillaNET.Scintilla();
            m_InsertScript.Dock = DockStyle.Fill;
            StyleManager.ApplyEditorStyles(m_InsertScript);
            tabPage3.Controls.Add(m_InsertScript);
            // Windows Forms docks controls in reverse child order. Placing the Fill editor at
            // index 0 and pnlFinish, which is docked to the bottom, at index 1 lets the panel take
            // the bottom strip first and the editor fill the space above it.
            tabPage3.Controls.SetChildIndex(m_InsertScript, 0);
            tabPage3.Controls.SetChildIndex(pnlFinish, 1);
            // Both options start checked each time the dialog opens, before any template can
            // change them.
            chkGenerateCreateTableStmt.Checked = true;
            chkPrintQueryTerminators.Checked = true;
        }

        /// <summary>
        /// Runs after LocalizeControl and replaces several of its placeholder texts with the full
        /// captions, and it also sets the button images.
        /// </summary>
        private void LocalizeControlSpecific()
        {
            lblCreateNewTemplate.Text = LazyStringTable.BDX();
            lblUseExistingTemplate.Text = Strings.UseAnExistingTemplateThatYouCreatedPreviously;
            lblNewLineHandling.Text = Strings.HowDoYouWantWinsqlToHandleNewLineCharacters;
            rbReplaceWithCharCharFunctions.Text = Strings.ReplaceANewLineWithCharCharFunctions;
            rbPrintAsIs.Text = Strings.PrintThemAsIs;
            rbIgnoreTheRow.Text = Strings.IgnoreTheRowsWithANewLineCharacter;
            rbCommentOutRow.Text = Strings.CommentOutTheRowWithANewLineCharacter;
            chkGenerateCreateTableStmt.Text = Strings.GenerateCreateTableStatement;
            chkPrintQueryTerminators.Text = Strings.PrintQueryTerminatorAfterEveryRecord;
            chkUseTemplate.Text = Strings.SaveTheseSettingsToATemplateFileForFutureUse;
            lblStatusAfterFinish.Text = Strings.ClickToFinishButtonToGenerateScript;
            btnCreateTemplate.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.avm);
            btnSelectTemplate.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.FolderIcon);
            btnClose.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.CloseIcon);
            btnBack.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.aww);
            btnNext.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.NextStep);
            btnFinish.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.awX);
        }

        /// <summary>
        /// Sets the first captions for every control. Some of them are placeholders that
        /// LocalizeControlSpecific later replaces.
        /// </summary>
        private void LocalizeControl()
        {
            btnFinish.Text = Strings.Finish;
            btnNext.Text = Strings.Next;
            btnBack.Text = Strings.Back;
            btnClose.Text = Strings.Close;
            tabPage1.Text = Strings.Tbfirst;
            grpTemplateSelection.Text = Strings.TemplateSelection;
            btnBrowse.Text = Strings.Browse;
            lblUseExistingTemplate.Text = Strings.Label;
            lblCreateNewTemplate.Text = Strings.Label;
            btnSelectTemplate.Text = Strings.Existing;
            btnCreateTemplate.Text = Strings.ButtonNew;
            tabPage2.Text = Strings.Tbsecond;
            grpScriptingOptions.Text = Strings.ScriptingOptions;
            lblBrowseTemplateFile.Text = Strings.TemplateFile2;
            chkUseTemplate.Text = Strings.Checkbox;
            chkPrintQueryTerminators.Text = Strings.Checkbox2;
            chkGenerateCreateTableStmt.Text = Strings.Checkbox3;
            rbCommentOutRow.Text = Strings.Radiobutton;
            rbIgnoreTheRow.Text = Strings.Radiobutton2;
            rbPrintAsIs.Text = Strings.Radiobutton3;
            rbReplaceWithCharCharFunctions.Text = Strings.Radiobutton4;
            lblNewLineHandling.Text = Strings.Label;
            lblTargetTableName.Text = Strings.TargetTableName;
            tabPage3.Text = Strings.Tbfinish;
            btnSave.Text = Strings.Save;
            btnCopyButton.Text = Strings.Stop;
            lblStatusAfterFinish.Text = Strings.Label;
            this.Text = Strings.ExportToInsertScripts;
        }

        /// <summary>
        /// Disposes the component container when it exists and then lets the base form dispose its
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

        /// <summary>
        /// Builds the layout: a bottom button panel and a three-page tab control. btnCreateTemplate
        /// starts checked and btnSelectTemplate unchecked, both with AllowReselect off, which makes
        /// the New template choice the default. rbReplaceWithCharCharFunctions starts as the
        /// checked new-line option. btnClose returns DialogResult.Cancel and is also the form's
        /// CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnFinish = new TransparentImageButton();
            this.btnNext = new TransparentImageButton();
            this.btnBack = new TransparentImageButton();
            this.btnClose = new TransparentImageButton();
            this.wizardPages1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grpTemplateSelection = new System.Windows.Forms.GroupBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtBrowse = new System.Windows.Forms.TextBox();
            this.lblUseExistingTemplate = new System.Windows.Forms.Label();
            this.lblCreateNewTemplate = new System.Windows.Forms.Label();
            this.btnSelectTemplate = new ToggleButton();
            this.btnCreateTemplate = new ToggleButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grpScriptingOptions = new System.Windows.Forms.GroupBox();
            this.btnBrowseTemplateFile = new TransparentImageButton();
            this.txtTemplateFile = new System.Windows.Forms.TextBox();
            this.lblBrowseTemplateFile = new System.Windows.Forms.Label();
            this.chkUseTemplate = new System.Windows.Forms.CheckBox();
            this.chkPrintQueryTerminators = new System.Windows.Forms.CheckBox();
            this.chkGenerateCreateTableStmt = new System.Windows.Forms.CheckBox();
            this.rbCommentOutRow = new System.Windows.Forms.RadioButton();
            this.rbIgnoreTheRow = new System.Windows.Forms.RadioButton();
            this.rbPrintAsIs = new System.Windows.Forms.RadioButton();
            this.rbReplaceWithCharCharFunctions = new System.Windows.Forms.RadioButton();
            this.lblNewLineHandling = new System.Windows.Forms.Label();
            this.txtTargetTableName = new System.Windows.Forms.TextBox();
            this.lblTargetTableName = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.pnlFinish = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCopyButton = new System.Windows.Forms.Button();
            this.lblStatusAfterFinish = new System.Windows.Forms.Label();
            this.pnlButtons.SuspendLayout();
            this.wizardPages1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grpTemplateSelection.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.grpScriptingOptions.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.pnlFinish.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlButtons.Controls.Add(this.btnFinish);
            this.pnlButtons.Controls.Add(this.btnNext);
            this.pnlButtons.Controls.Add(this.btnBack);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 283);
            this.pnlButtons.Name = LazyStringTable.ZE();
            this.pnlButtons.Size = new System.Drawing.Size(464, 49);
            this.pnlButtons.TabIndex = 0;
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnFinish.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFinish.Location = new System.Drawing.Point(355, 8);
            this.btnFinish.Name = LazyStringTable.aEO();
            this.btnFinish.Size = new System.Drawing.Size(95, 28);
            this.btnFinish.TabIndex = 3;
            this.btnFinish.Text = LazyStringTable.aEo();
            this.btnFinish.TransparentColor = System.Drawing.Color.White;
            this.btnFinish.UseVisualStyleBackColor = true;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.Location = new System.Drawing.Point(254, 8);
            this.btnNext.Name = LazyStringTable.aEP();
            this.btnNext.Size = new System.Drawing.Size(95, 28);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = LazyStringTable.aEp();
            this.btnNext.TransparentColor = System.Drawing.Color.White;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.gotoNextStep);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBack.Location = new System.Drawing.Point(152, 8);
            this.btnBack.Name = LazyStringTable.aEQ();
            this.btnBack.Size = new System.Drawing.Size(95, 28);
            this.btnBack.TabIndex = 1;
            this.btnBack.Text = LazyStringTable.aEq();
            this.btnBack.TransparentColor = System.Drawing.Color.White;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack1_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(11, 8);
            this.btnClose.Name = LazyStringTable.adp();
            this.btnClose.Size = new System.Drawing.Size(95, 28);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = LazyStringTable.ZG();
            this.btnClose.TransparentColor = System.Drawing.Color.White;
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // wizardPages1
            // 
            this.wizardPages1.Controls.Add(this.tabPage1);
            this.wizardPages1.Controls.Add(this.tabPage2);
            this.wizardPages1.Controls.Add(this.tabPage3);
            this.wizardPages1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPages1.Location = new System.Drawing.Point(0, 0);
            this.wizardPages1.Name = LazyStringTable.aER();
            this.wizardPages1.SelectedIndex = 0;
            this.wizardPages1.Size = new System.Drawing.Size(464, 283);
            this.wizardPages1.TabIndex = 1;
            this.wizardPages1.TabIndexChanged += new System.EventHandler(this.gotoNextStep);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.grpTemplateSelection);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = LazyStringTable.BDY();
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(456, 257);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = LazyStringTable.BDY();
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // grpTemplateSelection
            // 
            this.grpTemplateSelection.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grpTemplateSelection.Controls.Add(this.btnBrowse);
            this.grpTemplateSelection.Controls.Add(this.txtBrowse);
            this.grpTemplateSelection.Controls.Add(this.lblUseExistingTemplate);
            this.grpTemplateSelection.Controls.Add(this.lblCreateNewTemplate);
            this.grpTemplateSelection.Controls.Add(this.btnSelectTemplate);
            this.grpTemplateSelection.Controls.Add(this.btnCreateTemplate);
            this.grpTemplateSelection.Location = new System.Drawing.Point(8, 3);
            this.grpTemplateSelection.Name = LazyStringTable.aAV();
            this.grpTemplateSelection.Size = new System.Drawing.Size(440, 246);
            this.grpTemplateSelection.TabIndex = 0;
            this.grpTemplateSelection.TabStop = false;
            this.grpTemplateSelection.Text = LazyStringTable.aQq();
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(331, 184);
            this.btnBrowse.Name = LazyStringTable.ads();
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 5;
            this.btnBrowse.Text = LazyStringTable.aFr();
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.browseTemplateFile_Click);
            // 
            // txtBrowse
            // 
            this.txtBrowse.Location = new System.Drawing.Point(66, 187);
            this.txtBrowse.Name = LazyStringTable.BDy();
            this.txtBrowse.Size = new System.Drawing.Size(259, 20);
            this.txtBrowse.TabIndex = 4;
            // 
            // lblUseExistingTemplate
            // 
            this.lblUseExistingTemplate.Location = new System.Drawing.Point(63, 152);
            this.lblUseExistingTemplate.Name = LazyStringTable.BDZ();
            this.lblUseExistingTemplate.Size = new System.Drawing.Size(339, 34);
            this.lblUseExistingTemplate.TabIndex = 3;
            this.lblUseExistingTemplate.Text = LazyStringTable.zA();
            // 
            // lblCreateNewTemplate
            // 
            this.lblCreateNewTemplate.Location = new System.Drawing.Point(63, 24);
            this.lblCreateNewTemplate.Name = LazyStringTable.BDz();
            this.lblCreateNewTemplate.Size = new System.Drawing.Size(339, 44);
            this.lblCreateNewTemplate.TabIndex = 2;
            this.lblCreateNewTemplate.Text = LazyStringTable.zA();
            // 
            // btnSelectTemplate
            // 
            this.btnSelectTemplate.AllowReselect = false;
            this.btnSelectTemplate.Location = new System.Drawing.Point(6, 152);
            this.btnSelectTemplate.Name = LazyStringTable.BdA();
            this.btnSelectTemplate.Checked = false;
            this.btnSelectTemplate.Size = new System.Drawing.Size(55, 55);
            this.btnSelectTemplate.TabIndex = 1;
            this.btnSelectTemplate.Text = LazyStringTable.GetString560();
            this.btnSelectTemplate.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSelectTemplate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            ((TransparentImageButton)this.btnSelectTemplate).TransparentColor = System.Drawing.Color.White;
            this.btnSelectTemplate.UseVisualStyleBackColor = true;
            this.btnSelectTemplate.AddCheckedChanged(new System.EventHandler<FlagEventArgs>(this.metroButtonSwitchButtons_Click));
            // 
            // btnCreateTemplate
            // 
            this.btnCreateTemplate.AllowReselect = false;
            this.btnCreateTemplate.Location = new System.Drawing.Point(6, 19);
            this.btnCreateTemplate.Name = LazyStringTable.Bda();
            this.btnCreateTemplate.Checked = true;
            this.btnCreateTemplate.Size = new System.Drawing.Size(55, 55);
            this.btnCreateTemplate.TabIndex = 0;
            this.btnCreateTemplate.Text = LazyStringTable.GetString838();
            this.btnCreateTemplate.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCreateTemplate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            ((TransparentImageButton)this.btnCreateTemplate).TransparentColor = System.Drawing.Color.White;
            this.btnCreateTemplate.UseVisualStyleBackColor = true;
            this.btnCreateTemplate.AddCheckedChanged(new System.EventHandler<FlagEventArgs>(this.metroButtonSwitchButtons_Click));
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.grpScriptingOptions);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = LazyStringTable.BdB();
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(456, 257);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = LazyStringTable.BdB();
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // grpScriptingOptions
            // 
            this.grpScriptingOptions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grpScriptingOptions.Controls.Add(this.btnBrowseTemplateFile);
            this.grpScriptingOptions.Controls.Add(this.txtTemplateFile);
            this.grpScriptingOptions.Controls.Add(this.lblBrowseTemplateFile);
            this.grpScriptingOptions.Controls.Add(this.chkUseTemplate);
            this.grpScriptingOptions.Controls.Add(this.chkPrintQueryTerminators);
            this.grpScriptingOptions.Controls.Add(this.chkGenerateCreateTableStmt);
            this.grpScriptingOptions.Controls.Add(this.rbCommentOutRow);
            this.grpScriptingOptions.Controls.Add(this.rbIgnoreTheRow);
            this.grpScriptingOptions.Controls.Add(this.rbPrintAsIs);
            this.grpScriptingOptions.Controls.Add(this.rbReplaceWithCharCharFunctions);
            this.grpScriptingOptions.Controls.Add(this.lblNewLineHandling);
            this.grpScriptingOptions.Controls.Add(this.txtTargetTableName);
            this.grpScriptingOptions.Controls.Add(this.lblTargetTableName);
            this.grpScriptingOptions.Location = new System.Drawing.Point(6, 3);
            this.grpScriptingOptions.Name = LazyStringTable.aAf();
            this.grpScriptingOptions.Size = new System.Drawing.Size(444, 255);
            this.grpScriptingOptions.TabIndex = 1;
            this.grpScriptingOptions.TabStop = false;
            this.grpScriptingOptions.Text = LazyStringTable.Bdb();
            // 
            // btnBrowseTemplateFile
            // 
            this.btnBrowseTemplateFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBrowseTemplateFile.Location = new System.Drawing.Point(387, 225);
            this.btnBrowseTemplateFile.Name = LazyStringTable.BdC();
            this.btnBrowseTemplateFile.Size = new System.Drawing.Size(28, 28);
            this.btnBrowseTemplateFile.TabIndex = 12;
            this.btnBrowseTemplateFile.TransparentColor = System.Drawing.Color.White;
            this.btnBrowseTemplateFile.UseVisualStyleBackColor = true;
            // 
            // txtTemplateFile
            // 
            this.txtTemplateFile.Location = new System.Drawing.Point(82, 231);
            this.txtTemplateFile.Name = LazyStringTable.Bdc();
            this.txtTemplateFile.Size = new System.Drawing.Size(299, 20);
            this.txtTemplateFile.TabIndex = 11;
            // 
            // lblBrowseTemplateFile
            // 
            this.lblBrowseTemplateFile.AutoSize = true;
            this.lblBrowseTemplateFile.Location = new System.Drawing.Point(6, 235);
            this.lblBrowseTemplateFile.Name = LazyStringTable.BdD();
            this.lblBrowseTemplateFile.Size = new System.Drawing.Size(70, 13);
            this.lblBrowseTemplateFile.TabIndex = 10;
            this.lblBrowseTemplateFile.Text = LazyStringTable.Bdd();
            // 
            // chkUseTemplate
            // 
            this.chkUseTemplate.AutoSize = true;
            this.chkUseTemplate.Location = new System.Drawing.Point(9, 205);
            this.chkUseTemplate.Name = LazyStringTable.BdE();
            this.chkUseTemplate.Size = new System.Drawing.Size(80, 17);
            this.chkUseTemplate.TabIndex = 9;
            this.chkUseTemplate.Text = LazyStringTable.Bde();
            this.chkUseTemplate.UseVisualStyleBackColor = true;
            // 
            // chkPrintQueryTerminators
            // 
            this.chkPrintQueryTerminators.AutoSize = true;
            this.chkPrintQueryTerminators.Location = new System.Drawing.Point(9, 182);
            this.chkPrintQueryTerminators.Name = LazyStringTable.BdF();
            this.chkPrintQueryTerminators.Size = new System.Drawing.Size(80, 17);
            this.chkPrintQueryTerminators.TabIndex = 8;
            this.chkPrintQueryTerminators.Text = LazyStringTable.Bdf();
            this.chkPrintQueryTerminators.UseVisualStyleBackColor = true;
            // 
            // chkGenerateCreateTableStmt
            // 
            this.chkGenerateCreateTableStmt.AutoSize = true;
            this.chkGenerateCreateTableStmt.Location = new System.Drawing.Point(9, 159);
            this.chkGenerateCreateTableStmt.Name = LazyStringTable.BdG();
            this.chkGenerateCreateTableStmt.Size = new System.Drawing.Size(80, 17);
            this.chkGenerateCreateTableStmt.TabIndex = 7;
            this.chkGenerateCreateTableStmt.Text = LazyStringTable.Bdg();
            this.chkGenerateCreateTableStmt.UseVisualStyleBackColor = true;
            // 
            // rbCommentOutRow
            // 
            this.rbCommentOutRow.AutoSize = true;
            this.rbCommentOutRow.Location = new System.Drawing.Point(47, 131);
            this.rbCommentOutRow.Name = LazyStringTable.BdH();
            this.rbCommentOutRow.Size = new System.Drawing.Size(85, 17);
            this.rbCommentOutRow.TabIndex = 6;
            this.rbCommentOutRow.Text = LazyStringTable.Bdh();
            this.rbCommentOutRow.UseVisualStyleBackColor = true;
            // 
            // rbIgnoreTheRow
            // 
            this.rbIgnoreTheRow.AutoSize = true;
            this.rbIgnoreTheRow.Location = new System.Drawing.Point(47, 108);
            this.rbIgnoreTheRow.Name = LazyStringTable.BdI();
            this.rbIgnoreTheRow.Size = new System.Drawing.Size(85, 17);
            this.rbIgnoreTheRow.TabIndex = 5;
            this.rbIgnoreTheRow.Text = LazyStringTable.Bdi();
            this.rbIgnoreTheRow.UseVisualStyleBackColor = true;
            // 
            // rbPrintAsIs
            // 
            this.rbPrintAsIs.AutoSize = true;
            this.rbPrintAsIs.Location = new System.Drawing.Point(47, 85);
            this.rbPrintAsIs.Name = LazyStringTable.BdJ();
            this.rbPrintAsIs.Size = new System.Drawing.Size(85, 17);
            this.rbPrintAsIs.TabIndex = 4;
            this.rbPrintAsIs.Text = LazyStringTable.Bdj();
            this.rbPrintAsIs.UseVisualStyleBackColor = true;
            // 
            // rbReplaceWithCharCharFunctions
            // 
            this.rbReplaceWithCharCharFunctions.AutoSize = true;
            this.rbReplaceWithCharCharFunctions.Checked = true;
            this.rbReplaceWithCharCharFunctions.Location = new System.Drawing.Point(47, 62);
            this.rbReplaceWithCharCharFunctions.Name = LazyStringTable.BdK();
            this.rbReplaceWithCharCharFunctions.Size = new System.Drawing.Size(85, 17);
            this.rbReplaceWithCharCharFunctions.TabIndex = 3;
            this.rbReplaceWithCharCharFunctions.TabStop = true;
            this.rbReplaceWithCharCharFunctions.Text = LazyStringTable.Bdk();
            this.rbReplaceWithCharCharFunctions.UseVisualStyleBackColor = true;
            // 
            // lblNewLineHandling
            // 
            this.lblNewLineHandling.AutoSize = true;
            this.lblNewLineHandling.Location = new System.Drawing.Point(6, 46);
            this.lblNewLineHandling.Name = LazyStringTable.BdL();
            this.lblNewLineHandling.Size = new System.Drawing.Size(35, 13);
            this.lblNewLineHandling.TabIndex = 2;
            this.lblNewLineHandling.Text = LazyStringTable.zA();
            // 
            // txtTargetTableName
            // 
            this.txtTargetTableName.Location = new System.Drawing.Point(108, 14);
            this.txtTargetTableName.Name = LazyStringTable.Bdl();
            this.txtTargetTableName.Size = new System.Drawing.Size(300, 20);
            this.txtTargetTableName.TabIndex = 1;
            // 
            // lblTargetTableName
            // 
            this.lblTargetTableName.AutoSize = true;
            this.lblTargetTableName.Location = new System.Drawing.Point(6, 21);
            this.lblTargetTableName.Name = LazyStringTable.BdM();
            this.lblTargetTableName.Size = new System.Drawing.Size(96, 13);
            this.lblTargetTableName.TabIndex = 0;
            this.lblTargetTableName.Text = LazyStringTable.apm();
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.pnlFinish);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = LazyStringTable.Bdm();
            this.tabPage3.Size = new System.Drawing.Size(456, 257);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = LazyStringTable.Bdm();
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // pnlFinish
            // 
            this.pnlFinish.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlFinish.Controls.Add(this.btnSave);
            this.pnlFinish.Controls.Add(this.btnCopyButton);
            this.pnlFinish.Controls.Add(this.lblStatusAfterFinish);
            this.pnlFinish.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFinish.Location = new System.Drawing.Point(0, 208);
            this.pnlFinish.Name = LazyStringTable.BdN();
            this.pnlFinish.Size = new System.Drawing.Size(456, 49);
            this.pnlFinish.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnSave.Location = new System.Drawing.Point(261, 12);
            this.btnSave.Name = LazyStringTable.Bdn();
            this.btnSave.Size = new System.Drawing.Size(90, 28);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = LazyStringTable.BdO();
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCopyButton
            // 
            this.btnCopyButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCopyButton.Location = new System.Drawing.Point(357, 12);
            this.btnCopyButton.Name = LazyStringTable.aqd();
            this.btnCopyButton.Size = new System.Drawing.Size(90, 28);
            this.btnCopyButton.TabIndex = 1;
            this.btnCopyButton.Text = LazyStringTable.Bdo();
            this.btnCopyButton.UseVisualStyleBackColor = true;
            this.btnCopyButton.Click += new System.EventHandler(this.btnCopyMenuItem_Click);
            // 
            // lblStatusAfterFinish
            // 
            this.lblStatusAfterFinish.AutoSize = true;
            this.lblStatusAfterFinish.Location = new System.Drawing.Point(8, 31);
            this.lblStatusAfterFinish.Name = LazyStringTable.BdP();
            this.lblStatusAfterFinish.Size = new System.Drawing.Size(35, 13);
            this.lblStatusAfterFinish.TabIndex = 0;
            this.lblStatusAfterFinish.Text = LazyStringTable.zA();
            // 
            // ExportToInsertScriptsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(464, 332);
            this.Controls.Add(this.wizardPages1);
            this.Controls.Add(this.pnlButtons);
            this.Name = LazyStringTable.Bdp();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = LazyStringTable.BdQ();
            this.pnlButtons.ResumeLayout(false);
            this.wizardPages1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.grpTemplateSelection.ResumeLayout(false);
            this.grpTemplateSelection.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.grpScriptingOptions.ResumeLayout(false);
            this.grpScriptingOptions.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.pnlFinish.ResumeLayout(false);
            this.pnlFinish.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
