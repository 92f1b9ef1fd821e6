/*
 * Offers three print choices as toggle buttons: catalog, results grid and current SQL script.
 * Exactly one choice is kept checked. Each click updates the checks and reports the matching
 * DialogAction to the handler given to SetActionHandler, so that handler must be set before the
 * user can click. GetSelectedAction reads the same state back without waiting for a click.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using App.DataBagWizard;
using Controls;
using Resources2;

namespace App.Editing2
{
    public class PrintModeSelector : UserControl
    {
        IContainer components = null;
        /// <summary>
        /// Set by SetActionHandler and invoked on every button click, with no null check.
        /// </summary>
        PrintActionHandler wizardButtonClicked;

        public PrintModeSelector()
        {
            InitializeComponent();
            InitializeStrings();

            buttonCatalog.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.awA);
            buttonResults.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.aWC);
            buttonCurSQL.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.aWj);
            // The designer leaves all three buttons unchecked, so this makes PrintQuery the
            // initial choice.
            buttonCurSQL.Checked = true;

            buttonCurSQL.Click += new EventHandler(this.dataObject_Clicked);
            buttonCatalog.Click += new EventHandler(this.dataObject_Clicked);
            buttonResults.Click += new EventHandler(this.dataObject_Clicked);
        }
        /// <summary>
        /// The checks are set by hand so only the clicked button stays on; the handler is called
        /// afterwards. Clicks from any other sender change nothing.
        /// </summary>
        private void dataObject_Clicked(object sender, EventArgs e)
        {
            if (sender == buttonCurSQL)
            {
                buttonCurSQL.Checked = true;
                buttonCatalog.Checked = false;
                buttonResults.Checked = false;
                // Current SQL maps to PrintQuery.
                wizardButtonClicked.Invoke(DialogAction.PrintQuery);
            }
            else if (sender == buttonCatalog)
            {
                buttonCurSQL.Checked = false;
                buttonCatalog.Checked = true;
                buttonResults.Checked = false;
                // The catalog button maps to ViewResults, as GetSelectedAction does too.
                wizardButtonClicked.Invoke(DialogAction.ViewResults);
            }
            else if (sender == buttonResults)
            {
                buttonCurSQL.Checked = false;
                buttonCatalog.Checked = false;
                buttonResults.Checked = true;
                // The results button maps to PrintResults.
                wizardButtonClicked.Invoke(DialogAction.PrintResults);
            }
        }

        /// <summary>
        /// Uses the same button-to-action mapping as dataObject_Clicked. If neither of the first
        /// two buttons is checked, the result is PrintResults.
        /// </summary>
        public DialogAction GetSelectedAction()
        {
            if (buttonCurSQL.Checked)
                return DialogAction.PrintQuery;
            else if (buttonCatalog.Checked)
                return DialogAction.ViewResults;
            else
                return DialogAction.PrintResults;
        }

        /// <summary>
        /// Replaces any earlier handler; only one is kept.
        /// </summary>
        internal void SetActionHandler(PrintActionHandler printWizardButtonClicked)
        {
            wizardButtonClicked = printWizardButtonClicked;
        }

        private void InitializeStrings()
        {
            labelCatalogTitle.Text = WinSQL.Properties.Strings.PrintCatalog;
            labelCatalogText.Text = WinSQL.Properties.Strings.PrintTheSchemaOfThisDatabaseAlongWithRelationshipD;
            labelResultsText.Text = WinSQL.Properties.Strings.PrintDataContainedInTheActiveGrid;
            labelResultsTitle.Text = WinSQL.Properties.Strings.PrintResultGrid;
            labelCurSQLText.Text = WinSQL.Properties.Strings.PrintSqlScriptInActiveWindow;
            labelCurSQLTitle.Text = WinSQL.Properties.Strings.PrintSqlScript;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCatalog = new global::Dialogs.ToggleButton();
            this.buttonCurSQL = new global::Dialogs.ToggleButton();
            this.buttonResults = new global::Dialogs.ToggleButton();
            this.labelCatalogTitle = new System.Windows.Forms.Label();
            this.labelCatalogText = new System.Windows.Forms.Label();
            this.labelResultsText = new System.Windows.Forms.Label();
            this.labelResultsTitle = new System.Windows.Forms.Label();
            this.labelCurSQLText = new System.Windows.Forms.Label();
            this.labelCurSQLTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonCatalog
            // 
            this.buttonCatalog.AllowReselect = false;
            this.buttonCatalog.Location = new System.Drawing.Point(24, 13);
            this.buttonCatalog.Name = LazyStringTable.arQ();
            this.buttonCatalog.Checked = false;
            this.buttonCatalog.Size = new System.Drawing.Size(64, 64);
            this.buttonCatalog.TabIndex = 0;
            this.buttonCatalog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonCatalog.TransparentColor = System.Drawing.Color.White;
            this.buttonCatalog.UseVisualStyleBackColor = true;
            // 
            // buttonCurSQL
            // 
            this.buttonCurSQL.AllowReselect = false;
            this.buttonCurSQL.Location = new System.Drawing.Point(24, 162);
            this.buttonCurSQL.Name = LazyStringTable.arq();
            this.buttonCurSQL.Checked = false;
            this.buttonCurSQL.Size = new System.Drawing.Size(64, 64);
            this.buttonCurSQL.TabIndex = 1;
            this.buttonCurSQL.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonCurSQL.TransparentColor = System.Drawing.Color.White;
            this.buttonCurSQL.UseVisualStyleBackColor = true;
            // 
            // buttonResults
            // 
            this.buttonResults.AllowReselect = false;
            this.buttonResults.Location = new System.Drawing.Point(24, 88);
            this.buttonResults.Name = LazyStringTable.arR();
            this.buttonResults.Checked = false;
            this.buttonResults.Size = new System.Drawing.Size(64, 64);
            this.buttonResults.TabIndex = 2;
            this.buttonResults.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonResults.TransparentColor = System.Drawing.Color.White;
            this.buttonResults.UseVisualStyleBackColor = true;
            // 
            // labelCatalogTitle
            // 
            this.labelCatalogTitle.AutoSize = true;
            this.labelCatalogTitle.Font = new System.Drawing.Font(LazyStringTable.pU(), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCatalogTitle.Location = new System.Drawing.Point(106, 13);
            this.labelCatalogTitle.Name = LazyStringTable.zA();
            this.labelCatalogTitle.Size = new System.Drawing.Size(91, 16);
            this.labelCatalogTitle.TabIndex = 3;
            this.labelCatalogTitle.Text = LazyStringTable.arr();
            // 
            // labelCatalogText
            // 
            this.labelCatalogText.Location = new System.Drawing.Point(106, 39);
            this.labelCatalogText.Name = LazyStringTable.aAk();
            this.labelCatalogText.Size = new System.Drawing.Size(252, 38);
            this.labelCatalogText.TabIndex = 4;
            this.labelCatalogText.Text = LazyStringTable.arS();
            // 
            // labelResultsText
            // 
            this.labelResultsText.AutoSize = true;
            this.labelResultsText.Location = new System.Drawing.Point(106, 114);
            this.labelResultsText.Name = LazyStringTable.Zw();
            this.labelResultsText.Size = new System.Drawing.Size(186, 13);
            this.labelResultsText.TabIndex = 6;
            this.labelResultsText.Text = LazyStringTable.ars();
            // 
            // labelResultsTitle
            // 
            this.labelResultsTitle.AutoSize = true;
            this.labelResultsTitle.Font = new System.Drawing.Font(LazyStringTable.pU(), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelResultsTitle.Location = new System.Drawing.Point(106, 88);
            this.labelResultsTitle.Name = LazyStringTable.Zv();
            this.labelResultsTitle.Size = new System.Drawing.Size(112, 16);
            this.labelResultsTitle.TabIndex = 5;
            this.labelResultsTitle.Text = LazyStringTable.arT();
            // 
            // labelCurSQLText
            // 
            this.labelCurSQLText.AutoSize = true;
            this.labelCurSQLText.Location = new System.Drawing.Point(106, 188);
            this.labelCurSQLText.Name = LazyStringTable.Zt();
            this.labelCurSQLText.Size = new System.Drawing.Size(162, 13);
            this.labelCurSQLText.TabIndex = 8;
            this.labelCurSQLText.Text = LazyStringTable.art();
            // 
            // labelCurSQLTitle
            // 
            this.labelCurSQLTitle.AutoSize = true;
            this.labelCurSQLTitle.Font = new System.Drawing.Font(LazyStringTable.pU(), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurSQLTitle.Location = new System.Drawing.Point(106, 162);
            this.labelCurSQLTitle.Name = LazyStringTable.aDC();
            this.labelCurSQLTitle.Size = new System.Drawing.Size(110, 16);
            this.labelCurSQLTitle.TabIndex = 7;
            this.labelCurSQLTitle.Text = LazyStringTable.arU();
            // 
            // PrintModeSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelCurSQLText);
            this.Controls.Add(this.labelCurSQLTitle);
            this.Controls.Add(this.labelResultsText);
            this.Controls.Add(this.labelResultsTitle);
            this.Controls.Add(this.labelCatalogText);
            this.Controls.Add(this.labelCatalogTitle);
            this.Controls.Add(this.buttonResults);
            this.Controls.Add(this.buttonCurSQL);
            this.Controls.Add(this.buttonCatalog);
            this.Name = LazyStringTable.aru();
            this.Size = new System.Drawing.Size(373, 247);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private global::Dialogs.ToggleButton buttonCatalog;
        private global::Dialogs.ToggleButton buttonCurSQL;
        private global::Dialogs.ToggleButton buttonResults;
        private System.Windows.Forms.Label labelCatalogTitle;
        private System.Windows.Forms.Label labelCatalogText;
        private System.Windows.Forms.Label labelResultsText;
        private System.Windows.Forms.Label labelResultsTitle;
        private System.Windows.Forms.Label labelCurSQLText;
        private System.Windows.Forms.Label labelCurSQLTitle;
    }
}
