/*
 * Collects an optional template file path: a check box turns saving a template on, a text box
 * holds the path, and a browse button fills it from a file dialog. The template extension is added
 * to the path whenever the box loses focus. Callers read the result through GetFilePath,
 * IsTemplateEnabled and IsValid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Core;
using Controls;
using WinSQL.Properties;
using Resources2;

namespace App.Editing2
{
	public class TemplateFilePanel : UserControl
	{
		private IContainer components = null;

		private Label introLabel;

		private Label fileLabel;

		private TextBox filePathBox;

		private TransparentImageButton browseButton;
		private CheckBox saveTemplateCheck;

		public TemplateFilePanel()
		{
			InitializeComponent();
			// Runs after InitializeComponent so these resource strings replace the designer texts
			// of the file label and the browse button.
			LoadStrings();
			browseButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.FolderIcon);
			filePathBox.LostFocus += OnPathLostFocus;
		}

		private void OnPathLostFocus(object sender, EventArgs e)
		{
			string text = FileHelper.EnsureExtension(filePathBox.Text, LazyStringTable.TemplateFileExtension());
			filePathBox.Text = text;
		}

		public string GetFilePath()
		{
			// Returned as typed; the extension is only applied once the box has lost focus.
			return filePathBox.Text;
		}

		private void OnBrowseClick(object sender, EventArgs e)
		{
			string defaultExt = LazyStringTable.TemplateFileExtension();
			string text = FileHelper.BrowseForFile(LazyStringTable.TemplateFileDialogTitle(), null, false, defaultExt, null);
			if (text != null)
			{
				filePathBox.Text = text;
			}
		}

		public bool IsTemplateEnabled()
		{
			return saveTemplateCheck.Checked;
		}

		public bool IsValid()
		{
			// An unchecked box always passes; a checked box fails only on null or empty text.
			if (saveTemplateCheck.Checked && string.IsNullOrEmpty(filePathBox.Text))
			{
				return false;
			}
			return true;
		}

		private void LoadStrings()
		{
			fileLabel.Text = Strings.ImportTemplateFile;
			browseButton.Text = Strings.Browse;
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
			introLabel = new Label();
			fileLabel = new Label();
			filePathBox = new TextBox();
			browseButton = new TransparentImageButton();
			saveTemplateCheck = new CheckBox();
			SuspendLayout();
			introLabel.AutoSize = true;
			introLabel.Location = new Point(14, 15);
			introLabel.Name = LazyStringTable.PrimaryLabelName();
			introLabel.Size = new Size(446, 13);
			introLabel.TabIndex = 0;
			introLabel.Text = LazyStringTable.TemplatePanelIntroText();
			fileLabel.AutoSize = true;
			fileLabel.Location = new Point(17, 73);
			fileLabel.Name = LazyStringTable.SecondaryLabelName();
			fileLabel.Size = new Size(98, 13);
			fileLabel.TabIndex = 1;
			fileLabel.Text = LazyStringTable.TemplateFileLabelText();
			filePathBox.Location = new Point(20, 90);
			filePathBox.Name = LazyStringTable.TemplateFileBoxName();
			filePathBox.Size = new Size(435, 20);
			filePathBox.TabIndex = 2;
			browseButton.ImageAlign = ContentAlignment.MiddleLeft;
			browseButton.Location = new Point(472, 87);
			browseButton.Name = LazyStringTable.BrowseButtonName();
			browseButton.Size = new Size(95, 28);
			browseButton.TabIndex = 3;
			browseButton.Text = LazyStringTable.BrowseButtonText();
			browseButton.TransparentColor = Color.White;
			browseButton.UseVisualStyleBackColor = true;
			browseButton.Click += OnBrowseClick;
			saveTemplateCheck.AutoSize = true;
			saveTemplateCheck.Location = new Point(20, 117);
			saveTemplateCheck.Name = LazyStringTable.SaveTemplateCheckName();
			saveTemplateCheck.Size = new Size(404, 17);
			saveTemplateCheck.TabIndex = 4;
			saveTemplateCheck.Text = LazyStringTable.SaveTemplateCheckText();
			saveTemplateCheck.UseVisualStyleBackColor = true;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(saveTemplateCheck);
			Controls.Add(browseButton);
			Controls.Add(filePathBox);
			Controls.Add(fileLabel);
			Controls.Add(introLabel);
			Name = LazyStringTable.TemplateFilePanelName();
			Size = new Size(582, 202);
			ResumeLayout(performLayout: false);
			PerformLayout();
		}
	}
}
