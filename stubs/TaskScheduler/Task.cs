// Part of the Microsoft.Win32.TaskScheduler stand-in (see TaskService.cs).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace Microsoft.Win32.TaskScheduler
{
	/// <summary>
	/// A registered task.
	/// </summary>
	public sealed class Task
	{
		private readonly string name;

		private readonly TaskDefinition definition = new TaskDefinition();

		private DateTime lastRunTime = DateTime.MinValue;

		internal Task(string name)
		{
			this.name = name;
		}

		public string Name
		{
			get { return name; }
		}

		public TaskDefinition Definition
		{
			get { return definition; }
		}

		/// <summary>
		/// Enabled and with at least one enabled trigger.
		/// </summary>
		public bool IsActive
		{
			get
			{
				if (!definition.Settings.Enabled)
				{
					return false;
				}
				foreach (Trigger trigger in definition.Triggers)
				{
					if (trigger.Enabled)
					{
						return true;
					}
				}
				return false;
			}
		}

		public DateTime LastRunTime
		{
			get { return lastRunTime; }
		}

		/// <summary>
		/// The next time one of the triggers fires, DateTime.MinValue when none will.
		/// </summary>
		public DateTime NextRunTime
		{
			get
			{
				DateTime next = DateTime.MinValue;
				if (!definition.Settings.Enabled)
				{
					return next;
				}
				DateTime now = DateTime.Now;
				foreach (Trigger trigger in definition.Triggers)
				{
					DateTime time = trigger.NextAfter(now);
					if (time != DateTime.MinValue && (next == DateTime.MinValue || time < next))
					{
						next = time;
					}
				}
				return next;
			}
		}

		/// <summary>
		/// The task in the Task Scheduler XML schema.
		/// </summary>
		public string Xml
		{
			get
			{
				XmlDocument document = new XmlDocument();
				XmlElement element = ToXml(document);
				document.AppendChild(element);
				StringBuilder text = new StringBuilder();
				using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true }))
				{
					document.Save(writer);
				}
				return text.ToString();
			}
		}

		/// <summary>
		/// Starts every exec action now and records the run time.
		/// </summary>
		public void Run()
		{
			// Processes are started directly by this program, under its own user. The real library
			// asks the Task Scheduler service to run the task and returns a RunningTask.
			foreach (Action action in definition.Actions)
			{
				if (action is ExecAction exec)
				{
					ProcessStartInfo info = new ProcessStartInfo(exec.Path, exec.Arguments ?? string.Empty)
					{
						UseShellExecute = false
					};
					if (!string.IsNullOrEmpty(exec.WorkingDirectory))
					{
						info.WorkingDirectory = exec.WorkingDirectory;
					}
					Process.Start(info);
				}
			}
			lastRunTime = DateTime.Now;
			Register();
		}

		/// <summary>
		/// Stores the task, replacing a stored task of the same name.
		/// </summary>
		internal void Register()
		{
			List<Task> tasks = TaskService.LoadAll();
			tasks.RemoveAll(t => t.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
			tasks.Add(this);
			TaskService.SaveAll(tasks);
		}

		internal XmlElement ToXml(XmlDocument document)
		{
			// This element has no namespace and carries name and lastRun attributes. The real Xml
			// is in the Task Scheduler namespace and has neither.
			XmlElement task = document.CreateElement("Task");
			task.SetAttribute("version", "1.2");
			task.SetAttribute("name", name);
			if (lastRunTime != DateTime.MinValue)
			{
				task.SetAttribute("lastRun", lastRunTime.ToString("o", CultureInfo.InvariantCulture));
			}
			XmlElement registration = document.CreateElement("RegistrationInfo");
			AddText(document, registration, "Author", definition.RegistrationInfo.Author);
			task.AppendChild(registration);
			XmlElement triggers = document.CreateElement("Triggers");
			foreach (Trigger trigger in definition.Triggers)
			{
				triggers.AppendChild(trigger.ToXml(document));
			}
			task.AppendChild(triggers);
			XmlElement settings = document.CreateElement("Settings");
			AddText(document, settings, "Enabled", definition.Settings.Enabled ? "true" : "false");
			task.AppendChild(settings);
			XmlElement actions = document.CreateElement("Actions");
			foreach (Action action in definition.Actions)
			{
				if (action is ExecAction exec)
				{
					XmlElement element = document.CreateElement("Exec");
					AddText(document, element, "Command", exec.Path);
					AddText(document, element, "Arguments", exec.Arguments);
					AddText(document, element, "WorkingDirectory", exec.WorkingDirectory);
					actions.AppendChild(element);
				}
			}
			task.AppendChild(actions);
			return task;
		}

		internal static Task FromXml(XmlElement element)
		{
			Task task = new Task(element.GetAttribute("name"));
			string lastRun = element.GetAttribute("lastRun");
			if (lastRun.Length > 0)
			{
				task.lastRunTime = DateTime.Parse(lastRun, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
			}
			task.definition.RegistrationInfo.Author = element.SelectSingleNode("RegistrationInfo/Author")?.InnerText;
			task.definition.Settings.Enabled = element.SelectSingleNode("Settings/Enabled")?.InnerText != "false";
			foreach (XmlElement trigger in element.SelectNodes("Triggers/*"))
			{
				task.definition.Triggers.Add(Trigger.FromXml(trigger));
			}
			foreach (XmlElement exec in element.SelectNodes("Actions/Exec"))
			{
				task.definition.Actions.Add(new ExecAction(exec.SelectSingleNode("Command")?.InnerText,
					exec.SelectSingleNode("Arguments")?.InnerText, exec.SelectSingleNode("WorkingDirectory")?.InnerText));
			}
			return task;
		}

		private static void AddText(XmlDocument document, XmlElement parent, string name, string value)
		{
			if (value == null)
			{
				return;
			}
			XmlElement element = document.CreateElement(name);
			element.InnerText = value;
			parent.AppendChild(element);
		}
	}
}
