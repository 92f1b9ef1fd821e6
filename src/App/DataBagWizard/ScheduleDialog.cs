/*
 * Lists the script entries known to a ScriptScheduler and lets the user attach, edit, run or
 * remove Windows Task Scheduler tasks for them. Row 0 of the list box is a fixed placeholder for
 * adding a task. Every other row is tagged either with the entry name, meaning no registered task
 * was found, or with the registered Task object. TaskList_SelectedIndexChanged reads that tag to
 * fill the details box and set the buttons, and each handler that changes a tag calls it again to
 * refresh. CreateTask registers a daily-trigger task and then opens the task editor, while
 * DeleteSchedule_Click removes the registered task and sets the tag back to a name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using App.Core;
using Controls;
using Data.Generation;
using Dialogs;
using Microsoft.Win32.TaskScheduler;
using Resources2;
using WinSQL.Logic;
using WinSQL.Properties;

namespace App.DataBagWizard
{
    public class ScheduleDialog : Form
    {
        /// <summary>
        /// Read once when the dialog is built. TaskList_SelectedIndexChanged switches the
        /// add-schedule button caption between these two texts, depending on whether the selected
        /// row already has a registered task.
        /// </summary>
        private readonly string addScheduleText = Strings.AddSchedule;
        private readonly string modifyScheduleText = Strings.ModifySchedule;
        /// <summary>
        /// Stays null until ShowForConnection sets it. This form only passes it on to the task
        /// entry dialog in EditTask_Click.
        /// </summary>
        private ConnParamHolder connection;
        private ContextMenu contextMenu;
        /// <summary>
        /// Created in InitializeControls before LoadTasks runs. It supplies the entry names and
        /// script paths and removes entries when a task is deleted.
        /// </summary>
        private ScriptScheduler scheduler;
        private BorderedPanel topPanel;
        private TransparentImageButton deleteScheduleButton;
        private TransparentImageButton addScheduleButton;
        private TransparentImageButton modifyTaskButton;
        private TransparentImageButton addTaskButton;
        private ImageListBox taskListBox;
        private Label existingTasksLabel;
        private BorderedPanel bottomPanel;
        private TransparentImageButton closeButton;
        private TransparentImageButton guideMeButton;
        private BorderedPanel detailsPanel;
        private TextBox detailsTextBox;
        private Label detailsLabel;
        private System.ComponentModel.IContainer components = null;

        public ScheduleDialog()
        {
            // InitializeComponent must run first, because the other two calls set properties on
            // the controls it creates. CancelButton makes Escape close the dialog.
            InitializeComponent();
            LocalizeControls();
            InitializeControls();
            CancelButton = closeButton;
        }

        private void InitializeControls()
        {
            addTaskButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.aWz);
            addScheduleButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.aWp);
            deleteScheduleButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.aWJ);
            modifyTaskButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.awC);
            closeButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.CloseIcon);
            guideMeButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.aWo);
            // Must be assigned before LoadTasks, which calls scheduler.ListNames.
            scheduler = new ScriptScheduler();

            taskListBox.Images = ImageCatalog.A().a();
            taskListBox.ItemHeight = 18;
            LoadTasks();
            taskListBox.SelectedIndexChanged += TaskList_SelectedIndexChanged;
            taskListBox.DoubleClick += TaskList_DoubleClick;
            closeButton.Click += CloseButton_Click;
            // The modify and add buttons share one handler. EditTask_Click tells them apart by
            // comparing sender with modifyTaskButton.
            modifyTaskButton.Click += EditTask_Click;
            addTaskButton.Click += EditTask_Click;
            deleteScheduleButton.Click += DeleteSchedule_Click;
            // Disabled until a selection change enables it, since no row is selected yet.
            modifyTaskButton.Enabled = false;
            addScheduleButton.Click += AddSchedule_Click;
            contextMenu = new ContextMenu();
            var runNowItem = new MenuItem(Strings.RunNow);
            var deleteTaskItem = new MenuItem(Strings.DeleteTask);
            var viewScriptItem = new MenuItem(Strings.ViewScript);
            contextMenu.MenuItems.Add(runNowItem);
            contextMenu.MenuItems.Add(LazyStringTable.sB());
            contextMenu.MenuItems.Add(deleteTaskItem);
            contextMenu.MenuItems.Add(viewScriptItem);
            runNowItem.Click += RunNow_Click;
            deleteTaskItem.Click += DeleteTask_Click;
            viewScriptItem.Click += ViewScript_Click;
            guideMeButton.Click += GuideMe_Click;
            taskListBox.ContextMenu = contextMenu;
        }

        private Task CreateTask(string name, string scriptPath)
        {
            // AddTask registers the task in the root folder at once, so the task already exists
            // with a daily trigger before the editor opens. The editor then works on that
            // registered task.
            using var service = new TaskService();
            var action = new ExecAction(FileHelper.G(), scriptPath, FileHelper.H());
            Trigger trigger = new DailyTrigger();
            var task = service.AddTask(name, trigger, action);
            ShowTaskEditor(task);
            return task;
        }

        public void ShowForConnection(IWin32Window owner, ConnParamHolder connParams)
        {
            // The connection is stored before the modal ShowDialog call, so the handlers that run
            // while the dialog is open can see it.
            connection = connParams;
            ShowDialog(owner);
        }

        private void LoadTasks()
        {
            // Added first so it always sits at index 0. Every handler's SelectedIndex == 0 check
            // relies on this.
            var newTaskItem = new ListItem(LazyStringTable.ahv(), 130);
            newTaskItem.Bold = true;
            var firstItem = newTaskItem;
            taskListBox.Items.Add(firstItem);
            List<string> names = scheduler.ListNames();
            foreach (var name in names)
            {
                var task = scheduler.FindTask(name);
                object tag;
                // A null FindTask result means the entry has no registered task. The row is then
                // tagged with the plain name, which the other handlers read as the unscheduled
                // state.
                if (task == null)
                {
                    tag = name;
                }
                else tag = task;
                var item = new ListItem(name, 102, tag);
                taskListBox.Items.Add(item);
            }
        }

        private string GetLastRunText(Task task)
        {
            var time = task.LastRunTime;
            // A DateTime.MinValue time is shown as a fixed text rather than formatted.
            // GetNextRunText does the same.
            if (time.Equals(DateTime.MinValue)) return LazyStringTable.ahW();
            return time.ToString(LazyStringTable.qi());
        }

        private string GetNextRunText(Task task)
        {
            var time = task.NextRunTime;
            if (time.Equals(DateTime.MinValue)) return LazyStringTable.ahw();
            return time.ToString(LazyStringTable.qi());
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Removes only the registered Windows task. The list row and the scheduler entry stay, so
        /// the row falls back to the unscheduled state. The handler ignores sender, which is why
        /// AddSchedule_Click can call it with null.
        /// </summary>
        private void DeleteSchedule_Click(object sender, EventArgs e)
        {
            if (taskListBox.SelectedIndex == 0)
            {
                return;
            }

            if (taskListBox.SelectedItem is ListItem item)
            {
                if (item.GetTag() is Task task)
                {
                    var taskName = task.Name;
                    using (var service = new TaskService())
                    {
                        // In the TaskScheduler library, true asks DeleteTask to throw if the task
                        // is absent. No exception is caught here.
                        service.RootFolder.DeleteTask(taskName, true);
                    }

                    // Retagging with the name, followed by the refresh, moves the row to the
                    // add-schedule state without reloading the list.
                    item.SetTag(taskName);
                    TaskList_SelectedIndexChanged(taskListBox, null);
                }
            }
        }

        private void DeleteTask_Click(object sender, EventArgs e)
        {
            if (taskListBox.SelectedIndex == 0)
            {
                return;
            }

            // Continues only when Logger.A returns true for the confirmation text.
            if (!Logger.A(
                Strings.ThisWillPermanentlyDeleteTheTaskAreYouSure,
                LazyStringTable.adY()))
            {
                return;
            }

            // The registered task is removed first, if one exists. Example: a row "Nightly" tagged
            // with a Task has its task deleted and its tag set to "Nightly". The steps below then
            // remove the "Nightly" entry and the row.
            DeleteSchedule_Click(taskListBox, e);
            if (taskListBox.SelectedItem is ListItem item)
            {
                // Uses the row's display text rather than its tag, so it gets a name whichever tag
                // type the row holds.
                var taskName = item.Text;
                if (!string.IsNullOrEmpty(taskName))
                {
                    scheduler.RemoveEntry(taskName);
                }

                taskListBox.Items.RemoveAt(taskListBox.SelectedIndex);
            }
        }

        private void GuideMe_Click(object sender, EventArgs e)
        {
            FileHelper.H(SqlFragments.GetInstance().GetCommentStart());
        }

        private void TaskList_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the placeholder acts as the add button and any other row acts as
            // modify. With no selection the index is -1, so nothing happens.
            if (taskListBox.SelectedIndex == 0)
            {
                EditTask_Click(addTaskButton, e);
            }
            else if (taskListBox.SelectedIndex > 0)
            {
                EditTask_Click(modifyTaskButton, e);
            }
        }

        /// <summary>
        /// Maps the selection to one of four states. The placeholder enables only the add-task
        /// button. A missing item disables everything. A name tag enables add schedule and modify.
        /// A Task tag enables every button and lists its details. Any other tag type disables
        /// everything.
        /// </summary>
        private void TaskList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (taskListBox.SelectedIndex == 0)
            {
                detailsTextBox.Text = Strings.DoubleClickToAddANewTask;
                deleteScheduleButton.Enabled = false;
                addScheduleButton.Enabled = false;
                modifyTaskButton.Enabled = false;
                addTaskButton.Enabled = true;
                return;
            }

            if (!(taskListBox.SelectedItem is ListItem item))
            {
                detailsTextBox.Text = Strings.ErrorSelectedItemIsNull;
                deleteScheduleButton.Enabled = false;
                addScheduleButton.Enabled = false;
                modifyTaskButton.Enabled = false;
                addTaskButton.Enabled = false;
                return;
            }

            if (item.GetTag() is string)
            {
                detailsTextBox.Text = Strings.NoScheduleHasBeenAssignedClickTheAddScheduleButton;
                deleteScheduleButton.Enabled = false;
                addScheduleButton.Enabled = true;
                modifyTaskButton.Enabled = true;
                addTaskButton.Enabled = true;
                addScheduleButton.Text = addScheduleText;
                return;
            }

            if (item.GetTag() is Task task)
            {
                var details = new StringBuilder();
                // Reading the task's definition, state or run times can throw. The message then
                // goes into the details box and the button states keep their previous values.
                try
                {
                    details.Append(FileHelper.A(LazyStringTable.ahX(), 15, ' ')).Append(LazyStringTable.SV()).Append(task.Definition.RegistrationInfo.Author)
                        .Append(Logger.Ma);
                    details.Append(FileHelper.A(LazyStringTable.GetCachedString1241(), 15, ' ')).Append(LazyStringTable.SV())
                        .Append(task.IsActive ? LazyStringTable.ahY() : LazyStringTable.ahx())
                        .Append(Logger.Ma);
                    details.Append(FileHelper.A(LazyStringTable.ahy(), 15, ' ')).Append(LazyStringTable.SV()).Append(GetLastRunText(task)).Append(Logger.Ma);
                    details.Append(FileHelper.A(LazyStringTable.ahZ(), 15, ' ')).Append(LazyStringTable.SV()).Append(GetNextRunText(task)).Append(Logger.Ma);
                }
                catch (Exception ex)
                {
                    detailsTextBox.Text = LazyStringTable.ahz() + ex.Message;
                    return;
                }

                detailsTextBox.Text = details.ToString();
                deleteScheduleButton.Enabled = true;
                addScheduleButton.Enabled = true;
                addScheduleButton.Text = modifyScheduleText;
                modifyTaskButton.Enabled = true;
                addTaskButton.Enabled = true;
                return;
            }

            deleteScheduleButton.Enabled = false;
            addScheduleButton.Enabled = false;
            modifyTaskButton.Enabled = false;
            addTaskButton.Enabled = false;
            detailsTextBox.Text = Strings.ErrorListBoxItemIsOfUnexpectedType;
        }

        /// <summary>
        /// Acts on the tag. A name tag creates a new task for that entry. A Task tag either
        /// rebuilds the task or opens the editor on the existing one, depending on NeedsRecreation.
        /// </summary>
        private void AddSchedule_Click(object sender, EventArgs e)
        {
            if (taskListBox.SelectedIndex == 0)
            {
                return;
            }

            if (taskListBox.SelectedItem is ListItem item)
            {
                var entryName = item.GetTag() as string;
                if (!string.IsNullOrEmpty(entryName))
                {
                    var scriptPath = scheduler.GetScriptPath(entryName);
                    // The task is named after the scheduler entry, so LoadTasks can match it by
                    // that name next time through FindTask.
                    var newTask = CreateTask(entryName, scriptPath);
                    item.SetTag(newTask);
                    TaskList_SelectedIndexChanged(taskListBox, null);
                    return;
                }

                if (item.GetTag() is Task task)
                {
                    if (NeedsRecreation(task))
                    {
                        // Proceeds only when Logger.A returns true for the prompt.
                        if (Logger.A(LazyStringTable.aIA(), LazyStringTable.adY()))
                        {
                            // The name and script path are read before DeleteSchedule_Click retags
                            // the row. DeleteSchedule_Click works on the selected row, which is
                            // still this one.
                            var taskName = task.Name;
                            var scriptPath = scheduler.GetScriptPath(taskName);
                            DeleteSchedule_Click(null, null);
                            var newTask = CreateTask(taskName, scriptPath);
                            item.SetTag(newTask);
                            TaskList_SelectedIndexChanged(taskListBox, null);
                            return;
                        }

                        return;
                    }

                    ShowTaskEditor(task);
                    TaskList_SelectedIndexChanged(taskListBox, null);
                }
            }
        }

        private void EditTask_Click(object sender, EventArgs e)
        {
            // With the add button, taskName keeps this default value. With the modify button, it
            // takes the selected row's ToString().
            string taskName = LazyStringTable.E();
            if (sender == modifyTaskButton)
            {
                taskName = taskListBox.SelectedItem.ToString();
            }

            using (var dialog = new TaskEntryDialog())
            {
                // The list changes only when dialog.A returns true and taskName is still null or
                // empty. A new row is then appended, tagged with its own name, so it starts
                // unscheduled. Modifying an existing row does not change the list.
                if (dialog.A(this, taskName, connection, scheduler, this))
                {
                    if (string.IsNullOrEmpty(taskName))
                    {
                        taskName = dialog.B();
                        var newItem = new ListItem(taskName, 102, taskName);
                        taskListBox.Items.Add(newItem);
                    }
                }
            }
        }

        private void RunNow_Click(object sender, EventArgs e)
        {
            if (taskListBox.SelectedIndex == 0)
            {
                return;
            }

            if (!(taskListBox.SelectedItem is ListItem item))
            {
                return;
            }

            try
            {
                // An unscheduled entry is started directly with Process.Start, without the Task
                // Scheduler, and its launch errors are logged here. A registered task is started
                // through Task.Run.
                var entryName = item.GetTag() as string;
                if (!string.IsNullOrEmpty(entryName))
                {
                    var scriptPath = scheduler.GetScriptPath(entryName);
                    var executable = FileHelper.G();
                    try
                    {
                        Process.Start(executable, scriptPath);
                    }
                    catch (Exception ex)
                    {
                        Logger.a(ex.Message);
                    }

                    return;
                }

                if (item.GetTag() is Task task)
                {
                    task.Run();
                }
            }
            catch (Exception ex)
            {
                Logger.a(LazyStringTable.aIa() + ex.Message);
            }
        }

        private void ViewScript_Click(object sender, EventArgs e)
        {
            if (taskListBox.SelectedIndex == 0)
            {
                return;
            }

            if (taskListBox.SelectedItem is ListItem item)
            {
                using (var scriptDialog = new SqlScriptDialog())
                {
                    // Looks up the script by the row text, so it works whether or not the row has
                    // a registered task. The dialog opens only when FileHelper.a returns true and
                    // supplies the script text.
                    var entryName = item.Text;
                    var scriptPath = scheduler.GetScriptPath(entryName);
                    if (FileHelper.a(scriptPath, out var script))
                    {
                        scriptDialog.ShowScript(script, LazyStringTable.aIB() + entryName, this);
                    }
                }
            }
        }

        /// <summary>
        /// Parses the task's registered XML and compares one attribute on the root element with a
        /// fixed value. A missing root, a missing attribute or any failure returns false, and
        /// AddSchedule_Click then edits the existing task instead of rebuilding it.
        /// </summary>
        private bool NeedsRecreation(Task task)
        {
            // Preset so that the log entry has a value to show even if reading task.Xml throws.
            var taskXml = LazyStringTable.aIb();
            try
            {
                taskXml = task.Xml;
                var document = new XmlDocument();
                document.LoadXml(taskXml);
                if ((document.DocumentElement != null) && document.DocumentElement.HasAttributes)
                {
                    var attribute = document.DocumentElement.Attributes[LazyStringTable.XF()];
                    if (attribute != null)
                    {
                        return attribute.Value.Equals(LazyStringTable.aIC());
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.A(Logger.LogLevel.Error, LazyStringTable.aIc() + taskXml + LazyStringTable.PK() + ex);
            }

            return false;
        }

        private void ShowTaskEditor(Task task)
        {
            try
            {
                // In the TaskScheduler library, the two true arguments make the dialog editable
                // and register the task when it is accepted. Errors are logged and not rethrown,
                // so callers go on to refresh the details.
                using (var editor = new TaskEditDialog(task, true, true))
                {
                    editor.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Logger.a(LazyStringTable.aID() + ex.Message);
            }
        }

        private void LocalizeControls()
        {
            // Replaces the texts that InitializeComponent set, so it must run after that method.
            detailsLabel.Text = Strings.ScheduleDetails;
            closeButton.Text = Strings.Close;
            guideMeButton.Text = Strings.GuideMe;
            deleteScheduleButton.Text = Strings.DeleteSchedule;
            addScheduleButton.Text = Strings.AddSchedule;
            modifyTaskButton.Text = Strings.ModifyTask;
            addTaskButton.Text = Strings.AddTask;
            existingTasksLabel.Text = Strings.ExistingTasks;
            Text = Strings.WinsqlTaskScheduler;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three docked panels. The fill panel is added to Controls before the bottom and
        /// top panels. WinForms docks controls in reverse order of addition, so the top and bottom
        /// panels claim their edges and the details panel takes the space between them. The list
        /// box images start as null and are set in InitializeControls.
        /// </summary>
        private void InitializeComponent()
        {
            detailsPanel = new BorderedPanel();
            detailsTextBox = new TextBox();
            detailsLabel = new Label();
            bottomPanel = new BorderedPanel();
            closeButton = new TransparentImageButton();
            guideMeButton = new TransparentImageButton();
            topPanel = new BorderedPanel();
            deleteScheduleButton = new TransparentImageButton();
            addScheduleButton = new TransparentImageButton();
            modifyTaskButton = new TransparentImageButton();
            addTaskButton = new TransparentImageButton();
            taskListBox = new ImageListBox();
            existingTasksLabel = new Label();
            detailsPanel.SuspendLayout();
            bottomPanel.SuspendLayout();
            topPanel.SuspendLayout();
            SuspendLayout();
            detailsPanel.Controls.Add(detailsTextBox);
            detailsPanel.Controls.Add(detailsLabel);
            detailsPanel.Dock = DockStyle.Fill;
            detailsPanel.Location = new System.Drawing.Point(0, 193);
            detailsPanel.Name = LazyStringTable.aId();
            detailsPanel.Size = new System.Drawing.Size(487, 179);
            detailsPanel.TabIndex = 2;
            detailsTextBox.Dock = DockStyle.Bottom;
            detailsTextBox.Font = new System.Drawing.Font(LazyStringTable.BB(), 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, (byte)0);
            detailsTextBox.Location = new System.Drawing.Point(0, 33);
            detailsTextBox.Multiline = true;
            detailsTextBox.Name = LazyStringTable.aIE();
            detailsTextBox.Size = new System.Drawing.Size(487, 146);
            detailsTextBox.TabIndex = 1;
            detailsLabel.AutoSize = true;
            detailsLabel.Font = new System.Drawing.Font(LazyStringTable.aAt(), 8.25F,
                System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline,
                System.Drawing.GraphicsUnit.Point, (byte)0);
            detailsLabel.Location = new System.Drawing.Point(16, 11);
            detailsLabel.Name = LazyStringTable.aAk();
            detailsLabel.Size = new System.Drawing.Size(105, 13);
            detailsLabel.TabIndex = 0;
            detailsLabel.Text = LazyStringTable.aIe();
            bottomPanel.Controls.Add(closeButton);
            bottomPanel.Controls.Add(guideMeButton);
            bottomPanel.Dock = DockStyle.Bottom;
            bottomPanel.Location = new System.Drawing.Point(0, 372);
            bottomPanel.Name = LazyStringTable.aIF();
            bottomPanel.Size = new System.Drawing.Size(487, 48);
            bottomPanel.TabIndex = 1;
            closeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            closeButton.Location = new System.Drawing.Point(380, 8);
            closeButton.Name = LazyStringTable.zd();
            closeButton.Size = new System.Drawing.Size(95, 28);
            closeButton.TabIndex = 1;
            closeButton.Text = LazyStringTable.ZG();
            closeButton.TransparentColor = System.Drawing.Color.White;
            closeButton.UseVisualStyleBackColor = true;
            guideMeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            guideMeButton.Location = new System.Drawing.Point(19, 8);
            guideMeButton.Name = LazyStringTable.aFt();
            guideMeButton.Size = new System.Drawing.Size(95, 28);
            guideMeButton.TabIndex = 0;
            guideMeButton.Text = LazyStringTable.aek();
            guideMeButton.TransparentColor = System.Drawing.Color.White;
            guideMeButton.UseVisualStyleBackColor = true;
            topPanel.Controls.Add(deleteScheduleButton);
            topPanel.Controls.Add(addScheduleButton);
            topPanel.Controls.Add(modifyTaskButton);
            topPanel.Controls.Add(addTaskButton);
            topPanel.Controls.Add(taskListBox);
            topPanel.Controls.Add(existingTasksLabel);
            topPanel.Dock = DockStyle.Top;
            topPanel.Location = new System.Drawing.Point(0, 0);
            topPanel.Name = LazyStringTable.aIf();
            topPanel.Size = new System.Drawing.Size(487, 193);
            topPanel.TabIndex = 0;
            deleteScheduleButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            deleteScheduleButton.Location = new System.Drawing.Point(350, 147);
            deleteScheduleButton.Name = LazyStringTable.aIG();
            deleteScheduleButton.Size = new System.Drawing.Size(125, 28);
            deleteScheduleButton.TabIndex = 5;
            deleteScheduleButton.Text = LazyStringTable.aIg();
            deleteScheduleButton.TransparentColor = System.Drawing.Color.White;
            deleteScheduleButton.UseVisualStyleBackColor = true;
            addScheduleButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            addScheduleButton.Location = new System.Drawing.Point(350, 114);
            addScheduleButton.Name = LazyStringTable.aIH();
            addScheduleButton.Size = new System.Drawing.Size(125, 28);
            addScheduleButton.TabIndex = 4;
            addScheduleButton.Text = LazyStringTable.aIh();
            addScheduleButton.TransparentColor = System.Drawing.Color.White;
            addScheduleButton.UseVisualStyleBackColor = true;
            modifyTaskButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            modifyTaskButton.Location = new System.Drawing.Point(350, 75);
            modifyTaskButton.Name = LazyStringTable.aII();
            modifyTaskButton.Size = new System.Drawing.Size(125, 28);
            modifyTaskButton.TabIndex = 3;
            modifyTaskButton.Text = LazyStringTable.aIi();
            modifyTaskButton.TransparentColor = System.Drawing.Color.White;
            modifyTaskButton.UseVisualStyleBackColor = true;
            addTaskButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            addTaskButton.Location = new System.Drawing.Point(350, 41);
            addTaskButton.Name = LazyStringTable.aIJ();
            addTaskButton.Size = new System.Drawing.Size(125, 28);
            addTaskButton.TabIndex = 2;
            addTaskButton.Text = LazyStringTable.aIj();
            addTaskButton.TransparentColor = System.Drawing.Color.White;
            addTaskButton.UseVisualStyleBackColor = true;
            taskListBox.ToggleOnDoubleClick = false;
            taskListBox.DrawMode = DrawMode.OwnerDrawFixed;
            taskListBox.FormattingEnabled = true;
            taskListBox.Images = (ImageList)null;
            taskListBox.Location = new System.Drawing.Point(16, 41);
            taskListBox.Name = LazyStringTable.agZ();
            taskListBox.Size = new System.Drawing.Size(314, 134);
            taskListBox.TabIndex = 1;
            existingTasksLabel.AutoSize = true;
            existingTasksLabel.Font = new System.Drawing.Font(LazyStringTable.aAt(), 8.25F,
                System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline,
                System.Drawing.GraphicsUnit.Point, (byte)0);
            existingTasksLabel.Location = new System.Drawing.Point(13, 13);
            existingTasksLabel.Name = LazyStringTable.zA();
            existingTasksLabel.Size = new System.Drawing.Size(85, 13);
            existingTasksLabel.TabIndex = 0;
            existingTasksLabel.Text = LazyStringTable.aIK();
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(487, 420);
            Controls.Add(detailsPanel);
            Controls.Add(bottomPanel);
            Controls.Add(topPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = LazyStringTable.aIk();
            StartPosition = FormStartPosition.CenterParent;
            Text = LazyStringTable.aIL();
            detailsPanel.ResumeLayout(false);
            detailsPanel.PerformLayout();
            bottomPanel.ResumeLayout(false);
            topPanel.ResumeLayout(false);
            topPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
