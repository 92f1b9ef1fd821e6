using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Json;
using App.Core;

namespace App.Connections
{
	/// <summary>
	/// The connection strings the user saved under friendly names, kept as JSON in the program's
	/// data folder and read on first use.
	/// </summary>
	public class ConnectionStore
	{
		private const string FileName = "ConnectionStrings.json";

		private static ConnectionStore instance;

		private readonly List<SavedConnection> connections;

		private ConnectionStore()
		{
			connections = Load();
		}

		public static ConnectionStore GetInstance()
		{
			// Built on the first call, which is also when the file is read. Later calls share the
			// same instance and list.
			return instance ?? (instance = new ConnectionStore());
		}

		public List<SavedConnection> GetAll()
		{
			// Returns the live list, not a copy. Changes made by callers are what Save writes.
			return connections;
		}

		public void Save()
		{
			try
			{
				// FileMode.Create truncates an existing file, so the whole list is rewritten on
				// every save.
				using (FileStream stream = new FileStream(GetPath(), FileMode.Create))
				{
					new DataContractJsonSerializer(typeof(List<SavedConnection>)).WriteObject(stream, connections);
				}
			}
			catch (Exception ex)
			{
				// Write failures are only logged. The caller gets no signal, and the in-memory
				// list stays as it was.
				Logger.Log(Logger.LogLevel.Error2, GetPath() + ": " + ex.Message);
			}
		}

		private static List<SavedConnection> Load()
		{
			string path = GetPath();
			if (!File.Exists(path))
			{
				return new List<SavedConnection>();
			}
			try
			{
				using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
				{
					// A null result from the serializer becomes an empty list. A missing file or a
					// read or parse failure also yields an empty list, so callers never get null.
					return (List<SavedConnection>)new DataContractJsonSerializer(typeof(List<SavedConnection>)).ReadObject(stream) ?? new List<SavedConnection>();
				}
			}
			catch (Exception ex)
			{
				Logger.Log(Logger.LogLevel.Error2, path + ": " + ex.Message);
				return new List<SavedConnection>();
			}
		}

		private static string GetPath()
		{
			return Path.Combine(FileHelper.GetAppDataFolder(), FileName);
		}
	}
}
