/*
 * Collects the settings for generating an executable: a title, remarks, an output file and whether
 * to include the SQL query. The caller reads them through the getters. The constructor fills in a
 * default output path and title before the user edits anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Core;
using Controls;
using Resources2;

namespace App.Editing2
{
    public class ExecutableOptionsPanel : UserControl
    {
        private System.Windows.Forms.GroupBox parametersGroupBox;
        private CheckBox includeSqlQueryCheckBox;
        private TransparentImageButton browseButton;
        private System.Windows.Forms.TextBox outputFileTextBox;
        private System.Windows.Forms.Label outputFileLabel;
        private System.Windows.Forms.TextBox remarksTextBox;
        private System.Windows.Forms.Label remarksLabel;
        private System.Windows.Forms.TextBox titleTextBox;
        private System.Windows.Forms.Label titleLabel;
        private IContainer components = null;

        public ExecutableOptionsPanel()
        {
            InitializeComponent();
            InitializeLocalizedComponents();

            // The browse handler is attached after InitializeComponent has created the button.
            browseButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.FolderIcon);
            browseButton.Click += new EventHandler(this.select_output_file_click);

            // The default output path joins the folder from FileHelper.e() with the file name from
            // LazyStringTable.aRC().
            outputFileTextBox.Text = System.IO.Path.Combine(FileHelper.e(), LazyStringTable.aRC());
            titleTextBox.Text = WinSQL.Properties.Strings.QueryResults;
        }

        private void select_output_file_click(Object sender, EventArgs e)
        {
            string selected_file = FileHelper.A(LazyStringTable.aRc(), null, true, null, null);

            // A null or empty result keeps the current path.
            if (string.IsNullOrEmpty(selected_file))
            {
                return;
            }

            outputFileTextBox.Text = selected_file;
        }

        public string GetQueryResults()
        {
            // A cleared title falls back to LazyStringTable.aRD(). A title made only of spaces is
            // not empty, so it is returned as typed.
            if (string.IsNullOrEmpty(titleTextBox.Text))
            {
                return LazyStringTable.aRD();
            }

            return titleTextBox.Text;
        }

        public string GetOutputFileName()
        {
            return outputFileTextBox.Text;
        }

        public string GetRemarks()
        {
            // Remarks come from a multiline box, so the text can contain line breaks.
            return remarksTextBox.Text;
        }

        public bool IsIncludeSqlQueryChecked()
        {
            return includeSqlQueryCheckBox.Checked;
        }

        private void InitializeLocalizedComponents()
        {
            parametersGroupBox.Text = WinSQL.Properties.Strings.ExecutableParameters;
            titleLabel.Text = WinSQL.Properties.Strings.ExecutableTitle;
            remarksLabel.Text = WinSQL.Properties.Strings.Remarks;
            outputFileLabel.Text = WinSQL.Properties.Strings.OutputFileName;
            browseButton.Text = WinSQL.Properties.Strings.Browse;
            includeSqlQueryCheckBox.Text = WinSQL.Properties.Strings.IncludeSqlQuery;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The check box has TabIndex 7, after the browse button's 6. Tabbing reaches it last, even
        /// though it sits above the output file box (y 200 against 252).
        /// </summary>
        private void InitializeComponent()
        {
            this.parametersGroupBox = new System.Windows.Forms.GroupBox();
            this.titleLabel = new System.Windows.Forms.Label();
            this.titleTextBox = new System.Windows.Forms.TextBox();
            this.remarksLabel = new System.Windows.Forms.Label();
            this.remarksTextBox = new System.Windows.Forms.TextBox();
            this.outputFileTextBox = new System.Windows.Forms.TextBox();
            this.outputFileLabel = new System.Windows.Forms.Label();
            this.browseButton = new TransparentImageButton();
            this.includeSqlQueryCheckBox = new System.Windows.Forms.CheckBox();
            this.parametersGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // parametersGroupBox
            // 
            this.parametersGroupBox.Controls.Add(this.includeSqlQueryCheckBox);
            this.parametersGroupBox.Controls.Add(this.browseButton);
            this.parametersGroupBox.Controls.Add(this.outputFileTextBox);
            this.parametersGroupBox.Controls.Add(this.outputFileLabel);
            this.parametersGroupBox.Controls.Add(this.remarksTextBox);
            this.parametersGroupBox.Controls.Add(this.remarksLabel);
            this.parametersGroupBox.Controls.Add(this.titleTextBox);
            this.parametersGroupBox.Controls.Add(this.titleLabel);
            this.parametersGroupBox.Location = new System.Drawing.Point(14, 10);
            this.parametersGroupBox.Name = LazyStringTable.aAV();
            this.parametersGroupBox.Size = new System.Drawing.Size(452, 313);
            this.parametersGroupBox.TabIndex = 1;
            this.parametersGroupBox.TabStop = false;
            this.parametersGroupBox.Text = LazyStringTable.aRd();
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new System.Drawing.Font(LazyStringTable.pU(), 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.titleLabel.Location = new System.Drawing.Point(18, 30);
            this.titleLabel.Name = LazyStringTable.zA();
            this.titleLabel.Size = new System.Drawing.Size(93, 14);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = LazyStringTable.aRE();
            // 
            // titleTextBox
            // 
            this.titleTextBox.Location = new System.Drawing.Point(21, 48);
            this.titleTextBox.Name = LazyStringTable.aRe();
            this.titleTextBox.Size = new System.Drawing.Size(412, 20);
            this.titleTextBox.TabIndex = 1;
            // 
            // remarksLabel
            // 
            this.remarksLabel.AutoSize = true;
            this.remarksLabel.Font = new System.Drawing.Font(LazyStringTable.pU(), 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.remarksLabel.Location = new System.Drawing.Point(18, 95);
            this.remarksLabel.Name = LazyStringTable.aAk();
            this.remarksLabel.Size = new System.Drawing.Size(60, 14);
            this.remarksLabel.TabIndex = 2;
            this.remarksLabel.Text = LazyStringTable.aRF();
            // 
            // remarksTextBox
            // 
            this.remarksTextBox.Location = new System.Drawing.Point(21, 112);
            this.remarksTextBox.Multiline = true;
            this.remarksTextBox.Name = LazyStringTable.aRf();
            this.remarksTextBox.Size = new System.Drawing.Size(412, 64);
            this.remarksTextBox.TabIndex = 3;
            // 
            // outputFileTextBox
            // 
            this.outputFileTextBox.Location = new System.Drawing.Point(21, 252);
            this.outputFileTextBox.Name = LazyStringTable.aRG();
            this.outputFileTextBox.Size = new System.Drawing.Size(300, 20);
            this.outputFileTextBox.TabIndex = 5;
            // 
            // outputFileLabel
            // 
            this.outputFileLabel.AutoSize = true;
            this.outputFileLabel.Font = new System.Drawing.Font(LazyStringTable.pU(), 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.outputFileLabel.Location = new System.Drawing.Point(18, 234);
            this.outputFileLabel.Name = LazyStringTable.Zw();
            this.outputFileLabel.Size = new System.Drawing.Size(103, 14);
            this.outputFileLabel.TabIndex = 4;
            this.outputFileLabel.Text = LazyStringTable.aRg();
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(338, 247);
            this.browseButton.Name = LazyStringTable.zb();
            this.browseButton.Size = new System.Drawing.Size(95, 28);
            this.browseButton.TabIndex = 6;
            this.browseButton.Text = LazyStringTable.zC();
            this.browseButton.UseVisualStyleBackColor = true;
            // 
            // includeSqlQueryCheckBox
            // 
            this.includeSqlQueryCheckBox.AutoSize = true;
            this.includeSqlQueryCheckBox.Location = new System.Drawing.Point(21, 200);
            this.includeSqlQueryCheckBox.Name = LazyStringTable.aRH();
            this.includeSqlQueryCheckBox.Size = new System.Drawing.Size(116, 17);
            this.includeSqlQueryCheckBox.TabIndex = 7;
            this.includeSqlQueryCheckBox.Text = LazyStringTable.aRh();
            this.includeSqlQueryCheckBox.UseVisualStyleBackColor = true;
            // 
            // ExecutableOptionsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.parametersGroupBox);
            this.Name = LazyStringTable.aRI();
            this.Size = new System.Drawing.Size(480, 333);
            this.parametersGroupBox.ResumeLayout(false);
            this.parametersGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
