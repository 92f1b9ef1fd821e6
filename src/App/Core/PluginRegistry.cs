/*
 * Keeps one process-wide list of export plugins, built on the first GetPlugins call by scanning
 * the module folder for files whose names start and end with fixed table strings. Each such file
 * is loaded into an ExportOptions and kept only if Load and IsValid both succeed; an exception is
 * logged and that file skipped. Lookups by name or key search the cached list, and the aliases
 * forward to them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Resources2;

namespace App.Core;

internal class PluginRegistry
{
	private static PluginRegistry instance;

	private List<ExportOptions> plugins;

	public List<ExportOptions> GetPlugins()
	{
		// Once built, the list is reused even if empty, so plugin files added to the folder later
		// are not seen.
		if (plugins != null)
		{
			return plugins;
		}
		plugins = new List<ExportOptions>();
		var folder = FileHelper.GetModuleFolder();
		Logger.LogMessage(LazyStringTable.LoadString2338() + folder);
		var array = Directory.GetFiles(folder);
		foreach (var text in array)
		{
			var fileName = Path.GetFileName(text);
			if (!fileName.StartsWith(LazyStringTable.LoadString2339()) || !fileName.EndsWith(LazyStringTable.LoadString2340())) continue;
			var plugin = new ExportOptions();
			try
			{
				checked
				{
					if (plugin.Load(text) && plugin.IsValid())
					{
						plugins.Add(plugin);
					}
				}
			}
			catch (Exception pException)
			{
				Logger.WriteLog(Logger.LogLevel.Persistent, LazyStringTable.LoadString2341() + text + LazyStringTable.GetString1714() + pException.Message);
			}
		}
		Logger.LogMessage(LazyStringTable.LoadString2342() + plugins.Count.ToString());
		return plugins;
	}

	public static PluginRegistry Instance()
	{
		return instance ??= new PluginRegistry();
	}

	/// <summary>
	/// Linear search with case-sensitive ordinal comparison; returns the first match or null.
	/// </summary>
	public ExportOptions FindByName(string name)
	{
		checked
		{
			for (var i = 0;
			     i < GetPlugins().Count;
			     i++)
			{
				if (GetPlugins()[i].GetName().Equals(name))
				{
					return GetPlugins()[i];
				}
			}
			return null;
		}
	}

	public ExportOptions FindByKey(string key)
	{
		checked
		{
			for (var i = 0;
			     i < GetPlugins().Count;
			     i++)
			{
				if (GetPlugins()[i].GetKey().Equals(key))
				{
					return GetPlugins()[i];
				}
			}
			return null;
		}
	}

	// The names other callers use: a stored plugin is found again by its key (ExportOptions.
	// GetFormatName), one named by the user or by the database's backend by its name.
	public static PluginRegistry GetInstance() => Instance();

	public static PluginRegistry Get() => Instance();

	public ExportOptions FromName(string name) => FindByName(name);

	public ExportOptions Find(string key) => FindByKey(key);

	public ExportOptions FindByBackend(string name) => FindByName(name);

	public ExportOptions FindPlugin(string name) => FindByName(name);
}
