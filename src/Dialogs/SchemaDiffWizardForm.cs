/*
 * Runs a five-step modal wizard that loads or builds a schema comparison setup, saves it as a
 * template file and runs the comparison on a worker thread. One SchemaComparer instance is shared
 * by the pages: most of them read from it when shown and write back to it when the user moves
 * forward. ShowForm swaps the page inside mainScreen and records the step, and changeButtonsStatus
 * derives the button states from that step. On the last step, Finish saves the template and then
 * either stops or starts a worker thread. That thread hands its result back to the UI thread
 * through Invoke before the report is opened and the form closes.
 */
using App.Core;
using App.DataBagWizard;
using App.Editing2;
using Controls;
using Resources2;
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using WinSQL.Config;
using WinSQL.Properties;

namespace Dialogs
{
    public class SchemaDiffWizardForm : BaseForm
    {
        /// <summary>
        /// Values follow the forward page order; MovetoNextPrevScreen switches on them, and
        /// changeButtonsStatus tests for the first and last values.
        /// </summary>
        private enum WizardStep
        {
            ChooseTemplate = 0,
            Connect = 1,
            Compare = 2,
            Options = 3,
            Summary = 4
        }

        /// <summary>
        /// Only ShowForm assigns this, so it always names the page currently hosted in mainScreen.
        /// </summary>
        private WizardStep _currentFormState = WizardStep.ChooseTemplate;
        /// <summary>
        /// Returned to the comparer from every progress callback; ExecuteComparison resets it to
        /// false before each run.
        /// </summary>
        private bool _isCancelled;
        /// <summary>
        /// Shared comparison state: filled from a template and the pages, saved as the template
        /// file, then run on the worker thread.
        /// </summary>
        private readonly SchemaComparer comparisonData = new SchemaComparer();

        // screens used for the schema diff process
        private readonly ConnectionPanel flowConnectionControl = new ConnectionPanel(true);
        private readonly HtmlOptionsPanel htmlOptionsScreen = new HtmlOptionsPanel();
        private readonly TemplateChoicePage selectTemplateScreen = new TemplateChoicePage();
        private readonly ComparisonOptionsPanel selectComparisonDatabaseScreen = new ComparisonOptionsPanel();
        private readonly RunOptionsPanel screen_SaveTemplateFile = new RunOptionsPanel(RunOptionsPanel.RunMode.Standalone);

        private IContainer components = null;
        protected TransparentImageButton schemeDiffFormNextButton;
        private TransparentImageButton okButton;
        private TransparentImageButton cancelButton;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripProgressBar progressBar;
        private System.Windows.Forms.ToolStripStatusLabel progressLabel;

        private BorderedPanel mainScreen;
        private BorderedPanel footerBtnPanel;
        private TransparentImageButton btnBack;

        /// <summary>
        /// okButton serves as both Finish and Stop, and okButton_Click tells the two states apart
        /// by comparing its Text with this caption. If both captions were equal, a click during a
        /// run would start another save.
        /// </summary>
        private readonly string _okBtnFinishState = Strings.Finish;
        private readonly string _okBtnStartComparison = Strings.Stop;

        /// <summary>
        /// InitializeComponent must run first because the other two calls set properties on the
        /// controls it creates.
        /// </summary>
        public SchemaDiffWizardForm()
        {
            InitializeComponent();
            InitializeStrings();
            SetProperties();
        }

