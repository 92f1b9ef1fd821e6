/*
 * Runs a text import into a database table and saves or loads its settings as XML. Execute clears
 * the log recorder and stops on a reader error. It then connects through TryConnect or reuses the
 * caller's database, may switch database, resolves the target table and passes control to Import.
 * Import prepares one parameterised insert and reads rows from the IRecordReader until it returns
 * null. It converts each value with AssignColumnValue, executes the insert, logs failed rows
 * through WriteFailedRow and then commits. The public fields hold the settings that LoadSettings
 * and SaveSettings round-trip, and Progress is shared with the caller when the caller passed it
 * in.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Data.Generation;
using App.Connections;
using App.Core;
using Controls;
using Dialogs2;
using Dialogs;
using WinSQL.Config;
using WinSQL.Logic;
using AppContext = App.Connections.AppContext;

namespace App.History {

	public class TextImportRunner {

		public const string LogFileName = "TextImportLog.log";

		private const string TabToken = "{tab}";

		/// <summary>
		/// True when the caller supplied the TransferProgress. In that case this class never
		/// replaces the object or sets IsFinished, so finishing it is left to whoever holds it.
		/// </summary>
		private readonly bool hasExternalProgress;
		/// <summary>
		/// Import reads this once before each row. Execute resets it to false after connecting, so
		/// a value set before Execute has no effect. A cancel still flushes the log and commits the
		/// rows already inserted.
		/// </summary>
		public bool IsCancelled; // used to force import to stop
		/// <summary>
		/// Set to true only when connecting in Execute fails, and nothing here resets it.
		/// </summary>
		public bool HasFailed; // indicates runtime problems
		protected bool IsConnected; // connected OK
		/// <summary>
		/// True when the caller's ConnectionSource is used as it is. Import then leaves the
		/// connection open instead of disconnecting.
		/// </summary>
		protected bool ReuseConnection;
		/// <summary>
		/// TryConnect replaces this with a new database object, so after a run in connect mode it
		/// no longer refers to the object passed to the constructor.
		/// </summary>
		protected Database3 ConnectionSource;
		public bool FirstRowIsHeader;
		public string FieldSeparator;
		public string DataSourceName;
		/// <summary>
		/// Defaults to 0 when read from settings. Import lowers it to the table's column count and
		/// passes it as the count to BuildColumnList and CreateParameters.
		/// </summary>
		public int SkipRows;
		public string ExtraOptions;
		public string QuoteCharacter;
		/// <summary>
		/// Defaults to 1 when the settings element is missing.
		/// </summary>
		public int RecordsPerBatch;
		public int SkipFooterRows;
		public string FormatName;
		/// <summary>
		/// The settings file stores this only in protected form. LoadSettings restores the plain
		/// value when the protected attribute is present.
		/// </summary>
		public string Password; // PWD
		public string ImportName;
		public string TableName; // import table name
		public string DatabaseName;
		public string Description;
		public string UserId; // UID
		/// <summary>
		/// Default object for runs without an external progress. Import swaps in a fresh one that
		/// carries the reader's row count.
		/// </summary>
		protected TransferProgress Progress = new TransferProgress();
		public TextImportRunner(Database3 database) {
			ConnectionSource = database;
			hasExternalProgress = false;
		}

		/// <summary>
		/// Shares progress with the caller, who then sees the RowsRead, RowsWritten, ErrorCount and
		/// CurrentRow values that Import updates.
		/// </summary>
		public TextImportRunner(Database3 database, TransferProgress progress) {
			ConnectionSource = database;
			Progress = progress;
			hasExternalProgress = true;
		}

		/// <summary>
		/// Sets one column's parameter value from the row text. Null or empty text becomes a null
		/// handle. Date/time columns go through FileHelper.EscapeDate only when the
		/// EscapeDateDuringTextImport preference is on, and blob and binary columns become a binary
		/// literal. Every other column, including one with no ActualDataType, gets the raw string.
		/// </summary>
		protected static void AssignColumnValue(List<DbColumnInfo> columns, int index, List<string> values) {
			string value = values[index];
			if (string.IsNullOrEmpty(value)) {
				columns[index].Handle = null;
			} else if ((columns[index].ActualDataType != null) && (columns[index].ActualDataType.GetFamily() == DataTypeFamily.DtfDateTime)) {
				if (WinSqlPref.GetInstance().EscapeDateDuringTextImport) {
					columns[index].Handle = FileHelper.EscapeDate(value, columns[index].ActualDataType.Datatype);
				} else {
					columns[index].Handle = value;
				}
			} else if (columns[index].ActualDataType != null
					&& (columns[index].ActualDataType.GetFamily() == DataTypeFamily.DtfBlob || columns[index].ActualDataType.GetFamily() == DataTypeFamily.DtfBinary)) {
				columns[index].Handle = FileHelper.ToBinaryLiteral(value);
			} else {
				columns[index].Handle = value;
			}
		}

		/// <summary>
		/// Appends one line to the failed-rows log: the row prefix and number, then each column
		/// after a separator. Bit, date and numeric values are written as they are. Binary,
		/// IsLong(32768) and other text columns show only their length, so a 5-character text value
		/// logs as the text prefix, 5 and the closing bracket.
		/// </summary>
		private static void WriteFailedRow(int rowNumber, List<DbColumnInfo> columns, string logName) {
			try {
				StringBuilder builder = new StringBuilder();
				builder.Append(Resources2.LazyStringTable.GetRowPrefix()).Append(rowNumber);

				foreach (DbColumnInfo column in columns) {
					builder.Append(Resources2.LazyStringTable.GetColumnSeparator());
					if (column.IsNullable || column.Handle == null) {
						builder.Append(Resources2.LazyStringTable.GetNullText());
					} else if (column.IsBitType() || column.IsDateType() || column.IsNumericType()) {
						builder.Append(column.Handle);
					} else if (column.IsBinaryType()) {
						builder.Append(Resources2.LazyStringTable.GetBinaryPrefix()).Append(column.Handle.ToString().Length).Append(Resources2.LazyStringTable.GetClosingBracket());
					} else if (column.IsLong(32768)) {
						builder.Append(Resources2.LazyStringTable.GetLongTextPrefix()).Append(column.Handle.ToString().Length).Append(Resources2.LazyStringTable.GetClosingBracket());
					} else {
						builder.Append(Resources2.LazyStringTable.GetTextPrefix()).Append(column.Handle.ToString().Length).Append(Resources2.LazyStringTable.GetClosingBracket());
					}
				}
				LogFileManager.GetInstance().WriteToDefault(logName, builder.ToString(), false);
			}
			catch (Exception ex) {
				Logger.Log(Logger.LogLevel.Error2, Resources2.LazyStringTable.GetFailedRowLogError() + ex.Message);
			}
		}

		/// <summary>
		/// connect to server
		/// </summary>
		/// <returns></returns>
		protected bool TryConnect() {
			// Parameters come from the public fields. When the current source uses the shared
			// caching mode, its own parameters and that mode are taken instead.
			ConnParamHolder connParams = new ConnParamHolder { Dsn = DataSourceName, Uid = UserId, Pwd = Password };
			AppContext.CachingMode mode = AppContext.CachingMode.Default;
			if (ConnectionSource != null && ConnectionSource.GetCachingMode() == AppContext.CachingMode.Shared) {
				mode = AppContext.CachingMode.Shared;
				connParams = ConnectionSource.GetConnParams();
			}
			// The connection object is always replaced, even when a source was passed in.
			ConnectionSource = AppContext.CreateDatabase(mode);
			// Adds the bit valued 32 to whatever options the parameters already carry.
			connParams.Options |= 32;

			ColumnStatusBase status = ConnectionSource.Connect(connParams);
			// IsConnected keeps the outcome so Execute can test it after this method returns.
			IsConnected = status.IsAcceptable(true);
			if (!IsConnected) {
				LogRecorder.GetInstance().Record(Resources2.LazyStringTable.GetConnectFailedPrefix() + status.GetDisplayName(), LogRecorder.Severity.Error);
			}

			return IsConnected;
		}

		public TransferProgress GetProgress() {
			return Progress;
		}

		/// <summary>
		/// Returns the column index from which values are dropped, read from a text file in the log
		/// directory. -100 means there is no file and -200 means the text is not an integer. Both
		/// are negative, so Import's skipColumn &gt;= 0 test turns skipping off. A file containing
		/// " 3 " trims to "3" and returns 3.
		/// </summary>
		private int ReadSkipColumn() {
			//look for a skip column value in the text import log folder
			string path = Path.Combine(FileHelper.GetLogDirectory(), Resources2.LazyStringTable.GetSkipColumnFileName());
			if (!File.Exists(path)) {
				return -100; //file not found
			} else {
				string content;
				FileHelper.ReadText(path, out content, -1);
				int skipColumn;
				if (int.TryParse(content.Trim(), out skipColumn)) {
					return skipColumn;
				}
				return -200; // just ignore the skip column
			}
		}

		/// <summary>
		/// connect defaults to true, so a caller's session is reused only when connect is false and
		/// a ConnectionSource exists. The finally block flushes the log recorder to the import log
		/// and disables it on every exit, including early returns and exceptions.
		/// </summary>
		public void Execute(IRecordReader reader, bool connect = true) {
			LogRecorder.GetInstance().SetEnabled(true);
			LogRecorder.GetInstance().Reset();

			try {
				//load data source
				string error = reader.GetError();
				// A reader that failed to load reports the error here, and the run stops before
				// any connection is made.
				if ((object)error != null) {
					LogRecorder.GetInstance().Record(error, LogRecorder.Severity.Error);
					return;
				}

				//connect if not already connected
				if ((ConnectionSource == null) | connect) {
					ReuseConnection = false;
					if (!TryConnect()) {
						LogRecorder.GetInstance().Record(Resources2.LazyStringTable.GetNotConnectedMessage(), LogRecorder.Severity.Error);
						HasFailed = true;
						return;
					}
				} else {
					//the caller has provided a session for the task to use
					IsConnected = true;
					ReuseConnection = true;
				}

				System.Diagnostics.Debug.Assert(!(ConnectionSource == null));
				if (IsConnected) {
					IsCancelled = false;
					// Switches database only when one is named and it differs from the
					// connection's current one. A failed switch ends the run without importing.
					if (!string.IsNullOrEmpty(DatabaseName) && !(DatabaseName.Equals(ConnectionSource.GetDatabaseName()))) {
						//switch to a different database
						ColumnStatusBase switchStatus = ConnectionSource.ChangeDatabase(DatabaseName);
						if (!switchStatus.IsAcceptable(true)) {
							LogRecorder.GetInstance().Record(Resources2.LazyStringTable.GetDatabaseSwitchFailedPrefix() + switchStatus.GetDisplayName(), LogRecorder.Severity.Error);
							return;
						}
					}

					// A null FormatName gives no transformer; any other value, even an empty one,
					// is looked up in the registry.
					ExportOptions transformer = (object)FormatName == null ? null : PluginRegistry.Instance().FindByKey(FormatName);
					// The connection splits the configured table name into its OwnerName and
					// TableName parts before the table is resolved.
					TableInfo table = new TableInfo { OwnerName = ConnectionSource.GetSchemaPart(TableName), TableName = ConnectionSource.GetCatalogPart(TableName) };

					int result = ConnectionSource.ResolveTable(table, transformer);
					// The lowest bit of the result decides. When it is clear the table counts as
					// not found, so a result of 2 fails and 3 succeeds.
					if ((result & 1) != 1) {
						LogRecorder.GetInstance().Record(Resources2.LazyStringTable.GetTableNotFoundPrefix() + TableName + Resources2.LazyStringTable.GetTableNotFoundSuffix(), LogRecorder.Severity.Error);
						LogRecorder.GetInstance().Flush(Resources2.LazyStringTable.GetImportLogName());
						//set resultset
						if (!hasExternalProgress) {
							Progress.IsFinished = true;
						}
						return;
					}

					Import(table, reader);
				}
			}
			catch (Exception e) {
				// Exceptions from connecting, switching or importing are caught here and go to
				// both Logger and the import log instead of reaching the caller.
				Logger.Log(Logger.LogLevel.Error2, e.Message);
				LogRecorder.GetInstance().Record(e.Message, LogRecorder.Severity.Error);
			}
			finally {
				LogRecorder.GetInstance().Flush(Resources2.LazyStringTable.GetImportLogName());
				LogRecorder.GetInstance().SetEnabled(false);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="table"></param>
		/// <param name="reader"></param>
		private void Import(TableInfo table, IRecordReader reader) {
			if (!hasExternalProgress) {
				Progress = new TransferProgress {
					TotalRows = reader.GetRowCount()
				};
			}
			// When SkipRows is larger than the table's column count, it is lowered to that count
			// and the change is logged. For example, SkipRows 10 on a 6-column table becomes 6.
			if (table.Columns.Count < SkipRows) {
				string message = Resources2.LazyStringTable.GetColumnCountPrefix() + SkipRows.ToString() + Resources2.LazyStringTable.GetColumnCountSeparator() + table.Columns.Count.ToString();
				Logger.Log(message);
				LogRecorder.GetInstance().Record(message, LogRecorder.Severity.Info);
				SkipRows = table.Columns.Count;
			}

			// Read once per import, not once per row.
			int skipColumn = ReadSkipColumn();
			string insertSql = table.BuildColumnList(ConnectionSource, Resources2.LazyStringTable.GetInsertKeyword(), SkipRows, true, false);

			//build data types
			List<DbColumnInfo> columns = ConnectionSource.CreateParameters(SkipRows, table);

			// Failed rows go to a log for each table, whose header line carries the start time.
			string logName = Resources2.LazyStringTable.GetFailedRowsLogPrefix() + table.TableName; // arbitrary log name
			int failedCount = 0;
			LogFileManager.GetInstance().Write(logName, Resources2.LazyStringTable.GetLogHeaderPrefix() + DateTime.Now.ToString(), Resources2.LazyStringTable.GetLogExtension(), false, false, true);

			//import from data source
			ColumnStatusBase status = ConnectionSource.ExecuteStatement(insertSql, columns, false);
			if (status.IsAcceptable(true)) {
				try {
					int rowNumber = 0;
					// A reader message counts as a read error: it is logged and the import stops
					// before any row is inserted.
					string message = reader.GetMessage();
					if ((object)message != null) {
						Logger.Log(Logger.LogLevel.Error2, message);
						LogRecorder.GetInstance().Record(Resources2.LazyStringTable.GetReadErrorPrefix() + table.QuoteQualifiedName(Resources2.LazyStringTable.GetEmpty()) + Resources2.LazyStringTable.GetColonSeparator() + message, LogRecorder.Severity.Error);
						if (!hasExternalProgress) {
							Progress.IsFinished = true;
						}
						return;
					}
					// Loops until the reader returns null or IsCancelled is set. A failed row does
					// not end the loop.
					while (true) {
						if (IsCancelled) {
							LogRecorder.GetInstance().Record(Resources2.LazyStringTable.GetCancelledMessage(), LogRecorder.Severity.Info);
							break;
						} else {
							// rowNumber counts every read attempt, including skipped blank lines,
							// and is the number written to the failure log.
							rowNumber++;
							Progress.RowsRead++;
							Progress.CurrentRow = reader.GetRowNumber();

							List<string> values = reader.ReadRow();
							if (values == null) {
								break;
							}
							// A line read as a single empty value is a blank line and is skipped
							// without an insert.
							if (values.Count == 1 && string.IsNullOrEmpty(values[0])) {
								continue;
							}
							//map to column bean
							for (int index = 0; index < columns.Count; index++) {
								// A row shorter than the column list leaves the remaining
								// parameters null. Values beyond the column count are ignored.
								if (index >= values.Count) {
									columns[index].Handle = null;
								} else {
									// With skipColumn 2 and four columns, indexes 2 and 3 are set
									// to null, so AssignColumnValue gives them null handles.
									if (skipColumn >= 0 && index >= skipColumn) {
										values[index] = null;
									}
									AssignColumnValue(columns, index, values);
								}
							}

							//build insert and execute
							status = ConnectionSource.ExecuteWithParams((IResultSet) null, columns);
							// A failed insert is counted and logged with the column summary, and
							// the loop then moves on to the next row.
							if (!status.IsAcceptable(true)) {
								Progress.ErrorCount++;
								failedCount++;
								WriteFailedRow(rowNumber, columns, logName);
								LogRecorder.GetInstance().Record(Resources2.LazyStringTable.GetRowInsertFailedPrefix() + rowNumber.ToString() + Resources2.LazyStringTable.GetInSeparator() + table.QuoteQualifiedName(Resources2.LazyStringTable.GetEmpty()) + Resources2.LazyStringTable.GetColonSeparator() + status.GetDisplayName(), LogRecorder.Severity.Error);
							} else {
								Progress.RowsWritten++;
							}
						}
					}
					// The failure log is flushed and closed before the commit, and CloseWriter is
					// told whether no row failed.
					LogFileManager.GetInstance().FlushWriter(logName, true);

					LogFileManager.GetInstance().CloseWriter(logName, failedCount == 0);
					reader.Finish();

					//end current txn
					ConnectionSource.Commit();

					//disconnect
					if (!ReuseConnection) {
						ConnectionSource.Disconnect();
					}
					// CurrentRow is set to TotalRows whether or not every row was read, for
					// example after a cancel.
					Progress.CurrentRow = Progress.TotalRows;
				}
				catch (Exception ex) {
					// An exception inside the loop ends the import. It is logged with the import
					// name and the prepared SQL.
					Logger.Log(Logger.LogLevel.Error2, Resources2.LazyStringTable.GetTaskFailedPrefix() + ImportName + Resources2.LazyStringTable.GetErrorSeparator() + ex.Message);
					LogRecorder.GetInstance().Record(Resources2.LazyStringTable.GetStatementFailedPrefix() + insertSql + Resources2.LazyStringTable.GetErrorSeparator() + ex.Message, LogRecorder.Severity.Error);
				}
			} else {
				// When preparing the insert fails, no rows are read at all.
				LogRecorder.GetInstance().Record(Resources2.LazyStringTable.GetPrepareFailedPrefix() + insertSql + Resources2.LazyStringTable.GetErrorSeparator() + status.GetDisplayName(), LogRecorder.Severity.Error);
			}

			//set resultset
			if (!hasExternalProgress) {
				Progress.IsFinished = true;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="settingsFile"></param>
		/// <returns></returns>
		public virtual bool LoadSettings(string settingsFile) {
			// Returns false when the file is missing or any value fails to load. Fields assigned
			// before the failure keep their new values.
			if (!File.Exists(settingsFile)) {
				return false;
			}
			try {
				XmlDocument xmlDocument = new XmlDocument();
				// With no resolver set, the document loads without fetching external resources it
				// references.
				xmlDocument.XmlResolver = null;
				xmlDocument.Load(settingsFile);

				//load params
				ImportName = xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetImportNamePath()) == null ? Resources2.LazyStringTable.GetEmpty() : xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetImportNamePath())
					.InnerText;
				// A missing element falls back to the GetEmpty() value for strings, to 0 for the
				// two skip counts and to 1 for RecordsPerBatch.
				FieldSeparator = xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetFieldSeparatorPath()) == null ? Resources2.LazyStringTable.GetEmpty() : xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetFieldSeparatorPath())
					.InnerText;
				Description = xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetDescriptionPath()) == null ? Resources2.LazyStringTable.GetEmpty() : xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetDescriptionPath())
					.InnerText;
				FirstRowIsHeader = xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetFirstRowIsHeaderPath()) != null &&
				xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetFirstRowIsHeaderPath()).InnerText.Equals(Resources2.LazyStringTable.GetTrueText(),
					StringComparison.OrdinalIgnoreCase);

				QuoteCharacter = xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetQuoteCharacterPath()) == null
						? Resources2.LazyStringTable.GetEmpty()
						: xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetQuoteCharacterPath()).InnerText;
				ExtraOptions = xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetExtraOptionsPath()) == null
						? Resources2.LazyStringTable.GetEmpty()
						: xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetExtraOptionsPath()).InnerText;
				// int.Parse throws on non-numeric text, and the catch below turns that into a
				// false return.
				SkipRows = xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetSkipRowsPath()) == null ? 0 : int.Parse(xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetSkipRowsPath())
					.InnerText);

				SkipFooterRows = xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetSkipFooterRowsPath()) == null ? 0 : int.Parse(xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetSkipFooterRowsPath())
					.InnerText);

				RecordsPerBatch = xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetRecordsPerBatchPath()) == null ? 1 : int.Parse(xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetRecordsPerBatchPath())
					.InnerText);
				TableName = xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetTableNamePath()) == null
						? Resources2.LazyStringTable.GetEmpty()
						: xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetTableNamePath()).InnerText;
				DatabaseName = xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetDatabaseNamePath()) == null
						? Resources2.LazyStringTable.GetEmpty()
						: xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetDatabaseNamePath()).InnerText;
				UserId = xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetUserIdPath()) == null
						? Resources2.LazyStringTable.GetEmpty()
						: xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetUserIdPath()).InnerText;
				DataSourceName = xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetDataSourceNamePath()) == null
						? Resources2.LazyStringTable.GetEmpty()
						: xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetDataSourceNamePath()).InnerText;
				FormatName = xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetFormatNamePath()) == null
						? Resources2.LazyStringTable.GetEmpty()
						: xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetFormatNamePath()).InnerText;
				Password = xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetPasswordPath()) == null
						? Resources2.LazyStringTable.GetEmpty()
						: xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetPasswordPath()).InnerText;
				// The password is unprotected only when its element carries the protected
				// attribute with the expected value, compared without regard to case. Otherwise
				// the stored text is used as it is.
				if ((xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetPasswordPath()) != null) && (xmlDocument.SelectSingleNode(Resources2.LazyStringTable.GetPasswordPath()).Attributes[Resources2.LazyStringTable.GetProtectedAttribute()] != null) && (xmlDocument
					.SelectSingleNode(Resources2.LazyStringTable.GetPasswordPath()).Attributes[Resources2.LazyStringTable.GetProtectedAttribute()].Value
					.Equals(Resources2.LazyStringTable.GetProtectedValue(), StringComparison.OrdinalIgnoreCase))) {
					//unprotect the password
					Password = FileHelper.Unprotect(Password, 8);
				}

				// The legacy separator name is mapped to the current one here and SaveSettings
				// maps it back, so a file keeps the legacy name across a load and a save.
				if (FieldSeparator.Equals(Resources2.LazyStringTable.GetLegacyFormatName(), StringComparison.OrdinalIgnoreCase)) {
					FieldSeparator = Resources2.LazyStringTable.GetCurrentFormatName();
				}
				return true;
			}
			catch (Exception e) {
				Logger.Log(Logger.LogLevel.Error2, Resources2.LazyStringTable.GetLoadFailedPrefix() + settingsFile + Resources2.LazyStringTable.GetErrorSeparator() + e.Message);
				return false;
			}
		}

		/// <summary>
		/// Writes each setting as a child element of one root element. The password is always
		/// protected and marked with the attribute that LoadSettings checks. Returns false only
		/// when the file cannot be written, and logs the error.
		/// </summary>
		public virtual bool SaveSettings(string settingsFile) {
			XmlDocument xmlDocument = new XmlDocument();

			XmlNode xmlNode = xmlDocument.CreateElement(Resources2.LazyStringTable.GetRootElementName());
			XmlNode xmlNode2 = xmlDocument.CreateElement(Resources2.LazyStringTable.GetImportNameElement());
			xmlNode2.InnerText = ImportName;
			xmlNode.AppendChild(xmlNode2);
			xmlNode2 = xmlDocument.CreateElement(Resources2.LazyStringTable.GetFieldSeparatorElement());
			xmlNode2.InnerText = FieldSeparator.Equals(Resources2.LazyStringTable.GetCurrentFormatName(), StringComparison.OrdinalIgnoreCase) ? Resources2.LazyStringTable.GetLegacyFormatName() : FieldSeparator;
			xmlNode.AppendChild(xmlNode2);
			xmlNode2 = xmlDocument.CreateElement(Resources2.LazyStringTable.GetDescriptionElement());
			xmlNode2.InnerText = Description;
			xmlNode.AppendChild(xmlNode2);
			xmlNode2 = xmlDocument.CreateElement(Resources2.LazyStringTable.GetFirstRowIsHeaderElement());
			xmlNode2.InnerText = FirstRowIsHeader ? Resources2.LazyStringTable.GetTrueText() : Resources2.LazyStringTable.GetString849();
			xmlNode.AppendChild(xmlNode2);
			xmlNode2 = xmlDocument.CreateElement(Resources2.LazyStringTable.GetQuoteCharacterElement());
			xmlNode2.InnerText = QuoteCharacter;
			xmlNode.AppendChild(xmlNode2);
			xmlNode2 = xmlDocument.CreateElement(Resources2.LazyStringTable.GetExtraOptionsElement());
			xmlNode2.InnerText = ExtraOptions;
			xmlNode.AppendChild(xmlNode2);
			xmlNode2 = xmlDocument.CreateElement(Resources2.LazyStringTable.GetSkipRowsElement());
			xmlNode2.InnerText = SkipRows.ToString() ?? Resources2.LazyStringTable.GetEmpty();
			xmlNode.AppendChild(xmlNode2);
			xmlNode2 = xmlDocument.CreateElement(Resources2.LazyStringTable.GetSkipFooterRowsElement());
			xmlNode2.InnerText = SkipFooterRows.ToString() ?? Resources2.LazyStringTable.GetEmpty();
			xmlNode.AppendChild(xmlNode2);

			xmlNode2 = xmlDocument.CreateElement(Resources2.LazyStringTable.GetRecordsPerBatchElement());
			xmlNode2.InnerText = RecordsPerBatch.ToString() ?? Resources2.LazyStringTable.GetEmpty();
			xmlNode.AppendChild(xmlNode2);
			xmlNode2 = xmlDocument.CreateElement(Resources2.LazyStringTable.GetTableNameElement());
			xmlNode2.InnerText = TableName;
			xmlNode.AppendChild(xmlNode2);
			xmlNode2 = xmlDocument.CreateElement(Resources2.LazyStringTable.GetDatabaseNameElement());
			xmlNode2.InnerText = DatabaseName;
			xmlNode.AppendChild(xmlNode2);
			xmlNode2 = xmlDocument.CreateElement(Resources2.LazyStringTable.GetUserIdElement());
			xmlNode2.InnerText = UserId;
			xmlNode.AppendChild(xmlNode2);
			xmlNode2 = xmlDocument.CreateElement(Resources2.LazyStringTable.GetDataSourceNameElement());
			xmlNode2.InnerText = DataSourceName;
			xmlNode.AppendChild(xmlNode2);
			xmlNode2 = xmlDocument.CreateElement(Resources2.LazyStringTable.GetFormatNameElement());
			xmlNode2.InnerText = FormatName;
			xmlNode.AppendChild(xmlNode2);

			xmlNode2 = xmlDocument.CreateElement(Resources2.LazyStringTable.GetPasswordElement());
			xmlNode2.InnerText = FileHelper.Protect(Password, 8);

			XmlAttribute xmlAttribute = xmlDocument.CreateAttribute(Resources2.LazyStringTable.GetProtectedAttribute());
			xmlAttribute.Value = Resources2.LazyStringTable.GetProtectedValue();
			if (xmlNode2.Attributes != null) {
				xmlNode2.Attributes.Append(xmlAttribute);
			}
			xmlNode.AppendChild(xmlNode2);

			// The declaration is appended before the root element so that it is the document's
			// first node.
			XmlDeclaration newChild = xmlDocument.CreateXmlDeclaration(Resources2.LazyStringTable.GetXmlVersion(), Resources2.LazyStringTable.GetXmlEncoding(), null);
			xmlDocument.AppendChild(newChild);
			xmlDocument.AppendChild(xmlNode);
			try {
				// Deleting first means OpenOrCreate starts from an empty file, so no bytes from a
				// longer earlier file remain. File.Delete does not treat a missing file as an
				// error.
				File.Delete(settingsFile);
				using (FileStream fileStream = new FileStream(settingsFile, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None)) {
					xmlDocument.Save(fileStream);
				}
			}
			catch (Exception ex) {
				Logger.LogError(Resources2.LazyStringTable.GetSaveFailedPrefix() + ex.Message);
				return false;
			}
			return true;
		}

	}

}
