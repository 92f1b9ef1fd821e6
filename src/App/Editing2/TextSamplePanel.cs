/*
 * Wraps a Scintilla editor that holds sample text under an intro label, and exposes that text
 * through GetText and SetText.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Editing;
using ScintillaNET;
using Resources2;

namespace App.Editing2
{
	public class TextSamplePanel : UserControl
	{
		private IContainer components = null;

		private Label introLabel;

		private Scintilla sampleEditor;

		public TextSamplePanel()
		{
			InitializeComponent();
			// Must follow InitializeComponent, which creates the editor this call receives.
			StyleManager.ApplyEditorStyles(sampleEditor);
		}

		public string GetText()
		{
			return sampleEditor.Text;
		}

		public void SetText(string text)
		{
			sampleEditor.Text = text;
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
			sampleEditor = new Scintilla();
			SuspendLayout();
			introLabel.AutoSize = true;
			introLabel.Location = new Point(14, 14);
			introLabel.MaximumSize = new Size(550, 0);
			introLabel.Name = LazyStringTable.PrimaryLabelName();
			introLabel.Size = new Size(548, 26);
			introLabel.TabIndex = 0;
			introLabel.Text = LazyStringTable.SampleIntroText();
			sampleEditor.Location = new Point(17, 56);
			sampleEditor.Name = LazyStringTable.SampleEditorName();
			sampleEditor.Size = new Size(545, 128);
			sampleEditor.TabIndex = 1;
			sampleEditor.Text = LazyStringTable.DefaultText();
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(sampleEditor);
			Controls.Add(introLabel);
			Name = LazyStringTable.TextSamplePanelName();
			Size = new Size(582, 202);
			ResumeLayout(performLayout: false);
			PerformLayout();
		}
	}
}
