// Part of the Microsoft.Win32.TaskScheduler stand-in (see TaskService.cs): the task editor of the TaskSchedulerEditor
// package, reduced to what a daily task has (enabled, start time, days between runs).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Win32.TaskScheduler
{
	public class TaskEditDialog : Form
	{
		private readonly Task task;

		private readonly bool registerOnAccept;

		private readonly CheckBox enabledBox = new CheckBox();

		private readonly DateTimePicker startPicker = new DateTimePicker();

		private readonly NumericUpDown intervalBox = new NumericUpDown();

		public TaskEditDialog(Task task, bool editable, bool registerOnAccept)
		{
			this.task = task;
			this.registerOnAccept = registerOnAccept;
			Text = task.Name;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ClientSize = new Size(320, 150);

			DailyTrigger trigger = null;
			foreach (Trigger t in task.Definition.Triggers)
			{
				trigger = t as DailyTrigger;
				if (trigger != null)
				{
					break;
				}
			}

			enabledBox.Text = "Enabled";
			enabledBox.Location = new Point(12, 12);
			enabledBox.Checked = task.Definition.Settings.Enabled;
			Label startLabel = new Label { Text = "Start", Location = new Point(12, 45), AutoSize = true };
			startPicker.Format = DateTimePickerFormat.Custom;
			startPicker.CustomFormat = "yyyy-MM-dd HH:mm";
			startPicker.Location = new Point(120, 42);
			startPicker.Width = 180;
			startPicker.Value = trigger != null ? trigger.StartBoundary : DateTime.Now;
			Label intervalLabel = new Label { Text = "Every (days)", Location = new Point(12, 78), AutoSize = true };
			intervalBox.Location = new Point(120, 75);
			intervalBox.Minimum = 1;
			intervalBox.Maximum = 365;
			intervalBox.Value = trigger != null ? trigger.DaysInterval : 1;
			Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(144, 112) };
			Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(228, 112) };
			okButton.Click += OkButton_Click;
			foreach (Control control in new Control[] { enabledBox, startLabel, startPicker, intervalLabel, intervalBox, okButton, cancelButton })
			{
				control.Enabled = editable || control == cancelButton;
				Controls.Add(control);
			}
			AcceptButton = okButton;
			CancelButton = cancelButton;
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			task.Definition.Settings.Enabled = enabledBox.Checked;
			// OK replaces every trigger with a single daily trigger, unlike the library's editor,
			// which keeps and edits the task's trigger list.
			task.Definition.Triggers.Clear();
			task.Definition.Triggers.Add(new DailyTrigger { StartBoundary = startPicker.Value, DaysInterval = (short)intervalBox.Value });
			if (registerOnAccept)
			{
				task.Register();
			}
		}
	}
}
