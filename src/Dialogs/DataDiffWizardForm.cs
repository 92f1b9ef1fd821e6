using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using App.Core;
using App.Editing2;
using Controls;
using WinSQL.Properties;

namespace Dialogs
{
	/// <summary>
	/// The data diff wizard: template, the two connections, which tables, the pairs and fields to
	/// compare, the report options, then run and/or save the template.
	/// </summary>
	public class DataDiffWizardForm : BaseForm
	{
		/// <summary>
		/// These values index the page array in ShowStep, so their order must match that array.
		/// </summary>
		private const int StepTemplate = 0;
		private const int StepConnect = 1;
		private const int StepFilter = 2;
		private const int StepTables = 3;
		private const int StepReport = 4;
		private const int StepRun = 5;

		private readonly ComparisonOptions session = new ComparisonOptions();

		private readonly TemplateChoicePage templatePage = new TemplateChoicePage { PageType = TemplateChoicePage.PageKind.DataDiff };

		// Not scheduler mode: the table page lists tables through the connections the panel keeps
		// (FirstSnapshot/SecondSnapshot), which it keeps only outside scheduler mode.
		private readonly ConnectionPanel connectionPage = new ConnectionPanel(false);

		private readonly FilterPanel filterPage = new FilterPanel();

		private readonly TableSelectionPanel tablePage = new TableSelectionPanel();

		private readonly ReportOptionsPanel2 reportPage = new ReportOptionsPanel2();

		private readonly RunOptionsPanel runPage = new RunOptionsPanel(RunOptionsPanel.RunMode.Standalone);

		private readonly Panel pagePanel = new Panel();

		private readonly Button backButton = new Button();

		private readonly Button nextButton = new Button();

		private readonly Button finishButton = new Button();

		private readonly Button closeButton = new Button();

		private int step;

		private bool running;

		public DataDiffWizardForm()
		{
			// Pages are created once and only swapped, so each keeps its input when the user goes
			// back and forth.
			foreach (Control page in new Control[] { templatePage, connectionPage, filterPage, tablePage, reportPage, runPage })
			{
				page.Dock = DockStyle.Fill;
			}
			pagePanel.Dock = DockStyle.Fill;
			Panel buttonPanel = new Panel { Dock = DockStyle.Bottom, Height = 44 };
			closeButton.Text = Strings.Close;
			closeButton.Location = new Point(12, 10);
			backButton.Text = Strings.Back;
			nextButton.Text = Strings.Next;
			finishButton.Text = Strings.Finish;
			backButton.Location = new Point(300, 10);
			nextButton.Location = new Point(381, 10);
			finishButton.Location = new Point(462, 10);
			foreach (Button button in new[] { backButton, nextButton, finishButton })
			{
				button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			}
			buttonPanel.Controls.AddRange(new Control[] { closeButton, backButton, nextButton, finishButton });
			Controls.Add(pagePanel);
			Controls.Add(buttonPanel);
			ClientSize = new Size(550, 420);
			Text = Strings.DataDiffWizard;
			StartPosition = FormStartPosition.CenterParent;
			CancelButton = closeButton;
			closeButton.Click += CloseButton_Click;
			// Back from the first step is ignored by ShowStep's range check.
			backButton.Click += (sender, e) => ShowStep(step - 1);
			nextButton.Click += (sender, e) => Next();
			finishButton.Click += FinishButton_Click;
		}

		public void ShowWizard(IWin32Window owner)
		{
			ShowStep(StepTemplate);
			ShowDialog(owner);
		}

