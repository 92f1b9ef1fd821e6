// Stand-in for Microsoft.Win32.TaskScheduler (the Windows Task Scheduler wrapper), which cannot run here: its NuGet
// package ends the Mono process on `new TaskService()`. Only the members that App.DataBagWizard.ScheduleDialog and
// ScriptScheduler call are here. Tasks are kept in an XML file (tasks.xml in the folder named by the environment
// variable TASKSCHEDULER_STORE, else ~/.local/share/TaskScheduler); Task.Run starts the action's program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Microsoft.Win32.TaskScheduler
{
	/// <summary>
	/// The connection to the task store.
	/// </summary>
	public sealed class TaskService : IDisposable
	{
		private readonly TaskFolder rootFolder;

		public TaskService()
		{
			rootFolder = new TaskFolder(this);
		}

		public TaskFolder RootFolder
		{
			get { return rootFolder; }
		}

		internal static string StorePath
		{
			get
			{
				string folder = Environment.GetEnvironmentVariable("TASKSCHEDULER_STORE");
				if (string.IsNullOrEmpty(folder))
				{
					folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TaskScheduler");
				}
				return Path.Combine(folder, "tasks.xml");
			}
		}

		/// <summary>
		/// Registers (or replaces) a task of the given name with one trigger and one action.
		/// </summary>
		public Task AddTask(string path, Trigger trigger, Action action)
		{
			Task task = new Task(path);
			task.Definition.RegistrationInfo.Author = Environment.UserName;
			task.Definition.Triggers.Add(trigger);
			task.Definition.Actions.Add(action);
			task.Register();
			return task;
		}

		/// <summary>
		/// The task of that name, or null when there is none.
		/// </summary>
		public Task GetTask(string path)
		{
			foreach (Task task in LoadAll())
			{
				if (task.Name.Equals(path, StringComparison.OrdinalIgnoreCase))
				{
					return task;
				}
			}
			return null;
		}

		internal static List<Task> LoadAll()
		{
			List<Task> tasks = new List<Task>();
			string file = StorePath;
			if (!File.Exists(file))
			{
				return tasks;
			}
			XmlDocument document = new XmlDocument();
			document.Load(file);
			foreach (XmlElement element in document.DocumentElement.ChildNodes)
			{
				tasks.Add(Task.FromXml(element));
			}
			return tasks;
		}

		internal static void SaveAll(List<Task> tasks)
		{
			string file = StorePath;
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			XmlDocument document = new XmlDocument();
			XmlElement root = document.CreateElement("Tasks");
			document.AppendChild(root);
			foreach (Task task in tasks)
			{
				root.AppendChild(task.ToXml(document));
			}
			document.Save(file);
		}

		public void Dispose()
		{
		}
	}
}
