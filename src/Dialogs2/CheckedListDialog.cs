/*
 * Shows a modal list of check boxes for items the caller supplies and returns the checked ones. OK
 * stays disabled until at least one item is checked, and OnItemCheck updates this as boxes change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Controls;
using Resources2;
using WinSQL.Properties;
using C = System.ComponentModel;

namespace Dialogs2
{
  public class CheckedListDialog : BaseForm
  {
    private C.IContainer components = null;

    private Panel bottomPanel;

    private TransparentImageButton okButton;

    private Panel topPanel;

    private TransparentImageButton cancelButton;

    private Label messageLabel;

    private CheckedListBox checkedListBox;
    public CheckedListDialog()
    {
      this.InitializeComponent();
      this.ApplyLocalizedText();
      StartPosition = FormStartPosition.CenterParent;
      this.okButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.OkIcon);
      this.cancelButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CancelIcon);
      CancelButton = this.cancelButton;
      this.okButton.Enabled = false;
      this.checkedListBox.CheckOnClick = true;
      this.checkedListBox.ItemCheck += this.OnItemCheck;
    }

    private void OnItemCheck(object sender, ItemCheckEventArgs e)
    {
      if (e.NewValue == CheckState.Checked)
      {
        this.okButton.Enabled = true;
        return;
      }

      // ItemCheck fires before CheckedItems is updated, so the box being unchecked is still
      // counted, and subtracting 1 gives the count after the change. Example: with 2 checked,
      // unchecking one gives 2 - 1 = 1, so OK stays enabled; with 1 checked, it gives 0, so OK is
      // disabled.
      this.okButton.Enabled = this.checkedListBox.CheckedItems.Count - 1 > 0;
    }

    public List<object> ShowItemPicker(IWin32Window owner, List<object> items, string message, string title)
    {
      this.messageLabel.Text = message;
      Text = title;
      foreach (var item in items)
      {
        this.checkedListBox.Items.Add(item);
      }

      // Any result other than OK, such as Cancel or closing the window, returns null rather than
      // an empty list.
      if (ShowDialog(owner) != DialogResult.OK)
      {
        return null;
      }

      var checkedIndices = this.checkedListBox.CheckedIndices;
      var list = new List<object>();
      // Index i in the list box matches items[i] because the items were added in this order above.
      // The result keeps the caller's order and object references.
      for (var i = 0; i < items.Count; i++)
      {
        if (checkedIndices.Contains(i))
        {
          list.Add(items[i]);
        }
      }

      return list;
    }

    private void ApplyLocalizedText()
    {
      this.okButton.Text = Strings.Ok;
      this.cancelButton.Text = Strings.Cancel;
      this.messageLabel.Text = Strings.Label;
      Text = Strings.Checkedlistform;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.bottomPanel = new Panel();
      this.topPanel = new Panel();
      this.okButton = new TransparentImageButton();
      this.cancelButton = new TransparentImageButton();
      this.checkedListBox = new CheckedListBox();
      this.messageLabel = new Label();
      this.bottomPanel.SuspendLayout();
      this.topPanel.SuspendLayout();
      SuspendLayout();
      this.bottomPanel.Controls.Add(this.cancelButton);
      this.bottomPanel.Controls.Add(this.okButton);
      this.bottomPanel.Dock = DockStyle.Bottom;
      this.bottomPanel.Location = new System.Drawing.Point(0, 230);
      this.bottomPanel.Name = LazyStringTable.LowerPanelName();
      this.bottomPanel.Size = new System.Drawing.Size(325, 53);
      this.bottomPanel.TabIndex = 0;
      this.topPanel.Controls.Add(this.messageLabel);
      this.topPanel.Dock = DockStyle.Top;
      this.topPanel.Location = new System.Drawing.Point(0, 0);
      this.topPanel.Name = LazyStringTable.UpperPanelName();
      this.topPanel.Size = new System.Drawing.Size(325, 60);
      this.topPanel.TabIndex = 1;
      this.okButton.DialogResult = DialogResult.OK;
      this.okButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.okButton.Location = new System.Drawing.Point(38, 13);
      this.okButton.Name = LazyStringTable.CheckedListOkButtonName();
      this.okButton.Size = new System.Drawing.Size(95, 28);
      this.okButton.TabIndex = 0;
      this.okButton.Text = LazyStringTable.OkButtonText();
      this.okButton.TransparentColor = System.Drawing.Color.White;
      this.okButton.UseVisualStyleBackColor = true;
      this.cancelButton.DialogResult = DialogResult.Cancel;
      this.cancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.cancelButton.Location = new System.Drawing.Point(193, 13);
      this.cancelButton.Name = LazyStringTable.CheckedListCancelButtonName();
      this.cancelButton.Size = new System.Drawing.Size(95, 28);
      this.cancelButton.TabIndex = 1;
      this.cancelButton.Text = LazyStringTable.CancelButtonText();
      this.cancelButton.TransparentColor = System.Drawing.Color.White;
      this.cancelButton.UseVisualStyleBackColor = true;
      this.checkedListBox.Dock = DockStyle.Fill;
      this.checkedListBox.FormattingEnabled = true;
      this.checkedListBox.Location = new System.Drawing.Point(0, 60);
      this.checkedListBox.Name = LazyStringTable.CheckedListBoxName();
      this.checkedListBox.Size = new System.Drawing.Size(325, 170);
      this.checkedListBox.TabIndex = 2;
      this.messageLabel.Location = new System.Drawing.Point(13, 4);
      this.messageLabel.Name = LazyStringTable.CheckedListLabelName();
      this.messageLabel.Size = new System.Drawing.Size(300, 53);
      this.messageLabel.TabIndex = 0;
      this.messageLabel.Text = LazyStringTable.LabelText();
      AcceptButton = this.okButton;
      AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
      AutoScaleMode = AutoScaleMode.Font;
      CancelButton = this.cancelButton;
      ClientSize = new System.Drawing.Size(325, 283);
      Controls.Add(this.checkedListBox);
      Controls.Add(this.topPanel);
      Controls.Add(this.bottomPanel);
      Name = LazyStringTable.CheckedListFormName();
      Text = LazyStringTable.CheckedListFormName();
      this.bottomPanel.ResumeLayout(false);
      this.topPanel.ResumeLayout(false);
      ResumeLayout(false);
    }
  }
}
