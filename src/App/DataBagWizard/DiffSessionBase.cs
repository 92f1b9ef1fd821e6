using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using WinSQL.Logic;
using WinSQL.Properties;
using App.Connections;
using App.Core;
using App.Editing;
using Controls;
using Dialogs;
using AppContext = App.Connections.AppContext;

namespace App.DataBagWizard
{
	/// <summary>
	/// Shared state and helpers for a compare session between a source and a target database.
	/// Subclasses add their own settings through ReadExtraSettings, WriteExtraSettings and
	/// GetSettingsRoot.
	/// </summary>
	internal class DiffSessionBase
	{
		internal bool SchemaOnly = false;
		internal bool CaseSensitive = false;
		internal ConnParamHolder SourceConnection = null;
		internal ConnParamHolder TargetConnection = null;
		internal string SourceOwner = null;
		internal bool IncludeViews = false;
		internal bool IncludeProcedures = false;
		internal string SourceSchema = null;
		internal string SourceFilter = null;
		internal bool IncludeTriggers = false;
		internal string TargetOwner = null;
		internal string TargetSchema = null;
		internal string OutputFile = null;
		internal string TargetFilter = null;
		internal string TargetPath = null;
		internal bool IsDirty = false;

		protected Database3 SourceDatabase = null;
		protected Database3 TargetDatabase = null;

		protected List<TableInfo> SourceTables = null;
		protected List<TableInfo> TargetTables = null;

		protected List<TableInfo> SourceViews = null;
		protected List<TableInfo> TargetViews = null;

		protected List<ProcedureInfo> SourceProcedures = null;
		protected List<ProcedureInfo> TargetProcedures = null;

		protected bool ReportWritten = false;
		protected string SourceLabel = null;
		protected string TargetLabel = null;

		/// <summary>
		/// Prepends a prefix to the name of the file, keeping its path.
		/// </summary>
		/// <param name="fileName">Complete file path with name.</param>
		/// <param name="doWhat">Selects the prefix to be added.</param>
		protected string ResolveFilePath(string fileName, int doWhat)
		{
			// Null or empty input gives an empty string, never null.
			if (string.IsNullOrEmpty(fileName))
			{
				return string.Empty;
			}

			string path = Path.GetDirectoryName(fileName);
			string name = Path.GetFileName(fileName);

			// GetDirectoryName returns null for a root path, and Path.Combine does not accept
			// null. For example, with doWhat 2 the name "C:\r.html" becomes "C:\" joined with
			// FileNamePrefix2 + "r.html".
			if (path == null) path = string.Empty;

			switch (doWhat)
			{
				case 3:
					return Path.Combine(path, Resources.FileNamePrefix3 + name);

				case 2:
					return Path.Combine(path, Resources.FileNamePrefix2 + name);

				// Any value other than 2 or 3 returns the input unchanged.
				default:							// No changes
					return fileName;
			}
		}

		/// <summary>
		/// This method is used to dispose the opened connections from this class.
		/// </summary>
		internal void CloseConnections()
		{
			// Each side is disposed independently, so a session where only the source connected
			// still closes cleanly. The fields are not cleared afterwards.
			if (SourceDatabase != null)
			{
				SourceDatabase.Disconnect();
			}

			if (TargetDatabase != null)
			{
				TargetDatabase.Disconnect();
			}
		}

		/// <summary>
		/// This method checks if both the conn params instance have been filled.
		/// </summary>
		/// <returns>Both the conn params instances are not null.</returns>
		internal bool HasConnections()
		{
			return SourceConnection != null && TargetConnection != null;
		}

