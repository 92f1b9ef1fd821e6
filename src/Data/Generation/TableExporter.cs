/*
 * Runs an export job described by a saved settings file. Export loads ExportSettings and chooses a
 * path from Mode. Full copies query rows into a table on a second connection; any other mode
 * writes delimited text to a file. Both paths connect, run the query and take the result column
 * count. They then fetch rows until FetchNextRow fails or the listener reports cancellation.
 * Progress every 100 rows, row errors and final counts go to the optional listener. Exceptions
 * thrown inside either path are caught by Export, logged, and returned as QueryFailed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using App.Connections;
using App.Core;
using Dialogs2;
using Resources2;
using WinSQL.Config;
using WinSQL.Logic;
using AppContext = App.Connections.AppContext;

namespace Data.Generation
{
    public class TableExporter
    {
        /// <summary>
        /// With no qualifier the value is returned unchanged. A qualifier Q wraps the value as
        /// Q+value+Q. Only when Q equals EscapedQualifier is the inner value first passed through
        /// FileHelper.EscapeQuotes.
        /// </summary>
        string ApplyQualifier(ExportSettings settings, string value)
        {
            if (string.IsNullOrEmpty(settings.TextQualifier))
            {
                return value;
            }
            if (!settings.TextQualifier.Equals(LazyStringTable.EscapedQualifier()))
            {
                return settings.TextQualifier + value + settings.TextQualifier;
            }
            return settings.TextQualifier + FileHelper.EscapeQuotes(value) + settings.TextQualifier;
        }

        /// <summary>
        /// Copies the included query columns into TargetTable row by row and counts inserts and
        /// failures separately.
        /// </summary>
        ExportResult ExportToTable(ExportSettings settings, IExportListener listener)
        {
            AppContext.CachingMode sourceMode = AppContext.GetModeForDsn(settings.GetSourceParams().Dsn);
            AppContext.CachingMode targetMode = AppContext.GetModeForDsn(settings.GetTargetParams().Dsn);
            // A DSN whose mode is Disabled gets a Bulk database, and every other mode gets
            // Standard. Source and target are chosen independently.
            Database3 source = AppContext.CreateDatabase(sourceMode == AppContext.CachingMode.Disabled ? AppContext.CachingMode.Bulk : AppContext.CachingMode.Standard);
            Database3 target = AppContext.CreateDatabase(targetMode == AppContext.CachingMode.Disabled ? AppContext.CachingMode.Bulk : AppContext.CachingMode.Standard);
            ColumnStatusBase status = source.Connect(settings.GetSourceParams());
            if (!status.IsAcceptable(true))
            {
                // A connection failure is reported as an error at row 0 and then as finished with
                // 0 inserted and 1 failed.
                listener?.ReportError(0L, status.GetDisplayName());
                listener?.ReportFinished(0L, 1L);
                return new ExportResult(ExportStatus.SourceConnectionFailed);
            }
            status = target.Connect(settings.GetTargetParams());
            if (!status.IsAcceptable(true))
            {
                listener?.ReportError(0L, status.GetDisplayName());
                listener?.ReportFinished(0L, 1L);
                return new ExportResult(ExportStatus.TargetConnectionFailed);
            }
            status = source.ExecuteBundle(new QueryBundle(settings.Query, null));
            if (!status.IsAcceptable(true))
            {
                // Unlike a connection failure, this outcome is not sent to the listener. The query
                // text and status appear only in the result's Message.
                return new ExportResult(ExportStatus.QueryFailed) { Message = LazyStringTable.QueryFailedPrefix() + settings.Query + LazyStringTable.QueryFailedSeparator() + status.DisplayName };
            }
            // The value GetStatusCode returns for the query status is used as the result's column
            // count. Zero or less ends the export.
            int columnCount = source.GetStatusCode(status);
            if (columnCount <= 0)
            {
                return new ExportResult(ExportStatus.NoColumns) { Message = LazyStringTable.NoColumnsPrefix() + settings.Query + LazyStringTable.NoColumnsSuffix() };
            }
            int specCount = settings.GetColumns().Count;
            // The count is capped at the number of ColumnSpecs so that GetColumns()[index] stays
            // in range. For example, 5 result columns and 3 specs consider only the first 3. With
            // no specs the loop never runs and the target receives an empty column list.
            if (columnCount > specCount)
            {
                columnCount = specCount;
            }
            List<DBColumn> sourceColumns = new List<DBColumn>(columnCount);
            List<DbColumnInfo> targetColumns = new List<DbColumnInfo>();
            int usedCount = 0;
            // Holds the 1-based source ordinal. It also advances for excluded columns, so it stays
            // equal to index+1. For flags [1,0,1], ordinals 1 and 3 are fetched.
            int columnNumber = 1;
            for (ushort index = 0; index < columnCount; index++)
            {
                if (settings.GetColumns()[index].IncludeFlag == 0)
                {
                    columnNumber++;
                    continue;
                }
                DBColumn column = source.GetColumnAt((ushort)(columnNumber++));
                if (column == null)
                {
                    // A null column is skipped without counting it, so sourceColumns and
                    // targetColumns stay the same length and in step. usedCount holds that length.
                    continue;
                }
                sourceColumns.Add(column);
                DbColumnInfo info = new DbColumnInfo(column);
                // For ColumnRecord columns, the ExtraKey value is carried into the target column's
                // Reserved field.
                if ((object)column is ColumnRecord record)
                {
                    info.Reserved = record.ExtraKey;
                }
                targetColumns.Add(info);
                usedCount++;
            }
            // The target table text and column list are prepared once. Each row then runs through
            // ExecuteWithParams with a null statement and these same column objects, whose Handle
            // values are rewritten for every row.
            status = target.ExecuteStatement(settings.TargetTable, targetColumns, false);
            if (!status.IsAcceptable(true))
            {
                source.Disconnect();
                return new ExportResult(ExportStatus.TargetPrepareFailed) { Message = status.GetDisplayName() };
            }
            long rowCount = 0L;
            long insertedCount = 0L;
            long failedCount = 0L;
            // Runs until FetchNextRow returns an unacceptable status. With a listener it also
            // stops as soon as IsCancelled returns true.
            while (listener == null || !listener.IsCancelled())
            {
                status = source.FetchNextRow();
                if (!status.IsAcceptable(true))
                {
                    break;
                }
                rowCount++;
                int targetIndex = 0;
                for (ushort index = 0; index < usedCount; index++)
                {
                    CellValue cell = source.GetCellValue(sourceColumns[index]);
                    // SQL NULL is passed as a null Handle with IsNullable set. Other cells pass
                    // their bytes when binary and their Value otherwise.
                    if (cell.IsNull)
                    {
                        targetColumns[targetIndex].Handle = null;
                        targetColumns[targetIndex].IsNullable = true;
                    }
                    else
                    {
                        if (cell.IsBinary)
                        {
                            targetColumns[targetIndex].Handle = cell.GetBytes();
                        }
                        else
                        {
                            targetColumns[targetIndex].Handle = cell.Value;
                        }
                        targetColumns[targetIndex].IsNullable = false;
                    }
                    targetIndex++;
                }
                status = target.ExecuteWithParams(null, targetColumns);
                if (!status.IsAcceptable(true))
                {
                    // Builds a readable copy of the failed row for the error report. Nulls become
                    // NullText, binary values become a placeholder, and each value is followed by
                    // ValueSeparator. If rendering throws, the exception message is appended so
                    // the report is still sent.
                    StringBuilder rowText = new StringBuilder();
                    try
                    {
                        foreach (DbColumnInfo info in targetColumns)
                        {
                            if (info.Handle == null)
                            {
                                rowText.Append(LazyStringTable.NullText());
                            }
                            else if (info.IsBinaryType())
                            {
                                rowText.Append(LazyStringTable.BinaryPlaceholder());
                            }
                            else
                            {
                                rowText.Append(info.Handle);
                            }
                            rowText.Append(LazyStringTable.ValueSeparator());
                        }
                    }
                    catch (Exception ex)
                    {
                        rowText.Append(LazyStringTable.ValueFormatErrorPrefix() + ex.Message);
                    }
                    listener?.ReportError(rowCount, status.GetDisplayName() + LazyStringTable.RowErrorSeparator() + rowText + LazyStringTable.RowErrorSuffix());
                    failedCount++;
                }
                else
                {
                    insertedCount++;
                }
                // Progress goes out on rows 100, 200 and so on. A run of 250 rows reports twice
                // before the finished call.
                if (listener != null && rowCount % 100L == 0L)
                {
                    listener.ReportProgress(rowCount, failedCount);
                }
            }
            listener?.ReportFinished(insertedCount, failedCount);
            source.Disconnect();
            target.Disconnect();
            // Success is returned even when some rows failed to insert or the run was cancelled;
            // the listener alone receives those counts.
            return new ExportResult(ExportStatus.Success);
        }

        /// <summary>
        /// Writes the whole query result as delimited text. IncludeFlag is not used here, so every
        /// non-null result column is exported.
        /// </summary>
        ExportResult ExportToFile(ExportSettings settings, IExportListener listener)
        {
            AppContext.CachingMode mode = AppContext.GetModeForDsn(settings.GetSourceParams().Dsn);
            // Disabled stays Disabled. Any other mode becomes Extended when the driver file exists
            // in the application directory, and Standard otherwise.
            if (mode != AppContext.CachingMode.Disabled)
            {
                mode = File.Exists(Path.Combine(FileHelper.GetApplicationDirectory(), LazyStringTable.DriverFileName())) ? AppContext.CachingMode.Extended : AppContext.CachingMode.Standard;
            }
            Database3 database = AppContext.CreateDatabase(mode);
            ColumnStatusBase status = database.Connect(settings.GetSourceParams());
            if (!status.IsAcceptable(true))
            {
                listener?.ReportError(0L, status.GetDisplayName());
                listener?.ReportFinished(0L, 1L);
                return new ExportResult(ExportStatus.SourceConnectionFailed);
            }
            status = database.ExecuteBundle(new QueryBundle(settings.Query, null));
            if (!status.IsAcceptable(true))
            {
                Logger.Log(Logger.LogLevel.Error2, LazyStringTable.QueryFailedPrefix() + settings.Query + LazyStringTable.QueryFailedSeparator() + status.DisplayName);
                return new ExportResult(ExportStatus.QueryFailed) { Message = LazyStringTable.QueryFailedPrefix() + settings.Query + LazyStringTable.QueryFailedSeparator() + status.DisplayName };
            }
            int columnCount = database.GetStatusCode(status);
            if (columnCount <= 0)
            {
                return new ExportResult(ExportStatus.NoColumns) { Message = LazyStringTable.NoColumnsPrefix() + settings.Query + LazyStringTable.NoColumnsSuffix() };
            }
            string filePath = FileHelper.ResolvePath(settings.FileName);
            Encoding encoding;
            // Preference 1 gives UTF-8, which StreamWriter writes with a byte order mark, and 2
            // gives ASCII. Preference 0 and any unknown value give Encoding.Default.
            switch (WinSqlPref.GetInstance().EncodingForTextExport)
            {
                case 0:
                    encoding = Encoding.Default;
                    break;
                case 1:
                    encoding = Encoding.UTF8;
                    break;
                case 2:
                    encoding = Encoding.ASCII;
                    break;
                default:
                    encoding = Encoding.Default;
                    break;
            }
            StreamWriter writer;
            try
            {
                // The false argument overwrites an existing file rather than appending to it.
                writer = new StreamWriter(filePath, false, encoding);
            }
            catch (Exception ex)
            {
                // A file creation failure reports 0 rows and 1 failure, disconnects the source,
                // and returns FileFailed with the logged message.
                listener?.ReportFinished(0L, 1L);
                database.Disconnect();
                string message = LazyStringTable.CreateFileErrorPrefix() + ex.Message;
                Logger.Log(Logger.LogLevel.Error2, message);
                return new ExportResult(ExportStatus.FileFailed) { Message = message };
            }
            List<DBColumn> columns = new List<DBColumn>(columnCount);
            StringBuilder line = new StringBuilder();
            for (ushort index = 0; index < columnCount; index++)
            {
                DBColumn column = database.GetColumnAt((ushort)(index + 1));
                if (column == null)
                {
                    continue;
                }
                columns.Add(column);
                if (settings.IncludeColumnNames)
                {
                    // A delimiter goes before every kept column name except the first, so the
                    // header has no leading or trailing delimiter.
                    if (columns.Count > 1)
                    {
                        line.Append(settings.Delimiter());
                    }
                    if (settings.TrimValues)
                    {
                        // With TrimValues set, DisplaySize is widened to at least the name length,
                        // so header and data use the same width. For example, size 4 with a
                        // 6-character name becomes 6. The width used is then capped at 32768.
                        if (column.DisplaySize < column.ColumnName.Length)
                        {
                            column.DisplaySize = (uint)column.ColumnName.Length;
                        }
                        long width = column.DisplaySize;
                        if (width > 32768L)
                        {
                            width = 32768L;
                        }
                        line.Append(ApplyQualifier(settings, FileHelper.PadToWidth(column.ColumnName, (int)width, ' ')));
                    }
                    else
                    {
                        line.Append(ApplyQualifier(settings, column.ColumnName));
                    }
                }
            }
            // The same builder is reused for data rows, so the header is written only when names
            // were collected into it.
            if (settings.IncludeColumnNames)
            {
                writer.WriteLine(line);
            }
            long rowCount = 0L;
            int incompleteRows = 0;
            while (listener == null || !listener.IsCancelled())
            {
                status = database.FetchNextRow();
                if (!status.IsAcceptable(true))
                {
                    break;
                }
                // Clears the previous row's text before building this one.
                line.Length = 0;
                rowCount++;
                bool incomplete = false;
                for (ushort index = 0; index < columns.Count; index++)
                {
                    CellValue cell = database.GetCellValue(columns[index]);
                    // A cell that did not succeed marks the row as incomplete, but its value is
                    // still written. Incomplete rows are counted rather than skipped.
                    if (!cell.Succeeded)
                    {
                        incomplete = true;
                    }
                    object value = cell.IsBinary ? cell.BinaryData : cell.Value;
                    if (index > 0)
                    {
                        line.Append(settings.Delimiter());
                    }
                    if (cell.IsNull)
                    {
                        // Null cells become NullText when IncludeHeader is set and the empty text
                        // otherwise, before any padding or quoting.
                        value = settings.IncludeHeader ? LazyStringTable.NullText() : LazyStringTable.EmptyText();
                    }
                    if (settings.TrimValues)
                    {
                        long width = columns[index].DisplaySize;
                        if (width > 32768L)
                        {
                            width = 32768L;
                        }
                        // Pads the value with spaces to the capped display width. A null value is
                        // rendered as NullText first.
                        value = FileHelper.PadToWidth(value == null ? LazyStringTable.NullText() : value.ToString(), (int)width, ' ');
                    }
                    // QuoteIfNeeded runs before ApplyQualifier, so a non-numeric value can be both
                    // quoted and wrapped by the qualifier.
                    string text = QuoteIfNeeded(settings, columns[index], value.ToString());
                    line.Append(ApplyQualifier(settings, text));
                }
                writer.WriteLine(line);
                if (listener != null && rowCount % 100L == 0L)
                {
                    listener.ReportProgress(rowCount, 0L);
                }
                if (incomplete)
                {
                    incompleteRows++;
                }
            }
            // Reports the number of rows written and how many of them had at least one cell that
            // did not succeed.
            listener?.ReportFinished(rowCount, incompleteRows);
            database.Disconnect();
            // Closing the writer flushes the buffered lines to the file.
            writer.Close();
            // The written file's path is stored in slot 1 of the shared LogRecorder instance.
            LogRecorder.GetInstance().slots[1] = filePath;
            return new ExportResult(ExportStatus.Success) { WarningCount = incompleteRows, RowCount = rowCount };
        }

        /// <summary>
        /// A settings load error is sent to the listener and returned as FileFailed before any
        /// connection is made.
        /// </summary>
        public ExportResult Export(string settingsPath, IExportListener listener)
        {
            ExportSettings settings = new ExportSettings();
            string loadError = settings.LoadSettings(settingsPath);
            if (loadError != null)
            {
                listener?.ReportError(0L, loadError);
                listener?.ReportFinished(0L, 1L);
                return new ExportResult(ExportStatus.FileFailed);
            }
            try
            {
                // Only Full mode copies to a table; Simple and None both write a file.
                return settings.Mode == ExportSettings.ExportMode.Full ? ExportToTable(settings, listener) : ExportToFile(settings, listener);
            }
            catch (Exception ex)
            {
                Logger.Log(Logger.LogLevel.Error2, LazyStringTable.ExportErrorPrefix() + ex.Message + LazyStringTable.ExportErrorSeparator() + ex.StackTrace);
                return new ExportResult(ExportStatus.QueryFailed);
            }
        }

        /// <summary>
        /// Null or numeric columns are returned unchanged. Other values are passed through
        /// FileHelper.QuoteValue only when QuoteValues is set.
        /// </summary>
        string QuoteIfNeeded(ExportSettings settings, DBColumn column, string value)
        {
            if (column == null || column.IsNumericType())
            {
                return value;
            }
            if (settings.QuoteValues)
            {
                return FileHelper.QuoteValue(value);
            }
            return value;
        }
    }
}
