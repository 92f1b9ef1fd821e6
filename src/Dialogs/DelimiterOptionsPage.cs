/*
 * Page for choosing between delimited and fixed-width input and for entering how many leading
 * lines to skip. Two radio buttons inside a group box carry the format. A text box carries the
 * skip count, which GetSkipLines parses only when it is called.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Controls;
using WinSQL.Properties;
using Resources2;

namespace Dialogs
{
	public class DelimiterOptionsPage : BorderedPanel
	{
		private IContainer components = null;

		private GroupBox formatGroup;

		private Label fixedWidthHint;

		private Label delimitedHint;

		private RadioButton fixedWidthRadio;

		private RadioButton delimitedRadio;

		private Label delimiterLabel;

		private TextBox skipLinesBox;

		private Label skipLinesLabel;
		public DelimiterOptionsPage()
		{
			InitializeComponent();
			LoadStrings();
			skipLinesBox.Text = Strings.StringValue3;
		}

		public int GetSkipLines()
		{
			// Text that isn't an integer yields 0, for example "abc" or an empty box; a negative
			// entry such as "-2" passes through unchanged.
			if (!int.TryParse(skipLinesBox.Text, out var result))
			{
				return 0;
			}
			return result;
		}

		public bool IsDelimited()
		{
			return delimitedRadio.Checked;
		}

		public void SetDelimited(bool delimited)
		{
			// Both buttons are set explicitly so exactly one is checked, whatever state the page
			// was in.
			delimitedRadio.Checked = delimited;
			fixedWidthRadio.Checked = !delimited;
		}

		public void SetDelimiterText(string text)
		{
			delimiterLabel.Text = text;
		}

		public void SetSkipLines(int lines)
		{
			skipLinesBox.Text = lines.ToString() ?? LazyStringTable.DefaultText();
		}

		private void LoadStrings()
		{
			fixedWidthHint.Text = Strings.FieldsAreAlignedInColumnsWithSpacesBetweenEachFiel;
			delimitedHint.Text = Strings.CharactersSuchAsACommaOrTabSeparateEachField;
			fixedWidthRadio.Text = Strings.FixedWidth;
			delimitedRadio.Text = Strings.Delimited;
			delimiterLabel.Text = Strings.Label6;
			skipLinesBox.Text = Strings.StringValue3;
			skipLinesLabel.Text = Strings.NumberOfLinesToSkip;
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
			formatGroup = new GroupBox();
			fixedWidthHint = new Label();
			delimitedHint = new Label();
			fixedWidthRadio = new RadioButton();
			delimitedRadio = new RadioButton();
			delimiterLabel = new Label();
			skipLinesBox = new TextBox();
			skipLinesLabel = new Label();
			formatGroup.SuspendLayout();
			SuspendLayout();
			formatGroup.Controls.Add(fixedWidthHint);
			formatGroup.Controls.Add(delimitedHint);
			formatGroup.Controls.Add(fixedWidthRadio);
			formatGroup.Controls.Add(delimitedRadio);
			formatGroup.Location = new Point(20, 65);
			formatGroup.Name = LazyStringTable.FormatGroupName();
			formatGroup.Size = new Size(543, 77);
			formatGroup.TabIndex = 0;
			formatGroup.TabStop = false;
			fixedWidthHint.AutoSize = true;
			fixedWidthHint.Location = new Point(119, 48);
			fixedWidthHint.Name = LazyStringTable.SecondaryLabelName();
			fixedWidthHint.Size = new Size(294, 13);
			fixedWidthHint.TabIndex = 3;
			fixedWidthHint.Text = LazyStringTable.FixedWidthHintText();
			delimitedHint.AutoSize = true;
			delimitedHint.Location = new Point(119, 22);
			delimitedHint.Name = LazyStringTable.PrimaryLabelName();
			delimitedHint.Size = new Size(267, 13);
			delimitedHint.TabIndex = 2;
			delimitedHint.Text = LazyStringTable.DelimitedHintText();
			fixedWidthRadio.AutoSize = true;
			fixedWidthRadio.Font = new Font(LazyStringTable.OptionFontName(), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			fixedWidthRadio.Location = new Point(18, 46);
			fixedWidthRadio.Name = LazyStringTable.FixedWidthRadioName();
			fixedWidthRadio.Size = new Size(100, 17);
			fixedWidthRadio.TabIndex = 1;
			fixedWidthRadio.TabStop = true;
			fixedWidthRadio.Text = LazyStringTable.FixedWidthRadioText();
			fixedWidthRadio.UseVisualStyleBackColor = true;
			delimitedRadio.AutoSize = true;
			delimitedRadio.Font = new Font(LazyStringTable.OptionFontName(), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			delimitedRadio.Location = new Point(18, 20);
			delimitedRadio.Name = LazyStringTable.DelimitedRadioName();
			delimitedRadio.Size = new Size(89, 17);
			delimitedRadio.TabIndex = 0;
			delimitedRadio.TabStop = true;
			delimitedRadio.Text = LazyStringTable.DelimitedRadioText();
			delimitedRadio.UseVisualStyleBackColor = true;
			delimiterLabel.AutoSize = true;
			delimiterLabel.Location = new Point(20, 20);
			delimiterLabel.MaximumSize = new Size(540, 0);
			delimiterLabel.Name = LazyStringTable.BodyLabelName();
			delimiterLabel.Size = new Size(35, 13);
			delimiterLabel.TabIndex = 1;
			delimiterLabel.Text = LazyStringTable.DelimiterLabelText();
			skipLinesBox.Location = new Point(520, 160);
			skipLinesBox.Name = LazyStringTable.SkipLinesBoxName();
			skipLinesBox.Size = new Size(42, 20);
			skipLinesBox.TabIndex = 2;
			skipLinesBox.Text = LazyStringTable.SkipLinesDefaultText();
			skipLinesLabel.AutoSize = true;
			skipLinesLabel.Location = new Point(397, 163);
			skipLinesLabel.Name = LazyStringTable.SkipLinesLabelName();
			skipLinesLabel.Size = new Size(117, 13);
			skipLinesLabel.TabIndex = 3;
			skipLinesLabel.Text = LazyStringTable.SkipLinesLabelText();
			skipLinesLabel.TextAlign = ContentAlignment.MiddleRight;
			base.Controls.Add(skipLinesLabel);
			base.Controls.Add(skipLinesBox);
			base.Controls.Add(delimiterLabel);
			base.Controls.Add(formatGroup);
			base.Name = LazyStringTable.DelimiterOptionsPageName();
			base.Size = new Size(582, 202);
			formatGroup.ResumeLayout(performLayout: false);
			formatGroup.PerformLayout();
			ResumeLayout(performLayout: false);
			PerformLayout();
		}
	}
}
