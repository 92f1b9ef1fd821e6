/*
 * Loads and saves a result set as a package archive of four companion files that share one base
 * name and differ only by extension. LoadResultSet extracts the archive into the directory given
 * by FileHelper.N and picks out one file per expected extension. It requires all four to exist,
 * records them for DeleteTempFiles, reads the column list from one file and fills an
 * ExportableResult from another. SaveResultSet writes the column list beside the target path and
 * calls IsKnownColumn on the grid's data source with the same base path. It then checks that the
 * other three files exist and packs all four into the archive. Failures return null or false, with
 * the message in LastError.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using App.Connections;
using App.Core;
using Controls;
using Dialogs2;
using WinSQL.Logic;
using Strings = Resources2.LazyStringTable;

namespace Data.Generation {
	public class ResultSetStore {
		/// <summary>
		/// Holds the message from the latest failure; a load that succeeds leaves it null, because
		/// it takes LookupValue's null result.
		/// </summary>
		public string LastError;

		/// <summary>
		/// Extracted file paths gathered across loads, for DeleteTempFiles to remove.
		/// </summary>
		private readonly List<string>
			tempFiles;

		public ResultSetStore() {
			tempFiles = new List<string>();
		}

		/// <summary>
		/// A file that can't be deleted is logged, and the loop goes on with the rest.
		/// </summary>
		public void DeleteTempFiles() {
			foreach (var text in tempFiles) {
				try {
					File.Delete(text);
				}
				catch (Exception ex) {
					Logger.A(Strings.sD() + text + Strings.To() + ex.Message);
				}
			}
		}

		public IResultSet LoadResultSet(string path) {
			if (!File.Exists(path)) {
				LastError = Strings.TP() + path + Strings.Td();
				return null;
			}

			var downloadsDirectory = FileHelper.N();
			var archive = new PackageFile(path);
			var entries = archive.ExtractAll(downloadsDirectory, true);
			// A null entry list from ExtractAll counts as a failed extraction.
			if (entries == null) {
				LastError = Strings.Tp() + path;
				return null;
			}

			// Each variable holds the extracted path for one expected extension. If two entries
			// share an extension, the later one wins. One that is never found stays null, and
			// File.Exists(null) is false, so the checks below reject it.
			var text = null as string;
			var text2 = null as string;
			var text3 = null as string;
			var text4 = null as string;
			foreach (var entry in entries) {
				if (entry == null) {
					continue;
				}

				var entryName = entry.EntryName;
				if (string.IsNullOrEmpty(entryName)) {
					continue;
				}

				if (Path.GetExtension(entryName).Equals(
						Strings.rV(),
						StringComparison.OrdinalIgnoreCase)) {
					text = Path.Combine(downloadsDirectory, entryName);
				}
				else if (Path.GetExtension(entryName).Equals(
							 Strings.ru(), StringComparison.OrdinalIgnoreCase)) {
					text2 = Path.Combine(downloadsDirectory, entryName);
				}
				else if (Path.GetExtension(entryName).Equals(
							 Strings.rv(), StringComparison.OrdinalIgnoreCase)) {
					text3 = Path.Combine(downloadsDirectory, entryName);
				}
				else if (Path.GetExtension(entryName).Equals(
							 Strings.TQ(), StringComparison.OrdinalIgnoreCase)) {
					text4 = Path.Combine(downloadsDirectory, entryName);
				}
			}

			// All four files must be present before anything is recorded or read.
			if (!File.Exists(text)) {
				LastError = Strings.Tq() + text + Strings.TR();
				return null;
			}

			if (!File.Exists(text2)) {
				LastError = Strings.Tq() + text2 + Strings.TR();
				return null;
			}

			if (!File.Exists(text3)) {
				LastError = Strings.Tq() + text3 + Strings.TR();
				return null;
			}

			if (!File.Exists(text4)) {
				LastError = Strings.Tq() + text4 + Strings.TR();
				return null;
			}

			// Paths are recorded for cleanup only once all four exist.
			tempFiles.Add(text2);
			tempFiles.Add(text3);
			tempFiles.Add(text);
			tempFiles.Add(text4);

			var serializedColumns = new SerializedColumns();
			// The cast result is checked for null, and rt supplies the detail for the error
			// message.
			serializedColumns = (SerializedColumns)FileHelper.A(text4, serializedColumns.GetType(), out var rt);
			if (serializedColumns == null) {
				LastError = Strings.Tr() + text4 + Strings.PK() + rt;
				return null;
			}

			// The result is sized by the column count, and LookupValue's non-null return is
			// treated as an error.
			var dv = new ExportableResult(serializedColumns.Columns.Count);
			LastError = dv.LookupValue(text3, serializedColumns.Columns);
			if (LastError == null) {
				return dv;
			}

			return null;
		}

		public bool SaveResultSet(FilterableDataGrid grid, string path) {
			var dv = grid.GetDataSource();
			var qb = grid.DbColumns;
			// An empty path returns false without setting LastError.
			if (string.IsNullOrEmpty(path)) {
				return false;
			}

			var directoryName = Path.GetDirectoryName(path);
			// Path.GetDirectoryName returns null for a root such as C:\, so such a path is
			// rejected.
			if (directoryName == null) {
				LastError = Strings.TS() + path;
				return false;
			}

			// For C:\out\sales.rs the base is C:\out\sales, and each companion file is this base
			// plus one extension.
			var text = Path.Combine(directoryName, Path.GetFileNameWithoutExtension(path));
			var serializedColumns = new SerializedColumns();
			serializedColumns.Columns.AddRange(qb);
			FileHelper.a(serializedColumns, text + Strings.TQ());
			if (!dv.IsKnownColumn(text)) {
				LastError = Strings.Ts();
				return false;
			}

			// Each companion file is checked on its own, so the message names the one that is
			// missing.
			if (!File.Exists(text + Strings.ru())) {
				LastError = Strings.TT();
				return false;
			}

			if (!File.Exists(text + Strings.rV())) {
				LastError = Strings.Tt();
				return false;
			}

			if (!File.Exists(text + Strings.rv())) {
				LastError = Strings.TU();
				return false;
			}

			var archive = new PackageFile {
				                 ArchivePath = path
			                 };
			// The character passed with each file is a per-entry tag, and the four tags are
			// distinct.
			archive.AddFile(text + Strings.TQ(), 'c', Strings.E());
			archive.AddFile(text + Strings.ru(), 'd', Strings.E());
			archive.AddFile(text + Strings.rV(), 'i', Strings.E());
			archive.AddFile(text + Strings.rv(), 'm', Strings.E());
			// Close runs whatever Commit returned, and Commit's result becomes the method's
			// result.
			var flag = archive.Commit();
			archive.Close();
			return flag;
		}
	}
}
