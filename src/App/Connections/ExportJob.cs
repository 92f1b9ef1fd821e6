/*
 * Writes one table into a binary file and reads such a file back. ExportTable writes a header of
 * connection fields, the create script, the column definitions and a row count, then streams the
 * query rows through an ImportRowWriter. LoadFile reads the same fields, in the same order, into
 * ImportSettings and keeps at most 100 rows as a preview. GetProgress reports how many rows have
 * been written and can request a cancel. An instance keeps its last error, loaded file and result
 * set between calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

using WinSQL.Logic;

using App.Core;
using Controls;
using Dialogs;
using Dialogs2;

namespace App.Connections
{
	public class ExportJob
	{
		/// <summary>
		/// Set by GetProgress(true). ExportTable checks it only once, after the header.
		/// </summary>
		private bool cancelRequested = false;

		private string errorMessage;

		private ImportSettings loadedFile;

		private IResultSet resultSet;

		private readonly ProgressInfo progress = new ProgressInfo();

		/// <summary>
		/// Row count from CountRows; a value of -1 makes GetProgress report zero progress.
		/// </summary>
		private long rowTotal;

		/// <summary>
		/// Returns false on a cancel after the header, or when the query status is unacceptable
		/// (that status is kept for GetErrorMessage). Otherwise returns true when the summed write
		/// results are positive. The stream is closed on each of these returns.
		/// </summary>
		public bool ExportTable(ConnParamHolder connParams, Database3 database, TableInfo table, string filePath, int limit)
		{
			EntryStream stream = new EntryStream(filePath, false);
			Logger.WriteLog(Logger.LogLevel.Default, Resources2.LazyStringTable.GetString1696());
			database.ResolveTable(table, connParams.Plugin);
			Logger.WriteLog(Logger.LogLevel.Default, Resources2.LazyStringTable.GetString1697() + filePath);
			// The order of these writes is the file format. LoadFile reads the fields back by
			// position: DSN into DatabaseName, user into Schema, OLE date into CreatedText,
			// backend name into Label, qualified name into TableName and create script into
			// Charset.
			long num = stream.WriteString(connParams.Dsn);
			num += stream.WriteString(connParams.Uid);
			num += stream.WriteString(FileHelper.ToOleDate(DateTime.Now).ToString(CultureInfo.InvariantCulture) ?? Resources2.LazyStringTable.GetString8());
			num += stream.WriteString(database.GetConnectionInfo().BackendRdbmsName);
			num += stream.WriteString(table.QuoteQualifiedName(Resources2.LazyStringTable.GetString8()));
			num += stream.WriteString(table.BuildCreateTableScript(database, connParams.Plugin, false));
			num += stream.WriteInt(table.Columns.Count);
			Logger.WriteLog(Logger.LogLevel.Default, Resources2.LazyStringTable.GetString1698() + filePath);
			if (this.cancelRequested)
			{
				stream.Close();
				return false;
			}
			foreach (DBColumn dbcolumn in table.Columns)
			{
				num += dbcolumn.WriteToFile(stream);
			}
			Logger.WriteLog(Logger.LogLevel.Default, Resources2.LazyStringTable.GetString1699() + filePath);
			this.rowTotal = table.CountRows(database, connParams.Plugin, true, false);
			this.progress.Total = this.rowTotal;
			Logger.WriteLog(Logger.LogLevel.Default, Resources2.LazyStringTable.GetString1700() + this.rowTotal.ToString());
			// The row count is taken before the rows are read and is stored as a 32-bit value.
			num += stream.WriteInt((int)this.rowTotal);
			string text = table.BuildInsertStatement(database, true, false, false);
			Logger.WriteLog(Logger.LogLevel.Default, Resources2.LazyStringTable.GetString1701() + text);
			this.resultSet = new ImportRowWriter(stream, table.Columns.Count);
			this.resultSet.SetQueryBundle(new QueryBundle(text, null));
			// ExecuteAndFill feeds the rows to the ImportRowWriter, which writes them to the
			// stream.
			ColumnStatusBase status = database.ExecuteAndFill(this.resultSet.GetQueryBundle(), this.resultSet, null, limit);
			Logger.WriteLog(Logger.LogLevel.Default, Resources2.LazyStringTable.GetString1702() + filePath + Resources2.LazyStringTable.GetString1703() + status.IsAcceptable(true).ToString());
			this.progress.Completed = true;
			stream.Close();
			if (!status.IsAcceptable(true))
			{
				this.errorMessage = status.GetDisplayName();
				return false;
			}
			return num > 0L;
		}

		/// <summary>
		/// A null or empty folder falls back to the export folder, and the name gets a fixed
		/// suffix.
		/// </summary>
		public static string BuildOutputPath(string folder, string name)
		{
			if (string.IsNullOrEmpty(folder))
			{
				folder = FileHelper.GetExportFolder();
			}
			return Path.Combine(folder, name + Resources2.LazyStringTable.GetString1704());
		}

		public string GetErrorMessage()
		{
			return this.errorMessage;
		}

		public ImportSettings GetLoadedFile()
		{
			return this.loadedFile;
		}

		public ProgressInfo GetProgress(bool cancel)
		{
			if (this.rowTotal == -1L)
			{
				return new ProgressInfo
				{
					Current = 0L,
					Total = 0L
				};
			}
			if (cancel)
			{
				this.cancelRequested = true;
				if (this.resultSet != null)
				{
					this.resultSet.SetLoaded(true);
				}
			}
			if (this.resultSet != null)
			{
				this.progress.Current = this.resultSet.RowCount();
			}
			return this.progress;
		}

		/// <summary>
		/// Returns null with an error message when the file or database is missing or the stream
		/// does not open. Columns are read with DBColumn.ReadFromFile against the given database.
		/// PayloadSize sums the header and column reads but not the preview rows.
		/// </summary>
		public ImportSettings LoadFile(Database3 database, string filePath)
		{
			if (!File.Exists(filePath))
			{
				this.errorMessage = filePath + Resources2.LazyStringTable.GetString1705();
				return null;
			}
			if (database == null)
			{
				this.errorMessage = Resources2.LazyStringTable.GetString1706();
				return null;
			}
			EntryStream stream = new EntryStream(filePath, true);
			if (!stream.IsOpen)
			{
				this.errorMessage = Resources2.LazyStringTable.GetString1605() + filePath + Resources2.LazyStringTable.GetString1707() + stream.ErrorMessage;
				return null;
			}
			this.loadedFile = new ImportSettings
			{
				FilePath = filePath
			};
			long num = stream.ReadString(out this.loadedFile.DatabaseName);
			num += stream.ReadString(out this.loadedFile.Schema);
			num += stream.ReadString(out this.loadedFile.CreatedText);
			num += stream.ReadString(out this.loadedFile.Label);
			num += stream.ReadString(out this.loadedFile.TableName);
			num += stream.ReadString(out this.loadedFile.Charset);
			num += stream.ReadInt(out this.loadedFile.ColumnCount);
			this.loadedFile.Table = new TableInfo(this.loadedFile.TableName);
			List<DBColumn> list = new List<DBColumn>();
			this.loadedFile.Table.Columns = list;
			for (int i = 0; i < this.loadedFile.ColumnCount; i++)
			{
				DBColumn dbcolumn = new DBColumn();
				num += dbcolumn.ReadFromFile(stream, database);
				list.Add(dbcolumn);
			}
			num += stream.ReadInt(out this.loadedFile.RowCount);
			ResultTable grid = this.loadedFile.GetValueGrid();
			// Only the first 100 rows go into the grid; with a RowCount of 250, rows 100 to 249
			// stay unread. Column headers are set while row 0 is read.
			for (int j = 0; j < this.loadedFile.RowCount; j++)
			{
				if (j >= 100)
				{
					break;
				}
				for (ushort num2 = 0; num2 < this.loadedFile.ColumnCount; num2 += 1)
				{
					if (j == 0)
					{
						grid.SetHeader(list[(int)num2].ColumnName, num2);
					}
					string text;
					stream.ReadString(out text);
					grid.SetCell((int)num2, j, text);
				}
			}
			this.loadedFile.PayloadSize = num;
			stream.Close();
			return this.loadedFile;
		}
	}
}
