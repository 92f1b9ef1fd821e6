/*
 * Collects the settings for building an executable through a paged modal dialog. It returns them
 * as ExeBuildOptions, or null when the dialog ends without OK. ShowAndGetSettings stores the
 * database and connection parameters, builds fresh panels, shows the Start page and blocks.
 * Navigation clicks then move among Start, Connection and Target through ShowStep. OnFinishClick
 * checks the connection string and output path, and may delete an existing output file, before it
 * closes the dialog with OK; the panel values are read after that.
 */
#region

using System;
using System.IO;
using System.Windows.Forms;
using App.Connections;
using App.Core;
using App.Editing2;
using App.History;
using Controls;
using WinSQL.Logic;
using WinSQL.Properties;
using ImageKey = Controls.ImageCatalog.ImageKey;

#endregion

namespace App.DataBagWizard
{
    /// <summary>
    /// Three-step wizard: executable type, connection string (only for the static type), and output
    /// options. It returns the collected settings, or null when cancelled.
    /// </summary>
    public class SaveToExecutableForm : Form
    {
        private readonly System.ComponentModel.IContainer components = null;
        private BorderedPanel panelButtons;
        private BorderedPanel panelMain;
        private TransparentImageButton nextButton;
        private TransparentImageButton backButton;
        private TransparentImageButton finishButton;
        private TransparentImageButton cancelButton;
        /// <summary>
        /// Starts as Start by default and is written only by ShowStep.
        /// </summary>
        private SaveStep currentStep;
        /// <summary>
        /// Stored by ShowAndGetSettings. Used only to load the connection page on the forward move
        /// from Start.
        /// </summary>
        private ConnParamHolder connParams;
        private Database3 database;
        private ConnectionStringPage connectionPage;
        private ExecutableOptionsPanel optionsPanel;
        private ExecutableTypePanel typePanel;

