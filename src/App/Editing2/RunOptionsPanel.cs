using System;
using System.Drawing;
using System.Windows.Forms;
using WinSQL.Properties;

namespace App.Editing2
{
	/// <summary>
	/// Last page of the template wizards: run, run and save the template, or only save it; where
	/// to save it; and the progress of the run.
	/// </summary>
	public class RunOptionsPanel : UserControl
	{
		/// <summary>
		/// Standalone: a report is run (comparison wizards); Transfer: data is moved.
		/// </summary>
		public enum RunMode
		{
			Standalone,
			Transfer
		}

		private readonly RadioButton runOnlyButton = new RadioButton();

		private readonly RadioButton runAndSaveButton = new RadioButton();

		private readonly RadioButton saveOnlyButton = new RadioButton();

		private readonly Label fileLabel = new Label();

		private readonly TextBox fileBox = new TextBox();

		private readonly Button browseButton = new Button();

		private readonly ProgressBar progressBar = new ProgressBar();

		private readonly Label progressLabel = new Label();

		public RunOptionsPanel(RunMode mode)
		{
			Label titleLabel = new Label { Text = Strings.RunAndOrSaveTemplate, Location = new Point(20, 12), AutoSize = true };
			// The mode changes only captions and the tooltip. The controls and the values returned
			// are the same in both modes.
			runOnlyButton.Text = mode == RunMode.Standalone ? Strings.RunReportDoNotSave : Strings.RunOnly;
			runOnlyButton.Location = new Point(20, 40);
			runOnlyButton.AutoSize = true;
			// Run-only starts checked, so the UpdateEnabled call at the end of the constructor
			// leaves the file box and Browse disabled.
			runOnlyButton.Checked = true;
			runAndSaveButton.Text = mode == RunMode.Standalone ? Strings.RunReportAndSaveTemplate : Strings.RunSave;
			ToolTip hint = new ToolTip();
			hint.SetToolTip(runAndSaveButton, mode == RunMode.Standalone ? Strings.RunTheComparisonReportAndSaveTheTemplateSoICanUseI
				: Strings.RunTheTransferRoutineAndSaveTheTemplateSoICanUseIt);
			runAndSaveButton.Location = new Point(20, 65);
			runAndSaveButton.AutoSize = true;
			saveOnlyButton.Text = Strings.Save;
			saveOnlyButton.Location = new Point(20, 90);
			saveOnlyButton.AutoSize = true;
			fileLabel.Text = Strings.TemplateFile3;
			fileLabel.Location = new Point(38, 120);
			fileLabel.AutoSize = true;
			fileBox.Location = new Point(38, 140);
			fileBox.Width = 320;
			fileBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			browseButton.Text = Strings.Browse;
			browseButton.Location = new Point(365, 138);
			browseButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			progressLabel.Location = new Point(20, 180);
			progressLabel.AutoSize = true;
			progressBar.Location = new Point(20, 200);
			progressBar.Size = new Size(420, 16);
			progressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			Controls.AddRange(new Control[] { titleLabel, runOnlyButton, runAndSaveButton, saveOnlyButton, fileLabel, fileBox, browseButton, progressLabel, progressBar });
			Size = new Size(460, 230);
			// Only run-only's event is handled. The three buttons share one container, so run-only
			// changes state whenever the choice moves to or from it. A move between the two saving
			// choices needs no update, since both enable the file box.
			runOnlyButton.CheckedChanged += (sender, e) => UpdateEnabled();
			browseButton.Click += BrowseButton_Click;
			UpdateEnabled();
		}

		public TemplateMode GetSaveChoice()
		{
			// Run-only takes precedence. If no button were checked, the result would be
			// SaveAndRun.
			if (runOnlyButton.Checked)
			{
				return TemplateMode.DoNotSave;
			}
			return saveOnlyButton.Checked ? TemplateMode.SaveOnly : TemplateMode.SaveAndRun;
		}

		public string GetOutputPath()
		{
			return fileBox.Text;
		}

		public void SetOutputPath(string path)
		{
			// A null path is shown as an empty box.
			fileBox.Text = path ?? string.Empty;
		}

		/// <summary>
		/// Shows the run's progress; may be called from the running thread.
		/// </summary>
		public void ShowProgress(string message, int percent)
		{
			if (InvokeRequired)
			{
				// BeginInvoke posts the call to the UI thread and returns at once, so the running
				// thread never waits. The posted call re-enters this method on the UI thread and
				// skips this branch.
				BeginInvoke(new MethodInvoker(() => ShowProgress(message, percent)));
				return;
			}
			progressLabel.Text = message;
			// ProgressBar.Value throws outside Minimum..Maximum, which stay at 0..100 here, so the
			// percent is clamped first: 130 shows 100 and -5 shows 0.
			progressBar.Value = Math.Max(0, Math.Min(100, percent));
		}

		private void UpdateEnabled()
		{
			fileBox.Enabled = !runOnlyButton.Checked;
			browseButton.Enabled = !runOnlyButton.Checked;
		}

		private void BrowseButton_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.FileName = fileBox.Text;
				// On Cancel the box keeps its old text.
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					fileBox.Text = dialog.FileName;
				}
			}
		}
	}
}
