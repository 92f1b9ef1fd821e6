using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using App.Connections;
using App.Core;
using WinSQL.Properties;

namespace Dialogs
{
	/// <summary>
	/// Shows an SQL script with a note above it; the script can be edited and run against the
	/// window's database with the action button.
	/// </summary>
	public class IndexRecreateDialog : Form
	{
		private readonly Label noteLabel = new Label();

		private readonly TextBox scriptBox = new TextBox();

		private readonly Button runButton = new Button();

		private readonly Button cancelButton = new Button();

		private Database3 database;

		public IndexRecreateDialog(string note)
		{
			noteLabel.Dock = DockStyle.Top;
			noteLabel.Height = 48;
			noteLabel.Padding = new Padding(8);
			noteLabel.Text = note;
			// A null or empty note hides the label, so the script box also takes its height.
			noteLabel.Visible = !string.IsNullOrEmpty(note);
			scriptBox.Dock = DockStyle.Fill;
			scriptBox.Multiline = true;
			scriptBox.ScrollBars = ScrollBars.Both;
			scriptBox.WordWrap = false;
			scriptBox.AcceptsReturn = true;
			scriptBox.Font = new Font(FontFamily.GenericMonospace, 9f);
			Panel buttonPanel = new Panel { Dock = DockStyle.Bottom, Height = 40 };
			runButton.AutoSize = true;
			runButton.Location = new Point(330, 8);
			runButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cancelButton.Text = Strings.Cancel;
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new Point(430, 8);
			cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			buttonPanel.Controls.AddRange(new Control[] { runButton, cancelButton });
			// The script box is added before the label and the button panel, so it is docked last
			// and fills only the space they leave.
			Controls.Add(scriptBox);
			Controls.Add(noteLabel);
			Controls.Add(buttonPanel);
			ClientSize = new Size(515, 360);
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			MinimizeBox = false;
			// Escape closes through the cancel button with Cancel, which ShowScript reports as
			// false.
			CancelButton = cancelButton;
			runButton.Click += RunButton_Click;
		}

		/// <summary>
		/// Shows the script; true when it was run without an error.
		/// </summary>
		public bool ShowScript(IWin32Window owner, Database3 db, string script, string title, string actionText)
		{
			database = db;
			Text = title;
			runButton.Text = actionText;
			scriptBox.Text = script;
			// Puts the caret at the start with nothing selected.
			scriptBox.Select(0, 0);
			return ShowDialog(owner) == DialogResult.OK;
		}

		/// <summary>
		/// Shows one statement, as ShowScript.
		/// </summary>
		public bool ShowStatement(IWin32Window owner, Database3 db, string statement, string title, string actionText)
		{
			return ShowScript(owner, db, statement, title, actionText);
		}

		private void RunButton_Click(object sender, EventArgs e)
		{
			StringBuilder messages = new StringBuilder();
			int succeeded;
			string error;
			Logger.SetWaitCursor(this, true);
			int total = database.ExecuteScriptBlocks(scriptBox.Text, out succeeded, out error, true, messages);
			Logger.SetWaitCursor(this, false);
			// Any failed block keeps the dialog open with the script still editable. The single
			// error text is preferred over the collected messages.
			if (total != succeeded)
			{
				Logger.ShowError(this, string.IsNullOrEmpty(error) ? messages.ToString() : error);
				return;
			}
			// Setting DialogResult closes the modal dialog, and this is the only path that yields
			// OK.
			DialogResult = DialogResult.OK;
		}
	}
}
