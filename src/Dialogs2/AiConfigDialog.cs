/*
 * Lets the user turn AI chat on or off, choose one AI provider and configure it, then saves the
 * choice to WinSqlPref. AiProviderFactory supplies provider names for the combo box. Each
 * selection builds a fresh provider and a ProviderOptionsPanel from its GUI labels. OK either
 * saves just the disabled flag, or builds another provider, lets it check the panel's values and
 * saves only if no message comes back. ShowConfiguration reports through the saved flag whether
 * anything was stored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using App.Core;
using Controls;
using Resources2;
using WinSQL.ai;
using WinSQL.Config;
using WinSQL.Properties;
using C = System.ComponentModel;

namespace Dialogs2
{
  public class AiConfigDialog : BaseForm
  {
    private C.IContainer components = null;

    private Panel bottomPanel;

    private TransparentImageButton cancelButton;

    private TransparentImageButton okButton;

    private Panel topPanel;

    private ComboBox providerComboBox;

    private CheckBox enableAiCheckBox;

    private TransparentImageButton helpButton;

    /// <summary>
    /// The provider behind the options panel now shown; it is replaced on each ShowProviderPanel
    /// call that gets a provider from the factory.
    /// </summary>
    private AiProvider currentProvider;

    private ProviderOptionsPanel providerPanel;

    private ToolTip toolTip;

    /// <summary>
    /// Set only on the OK paths that save. It stays false on cancel or failed validation, and
    /// ShowConfiguration returns it.
    /// </summary>
    private bool saved;
    public AiConfigDialog()
    {
      this.InitializeComponent();
      this.ApplyLocalizedText();
      this.LoadProviders();
      // LoadProviders must run first because it ensures an item is selected before ToString is
      // called. Its selection can already raise SelectedIndexChanged and build a panel; this call
      // builds it again, and ShowProviderPanel removes the earlier one.
      this.ShowProviderPanel(this.providerComboBox.SelectedItem.ToString());
      this.InitializeButtons();
    }

    private void InitializeButtons()
    {
      this.cancelButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CancelIcon);
      this.okButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.OkIcon);
      this.helpButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.HelpIcon);
      this.helpButton.Text = Strings.MenuHelp;
      this.toolTip = new ToolTip();
      this.toolTip.SetToolTip((Control)this.helpButton,
                              LazyStringTable.HelpToolTipText());
      this.helpButton.Click += this.OnHelpClick;
    }

    // Opens the API key help page for the selected provider
    private void OpenApiKeyHelp()
    {
      var provider = this.providerComboBox.SelectedItem.ToString();
      if (string.IsNullOrEmpty(provider))
      {
        return;
      }

      // Names are matched exactly; any other name opens the generic key help page.
      if (provider.Equals("OpenAI"))
      {
        FileHelper.OpenUrl(LazyStringTable.OpenAiKeyHelpUrl());
      }
      else if (provider.Equals("Google"))
      {
        FileHelper.OpenUrl(LazyStringTable.GoogleKeyHelpUrl());
      }
      else
      {
        FileHelper.OpenUrl(LazyStringTable.ApiKeyHelpUrl());
      }
    }

    private void LoadProviders()
    {
      var list = new AiProviderFactory().GetAvailableProviders();
      foreach (string s in list)
      {
        this.providerComboBox.Items.Add(s);
      }

      if (!string.IsNullOrEmpty(WinSqlPref.GetInstance().AiProviderName))
      {
        this.providerComboBox.SelectedItem = WinSqlPref.GetInstance().AiProviderName;
      }
      else
      {
        // Index 0 assumes the factory returned at least one provider.
        this.providerComboBox.SelectedIndex = 0;
      }

      // If the saved name matches none of the loaded items, the selection stays empty, so this
      // falls back to the first provider.
      if (this.providerComboBox.SelectedItem == null)
      {
        this.providerComboBox.SelectedIndex = 0;
      }

      this.enableAiCheckBox.Checked = WinSqlPref.GetInstance().AiChatEnabled;
    }

    private void ShowProviderPanel(string providerName)
    {
      if (this.providerPanel != null)
      {
        Controls.Remove(this.providerPanel);
      }

      if (string.IsNullOrEmpty(providerName))
      {
        providerName = "OpenAI";
      }

      AiProvider aiProvider = new AiProviderFactory().CreateProvider(providerName);
      // When the factory knows no such provider, the old panel is already removed and
      // currentProvider keeps its earlier value.
      if (aiProvider == null)
      {
        return;
      }

      this.providerPanel = new ProviderOptionsPanel(this, aiProvider.GetGuiLabels(), aiProvider) {
                                                                                    Dock = DockStyle.Fill
                                                                                };
      this.currentProvider = aiProvider;
      Controls.Add(this.providerPanel);
      // Bringing the Fill-docked panel to the front makes it dock last, so it takes only the area
      // the top and bottom panels leave.
      this.providerPanel.BringToFront();
    }

    private void OnOkClick(object sender, EventArgs e)
    {
      if (!this.enableAiCheckBox.Checked)
      {
        WinSqlPref.GetInstance().AiChatEnabled = this.enableAiCheckBox.Checked;
        WinSqlPref.GetInstance().Save();
        this.saved = true;
        DialogResult = DialogResult.OK;
        Close();
      }
      else
      {
        if (this.providerComboBox.SelectedIndex < 0)
        {
          Logger.ShowMessage(this, Strings.PleaseSelectTheDesiredAiEngine);
        }

        var selectedItem = this.providerComboBox.SelectedItem.ToString();
        var gui = this.providerPanel.GetLabels();
        AiProvider aiProvider = new AiProviderFactory().CreateProvider(selectedItem);
        // A null result means the values were accepted. Any other result is a message shown to the
        // user while the dialog stays open, because okButton sets no DialogResult of its own.
        var result = aiProvider.AssignValuesFromGui(gui);
        if (result == null)
        {
          WinSqlPref.GetInstance().AiChatEnabled = this.enableAiCheckBox.Checked;
          WinSqlPref.GetInstance().AiProviderName = selectedItem;
          aiProvider.SaveConfiguration();
          WinSqlPref.GetInstance().Save();
          this.saved = true;
          DialogResult = DialogResult.OK;
          Close();
        }
        else
        {
          Logger.ShowMessage(this, result);
        }
      }
    }

    private void OnProviderChanged(object sender, EventArgs e)
    {
      var selectedItem = this.providerComboBox.SelectedItem.ToString();
      this.ShowProviderPanel(selectedItem);
    }

    public bool ShowConfiguration(IWin32Window owner)
    {
      ShowDialog(owner);
      return this.saved;
    }

    private void ApplyLocalizedText()
    {
      this.helpButton.Text = Strings.Button;
      this.cancelButton.Text = Strings.Cancel;
      this.okButton.Text = Strings.Ok;
      this.enableAiCheckBox.Text = Strings.EnableAiIntegration;
      Text = Strings.AiConfiguration;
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
      this.helpButton = new TransparentImageButton();
      this.cancelButton = new TransparentImageButton();
      this.okButton = new TransparentImageButton();
      this.topPanel = new Panel();
      this.providerComboBox = new ComboBox();
      this.enableAiCheckBox = new CheckBox();
      this.bottomPanel.SuspendLayout();
      this.topPanel.SuspendLayout();
      SuspendLayout();
      this.bottomPanel.BorderStyle = BorderStyle.Fixed3D;
      this.bottomPanel.Controls.Add(this.helpButton);
      this.bottomPanel.Controls.Add(this.cancelButton);
      this.bottomPanel.Controls.Add(this.okButton);
      this.bottomPanel.Dock = DockStyle.Bottom;
      this.bottomPanel.Location = new Point(0, 328);
      this.bottomPanel.Name = LazyStringTable.AiLowerPanelName();
      this.bottomPanel.Size = new Size(586, 62);
      this.bottomPanel.TabIndex = 2;
      this.helpButton.ImageAlign = ContentAlignment.MiddleLeft;
      this.helpButton.Location = new Point(10, 18);
      this.helpButton.Name = LazyStringTable.HelpButtonName();
      this.helpButton.Size = new Size(95, 28);
      this.helpButton.TabIndex = 2;
      this.helpButton.Text = LazyStringTable.HelpButtonText();
      this.helpButton.TransparentColor = Color.White;
      this.helpButton.UseVisualStyleBackColor = true;
      this.cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.cancelButton.DialogResult = DialogResult.Cancel;
      this.cancelButton.ImageAlign = ContentAlignment.MiddleLeft;
      this.cancelButton.Location = new Point(367, 18);
      this.cancelButton.Name = LazyStringTable.CancelButtonName();
      this.cancelButton.Size = new Size(95, 28);
      this.cancelButton.TabIndex = 1;
      this.cancelButton.Text = LazyStringTable.CancelButtonText();
      this.cancelButton.TransparentColor = Color.White;
      this.cancelButton.UseVisualStyleBackColor = true;
      this.okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.okButton.ImageAlign = ContentAlignment.MiddleLeft;
      this.okButton.Location = new Point(477, 18);
      this.okButton.Name = LazyStringTable.OkButtonName();
      this.okButton.Size = new Size(95, 28);
      this.okButton.TabIndex = 0;
      this.okButton.Text = LazyStringTable.AiOkButtonText();
      this.okButton.TransparentColor = Color.White;
      this.okButton.UseVisualStyleBackColor = true;
      this.okButton.Click += this.OnOkClick;
      this.topPanel.BorderStyle = BorderStyle.Fixed3D;
      this.topPanel.Controls.Add(this.providerComboBox);
      this.topPanel.Controls.Add(this.enableAiCheckBox);
      this.topPanel.Dock = DockStyle.Top;
      this.topPanel.Location = new Point(0, 0);
      this.topPanel.Name = LazyStringTable.AiUpperPanelName();
      this.topPanel.Size = new Size(586, 69);
      this.topPanel.TabIndex = 3;
      this.providerComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      this.providerComboBox.FormattingEnabled = true;
      this.providerComboBox.Location = new Point(24, 35);
      this.providerComboBox.Name = LazyStringTable.AiProviderComboName();
      this.providerComboBox.Size = new Size(200, 21);
      this.providerComboBox.TabIndex = 3;
      this.providerComboBox.SelectedIndexChanged += this.OnProviderChanged;
      this.enableAiCheckBox.AutoSize = true;
      this.enableAiCheckBox.Location = new Point(24, 12);
      this.enableAiCheckBox.Name = LazyStringTable.AiEnableCheckBoxName();
      this.enableAiCheckBox.Size = new Size(124, 17);
      this.enableAiCheckBox.TabIndex = 2;
      this.enableAiCheckBox.Text = LazyStringTable.AiEnableCheckBoxText();
      this.enableAiCheckBox.UseVisualStyleBackColor = true;
      AutoScaleDimensions = new SizeF(6f, 13f);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(586, 390);
      Controls.Add(this.topPanel);
      Controls.Add(this.bottomPanel);
      Name = LazyStringTable.AiConfigFormName();
      StartPosition = FormStartPosition.CenterParent;
      Text = LazyStringTable.AiConfigFormText();
      this.bottomPanel.ResumeLayout(false);
      this.topPanel.ResumeLayout(false);
      this.topPanel.PerformLayout();
      ResumeLayout(false);
    }

    private void OnHelpClick(object sender, EventArgs e)
    {
      this.OpenApiKeyHelp();
    }
  }
}
