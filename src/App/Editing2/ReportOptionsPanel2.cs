/*
 * Edits the report output settings of a comparison: an output file path, a style sheet URL and a
 * split-report checkbox. The constructor builds the layout, applies localized captions and then
 * fills in defaults. LoadOptions binds a ComparisonOptions object and replaces those defaults with
 * any non-empty stored values. TryApplyOptions validates the path and writes all three values
 * back. LoadOptions has to run before TryApplyOptions, because only LoadOptions assigns m_holder.
 */
using System;
using System.Windows.Forms;
using System.IO;
using App.Core;
using Controls;
using Dialogs2;
using Resources2;

namespace App.Editing2
{
    /// <summary>
    /// This control contains controls that relate to the output of database compare jobs.
    /// </summary>
    public class ReportOptionsPanel2 : UserControl
    {
        /// <summary>
        /// Explicit constructor.
        /// </summary>
        public ReportOptionsPanel2()
        {
            // The layout must exist before the caption and default steps below touch the controls.
            InitializeComponent();
            SetLocalizedStrings();
            // set variables that are not in the transform\localized files.
            SetVariables();
        }

        #region Private methods
        /// <summary>
        /// Set variables that are not in the transform\localized files.
        /// </summary>
        private void SetVariables()
        {
            this.btnSelectFile.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.FolderIcon);

            // The default output path is a string-table file name placed inside the log directory;
            // LoadOptions replaces it only when the holder already has a non-empty path.
            txtOutputFile.Text = Path.Combine(FileHelper.GetLogDirectory(false), LazyStringTable.GetString4236());
            this.txtCssUrl.Text = WinSQL.Properties.Strings.HttpWwwValderexComFilesWinsqlfilesDbdiffCss;
        }
        /// <summary>
        /// Sets required output options.
        /// </summary>
        /// <returns></returns>
        public bool TryApplyOptions()
        {
            // Only the output path is required; an empty style sheet URL is accepted and stored as
            // is.
            if( String.IsNullOrEmpty(txtOutputFile.Text) )
            {
                Logger.ShowMessageOnMain(WinSQL.Properties.Strings.OutputFileCannotBeLeftBlank);
                this.txtOutputFile.Focus();
                // Returns before any assignment, so a rejected attempt leaves the holder
                // unchanged.
                return false;
            }

            // Copies the current control values into the object bound by LoadOptions; with no
            // prior LoadOptions call m_holder is null and this line throws.
            m_holder.vv = txtOutputFile.Text;
            m_holder.vR = txtCssUrl.Text;
            m_holder.vr = chkSplitReport.Checked;
            return true;
        }
        /// <summary>
        /// Sets the specified holder object.
        /// </summary>
        /// <param name="holder"></param>
        internal void LoadOptions(ComparisonOptions holder)
        {
            // TryApplyOptions later writes into the object stored here.
            m_holder = holder;

            // output\report generation
            if (!String.IsNullOrEmpty(m_holder.vv))
            {
                this.txtOutputFile.Text = m_holder.vv;
            }
            if (!String.IsNullOrEmpty(m_holder.vR))
            {
                this.txtCssUrl.Text = m_holder.vR;
            }
        }
        /// <summary>
        /// Sets localized strings.
        /// </summary>
        private void SetLocalizedStrings()
        {
            //Report Options
            grpReportOptions.Text = WinSQL.Properties.Strings.ReportOptions;
            //Output Format
            groupBox1.Text = WinSQL.Properties.Strings.OutputFormat;
            //Output file name (.htm)
            lblOutputFile.Text = WinSQL.Properties.Strings.OutputFileNameHtml;
            //Span reports to multiple files
            chkSplitReport.Text = WinSQL.Properties.Strings.SpanReportsToMultipleFiles;
            //Style sheet
            grpStyle.Text = WinSQL.Properties.Strings.CssStyles;
            //The following style sheet will be applied to sql data-diff reports.
            lblCssUrl.Text = WinSQL.Properties.Strings.StyleSheet;
        }
        /// <summary>
        /// Disposes resources used by this control.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it was created; base.Dispose
            // runs afterwards in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Designer code
        /// <summary>
        /// This method defines the user interface layout for this control.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpReportOptions = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblOutputFile = new System.Windows.Forms.Label();
            this.txtOutputFile = new System.Windows.Forms.TextBox();
            this.chkSplitReport = new System.Windows.Forms.CheckBox();
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.grpStyle = new System.Windows.Forms.GroupBox();
            this.txtCssUrl = new System.Windows.Forms.TextBox();
            this.lblCssUrl = new System.Windows.Forms.Label();
            this.grpReportOptions.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpStyle.SuspendLayout();
            this.SuspendLayout();
            //
            // grpReportOptions
            //