		/// <summary>
		/// Formats a html string to open in the browser.
		/// </summary>
		/// <param name="sb1">StringBuilder instance the html is appended to.</param>
		/// <param name="table">The result table containing the data to be displayed to the user.</param>
		/// <param name="checkStr">Additional data string displayed with the header.</param>
		/// <param name="objName">The name of the object displayed before the table name</param>
		/// <param name="senderName">The name of the database to be added to the table body caption.</param>
		protected void AppendHtmlTable(StringBuilder sb1, ResultTable table, string checkStr, string objName, string senderName)
		{
			string colorOn = Resources.divStyleHeaderOn;
			string colorOff = Resources.divStyleHeaderOff;

			// Let's write the table body caption
			if (string.IsNullOrEmpty(checkStr))
			{
				checkStr = Resources.Empty;
			}
			else
			{
				checkStr = Resources.boldTagStart + checkStr.Trim() + Resources.boldTagEnd;
			}

			if (!string.IsNullOrEmpty(senderName))
			{
				// The bordered caption is added only when a sender name is given. The width table
				// below is always written.
				sb1.Append(Resources.tableStartBorder + objName + Resources.asHtmlIn + senderName + Resources.tableEndForBorder);
			}

			sb1.Append(Resources.tableStartWidth + checkStr + Resources.colonWithSpace + objName + Resources.divIdStyle);

			// Populate the headers from the table
			for (int counter = 0; counter < table.GetColumnCount(); counter++)
			{
				// The opening row tag is written only when the table has at least one column. With
				// zero columns no header row is started.
				if (counter == 0)
				{
					sb1.Append(Resources.trStart);	// For the first header, need the starting table row tag
				}

				// Blank headers emit no th cell, so the header row can have fewer cells than each
				// body row.
				if (!string.IsNullOrEmpty(table.GetHeader(counter)))
				{
					sb1.Append(Resources.thStartHtml + table.GetHeader(counter) + Resources.tableEndAngleBracket);
				}
			}

			int rowNum = 0;

			// Now let's build the rows, starting after the first one
			for (int row = 1; row < table.RowCount(); row++)
			{
				bool hasData = false;
				string tr = Resources.trStartHtml;

				for (int counter = 0; counter < table.GetColumnCount(); counter++)
				{
					// Stripes alternate on rowNum, which counts only the rows actually written.
					// Skipped empty rows therefore do not break the pattern. For example, if rows
					// 1 and 3 hold data and row 2 is empty, row 1 gets colorOn and row 3 gets
					// colorOff.
					if (rowNum % 2 == 0)
					{
						tr = tr + Resources.trRw0 + colorOn + Resources.divIdStyle + ((ResultSetBase)table).GetCell(counter, row, false) + Resources.trStartLwRw1;
					}
					else
					{
						tr = tr + Resources.trRw0 + colorOff + Resources.divIdStyle + ((ResultSetBase)table).GetCell(counter, row, false) + Resources.trStartLwRw1;
					}

					if (((ResultSetBase)table).GetCell(counter, row, false).Length > 0)
					{
						hasData = true;
					}
				}

				tr += Resources.tableEndTr;

				// A row whose cells are all empty is built but thrown away. It does not advance
				// rowNum.
				if (hasData)
				{
					// The row only gets written if there's atleast one non-empty value
					rowNum++;
					sb1.Append(tr);
				}
			}

			sb1.Append(Resources.tableEnd);
		}

		/// <summary>
		/// Writes the report templates and images to the application data folder if they are missing.
		/// </summary>
		protected void EnsureReportTemplates()
		{
			// Only missing files are written. An existing template or image in the folder is kept
			// as is.
			string BackupFld = FileHelper.GetAppDataPath(false);

			// DBDiff report
			string dbDiffXsl = Path.Combine(BackupFld, Resources.DBDiffReportXslt);
			if (!File.Exists(dbDiffXsl)) Resources.DBDiffReport.Save(dbDiffXsl);

			// DataDiff report
			dbDiffXsl = Path.Combine(BackupFld, Resources.DataDiffReportXslt);
			if (!File.Exists(dbDiffXsl)) Resources.DataDiffReport.Save(dbDiffXsl);

			// Header background
			dbDiffXsl = Path.Combine(BackupFld, Resources.headerBark);
			if (!File.Exists(dbDiffXsl)) Resources.headerBar.Save(dbDiffXsl);

			// DBDiff image
			dbDiffXsl = Path.Combine(BackupFld, Resources.DBDiffImage);
			if (!File.Exists(dbDiffXsl))
			{
				FileHelper.SaveIcon(Resources.DBDiff, dbDiffXsl, false);
			}
		}

