using System;
using System.Drawing;
using System.Windows.Forms;
using WinSQL.Properties;

namespace App.Editing2
{
	/// <summary>
	/// First page of the template wizards: start new settings, or load a saved template file.
	/// </summary>
	public class TemplateChoicePage : UserControl
	{
		public enum PageKind
		{
			SchemaDiff,
			DataDiff,
			Export
		}

		private readonly RadioButton newButton = new RadioButton();

		private readonly RadioButton existingButton = new RadioButton();

		private readonly Label fileLabel = new Label();

		private readonly TextBox fileBox = new TextBox();

		private readonly Button browseButton = new Button();

		private PageKind pageType = PageKind.SchemaDiff;

		public TemplateChoicePage()
		{
			newButton.Text = Strings.CreateNewTemplate;
			newButton.Location = new Point(20, 20);
			newButton.AutoSize = true;
			newButton.Checked = true;
			existingButton.Text = Strings.UseAPreviouslyCreatedTemplate;
			existingButton.Location = new Point(20, 50);
			existingButton.AutoSize = true;
			fileLabel.Location = new Point(38, 80);
			fileLabel.AutoSize = true;
			fileBox.Location = new Point(38, 100);
			fileBox.Width = 320;
			fileBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			browseButton.Text = Strings.Browse;
			browseButton.Location = new Point(365, 98);
			browseButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			Controls.AddRange(new Control[] { newButton, existingButton, fileLabel, fileBox, browseButton });
			Size = new Size(460, 200);
			// Both buttons share one container, so any change of choice raises newButton's
			// CheckedChanged. This one handler covers both.
			newButton.CheckedChanged += (sender, e) => UpdateEnabled();
			browseButton.Click += BrowseButton_Click;
			// Set here so the label shows the SchemaDiff text even if PageType is never assigned.
			UpdateLabel();
			UpdateEnabled();
		}

		/// <summary>
		/// Which wizard the page belongs to; it names the template file.
		/// </summary>
		public PageKind PageType
		{
			get { return pageType; }
			set
			{
				pageType = value;
				UpdateLabel();
			}
		}

		/// <summary>
		/// The template to load, null when new settings are started.
		/// </summary>
		public string GetTemplatePath()
		{
			// With an existing template chosen, the box text comes back as it is, possibly empty.
			// Only the new-settings choice gives null.
			return existingButton.Checked ? fileBox.Text : null;
		}

		/// <summary>
		/// Unlike GetTemplatePath, this returns the box text whichever button is checked.
		/// </summary>
		public string GetTemplateFileName()
		{
			return fileBox.Text;
		}

		public bool IsNewExport()
		{
			return newButton.Checked;
		}

		private void UpdateLabel()
		{
			// Any kind other than SchemaDiff and DataDiff gets the export caption.
			fileLabel.Text = pageType == PageKind.SchemaDiff ? Strings.SchemaDiffTemplateFileName
				: pageType == PageKind.DataDiff ? Strings.DataDiffTemplateFileName : Strings.ExportTemplateFileName;
		}

		private void UpdateEnabled()
		{
			fileLabel.Enabled = existingButton.Checked;
			fileBox.Enabled = existingButton.Checked;
			browseButton.Enabled = existingButton.Checked;
		}

		private void BrowseButton_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				// The dialog opens with no file preselected; the box text is not passed to it.
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					fileBox.Text = dialog.FileName;
				}
			}
		}
	}
}
