/*
 * Modal dialog that collects settings for saving one column's data: an output folder, a file-name
 * suffix, an extension and whether file names use primary keys. The caller reads these through the
 * getters once the dialog returns OK. Save returns OK only after a folder is known, either
 * restored from the saved preference or picked with Browse. A picked folder is written to the
 * preferences straight away.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using App.Core;
using Controls;
using Resources2;
using WinSQL.Config;

// ReSharper disable LocalizableElement

namespace Dialogs2
{
    public class SaveColumnDialog : BaseForm
    {
        /// <summary>
        /// True only when a folder came from an existing saved preference or from a confirmed
        /// browse. It is the only condition for Save to succeed.
        /// </summary>
        bool folderSelected;

        private System.Windows.Forms.GroupBox grpSaveColumn;
        private System.Windows.Forms.TextBox txtFileNameExtension;
        private System.Windows.Forms.TextBox txtFileNameSuffix;
        private System.Windows.Forms.Label lblFileNameExtension;
        private System.Windows.Forms.Label lblFileNameSuffix;
        private System.Windows.Forms.Label lblOutFolderName;
        private System.Windows.Forms.Label lblOutputFolder;
        private System.Windows.Forms.Label lblhomeUrl;
        private System.Windows.Forms.Label lblSaveEntireColumn;
        private System.Windows.Forms.CheckBox chkUsePks;
        private TransparentImageButton btnBrowseFolder;
        private TransparentImageButton btnCancel;
        private TransparentImageButton btnSave;
        private System.ComponentModel.IContainer components = null;

        public SaveColumnDialog()
        {
            InitializeComponent();
            TranslateText();
            UIConfigure();

            // Escape and the Cancel button close the dialog with DialogResult.Cancel, through this
            // setting and the button's own DialogResult.
            this.CancelButton = this.btnCancel;
        }

        void UIConfigure()
        {
            // Replaces the text TranslateText gave this label, since UIConfigure runs after it.
            // The text joins three string-table parts, each separated by two Logger.Ma values.
            lblhomeUrl.Text = LazyStringTable.BES() + Logger.Ma + Logger.Ma + LazyStringTable.BEs() + Logger.Ma + Logger.Ma + LazyStringTable.BET();
            btnBrowseFolder.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.FolderIcon);
            btnCancel.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.CancelIcon);
            btnSave.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.aWw);

            // The saved folder is used only if it is non-empty and still exists on disk. Otherwise
            // the label keeps its prompt text and Save stays blocked.
            if (!string.IsNullOrEmpty(WinSqlPref.GetInstance().GridOutputFolder) &&
                Directory.Exists(WinSqlPref.GetInstance().GridOutputFolder))
            {
                folderSelected = true;
                lblOutFolderName.Text = WinSqlPref.GetInstance().GridOutputFolder;
            }
        }

        void BrowseFolderButtonClick(object sender, EventArgs e)
        {
            FolderBrowserDialog browseFolder = new FolderBrowserDialog
            {
                Description = LazyStringTable.BEt()
            };

            if (browseFolder.ShowDialog() == DialogResult.OK)
            {
                folderSelected = true;
                lblOutFolderName.Text = browseFolder.SelectedPath;
                // Stored and saved to the preferences at once, so the choice persists even if the
                // dialog is then cancelled.
                WinSqlPref.GetInstance().GridOutputFolder = lblOutFolderName.Text;
                WinSqlPref.GetInstance().Save();
            }
        }

        /// <summary>
        /// Closing is handled by the button's DialogResult, so this handler adds nothing.
        /// </summary>
        void BtnCancelClick(object sender, EventArgs e)
        {
        }

        void BtnSaveClick(object sender, EventArgs e)
        {
            // Without a folder, the dialog stays open, shows a message and moves focus to Browse.
            if (folderSelected)
            {
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                Logger.A(this, LazyStringTable.BEU(), LazyStringTable.GetString520());
                btnBrowseFolder.Focus();
            }
        }

        public string GetExtension()
        {
            return txtFileNameExtension.Text;
        }

        public string GetDataName()
        {
            return txtFileNameSuffix.Text;
        }

        /// <summary>
        /// Returns the label text, which is a real path only when folderSelected is true.
        /// </summary>
        public string GetOutputFolder()
        {
            return lblOutFolderName.Text;
        }

        /// <summary>
        /// Must be called after construction, because TranslateText fills the extension box with a
        /// default value.
        /// </summary>
        public void SetExtension(string extension)
        {
            txtFileNameExtension.Text = extension;
        }

        public bool GetUsePrimaryKeys()
        {
            return chkUsePks.Checked;
        }

        /// <summary>
        /// Besides captions, this fills in the default suffix and extension values that the getters
        /// return unless the user edits them.
        /// </summary>
        private void TranslateText()
        {
            btnBrowseFolder.Text = WinSQL.Properties.Strings.Browse;
            chkUsePks.Text = WinSQL.Properties.Strings.UsePrimaryKeysToNameFiles;
            txtFileNameExtension.Text = WinSQL.Properties.Strings.Txt;
            txtFileNameSuffix.Text = WinSQL.Properties.Strings.Data;
            lblFileNameExtension.Text = WinSQL.Properties.Strings.FileNameExtension;
            lblFileNameSuffix.Text = WinSQL.Properties.Strings.FileNameSuffix;
            lblOutFolderName.Text = WinSQL.Properties.Strings.ClickTheBrowseButtonToSelectATargetFolder;
            lblOutputFolder.Text = WinSQL.Properties.Strings.OutputFolder;
            lblhomeUrl.Text = WinSQL.Properties.Strings.Label2;
            lblSaveEntireColumn.Text = WinSQL.Properties.Strings.SavingDataForOneColumn;
            btnCancel.Text = WinSQL.Properties.Strings.Cancel;
            btnSave.Text = WinSQL.Properties.Strings.Save;
            this.Text = WinSQL.Properties.Strings.SaveEntireColumn;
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
            this.grpSaveColumn = new System.Windows.Forms.GroupBox();
            this.btnBrowseFolder = new TransparentImageButton();
            this.chkUsePks = new System.Windows.Forms.CheckBox();
            this.txtFileNameExtension = new System.Windows.Forms.TextBox();
            this.txtFileNameSuffix = new System.Windows.Forms.TextBox();
            this.lblFileNameExtension = new System.Windows.Forms.Label();
            this.lblFileNameSuffix = new System.Windows.Forms.Label();
            this.lblOutFolderName = new System.Windows.Forms.Label();
            this.lblOutputFolder = new System.Windows.Forms.Label();
            this.lblhomeUrl = new System.Windows.Forms.Label();
            this.lblSaveEntireColumn = new System.Windows.Forms.Label();
            this.btnCancel = new TransparentImageButton();
            this.btnSave = new TransparentImageButton();
            this.grpSaveColumn.SuspendLayout();
            this.SuspendLayout();
            this.grpSaveColumn.Controls.Add(this.btnBrowseFolder);
            this.grpSaveColumn.Controls.Add(this.chkUsePks);
            this.grpSaveColumn.Controls.Add(this.txtFileNameExtension);
            this.grpSaveColumn.Controls.Add(this.txtFileNameSuffix);
            this.grpSaveColumn.Controls.Add(this.lblFileNameExtension);
            this.grpSaveColumn.Controls.Add(this.lblFileNameSuffix);
            this.grpSaveColumn.Controls.Add(this.lblOutFolderName);
            this.grpSaveColumn.Controls.Add(this.lblOutputFolder);
            this.grpSaveColumn.Controls.Add(this.lblhomeUrl);
            this.grpSaveColumn.Controls.Add(this.lblSaveEntireColumn);
            this.grpSaveColumn.Location = new System.Drawing.Point(12, 12);
            this.grpSaveColumn.Name = LazyStringTable.aAV();
            this.grpSaveColumn.Size = new System.Drawing.Size(419, 308);
            this.grpSaveColumn.TabIndex = 9;
            this.grpSaveColumn.TabStop = false;
            this.btnBrowseFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBrowseFolder.Location = new System.Drawing.Point(324, 160);
            this.btnBrowseFolder.Name = LazyStringTable.ads();
            this.btnBrowseFolder.Size = new System.Drawing.Size(80, 30);
            this.btnBrowseFolder.TabIndex = 19;
            this.btnBrowseFolder.Text = LazyStringTable.zC();
            this.btnBrowseFolder.TransparentColor = System.Drawing.Color.White;
            this.btnBrowseFolder.UseVisualStyleBackColor = true;
            this.btnBrowseFolder.Click += this.BrowseFolderButtonClick;
            this.chkUsePks.AutoSize = true;
            this.chkUsePks.Checked = true;
            this.chkUsePks.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUsePks.Location = new System.Drawing.Point(146, 278);
            this.chkUsePks.Name = LazyStringTable.BEu();
            this.chkUsePks.Size = new System.Drawing.Size(168, 17);
            this.chkUsePks.TabIndex = 18;
            this.chkUsePks.Text = LazyStringTable.BEV();
            this.chkUsePks.UseVisualStyleBackColor = true;
            this.txtFileNameExtension.Location = new System.Drawing.Point(146, 251);
            this.txtFileNameExtension.Name = LazyStringTable.BEv();
            this.txtFileNameExtension.Size = new System.Drawing.Size(54, 20);
            this.txtFileNameExtension.TabIndex = 17;
            this.txtFileNameExtension.Text = LazyStringTable.sc();
            this.txtFileNameSuffix.Location = new System.Drawing.Point(146, 224);
            this.txtFileNameSuffix.Name = LazyStringTable.BEW();
            this.txtFileNameSuffix.Size = new System.Drawing.Size(100, 20);
            this.txtFileNameSuffix.TabIndex = 16;
            this.txtFileNameSuffix.Text = LazyStringTable.dq();
            this.lblFileNameExtension.AutoSize = true;
            this.lblFileNameExtension.Font = new System.Drawing.Font(LazyStringTable.aAt(), 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileNameExtension.Location = new System.Drawing.Point(17, 254);
            this.lblFileNameExtension.Name = LazyStringTable.aDC();
            this.lblFileNameExtension.Size = new System.Drawing.Size(123, 13);
            this.lblFileNameExtension.TabIndex = 15;
            this.lblFileNameExtension.Text = LazyStringTable.BEw();
            this.lblFileNameExtension.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblFileNameSuffix.AutoSize = true;
            this.lblFileNameSuffix.Font = new System.Drawing.Font(LazyStringTable.aAt(), 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileNameSuffix.Location = new System.Drawing.Point(41, 227);
            this.lblFileNameSuffix.Name = LazyStringTable.Zt();
            this.lblFileNameSuffix.Size = new System.Drawing.Size(99, 13);
            this.lblFileNameSuffix.TabIndex = 14;
            this.lblFileNameSuffix.Text = LazyStringTable.BEX();
            this.lblFileNameSuffix.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblOutFolderName.AutoSize = true;
            this.lblOutFolderName.Location = new System.Drawing.Point(20, 198);
            this.lblOutFolderName.Name = LazyStringTable.BEx();
            this.lblOutFolderName.Size = new System.Drawing.Size(232, 13);
            this.lblOutFolderName.TabIndex = 12;
            this.lblOutFolderName.Text = LazyStringTable.BEY();
            this.lblOutputFolder.AutoSize = true;
            this.lblOutputFolder.Font = new System.Drawing.Font(LazyStringTable.aAt(), 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutputFolder.Location = new System.Drawing.Point(20, 177);
            this.lblOutputFolder.Name = LazyStringTable.Zw();
            this.lblOutputFolder.Size = new System.Drawing.Size(88, 13);
            this.lblOutputFolder.TabIndex = 11;
            this.lblOutputFolder.Text = LazyStringTable.BEy();
            this.lblhomeUrl.Location = new System.Drawing.Point(20, 55);
            this.lblhomeUrl.Name = LazyStringTable.adP();
            this.lblhomeUrl.Size = new System.Drawing.Size(384, 122);
            this.lblhomeUrl.TabIndex = 10;
            this.lblhomeUrl.Text = LazyStringTable.aAk();
            this.lblSaveEntireColumn.AutoSize = true;
            this.lblSaveEntireColumn.Font = new System.Drawing.Font(LazyStringTable.pU(), 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaveEntireColumn.Location = new System.Drawing.Point(16, 16);
            this.lblSaveEntireColumn.Name = LazyStringTable.zA();
            this.lblSaveEntireColumn.Size = new System.Drawing.Size(218, 19);
            this.lblSaveEntireColumn.TabIndex = 9;
            this.lblSaveEntireColumn.Text = LazyStringTable.BEZ();
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(270, 335);
            this.btnCancel.Name = LazyStringTable.adK();
            this.btnCancel.Size = new System.Drawing.Size(80, 30);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = LazyStringTable.aGW();
            this.btnCancel.TransparentColor = System.Drawing.Color.White;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += this.BtnCancelClick;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(356, 335);
            this.btnSave.Name = LazyStringTable.Bdn();
            this.btnSave.Size = new System.Drawing.Size(80, 30);
            this.btnSave.TabIndex = 21;
            this.btnSave.Text = LazyStringTable.aTT();
            this.btnSave.TransparentColor = System.Drawing.Color.White;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += this.BtnSaveClick;
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(443, 370);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpSaveColumn);
            this.Name = LazyStringTable.BEz();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = LazyStringTable.BeA();
            this.grpSaveColumn.ResumeLayout(false);
            this.grpSaveColumn.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