		/// <summary>
		/// This method deletes the old copy of the output file.
		/// </summary>
		/// <returns>True if the delete operation is successful.</returns>
		protected bool DeleteOldOutput()
		{
			// Templates are written before the delete is attempted, so they exist even when this
			// returns false.
			EnsureReportTemplates();

			try
			{
				if (File.Exists(OutputFile))
				{
					File.Delete(OutputFile);
				}

				return true;
			}
			catch (Exception ex)
			{
				ErrorMessage = Strings.UnableToDeleteOlderVersion + Resources.colonWithSpace + OutputFile + Resources.PeriodWithWhitespace + ex.Message;
				return false;
			}
		}

		/// <summary>
		/// This method checks whether the output folder exists or not. If it doesn't it creates the folder.
		/// </summary>
		/// <returns>True if the folder exists or the function is successful in creating the folder.</returns>
		protected bool PrepareOutputFolder()
		{
			// A null or empty output path is rejected before any folder work.
			if (string.IsNullOrEmpty(OutputFile))
			{
				ErrorMessage = Strings.OutputFileCannotBeLeftBlank;
				return false;
			}

			string folder = Path.GetDirectoryName(OutputFile);
			// GetDirectoryName returns null for a root path, and there is nothing to create then.
			if (folder != null && !Directory.Exists(folder))
			{
				try
				{
					Directory.CreateDirectory(folder);
				}
				catch (Exception ex)
				{
					ErrorMessage = Strings.UnableToCreateFolder + Resources.colonWithSpace + folder + Resources.PeriodWithWhitespace + ex.Message;
					return false;
				}
			}
			
			return true;
		}

		/// <summary>
		/// Connects to both the databases.
		/// </summary>
		internal bool ConnectBoth()
		{
			// The source is connected first. If it fails, the target is not attempted and
			// TargetDatabase keeps its previous value. SourceDatabase stays assigned even on
			// failure, so CloseConnections still disposes it.
			SourceDatabase = AppContext.CreateDatabase(AppContext.GetModeForDsn(SourceConnection.Dsn));
			ColumnStatusBase cns = SourceDatabase.Connect(SourceConnection);
			if (!cns.IsAcceptable(true))
			{
				ErrorMessage = string.Format(Strings.UnableToConnectToDb, SourceConnection.Dsn, cns.GetDisplayName());
				return false;
			}

			// Requires both connections to be set. HasConnections can be checked beforehand.
			TargetDatabase = AppContext.CreateDatabase(AppContext.GetModeForDsn(TargetConnection.Dsn));
			cns = TargetDatabase.Connect(TargetConnection);
			if (!cns.IsAcceptable(true))
			{
				ErrorMessage = string.Format(Strings.UnableToConnectToDb, TargetConnection.Dsn, cns.GetDisplayName());
				return false;
			}

			return true;
		}

		/// <summary>
		/// This function produce highlighted HTML string that is ready to be displayed in the browser.
		/// </summary>
		/// <param name="ddlText">The text that needs to be highlighted and converted to HTML.</param>
		/// <returns>The string that's entirely in HTML.</returns>
		protected string ConvertToHtml(string ddlText)
		{
			// A throwaway editor control is created for each call and disposed before returning.
			// Styles are applied before the text is set so the HTML export carries the editor
			// colors.
			var scintilla = new ScintillaNET.Scintilla();
			StyleManager.ApplyEditorStyles(scintilla);
			scintilla.Text = ddlText;
			string ret = scintilla.GetTextRangeAsHtml(0, scintilla.TextLength);
			scintilla.Dispose();

			return ret;
		}

		/// <summary>
		/// Checks whether the case sensitive flag was set or not.
		/// </summary>
		/// <returns>A StringComparison object that has been determined based on the flag.</returns>
		protected StringComparison GetStringComparison()
		{
			// Both options compare using the current culture, so results can vary with the user's
			// locale.
			return CaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
		}

