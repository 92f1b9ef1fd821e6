/*
 * Collects report settings (title, maximum column width, query printing, alternate row colouring
 * and layout) and turns them into an ExportOptions object in GetOptions. SetTitle lets a caller
 * pre-fill the title, and the other controls keep their designer defaults until the user changes
 * them.
 */
using System.ComponentModel;
using System.Windows.Forms;

using App.Core;
using App.Editing;
using App.Core;
using Data.Generation;
using Resources2;

namespace App.Editing2
{
    public class ReportOptionsPanel : UserControl
    {
        IContainer components = null;

        public ReportOptionsPanel()
        {
            InitializeComponent();
            InitializeStrings();
        }

        /// <summary>
        /// Pre-fills the title box; the user can still edit it before GetOptions reads it.
        /// </summary>
        internal void SetTitle(string p)
        {
            textBoxTitle.Text = p;
        }

        /// <summary>
        /// The width box is read as whole inches, clamped to 1..7 and multiplied by 100. For
        /// example, "12" gives 700, "0" gives 100, and non-numeric text falls back to 4, giving
        /// 400.
        /// </summary>
        internal ExportOptions GetOptions()
        {
            int maxWidth;
            if (!int.TryParse(textBoxMaxWidth.Text, out maxWidth))
                maxWidth = 4;
            if (maxWidth > 7)
                maxWidth = 7;
            if (maxWidth < 1)
                maxWidth = 1;
            ExportOptions d = new ExportOptions
            {
                Title = textBoxTitle.Text,
                MaxColumnWidth = maxWidth * 100,
                Query = checkBox128Chars.Checked ? LazyStringTable.arI() : LazyStringTable.E(),
                AlternateRows = checkBoxAlternateColor.Checked
            };
            // Tabular gives Grid, best fit gives Cards, and anything else, including no choice,
            // gives RecordPerPage.
            if (radioButtonPortrait.Checked)
                d.Format = ReportFormat2.Grid;
            else if (radioButtonBestFit.Checked)
                d.Format = ReportFormat2.Cards;
            else
                d.Format = ReportFormat2.RecordPerPage;

            return d;
        }
        private void InitializeStrings()
        {
            labelTitle.Text = WinSQL.Properties.Strings.Title;
            labelMaxWidth.Text = WinSQL.Properties.Strings.MaxWidth;
            // Overwrites the designer's width default with a resource string; if that text is not
            // an integer, GetOptions uses 4.
            textBoxMaxWidth.Text = WinSQL.Properties.Strings.StringValue6;
            labelInches.Text = WinSQL.Properties.Strings.Inches;
            checkBoxAlternateColor.Text = WinSQL.Properties.Strings.PrintRowsInAlternateColor;
            checkBox128Chars.Text = WinSQL.Properties.Strings.PrintSqlQuery;
            groupBoxReportFormat.Text = WinSQL.Properties.Strings.ReportFormat;
            radioButtonPortrait.Text = WinSQL.Properties.Strings.Tabular;
            radioButtonBestFit.Text = WinSQL.Properties.Strings.BestFit;
            radioButtonLandscape.Text = WinSQL.Properties.Strings.RecordPerPage;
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
            this.labelTitle = new System.Windows.Forms.Label();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.labelMaxWidth = new System.Windows.Forms.Label();
            this.textBoxMaxWidth = new System.Windows.Forms.TextBox();
            this.labelInches = new System.Windows.Forms.Label();
            this.checkBoxAlternateColor = new System.Windows.Forms.CheckBox();
            this.checkBox128Chars = new System.Windows.Forms.CheckBox();
            this.groupBoxReportFormat = new System.Windows.Forms.GroupBox();
            this.radioButtonLandscape = new System.Windows.Forms.RadioButton();
            this.radioButtonBestFit = new System.Windows.Forms.RadioButton();
            this.radioButtonPortrait = new System.Windows.Forms.RadioButton();
            this.groupBoxReportFormat.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font(LazyStringTable.pU(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(3, 14);
            this.labelTitle.Name = LazyStringTable.zA();
            this.labelTitle.Size = new System.Drawing.Size(68, 17);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = LazyStringTable.ari();
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new System.Drawing.Point(77, 11);
            this.textBoxTitle.Name = LazyStringTable.aRe();
            this.textBoxTitle.Size = new System.Drawing.Size(273, 20);
            this.textBoxTitle.TabIndex = 1;
            // 
            // labelMaxWidth
            // 
            this.labelMaxWidth.Font = new System.Drawing.Font(LazyStringTable.pU(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMaxWidth.Location = new System.Drawing.Point(3, 46);
            this.labelMaxWidth.Name = LazyStringTable.aAk();
            this.labelMaxWidth.Size = new System.Drawing.Size(68, 17);
            this.labelMaxWidth.TabIndex = 2;
            this.labelMaxWidth.Text = LazyStringTable.arJ();
            this.labelMaxWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxMaxWidth
            // 
            this.textBoxMaxWidth.Location = new System.Drawing.Point(77, 44);
            this.textBoxMaxWidth.Name = LazyStringTable.arj();
            this.textBoxMaxWidth.Size = new System.Drawing.Size(70, 20);
            this.textBoxMaxWidth.TabIndex = 3;
            this.textBoxMaxWidth.Text = LazyStringTable.aX();
            // 
            // labelInches
            // 
            this.labelInches.AutoSize = true;
            this.labelInches.Location = new System.Drawing.Point(153, 46);
            this.labelInches.Name = LazyStringTable.Zw();
            this.labelInches.Size = new System.Drawing.Size(44, 13);
            this.labelInches.TabIndex = 4;
            this.labelInches.Text = LazyStringTable.arK();
            // 
            // checkBoxAlternateColor
            // 
            this.checkBoxAlternateColor.AutoSize = true;
            this.checkBoxAlternateColor.Checked = true;
            this.checkBoxAlternateColor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAlternateColor.Location = new System.Drawing.Point(77, 71);
            this.checkBoxAlternateColor.Name = LazyStringTable.ark();
            this.checkBoxAlternateColor.Size = new System.Drawing.Size(153, 17);
            this.checkBoxAlternateColor.TabIndex = 5;
            this.checkBoxAlternateColor.Text = LazyStringTable.arL();
            this.checkBoxAlternateColor.UseVisualStyleBackColor = true;
            // 
            // checkBox128Chars
            // 
            this.checkBox128Chars.AutoSize = true;
            this.checkBox128Chars.Checked = true;
            this.checkBox128Chars.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox128Chars.Location = new System.Drawing.Point(77, 94);
            this.checkBox128Chars.Name = LazyStringTable.arl();
            this.checkBox128Chars.Size = new System.Drawing.Size(102, 17);
            this.checkBox128Chars.TabIndex = 6;
            this.checkBox128Chars.Text = LazyStringTable.arM();
            this.checkBox128Chars.UseVisualStyleBackColor = true;
            // 
            // groupBoxReportFormat
            // 
            this.groupBoxReportFormat.Controls.Add(this.radioButtonLandscape);
            this.groupBoxReportFormat.Controls.Add(this.radioButtonBestFit);
            this.groupBoxReportFormat.Controls.Add(this.radioButtonPortrait);
            this.groupBoxReportFormat.Location = new System.Drawing.Point(17, 117);
            this.groupBoxReportFormat.Name = LazyStringTable.aAV();
            this.groupBoxReportFormat.Size = new System.Drawing.Size(333, 115);
            this.groupBoxReportFormat.TabIndex = 7;
            this.groupBoxReportFormat.TabStop = false;
            this.groupBoxReportFormat.Text = LazyStringTable.arm();
            // 
            // radioButtonLandscape
            // 
            this.radioButtonLandscape.AutoSize = true;
            this.radioButtonLandscape.Location = new System.Drawing.Point(19, 85);
            this.radioButtonLandscape.Name = LazyStringTable.aro();
            this.radioButtonLandscape.Size = new System.Drawing.Size(109, 17);
            this.radioButtonLandscape.TabIndex = 2;
            this.radioButtonLandscape.Text = LazyStringTable.arP();
            this.radioButtonLandscape.UseVisualStyleBackColor = true;
            // 
            // radioButtonBestFit
            // 
            this.radioButtonBestFit.AutoSize = true;
            this.radioButtonBestFit.Location = new System.Drawing.Point(19, 57);
            this.radioButtonBestFit.Name = LazyStringTable.arn();
            this.radioButtonBestFit.Size = new System.Drawing.Size(57, 17);
            this.radioButtonBestFit.TabIndex = 1;
            this.radioButtonBestFit.Text = LazyStringTable.arO();
            this.radioButtonBestFit.UseVisualStyleBackColor = true;
            // 
            // radioButtonPortrait
            // 
            this.radioButtonPortrait.AutoSize = true;
            this.radioButtonPortrait.Checked = true;
            this.radioButtonPortrait.Location = new System.Drawing.Point(19, 30);
            this.radioButtonPortrait.Name = LazyStringTable.arN();
            this.radioButtonPortrait.Size = new System.Drawing.Size(61, 17);
            this.radioButtonPortrait.TabIndex = 0;
            this.radioButtonPortrait.TabStop = true;
            this.radioButtonPortrait.Text = LazyStringTable.GetCachedString1292();
            this.radioButtonPortrait.UseVisualStyleBackColor = true;
            // 
            // ReportOptionsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxReportFormat);
            this.Controls.Add(this.checkBox128Chars);
            this.Controls.Add(this.checkBoxAlternateColor);
            this.Controls.Add(this.labelInches);
            this.Controls.Add(this.textBoxMaxWidth);
            this.Controls.Add(this.labelMaxWidth);
            this.Controls.Add(this.textBoxTitle);
            this.Controls.Add(this.labelTitle);
            this.Name = LazyStringTable.arp();
            this.Size = new System.Drawing.Size(373, 247);
            this.groupBoxReportFormat.ResumeLayout(false);
            this.groupBoxReportFormat.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.TextBox textBoxTitle;
        private System.Windows.Forms.Label labelMaxWidth;
        private System.Windows.Forms.TextBox textBoxMaxWidth;
        private System.Windows.Forms.Label labelInches;
        private System.Windows.Forms.CheckBox checkBoxAlternateColor;
        private System.Windows.Forms.CheckBox checkBox128Chars;
        private System.Windows.Forms.GroupBox groupBoxReportFormat;
        private System.Windows.Forms.RadioButton radioButtonLandscape;
        private System.Windows.Forms.RadioButton radioButtonBestFit;
        private System.Windows.Forms.RadioButton radioButtonPortrait;
    }
}