            this.grpReportOptions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            this.grpReportOptions.Controls.Add(this.grpStyle);
            this.grpReportOptions.Controls.Add(this.groupBox1);
            this.grpReportOptions.Location = new System.Drawing.Point(16, 15);
            this.grpReportOptions.Name = LazyStringTable.TextEntry2746();
            this.grpReportOptions.Size = new System.Drawing.Size(444, 261);
            this.grpReportOptions.TabIndex = 8;
            this.grpReportOptions.TabStop = false;
            this.grpReportOptions.Text = LazyStringTable.GetString4237();
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.btnSelectFile);
            this.groupBox1.Controls.Add(this.chkSplitReport);
            this.groupBox1.Controls.Add(this.txtOutputFile);
            this.groupBox1.Controls.Add(this.lblOutputFile);
            this.groupBox1.Location = new System.Drawing.Point(13, 32);
            this.groupBox1.Name = LazyStringTable.TextEntry2715();
            this.groupBox1.Size = new System.Drawing.Size(410, 95);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = LazyStringTable.GetString4238();
            //
            // lblOutputFile
            //
            this.lblOutputFile.AutoSize = true;
            this.lblOutputFile.Location = new System.Drawing.Point(7, 20);
            this.lblOutputFile.Name = LazyStringTable.TextEntry2652();
            this.lblOutputFile.Size = new System.Drawing.Size(128, 13);
            this.lblOutputFile.TabIndex = 0;
            this.lblOutputFile.Text = LazyStringTable.GetString4239();
            //
            // txtOutputFile
            //
            this.txtOutputFile.Location = new System.Drawing.Point(10, 37);
            this.txtOutputFile.Name = LazyStringTable.GetString4240();
            this.txtOutputFile.Size = new System.Drawing.Size(352, 20);
            this.txtOutputFile.TabIndex = 1;
            //
            // chkSplitReport
            //
            this.chkSplitReport.AutoSize = true;
            this.chkSplitReport.Checked = true;
            this.chkSplitReport.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSplitReport.Location = new System.Drawing.Point(10, 63);
            this.chkSplitReport.Name = LazyStringTable.GetString4241();
            this.chkSplitReport.Size = new System.Drawing.Size(157, 17);
            this.chkSplitReport.TabIndex = 2;
            this.chkSplitReport.Text = LazyStringTable.GetString4242();
            this.chkSplitReport.UseVisualStyleBackColor = true;
            //
            // btnSelectFile
            //
            this.btnSelectFile.Location = new System.Drawing.Point(368, 32);
            this.btnSelectFile.Name = LazyStringTable.TextEntry2655();
            this.btnSelectFile.Size = new System.Drawing.Size(28, 28);
            this.btnSelectFile.TabIndex = 3;
            this.btnSelectFile.UseVisualStyleBackColor = true;
            //
            // grpStyle
            //
            this.grpStyle.Controls.Add(this.txtCssUrl);
            this.grpStyle.Controls.Add(this.lblCssUrl);
            this.grpStyle.Location = new System.Drawing.Point(13, 148);
            this.grpStyle.Name = LazyStringTable.TextEntry2952();
            this.grpStyle.Size = new System.Drawing.Size(410, 95);
            this.grpStyle.TabIndex = 7;
            this.grpStyle.TabStop = false;
            this.grpStyle.Text = LazyStringTable.GetString4243();
            //
            // txtCssUrl
            //
            this.txtCssUrl.Location = new System.Drawing.Point(10, 48);
            this.txtCssUrl.Name = LazyStringTable.GetString4244();
            this.txtCssUrl.Size = new System.Drawing.Size(386, 20);
            this.txtCssUrl.TabIndex = 1;
            //
            // lblCssUrl
            //
            this.lblCssUrl.AutoSize = true;
            this.lblCssUrl.Location = new System.Drawing.Point(7, 31);
            this.lblCssUrl.Name = LazyStringTable.TextEntry2725();
            this.lblCssUrl.Size = new System.Drawing.Size(61, 13);
            this.lblCssUrl.TabIndex = 0;
            this.lblCssUrl.Text = LazyStringTable.GetString4245();
            //
            // ReportOptionsPanel2
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpReportOptions);
            this.Name = LazyStringTable.GetString4246();
            this.Size = new System.Drawing.Size(477, 291);
            this.grpReportOptions.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpStyle.ResumeLayout(false);
            this.grpStyle.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
        #region Designer vars
        /// <summary>
        /// Bound by LoadOptions and null until then.
        /// </summary>
        private ComparisonOptions m_holder;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpReportOptions;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblOutputFile;
        private System.Windows.Forms.TextBox txtOutputFile;
        private System.Windows.Forms.CheckBox chkSplitReport;
        private System.Windows.Forms.GroupBox grpStyle;
        private System.Windows.Forms.TextBox txtCssUrl;
        private System.Windows.Forms.Label lblCssUrl;
        private System.Windows.Forms.Button btnSelectFile;
        #endregion
    }
}
