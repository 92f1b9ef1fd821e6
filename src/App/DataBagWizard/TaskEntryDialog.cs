using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using App.Connections;
using App.Core;
using WinSQL.Logic;
using WinSQL.Properties;

namespace App.DataBagWizard
{
	/// <summary>
	/// Adds or edits one scheduler entry: its name, what it runs (an SQL script, a saved template
	/// of one of the wizards, or an offline backup) and what happens after. The entry is saved as
	/// a script of wnsFunc_ calls: log in to the window's data source, run the task, send the
	/// status mail, end the program.
	/// </summary>
	public class TaskEntryDialog : Form
	{
		/// <summary>Task types in the order of the combo box, with the call each one writes.</summary>
		private static readonly string[] TaskCalls =
		{
			ScriptParser2.RunScriptName,
			ScriptParser2.SchemaDiffName,
			ScriptParser2.DataDiffName,
			ScriptParser2.ExportDataName,
			ScriptParser2.HtmlExportName,
			ScriptParser2.ExportToCsvName,
			ScriptParser2.ExportToPipeDelimitedName,
			ScriptParser2.OfflineBackupName,
			ScriptParser2.ImportTextName
		};

		private readonly TextBox nameBox = new TextBox();

		private readonly ComboBox typeCombo = new ComboBox();

		private readonly Label fileLabel = new Label();

		private readonly TextBox fileBox = new TextBox();

		private readonly Button browseButton = new Button();

		private readonly CheckBox mailOnFailureBox = new CheckBox();

		private readonly CheckBox mailOnSuccessBox = new CheckBox();

		private readonly CheckBox terminateBox = new CheckBox();

		private readonly Button okButton = new Button();

		private readonly Button cancelButton = new Button();

		private ScriptScheduler scheduler;

		private ConnParamHolder connection;

		private string entryName;

		public TaskEntryDialog()
		{
			Label nameLabel = new Label { Text = Strings.TaskName, Location = new Point(12, 15), AutoSize = true };
			nameBox.Location = new Point(150, 12);
			nameBox.Width = 330;
			Label typeLabel = new Label { Text = Strings.TaskType, Location = new Point(12, 45), AutoSize = true };
			typeCombo.Location = new Point(150, 42);
			typeCombo.Width = 330;
			typeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			typeCombo.Items.AddRange(new object[]
			{
				Strings.RunSqlScript, Strings.RunSchemaDiffWizard, Strings.RunDataDiffWizard, Strings.RunDataExportWizard,
				Strings.RunHtmlExportWizard, Strings.RunExportToCsv, Strings.RunExportToPipeDelimited, Strings.RunOfflineBackup,
				Strings.RunTextImportWizard
			});
			typeCombo.SelectedIndexChanged += (sender, e) => UpdateFileLabel();
			fileLabel.Location = new Point(12, 78);
			fileLabel.AutoSize = true;
			fileBox.Location = new Point(12, 98);
			fileBox.Width = 385;
			browseButton.Text = Strings.Browse;
			browseButton.Location = new Point(405, 96);
			browseButton.Click += BrowseButton_Click;
			mailOnFailureBox.Text = Strings.SendEmailIfTaskFailsToRun;
			mailOnFailureBox.Location = new Point(12, 132);
			mailOnFailureBox.AutoSize = true;
			mailOnSuccessBox.Text = Strings.SendEmailIfTheTaskRunsSuccessfully;
			mailOnSuccessBox.Location = new Point(12, 156);
			mailOnSuccessBox.AutoSize = true;
			terminateBox.Text = Strings.TerminateWinsqlOnceTaskIsComplete;
			terminateBox.Location = new Point(12, 180);
			terminateBox.AutoSize = true;
			terminateBox.Checked = true;
			okButton.Text = Strings.Ok;
			okButton.Location = new Point(324, 215);
			okButton.Click += OkButton_Click;
			cancelButton.Text = Strings.Cancel;
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new Point(405, 215);
			Controls.AddRange(new Control[]
			{
				nameLabel, nameBox, typeLabel, typeCombo, fileLabel, fileBox, browseButton, mailOnFailureBox, mailOnSuccessBox,
				terminateBox, okButton, cancelButton
			});
			ClientSize = new Size(492, 250);
			Text = Strings.WinsqlScheduledTaskEditor;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			CancelButton = cancelButton;
			typeCombo.SelectedIndex = 0;
		}

		/// <summary>
		/// Shows the dialog for the named entry, or for a new one when the name is empty; true
		/// when the entry was saved.
		/// </summary>
		public bool A(ScheduleDialog parent, string name, ConnParamHolder connParams, ScriptScheduler entries, IWin32Window owner)
		{
			scheduler = entries;
			connection = connParams;
			entryName = name;
			if (!string.IsNullOrEmpty(name))
			{
				nameBox.Text = name;
				// An existing entry keeps its name, so the save goes to the same name that was
				// loaded.
				nameBox.ReadOnly = true;
				string path = scheduler.GetScriptPath(name);
				// A missing script keeps the defaults: the first task type, an empty file and
				// terminate checked.
				if (File.Exists(path))
				{
					LoadScript(File.ReadAllText(path));
				}
			}
			// owner takes precedence; parent is used only when owner is null.
			return ShowDialog(owner ?? parent) == DialogResult.OK;
		}

