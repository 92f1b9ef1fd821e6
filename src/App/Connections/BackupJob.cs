/*
 * Backs up database tables, views, procedures and triggers into a package file, and restores them
 * from one. ExportAll gathers the objects and hands them to ExportObjects, which writes one file
 * per object beside the package path through the Export*File helpers and registers each file with
 * a one-letter kind code before committing. Restoring starts with ExportProject, which opens the
 * package into the packageFile field, records projectDirectory and sets IsBusy; only after that
 * can ItemFileExists extract entries and ExportDatabase run ImportItems. ImportItems restores
 * tables through RestoreTable and runs the other entries through ExecuteScript. Cancel sets a flag
 * that the item loops check between objects, and it also stops a running table import.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using Data.Generation;
using App.Core;
using App.History;
using Dialogs2;
using WinSQL.Logic;

namespace App.Connections
{
	public class BackupJob
	{
		/// <summary>
		/// Folder of the opened package, where entries are extracted. Only ExportProject sets it.
		/// </summary>
		private string projectDirectory;

		/// <summary>
		/// Package opened by ExportProject and read by the restore methods. ExportObjects builds
		/// its own local package, so CloseProject never reaches that one.
		/// </summary>
		private PackageFile packageFile;

		/// <summary>
		/// Checked before each object in the export and import loops. ExportObjects resets it at
		/// its start; the import paths do not.
		/// </summary>
		public bool CancelRequested = false;

		/// <summary>
		/// Name of the object currently being exported or imported, updated before each item is
		/// handled.
		/// </summary>
		public string currentItemName;

		public bool WasCancelled = false;

		/// <summary>
		/// ExportObjects adds to it without resetting it first, while ExportItems and
		/// ExportDatabase set it to zero before their loops.
		/// </summary>
		public int ProcessedCount;

		/// <summary>
		/// Set when a method returns false or null, using the message from the package or from
		/// ExportJob.
		/// </summary>
		public string ErrorMessage;

		/// <summary>
		/// Shared by every TextImportRunner that RestoreTable creates; a failed table script in
		/// RestoreTable raises its ErrorCount.
		/// </summary>
		private readonly TransferProgress transferProgress = new TransferProgress();

		/// <summary>
		/// Runner for the table import in progress, kept so Cancel can reach it. RestoreTable
		/// replaces it for each table.
		/// </summary>
		private TextImportRunner importRunner;

		/// <summary>
		/// ExportProject sets it true only after the package has opened and its settings have been
		/// read. ItemFileExists refuses to extract until then.
		/// </summary>
		public bool IsBusy { get; set; }

		/// <summary>
		/// A running table import is stopped through its runner, and the loops stop before their
		/// next object. The object currently being exported still finishes.
		/// </summary>
		public void Cancel()
		{
			if (this.importRunner != null)
			{
				this.importRunner.IsCancelled = true;
			}
			this.CancelRequested = true;
		}

		/// <summary>
		/// Runs FindTables twice with different filter strings. The first result is exported as
		/// tables and the second as views, together with every procedure from FindProcedures, with
		/// triggers included.
		/// </summary>
		public bool ExportAll(Database3 database, ConnParamHolder connParams, string projectFile)
		{
			List<TableInfo> list = database.FindTables(null, null, null, Resources2.LazyStringTable.GetString62(), null);
			List<TableInfo> list2 = database.FindTables(null, null, null, Resources2.LazyStringTable.GetString82(), null);
			List<ProcedureInfo> list3 = database.FindProcedures(null, null, null);
			return this.ExportObjects(database, connParams, list, list2, list3, projectFile, true);
		}

		/// <summary>
		/// Exports tables first (each followed by its triggers when includeTriggers is set), then
		/// views, then procedures, into files in the folder of projectFile, and returns the result
		/// of the package commit. If the path and its parent are both missing, ErrorMessage is set
		/// and false is returned. A cancel between objects logs an error and returns false without
		/// committing, and files already written stay on disk.
		/// </summary>
		public bool ExportObjects(Database3 database, ConnParamHolder connParams, List<TableInfo> tables, List<TableInfo> views, List<ProcedureInfo> procedures, string projectFile, bool includeTriggers)
		{
			this.CancelRequested = false;
			this.WasCancelled = false;
			if (!FileHelper.FileOrParentExists(projectFile))
			{
				this.ErrorMessage = projectFile + Resources2.LazyStringTable.GetString1708();
				return false;
			}
			try
			{
				string directoryName = Path.GetDirectoryName(projectFile);
				// The package is local to this call, unlike the packageFile field.
				PackageFile package = new PackageFile();
				package.ArchivePath = projectFile;
				foreach (TableInfo table in tables)
				{
					if (this.CancelRequested)
					{
						LogRecorder.GetInstance().Record(Resources2.LazyStringTable.GetString1709(), LogRecorder.Severity.Error);
						this.WasCancelled = true;
						return false;
					}
					this.currentItemName = table.QuoteQualifiedName(Resources2.LazyStringTable.GetString8());
					// The helpers log their failures instead of throwing, so one bad object does
					// not stop the rest. The count still goes up for it.
					this.ExportTableFile(database, connParams, table, directoryName, package);
					if (includeTriggers)
					{
						this.ExportTriggerFile(database, connParams, table, directoryName, package);
					}
					this.ProcessedCount++;
				}
				foreach (TableInfo view in views)
				{
					if (this.CancelRequested)
					{
						LogRecorder.GetInstance().Record(Resources2.LazyStringTable.GetString1709(), LogRecorder.Severity.Error);
						this.WasCancelled = true;
						return false;
					}
					this.currentItemName = view.QuoteQualifiedName(Resources2.LazyStringTable.GetString8());
					this.ExportViewFile(database, connParams, view, directoryName, package);
					this.ProcessedCount++;
				}
				foreach (ProcedureInfo procedure in procedures)
				{
					if (this.CancelRequested)
					{
						LogRecorder.GetInstance().Record(Resources2.LazyStringTable.GetString1709(), LogRecorder.Severity.Error);
						this.WasCancelled = true;
						return false;
					}
					this.currentItemName = procedure.GetQualifiedName(Resources2.LazyStringTable.GetString8());
					this.ExportProcedureFile(database, connParams, procedure, directoryName, package);
					this.ProcessedCount++;
				}
				// Commit's result becomes the method's result, and Close runs whether the commit
				// succeeded or not.
				bool result = package.Commit();
				package.Close();
				// Two extra steps are counted after the commit, so exporting 5 objects raises
				// ProcessedCount by 7.
				this.ProcessedCount += 2;
				this.WasCancelled = true;
				return result;
			}
			finally
			{
				// The recorder is flushed on every exit, including cancellation and exceptions.
				LogRecorder.GetInstance().Flush(Resources2.LazyStringTable.GetString1710());
			}
		}

		/// <summary>
		/// Does nothing when ExportProject has not run.
		/// </summary>
		internal void CloseProject()
		{
			PackageFile package = this.packageFile;
			if (package == null)
			{
				return;
			}
			package.Close();
		}

		/// <summary>
		/// Writes the table's data file next to the package with ExportJob.ExportTable and adds it
		/// under code 'T' with the table's relation text. If a stale file cannot be deleted, this
		/// is logged and the table is skipped. A failed export or any exception is logged and the
		/// table is not added; exceptions also go to Logger.
		/// </summary>
		private void ExportTableFile(Database3 database, ConnParamHolder connParams, TableInfo table, string directory, PackageFile package)
		{
			string text = Path.Combine(directory, Resources2.LazyStringTable.GetString1711() + table.QuoteQualifiedName(Resources2.LazyStringTable.GetString8()) + Resources2.LazyStringTable.GetString1712());
			if (File.Exists(text))
			{
				try
				{
					File.Delete(text);
				}
				catch (Exception ex)
				{
					LogRecorder.GetInstance().Record(Resources2.LazyStringTable.GetString1713() + text + Resources2.LazyStringTable.GetString1714() + ex.Message, LogRecorder.Severity.Error);
					return;
				}
			}
			// ExportTable resolves the table again itself.
			database.ResolveTable(table, connParams.Plugin);
			try
			{
				ExportJob job = new ExportJob();
				// -1 is forwarded unchanged as the row limit to ExecuteAndFill.
				if (job.ExportTable(connParams, database, table, text, -1))
				{
					string text2 = table.GetRelationText(true, false);
					package.AddFile(text, 'T', text2);
				}
				else
				{
					LogRecorder.GetInstance().Record(Resources2.LazyStringTable.GetString1715() + table.QuoteQualifiedName(Resources2.LazyStringTable.GetString8()) + Resources2.LazyStringTable.GetString1609() + job.GetErrorMessage(), LogRecorder.Severity.Error);
				}
			}
			catch (Exception ex2)
			{
				Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.GetString1716() + text + Resources2.LazyStringTable.GetString1717() + table.QuoteQualifiedName(Resources2.LazyStringTable.GetString8()) + Resources2.LazyStringTable.GetString1609() + ex2.Message);
				LogRecorder.GetInstance().Record(Resources2.LazyStringTable.GetString1715() + table.QuoteQualifiedName(Resources2.LazyStringTable.GetString8()) + Resources2.LazyStringTable.GetString1718() + ex2.Message, LogRecorder.Severity.Error);
			}
		}

		/// <summary>
		/// Writes the procedure text returned by BuildCondition and adds it under code 'P'. An
		/// empty result is logged and nothing is added. A stale file is handled the same way as for
		/// tables.
		/// </summary>
		private void ExportProcedureFile(Database3 database, ConnParamHolder connParams, ProcedureInfo procedure, string directory, PackageFile package)
		{
			string text = Path.Combine(directory, Resources2.LazyStringTable.GetString1719() + procedure.GetQualifiedName(Resources2.LazyStringTable.GetString8()) + Resources2.LazyStringTable.GetString1720());
			if (File.Exists(text))
			{
				try
				{
					File.Delete(text);
				}
				catch (Exception ex)
				{
					LogRecorder.GetInstance().Record(Resources2.LazyStringTable.GetString1721() + text + Resources2.LazyStringTable.GetString1580() + ex.Message, LogRecorder.Severity.Error);
					return;
				}
			}
			string text2 = procedure.BuildCondition(database, connParams.Plugin);
			if (!string.IsNullOrEmpty(text2))
			{
				FileHelper.WriteTextToFile(text2, text, false);
				package.AddFile(text, 'P', Resources2.LazyStringTable.GetString8());
			}
			else
			{
				LogRecorder.GetInstance().Record(Resources2.LazyStringTable.GetString1722() + procedure.GetQualifiedName(Resources2.LazyStringTable.GetString8()), LogRecorder.Severity.Error);
			}
		}

		/// <summary>
		/// Writes all triggers of one table into a single file under code 'R'. When there is no
		/// plugin or no trigger, nothing is written and nothing is logged.
		/// </summary>
		private void ExportTriggerFile(Database3 database, ConnParamHolder connParams, TableInfo table, string directory, PackageFile package)
		{
			if (connParams.Plugin == null)
			{
				return;
			}
			List<DbTrigger> list = table.LoadTriggers(database, connParams.Plugin);
			if (list == null || list.Count == 0)
			{
				return;
			}
			StringBuilder stringBuilder = new StringBuilder();
			// Triggers are kept by name and the first occurrence wins. For a list A, B, A the file
			// holds A's script, the separator, then B's script.
			HashSet<string> hashSet = new HashSet<string>();
			foreach (DbTrigger dbTrigger in list)
			{
				if (!hashSet.Contains(dbTrigger.TriggerName))
				{
					hashSet.Add(dbTrigger.TriggerName);
					if (stringBuilder.Length > 0)
					{
						// Between two scripts it writes a newline, the separator from the
						// connection profile, and another newline; nothing comes before the first
						// script.
						stringBuilder.Append(Logger.NewLine).Append(AppSettings.GetInstance().GetConnectionProfile().agW).Append(Logger.NewLine);
					}
					stringBuilder.Append(dbTrigger.Script);
				}
			}
			string text = Path.Combine(directory, Resources2.LazyStringTable.GetString1723() + table.QuoteQualifiedName(Resources2.LazyStringTable.GetString8()) + Resources2.LazyStringTable.GetString1720());
			if (stringBuilder.Length > 0)
			{
				FileHelper.WriteTextToFile(stringBuilder.ToString(), text, false);
				package.AddFile(text, 'R', Resources2.LazyStringTable.GetString8());
			}
		}

		/// <summary>
		/// Writes the script from RenderAlterTemplate under code 'V'. Otherwise it matches the
		/// procedure export, including logging an empty result with the same message text.
		/// </summary>
		private void ExportViewFile(Database3 database, ConnParamHolder connParams, TableInfo view, string directory, PackageFile package)
		{
			string text = Path.Combine(directory, Resources2.LazyStringTable.GetString1724() + view.QuoteQualifiedName(Resources2.LazyStringTable.GetString8()) + Resources2.LazyStringTable.GetString1720());
			if (File.Exists(text))
			{
				try
				{
					File.Delete(text);
				}
				catch (Exception ex)
				{
					LogRecorder.GetInstance().Record(Resources2.LazyStringTable.GetString1725() + text + Resources2.LazyStringTable.GetString1580() + ex.Message, LogRecorder.Severity.Error);
					return;
				}
			}
			string text2 = view.RenderAlterTemplate(database, connParams.Plugin);
			if (!string.IsNullOrEmpty(text2))
			{
				FileHelper.WriteTextToFile(text2, text, false);
				package.AddFile(text, 'V', Resources2.LazyStringTable.GetString8());
			}
			else
			{
				LogRecorder.GetInstance().Record(Resources2.LazyStringTable.GetString1722() + view.QuoteQualifiedName(Resources2.LazyStringTable.GetString8()), LogRecorder.Severity.Error);
			}
		}

		/// <summary>
		/// Extracts the entry into projectDirectory and reports whether the extracted path exists.
		/// When IsBusy is false, or when Extract returns null, ErrorMessage is set and false is
		/// returned.
		/// </summary>
		internal bool ItemFileExists(DatabaseObject item)
		{
			if (!this.IsBusy)
			{
				this.ErrorMessage = Resources2.LazyStringTable.GetString1726();
				return false;
			}
			string text = this.packageFile.Extract(this.projectDirectory, item);
			if (text == null)
			{
				this.ErrorMessage = this.packageFile.ErrorMessage;
				return false;
			}
			return File.Exists(text);
		}

		/// <summary>
		/// First looks for an already extracted file, by entry name, in the package folder, and
		/// extracts only when that file is absent.
		/// </summary>
		internal bool ItemFileExists(ImportTable item)
		{
			string text = Path.Combine(this.GetProjectDirectory(), item.EntryName);
			return File.Exists(text) || this.ItemFileExists((DatabaseObject)item);
		}

		/// <summary>
		/// Connects a new database object with the context's parameters. An unacceptable status is
		/// written to the named log and null is returned, so callers must check for null.
		/// </summary>
		private Database3 ConnectDatabase(string logName, ConnectionContext context)
		{
			Database3 database = AppContext.CreateDatabase(AppContext.CachingMode.aKd);
			ColumnStatusBase status = database.Connect(context.ConnectionParams);
			if (!status.IsAcceptable(true))
			{
				string text = Resources2.LazyStringTable.GetString1727() + status.GetDisplayName();
				LogFileManager.GetInstance().WriteToDefault(logName, text, false);
				return null;
			}
			return database;
		}

		/// <summary>
		/// Matches the codes the export helpers write: HF maps to 'T', HG to 'P', Hf to 'V', and
		/// every other kind, Hg included, to 'R'.
		/// </summary>
		internal static char ToFileCode(ObjectKind kind)
		{
			if (kind == ObjectKind.HF)
			{
				return 'T';
			}
			if (kind == ObjectKind.HG)
			{
				return 'P';
			}
			if (kind == ObjectKind.Hf)
			{
				return 'V';
			}
			return 'R';
		}

		/// <summary>
		/// 'P', 'R', 'T' and 'V' each have their own label. 'Q', 'S' and any other character fall
		/// through to the shared fallback label.
		/// </summary>
		internal static string GetCodeLabel(char code)
		{
			switch (code)
			{
			case 'P':
				return Resources2.LazyStringTable.GetString1730();
			case 'Q':
			case 'S':
				break;
			case 'R':
				return Resources2.LazyStringTable.GetString1729();
			case 'T':
				return Resources2.LazyStringTable.GetString1728();
			default:
				if (code == 'V')
				{
					return Resources2.LazyStringTable.GetString1445();
				}
				break;
			}
			return Resources2.LazyStringTable.GetString1731();
		}

		/// <summary>
		/// Only the first character counts, so "T" and "TABLE" give the same label. Null or empty
		/// text gets the fallback label.
		/// </summary>
		internal static string GetCodeLabelFromText(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return Resources2.LazyStringTable.GetString1731();
			}
			return BackupJob.GetCodeLabel(text[0]);
		}

		internal TransferProgress GetOptions()
		{
			return this.transferProgress;
		}

		/// <summary>
		/// Needs packageFile, which ExportProject sets.
		/// </summary>
		internal List<DatabaseObject> GetProjectItems()
		{
			return this.packageFile.GetEntries();
		}

		internal string GetProjectDirectory()
		{
			return Path.GetDirectoryName(this.packageFile.ArchivePath);
		}

		/// <summary>
		/// Opens the package at projectFile and keeps it for the restore methods, requires a
		/// manifest, then reads projectFile through ExportJob.LoadFile to fill the summary. Any
		/// failure sets ErrorMessage and returns null, leaving IsBusy unchanged. packageFile is
		/// replaced even when opening fails. Description and Comment are never set here.
		/// </summary>
		public ExportSummary ExportProject(Database3 database, string projectFile)
		{
			this.packageFile = new PackageFile
			{
				ArchivePath = projectFile
			};
			if (!this.packageFile.Open())
			{
				this.ErrorMessage = this.packageFile.ErrorMessage;
				return null;
			}
			this.projectDirectory = Path.GetDirectoryName(projectFile);
			string text = this.packageFile.GetManifest();
			if (text == null)
			{
				this.ErrorMessage = this.packageFile.ErrorMessage;
				return null;
			}
			ExportJob job = new ExportJob();
			ImportSettings settings = job.LoadFile(database, projectFile);
			if (settings == null)
			{
				this.ErrorMessage = job.GetErrorMessage();
				Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.GetString1732() + this.ErrorMessage);
				return null;
			}
			// Set only here, after every check has passed.
			this.IsBusy = true;
			return new ExportSummary
			{
				CreatedOn = settings.GetCreatedDate().ToString(Resources2.LazyStringTable.GetString1733()),
				ItemCount = this.packageFile.GetEntryCount(),
				Label = settings.Label
			};
		}

		/// <summary>
		/// Makes each item's file available, extracting it when needed, and collects the full paths
		/// in order. A cancel stops the loop, so the list then holds only the items handled before
		/// it.
		/// </summary>
		internal ExportOutcome ExportItems(ConnectionContext context)
		{
			ExportOutcome outcome = new ExportOutcome
			{
				JobName = Resources2.LazyStringTable.GetString1734()
			};
			// Opens the job log with a start line and points the recorder at it. Both are reset at
			// the end.
			LogFileManager.GetInstance().WriteToDefault(Resources2.LazyStringTable.GetString1734(), Resources2.LazyStringTable.GetString1735() + DateTime.Now.ToString(Resources2.LazyStringTable.GetString1733()) + Resources2.LazyStringTable.GetString1736(), false);
			LogRecorder.GetInstance().SetFilePath(Resources2.LazyStringTable.GetString1734());
			this.ProcessedCount = 0;
			List<string> list = new List<string>();
			foreach (ImportTable item in context.ColumnDefinitions)
			{
				if (this.CancelRequested)
				{
					break;
				}
				this.ItemFileExists(item);
				list.Add(item.GetFullPath());
			}
			outcome.ItemFiles = list;
			LogRecorder.GetInstance().SetFilePath(null);
			LogFileManager.GetInstance().CloseWriter(Resources2.LazyStringTable.GetString1734(), false);
			return outcome;
		}

		/// <summary>
		/// Restores the opened package into the context's database. The text in
		/// context.DatabaseName runs as a script first; if it fails while context.IsReadOnly is
		/// set, StatusCode becomes 2 and nothing is imported. Otherwise the items are imported, and
		/// context.ServerName runs as a script once ImportItems returns true. If the connection
		/// fails, all of this is skipped, but the log is still opened and closed.
		/// </summary>
		internal ExportOutcome ExportDatabase(ConnectionContext context)
		{
			ExportOutcome outcome = new ExportOutcome
			{
				JobName = Resources2.LazyStringTable.GetString1734()
			};
			Database3 database = this.ConnectDatabase(Resources2.LazyStringTable.GetString1734(), context);
			LogFileManager.GetInstance().WriteToDefault(Resources2.LazyStringTable.GetString1734(), Resources2.LazyStringTable.GetString1735() + DateTime.Now.ToString(Resources2.LazyStringTable.GetString1733()) + Resources2.LazyStringTable.GetString1736(), false);
			LogRecorder.GetInstance().SetFilePath(Resources2.LazyStringTable.GetString1734());
			if (database != null)
			{
				int num = BackupJob.ExecuteScript(context, database, Resources2.LazyStringTable.GetString1734(), context.DatabaseName);
				// ExecuteScript returns 0 for an empty script, 1 on success and 2 on failure, so
				// ">= 2" matches only a failure.
				if (num >= 2 && context.IsReadOnly)
				{
					outcome.StatusCode = 2;
				}
				else
				{
					this.ProcessedCount = 0;
					if (this.ImportItems(context, database, Resources2.LazyStringTable.GetString1734(), context.ConnectionParams, outcome))
					{
						BackupJob.ExecuteScript(context, database, Resources2.LazyStringTable.GetString1734(), context.ServerName);
					}
				}
			}
			LogRecorder.GetInstance().SetFilePath(null);
			LogFileManager.GetInstance().CloseWriter(Resources2.LazyStringTable.GetString1734(), false);
			return outcome;
		}

		/// <summary>
		/// Runs the table's drop statement when the context is connected. If the table does not
		/// resolve, it runs the item's GetQuotedTableName text as a script and resolves the table
		/// again. It then loads the rows with a TextImportRunner between two plugin scripts.
		/// Returns false when the file is missing or either script fails.
		/// </summary>
		private bool RestoreTable(ConnectionContext context, ImportTable item, Database3 database, string logName, ConnParamHolder connParams)
		{
			if (!this.ItemFileExists(item))
			{
				return false;
			}
			// Target schema and name come from the item's source table name, split by the
			// database.
			TableInfo table = new TableInfo
			{
				OwnerName = database.GetSchemaPart(item.sourceTableName),
				TableName = database.GetCatalogPart(item.sourceTableName)
			};
			item.ResolveTableName(database, item.GetDisplayName(true));
			if (context.IsConnected && BackupJob.ExecuteScript(context, database, logName, table.GetDropStatement(database)) == 2)
			{
				LogFileManager.GetInstance().WriteToDefault(logName, Resources2.LazyStringTable.GetString1737() + item.GetDisplayName(true), false);
				return false;
			}
			// The lowest bit of ResolveTable's result decides this branch; when the bit is clear,
			// the item's script runs.
			if ((database.ResolveTable(table, connParams.Plugin) & 1) != 1)
			{
				if (BackupJob.ExecuteScript(context, database, logName, item.GetQuotedTableName()) == 2)
				{
					// Only this failure raises the shared ErrorCount.
					this.GetOptions().ErrorCount++;
					LogFileManager.GetInstance().WriteToDefault(logName, Resources2.LazyStringTable.GetString1738() + table.QuoteQualifiedName(Resources2.LazyStringTable.GetString8()) + Logger.NewLine + item.GetQuotedTableName(), false);
					return false;
				}
				database.ResolveTable(table, connParams.Plugin);
			}
			// Reads the item's file again through LoadFile, which supplies the value used for
			// SkipRows and the reader's settings.
			ImportSettings settings = new ExportJob().LoadFile(database, item.GetFullPath());
			this.importRunner = new TextImportRunner(database, this.transferProgress)
			{
				DataSourceName = connParams.Dsn,
				SkipRows = settings.ColumnCount,
				FormatName = ((connParams.Plugin == null) ? Resources2.LazyStringTable.GetString8() : connParams.Plugin.GetName()),
				Password = connParams.Pwd,
				TableName = item.GetDisplayName(true),
				UserId = connParams.Uid
			};
			BackupJob.RunPluginScript(context, database, logName, table, Resources2.LazyStringTable.GetString1739());
			DelimitedFileReader reader = new DelimitedFileReader(settings);
			this.importRunner.Execute(reader, false);
			BackupJob.RunPluginScript(context, database, logName, table, Resources2.LazyStringTable.GetString1740());
			return true;
		}

		/// <summary>
		/// Runs only for tables with an auto-increment column when a plugin is present. The plugin
		/// value for scriptKey is formatted with the table's qualified name; a failure is logged
		/// but not returned.
		/// </summary>
		private static void RunPluginScript(ConnectionContext context, Database3 database, string logName, TableInfo table, string scriptKey)
		{
			if (table.HasAutoIncrementColumn() && context.ConnectionParams.Plugin != null)
			{
				string text = context.ConnectionParams.Plugin.GetValue(scriptKey);
				if (!string.IsNullOrEmpty(text))
				{
					text = SqlFormatter.A().A(context.ConnectionParams, database, text, table.QuoteQualifiedName(Resources2.LazyStringTable.GetString8()), null);
					if (!string.IsNullOrEmpty(text) && BackupJob.ExecuteScript(context, database, logName, text) == 2)
					{
						LogFileManager.GetInstance().WriteToDefault(logName, Resources2.LazyStringTable.GetString1741(), false);
					}
				}
			}
		}

		/// <summary>
		/// Returns 0 for an empty script. Returns 1 when ExecuteScriptBlocks' return value equals
		/// its first out value; otherwise returns 2 and writes the collected output to the named
		/// log. context.IsReadOnly is passed through to the database.
		/// </summary>
		private static int ExecuteScript(ConnectionContext context, Database3 database, string logName, string script)
		{
			if (string.IsNullOrEmpty(script))
			{
				return 0;
			}
			StringBuilder stringBuilder = new StringBuilder();
			int num;
			int num2;
			string text;
			if ((num = database.ExecuteScriptBlocks(script, out num2, out text, context.IsReadOnly, stringBuilder)) != num2)
			{
				LogFileManager logManager = LogFileManager.GetInstance();
				string text2 = logName;
				string text3 = Resources2.LazyStringTable.GetString1742();
				string text4;
				if (stringBuilder == null)
				{
					text4 = null;
				}
				else
				{
					text4 = stringBuilder.ToString();
				}
				logManager.WriteToDefault(text2, text3 + text4, false);
				return 2;
			}
			return 1;
		}

		/// <summary>
		/// Walks context.ColumnDefinitions in order. Kind HF goes through RestoreTable; kinds HG,
		/// Hg and Hf are extracted and their file text runs as a script. Totals and successes are
		/// counted for HG and Hf but not for Hg. Returns true at the end or on cancel. Returns
		/// false when a script item's file is missing, or when a table or script fails while
		/// context.IsReadOnly is set.
		/// </summary>
		private bool ImportItems(ConnectionContext context, Database3 database, string logName, ConnParamHolder connParams, ExportOutcome outcome)
		{
			foreach (ImportTable item in context.ColumnDefinitions)
			{
				if (this.CancelRequested)
				{
					return true;
				}
				this.currentItemName = item.GetDisplayName(true);
				if (item.GetKind() == ObjectKind.HF)
				{
					outcome.TableTotal++;
					if (!this.RestoreTable(context, item, database, logName, connParams))
					{
						if (context.IsReadOnly)
						{
							return false;
						}
					}
					else
					{
						outcome.TableSuccessCount++;
					}
				}
				if (item.GetKind() == ObjectKind.HG || item.GetKind() == ObjectKind.Hg || item.GetKind() == ObjectKind.Hf)
				{
					if (!this.ItemFileExists(item))
					{
						return false;
					}
					// An empty script is skipped without being counted and without raising
					// ProcessedCount.
					if (string.IsNullOrEmpty(item.ReadFileContent()))
					{
						continue;
					}
					if (item.GetKind() == ObjectKind.HG)
					{
						outcome.ProcedureTotal++;
					}
					else if (item.GetKind() == ObjectKind.Hf)
					{
						outcome.ViewTotal++;
					}
					int num = BackupJob.ExecuteScript(context, database, logName, item.ReadFileContent());
					if (item.GetKind() == ObjectKind.HG && num == 1)
					{
						outcome.ProcedureSuccessCount++;
					}
					else if (item.GetKind() == ObjectKind.Hf && num == 1)
					{
						outcome.ViewSuccessCount++;
					}
					if (num == 2 && context.IsReadOnly)
					{
						return false;
					}
				}
				this.ProcessedCount++;
			}
			return true;
		}
	}
}
