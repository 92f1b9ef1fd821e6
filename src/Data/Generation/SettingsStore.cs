using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using App.Connections;
using App.Core;

namespace Data.Generation {
	/// <summary>
	/// Named queries: each is a ConnectionSettings (Description = the name, Database = the SQL,
	/// plus the connection it runs on) kept as one XML file "name.nsql" in the named-query folder.
	/// </summary>
	public class SettingsStore {
		private const string FolderName = "NamedQueries";

		private const string Extension = ".nsql";

		public void SaveSettings(ConnectionSettings settings, string query) {
			settings.Database = query;
			string folder = GetFolder();
			Directory.CreateDirectory(folder);
			XmlSerializer serializer = new XmlSerializer(typeof(ConnectionSettings));
			using (StreamWriter writer = new StreamWriter(GetPath(settings.Description))) {
				serializer.Serialize(writer, settings);
			}
		}

		/// <summary>
		/// Null when no query has this name or its file cannot be read.
		/// </summary>
		public ConnectionSettings LoadSettings(string name) {
			string path = GetPath(name);
			if (!File.Exists(path)) {
				return null;
			}

			try {
				XmlSerializer serializer = new XmlSerializer(typeof(ConnectionSettings));
				using (StreamReader reader = new StreamReader(path)) {
					return serializer.Deserialize(reader) as ConnectionSettings;
				}
			}
			catch (Exception ex) {
				Logger.A(Logger.LogLevel.Error2, path + ": " + ex.Message);
				return null;
			}
		}

		public bool DeleteSettings(string name) {
			string path = GetPath(name);
			if (!File.Exists(path)) {
				return false;
			}

			File.Delete(path);
			return true;
		}

		public List<string> ListSettingNames(bool sorted) {
			List<string> names = new List<string>();
			string folder = GetFolder();
			if (Directory.Exists(folder)) {
				foreach (string file in Directory.GetFiles(folder, "*" + Extension)) {
					names.Add(Path.GetFileNameWithoutExtension(file));
				}
			}

			if (sorted) {
				names.Sort(StringComparer.OrdinalIgnoreCase);
			}

			return names;
		}

		/// <summary>
		/// The SQL of the named query, or null when there is none by that name.
		/// </summary>
		public string ExecuteSettingsQuery(string name) {
			return LoadSettings(name)?.Database;
		}

		private static string GetFolder() {
			return Path.Combine(FileHelper.GetAppDataFolder(), FolderName);
		}

		private static string GetPath(string name) {
			return Path.Combine(GetFolder(), FileHelper.SanitizeFileName(name) + Extension);
		}
	}
}