		private void Next()
		{
			// A case that returns keeps the wizard on its step. StepRun has no case because Next
			// is disabled there.
			switch (step)
			{
				case StepTemplate:
					string template = templatePage.GetTemplatePath();
					if (!string.IsNullOrEmpty(template))
					{
						if (!session.LoadSettings(template))
						{
							Logger.ShowError(Strings.UnableToReadFromTemplateFile + " " + template + " " + session.ErrorMessage);
							return;
						}
						// The template path is kept only after it loaded without error.
						session.apr = template;
					}
					connectionPage.LoadSettings(session);
					break;
				case StepConnect:
					// The table page lists through both snapshots, so both are checked here as
					// well as the session.
					if (!session.HasConnections() || connectionPage.FirstSnapshot == null || connectionPage.SecondSnapshot == null)
					{
						Logger.ShowError(this, Strings.PleaseConnectToBothDatabasesBeforeProceeding);
						return;
					}
					connectionPage.SaveSettings();
					break;
				case StepFilter:
					tablePage.LoadComparison(session, connectionPage.FirstSnapshot, connectionPage.SecondSnapshot, session.SourceConnection,
						session.TargetConnection, session.TargetFilter, session.TargetPath, filterPage);
					break;
				case StepTables:
					if (!tablePage.CollectSelections())
					{
						return;
					}
					reportPage.LoadOptions(session);
					break;
				case StepReport:
					if (!reportPage.TryApplyOptions())
					{
						return;
					}
					break;
			}
			ShowStep(step + 1);
		}

		private void ShowStep(int newStep)
		{
			if (newStep < StepTemplate || newStep > StepRun)
			{
				return;
			}
			step = newStep;
			pagePanel.Controls.Clear();
			pagePanel.Controls.Add(new Control[] { templatePage, connectionPage, filterPage, tablePage, reportPage, runPage }[step]);
			// While a comparison runs, all three navigation buttons are off. Close stays enabled.
			backButton.Enabled = step > StepTemplate && !running;
			nextButton.Enabled = step < StepRun && !running;
			finishButton.Enabled = step == StepRun && !running;
		}

		private void FinishButton_Click(object sender, EventArgs e)
		{
			TemplateMode mode = runPage.GetSaveChoice();
			if (mode != TemplateMode.DoNotSave)
			{
				string path = runPage.GetOutputPath();
				if (string.IsNullOrEmpty(path))
				{
					Logger.ShowError(this, Strings.PleaseSpecifyAFilePathForTheTemplate);
					return;
				}
				if (File.Exists(path) && !Logger.Confirm(Strings.TemplateFileExistsWouldYouLikeToOverwriteIt, Text))
				{
					return;
				}
				if (!session.SaveSettings(path))
				{
					Logger.ShowError(Strings.UnableToSaveTemplate + " " + session.ErrorMessage);
					return;
				}
				// SaveOnly ends here. Any other saving mode saves first, then runs.
				if (mode == TemplateMode.SaveOnly)
				{
					Logger.ShowMessage(this, Strings.TemplateSavedSuccessfully, Strings.Success);
					return;
				}
			}
			running = true;
			// Redrawn so the buttons are disabled before the worker starts.
			ShowStep(step);
			Thread worker = new Thread(() =>
			{
				// The progress callback runs on the worker thread.
				bool done = session.RunComparison((message, percent) =>
				{
					runPage.ShowProgress(message, percent);
					return false;
				});
				// ComparisonFinished touches controls, so it is sent back to the UI thread.
				BeginInvoke(new MethodInvoker(() => ComparisonFinished(done)));
			});
			// A background thread does not keep the process alive once the form closes.
			worker.IsBackground = true;
			worker.Start();
		}

		private void ComparisonFinished(bool done)
		{
			running = false;
			// On failure the wizard stays open on the run step, with its buttons enabled again.
			ShowStep(step);
			if (!done)
			{
				Logger.ShowError(this, session.ErrorMessage);
				return;
			}
			FileHelper.ShowFile(session.vv);
			Close();
		}

		private void CloseButton_Click(object sender, EventArgs e)
		{
			// A running comparison is asked to stop first.
			if (running)
			{
				// The form stays open. It closes in ComparisonFinished only if the comparison
				// succeeded.
				session.IsDirty = true;
				return;
			}
			Close();
		}
	}
}
