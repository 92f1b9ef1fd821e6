using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using App.Connections;
using App.Core;
using App.Editing2;
using Dialogs2;
using WinSQL.Logic;
using WinSQL.Properties;

namespace App.DataBagWizard
{
	/// <summary>
	/// The offline restore wizard: choose a backup file, the objects to restore and the restore
	/// options, then restore them into the window's data source.
	/// </summary>
	internal class ConfirmDialog : Form, DatabaseContext
	{
		/// <summary>
		/// The one backup job of the wizard; the pages reach it through a(), and it is closed when
		/// the form closes.
		/// </summary>
		private readonly BackupJob job = new BackupJob();

		private readonly Panel pagePanel = new Panel();

		private readonly Button backButton = new Button();

		private readonly Button nextButton = new Button();

		private readonly Button finishButton = new Button();

		private readonly Button cancelButton = new Button();

		private readonly System.Windows.Forms.Timer progressTimer = new System.Windows.Forms.Timer();

		private Database3 database;

		private ConnParamHolder connection;

		private BackupFilePage filePage;

		private ObjectSelectionPanel objectPage;

		private RestoreOptionsPage optionsPage;

		private List<ImportTable> tables = new List<ImportTable>();

		private int step;

		private bool restored;

		private Thread worker;

		public ConfirmDialog()
		{
			pagePanel.Dock = DockStyle.Fill;
			Panel buttonPanel = new Panel { Dock = DockStyle.Bottom, Height = 44 };
			backButton.Text = Strings.Back;
			nextButton.Text = Strings.Next;
			finishButton.Text = Strings.Finish;
			cancelButton.Text = Strings.Cancel;
			cancelButton.Location = new Point(12, 10);
			backButton.Location = new Point(260, 10);
			nextButton.Location = new Point(341, 10);
			finishButton.Location = new Point(422, 10);
			foreach (Button button in new[] { backButton, nextButton, finishButton })
			{
				button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			}
			buttonPanel.Controls.AddRange(new Control[] { cancelButton, backButton, nextButton, finishButton });
			Controls.Add(pagePanel);
			Controls.Add(buttonPanel);
			ClientSize = new Size(510, 420);
			Text = Strings.OfflineRestoreWizard;
			StartPosition = FormStartPosition.CenterParent;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			// Escape clicks the cancel button, so during a restore it asks the job to stop instead
			// of closing the form.
			CancelButton = cancelButton;
			backButton.Click += (sender, e) => ShowStep(step - 1);
			nextButton.Click += (sender, e) => ShowStep(step + 1);
			finishButton.Click += FinishButton_Click;
			cancelButton.Click += CancelButton_Click;
			// Progress is polled on the UI thread every 250 ms while the worker runs.
			progressTimer.Interval = 250;
			progressTimer.Tick += ProgressTimer_Tick;
		}

		/// <summary>
		/// Opens the wizard on a backup file (dropped on the window).
		/// </summary>
		public void A(IWin32Window owner, Database3 target, ConnParamHolder connParams, string fileName)
		{
			Confirm(owner, target, connParams, fileName);
		}

		/// <summary>
		/// Runs the wizard; true when a restore was run, so the caller refreshes its catalog.
		/// </summary>
		public bool Confirm(IWin32Window owner, Database3 target, ConnParamHolder connParams, string fileName)
		{
			database = target;
			connection = connParams;
			// The file and options pages are built again on each call. The object page is built on
			// the first entry to step 1.
			filePage = new BackupFilePage(this) { Dock = DockStyle.Fill };
			optionsPage = new RestoreOptionsPage(this) { Dock = DockStyle.Fill };
			// The file page is hosted before the file is loaded into it.
			ShowStep(0);
			if (!string.IsNullOrEmpty(fileName))
			{
				filePage.LoadBackupFile(fileName);
			}
			ShowDialog(owner);
			return restored;
		}

		private void ShowStep(int newStep)
		{
			// Steps run from 0 to 2 (file, objects, options), and any other value is ignored.
			if (newStep < 0 || newStep > 2)
			{
				return;
			}
			// Every step after the file page needs the job to report IsBusy. Otherwise the backup
			// read error is shown and the current step stays.
			if (newStep > 0 && !job.IsBusy)
			{
				Logger.ShowError(Strings.UnableToReadBackupFileCannotContinue);
				return;
			}
			// The object page is kept between visits, so its checks survive Back and Next until
			// OnBackupLoaded drops it.
			if (newStep == 1 && objectPage == null)
			{
				objectPage = new ObjectSelectionPanel(this) { Dock = DockStyle.Fill };
			}
			if (newStep == 2)
			{
				// The restore list is rebuilt each time the options step is entered.
				tables = objectPage.GetCheckedObjects();
				// An empty choice stands for every object of the backup.
				if (tables.Count == 0)
				{
					foreach (DatabaseObject item in job.GetProjectItems())
					{
						ImportTable table = new ImportTable();
						table.A(item);
						tables.Add(table);
					}
				}
			}
			step = newStep;
			pagePanel.Controls.Clear();
			pagePanel.Controls.Add(step == 0 ? (Control)filePage : step == 1 ? objectPage : optionsPage);
			backButton.Enabled = step > 0;
			nextButton.Enabled = step < 2;
			finishButton.Enabled = step == 2;
		}

