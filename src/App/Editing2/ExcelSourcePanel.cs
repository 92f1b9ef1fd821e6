/*
 * Lets the user pick the source file for the import. The path comes from the browse button or from
 * typing, and the caller reads and sets it through GetSourceFile and SetSourceFile.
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
    public class ExcelSourcePanel : UserControl
    {
        private System.Windows.Forms.GroupBox sourceGroupBox;
        private TransparentImageButton browseButton;
        private System.Windows.Forms.TextBox sourceFileTextBox;
        private System.Windows.Forms.Label sourceFileLabel;
        private System.Windows.Forms.Label tabularFormatLabel;
        private System.Windows.Forms.Label excelRequiredLabel;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.Label titleLabel;
        private IContainer components = null;

        public ExcelSourcePanel()
        {
            InitializeComponent();
            InitializeLocalizedComponents();

            browseButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.FolderIcon);
            browseButton.Click += new EventHandler(this.select_file_name_click);

            // These override the designer values of 6 and 5, so within the group box the browse
            // button takes focus before the text box.
            browseButton.TabIndex = 0;
            sourceFileTextBox.TabIndex = 1;
        }

        private void select_file_name_click(Object sender, EventArgs e)
        {
            string selected_file_name = FileHelper.A(LazyStringTable.aRW(), null, true, null, null);

            // A null result keeps whatever path is already in the box.
            if (selected_file_name != null)
            {
                sourceFileTextBox.Text = selected_file_name;
            }
        }

        public string GetSourceFile()
        {
            // Returns the raw text without any checks, so it may be empty or hold a path that does
            // not exist.
            return sourceFileTextBox.Text;
        }

        public void SetSourceFile(string str)
        {
            sourceFileTextBox.Text = str;
        }

        /// <summary>
        /// descriptionLabel is not set here and keeps its designer text.
        /// </summary>
        private void InitializeLocalizedComponents()
        {
            sourceFileLabel.Text = WinSQL.Properties.Strings.SourceFile;
            tabularFormatLabel.Text = WinSQL.Properties.Strings.DataStoredInMsExcelMustBeInTabularFormat;
            excelRequiredLabel.Text = WinSQL.Properties.Strings.YouMustHaveMsExcelInstalledOnThisMachine;
            titleLabel.Text = WinSQL.Properties.Strings.MsExcelImportWizard;
            browseButton.Text = WinSQL.Properties.Strings.Browse;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.sourceGroupBox = new System.Windows.Forms.GroupBox();
            this.sourceFileTextBox = new System.Windows.Forms.TextBox();
            this.sourceFileLabel = new System.Windows.Forms.Label();
            this.tabularFormatLabel = new System.Windows.Forms.Label();
            this.excelRequiredLabel = new System.Windows.Forms.Label();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.titleLabel = new System.Windows.Forms.Label();
            this.browseButton = new TransparentImageButton();
            this.sourceGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // sourceGroupBox
            // 
            this.sourceGroupBox.Controls.Add(this.browseButton);
            this.sourceGroupBox.Controls.Add(this.sourceFileTextBox);
            this.sourceGroupBox.Controls.Add(this.sourceFileLabel);
            this.sourceGroupBox.Controls.Add(this.tabularFormatLabel);
            this.sourceGroupBox.Controls.Add(this.excelRequiredLabel);
            this.sourceGroupBox.Controls.Add(this.descriptionLabel);
            this.sourceGroupBox.Controls.Add(this.titleLabel);
            this.sourceGroupBox.Location = new System.Drawing.Point(17, 12);
            this.sourceGroupBox.Name = LazyStringTable.aAV();
            this.sourceGroupBox.Size = new System.Drawing.Size(507, 261);
            this.sourceGroupBox.TabIndex = 0;
            this.sourceGroupBox.TabStop = false;
            // 
            // sourceFileTextBox
            // 
            this.sourceFileTextBox.Location = new System.Drawing.Point(14, 185);
            this.sourceFileTextBox.Name = LazyStringTable.aRw();
            this.sourceFileTextBox.Size = new System.Drawing.Size(477, 20);
            this.sourceFileTextBox.TabIndex = 5;
            // 
            // sourceFileLabel
            // 
            this.sourceFileLabel.AutoSize = true;
            this.sourceFileLabel.Location = new System.Drawing.Point(11, 168);
            this.sourceFileLabel.Name = LazyStringTable.Zt();
            this.sourceFileLabel.Size = new System.Drawing.Size(63, 13);
            this.sourceFileLabel.TabIndex = 4;
            this.sourceFileLabel.Text = LazyStringTable.aRX();
            // 
            // tabularFormatLabel
            // 
            this.tabularFormatLabel.AutoSize = true;
            this.tabularFormatLabel.Location = new System.Drawing.Point(11, 132);
            this.tabularFormatLabel.Name = LazyStringTable.Zv();
            this.tabularFormatLabel.Size = new System.Drawing.Size(254, 13);
            this.tabularFormatLabel.TabIndex = 3;
            this.tabularFormatLabel.Text = LazyStringTable.aRx();
            // 
            // excelRequiredLabel
            // 
            this.excelRequiredLabel.AutoSize = true;
            this.excelRequiredLabel.Location = new System.Drawing.Point(11, 112);
            this.excelRequiredLabel.Name = LazyStringTable.Zw();
            this.excelRequiredLabel.Size = new System.Drawing.Size(259, 13);
            this.excelRequiredLabel.TabIndex = 2;
            this.excelRequiredLabel.Text = LazyStringTable.aRY();
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Location = new System.Drawing.Point(11, 54);
            this.descriptionLabel.Name = LazyStringTable.aAk();
            this.descriptionLabel.Size = new System.Drawing.Size(490, 36);
            this.descriptionLabel.TabIndex = 1;
            this.descriptionLabel.Text = LazyStringTable.aRy();
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new System.Drawing.Font(LazyStringTable.pU(), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.titleLabel.ForeColor = System.Drawing.Color.DimGray;
            this.titleLabel.Location = new System.Drawing.Point(7, 20);
            this.titleLabel.Name = LazyStringTable.zA();
            this.titleLabel.Size = new System.Drawing.Size(189, 19);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = LazyStringTable.aRZ();
            // 
            // browseButton
            // 
            this.browseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.browseButton.Location = new System.Drawing.Point(396, 211);
            this.browseButton.Name = LazyStringTable.zb();
            this.browseButton.Size = new System.Drawing.Size(95, 28);
            this.browseButton.TabIndex = 6;
            this.browseButton.Text = LazyStringTable.Cw();
            this.browseButton.TransparentColor = System.Drawing.Color.White;
            this.browseButton.UseVisualStyleBackColor = true;
            // 
            // ExcelSourcePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sourceGroupBox);
            this.Name = LazyStringTable.aRz();
            this.Size = new System.Drawing.Size(541, 289);
            this.sourceGroupBox.ResumeLayout(false);
            this.sourceGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
