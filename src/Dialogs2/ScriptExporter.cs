/*
 * Turns the rows of a query into an INSERT script, optionally preceded by a CREATE TABLE script,
 * and writes it to a chosen file or to a temporary file that is read back and returned. LoadHolder
 * reads saved export settings from the templates folder, Export uses those settings to run the
 * query and write one statement per fetched row, and SaveTemplate writes the settings back through
 * the same path rules. Cancel and Export share the cancelled flag: Cancel sets it from outside,
 * and the fetch loop checks it before each row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using App.Connections;
using App.Core;
using App.DataBagWizard;
using App.History;
using Resources2;

namespace Dialogs2
{
    internal class ScriptExporter : ExportTask
    {
        private readonly Database3 database;
        private readonly ExportOptions exportOptions;
        private readonly TableInfo tableInfo;
        /// <summary>
        /// Export clears this at its start, so a Cancel made before a run does not stop the next
        /// one.
        /// </summary>
        private bool cancelled;

        public ScriptExporter(Database3 database, ExportOptions exportOptions, TableInfo tableInfo)
        {
            this.database = database;
            this.exportOptions = exportOptions;
            this.tableInfo = tableInfo;
        }

        public void Cancel()
        {
            cancelled = true;
        }

        /// <summary>
        /// A rooted path is used as given; a relative one is placed in the templates folder and
        /// gets the template extension only when it has none, so "orders" and "orders" plus that
        /// extension name the same file.
        /// </summary>
        private string ResolveTemplatePath(string fileName)
        {
            if (Path.IsPathRooted(fileName))
            {
                return fileName;
            }

            return Path.HasExtension(fileName)
                ? Path.Combine(FileHelper.GetTemplatesFolder(), fileName)
                : Path.Combine(FileHelper.GetTemplatesFolder(), fileName + LazyStringTable.TemplateExtension());
        }

        /// <summary>
        /// Returns null for an empty name, a missing file or any exception; a load error string is
        /// only logged, and the holder produced alongside it is still returned.
        /// </summary>
        public WinSQL.Gui.ExportToScriptDataHolder LoadHolder(string fileName)
        {
            // The existence check uses fileName after it is resolved against the templates
            // folder.
            if (string.IsNullOrEmpty(fileName))
            {
                return null;
            }

            try
            {
                fileName = ResolveTemplatePath(fileName);
                if (!File.Exists(fileName))
                {
                    return null;
                }

                // A loaded object of another type makes the cast throw, which the catch below
                // turns into a logged error and null.
                WinSQL.Gui.ExportToScriptDataHolder holder = (WinSQL.Gui.ExportToScriptDataHolder)FileHelper.LoadObject(fileName, GetType(), out string error);
                if (error != null)
                {
                    Logger.Log(Logger.LogLevel.Error2, LazyStringTable.LoadTemplateFailedMessage() + fileName + LazyStringTable.ErrorSeparator() + error);
                }

                return holder;
            }
            catch (Exception exception)
            {
                Logger.Log(Logger.LogLevel.Error2, LazyStringTable.LoadTemplateFailedMessage() + fileName + LazyStringTable.ErrorSeparator() + exception.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns either a message or the script text itself, so callers get a string in every
        /// outcome, failure included.
        /// </summary>
        public string Export(WinSQL.Gui.ExportToScriptDataHolder holder)
        {
            if (database == null)
            {
                return LazyStringTable.NoConnectionMessage();
            }

            cancelled = false;
            string text = null;
            // When tableInfo is present the CREATE TABLE script uses it and the export options;
            // otherwise it is built later from the query's own columns.
            if (holder.GenerateCreateTableStmt && tableInfo != null)
            {
                text = tableInfo.BuildCreateTableScript(database, exportOptions, false);
            }

            ColumnStatusBase status = database.ExecuteBundle(new WinSQL.Logic.QueryBundle(holder.InputQuery, null));

            if (!status.IsAcceptable(true))
            {
                return status.GetDisplayName();
            }

            // A count of zero or below means the query returned no columns, and nothing is
            // written.
            short fieldsCount = database.GetStatusCode(status);
            if (fieldsCount <= 0)
            {
                return LazyStringTable.NoColumnsMessage();
            }

            StringBuilder stringBuilder = new StringBuilder();
            List<WinSQL.Logic.DBColumn> list = new List<WinSQL.Logic.DBColumn>(fieldsCount);
            string text2 = LazyStringTable.ScriptHeader() + DateTime.Now + Logger.NewLine;

            // The INSERT INTO prefix with the quoted column list is built once and reused for
            // every row.
            stringBuilder.Append(LazyStringTable.InsertInto() + database.QuoteIdentifiers(holder.TargetTableName, false) + LazyStringTable.ColumnListStart());
            for (ushort num = 0; num < fieldsCount; num++)
            {
                // Columns are read 1-based from the database but stored 0-based in list, so
                // list[num2] below matches column num2 + 1.
                WinSQL.Logic.DBColumn dBColumn = database.GetColumnAt((ushort)(num + 1));
                list.Add(dBColumn);
                if (num > 0)
                {
                    stringBuilder.Append(LazyStringTable.ListSeparator());
                }

                stringBuilder.Append(database.QuoteIdentifiers(dBColumn.ColumnName, false));
            }

            stringBuilder.Append(LazyStringTable.CloseParenthesis());
            string str = AppSettings.GetInstance().GetEditorSettings().QueryTerminator;
            // Without a target file the script goes to a temporary file, which is read back and
            // deleted at the end.
            string text3 = string.IsNullOrEmpty(holder.TargetFileName) ? Path.GetTempFileName() : holder.TargetFileName;
            Data.Generation.TextFileWriter writer = new Data.Generation.TextFileWriter(text3, false);
            writer.WriteLine(text2);
            if (holder.GenerateCreateTableStmt)
            {
                if (text == null)
                {
                    // Fallback table description made from the result columns, built with null
                    // export options.
                    TableInfo info = new TableInfo
                    {
                        Columns = list,
                        TableName = holder.TargetTableName
                    };

                    text = info.BuildCreateTableScript(database, null, false);
                }
                if (!string.IsNullOrEmpty(text) && text.Length > 0)
                {
                    writer.WriteLine(text);
                    writer.WriteLine(str);
                }
            }

            database.SetColumns(list);

            int records = 0;
            // Stops on cancel, on a failed or final fetch, or when the holder reports the transfer
            // aborted; rows written so far stay in the file.
            while (true)
            {
                if (cancelled)
                {
                    break;
                }

                status = database.FetchNextRow();
                if (!status.IsAcceptable(true) || holder.TransferAborted)
                {
                    break;
                }

                StringBuilder stringBuilder2 = new StringBuilder();
                stringBuilder2.Append(LazyStringTable.ValuesClause());
                for (ushort num2 = 0; num2 < fieldsCount; num2++)
                {
                    CellValue cell = database.GetCellValue(list[num2]);
                    if (num2 > 0)
                    {
                        stringBuilder2.Append(LazyStringTable.ListSeparator());
                    }

                    stringBuilder2.Append(cell.IsNull ? LazyStringTable.NullKeyword() : list[num2].FormatFieldValue(cell.Value));
                }

                stringBuilder2.Append(LazyStringTable.CloseParenthesis()).Append(Logger.NewLine);
                // The terminator goes before every row but the first, so three rows get two
                // terminators and none follows the last.
                if (records > 0 && holder.PrintQueryTerminators)
                {
                    writer.WriteLine(str);
                }

                writer.WriteLine(stringBuilder + Logger.NewLine + stringBuilder2);
                records++;
                // Updated after each row so the holder reports progress while the loop runs.
                holder.RecordsCompleted = records;
            }

            writer.WriteLine(LazyStringTable.TotalRecordsLabel() + records);
            // The cursor is closed and the writer closed before the file is read back, so the read
            // sees everything written.
            database.CloseCursor();
            writer.Close();

            // With a target file the method returns here, so SaveTemplate runs only when the
            // script went to a temporary file.
            if (!string.IsNullOrEmpty(holder.TargetFileName))
            {
                return LazyStringTable.ScriptSavedMessage() + holder.TargetFileName;
            }

            FileHelper.ReadAllText(text3, out string contents, -1);

            File.Delete(text3);

            SaveTemplate(holder);
            return contents;
        }

        /// <summary>
        /// Skipped when no template name is set; the name is resolved as in LoadHolder, so a saved
        /// template loads back under the same name.
        /// </summary>
        private void SaveTemplate(WinSQL.Gui.ExportToScriptDataHolder holder)
        {
            if (string.IsNullOrEmpty(holder.TemplateFileName))
            {
                return;
            }
            string text = ResolveTemplatePath(holder.TemplateFileName);
            string str = FileHelper.SaveObject(holder, text);

            // SaveObject returns an error string on failure, which is logged without stopping the
            // export result.
            if (str != null)
            {
                Logger.Log(Logger.LogLevel.Error2, LazyStringTable.SaveTemplateFailedMessage() + str);
            }
        }
    }
}
