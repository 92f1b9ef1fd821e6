/*
 * Shows a modal prompt with a label, a text box and OK/Cancel buttons, and returns the entered
 * text. ShowPrompt fills in the label and titles, optionally hooks a key filter that drops a fixed
 * set of characters, and then blocks in ShowDialog. OK accepts only non-empty text: it stores the
 * text in result and hides the form, which ends the modal loop. Cancel closes the dialog through
 * its DialogResult without touching result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WinSQL.Properties;
using App.Core;
using Controls;
using Resources2;

namespace App.DataBagWizard {

  /// 入力ダイアログ
  public class InputDialog : System.Windows.Forms.Form {
    /// <summary>
    /// 設定された値
    /// </summary>
    private string result;

    /// <summary>
    /// 対象のグループボックス
    /// </summary>
    private GroupBox groupBox;

    /// <summary>
    /// 入力項目のテキストボックス
    /// </summary>
    private TextBox inputTextBox;

    /// <summary>
    /// 入力項目指示ラベル
    /// </summary>
    private Label promptLabel;

    /// <summary>
    /// キャンセルボタン
    /// </summary>
    private TransparentImageButton cancelButton;
    /// <summary>
    /// Ok ボタン
    /// </summary>
    private TransparentImageButton okButton;

    /// <summary>
    /// 入力制限を行うか 
    /// </summary>
    public bool FilterInput = true;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// InitializeComponent must run first because ApplyTexts and the lines below use the controls
    /// it creates.
    /// </summary>
    public InputDialog() {

      // コントロールのインスタンス化
      this.InitializeComponent();

      // コントロールへの任意の文字列、数値の仕込み
      this.ApplyTexts();

      // イベントハンドラの設定
      cancelButton.DialogResult = DialogResult.Cancel;
      // Esc triggers cancelButton, whose DialogResult closes the dialog. Enter triggers okButton,
      // which has no DialogResult, so the dialog stays open until OnOkClick accepts the value.
      this.CancelButton = this.cancelButton;
      this.AcceptButton = this.okButton;
      this.okButton.Click += new System.EventHandler(this.OnOkClick);
      this.StartPosition = FormStartPosition.CenterParent;
      this.cancelButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.CancelIcon);
      this.okButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.awU);

      // サイズ変更不可
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
    }

    /// <summary>
    /// 値が入力されているかチェックする 
    /// </summary>
    /// <remarks>
    /// </remarks>
    private void OnOkClick(object sender, System.EventArgs e) {

      // Only null or empty text is refused; whitespace-only text is accepted as a value.
      if (string.IsNullOrEmpty(this.inputTextBox.Text)) {
        // 値が入っていないブランクを表示
        Logger.A(this, WinSQL.Properties.Strings.PleaseSpecifyAValueOrClickCancel);
        return;
      }
      // 結果の設定
      result = inputTextBox.Text;
      // ハイドする
      this.Hide();
    }

    /// <summary>
    /// ダイアログの表示
    /// </summary>
    public string ShowPrompt(System.Windows.Forms.IWin32Window owner, string title, string prompt) {

      // フレームタイトルの設定
      this.promptLabel.Text = prompt;
      // グループタイトルの設定
      this.groupBox.Text = title;
      // ダイアログのタイトルを設定
      this.Text = title;

      // FilterInput is read only here, so it must be set before ShowPrompt is called.
      if (FilterInput) {
        inputTextBox.KeyPress += OnInputKeyPress;
      }

      // Returns after OK hides the form or Cancel closes it. result is not reset, so a first-time
      // Cancel returns null.
      this.ShowDialog(owner);
      return result;
    }

    /// <summary>
    /// 禁止されている文字の入力をさせない
    /// </summary>
    private void OnInputKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
      // 入力チェック
      switch (e.KeyChar) {
        // Setting Handled keeps these typed characters out of the text box; every other key,
        // including Backspace, passes through.
        case '<':
        case '>':
        case '?':
        case '"':
        case '|':
        case '*':
        case '\\':
        case '/':
          e.Handled = true;
          return;
      }
      return;
    }

    /// <summary>
    /// 任意の文字列仕込み
    /// </summary>
    private void ApplyTexts() {
      // ShowPrompt later replaces the group, label and form texts, so only the button texts set
      // here are kept.
      this.groupBox.Text = WinSQL.Properties.Strings.Groupbox;
      this.cancelButton.Text = WinSQL.Properties.Strings.Cancel;
      this.okButton.Text = WinSQL.Properties.Strings.Ok;
      this.promptLabel.Text = WinSQL.Properties.Strings.Label;
      this.Text = WinSQL.Properties.Strings.Inputdialog;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {

      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.groupBox = new System.Windows.Forms.GroupBox();
      this.cancelButton = new TransparentImageButton();
      this.okButton = new TransparentImageButton();
      this.promptLabel = new System.Windows.Forms.Label();
      this.inputTextBox = new System.Windows.Forms.TextBox();
      this.groupBox.SuspendLayout();
      this.SuspendLayout();
      this.groupBox.Controls.Add(this.inputTextBox);
      this.groupBox.Controls.Add(this.promptLabel);
      this.groupBox.Location = new System.Drawing.Point(12, 12);
      this.groupBox.Name = LazyStringTable.aAV();
      this.groupBox.Size = new System.Drawing.Size(379, 121);
      this.groupBox.TabIndex = 0;
      this.groupBox.TabStop = false;
      this.groupBox.Text = LazyStringTable.aAV();

      this.cancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.cancelButton.Location = new System.Drawing.Point(54, 149);
      this.cancelButton.Name = LazyStringTable.aGv();
      this.cancelButton.Size = new System.Drawing.Size(95, 28);
      this.cancelButton.TabIndex = 1;
      this.cancelButton.Text = LazyStringTable.aGW();
      this.cancelButton.TransparentColor = System.Drawing.Color.White;
      this.cancelButton.UseVisualStyleBackColor = true;

      this.okButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.okButton.Location = new System.Drawing.Point(265, 149);
      this.okButton.Name = LazyStringTable.Zf();
      this.okButton.Size = new System.Drawing.Size(95, 28);
      this.okButton.TabIndex = 2;
      this.okButton.Text = LazyStringTable.aGV();
      this.okButton.TransparentColor = System.Drawing.Color.White;
      this.okButton.UseVisualStyleBackColor = true;

      this.promptLabel.Location = new System.Drawing.Point(17, 32);
      this.promptLabel.Name = LazyStringTable.aGQ();
      this.promptLabel.Size = new System.Drawing.Size(346, 40);
      this.promptLabel.TabIndex = 0;
      this.promptLabel.Text = LazyStringTable.zA();

      this.inputTextBox.Location = new System.Drawing.Point(20, 75);
      this.inputTextBox.Name = LazyStringTable.aHP();
      this.inputTextBox.Size = new System.Drawing.Size(343, 20);
      this.inputTextBox.TabIndex = 1;

      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(410, 189);
      this.Controls.Add(this.okButton);
      this.Controls.Add(this.cancelButton);
      this.Controls.Add(this.groupBox);
      this.Name = LazyStringTable.aHp();
      this.Text = LazyStringTable.aHp();
      this.groupBox.ResumeLayout(false);
      this.groupBox.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