		/// <summary>
		/// The entry's name.
		/// </summary>
		public string B()
		{
			return entryName;
		}

		/// <summary>
		/// Sets the fields from an entry's saved script.
		/// </summary>
		private void LoadScript(string script)
		{
			// Cleared first because each box is set only when its call appears, and terminateBox
			// starts checked.
			mailOnFailureBox.Checked = false;
			mailOnSuccessBox.Checked = false;
			terminateBox.Checked = false;
			ScriptParser2 parser = new ScriptParser2();
			foreach (string line in script.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				// Only lines containing a call are handed to the parser.
				if (line.IndexOf('(') < 0)
				{
					continue;
				}
				ScriptCall call = parser.ParseCall(line.Trim());
				if (call == null)
				{
					continue;
				}
				// TaskCalls and the combo items are in the same order, so the call's index is the
				// combo index. If a script holds several task calls, the last one wins.
				int type = Array.IndexOf(TaskCalls, call.Name);
				if (type >= 0)
				{
					typeCombo.SelectedIndex = type;
					fileBox.Text = call.Arguments.Count > 0 ? call.Arguments[0] : string.Empty;
				}
				else if (call.Name == ScriptParser2.SendStatusEmailName && call.Arguments.Count == 2)
				{
					// BuildScript writes these flags with StringBuilder.Append(bool), which gives
					// "True" or "False", so comparing with bool.TrueString reads them back. The
					// first argument is success and the second is failure.
					mailOnSuccessBox.Checked = call.Arguments[0] == bool.TrueString;
					mailOnFailureBox.Checked = call.Arguments[1] == bool.TrueString;
				}
				else if (call.Name == ScriptParser2.AutoTerminateName)
				{
					terminateBox.Checked = true;
				}
			}
		}

		/// <summary>
		/// The entry's script.
		/// </summary>
		private string BuildScript()
		{
			StringBuilder script = new StringBuilder();
			// Without a connection the script has no login line.
			if (connection != null)
			{
				script.Append(ScriptParser2.AutoLoginName).Append("(\"").Append(connection.Dsn).Append("\", \"").Append(connection.Uid)
					.Append("\", \"").Append(connection.Pwd).Append("\")").AppendLine();
			}
			// SelectedIndex is never -1 here: the constructor selects item 0 and the drop-down
			// list style allows no free text.
			script.Append(TaskCalls[typeCombo.SelectedIndex]).Append("(\"").Append(fileBox.Text).Append("\")").AppendLine();
			// Both flags are written whenever either is set, matching the two-argument form that
			// LoadScript accepts.
			if (mailOnSuccessBox.Checked || mailOnFailureBox.Checked)
			{
				script.Append(ScriptParser2.SendStatusEmailName).Append("(\"").Append(mailOnSuccessBox.Checked).Append("\", \"")
					.Append(mailOnFailureBox.Checked).Append("\")").AppendLine();
			}
			if (terminateBox.Checked)
			{
				script.Append(ScriptParser2.AutoTerminateName).Append("()").AppendLine();
			}
			return script.ToString();
		}

		private void UpdateFileLabel()
		{
			// Item 0 is the SQL script. Every type other than it and the offline backup takes a
			// template.
			if (typeCombo.SelectedIndex == 0)
			{
				fileLabel.Text = Strings.ScriptFileNameContainingTheSqlYouWishToRun;
			}
			else if (TaskCalls[typeCombo.SelectedIndex] == ScriptParser2.OfflineBackupName)
			{
				fileLabel.Text = Strings.FileNameForOfflineBackup;
			}
			else
			{
				fileLabel.Text = Strings.Template;
			}
		}

		private void BrowseButton_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				// An offline backup names a file that may not exist yet, so only the other task
				// types require an existing file.
				dialog.CheckFileExists = TaskCalls[typeCombo.SelectedIndex] != ScriptParser2.OfflineBackupName;
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					fileBox.Text = dialog.FileName;
				}
			}
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			string name = nameBox.Text.Trim();
			// A blank name shows a warning and keeps the dialog open.
			if (name.Length == 0)
			{
				MessageBox.Show(this, Strings.TaskNameCannotBeLeftBlank, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// Saved before DialogResult is set. Setting it closes the modal dialog, so a save that
			// throws leaves the dialog open.
			scheduler.SaveEntry(name, BuildScript());
			// Lets B return the name that was saved.
			entryName = name;
			DialogResult = DialogResult.OK;
		}
	}
}