        private void SetProperties()
        {
            selectTemplateScreen.Dock = DockStyle.Fill;
            selectTemplateScreen.PageType = TemplateChoicePage.PageKind.SchemaDiff;
            flowConnectionControl.Dock = DockStyle.Fill;
            selectComparisonDatabaseScreen.Dock = DockStyle.Fill;
            htmlOptionsScreen.Dock = DockStyle.Fill;
            screen_SaveTemplateFile.Dock = DockStyle.Fill;

            // Back and Next share Next_Click, which picks the direction from the sender.
            schemeDiffFormNextButton.Click += new EventHandler(this.Next_Click);
            btnBack.Click += new EventHandler(this.Next_Click);
            okButton.Click += new EventHandler(this.okButton_Click);
            // With DialogResult set on the button, a click closes the modal form with Cancel
            // without needing a handler.
            cancelButton.DialogResult = DialogResult.Cancel;

            StartPosition = FormStartPosition.CenterParent;

            schemeDiffFormNextButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.NextStep);
            btnBack.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.PreviousStep);
            okButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.Finish);
            cancelButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CloseIcon);
        }

        /// <summary>
        /// The first page is shown before ShowDialog, so the form opens on ChooseTemplate with Next
        /// enabled and Back and OK disabled. ShowDialog blocks until the form closes, and assigning
        /// CancelButton lets Escape act as Close.
        /// </summary>
        public void ShowWizard(IWin32Window owner)
        {
            ShowForm(selectTemplateScreen, WizardStep.ChooseTemplate);
            okButton.Text = _okBtnFinishState;
            schemeDiffFormNextButton.TabIndex = 0;
            CancelButton = cancelButton;

            // Focus is set in Shown because a control cannot take focus before the form is
            // visible.
            Shown += new EventHandler(delegate (Object o, EventArgs e)
            {
                schemeDiffFormNextButton.Focus();
            });

            ShowDialog(owner);
        }

        /// <summary>
        /// Picks the template path, confirms any overwrite, saves the settings and then reports
        /// success or starts the comparison, depending on the save choice. Example: with DoNotSave
        /// the settings still go to a temp path, and isNewTemplate becomes true. Because DoNotSave
        /// is not SaveOnly, the run starts, and ExecuteComparison deletes that temp file
        /// afterwards.
        /// </summary>
        private void SchemaDiffProcess()
        {
            bool isNewTemplate = false;
            string templatePath;
            if (screen_SaveTemplateFile.GetSaveChoice() == TemplateMode.DoNotSave)
            {
                templatePath = FileHelper.GetTempFilePath(LazyStringTable.TempFilePrefix(), LazyStringTable.TemplateExtension());
                isNewTemplate = true;
            }
            else
            {
                templatePath = screen_SaveTemplateFile.GetOutputPath();
            }

            // Declining the overwrite returns before anything is saved, so the wizard stays on the
            // Summary page with Finish still available.
            if (File.Exists(templatePath))
            {
                if (!Logger.Confirm(Strings.TemplateFileExistsWouldYouLikeToOverwriteIt, LazyStringTable.ConfirmCaption()))
                    return;
            }

            // A failed save stops here and shows the comparer's ErrorMessage; no thread is started
            // and the buttons are left unchanged.
            if (comparisonData.SaveSettings(templatePath))
            {
                if (screen_SaveTemplateFile.GetSaveChoice() == TemplateMode.SaveOnly)
                {
                    Logger.ShowMessage(this, Strings.TemplateSavedSuccessfully, Strings.Success);
                }
                else
                {
                    // Close and Back stay disabled while the worker thread runs.
                    // ComparisonFinished re-enables Close, and Back never comes back because the
                    // form closes. A failed run re-enables both.
                    cancelButton.Enabled = false;
                    btnBack.Enabled = false;
                    okButton.Text = _okBtnStartComparison;

                    // The delegate captures isNewTemplate and templatePath, so the worker deletes
                    // exactly the file that was just saved.
                    Thread sqlThread = new Thread(new ThreadStart(delegate ()
                    {
                        ExecuteComparison(isNewTemplate, templatePath);
                    }));

                    sqlThread.Start();
                }
            }
            else
            {
                Logger.ShowError(Strings.UnableToSaveTemplate + LazyStringTable.Separator() + comparisonData.ErrorMessage);
            }
        }

        /// <summary>
        /// Runs on the worker thread and routes every UI change through Invoke. Invoke blocks until
        /// the UI thread has run the delegate, so the temp template is deleted only after the
        /// buttons are restored or ComparisonFinished has run.
        /// </summary>
        private void ExecuteComparison(bool deleteTemplate, string templatePath)
        {
            _isCancelled = false;
            // During the run the comparer calls ValidateTemplate with a message and a percent, and
            // receives the _isCancelled flag in return.
            ComparisonBase progressCallback = new ComparisonBase(this.ValidateTemplate);
            if (!comparisonData.RunComparison(progressCallback))
            {
                showDialogCrossThread(comparisonData.ErrorMessage, true, LazyStringTable.ApplicationTitle());
                MethodInvoker restore = new MethodInvoker(delegate ()
                {
                    // Putting the Finish caption back means the next OK click goes through
                    // SchemaDiffProcess again rather than the Stop branch.
                    okButton.Text = _okBtnFinishState;
                    cancelButton.Enabled = true;
                    btnBack.Enabled = true;
                });
                if (this.InvokeRequired)
                    this.Invoke(restore);
                else
                    restore();
            }
            else
            {
                if (this.InvokeRequired)
                    this.Invoke(new MethodInvoker(ComparisonFinished));
                else
                    ComparisonFinished();
            }

            // A failed delete is only logged, because the comparison outcome has already been
            // shown and the form may already be closed.
            if (deleteTemplate)
            {
                try
                {
                    File.Delete(templatePath);
                }
                catch (Exception ex)
                {
                    Logger.Log(Logger.LogLevel.Error2, LazyStringTable.DeleteFailedMessage() + ex.Message);
                }
            }
        }

        /// <summary>
        /// While a run is in progress the caption is the Stop text, so a click sets IsDirty on the
        /// comparer instead of saving again.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (okButton.Text.Equals(_okBtnFinishState))
            {
                SchemaDiffProcess();
            }
            else
            {
                comparisonData.IsDirty = true;
            }
        }

        private void Next_Click(object sender, EventArgs e)
        {
            // Any sender other than the Next button counts as a move back.
            MovetoNextPrevScreen(sender == schemeDiffFormNextButton);
        }

        /// <summary>
        /// Forward moves validate the page and copy its data into comparisonData before switching;
        /// backward moves only switch pages. Summary has no forward move because OK finishes the
        /// wizard from there.
        /// </summary>
        private void MovetoNextPrevScreen(bool forward)
        {
            if (forward)
            {
                switch (_currentFormState)
                {
                    case WizardStep.ChooseTemplate:
                        // load selected template
                        var templatePath = selectTemplateScreen.GetTemplatePath();
                        // An empty path means no template was chosen, so the comparer keeps its
                        // current settings. A failed load is reported, but the wizard still moves
                        // on with whatever settings the comparer holds.
                        if (!string.IsNullOrEmpty(templatePath))
                        {
                            if (!comparisonData.LoadSettings(templatePath))
                                Logger.ShowError(global::WinSQL.Properties.Strings.UnableToReadFromTemplateFile + LazyStringTable.Separator() + templatePath +
                                    LazyStringTable.DetailSeparator() + comparisonData.ErrorMessage);
                            else
                            {
                                // Only a successful load is remembered; the Options step later
                                // offers this path as the output file.
                                WinSqlPref.GetInstance().LastSchemaDiffTemplate = templatePath;
                                WinSqlPref.GetInstance().Save();
                            }
                        }
                        // skip the connection screen when the template already holds both connections
                        flowConnectionControl.LoadSettings(comparisonData);
                        // Example: a template that holds both connections goes straight to
                        // Compare, yet Back from Compare still returns to Connect.
                        if (comparisonData.HasConnections())
                        {
                            selectComparisonDatabaseScreen.BindSession(comparisonData);
                            ShowForm(selectComparisonDatabaseScreen, WizardStep.Compare);
                        }
                        else
                        {
                            ShowForm(flowConnectionControl, WizardStep.Connect);
                        }
                        break;
                    case WizardStep.Connect:
                        // The check runs on the shared comparer, so the panel must have stored its
                        // connections there. Otherwise the wizard stays on this page and shows an
                        // error.
                        if (!comparisonData.HasConnections())
                        {
                            Logger.ShowError(this, Strings.PleaseConnectToBothDatabasesBeforeProceeding);
                        }
                        else
                        {
                            flowConnectionControl.SaveSettings();
                            selectComparisonDatabaseScreen.BindSession(comparisonData);
                            ShowForm(selectComparisonDatabaseScreen, WizardStep.Compare);
                        }
                        break;
                    case WizardStep.Compare:
                        htmlOptionsScreen.LoadReportOptions(comparisonData);
                        ShowForm(htmlOptionsScreen, WizardStep.Options);
                        break;
                    case WizardStep.Options:
                        htmlOptionsScreen.SaveReportOptions();
                        // Prefilling with the last loaded template means that saving under the
                        // same name hits the File.Exists overwrite prompt.
                        screen_SaveTemplateFile.SetOutputPath(WinSqlPref.GetInstance().LastSchemaDiffTemplate);
                        ShowForm(screen_SaveTemplateFile, WizardStep.Summary);
                        break;
                    case WizardStep.Summary:
                        break;
                }
            }
            else
            {
                // Back always steps to the previous value in order, even when Connect was skipped
                // on the way forward.
                switch (_currentFormState)
                {
                    case WizardStep.ChooseTemplate:
                        break;
                    case WizardStep.Connect:
                        ShowForm(selectTemplateScreen, WizardStep.ChooseTemplate);
                        break;
                    case WizardStep.Compare:
                        ShowForm(flowConnectionControl, WizardStep.Connect);
                        break;
                    case WizardStep.Options:
                        ShowForm(selectComparisonDatabaseScreen, WizardStep.Compare);
                        break;
                    case WizardStep.Summary:
                        ShowForm(htmlOptionsScreen, WizardStep.Options);
                        break;
                }
            }
        }

        /// <summary>
        /// Reached on the UI thread after a successful run; it opens comparisonData.OutputFile
        /// through FileHelper.ShowFile and then closes the wizard.
        /// </summary>
        private void ComparisonFinished()
        {
            okButton.Text = _okBtnFinishState;
            okButton.Enabled = true;
            cancelButton.Enabled = true;
            FileHelper.ShowFile(comparisonData.OutputFile);
            Close();
        }

        /// <summary>
        /// Controls.Clear only detaches the previous page without disposing it, so each page object
        /// is reused with its state when the user returns.
        /// </summary>
        private void ShowForm(System.Windows.Forms.UserControl UserControl, WizardStep state)
        {
            mainScreen.Controls.Clear();
            mainScreen.Controls.Add(UserControl);
            _currentFormState = state;

            // Button states are recomputed on every page change, which keeps them in step with
            // _currentFormState.
            changeButtonsStatus();
        }

        /// <summary>
        /// This method is used to show a message box from another thread
        /// </summary>
        private void showDialogCrossThread(string msg, bool _isError, string caption)
        {
            // The worker thread calls this, so the message box is created on the UI thread and
            // owned by the form.
            MethodInvoker mi = new MethodInvoker(delegate () { showDialog(msg, _isError, caption); });
            if (this.InvokeRequired) this.Invoke(mi);
            else
            {
                showDialog(msg, _isError, caption);
            }
        }

        private void showDialog(string msg, bool _isError, string caption)
        {
            if (_isError)
                Logger.ShowError(this, msg);
            else
                Logger.ShowMessage(this, msg, caption);
        }

        /// <summary>
        /// Example: on Summary, Next is off, Back on and OK on; on ChooseTemplate, Next is on, Back
        /// off and OK off. cancelButton is not touched here.
        /// </summary>
        private void changeButtonsStatus()
        {
            schemeDiffFormNextButton.Enabled = _currentFormState != WizardStep.Summary;
            btnBack.Enabled = _currentFormState != WizardStep.ChooseTemplate;
            okButton.Enabled = _currentFormState == WizardStep.Summary;
        }

        /// <summary>
        /// Called from the worker thread during RunComparison; it forwards progress straight to the
        /// Summary page and returns _isCancelled to the comparer.
        /// </summary>
        public bool ValidateTemplate(string message, int percent)
        {
            screen_SaveTemplateFile.ShowProgress(message, percent);
            return _isCancelled;
        }

        private void InitializeStrings()
        {
            btnBack.Text = global::WinSQL.Properties.Strings.Back;
            schemeDiffFormNextButton.Text = global::WinSQL.Properties.Strings.Next;
            // Same text as _okBtnFinishState, so the first OK click runs SchemaDiffProcess.
            okButton.Text = global::WinSQL.Properties.Strings.Finish;
            cancelButton.Text = global::WinSQL.Properties.Strings.Close;
            statusStrip.Text = global::WinSQL.Properties.Strings.Statusstrip;
            this.Text = global::WinSQL.Properties.Strings.SchemaDiffWizard;
        }

        #region Disposing method

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Disposing method

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            mainScreen = new BorderedPanel();
            footerBtnPanel = new BorderedPanel();
            btnBack = new TransparentImageButton();
            schemeDiffFormNextButton = new TransparentImageButton();
            okButton = new TransparentImageButton();
            cancelButton = new TransparentImageButton();
            statusStrip = new System.Windows.Forms.StatusStrip();
            progressBar = new System.Windows.Forms.ToolStripProgressBar();
            progressLabel = new System.Windows.Forms.ToolStripStatusLabel();
            footerBtnPanel.SuspendLayout();
            statusStrip.SuspendLayout();
            SuspendLayout();
            // 
            // mainScreen
            // 
            mainScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            mainScreen.Location = new System.Drawing.Point(0, 0);
            mainScreen.Name = "mainScreen";
            mainScreen.Size = new System.Drawing.Size(477, 291);
            mainScreen.TabIndex = 9;
            // 
            // footerBtnPanel
            // 
            footerBtnPanel.Controls.Add(btnBack);
            footerBtnPanel.Controls.Add(schemeDiffFormNextButton);
            footerBtnPanel.Controls.Add(okButton);
            footerBtnPanel.Controls.Add(cancelButton);
            footerBtnPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            footerBtnPanel.Location = new System.Drawing.Point(0, 291);
            footerBtnPanel.Name = "footerBtnPanel";
            footerBtnPanel.Size = new System.Drawing.Size(477, 49);
            footerBtnPanel.TabIndex = 8;
            // 
            // btnBack
            // 
            btnBack.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnBack.Location = new System.Drawing.Point(168, 10);
            btnBack.Name = "btnBack";
            btnBack.Size = new System.Drawing.Size(95, 28);
            btnBack.TabIndex = 9;
            btnBack.Text = "";
            btnBack.TransparentColor = System.Drawing.Color.White;
            btnBack.UseVisualStyleBackColor = true;
            // 
            // schemeDiffFormNextButton
            // 
            schemeDiffFormNextButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            schemeDiffFormNextButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            schemeDiffFormNextButton.Location = new System.Drawing.Point(269, 10);
            schemeDiffFormNextButton.Name = "schemeDiffFormNextButton";
            schemeDiffFormNextButton.Size = new System.Drawing.Size(95, 28);
            schemeDiffFormNextButton.TabIndex = 8;
            schemeDiffFormNextButton.Text = "";
            schemeDiffFormNextButton.TransparentColor = System.Drawing.Color.White;
            schemeDiffFormNextButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            okButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            okButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            okButton.Location = new System.Drawing.Point(370, 10);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(95, 28);
            okButton.TabIndex = 7;
            okButton.Text = "";
            okButton.TransparentColor = System.Drawing.Color.White;
            okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            cancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cancelButton.Location = new System.Drawing.Point(12, 10);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(95, 28);
            cancelButton.TabIndex = 6;
            cancelButton.Text = "";
            cancelButton.TransparentColor = System.Drawing.Color.White;
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // progressPanel
            // 
            statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { progressBar, progressLabel });
            statusStrip.Location = new System.Drawing.Point(0, 340);
            statusStrip.Name = "progressPanel";
            statusStrip.Size = new System.Drawing.Size(477, 22);
            statusStrip.TabIndex = 7;
            statusStrip.Text = "progressPanel";
            // 
            // progressBar
            // 
            progressBar.Name = "progressBar";
            progressBar.Size = new System.Drawing.Size(100, 16);
            // 
            // progressLabel
            // 
            progressLabel.Name = "progressLabel";
            progressLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // SchemaDiffWizardForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(477, 362);
            Controls.Add(mainScreen);
            Controls.Add(footerBtnPanel);
            Controls.Add(statusStrip);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Name = "Do.SchemaDiff";
            Text = null;
            footerBtnPanel.ResumeLayout(false);
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion Designer generated code
    }
}
