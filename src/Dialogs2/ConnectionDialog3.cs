/*
 * Dialog for adding or editing a saved connection entry: the user names it, picks a file, chooses
 * one of the accounts read from that file and enters a password. Browsing calls LoadFile, which
 * checks the path and hands LoadTenant to a worker thread; that fills _entries and then marshals
 * LoadTenantUi and LoadLanguageMenu onto the UI thread to fill the account list and end the busy
 * state. Calling TryLoadEntry first switches the dialog to edit mode through _editingEntry, which
 * btnOk_Click uses to update the stored entry instead of adding one. OK is enabled only while
 * name, password and at least one account are present.
 */
using App.Core;
using Controls;
using Resources2;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Dialogs2
{
    public class ConnectionDialog3 : BaseForm
    {
        /// <summary>
        /// Filled by LoadTenant; each load appends without clearing, so accounts from earlier files
        /// stay in the list and the combo box.
        /// </summary>
        private List<ConnectionEntry> _entries = new List<ConnectionEntry>();
        private IContainer components = null;
        /// <summary>
        /// Set only by TryLoadEntry; when non-null, OK updates the stored entry of this name
        /// instead of adding one from _entries.
        /// </summary>
        private ConnectionEntry _editingEntry;
        private Panel panel1;
        private TextBox txbFile;
        private Label labelFile;
        private TextBox txbName;
        private Label lblDescription;
        private Label labelName;
        private TextBox txbPassword;
        private Label labelPassword;
        private Label labelAccount;
        private ComboBox cboAccount;
        private TransparentImageButton btnBrowse;
        private TransparentImageButton btnCancel;
        private TransparentImageButton btnOk;
        private TransparentImageButton btnHelp;
        private CheckBox ckbTransaction;

        public ConnectionDialog3()
        {
            InitializeComponent();

            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            // Width is capped at 400 and a height of 0 means no limit, so long descriptions wrap
            // downward instead of widening the form.
            this.lblDescription.MaximumSize = new Size(400, 0);
            this.lblDescription.AutoSize = true;
            this.LoadLanguageTextBox();
            this.resetDescription();

            // The path can only come from the browse dialog, not from typing.
            this.txbFile.ReadOnly = true;
            this.btnOk.Enabled = false;
            // DropDownList limits the choice to loaded accounts, which btnOk_Click matches against
            // _entries.
            this.cboAccount.DropDownStyle = ComboBoxStyle.DropDownList;
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
        }

        //エラー処理なし
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            string filename = FileHelper.ShowOpenFileDialog(LazyStringTable.GetBrowseTitle(), null, true, LazyStringTable.GetBrowseFilter(), null);
            if (filename == null) return;
            this.txbFile.Text = filename;
            this.LoadFile(this.txbFile.Text);
        }
        //エラー処理なし
        private void fc_Context_Enter(object sender, EventArgs e)
        {
            this.resetDescription();
        }

        //エラー処理なし
        private void LoadLanguageTextBox()
        {
            this.btnCancel.ImageList = ImageCatalog.GetInstance().GetImageList();
            this.btnCancel.ImageIndex = 243;
            this.btnOk.ImageList = ImageCatalog.GetInstance().GetImageList();
            this.btnOk.ImageIndex = 242;
            this.btnBrowse.ImageList = ImageCatalog.GetInstance().GetImageList();
            this.btnBrowse.ImageIndex = 72;
            this.btnHelp.ImageList = ImageCatalog.GetInstance().GetImageList();
            this.btnHelp.ImageIndex = 99;
        }

        //エラー処理なし
        private void LoadLanguageMenu()
        {
            // Runs on the UI thread through Enable; ends the busy state set in LoadFile and
            // restores the default description.
            Logger.SetBusy(this, false);
            this.lblDescription.Text = LazyStringTable.GetDefaultDescription();
        }

        //エラー処理なし
        private void NextButton()
        {
            // All three must hold; cboAccount only gets items after a file load or TryLoadEntry,
            // so OK stays disabled until then.
            if (txbPassword.Text.Length > 0 && txbName.Text.Length > 0 && cboAccount.Items.Count > 0)
            {
                btnOk.Enabled = true;
            }
            else
            {
                btnOk.Enabled = false;
            }
        }

        //エラー処理なし
        private void LoadFile(string filename)
        {
            if (string.IsNullOrEmpty(filename))
            {
                Logger.ShowMessage(this, LazyStringTable.GetFileNameEmptyMessage());
                return;
            }

            if (!File.Exists(filename))
            {
                Logger.ShowMessage(this, LazyStringTable.GetFileNotFoundMessage());
                return;
            }

            Logger.SetBusy(this, true);
            this.lblDescription.Text = LazyStringTable.GetLoadingMessage();

            // The file is read on a worker thread so the form stays responsive; LoadTenant
            // therefore routes every UI update through Invoke.
            Thread thread = new Thread(() => this.LoadTenant(filename));
            thread.Start();
        }

        //エラー処理なし
        private void LoadTenant(string filename)
        {
            // A null list means the load failed and sErr holds the reason; an empty list goes on
            // to LoadTenantUi, which reports it.
            List<ConnectionEntry> stas = ConnectionEntry.LoadFromFile(filename, out string sErr);
            if (stas == null)
            {
                // The busy state is cleared before the error is shown.
                this.Enable();
                Logger.ShowError(sErr);
                return;
            }

            //遍历stas
            foreach (ConnectionEntry sta in stas)
            {
                sta.FilePath = filename;
                // The name typed at load time is stamped on every loaded entry; btnOk_Click sets
                // it again from the current text when saving.
                sta.Name = txbName.Text;
                this._entries.Add(sta);
            }

            //异步更新UI
            if (this.InvokeRequired)
                this.Invoke(new MethodInvoker(this.LoadTenantUi));
            else
                this.LoadTenantUi();

            this.Enable();
        }

        //恢复界面
        private void Enable()
        {
            // Called from the worker thread, so it uses Invoke when the form's thread is
            // different.
            if (this.InvokeRequired)
                this.Invoke(new MethodInvoker(this.LoadLanguageMenu));
            else
                this.LoadLanguageMenu();
        }

        //更新下拉列表
        private void LoadTenantUi()
        {
            cboAccount.Items.Clear();
            // With no entries only the button state is refreshed; the account controls keep their
            // previous state.
            if (this._entries == null || this._entries.Count == 0)
            {
                Logger.ShowError(LazyStringTable.GetNoEntriesMessage());
                this.NextButton();
            }
            else
            {
                foreach (ConnectionEntry crm in this._entries)
                    cboAccount.Items.Add(crm.Account);

                this.EnableAccountControls();
                // The first loaded account is selected by default; OK is not rechecked here but on
                // the next text change or key press.
                cboAccount.SelectedIndex = 0;
            }
        }

        //启用控件
        private void EnableAccountControls()
        {
            cboAccount.Enabled = true;
            txbPassword.Enabled = true;
            labelPassword.Enabled = true;
            labelAccount.Enabled = true;
        }

        //设置文本
        private void resetDescription()
        {
            // Runs from the Enter events, so the help text follows the field being entered, with a
            // default when none of the four has focus.
            if (txbName.Focused)
                this.lblDescription.Text = LazyStringTable.GetNameDescription();
            else if (this.txbFile.Focused)
                this.lblDescription.Text = LazyStringTable.GetFileDescription();
            else if (this.txbPassword.Focused)
                this.lblDescription.Text = LazyStringTable.GetPasswordDescription();
            else if (this.cboAccount.Focused)
                this.lblDescription.Text = LazyStringTable.GetAccountDescription();
            else
                this.lblDescription.Text = LazyStringTable.GetDefaultDescription();
        }        

        private void btnNext_KeyPress(object sender, KeyPressEventArgs e)
        {
           // KeyPress fires before the typed character reaches the text, so this sees the old
           // text; TextChanged on the password box catches the new value.
           this.NextButton();
        }

        //打开帮助
        private void btnHelp_Click(object sender, EventArgs e)
        {
           FileHelper.OpenDocument(LazyStringTable.GetHelpDocument());
        }

        /// <summary>
        /// 将指定名称的条目设置到文本框
        /// </summary>
        /// <param name="sTenantName"></param>
        public bool TryLoadEntry(string sTenantName)
        {
            // The saved list is loaded fresh; if no entry has this name, false is returned and the
            // form is left untouched.
            DriverList cStaMgr = DriverList.Load();
            ConnectionEntry cSta = cStaMgr.FindByName(sTenantName);
            if (cSta == null)
            {
                return false;
            }

            this._editingEntry = cSta;

            this.txbName.Text = cSta.Name;
            this.txbFile.Text = cSta.FilePath;
            this.txbPassword.Text = cSta.Password;
            this.ckbTransaction.Checked = cSta.UseTransaction;
            this.cboAccount.Items.Clear();
            // Only the stored account is offered in edit mode, so the account cannot be switched.
            this.cboAccount.Items.Add(cSta.Account);
            this.EnableAccountControls();
            this.cboAccount.SelectedIndex = 0;

            //重置按钮
            this.NextButton();

            return true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The saved list is reloaded here, so changes made elsewhere since TryLoadEntry are
            // kept when saving.
            DriverList cSet = DriverList.Load();

            if (this._editingEntry != null)
            {
                // Looks up the name captured when editing began, so a rename typed into txbName
                // still finds the original entry.
                ConnectionEntry cSta = cSet.FindByName(this._editingEntry.Name);
                if (cSta == null)
                {
                    Logger.ShowError(LazyStringTable.GetEntryNotFoundMessage());
                    return;
                }

                //更新条目信息
                cSta.Name = txbName.Text;
                cSta.Password = txbPassword.Text;
                cSta.Account = cboAccount.SelectedItem.ToString();
                cSta.FilePath = txbFile.Text;
                cSta.UseTransaction = ckbTransaction.Checked;

                //保存
                cSet.Save();
                this.Hide();
            }
            else
            {
                foreach (ConnectionEntry sta in _entries)
                {
                    // The first entry whose Account equals the selection wins; with the same
                    // account in several loaded files, the earliest loaded one is saved.
                    if (sta.Account.Equals(cboAccount.SelectedItem))
                    {
                        sta.Name = txbName.Text;
                        sta.Password = txbPassword.Text;
                        sta.UseTransaction = ckbTransaction.Checked;
                        cSet.Add(sta);
                        cSet.Save();
                        this.Hide();
                        return;
                    }
                }

                //未找到所选条目
                Logger.ShowError(LazyStringTable.GetAccountNotFoundMessage());
            }
        }

        private void btnUtility_TextChanged(object sender, EventArgs e)
        {
            this.NextButton();
        }

        /// <summary>
        /// Disposes the designer container along with the form's own resources.
        /// </summary>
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txbPassword = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.labelAccount = new System.Windows.Forms.Label();
            this.cboAccount = new System.Windows.Forms.ComboBox();
            this.btnBrowse = new TransparentImageButton();
            this.txbFile = new System.Windows.Forms.TextBox();
            this.labelFile = new System.Windows.Forms.Label();
            this.txbName = new System.Windows.Forms.TextBox();
            this.labelName = new System.Windows.Forms.Label();
            this.btnCancel = new TransparentImageButton();
            this.btnOk = new TransparentImageButton();
            this.btnHelp = new TransparentImageButton();
            this.ckbTransaction = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ckbTransaction);
            this.panel1.Controls.Add(this.lblDescription);
            this.panel1.Controls.Add(this.txbPassword);
            this.panel1.Controls.Add(this.labelPassword);
            this.panel1.Controls.Add(this.labelAccount);
            this.panel1.Controls.Add(this.cboAccount);
            this.panel1.Controls.Add(this.btnBrowse);
            this.panel1.Controls.Add(this.txbFile);
            this.panel1.Controls.Add(this.labelFile);
            this.panel1.Controls.Add(this.txbName);
            this.panel1.Controls.Add(this.labelName);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = LazyStringTable.GetPanelName();
            this.panel1.Size = new System.Drawing.Size(551, 206);
            this.panel1.TabIndex = 0;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(13, 178);
            this.lblDescription.MaximumSize = new System.Drawing.Size(400, 0);
            this.lblDescription.Name = LazyStringTable.GetDescriptionLabelName();
            this.lblDescription.Size = new System.Drawing.Size(35, 13);
            this.lblDescription.TabIndex = 9;
            this.lblDescription.Text = LazyStringTable.GetDescriptionLabelText();
            // 
            // txbPassword
            // 
            this.txbPassword.Enabled = false;
            this.txbPassword.Location = new System.Drawing.Point(128, 121);
            this.txbPassword.Name = LazyStringTable.GetPasswordBoxName();
            this.txbPassword.Size = new System.Drawing.Size(280, 20);
            this.txbPassword.TabIndex = 8;
            this.txbPassword.TextChanged += new System.EventHandler(this.btnUtility_TextChanged);
            this.txbPassword.Enter += new System.EventHandler(this.fc_Context_Enter);
            this.txbPassword.KeyPress += new KeyPressEventHandler(this.btnNext_KeyPress);
            // 
            // labelPassword
            // 
            this.labelPassword.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelPassword.AutoSize = true;
            this.labelPassword.Enabled = false;
            this.labelPassword.Location = new System.Drawing.Point(56, 124);
            this.labelPassword.Name = LazyStringTable.GetPasswordLabelName();
            this.labelPassword.Size = new System.Drawing.Size(67, 13);
            this.labelPassword.TabIndex = 7;
            this.labelPassword.Text = LazyStringTable.GetPasswordLabelText();
            // 
            // labelAccount
            // 
            this.labelAccount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelAccount.AutoSize = true;
            this.labelAccount.Enabled = false;
            this.labelAccount.Location = new System.Drawing.Point(22, 97);
            this.labelAccount.Name = LazyStringTable.GetAccountLabelName();
            this.labelAccount.Size = new System.Drawing.Size(100, 13);
            this.labelAccount.TabIndex = 6;
            this.labelAccount.Text = LazyStringTable.GetAccountLabelText();
            // 
            // cboAccount
            // 
            this.cboAccount.Enabled = false;
            this.cboAccount.FormattingEnabled = true;
            this.cboAccount.Location = new System.Drawing.Point(128, 94);
            this.cboAccount.Name = LazyStringTable.GetAccountComboName();
            this.cboAccount.Size = new System.Drawing.Size(280, 21);
            this.cboAccount.TabIndex = 5;
            this.cboAccount.Enter += new System.EventHandler(this.fc_Context_Enter);
            // 
            // btnBrowse
            //
            this.btnBrowse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBrowse.Location = new System.Drawing.Point(427, 46);
            this.btnBrowse.Name = LazyStringTable.GetBrowseButtonName();
            this.btnBrowse.Size = new System.Drawing.Size(100, 28);
            this.btnBrowse.TabIndex = 4;
            this.btnBrowse.Text = LazyStringTable.GetBrowseButtonText();
            this.btnBrowse.TransparentColor = Color.White;
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txbFile
            // 
            this.txbFile.Location = new System.Drawing.Point(128, 48);
            this.txbFile.Name = LazyStringTable.GetFileBoxName();
            this.txbFile.Size = new System.Drawing.Size(280, 20);
            this.txbFile.TabIndex = 3;
            this.txbFile.Enter += new System.EventHandler(this.fc_Context_Enter);
            // 
            // labelFile
            // 
            this.labelFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelFile.AutoSize = true;
            this.labelFile.Location = new System.Drawing.Point(53, 51);
            this.labelFile.Name = LazyStringTable.GetFileLabelName();
            this.labelFile.Size = new System.Drawing.Size(70, 13);
            this.labelFile.TabIndex = 2;
            this.labelFile.Text = LazyStringTable.GetFileLabelText();
            // 
            // txbName
            // 
            this.txbName.Location = new System.Drawing.Point(128, 18);
            this.txbName.Name = LazyStringTable.GetNameBoxName();
            this.txbName.Size = new System.Drawing.Size(280, 20);
            this.txbName.TabIndex = 1;
            this.txbName.Enter += new System.EventHandler(this.fc_Context_Enter);
            this.txbName.KeyPress += new KeyPressEventHandler(this.btnNext_KeyPress);
            // 
            // labelName
            //
            this.labelName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(53, 21);
            this.labelName.Name = LazyStringTable.GetNameLabelName();
            this.labelName.Size = new System.Drawing.Size(69, 13);
            this.labelName.TabIndex = 0;
            this.labelName.Text = LazyStringTable.GetNameLabelText();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(345, 224);
            this.btnCancel.Name = LazyStringTable.GetCancelButtonName();
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = LazyStringTable.GetCancelButtonText();
            this.btnCancel.TransparentColor = Color.White;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(463, 224);
            this.btnOk.Name = LazyStringTable.GetOkButtonName();
            this.btnOk.Size = new System.Drawing.Size(100, 28);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = LazyStringTable.GetOkButtonText();
            this.btnOk.TransparentColor = Color.White;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHelp.Location = new System.Drawing.Point(12, 227);
            this.btnHelp.Name = LazyStringTable.GetHelpButtonName();
            this.btnHelp.Size = new System.Drawing.Size(100, 28);
            this.btnHelp.TabIndex = 2;
            this.btnHelp.Text = LazyStringTable.GetHelpButtonText();
            this.btnHelp.TransparentColor = System.Drawing.Color.White;
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // ckbTransaction
            // 
            this.ckbTransaction.AutoSize = true;
            this.ckbTransaction.Location = new System.Drawing.Point(128, 156);
            this.ckbTransaction.Name = LazyStringTable.GetTransactionCheckName();
            this.ckbTransaction.Size = new System.Drawing.Size(130, 17);
            this.ckbTransaction.TabIndex = 10;
            this.ckbTransaction.Text = LazyStringTable.GetTransactionCheckText();
            this.ckbTransaction.UseVisualStyleBackColor = true;
            // 
            // ConnectionDialog3
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(575, 260);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panel1);
            this.Name = LazyStringTable.GetFormName();
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = LazyStringTable.GetFormTitle();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }        
    }
}
