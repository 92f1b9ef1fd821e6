// Part of the Microsoft.Win32.TaskScheduler stand-in (see TaskService.cs).
using System.Collections.Generic;

namespace Microsoft.Win32.TaskScheduler
{
	public sealed class TaskDefinition
	{
		public RegistrationInfo RegistrationInfo { get; } = new RegistrationInfo();

		public TaskSettings Settings { get; } = new TaskSettings();

		public List<Trigger> Triggers { get; } = new List<Trigger>();

		public List<Action> Actions { get; } = new List<Action>();
	}

	public sealed class RegistrationInfo
	{
		public string Author { get; set; }
	}

	public sealed class TaskSettings
	{
		public bool Enabled { get; set; } = true;
	}
}
