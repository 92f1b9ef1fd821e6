/*
 * Options page for exporting query results to a delimited text file: folder, file name, separator,
 * enclosure text and four flags, read back through getters or filled from saved ExportSettings by
 * LoadSettings. SetSourceQuery hands over the query text; the page parses the table names out of
 * it and proposes a file name built from them, with an extension chosen by the selected separator.
 * A proposal is written only while the file-name box is empty and fileNameEdited is false, which
 * typing in the name box or browsing for a folder sets. Every edit handler sets the public
 * userChangedSettings flag; LoadSettings clears it after applying the saved values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using App.Connections;
using App.Core;
using Controls;
using Data.Generation;
using Resources2;

namespace App.Editing2
{
	/// <summary>
	/// Page of text-file export options. userChangedSettings turns true on user edits and is cleared only by
	/// LoadSettings; callers read the choices through the getters below.
	/// </summary>
	public class FileTargetPage : UserControl
	{
		/// <summary>
		/// Created in InitUI, not by the designer, so it is not owned by components.
		/// </summary>
		private System.Windows.Forms.ToolTip toolTip;
		/// <summary>
		/// Query text from SetSourceQuery; null or empty makes SuggestFileName do nothing.
		/// </summary>
		private string sourceText;
		/// <summary>
		/// Once set, no further file name is suggested for the life of the page.
		/// </summary>
		private bool fileNameEdited;
		public bool userChangedSettings = false;
		private System.ComponentModel.IContainer components = null;

		public FileTargetPage()
		{
			InitializeComponent();
			SetLabelText();
			InitUI();
		}

		/// <summary>
		/// Runs after InitializeComponent, so the changes below already fire the wired handlers and
		/// leave userChangedSettings true until LoadSettings runs.
		/// </summary>
		private void InitUI()
		{
			browseButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.FolderIcon);
			separatorComboBox.Items.Add(LazyStringTable.CachedText2172());
			separatorComboBox.Items.Add(LazyStringTable.CachedText2173());
			separatorComboBox.Items.Add(LazyStringTable.CachedText2174());			
			separatorComboBox.Items.Add(LazyStringTable.GetString1576());
			separatorComboBox.Items.Add(LazyStringTable.LoadString3740());
			separatorComboBox.Items.Add(LazyStringTable.StringEntry4429());
			// Index 3 is the GetString1576 entry, the one SuggestFileName tests for its first
			// extension choice.
			separatorComboBox.SelectedIndex = 3;

			includeTitlesCheckBox.Checked = true;
			enclosureTextBox.Text = WinSQL.Properties.Strings.StringValue4;
			string str = WinSQL.Config.WinSqlPref.GetInstance().TextExportFolder;
			// Falls back to the desktop when no export folder preference is stored.
			if (string.IsNullOrEmpty(str))
			{
				str = FileHelper.GetDesktopFolder();
			}
			locationTextBox.Text = str;

			toolTip = new ToolTip();
			toolTip.SetToolTip(escapeCrlfCheckBox, LazyStringTable.StringEntry4430());
			toolTip.SetToolTip(fixedLengthCheckBox, LazyStringTable.StringEntry4431());
			toolTip.SetToolTip(includeTitlesCheckBox, LazyStringTable.StringEntry4432());
			toolTip.SetToolTip(nullCheckBox, LazyStringTable.StringEntry4433());
		}

		private void SuggestFileName()
		{
			// Suggesting stops for good once the user has edited the name or picked a folder.
			if (String.IsNullOrEmpty(sourceText) || fileNameEdited) return;
			StringBuilder builder = new StringBuilder();
			ScriptParser parser = new ScriptParser(sourceText);
			// Each parsed statement contributes its Name, in parse order.
			List<ScriptParser.ParsedStatement> statements = parser.ParseSourceTables(true);

			foreach (ScriptParser.ParsedStatement statement in statements)
			{
				// Names are joined with the GetString1598 separator, so tables A and B give "A",
				// separator, "B".
				if (builder.Length == 0) builder.Append(statement.Name);
				else builder.Append(LazyStringTable.GetString1598()).Append(statement.Name);
			}
			// An existing name is never overwritten; as OnSeparatorChanged fires for both index
			// and value changes, the second call finds the name already set and stops.
			if (builder.Length > 0 && String.IsNullOrEmpty(fileNameTextBox.Text))
			{
				// The extension follows the separator text, trimmed and case-insensitive: one
				// suffix each for the two known entries, CachedText1929 for anything else,
				// including typed text.
				if (separatorComboBox.Text.Trim().Equals(LazyStringTable.GetString1576(), StringComparison.OrdinalIgnoreCase))
				{
					fileNameTextBox.Text = builder + LazyStringTable.CachedText2067();
				}
				else if (separatorComboBox.Text.Trim().Equals(LazyStringTable.CachedText2172(), StringComparison.OrdinalIgnoreCase))
				{
					fileNameTextBox.Text = builder + LazyStringTable.StringEntry4434();
				}
				else
				{
					fileNameTextBox.Text = builder + LazyStringTable.CachedText1929();
				}
			}
		}

		public string GetTextQualifier()
		{
			return enclosureTextBox.Text;
		}

		public string GetDelimiterName()
		{
			return separatorComboBox.Text;
		}

		public string GetFileName()
		{
			// Returns null unless both folder and name are present, so callers can detect an
			// incomplete target.
			if (String.IsNullOrEmpty(fileNameTextBox.Text) || String.IsNullOrEmpty(locationTextBox.Text)) return null;
			return Path.Combine(locationTextBox.Text, fileNameTextBox.Text);
		}

		private void OnBrowseClick(object sender, System.EventArgs e)
		{
			// An empty result, such as a cancelled dialog, leaves the folder and flags unchanged.
			string folder = FileHelper.ShowFolderDialog(LazyStringTable.TextEntry2634(), null);
			if (string.IsNullOrEmpty(folder)) return;

			locationTextBox.Text = folder;
			// Picking a folder also counts as a file-name edit, stopping later suggestions.
			fileNameEdited = true;
			userChangedSettings = true;
		}

		private void OnOptionChanged(object sender, System.EventArgs e)
		{
			userChangedSettings = true;
		}

		private void OnEnclosureKeyPress(object sender, KeyPressEventArgs e)
		{
			userChangedSettings = true;
		}

		private void OnFileNameKeyPress(object sender, KeyPressEventArgs e)
		{
			fileNameEdited = true;
			userChangedSettings = true;
		}

		private void OnLocationKeyPress(object sender, KeyPressEventArgs e)
		{
			userChangedSettings = true;
		}

		private void OnSeparatorChanged(object sender, System.EventArgs e)
		{
			SuggestFileName();
			userChangedSettings = true;
		}

		/// <summary>
		/// Setting the controls below fires their change handlers, which set userChangedSettings
		/// and may call SuggestFileName; the flag is therefore cleared last.
		/// </summary>
		public void LoadSettings(ExportSettings settings)
		{
			// Splits the saved full path back into the name and folder boxes that GetFileName
			// recombines.
			fileNameTextBox.Text = Path.GetFileName(settings.FileName);
			locationTextBox.Text = Path.GetDirectoryName(settings.FileName);
			separatorComboBox.Text = settings.DelimiterName;
			enclosureTextBox.Text = settings.TextQualifier;
			// Checkbox-to-setting pairing here must stay the same as in the four getters below, or
			// saved options change on a load-and-save round trip.
			fixedLengthCheckBox.Checked = settings.TrimValues;
			includeTitlesCheckBox.Checked = settings.IncludeColumnNames;
			nullCheckBox.Checked = settings.IncludeHeader;
			escapeCrlfCheckBox.Checked = settings.QuoteValues;
			userChangedSettings = false;
		}

		public bool GetTrimValues()
		{
			return fixedLengthCheckBox.Checked;
		}

		public bool GetIncludeColumnNames()
		{
			return includeTitlesCheckBox.Checked;
		}

		public bool GetIncludeHeader()
		{
			return nullCheckBox.Checked;
		}

		public bool GetQuoteValues()
		{
			return escapeCrlfCheckBox.Checked;
		}

		/// <summary>
		/// Suggests a name at once; a later separator change can still suggest one while the name
		/// box stays empty.
		/// </summary>
		public void SetSourceQuery(string source)
		{
			sourceText = source;
			SuggestFileName();
		}

		private void SetLabelText()
		{
			textFileGroupBox.Text = WinSQL.Properties.Strings.TextFileInformation;
			nullCheckBox.Text = WinSQL.Properties.Strings.ReplaceNullValuesWithTheStringNull;
			includeTitlesCheckBox.Text = WinSQL.Properties.Strings.IncludeColumnTitlesInTheFirstRow;
			fixedLengthCheckBox.Text = WinSQL.Properties.Strings.MakeColumnsFixedLength;
			enclosureLabel.Text = WinSQL.Properties.Strings.EnclosureCharacter;
			separatorLabel.Text = WinSQL.Properties.Strings.FieldSeparatorCharacterS;
			locationLabel.Text = WinSQL.Properties.Strings.FileLocation;
			fileNameLabel.Text = WinSQL.Properties.Strings.FileName;
			escapeCrlfCheckBox.Text = WinSQL.Properties.Strings.EscapeCrlf;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.textFileGroupBox = new System.Windows.Forms.GroupBox();
			this.nullCheckBox = new System.Windows.Forms.CheckBox();
			this.includeTitlesCheckBox = new System.Windows.Forms.CheckBox();
			this.fixedLengthCheckBox = new System.Windows.Forms.CheckBox();
			this.enclosureTextBox = new System.Windows.Forms.TextBox();
			this.enclosureLabel = new System.Windows.Forms.Label();
			this.separatorComboBox = new System.Windows.Forms.ComboBox();
			this.separatorLabel = new System.Windows.Forms.Label();
			this.locationTextBox = new System.Windows.Forms.TextBox();
			this.locationLabel = new System.Windows.Forms.Label();
			this.fileNameTextBox = new System.Windows.Forms.TextBox();
			this.fileNameLabel = new System.Windows.Forms.Label();
			this.escapeCrlfCheckBox = new System.Windows.Forms.CheckBox();
			this.browseButton = new TransparentImageButton();
			this.textFileGroupBox.SuspendLayout();
			this.SuspendLayout();
			this.textFileGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			            | System.Windows.Forms.AnchorStyles.Left)
			           | System.Windows.Forms.AnchorStyles.Right)));
			this.textFileGroupBox.Controls.Add(this.escapeCrlfCheckBox);
			this.textFileGroupBox.Controls.Add(this.nullCheckBox);
			this.textFileGroupBox.Controls.Add(this.includeTitlesCheckBox);
			this.textFileGroupBox.Controls.Add(this.fixedLengthCheckBox);
			this.textFileGroupBox.Controls.Add(this.enclosureTextBox);
			this.textFileGroupBox.Controls.Add(this.enclosureLabel);
			this.textFileGroupBox.Controls.Add(this.separatorComboBox);
			this.textFileGroupBox.Controls.Add(this.separatorLabel);
			this.textFileGroupBox.Controls.Add(this.browseButton);
			this.textFileGroupBox.Controls.Add(this.locationTextBox);
			this.textFileGroupBox.Controls.Add(this.locationLabel);
			this.textFileGroupBox.Controls.Add(this.fileNameTextBox);
			this.textFileGroupBox.Controls.Add(this.fileNameLabel);
			this.textFileGroupBox.Location = new System.Drawing.Point(12, 13);
			this.textFileGroupBox.Name = LazyStringTable.TextEntry2746();
			this.textFileGroupBox.Size = new System.Drawing.Size(453, 265);
			this.textFileGroupBox.TabIndex = 0;
			this.textFileGroupBox.TabStop = false;
			this.textFileGroupBox.Text = "Text File Information";
			this.nullCheckBox.AutoSize = true;
			this.nullCheckBox.Location = new System.Drawing.Point(18, 206);
			this.nullCheckBox.Name = "ckbNull";
			this.nullCheckBox.Size = new System.Drawing.Size(218, 17);
			this.nullCheckBox.TabIndex = 11;
			this.nullCheckBox.Text = "Replace NULL values with the string NULL";
			this.nullCheckBox.UseVisualStyleBackColor = true;
			this.nullCheckBox.CheckedChanged += new System.EventHandler(this.OnOptionChanged);
			this.includeTitlesCheckBox.AutoSize = true;
			this.includeTitlesCheckBox.Location = new System.Drawing.Point(18, 183);
			this.includeTitlesCheckBox.Name = "cbxIncludeCl";
			this.includeTitlesCheckBox.Size = new System.Drawing.Size(190, 17);
			this.includeTitlesCheckBox.TabIndex = 10;
			this.includeTitlesCheckBox.Text = "Include column titles in first row";
			this.includeTitlesCheckBox.UseVisualStyleBackColor = true;
			this.includeTitlesCheckBox.CheckedChanged += new System.EventHandler(this.OnOptionChanged);
			this.fixedLengthCheckBox.AutoSize = true;
			this.fixedLengthCheckBox.Location = new System.Drawing.Point(18, 160);
			this.fixedLengthCheckBox.Name = "cbxFcl";
			this.fixedLengthCheckBox.Size = new System.Drawing.Size(152, 17);
			this.fixedLengthCheckBox.TabIndex = 9;
			this.fixedLengthCheckBox.Text = "Make columns fixed length";
			this.fixedLengthCheckBox.UseVisualStyleBackColor = true;
			this.fixedLengthCheckBox.CheckedChanged += new System.EventHandler(this.OnOptionChanged);
			this.enclosureTextBox.Location = new System.Drawing.Point(285, 132);
			this.enclosureTextBox.Name = "tboxTrmiCh";
			this.enclosureTextBox.Size = new System.Drawing.Size(58, 20);
			this.enclosureTextBox.TabIndex = 8;
			this.enclosureTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnEnclosureKeyPress);
			this.enclosureLabel.AutoSize = true;
			this.enclosureLabel.Location = new System.Drawing.Point(282, 115);
			this.enclosureLabel.Name = LazyStringTable.TextEntry2643();
			this.enclosureLabel.Size = new System.Drawing.Size(106, 13);
			this.enclosureLabel.TabIndex = 7;
			this.enclosureLabel.Text = "Enclosure character:";
			this.separatorComboBox.Font = new System.Drawing.Font(LazyStringTable.GetString106(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.separatorComboBox.FormattingEnabled = true;
			this.separatorComboBox.Location = new System.Drawing.Point(18, 132);
			this.separatorComboBox.Name = "cboSep";
			this.separatorComboBox.Size = new System.Drawing.Size(245, 22);
			this.separatorComboBox.TabIndex = 6;
			this.separatorComboBox.SelectedIndexChanged += new System.EventHandler(this.OnSeparatorChanged);
			this.separatorComboBox.SelectedValueChanged += new System.EventHandler(this.OnSeparatorChanged);
			this.separatorLabel.AutoSize = true;
			this.separatorLabel.Location = new System.Drawing.Point(15, 116);
			this.separatorLabel.Name = LazyStringTable.TextEntry2645();
			this.separatorLabel.Size = new System.Drawing.Size(138, 13);
			this.separatorLabel.TabIndex = 5;
			this.separatorLabel.Text = "Field Separator Character";
			this.locationTextBox.Location = new System.Drawing.Point(18, 84);
			this.locationTextBox.Name = "tboxTPath";
			this.locationTextBox.Size = new System.Drawing.Size(370, 20);
			this.locationTextBox.TabIndex = 3;
			this.locationTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnLocationKeyPress);
			this.locationLabel.AutoSize = true;
			this.locationLabel.Location = new System.Drawing.Point(15, 67);
			this.locationLabel.Name = LazyStringTable.TextEntry2725();
			this.locationLabel.Size = new System.Drawing.Size(70, 13);
			this.locationLabel.TabIndex = 2;
			this.locationLabel.Text = "File Location";
			this.fileNameTextBox.Location = new System.Drawing.Point(18, 44);
			this.fileNameTextBox.Name = "tboxTFname";
			this.fileNameTextBox.Size = new System.Drawing.Size(214, 20);
			this.fileNameTextBox.TabIndex = 1;
			this.fileNameTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnFileNameKeyPress);
			this.fileNameLabel.AutoSize = true;
			this.fileNameLabel.Location = new System.Drawing.Point(15, 27);
			this.fileNameLabel.Name = LazyStringTable.TextEntry2652();
			this.fileNameLabel.Size = new System.Drawing.Size(57, 13);
			this.fileNameLabel.TabIndex = 0;
			this.fileNameLabel.Text = "File Name";
			this.escapeCrlfCheckBox.AutoSize = true;
			this.escapeCrlfCheckBox.Location = new System.Drawing.Point(18, 229);
			this.escapeCrlfCheckBox.Name = "cbxEscapeCrlf";
			this.escapeCrlfCheckBox.Size = new System.Drawing.Size(92, 17);
			this.escapeCrlfCheckBox.TabIndex = 12;
			this.escapeCrlfCheckBox.Text = "Escape CRLF";
			this.escapeCrlfCheckBox.UseVisualStyleBackColor = true;
			this.escapeCrlfCheckBox.CheckedChanged += new System.EventHandler(this.OnOptionChanged);
			this.browseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.browseButton.Location = new System.Drawing.Point(394, 80);
			this.browseButton.Name = "btnTPath";
			this.browseButton.Size = new System.Drawing.Size(27, 27);
			this.browseButton.TabIndex = 4;
			this.browseButton.TransparentColor = System.Drawing.Color.White;
			this.browseButton.UseVisualStyleBackColor = true;
			this.browseButton.Click += new System.EventHandler(this.OnBrowseClick);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.textFileGroupBox);
			this.Name = "uctrlTextOption";
			this.Size = new System.Drawing.Size(477, 291);
			this.textFileGroupBox.ResumeLayout(false);
			this.textFileGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.GroupBox textFileGroupBox;
		private System.Windows.Forms.CheckBox nullCheckBox;
		private System.Windows.Forms.CheckBox includeTitlesCheckBox;
		private System.Windows.Forms.CheckBox fixedLengthCheckBox;
		private System.Windows.Forms.TextBox enclosureTextBox;
		private System.Windows.Forms.Label enclosureLabel;
		private System.Windows.Forms.ComboBox separatorComboBox;
		private System.Windows.Forms.Label separatorLabel;
		private TransparentImageButton browseButton;
		private System.Windows.Forms.TextBox locationTextBox;
		private System.Windows.Forms.Label locationLabel;
		private System.Windows.Forms.TextBox fileNameTextBox;
		private System.Windows.Forms.Label fileNameLabel;
		private System.Windows.Forms.CheckBox escapeCrlfCheckBox;
		#endregion
	}
}
