/*
 * Holds one query tab's state: query text, source file, per-result column metadata and result
 * sets. SerializeToDisk writes the object itself as part 0 and each result set as parts 1 to n
 * under the page number and revision. DeserializeGridsFromDisk scans the connection's directory
 * for files with matching page number and revision. It reloads each one using ColumnsMetaList[Part
 * - 1]. GetFileNamePromptIfBlank and ReloadSql manage the file the query text comes from.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using App.Core;
using Controls;
using Dialogs2;
using WinSQL.Logic;
using App.Connections;
using Strings = Resources2.LazyStringTable;

namespace WinSQL.Logic
{
	[Serializable]
	public class QuerySet
	{
		/// <summary>
		/// Kept out of the XML; these are saved as separate part files instead.
		/// </summary>
		[XmlIgnore]
		public List<IResultSet> ResultDataModels =
			new List<IResultSet>();

		/// <summary>
		/// Indexed by part number minus one, so entry 0 describes part 1.
		/// </summary>
		public List<List<DBColumn>> ColumnsMetaList =
			new List<List<DBColumn>>();

		public List<string> TabNamesList =
			new List<string>();
		public int CursorPosition;
		public bool Modified;
		public int MyIndex;

		public string FileName { get; set; }

		public DateTime LastModified;

		public int TabIndex;

		public string PageTitle { get; set; }

		public string Query { get; set; }

		public string Result { get; set; }

		/// <summary>
		/// Files with a different page number or revision are skipped. Each file's failure is
		/// logged without stopping the scan, and num counts every file examined for the log.
		/// </summary>
		public string DeserializeGridsFromDisk(ConnectionInfo ssfp)
		{
			string result = Strings.E();
			int num = 0;
			try {
				var dirInfo = new DirectoryInfo(ssfp.Directory);
				var filesInDir = dirInfo.GetFiles(Strings.Tl());
				foreach (var fileInfo in filesInDir) {
					result = fileInfo.FullName;
					num++;
					var ssfp2 = new ConnectionInfo(fileInfo.FullName);
					if (ssfp2.PageNumber != ssfp.PageNumber || ssfp2.Revision != ssfp.Revision) {
						continue;
					}
					try {
						IResultSet dv = new ExportableResult();
						var str = dv.LookupValue(fileInfo.FullName, ColumnsMetaList[ssfp2.Part - 1]);
						if (str == null) {
							ResultDataModels.Add(dv);
						}
					} catch (Exception ex) {
						Logger.A(Logger.LogLevel.Error2, Strings.TM() + result + Strings.Tm() + num
											+ Strings.Py() + ex.Message + Strings.TN());
					}
				}
			} catch (Exception e) {
				Logger.A(Logger.LogLevel.Error2,
					Strings.TM() + result + Strings.Tm() + num + Strings.Py()
					+ e.Message);
			}

			return null;
		}

		/// <summary>
		/// Returns the stored name unless saveAs is set or no name exists. A cancelled prompt
		/// returns Strings.E() and leaves FileName unchanged.
		/// </summary>
		public string GetFileNamePromptIfBlank(bool saveAs)
		{
			if (!saveAs && !string.IsNullOrEmpty(FileName)) {
				return FileName;
			}

			string initialDirectory = null;
			if (!string.IsNullOrEmpty(FileName)) {
				initialDirectory = FileName;
			}

			var result = FileHelper.A(Strings.Tn(),
				initialDirectory, false, null, null);
			if (result == null) {
				return Strings.E();
			}

			FileName = result;
			return FileName;
		}

		public bool ReloadSql(bool onlyIfOld = true)
		{
			if (string.IsNullOrEmpty(FileName)) {
				return false;
			}

			// With onlyIfOld set, the reload is skipped when LastModified is later than the file's
			// last access time.
			if (File.Exists(FileName) &&
				(!onlyIfOld || !(LastModified > File.GetLastAccessTime(FileName))) &&
				FileHelper.A(FileName, out var text, -1)) {
				Query = text;
				return true;
			}

			return false;
		}

		public string SerializeToDisk(ConnectionInfo ssfp, int qsNumber)
		{
			// Changes the caller's ConnectionInfo, leaving Revision set to qsNumber and Part to 0.
			ssfp.Revision = qsNumber;
			ssfp.Part = 0;
			var text = FileHelper.a(this,
				ssfp.BuildFilePath(Strings.TO(), ssfp.PageNumber, qsNumber, 0));
			// A non-null value here is returned at once, before any result set is written.
			if (text != null) {
				return text;
			}

			// Parts are numbered from 1 to match the Part - 1 indexing used on reload.
			var num = 1;
			foreach (var dv in ResultDataModels) {
				dv.IsKnownColumn(ssfp.BuildFilePath(Strings.E(), ssfp.PageNumber, qsNumber, num));
				num++;
			}

			return null;
		}
	}
}
