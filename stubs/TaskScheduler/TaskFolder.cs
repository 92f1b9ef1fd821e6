// Part of the Microsoft.Win32.TaskScheduler stand-in (see TaskService.cs).
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Win32.TaskScheduler
{
	public sealed class TaskFolder
	{
		private readonly TaskService service;

		internal TaskFolder(TaskService service)
		{
			this.service = service;
		}

		/// <summary>
		/// Removes the task; with exceptionOnNotExists a missing task throws FileNotFoundException.
		/// </summary>
		public void DeleteTask(string name, bool exceptionOnNotExists = true)
		{
			List<Task> tasks = TaskService.LoadAll();
			int removed = tasks.RemoveAll(t => t.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
			if (removed == 0)
			{
				if (exceptionOnNotExists)
				{
					throw new FileNotFoundException("The task does not exist.", name);
				}
				return;
			}
			TaskService.SaveAll(tasks);
		}
	}
}