        /// <summary>
        /// Wires the fixed buttons once. The panels are built later, on each call to
        /// ShowAndGetSettings, so nothing here refers to them.
        /// </summary>
        public SaveToExecutableForm()
        {
            InitializeComponent();
            InitializeButtonCaption();
            backButton.Click += OnNavigateClick;
            nextButton.Click += OnNavigateClick;
            finishButton.Click += OnFinishClick;
            cancelButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CancelIcon);
            backButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.PreviousStep);
            finishButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.FinishStep);
            nextButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.NextStep);
            // Escape clicks cancelButton, whose Cancel DialogResult closes the dialog, and
            // ShowAndGetSettings then returns null.
            CancelButton = cancelButton;
        }

        /// <summary>
        /// Creates new panels on every call from ShowAndGetSettings, so each run starts with empty
        /// inputs. The panels are null until then, so navigation must not happen first.
        /// </summary>
        private void InitializeMyComponents()
        {
            typePanel = new ExecutableTypePanel
            {
                Dock = DockStyle.Fill
            };
            connectionPage = new ConnectionStringPage
            {
                Dock = DockStyle.Fill
            };
            optionsPanel = new ExecutableOptionsPanel
            {
                Dock = DockStyle.Fill
            };

            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// The only place that changes the step. It swaps the visible panel and sets the buttons to
        /// match, and Finish is enabled only on Target.
        /// </summary>
        private void ShowStep(SaveStep step)
        {
            // Clearing first keeps exactly one page visible. Removed panels stay in their fields,
            // so their inputs survive moving back and forth.
            panelMain.Controls.Clear();

            currentStep = step;
            if (currentStep == SaveStep.Start)
            {
                panelMain.Controls.Add(typePanel);
                backButton.Enabled = false;
                finishButton.Enabled = false;
                nextButton.Enabled = true;
            }
            else if (currentStep == SaveStep.Connection)
            {
                panelMain.Controls.Add(connectionPage);
                backButton.Enabled = true;
                finishButton.Enabled = false;
                nextButton.Enabled = true;
            }
            else if (currentStep == SaveStep.Target)
            {
                panelMain.Controls.Add(optionsPanel);
                backButton.Enabled = true;
                finishButton.Enabled = true;
                nextButton.Enabled = false;
            }
        }

        /// <summary>
        /// Panels are built before the first ShowStep, because ShowStep adds typePanel. The
        /// settings are read only when the dialog ends with OK, which OnFinishClick sets after
        /// validating.
        /// </summary>
        internal ExeBuildOptions ShowAndGetSettings(IWin32Window owner, Database3 sourceDatabase, ConnParamHolder connParamHolder, bool staticTypeEnabled)
        {
            database = sourceDatabase;
            connParams = connParamHolder;
            InitializeMyComponents();
            ShowStep(SaveStep.Start);
            // Must follow InitializeMyComponents, because typePanel is a new instance on every
            // call. The caller's flag goes to that fresh panel.
            typePanel.SetStaticTypeEnabled(staticTypeEnabled);

            // Blocks until the form closes. Only the OK result, which OnFinishClick sets once its
            // checks pass, produces settings.
            if (ShowDialog(owner) == DialogResult.OK)
            {
                // Mixes panel values with app-wide settings. CreatedOn is the local time at which
                // the dialog closed, formatted with the display date format. ConnectionString is
                // read whichever type was chosen.
                var options = new ExeBuildOptions
                {
                    QueryResults = optionsPanel.GetQueryResults(),
                    ConnectionString = connectionPage.GetConnectionString(),
                    OutputFileName = optionsPanel.GetOutputFileName(),
                    RegisteredUser = AppSettings.GetInstance().GetLicenseInfo().RegisteredUser,
                    DateFormat = AppSettings.GetInstance().GetExportSettings().GetDateFormat(),
                    NumberFormat = AppSettings.GetInstance().GetExportSettings().GetNumberFormat(),
                    Remarks = optionsPanel.GetRemarks(),
                    CreatedOn = DateTime.Now.ToString(Strings.Display_Date_Format),
                    IncludeSqlQuery = optionsPanel.IsIncludeSqlQueryChecked()
                };
                return options;
            }
            return null;
        }

        /// <summary>
        /// Validates before closing. Any failure leaves DialogResult unset, so the dialog stays
        /// open. When an existing target exists, it is deleted here, before the settings are
        /// returned.
        /// </summary>
        private void OnFinishClick(object sender, EventArgs e)
        {
            // The static type needs a connection string. When it is blank, the user is sent back
            // to that page to enter one.
            if (typePanel.IsStaticTypeSelected())
            {
                var connectionString = connectionPage.GetConnectionString();
                if (string.IsNullOrEmpty(connectionString))
                {
                    Logger.ShowError(Strings.ConnectionStringForDatabaseCannotBeBlank);
                    ShowStep(SaveStep.Connection);
                    return;
                }
            }

            // Checked for every type once the static-type check passes. A blank path only reports
            // the error, so the dialog stays open.
            if (string.IsNullOrEmpty(optionsPanel.GetOutputFileName()))
            {
                Logger.ShowError(Strings.TheTargetExePathCannotBeLeftBlank);
            }
            else
            {
                // Overwriting needs explicit confirmation. Declining keeps the dialog open so
                // another path can be chosen.
                if (File.Exists(optionsPanel.GetOutputFileName()))
                {
                    // Answering with anything but the affirmative choice takes the else branch and
                    // returns without closing.
                    if (Logger.Confirm(
                        Strings.TheTargetExeFile + optionsPanel.GetOutputFileName() + Strings.AlreadyExistsDoYouWishToOverwriteIt, Strings.Yes))
                    {
                        try
                        {
                            // When the delete fails, for example because the file is locked or
                            // access is denied, the error is reported and the dialog stays open.
                            // No settings are returned.
                            File.Delete(optionsPanel.GetOutputFileName());
                        }
                        catch (Exception ex)
                        {
                            Logger.ShowError(Strings.AnErrorOccurredDeletingTheExistingTargetExe + ex.Message);
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }

                // Setting DialogResult on a modal form closes it, and ShowAndGetSettings then
                // reads the panels.
                DialogResult = DialogResult.OK;
                // The button's own DialogResult is kept at None, so Finish closes the form only
                // through the assignment above, after the checks pass.
                finishButton.DialogResult = DialogResult.None;
            }
        }


        private void OnNavigateClick(object sender, EventArgs e)
        {
            // Both navigation buttons share this handler, and the sender decides the direction.
            var forward = sender == nextButton;

            if (forward)
            {
                if (currentStep == SaveStep.Start)
                {
                    // Only the static type needs a connection string. Other types go straight from
                    // Start to Target.
                    if (typePanel.IsStaticTypeSelected())
                    {
                        // Runs on every forward move from Start, so the page is loaded from the
                        // stored database and parameters each time before it is shown.
                        connectionPage.LoadConnection(database, connParams);
                        ShowStep(SaveStep.Connection);
                    }
                    else
                    {
                        ShowStep(SaveStep.Target);
                    }
                }
                else if (currentStep == SaveStep.Connection)
                {
                    // Next on Target matches no branch, and Next is disabled there anyway.
                    ShowStep(SaveStep.Target);
                }
            }
            else
            {
                // Back steps down the fixed order Target, Connection, Start, whatever type is
                // selected. On Start no branch matches, and Back is disabled there.
                if (currentStep == SaveStep.Target)
                {
                    ShowStep(SaveStep.Connection);
                }
                else if (currentStep == SaveStep.Connection)
                {
                    ShowStep(SaveStep.Start);
                }
            }
        }

        /// <summary>
        /// Called once from the constructor. It replaces the placeholder captions from
        /// InitializeComponent with localized strings.
        /// </summary>
        private void InitializeButtonCaption()
        {
            nextButton.Text = Strings.Next;
            backButton.Text = Strings.Back;
            finishButton.Text = Strings.Finish;
            cancelButton.Text = Strings.Cancel;
            Text = Strings.SaveToExecutable;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Fixed layout. cancelButton gets its Cancel DialogResult here, which lets Cancel close
        /// the dialog with no handler.
        /// </summary>
        private void InitializeComponent()
        {
            panelMain = new BorderedPanel();
            panelButtons = new BorderedPanel();
            nextButton = new TransparentImageButton();
            backButton = new TransparentImageButton();
            finishButton = new TransparentImageButton();
            cancelButton = new TransparentImageButton();
            panelButtons.SuspendLayout();
            SuspendLayout();

            panelMain.Dock = DockStyle.Fill;
            panelMain.Location = new System.Drawing.Point(0, 0);
            panelMain.Name = "panel2";
            panelMain.Size = new System.Drawing.Size(480, 333);
            panelMain.TabIndex = 1;

            panelButtons.Controls.Add(nextButton);
            panelButtons.Controls.Add(backButton);
            panelButtons.Controls.Add(finishButton);
            panelButtons.Controls.Add(cancelButton);
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Location = new System.Drawing.Point(0, 333);
            panelButtons.Name = "panel1";
            panelButtons.Size = new System.Drawing.Size(480, 57);
            panelButtons.TabIndex = 0;

            nextButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            nextButton.Location = new System.Drawing.Point(272, 16);
            nextButton.Name = "buttonNext";
            nextButton.Size = new System.Drawing.Size(95, 28);
            nextButton.TabIndex = 3;
            nextButton.Text = "&Next >";
            nextButton.TransparentColor = System.Drawing.Color.White;
            nextButton.UseVisualStyleBackColor = true;

            backButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            backButton.Location = new System.Drawing.Point(171, 16);
            backButton.Name = "buttonBack";
            backButton.Size = new System.Drawing.Size(95, 28);
            backButton.TabIndex = 2;
            backButton.Text = "< &Back";
            backButton.TransparentColor = System.Drawing.Color.White;
            backButton.UseVisualStyleBackColor = true;

            finishButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            finishButton.Location = new System.Drawing.Point(373, 16);
            finishButton.Name = "buttonFinish";
            finishButton.Size = new System.Drawing.Size(95, 28);
            finishButton.TabIndex = 1;
            finishButton.Text = "&Finish";
            finishButton.TransparentColor = System.Drawing.Color.White;
            finishButton.UseVisualStyleBackColor = true;

            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cancelButton.Location = new System.Drawing.Point(13, 16);
            cancelButton.Name = "buttonCancel";
            cancelButton.Size = new System.Drawing.Size(95, 28);
            cancelButton.TabIndex = 0;
            cancelButton.Text = "&Cancel";
            cancelButton.TransparentColor = System.Drawing.Color.White;
            cancelButton.UseVisualStyleBackColor = true;

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(480, 390);
            Controls.Add(panelMain);
            Controls.Add(panelButtons);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "SaveAsExeFormMain";
            Text = "Save As / Export Excel XLSX / XLS Executable";
            panelButtons.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Page order for ShowStep. On the forward path, Connection is visited only when the static
        /// type is selected.
        /// </summary>
        private enum SaveStep
        {
            Start,
            Connection,
            Target
        }
    }
}
