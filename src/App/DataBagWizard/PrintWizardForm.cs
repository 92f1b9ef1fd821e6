/*
 * Runs a modal print wizard with three pages: a mode selector, an object picker and an
 * output-options panel, swapped into one container panel by ShowPage. ShowPrintWizard stores the
 * table, view and procedure lists, links the mode selector to UpdateNextButton, picks the start
 * page from the mode and shows the dialog. The label on the next/print button acts as the wizard's
 * state: BtnNextPrintClick finishes when it reads the print text and otherwise advances from the
 * mode page. After the dialog returns, the caller reads the choices through BuildPrintOptions,
 * GetOutputSettings and IsPreviewChecked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using App.Connections;
using App.Core;
using App.Editing2;
using Controls;
using App.Core;
using Data.Generation;
using Resources2;
using WinSQL.Properties;

namespace App.DataBagWizard
{
    public class PrintWizardForm : Form
    {
        /// <summary>
        /// Copies the picker's checked schema objects, tables, views and filter text into a new
        /// PrintOptions. The picker is loaded only when the tables page has been shown.
        /// </summary>
        internal PrintOptions BuildPrintOptions()
        {
            PrintOptions options = new PrintOptions();
            options.relationships = objectPicker.GetCheckedSchemaObjects();
            options.tables = objectPicker.GetCheckedTables();
            options.selectedTables = objectPicker.GetCheckedViews();
            options.connectionName = objectPicker.GetFilterText();
            return options;
        }

        /// <summary>
        /// Reads the output panel whether or not its page was visited.
        /// </summary>
        internal ExportOptions GetOutputSettings()
        {
            return this.optionsPanel.GetOptions();
        }

        internal bool IsPreviewChecked()
        {
            return this.chbShowPreview.Checked;
        }

        /// <summary>
        /// The mode decides the first page: PrintResults opens output options, ViewResults opens the object
        /// picker, and any other mode opens the mode page.
        /// </summary>
        internal DialogAction ShowPrintWizard(IWin32Window owner, string title, DialogAction mode, List<TableInfo> tables, List<TableInfo> views, List<ProcedureInfo> procedures)
        {
            this.tables = tables;
            this.views = views;
            this.procedures = procedures;
            // The selector gets UpdateNextButton as its callback, so the button label follows the
            // action the selector reports.
            this.modeSelector.SetActionHandler(new PrintActionHandler(this.UpdateNextButton));
            if (mode == DialogAction.PrintResults)
            {
                this.ShowPage(WizardPage.OutputPage);
            }
            else if (mode == DialogAction.ViewResults)
            {
                this.ShowPage(WizardPage.TablesPage);
            }
            else
            {
                this.ShowPage(WizardPage.ModePage);
            }
            // A null or empty title leaves the panel's own title unchanged.
            if (!string.IsNullOrEmpty(title))
            {
                this.optionsPanel.SetTitle(title);
            }
            // Cancel returns Cancelled; a wizard started on a later page returns the mode it was
            // started with, any other the action selected on the mode selector.
            if (base.ShowDialog(owner) == System.Windows.Forms.DialogResult.Cancel)
            {
                return DialogAction.Cancelled;
            }
            return (mode == DialogAction.PrintResults || mode == DialogAction.ViewResults) ? mode : this.modeSelector.GetSelectedAction();
        }

        /// <summary>
        /// Clears the container, docks one of the three reused page controls and sets the button
        /// label. BtnNextPrintClick later compares that label with printText to decide whether to
        /// finish. currentPage is updated before the branch, so it names the page even for a value
        /// that matches no branch.
        /// </summary>
        private void ShowPage(WizardPage typeOfPrinting)
        {
            this.pnlMainContainer.Controls.Clear();
            this.currentPage = typeOfPrinting;
            if (typeOfPrinting == WizardPage.ModePage)
            {
                this.modeSelector.Dock = System.Windows.Forms.DockStyle.Fill;
                this.pnlMainContainer.Controls.Add(this.modeSelector);
                this.btnNextPrint.Text = this.nextText;
                this.btnNextPrint.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.NextStep);
            }
            else if (typeOfPrinting == WizardPage.TablesPage)
            {
                this.objectPicker.Dock = System.Windows.Forms.DockStyle.Fill;
                this.pnlMainContainer.Controls.Add(this.objectPicker);
                // The objects are reloaded on every visit to this page.
                this.objectPicker.LoadObjects(this.tables, this.views, this.procedures);
                this.btnNextPrint.Text = this.printText;
                this.btnNextPrint.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.PrintAction);
            }
            else if (typeOfPrinting == WizardPage.OutputPage)
            {
                this.optionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.pnlMainContainer.Controls.Add(this.optionsPanel);
                this.btnNextPrint.Text = this.printText;
                this.btnNextPrint.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.PrintAction);
            }
        }

        /// <summary>
        /// PrintQuery gives the print label and any other action gives the next label. The icon is
        /// chosen from the new label. For example, PrintQuery shows the PrintAction icon, and the
        /// next click then closes the wizard with OK.
        /// </summary>
        internal void UpdateNextButton(DialogAction mode)
        {
            this.btnNextPrint.Text = (mode == DialogAction.PrintQuery) ? this.printText : this.nextText;
            this.btnNextPrint.Image = ImageCatalog.A().A(this.btnNextPrint.Text.Equals(this.nextText) ? ImageCatalog.ImageKey.NextStep : ImageCatalog.ImageKey.PrintAction);
        }
        
        private TransparentImageButton btnCancel;
        private BorderedPanel pnlMainContainer;
        private BorderedPanel pnlButtonsContainer;
        private TransparentImageButton btnNextPrint;
        private System.Windows.Forms.CheckBox chbShowPreview;
        /// <summary>
        /// The page controls are created once and kept across page switches, so their state
        /// survives going back and forth.
        /// </summary>
        private readonly PrintModeSelector modeSelector = new PrintModeSelector();
        private readonly ReportObjectPicker objectPicker = new ReportObjectPicker();
        private readonly ReportOptionsPanel optionsPanel = new ReportOptionsPanel();
        private WizardPage currentPage = WizardPage.ModePage;
        /// <summary>
        /// These two strings are the values the button label is compared against in
        /// BtnNextPrintClick and UpdateNextButton.
        /// </summary>
        private readonly string printText = Strings.Print;
        private readonly string nextText = Strings.Next;
        private List<TableInfo> tables;
        private List<TableInfo> views;
        private List<ProcedureInfo> procedures;

        /// <summary>
        /// A print label sets OK and hides the form, which ends ShowDialog. A next label advances
        /// only from the mode page; on any other page the click does nothing.
        /// </summary>
        private void BtnNextPrintClick(object sender, EventArgs e)
        {
            if (this.btnNextPrint.Text.Equals(this.printText))
            {
                base.DialogResult = System.Windows.Forms.DialogResult.OK;
                base.Hide();
                return;
            }
            if (this.currentPage == WizardPage.ModePage)
            {
                // After the mode page, PrintResults goes to output options and every other mode goes to
                // the object picker.
                this.ShowPage((this.modeSelector.GetSelectedAction() == DialogAction.PrintResults) ? WizardPage.OutputPage : WizardPage.TablesPage);
            }
        }

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Replaces the designer texts with resource strings, so it has to run after
        /// InitializeComponent has created the controls.
        /// </summary>
        private void PersonalizeComponents()
        {
            this.btnCancel.Text = Strings.Cancel;
            this.btnNextPrint.Text = Strings.Next;
            this.chbShowPreview.Text = Strings.ShowPreview;
            this.Text = Strings.WinsqlPrintingWizard;
        }

        private void InitializeComponent()
        {
            this.pnlMainContainer = new BorderedPanel();
            this.pnlButtonsContainer = new BorderedPanel();
            this.btnCancel = new TransparentImageButton();
            this.btnNextPrint = new TransparentImageButton();
            this.chbShowPreview = new System.Windows.Forms.CheckBox();
            this.pnlButtonsContainer.SuspendLayout();
            base.SuspendLayout();
            this.pnlMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlMainContainer.Name = LazyStringTable.aGp();
            this.pnlMainContainer.Size = new System.Drawing.Size(373, 269);
            this.pnlMainContainer.TabIndex = 1;
            this.pnlButtonsContainer.Controls.Add(this.chbShowPreview);
            this.pnlButtonsContainer.Controls.Add(this.btnCancel);
            this.pnlButtonsContainer.Controls.Add(this.btnNextPrint);
            this.pnlButtonsContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtonsContainer.Location = new System.Drawing.Point(0, 269);
            this.pnlButtonsContainer.Name = LazyStringTable.ZE();
            this.pnlButtonsContainer.Size = new System.Drawing.Size(373, 43);
            this.pnlButtonsContainer.TabIndex = 0;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(165, 6);
            this.btnCancel.Name = LazyStringTable.aGv();
            this.btnCancel.Size = new System.Drawing.Size(95, 28);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = LazyStringTable.aGW();
            this.btnCancel.TransparentColor = System.Drawing.Color.White;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnNextPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNextPrint.Location = new System.Drawing.Point(266, 6);
            this.btnNextPrint.Name = LazyStringTable.agc();
            this.btnNextPrint.Size = new System.Drawing.Size(95, 28);
            this.btnNextPrint.TabIndex = 1;
            this.btnNextPrint.Text = LazyStringTable.aEp();
            this.btnNextPrint.TransparentColor = System.Drawing.Color.White;
            this.btnNextPrint.UseVisualStyleBackColor = true;
            this.chbShowPreview.AutoSize = true;
            this.chbShowPreview.Location = new System.Drawing.Point(13, 14);
            this.chbShowPreview.Name = LazyStringTable.aHQ();
            this.chbShowPreview.Size = new System.Drawing.Size(94, 17);
            this.chbShowPreview.TabIndex = 3;
            this.chbShowPreview.Text = LazyStringTable.aHq();
            this.chbShowPreview.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(373, 312);
            base.Controls.Add(this.pnlMainContainer);
            base.Controls.Add(this.pnlButtonsContainer);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.Name = LazyStringTable.aHR();
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = LazyStringTable.aHr();
            this.pnlButtonsContainer.ResumeLayout(false);
            this.pnlButtonsContainer.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Preview starts checked. CancelButton maps Escape to btnCancel, whose DialogResult of
        /// Cancel makes ShowPrintWizard return Cancelled.
        /// </summary>
        public PrintWizardForm()
        {
            this.InitializeComponent();
            this.PersonalizeComponents();
            this.btnNextPrint.Click += new EventHandler(BtnNextPrintClick);
            chbShowPreview.Checked = true;
            btnCancel.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.CancelIcon);
            CancelButton = btnCancel;
        }
    }
}
