/*
 * Shows a modal dialog that reports whether a newer version exists and lets the user switch
 * automatic checks on or off. Shown starts a 500 ms timer, and its first tick runs the check
 * through MainForm, so the "checking" message is already on screen when the check runs. If an
 * update exists, the close button's caption switches to the download text. Clicking the button
 * then opens the support URL before the auto-check preference is saved.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WinSQL.Config;
using Controls;
using Dialogs;
using WinSQL.Properties;
using C = System.ComponentModel;

namespace App.Core
{
  public class UpdateCheckDialog : Form
  {
    private C.IContainer components = null;
    /// <summary>
    /// OnCloseClick compares the close button's caption with this text; the caption is the only
    /// record of whether an update was found.
    /// </summary>
    private string downloadText = Strings.Download;

    private string closeText = Strings.Close;

    private Panel lowerPanel;

    private CheckBox autoCheckBox;

    private TransparentImageButton closeButton;

    private Panel upperPanel;

    private Label statusLabel;

    private Timer checkTimer;

    public UpdateCheckDialog()
    {
      this.InitializeComponent();
      this.ApplyLocalizedText();
      this.closeButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.OkIcon);
      this.closeButton.Click += OnCloseClick;
      this.closeButton.Text = this.closeText;
      // The checkbox shows the inverse of the stored DisableAutoUpdate flag, and OnCloseClick
      // inverts it back when saving.
      this.autoCheckBox.Checked = !WinSqlPref.GetInstance().DisableAutoUpdate;
      CancelButton = this.closeButton;
    }

    private void OnCloseClick(object sender, EventArgs e)
    {
      if (this.closeButton.Text.Equals(this.downloadText))
      {
        MainForm.GetInstance().OpenSupportUrl(null, null);
      }

      WinSqlPref.GetInstance().DisableAutoUpdate = !this.autoCheckBox.Checked;
      WinSqlPref.GetInstance().Save();
    }

    private void OnShown(object sender, EventArgs e)
    {
      this.checkTimer.Enabled = true;
    }

    private void OnTimerTick(object sender, EventArgs e)
    {
      // The timer is disabled first so the check runs only once per showing.
      this.checkTimer.Enabled = false;
      if (MainForm.GetInstance().IsUpdateAvailable())
      {
        this.statusLabel.Text = Strings.ANewerVersionIsAvailable;
        this.closeButton.Text = this.downloadText;
        return;
      }

      this.statusLabel.Text = Strings.YouAreUsingTheLatestVersion;
    }

    private void ApplyLocalizedText()
    {
      this.autoCheckBox.Text = Strings.AutoCheckForNewVersion;
      this.closeButton.Text = Strings.Close;
      this.statusLabel.Text = Strings.CheckingForUpdatePleaseWait;
      Text = Strings.CheckForNewVersion;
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
      this.components = new System.ComponentModel.Container();
      this.lowerPanel = new System.Windows.Forms.Panel();
      this.autoCheckBox = new System.Windows.Forms.CheckBox();
      this.closeButton = new TransparentImageButton();
      this.upperPanel = new System.Windows.Forms.Panel();
      this.statusLabel = new System.Windows.Forms.Label();
      this.checkTimer = new System.Windows.Forms.Timer(this.components);
      this.lowerPanel.SuspendLayout();
      this.upperPanel.SuspendLayout();
      SuspendLayout();
      this.lowerPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lowerPanel.Controls.Add(this.autoCheckBox);
      this.lowerPanel.Controls.Add(this.closeButton);
      this.lowerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.lowerPanel.Location = new System.Drawing.Point(0, 59);
      this.lowerPanel.Name = "lowerPanel";
      this.lowerPanel.Size = new System.Drawing.Size(286, 45);
      this.lowerPanel.TabIndex = 0;
      this.autoCheckBox.AutoSize = true;
      this.autoCheckBox.Location = new System.Drawing.Point(11, 15);
      this.autoCheckBox.Name = "chkbxAutoCheckForNewVersion";
      this.autoCheckBox.Size = new System.Drawing.Size(156, 17);
      this.autoCheckBox.TabIndex = 1;
      this.autoCheckBox.Text = "Automatically check for update";
      this.autoCheckBox.UseVisualStyleBackColor = true;
      this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.closeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.closeButton.Location = new System.Drawing.Point(181, 9);
      this.closeButton.Name = "buttonClose";
      this.closeButton.Size = new System.Drawing.Size(95, 28);
      this.closeButton.TabIndex = 0;
      this.closeButton.Text = "Close";
      this.closeButton.TransparentColor = System.Drawing.Color.White;
      this.closeButton.UseVisualStyleBackColor = true;
      this.upperPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.upperPanel.Controls.Add(this.statusLabel);
      this.upperPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.upperPanel.Location = new System.Drawing.Point(0, 0);
      this.upperPanel.Name = "upperPanel";
      this.upperPanel.Size = new System.Drawing.Size(286, 59);
      this.upperPanel.TabIndex = 1;
      this.statusLabel.AutoSize = true;
      this.statusLabel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
      this.statusLabel.Location = new System.Drawing.Point(11, 21);
      this.statusLabel.Name = "txtblkCheckingForUpdatePleaseWait";
      this.statusLabel.Size = new System.Drawing.Size(197, 14);
      this.statusLabel.TabIndex = 0;
      this.statusLabel.Text = "Checking for update, please wait ...";
      this.checkTimer.Interval = 500;
      this.checkTimer.Tick += this.OnTimerTick;
      AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(286, 104);
      Controls.Add(this.upperPanel);
      Controls.Add(this.lowerPanel);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      Name = "checkForNewUpdateForm";
      StartPosition = FormStartPosition.CenterParent;
      Text = "Check for new update";
      Shown += this.OnShown;
      this.lowerPanel.ResumeLayout(false);
      this.lowerPanel.PerformLayout();
      this.upperPanel.ResumeLayout(false);
      this.upperPanel.PerformLayout();
      ResumeLayout(false);
    }
  }
}
