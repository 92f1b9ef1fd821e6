/*
 * Keeps a list of opened file paths in one lazily created instance and saves it through FileHelper
 * to RecentFiles.dat in the app data folder. The constructor loads the list. RecordAccess either
 * refreshes an existing entry or appends a new one, then saves and asks the main form to reset its
 * docking. Save sorts entries so the latest access comes first, then trims the list before
 * serializing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using App.Core;
using WinSQL.Logic;

namespace Data.Generation {
	class RecentFiles2 {
		private static RecentFiles2 instance;
		
		/// <summary>
		/// The recentFiles field initializer runs before this body, so if no cache file exists Load
		/// keeps an empty list.
		/// </summary>
		private RecentFiles2() { Load(); }

		internal static RecentFiles2 GetInstance() { return instance ?? (instance = new RecentFiles2()); }
		
		private List<RecentFileHolder> recentFiles = new List<RecentFileHolder>();

		/// <summary>
		/// Adds a file path to the recent file cache if it doesn't already exist
		/// </summary>
		public void RecordAccess(string filePath) {
			try {
				foreach (RecentFileHolder holder in recentFiles) {
					if(holder == null || string.IsNullOrEmpty(holder.FilePath)) continue;
					
					// Paths match case-insensitively, so reopening a file only refreshes its
					// timestamp and adds no duplicate.
					if (holder.FilePath.Equals(filePath, StringComparison.OrdinalIgnoreCase)) {
						holder.LastAccessedTime = DateTime.Now;
						Save();
						
						Dialogs.MainForm.GetInstance().ResetDocking();

						return;
					}
				}

				var recentFile = new RecentFileHolder { FilePath = filePath, LastAccessedTime = DateTime.Now };
				
				recentFiles.Add(recentFile);

				Save();
				
				Dialogs.MainForm.GetInstance().ResetDocking();
			} catch (Exception ex) {
				Logger.Log(Logger.LogLevel.Error2, "Could not add recent file." + ex.Message);
			}

		}

		/// <summary>
		/// Returns the live list, so callers see later sorts and trims.
		/// </summary>
		internal List<RecentFileHolder> GetRecentFiles() { return recentFiles; }

		/// <summary>
		/// Returns the file path of the recent file cache
		/// </summary>
		/// <returns></returns>
		private string GetCacheFilePath()
		{ 
			return Path.Combine(FileHelper.GetAppDataFolder(), "RecentFiles.dat");
		}
		/// <summary>
		/// Loads the recent file cache
		/// </summary>
		private void Load() {
			try {
				string exReason = null;
				
				string fp = GetCacheFilePath();
				
				// If the file is absent, exReason stays null and the current list is kept. A
				// deserialized object that is not a List<RecentFileHolder> becomes null and is
				// replaced below.
				if (File.Exists(fp)) {
					recentFiles = FileHelper.Deserialize(fp, out exReason) as List<RecentFileHolder>;
				}

				
				if (!string.IsNullOrEmpty(exReason) || recentFiles == null) {
					Logger.Log(Logger.LogLevel.Error2, "Could not load recent file cache." + (exReason ?? "No exception was generated."));
					recentFiles = new List<RecentFileHolder>();
				}

				recentFiles.Sort();
			} catch(Exception ex){
				Logger.Log(Logger.LogLevel.Error2, "Error attempting to retrieve recent file cache." + ex.Message);
			}
		}

		public void Reset() {
			if(recentFiles != null) recentFiles.Clear();
			
			// With a cache file present, the saved entries come back; otherwise the list stays
			// empty.
			Load();
		}
		
		/// <summary>
		/// Serialize
		/// </summary>
		private void Save() {
			recentFiles.Sort();
			// Sorting first means trimming drops the oldest entries; for example, 101 entries lose
			// 2, which keeps the 99 newest.
			if (recentFiles.Count > 100) {
				try {
					recentFiles.RemoveRange(99, recentFiles.Count - 99);
				} catch (Exception ex) {
					Logger.Log(Logger.LogLevel.Error2, "Error while attempting to trim the Recent Files list." + ex.Message);
				}
			}
			
			string exReason = FileHelper.Serialize(recentFiles, GetCacheFilePath());
			
			if (!string.IsNullOrEmpty(exReason)) {
				Logger.Log(Logger.LogLevel.Error2, "Error while attempting to save Recent files." + exReason);
			}
		}
	}
}

namespace WinSQL.Logic {
	[Serializable]
	class RecentFileHolder : IComparable<RecentFileHolder> {
		internal string FilePath;
		internal DateTime LastAccessedTime;

		public int CompareTo(RecentFileHolder other) {
			// A later time compares as smaller, so List.Sort puts the most recent access first.
			if (LastAccessedTime > other.LastAccessedTime) return -1;
			if (LastAccessedTime < other.LastAccessedTime) return 1;
			return 0;
		}
	}
}
