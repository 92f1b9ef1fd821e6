using System;
using System.Collections.Generic;
using System.IO;
using App.Core;
using Microsoft.Win32.TaskScheduler;

namespace App.DataBagWizard
{
	/// <summary>
	/// The saved scheduler entries: one SQL script file a entry, in the Scheduler folder of the
	/// program's data folder; an entry with a schedule also has a Task Scheduler task of its name.
	/// </summary>
	public class ScriptScheduler
	{
		private const string ScriptExtension = ".sql";

		private readonly string folder;

		public ScriptScheduler()
		{
			folder = Path.Combine(FileHelper.GetAppDataFolder(), "Scheduler");
			Directory.CreateDirectory(folder);
		}

		/// <summary>
		/// The entry names, sorted.
		/// </summary>
		public List<string> ListNames()
		{
			List<string> names = new List<string>();
			foreach (string file in Directory.GetFiles(folder, "*" + ScriptExtension))
			{
				names.Add(Path.GetFileNameWithoutExtension(file));
			}
			names.Sort(StringComparer.OrdinalIgnoreCase);
			return names;
		}

		public string GetScriptPath(string name)
		{
			return Path.Combine(folder, name + ScriptExtension);
		}

		/// <summary>
		/// The scheduled task of the entry, null when it has no schedule.
		/// </summary>
		public Task FindTask(string name)
		{
			using (TaskService service = new TaskService())
			{
				return service.GetTask(name);
			}
		}

		/// <summary>
		/// Writes the entry's script, creating the entry when it is new.
		/// </summary>
		public void SaveEntry(string name, string script)
		{
			File.WriteAllText(GetScriptPath(name), script);
		}

		/// <summary>
		/// Deletes the entry's script file.
		/// </summary>
		public void RemoveEntry(string name)
		{
			string path = GetScriptPath(name);
			if (File.Exists(path))
			{
				File.Delete(path);
			}
		}
	}
}