		private void FinishButton_Click(object sender, EventArgs e)
		{
			if (tables.Count == 0)
			{
				Logger.ShowError(Strings.NoObjectsHaveBeenSelectedToRestore);
				return;
			}
			// The restore options travel in these members as they stand: IsConnected carries
			// dropping existing tables, IsReadOnly carries aborting on error, and DatabaseName and
			// ServerName carry the pre- and post-transfer scripts.
			ConnectionContext context = new ConnectionContext
			{
				ConnectionParams = connection,
				ColumnDefinitions = tables,
				IsConnected = optionsPage.ShouldDropExistingTables(),
				IsReadOnly = optionsPage.ShouldAbortOnError(),
				DatabaseName = optionsPage.GetPreTransferScript(),
				ServerName = optionsPage.GetPostTransferScript()
			};
			// Back and Finish stay off during the run, and Next is already off on the last step.
			optionsPage.InitializeProgress();
			backButton.Enabled = false;
			finishButton.Enabled = false;
			// The restore runs off the UI thread. Its outcome comes back through BeginInvoke to
			// RestoreFinished, which closes the form.
			worker = new Thread(() =>
			{
				ExportOutcome outcome = job.ExportDatabase(context);
				BeginInvoke(new MethodInvoker(() => RestoreFinished(outcome)));
			});
			worker.IsBackground = true;
			// This is set before the run starts, so Confirm returns true even when the restore
			// fails or is cancelled.
			restored = true;
			worker.Start();
			progressTimer.Start();
		}

		private void ProgressTimer_Tick(object sender, EventArgs e)
		{
			// ProcessedCount is capped at the list size, so 12 processed out of 10 chosen shows as
			// 10.
			optionsPage.ReportProgress(Math.Min(job.ProcessedCount, tables.Count), job.currentItemName);
		}

		private void RestoreFinished(ExportOutcome outcome)
		{
			// Clearing the worker makes Cancel close the form again.
			progressTimer.Stop();
			worker = null;
			optionsPage.ReportProgress(Math.Min(job.ProcessedCount, tables.Count), string.Empty);
			Logger.ShowMessage(this, Strings.RestoreTables + ": " + outcome.TableSuccessCount + "/" + outcome.TableTotal + Environment.NewLine
				+ Strings.RestoreViews + ": " + outcome.ViewSuccessCount + "/" + outcome.ViewTotal + Environment.NewLine
				+ Strings.RestoreProcedures + ": " + outcome.ProcedureSuccessCount + "/" + outcome.ProcedureTotal, Strings.RestoreStatus);
			Close();
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			// A running restore is asked to stop; the wizard closes when it has.
			if (worker != null)
			{
				job.Cancel();
				return;
			}
			Close();
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// The backup project is closed however the form is closed.
			job.CloseProject();
			base.OnFormClosed(e);
		}

		public BackupJob a()
		{
			return job;
		}

		bool DatabaseContext.A()
		{
			// This is true only when a backup has been read and its source RDBMS label matches the
			// target's backend name, ignoring case.
			return filePage != null && job.IsBusy && sourceRdbms != null
				&& sourceRdbms.Equals(database.GetConnectionInfo().BackendRdbmsName, StringComparison.OrdinalIgnoreCase);
		}

		public Database3 D()
		{
			return database;
		}

		public Database3 GetConnection()
		{
			return database;
		}

		public List<ImportTable> GetTables()
		{
			return tables;
		}

		public bool LoadSourceTableData(ImportTable table)
		{
			return job.ItemFileExists(table);
		}

		public void OnBackupLoaded()
		{
			// Another file chosen: the object list is built again for it.
			objectPage = null;
		}

		private string sourceRdbms;

		public BackupRestoreInfo ReadBackupInfo(string fileName)
		{
			ExportSummary summary = job.ExportProject(database, fileName);
			// When the file can't be read, null is returned and the previous source label is left
			// in place.
			if (summary == null)
			{
				return null;
			}
			sourceRdbms = summary.Label;
			return new BackupRestoreInfo(summary.CreatedOn, summary.ItemCount, summary.Label, database.GetConnectionInfo().BackendRdbmsName);
		}
	}
}
