using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using App.Connections;
using App.Core;
using WinSQL.Logic;
using WinSQL.Properties;

namespace App.DataBagWizard
{
	/// <summary>
	/// Adds or edits one scheduler entry: its name and the script it runs. A new entry's script
	/// starts by logging in to the window's data source and ends the program when done.
	/// </summary>
	public class TaskEntryDialog : Form
	{
		private readonly Label nameLabel = new Label();

		private readonly TextBox nameBox = new TextBox();

		private readonly TextBox scriptBox = new TextBox();

		private readonly Button okButton = new Button();

		private readonly Button cancelButton = new Button();

		private ScriptScheduler scheduler;

		private string entryName;

		public TaskEntryDialog()
		{
			nameLabel.Text = Strings.TaskName;
			nameLabel.Location = new Point(12, 15);
			nameLabel.AutoSize = true;
			nameBox.Location = new Point(120, 12);
			nameBox.Width = 360;
			nameBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			scriptBox.Multiline = true;
			scriptBox.ScrollBars = ScrollBars.Both;
			scriptBox.WordWrap = false;
			scriptBox.AcceptsReturn = true;
			scriptBox.Font = new Font(FontFamily.GenericMonospace, 9f);
			scriptBox.Location = new Point(12, 42);
			scriptBox.Size = new Size(468, 260);
			scriptBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			okButton.Text = Strings.Ok;
			okButton.Location = new Point(324, 312);
			okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			okButton.Click += OkButton_Click;
			cancelButton.Text = Strings.Cancel;
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new Point(405, 312);
			cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			ClientSize = new Size(492, 347);
			Controls.AddRange(new Control[] { nameLabel, nameBox, scriptBox, okButton, cancelButton });
			AcceptButton = null;
			CancelButton = cancelButton;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			ShowInTaskbar = false;
		}

		/// <summary>
		/// Shows the dialog for the named entry, or for a new one when the name is empty; true
		/// when the entry was saved.
		/// </summary>
		public bool A(ScheduleDialog parent, string name, ConnParamHolder connection, ScriptScheduler entries, IWin32Window owner)
		{
			scheduler = entries;
			entryName = name;
			if (string.IsNullOrEmpty(name))
			{
				Text = Strings.AddTask;
				if (connection != null)
				{
					scriptBox.Text = ScriptParser2.AutoLoginName + "(\"" + connection.Dsn + "\", \"" + connection.Uid + "\", \"" + connection.Pwd + "\")"
						+ Environment.NewLine + Environment.NewLine + Environment.NewLine + ScriptParser2.AutoTerminateName + "()" + Environment.NewLine;
				}
			}
			else
			{
				Text = Strings.ModifyTask;
				nameBox.Text = name;
				nameBox.ReadOnly = true;
				string path = scheduler.GetScriptPath(name);
				if (File.Exists(path))
				{
					scriptBox.Text = File.ReadAllText(path);
				}
			}
			return ShowDialog(owner ?? parent) == DialogResult.OK;
		}

		/// <summary>
		/// The entry's name.
		/// </summary>
		public string B()
		{
			return entryName;
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			string name = nameBox.Text.Trim();
			if (name.Length == 0)
			{
				MessageBox.Show(this, Strings.TaskNameCannotBeLeftBlank, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			scheduler.SaveEntry(name, scriptBox.Text);
			entryName = name;
			DialogResult = DialogResult.OK;
		}
	}
}