		/// <summary>
		/// This method populates all class member variables with values read from Xml settings file.
		/// </summary>
		/// <param name="file">The Xml settings file, which was previously saved in a format this class understands.</param>
		internal bool LoadSettings(string file)
		{
			// A missing file leaves every field unchanged.
			if (!File.Exists(file))
			{
				ErrorMessage = string.Format(Strings.FileNotFound, file);
				return false;
			}

			try
			{
				var ddd = new XmlDocument();
				ddd.Load(file);

				// Connection Parameter 1
				string db1Name = (ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiff1DB) == null) ? Resources.Empty : ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiff1DB).InnerText;
				string uName1 = (ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiff1Uid) == null) ? Resources.Empty : ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiff1Uid).InnerText;
				string pWord1 = (ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiff1Pwd) == null) ? Resources.Empty : ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiff1Pwd).InnerText;
				string host1 = (ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiff1Plugin) == null) ? Resources.Empty : ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiff1Plugin).InnerText;

				// A password without the EncKey attribute, or with any value other than Y
				// (compared ignoring case), is used as plain text.
				if (ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiff1Pwd) != null)
				{
					if (ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiff1Pwd).Attributes[Resources.EncKey] != null && ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiff1Pwd).Attributes[Resources.EncKey].Value.Equals(Resources.Y, StringComparison.OrdinalIgnoreCase))
					{
						// Got an encrypted string
						pWord1 = FileHelper.Dsc(pWord1, 8);
					}
				}

				SourceConnection = new ConnParamHolder
				{
					Dsn = db1Name,
					Uid = uName1,
					Pwd = pWord1
				};

				// When no plugin name is stored, Plugin keeps whatever default ConnParamHolder
				// gives it.
				if (!string.IsNullOrEmpty(host1)) SourceConnection.Plugin = PluginRegistry.Get().FromName(host1);

				// Connection Parameter 2
				string db2Name = (ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiff2DB) == null) ? Resources.Empty : ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiff2DB).InnerText;
				string uName2 = (ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiff2UID) == null) ? Resources.Empty : ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiff2UID).InnerText;
				string pWord2 = (ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiff2Pwd) == null) ? Resources.Empty : ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiff2Pwd).InnerText;
				string host2 = (ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiff2Plugin) == null) ? Resources.Empty : ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiff2Plugin).InnerText;

				if (ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiff2Pwd) != null)
				{
					if (ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiff2Pwd).Attributes[Resources.EncKey] != null && ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiff2Pwd).Attributes[Resources.EncKey].Value.Equals(Resources.Y, StringComparison.OrdinalIgnoreCase))
					{
						// Got an encrypted string
						pWord2 = FileHelper.Dsc(pWord2, 8);
					}
				}

				TargetConnection = new ConnParamHolder
				{
					Dsn = db2Name,
					Uid = uName2,
					Pwd = pWord2
				};

				if (!string.IsNullOrEmpty(host2)) TargetConnection.Plugin = PluginRegistry.Get().FromName(host2);

				// Boolean settings are true only when the node exists and its text equals Y
				// ignoring case. A missing node reads as false.
				SchemaOnly = (ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiffCmpViews) != null && ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiffCmpViews).InnerText.Equals(Resources.Y, StringComparison.OrdinalIgnoreCase));
				CaseSensitive = ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiffCS) != null && ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiffCS).InnerText.Equals(Resources.Y, StringComparison.OrdinalIgnoreCase);
				SourceOwner = (ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiffIncTbl) == null) ? Resources.Empty : ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiffIncTbl).InnerText;
				SourceSchema = (ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiffExcTbl) == null) ? Resources.Empty : ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiffExcTbl).InnerText;
				SourceFilter = (ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiffIncView) == null) ? Resources.Empty : ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiffIncView).InnerText;
				IncludeTriggers = ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiffExcView) != null && ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiffExcView).InnerText.Equals(Resources.Y, StringComparison.OrdinalIgnoreCase);
				TargetOwner = (ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiffIncCol) == null) ? Resources.Empty : ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiffIncCol).InnerText;
				TargetSchema = (ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiffExcCol) == null) ? Resources.Empty : ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiffExcCol).InnerText;
				OutputFile = (ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiffSFile) == null) ? Resources.Empty : ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiffSFile).InnerText;
				TargetFilter = (ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiffUSV) == null) ? Resources.Empty : ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiffUSV).InnerText;
				TargetPath = (ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiffUST) == null) ? Resources.Empty : ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiffUST).InnerText;
				IncludeViews = ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiffVObj) != null && ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiffVObj).InnerText.Equals(Resources.Y, StringComparison.OrdinalIgnoreCase);
				IncludeProcedures = ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiffGenDrp) != null && ddd.SelectSingleNode(GetSettingsRoot() + Resources.DBDiffGenDrp).InnerText.Equals(Resources.Y, StringComparison.OrdinalIgnoreCase);

				// Load succeeds only if the subclass part also succeeds. The base version always
				// returns true.
				return ReadExtraSettings(ddd);
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
				return false;
			}
		}

		/// <summary>
		/// This method reads the special part of the settings file specific to the uniqueness of the type inherited from this class.
		/// </summary>
		/// <param name="ddd">The Xml document containing the load data.</param>
		internal virtual bool ReadExtraSettings(XmlDocument ddd)
		{
			// Do nothing so that we can return TRUE even though there's no base implementation.
			return true;
		}

		/// <summary>
		/// This method returns the base XmlNode of all settings the tool uses.
		/// </summary>
		/// <param name="rooted">Should the root node be returned instead of the base.</param>
		/// <returns>The root node or base node of the tools settings in the Xml file.</returns>
		protected virtual string GetSettingsRoot(bool rooted = true)
		{
			return Resources.Empty;
		}

		/// <summary>
		/// Both SourceConnection and TargetConnection must be non-null. Their members are read here
		/// without checks. Returns false with ErrorMessage set only when writing the file fails.
		/// </summary>
		public bool SaveSettings(string file)
		{
			var doc = new XmlDocument();

			// First create a root document node
			XmlNode basenode = doc.CreateElement(GetSettingsRoot(false));

			// Connection settings for C1
			XmlNode node1 = doc.CreateElement(Resources.DBDiff1DB);
			node1.InnerText = SourceConnection.Dsn;
			basenode.AppendChild(node1);

			node1 = doc.CreateElement(Resources.DBDiff1Uid);
			node1.InnerText = SourceConnection.Uid;
			basenode.AppendChild(node1);

			node1 = doc.CreateElement(Resources.DBDiff1Pwd);
			// Passwords are always saved encrypted and marked with the EncKey attribute set to Y.
			// LoadSettings decrypts only values carrying that mark.
			node1.InnerText = FileHelper.Enc(SourceConnection.Pwd, 8);
			var fatt = doc.CreateAttribute(Resources.EncKey);
			fatt.Value = Resources.Y;
			if (node1.Attributes != null) node1.Attributes.Append(fatt);
			basenode.AppendChild(node1);

			node1 = doc.CreateElement(Resources.DBDiff1Plugin);
			node1.InnerText = SourceConnection.Plugin == null ? Resources.Empty : SourceConnection.Plugin.GetName();
			basenode.AppendChild(node1);

			// Connection settings for C2
			XmlNode node2 = doc.CreateElement(Resources.DBDiff2DB);
			node2.InnerText = TargetConnection.Dsn;
			basenode.AppendChild(node2);

			node2 = doc.CreateElement(Resources.DBDiff2UID);
			node2.InnerText = TargetConnection.Uid;
			basenode.AppendChild(node2);

			node2 = doc.CreateElement(Resources.DBDiff2Pwd);
			node2.InnerText = FileHelper.Enc(TargetConnection.Pwd, 8);
			fatt = doc.CreateAttribute(Resources.EncKey);
			fatt.Value = Resources.Y;
			if (node2.Attributes != null) node2.Attributes.Append(fatt);
			basenode.AppendChild(node2);

			node2 = doc.CreateElement(Resources.DBDiff2Plugin);
			node2.InnerText = TargetConnection.Plugin == null ? Resources.Empty : TargetConnection.Plugin.GetName();
			basenode.AppendChild(node2);

			// Misc properties
			node2 = doc.CreateElement(Resources.DBDiffCmpViews);
			node2.InnerText = (SchemaOnly) ? Resources.Y : Resources.N;
			basenode.AppendChild(node2);

			node2 = doc.CreateElement(Resources.DBDiffIncTbl);
			node2.InnerText = SourceOwner;
			basenode.AppendChild(node2);

			node2 = doc.CreateElement(Resources.DBDiffExcTbl);
			node2.InnerText = SourceSchema;
			basenode.AppendChild(node2);

			node2 = doc.CreateElement(Resources.DBDiffIncView);
			node2.InnerText = SourceFilter;
			basenode.AppendChild(node2);

			node2 = doc.CreateElement(Resources.DBDiffExcView);
			node2.InnerText = (IncludeTriggers) ? Resources.Y : Resources.N;
			basenode.AppendChild(node2);

			node2 = doc.CreateElement(Resources.DBDiffIncCol);
			node2.InnerText = TargetOwner;
			basenode.AppendChild(node2);

			node2 = doc.CreateElement(Resources.DBDiffExcCol);
			node2.InnerText = TargetSchema;
			basenode.AppendChild(node2);

			node2 = doc.CreateElement(Resources.DBDiffSFile);
			node2.InnerText = OutputFile;
			basenode.AppendChild(node2);

			node2 = doc.CreateElement(Resources.DBDiffUSV);
			node2.InnerText = TargetFilter;
			basenode.AppendChild(node2);

			node2 = doc.CreateElement(Resources.DBDiffUST);
			node2.InnerText = TargetPath;
			basenode.AppendChild(node2);

			node2 = doc.CreateElement(Resources.DBDiffCS);
			node2.InnerText = (CaseSensitive) ? Resources.Y : Resources.N;
			basenode.AppendChild(node2);

			node2 = doc.CreateElement(Resources.DBDiffPTF);
			node2.InnerText = (SchemaOnly) ? Resources.Y : Resources.N;
			basenode.AppendChild(node2);

			node2 = doc.CreateElement(Resources.DBDiffVObj);
			node2.InnerText = (IncludeViews) ? Resources.Y : Resources.N;
			basenode.AppendChild(node2);

			node2 = doc.CreateElement(Resources.DBDiffGenDrp);
			node2.InnerText = (IncludeProcedures) ? Resources.Y : Resources.N;
			basenode.AppendChild(node2);

			// Subclass nodes go inside basenode after the common ones, before basenode is attached
			// to the document.
			WriteExtraSettings(doc, basenode);

			// Now create the document skeleton
			var decl = doc.CreateXmlDeclaration(Resources.xmlVersion, Resources.encodingUTF, null);
			doc.AppendChild(decl);

			doc.AppendChild(basenode);

			try
			{
				if (File.Exists(file)) File.Delete(file);
				// The old file is deleted first, so OpenOrCreate always starts from an empty file.
				// Otherwise a shorter document written over a longer one would leave old bytes at
				// the end.
				using (var operation = new FileStream(file, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None))
				{
					doc.Save(operation);
				}
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
				return false;
			}

			return true;
		}

		/// <summary>
		/// This method writes to the tool specific special nodes. This member is virtual so that implementations can override 
		/// it and do the real work they are supposed to do.
		/// </summary>
		/// <param name="doc">The document to add the nodes to.</param>
		/// <param name="basenode">The base node to add the nodes to. The nodes will lie adjacent to its immediate siblings.</param>
		internal virtual void WriteExtraSettings(XmlDocument doc, XmlNode basenode)
		{
			// Do nothing. Let this be like this.
		}

		/// <summary>
		/// This method swaps the source and target properties and makes them switch places.
		/// </summary>
		protected void SwapSourceAndTarget()
		{
			// The loaded table, view and procedure lists are swapped together with the
			// connections, so cached metadata stays with the database it was read from.
			Database3 dbTemp = SourceDatabase;
			SourceDatabase = TargetDatabase;
			TargetDatabase = dbTemp;

			string fTemp = TargetOwner;
			TargetOwner = TargetSchema;
			TargetSchema = fTemp;

			ConnParamHolder cphTemp = SourceConnection;
			SourceConnection = TargetConnection;
			TargetConnection = cphTemp;

			string fTemp2 = TargetFilter;
			TargetFilter = TargetPath;
			TargetPath = fTemp2;

			List<TableInfo> lTemp = SourceTables;
			SourceTables = TargetTables;
			TargetTables = lTemp;

			List<TableInfo> lTemp2 = SourceViews;
			SourceViews = TargetViews;
			TargetViews = lTemp2;

			List<ProcedureInfo> lTemp3 = SourceProcedures;
			SourceProcedures = TargetProcedures;
			TargetProcedures = lTemp3;
		}

		/// <summary>
		/// Appends the names of the two compared files to the report.
		/// </summary>
		/// <param name="sb1">StringBuilder object where the HTML will be added.</param>
		/// <param name="table1">The first file whose name is added.</param>
		/// <param name="table2">The second file whose name is added.</param>
		protected void AppendFileNames(StringBuilder sb1, string table1, string table2)
		{
			sb1.Append(Resources.headerTableStart);
			sb1.Append(Resources.headerTbodyStart);
			// Only the file name part of each path is shown. The directories are dropped.
			sb1.Append(Resources.headerTableLesser + Path.GetFileName(table1) + Resources.headerTableGreater);
			sb1.Append(Resources.headerTableLesser + Path.GetFileName(table2) + Resources.headerTableGreater);
			sb1.Append(Resources.headerTableEnd);
		}

		/// <summary>
		/// Appends the report header. Without a source owner the default block is written in its place.
		/// </summary>
		/// <param name="sb1">StringBuilder object where the HTML will be added.</param>
		protected void AppendReportHeader(StringBuilder sb1)
		{
			sb1.Append(Resources.ReportHeader1);
			sb1.Append(Resources.ReportHeader2);
			sb1.Append(Resources.ReportHeader3);

			// With no source owner, the fixed block from AppendReportFooter takes the place of the
			// owner name inside the header.
			if (string.IsNullOrEmpty(SourceOwner))
			{
				AppendReportFooter(sb1);
			}
			else
			{
				sb1.Append(Resources.ReportHeaderNameStart + SourceOwner + Resources.ReportHeaderNameEnd);
			}

			sb1.Append(Resources.ReportHeader4);
			sb1.Append(Resources.Empty);
			sb1.Append(Resources.ReportHeader5);
		}

		/// <summary>
		/// Appends the fixed report block.
		/// </summary>
		/// <param name="sb1">StringBuilder object where the HTML will be added.</param>
		protected void AppendReportFooter(StringBuilder sb1)
		{
			sb1.Append(Resources.ReportBlock1);
			sb1.Append(Resources.ReportBlock2);
			sb1.Append(Resources.ReportBlock3);
			sb1.Append(Resources.ReportBlock4);
			sb1.Append(Resources.ReportBlock5);
			sb1.Append(Resources.ReportBlock6);
			sb1.Append(Resources.ReportBlock7);
			sb1.Append(Resources.ReportBlock8);
			sb1.Append(Resources.ReportBlock9);
			sb1.Append(Resources.ReportBlock10);
			sb1.Append(Resources.ReportBlock11);
			sb1.Append(Resources.ReportBlock12);
			// ReportBlock3 and ReportBlock4 appear twice on purpose in this sequence, so the order
			// of the blocks matters.
			sb1.Append(Resources.ReportBlock3);
			sb1.Append(Resources.ReportBlock13);
			sb1.Append(Resources.ReportBlock4);
			sb1.Append(Resources.ReportBlock14);
			sb1.Append(Resources.ReportBlock15);
			sb1.Append(Resources.ReportBlock16);
			sb1.Append(Resources.ReportBlock17);
			sb1.Append(Resources.ReportBlock18);
		}

		/// <summary>
		/// Error message object used to return back to the window explaining why the operation failed.
		/// </summary>
		internal string ErrorMessage;

		protected string ReportTitle = Resources.ReportTitleText;
		protected string ReportFooter = Resources.ReportFooterText;
	}
}
