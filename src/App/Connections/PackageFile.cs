using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace App.Connections
{
	/// <summary>
	/// A package of files in one zip archive (backup projects, the catalog cache of a table, test
	/// data bundles). Files are added with a kind letter and an extra text, and written out by
	/// Commit; each entry is named by its kind, its number and the file's name (a 7-character
	/// prefix), and a manifest entry keeps the kind and extra text of every entry. ArchivePath is the
	/// archive's path; a failed step leaves its reason in ErrorMessage.
	/// </summary>
	public class PackageFile
	{
		private const string ManifestName = "package.manifest";

		public string ArchivePath;
		public string ErrorMessage;

		private readonly List<DatabaseObject> pending = new List<DatabaseObject>();
		private List<DatabaseObject> entries;
		private string manifest;

		public PackageFile()
		{
		}

		public PackageFile(string path)
		{
			ArchivePath = path;
		}

		/// <summary>
		/// Queues a file for the package under the given kind letter; the extra text travels with
		/// the entry.
		/// </summary>
		public void AddFile(string file, char kind, string extra)
		{
			string entryName = kind + "_" + (pending.Count + 1).ToString("D5") + Path.GetFileName(file);
			pending.Add(new DatabaseObject { KindCode = kind.ToString(), EntryName = entryName, Folder = file, ColumnNames = extra });
		}

		/// <summary>
		/// Writes the queued files into the archive, replacing an existing one.
		/// </summary>
		public bool Commit()
		{
			try
			{
				if (File.Exists(ArchivePath))
				{
					File.Delete(ArchivePath);
				}
				using (ZipArchive zip = ZipFile.Open(ArchivePath, ZipArchiveMode.Create))
				{
					StringBuilder list = new StringBuilder();
					foreach (DatabaseObject item in pending)
					{
						zip.CreateEntryFromFile(item.Folder, item.EntryName);
						list.Append(item.KindCode).Append('\t').Append(item.EntryName).Append('\t')
							.Append((item.ColumnNames ?? string.Empty).Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ')).Append('\n');
					}
					using (StreamWriter writer = new StreamWriter(zip.CreateEntry(ManifestName).Open(), Encoding.UTF8))
					{
						writer.Write(list.ToString());
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
				return false;
			}
		}

		/// <summary>
		/// Reads the archive's entries; false (with the reason in ErrorMessage) when it cannot be read.
		/// </summary>
		public bool Open()
		{
			try
			{
				entries = new List<DatabaseObject>();
				using (ZipArchive zip = ZipFile.OpenRead(ArchivePath))
				{
					ZipArchiveEntry list = zip.GetEntry(ManifestName);
					if (list == null)
					{
						ErrorMessage = ArchivePath + ": " + ManifestName;
						return false;
					}
					using (StreamReader reader = new StreamReader(list.Open(), Encoding.UTF8))
					{
						manifest = reader.ReadToEnd();
					}
				}
				foreach (string line in manifest.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
				{
					string[] parts = line.Split('\t');
					if (parts.Length >= 2)
					{
						entries.Add(new DatabaseObject { KindCode = parts[0], EntryName = parts[1], ColumnNames = parts.Length > 2 ? parts[2] : string.Empty });
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
				return false;
			}
		}

		/// <summary>
		/// The manifest of the opened archive, or null when none was read.
		/// </summary>
		public string GetManifest()
		{
			if (manifest == null)
			{
				ErrorMessage = ArchivePath + ": " + ManifestName;
			}
			return manifest;
		}

		public List<DatabaseObject> GetEntries()
		{
			return entries;
		}

		public int GetEntryCount()
		{
			return entries == null ? 0 : entries.Count;
		}

		/// <summary>
		/// Extracts every entry into the folder and returns them; null (with the reason in ErrorMessage)
		/// when the archive cannot be read.
		/// </summary>
		public List<DatabaseObject> ExtractAll(string folder, bool overwrite)
		{
			if (!Open())
			{
				return null;
			}
			try
			{
				using (ZipArchive zip = ZipFile.OpenRead(ArchivePath))
				{
					foreach (DatabaseObject item in entries)
					{
						ExtractEntry(zip, folder, item, overwrite);
					}
				}
				return entries;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
				return null;
			}
		}

		/// <summary>
		/// Extracts one entry into the folder and returns the file's path, or null (with the reason
		/// in ErrorMessage).
		/// </summary>
		public string Extract(string folder, DatabaseObject item)
		{
			try
			{
				using (ZipArchive zip = ZipFile.OpenRead(ArchivePath))
				{
					return ExtractEntry(zip, folder, item, true);
				}
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
				return null;
			}
		}

		/// <summary>
		/// Forgets the queued and read entries.
		/// </summary>
		public void Close()
		{
			pending.Clear();
			entries = null;
			manifest = null;
		}

		private static string ExtractEntry(ZipArchive zip, string folder, DatabaseObject item, bool overwrite)
		{
			ZipArchiveEntry entry = zip.GetEntry(item.EntryName);
			if (entry == null)
			{
				throw new FileNotFoundException(item.EntryName);
			}
			string path = Path.Combine(folder, item.EntryName);
			item.Folder = folder;
			if (overwrite || !File.Exists(path))
			{
				entry.ExtractToFile(path, true);
			}
			return path;
		}
	}
}
