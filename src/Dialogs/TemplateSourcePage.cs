/*
 * Wizard page that chooses between building a new template from a text file to import and opening
 * an existing template file. Two toggle buttons pick the mode. SetNewTemplateMode enables the
 * matching label, path box and browse button and disables the other set. Callers read the chosen
 * path through GetImportPath or GetTemplatePath, only one of which returns non-null, and call
 * Validate to check that the active path names an existing file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Core;
using Controls;
using WinSQL.Properties;
using Resources2;

namespace Dialogs
{
	public class TemplateSourcePage : BorderedPanel
	{
		private IContainer components = null;

		private ToggleButton newButton;

		private ToggleButton existingButton;

		private Label newTemplateLabel;

		private TextBox importPathBox;

		private TransparentImageButton importBrowseButton;

		private TransparentImageButton templateBrowseButton;

		private TextBox templatePathBox;

		private Label existingTemplateLabel;

		public TemplateSourcePage()
		{
			InitializeComponent();
			LoadStrings();
			newButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.NewItemIcon);
			existingButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.FolderIcon);
			importBrowseButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.FolderIcon);
			templateBrowseButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.FolderIcon);
			newButton.TextAlign = ContentAlignment.BottomCenter;
			existingButton.TextAlign = ContentAlignment.BottomCenter;
			// The designer leaves both toggles unchecked; here the page starts in new-template
			// mode, with the toggles and the enabled controls in agreement.
			newButton.Checked = true;
			existingButton.Checked = false;
			SetNewTemplateMode(true);
		}

		public string GetImportPath()
		{
			if (!existingButton.Checked)
			{
				return importPathBox.Text;
			}
			return null;
		}

		public string GetTemplatePath()
		{
			if (existingButton.Checked)
			{
				return templatePathBox.Text;
			}
			return null;
		}

		private void OnBrowseClick(object sender, EventArgs e)
		{
			// Both browse buttons share this handler. The sender picks the dialog title and which
			// box receives the chosen file, and a null result leaves both boxes as they were.
			string title = ((sender == importBrowseButton) ? LazyStringTable.ImportFileDialogTitle() : LazyStringTable.TemplateFileDialogTitle());
			string text = FileHelper.BrowseForFile(title, null, true, null, null);
			if (text != null && sender == importBrowseButton)
			{
				importPathBox.Text = text;
			}
			else if (text != null)
			{
				templatePathBox.Text = text;
			}
		}

		private void OnExistingClick(object sender, EventArgs e)
		{
			SetNewTemplateMode(false);
			// The handler sets only the other toggle so that just one of the pair stays checked;
			// OnNewClick does the same.
			newButton.Checked = false;
		}

		private void OnNewClick(object sender, EventArgs e)
		{
			SetNewTemplateMode(true);
			existingButton.Checked = false;
		}

		private void SetNewTemplateMode(bool enabled)
		{
			newTemplateLabel.Enabled = enabled;
			importPathBox.Enabled = enabled;
			importBrowseButton.Enabled = enabled;
			existingTemplateLabel.Enabled = !enabled;
			templatePathBox.Enabled = !enabled;
			templateBrowseButton.Enabled = !enabled;
		}

		public bool IsExistingTemplate()
		{
			return existingButton.Checked;
		}

		public void SetPath(string path, bool existing)
		{
			// Only the box for the given mode is written; the other keeps its earlier text but is
			// disabled by the call below.
			if (existing)
			{
				templatePathBox.Text = path;
				existingButton.Checked = true;
				newButton.Checked = false;
			}
			else
			{
				importPathBox.Text = path;
				existingButton.Checked = false;
				newButton.Checked = true;
			}
			SetNewTemplateMode(!existing);
		}

		public bool Validate()
		{
			// Checks only the active box and stops at the first failure, showing its message. An
			// empty path is checked first, then a path that File.Exists rejects.
			if (existingButton.Checked)
			{
				if (templatePathBox.Text.Length == 0)
				{
					Logger.ShowMessage(this, Strings.PleaseSpecifyATemplateFile);
					return false;
				}
				if (!System.IO.File.Exists(templatePathBox.Text))
				{
					Logger.ShowMessage(this, Strings.TemplateFileNotFound);
					return false;
				}
			}
			else
			{
				if (importPathBox.Text.Length == 0)
				{
					Logger.ShowMessage(this, Strings.PleaseSpecifyATextFileToImport);
					return false;
				}
				if (!System.IO.File.Exists(importPathBox.Text))
				{
					Logger.ShowMessage(this, Strings.InputTextFileNotFound);
					return false;
				}
			}
			return true;
		}

		private void LoadStrings()
		{
			newButton.Text = Strings.ButtonNew;
			existingButton.Text = Strings.Existing;
			newTemplateLabel.Text = Strings.NewTemplateSelectATextFileThatYouNeedToImport;
			importBrowseButton.Text = Strings.Browse;
			templateBrowseButton.Text = Strings.Browse;
			existingTemplateLabel.Text = Strings.ExistingTemplateSelectAPreviouslyCreatedTemplateFi;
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
			newButton = new ToggleButton();
			existingButton = new ToggleButton();
			newTemplateLabel = new Label();
			importPathBox = new TextBox();
			importBrowseButton = new TransparentImageButton();
			templateBrowseButton = new TransparentImageButton();
			templatePathBox = new TextBox();
			existingTemplateLabel = new Label();
			SuspendLayout();
			newButton.Location = new Point(21, 18);
			newButton.Name = LazyStringTable.NewButtonName();
			newButton.Checked = false;
			newButton.Size = new Size(55, 55);
			newButton.TabIndex = 0;
			newButton.Text = LazyStringTable.GetString838();
			newButton.TextImageRelation = TextImageRelation.ImageAboveText;
			((TransparentImageButton)newButton).TransparentColor = Color.White;
			newButton.UseVisualStyleBackColor = true;
			newButton.Click += OnNewClick;
			existingButton.Location = new Point(21, 124);
			existingButton.Name = LazyStringTable.ExistingButtonName();
			existingButton.Checked = false;
			existingButton.Size = new Size(55, 55);
			existingButton.TabIndex = 1;
			existingButton.Text = LazyStringTable.GetString560();
			existingButton.TextImageRelation = TextImageRelation.ImageAboveText;
			((TransparentImageButton)existingButton).TransparentColor = Color.White;
			existingButton.UseVisualStyleBackColor = true;
			existingButton.Click += OnExistingClick;
			newTemplateLabel.AutoSize = true;
			newTemplateLabel.Location = new Point(96, 18);
			newTemplateLabel.Name = LazyStringTable.NewTemplateLabelName();
			newTemplateLabel.Size = new Size(274, 13);
			newTemplateLabel.TabIndex = 2;
			newTemplateLabel.Text = LazyStringTable.NewTemplateLabelText();
			importPathBox.Location = new Point(99, 52);
			importPathBox.Name = LazyStringTable.ImportPathBoxName();
			importPathBox.Size = new Size(271, 20);
			importPathBox.TabIndex = 3;
			importBrowseButton.ImageAlign = ContentAlignment.MiddleLeft;
			importBrowseButton.Location = new Point(407, 49);
			importBrowseButton.Name = LazyStringTable.BrowseButtonName();
			importBrowseButton.Size = new Size(95, 28);
			importBrowseButton.TabIndex = 4;
			importBrowseButton.Text = LazyStringTable.BrowseButtonText();
			importBrowseButton.TransparentColor = Color.White;
			importBrowseButton.UseVisualStyleBackColor = true;
			importBrowseButton.Click += OnBrowseClick;
			templateBrowseButton.ImageAlign = ContentAlignment.MiddleLeft;
			templateBrowseButton.Location = new Point(407, 156);
			templateBrowseButton.Name = LazyStringTable.TemplateBrowseButtonName();
			templateBrowseButton.Size = new Size(95, 28);
			templateBrowseButton.TabIndex = 7;
			templateBrowseButton.Text = LazyStringTable.BrowseButtonText();
			templateBrowseButton.TransparentColor = Color.White;
			templateBrowseButton.UseVisualStyleBackColor = true;
			templateBrowseButton.Click += OnBrowseClick;
			templatePathBox.Location = new Point(99, 159);
			templatePathBox.Name = LazyStringTable.TemplatePathBoxName();
			templatePathBox.Size = new Size(271, 20);
			templatePathBox.TabIndex = 6;
			existingTemplateLabel.AutoSize = true;
			existingTemplateLabel.Location = new Point(96, 125);
			existingTemplateLabel.Name = LazyStringTable.ExistingTemplateLabelName();
			existingTemplateLabel.Size = new Size(289, 13);
			existingTemplateLabel.TabIndex = 5;
			existingTemplateLabel.Text = LazyStringTable.ExistingTemplateLabelText();
			base.Controls.Add(templateBrowseButton);
			base.Controls.Add(templatePathBox);
			base.Controls.Add(existingTemplateLabel);
			base.Controls.Add(importBrowseButton);
			base.Controls.Add(importPathBox);
			base.Controls.Add(newTemplateLabel);
			base.Controls.Add(existingButton);
			base.Controls.Add(newButton);
			base.Name = LazyStringTable.TemplateSourcePageName();
			base.Size = new Size(582, 202);
			ResumeLayout(performLayout: false);
			PerformLayout();
		}
	}
}
