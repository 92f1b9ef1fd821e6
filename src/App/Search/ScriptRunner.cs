/*
 * Runs a job script by turning it into named calls and handling each in turn. ExecuteScript passes
 * the text to ScriptParser2; a zero result returns the script unchanged, while any other value is
 * logged, LogRecorder is enabled, each call name is written to the job log and the call is routed
 * through Dispatch, after which the job log is flushed and closed and the recorder disabled.
 * Handlers share the catalog connection opened by CONN or CL, which CLOSE and ECHO use, and the
 * job log name that LoadScriptFile sets. So LoadScriptFile is expected before ExecuteScript, and a
 * connect call before any call that touches the database. The class also serves as an
 * IRangeTracker whose Extend records cost lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using App.Connections;
using App.Core;
using App.History;
using Data.Generation;
using Localization;
using WinSQL.Logic;
using AppContext = App.Connections.AppContext;

namespace App.Search
{
    internal class ScriptRunner : IRangeTracker
    {
        /// <summary>
        /// Script lines that start with this exact text carry the task name GetTaskName extracts.
        /// </summary>
        public const string TaskNamePrefix = "-- Task name: ";
        /// <summary>
        /// Null until a CONN or CL call with three arguments runs; a later one disconnects the
        /// previous connection before replacing it.
        /// </summary>
        private Database3 catalog;
        /// <summary>
        /// Key for the job log in LogFileManager; LoadScriptFile replaces it with the loaded
        /// script's file name.
        /// </summary>
        private string jobLogName = "Regular_job_file.sql";

        /// <summary>
        /// Always reports that no range is held.
        /// </summary>
        public bool HasRange()
        {
            return false;
        }

        /// <summary>
        /// Records elapsed milliseconds and total cost as an Info line; time 120 and cost 45 give
        /// "--Cost time 120 milliseconds, total cost 45".
        /// </summary>
        public void Extend(long time, long tot_cost)
        {
            LogRecorder.GetInstance().Record("--Cost time " + time + " milliseconds, total cost " + tot_cost, LogRecorder.Severity.Info);
        }

        /// <summary>
        /// Same Info line, but with free text after the elapsed time instead of a cost figure.
        /// </summary>
        public void Extend(long time, string msg)
        {
            LogRecorder.GetInstance().Record("--Total cost " + time + " milliseconds, " + msg, LogRecorder.Severity.Info);
        }

        public void Shrink(long time, long tot_cost)
        {
        }

        /// <summary>
        /// Scans lines in order and returns the trimmed text after the first line beginning with
        /// TaskNamePrefix, so "-- Task name: Nightly " yields "Nightly"; returns null when no line
        /// matches.
        /// </summary>
        private String GetTaskName(string SQL)
        {
            List<string> lines = FileHelper.SplitLines(SQL);
            foreach (String line in lines)
            {
                if (line.StartsWith(TaskNamePrefix))
                    return line.Substring(TaskNamePrefix.Length).Trim();
            }
            return null;
        }

        /// <summary>
        /// Expects exactly three arguments, in order data source name, user id and password; any
        /// other count is recorded as an error and nothing connects. For CL the password argument
        /// is first run through FileHelper.UnwrapAndDecode.
        /// </summary>
        private void HandleConnect(ScriptCall command)
        {
            // As in the other handlers, the recorder line names the call and the log line adds the
            // argument count that was received.
            if (command.Arguments.Count != 3)
            {
                LogRecorder.GetInstance().Record(StringTable.CachedString1317() + command.Name, LogRecorder.Severity.Error);
                Logger.LogMessage("Parse " + command.Name + StringTable.CachedString1319() + command.Arguments.Count);
            }
            else
            {
                if (catalog != null)
                    catalog.Disconnect();
                // The new database object is assigned before connecting, so catalog stays non-null
                // even when Connect fails.
                catalog = AppContext.CreateDatabase(AppContext.CachingMode.Odbc);
                ConnParamHolder cph = new ConnParamHolder { Dsn = command.Arguments[0], Uid = command.Arguments[1], Pwd = command.Arguments[2] };
                if (command.Name.Equals("CL"))
                {
                    Logger.LogMessage("Decrypted Login password.");
                    cph.Pwd = FileHelper.UnwrapAndDecode(cph.Pwd, 8);
                }
                // Success is judged by IsAcceptable(true) on the returned status; failure records
                // the status's display name as an error.
                ColumnStatusBase ErrorCode = catalog.Connect(cph);
                if (ErrorCode.IsAcceptable(true))
                {
                    Logger.LogMessage("LOGIN operation: Establish connection OK!");
                    LogRecorder.GetInstance().Record(" Connect to SQL server OK! ", LogRecorder.Severity.Info);
                }
                else
                {
                    LogRecorder.GetInstance().Record("Connect to SQL server FAIL! -" + ErrorCode.GetDisplayName(), LogRecorder.Severity.Error);
                }
            }
        }

        /// <summary>
        /// Takes no arguments and sets the process exit code to the recorder's depth, so a run at
        /// depth 2 exits with 2; if setting it throws, the message is written to the error log and
        /// the script goes on.
        /// </summary>
        private void HandleParse(ScriptCall command)
        {
            if (command.Arguments.Count != 0)
            {
                LogRecorder.GetInstance().Record(StringTable.CachedString1317() + command.Name, LogRecorder.Severity.Error);
                Logger.LogMessage("Parse " + command.Name + StringTable.CachedString1325() + command.Arguments.Count);
            }
            else
            {
                Logger.LogMessage("Exitting WinSQL-HTMLReporter!");
                try
                {
                    System.Environment.ExitCode = LogRecorder.GetInstance().GetDepth();
                }
                catch (Exception e)
                {
                    Logger.WriteLog(Logger.LogLevel.Error, "Set ExitCode failed:" + e.Message);
                }
                Logger.LogMessage("---------------------------------------------------------------------------");
            }
        }

        /// <summary>
        /// Only checks for one argument, recording a wrong count as an error; the CD, PS and QUIT
        /// handlers below do the same and nothing more.
        /// </summary>
        private void HandleProject(ScriptCall command)
        {
            if (command.Arguments.Count != 1)
            {
                LogRecorder.GetInstance().Record(StringTable.CachedString1317() + command.Name, LogRecorder.Severity.Error);
                Logger.LogMessage("Parse " + command.Name + StringTable.CachedString1329() + command.Arguments.Count);
            }
        }

        private void HandleChangeDirectory(ScriptCall command)
        {
            if (command.Arguments.Count != 1)
            {
                LogRecorder.GetInstance().Record(StringTable.CachedString1317() + command.Name, LogRecorder.Severity.Error);
                Logger.LogMessage("Parse " + command.Name + StringTable.CachedString1329() + command.Arguments.Count);
            }
        }

        private void HandleConnectString(ScriptCall command)
        {
            if (command.Arguments.Count != 5)
            {
                LogRecorder.GetInstance().Record(StringTable.CachedString1317() + command.Name, LogRecorder.Severity.Error);
                Logger.LogMessage("Parse " + command.Name + StringTable.CachedString1330() + command.Arguments.Count);
            }
            else
            {
                ConnParamHolder cph = new ConnParamHolder { Dsn = command.Arguments[1], Uid = command.Arguments[2], Pwd = command.Arguments[3] };
            }
        }

        /// <summary>
        /// Only logs the call name; Dispatch returns and the loop continues with the next call.
        /// </summary>
        private void HandleErrorExit(ScriptCall command)
        {
            Logger.LogMessage("Exiting WinSQL-HTMLReporter with Error! " + command.Name);
        }

        public string ExecuteScript(string SQL)
        {
            ScriptParser2 ri = new ScriptParser2();
            string s;
            // s receives the parser's output text, which is what this method returns when ret is
            // nonzero.
            int ret = ri.ExtractCalls(SQL, out s);
            // A zero result skips every handler and returns the input unchanged.
            if (ret == 0)
                return SQL;

            Logger.LogMessage("HTMLReporter XML grammar with error, cannot be alhpaed :" + ret);
            LogFileManager.GetInstance().WriteToDefault(jobLogName, "HTMLReporter XML grammar with error, cannot be alhpaed :" + ret, true);
            // The recorder stays enabled for the whole dispatch loop and is disabled only after
            // the job log is closed.
            LogRecorder.GetInstance().SetEnabled(true);

            // The task name, possibly null, is handed to every call as baseDir, though only REPT
            // uses it.
            String filenamewithoutext = this.GetTaskName(SQL);

            List<ScriptCall> l = ri.GetCalls();
            foreach (var ai in l)
            {
                LogFileManager.GetInstance().WriteToDefault(jobLogName, "Ready to parse: " + ai.Name, true);
                Dispatch(ai, filenamewithoutext);
            }
            LogFileManager.GetInstance().WriteToDefault(jobLogName, "Parsing XML completed.", true);
            LogFileManager.GetInstance().FlushWriter(jobLogName, false);
            LogFileManager.GetInstance().CloseWriter(jobLogName);
            LogRecorder.GetInstance().SetEnabled(false);
            return s;
        }

        /// <summary>
        /// Each name is tested with separate if statements, so a call reaches every handler whose
        /// name it matches. Names compare case-sensitively except CONN and CL, which match in any
        /// case, and a name with no handler is only logged.
        /// </summary>
        private void Dispatch(ScriptCall ai, String baseDir)
        {
            Logger.LogMessage("Ready to parse: " + ai.Name);
            if (ai.Name.Equals("CONN", StringComparison.OrdinalIgnoreCase) || ai.Name.Equals("CL", StringComparison.OrdinalIgnoreCase))
                HandleConnect(ai);
            if (ai.Name.Equals("PARSE"))
                HandleParse(ai);
            if (ai.Name.Equals("PROJ"))
                HandleProject(ai);
            if (ai.Name.Equals("CD"))
                HandleChangeDirectory(ai);
            if (ai.Name.Equals("QUIT"))
                HandleQuit(ai);
            if (ai.Name.Equals("CO"))
                HandleErrorExit(ai);
            if (ai.Name.Equals("CLOSE"))
                HandleCopy(ai);
            if (ai.Name.Equals("PS"))
                HandlePrintSettings(ai);
            if (ai.Name.Equals("REPT"))
                HandleReport(ai, baseDir);
            if (ai.Name.Equals("?"))
                HandleHelp(ai);
            if (ai.Name.Equals("CS"))
                HandleConnectString(ai);
            if (ai.Name.Equals("ECHO"))
                HandleEcho(ai);
        }

        private void HandleHelp(ScriptCall command)
        {
            if (command.Arguments.Count == -1)
                Console.WriteLine("Please specify XML file as the parameter of this program to generate the HTML web page!");
        }

        /// <summary>
        /// Expects an SQL file path and an output file name. The file's text is run as script
        /// blocks on catalog, so a connection from an earlier CONN or CL is required. An empty
        /// second argument keeps the connection's current output file, and an unreadable file ends
        /// the call without an error entry.
        /// </summary>
        private void HandleCopy(ScriptCall command)
        {
            if (command.Arguments.Count != 2)
            {
                LogRecorder.GetInstance().Record(StringTable.CachedString1317() + command.Name, LogRecorder.Severity.Error);
                Logger.LogMessage("Parse " + command.Name + " has wrong parameters:" + command.Arguments.Count);
            }
            else
            {
                Logger.LogMessage("It is to copy " + command.Arguments[0]);
                string sqlfile;
                if (FileHelper.TryReadAllText(command.Arguments[0], out sqlfile))
                {
                    if (!string.IsNullOrEmpty(command.Arguments[1]))
                        catalog.GetConnParams().OutputFile = command.Arguments[1];
                    StringBuilder ReturnMessage = new StringBuilder();
                    Logger.LogMessage("It is about to execute " + sqlfile);
                    int aiRowsReturned;
                    string returnedmessage;
                    catalog.ExecuteScriptBlocks(sqlfile, out aiRowsReturned, out returnedmessage, false, ReturnMessage);
                    // Any text placed in ReturnMessage counts as failure and is recorded as an
                    // error; an empty builder means the copy completed.
                    if (ReturnMessage.Length > 0)
                    {
                        Logger.LogMessage("String returned from ExecuteTrans():" + ReturnMessage);
                        LogRecorder.GetInstance().Record("Fails to execute, reason：" + ReturnMessage,
                                   LogRecorder.Severity.Error);
                    }
                    else
                    {
                        Logger.LogMessage("Copy completed...");
                    }
                }
            }
        }

        private void HandlePrintSettings(ScriptCall command)
        {
            if (command.Arguments.Count != 1)
            {
                LogRecorder.GetInstance().Record(StringTable.CachedString1317() + command.Name, LogRecorder.Severity.Error);
                Logger.LogMessage("Parse " + command.Name + StringTable.CachedString1329() + command.Arguments.Count);
            }
        }

        /// <summary>
        /// Accepts two arguments (file name and SQL) or five (adding format name, title and
        /// footer); with two, the last three are empty strings and the format name falls back to
        /// the saved preference.
        /// </summary>
        private void HandleReport(ScriptCall command, String baseDir)
        {
            if (command.Arguments.Count != 2 && command.Arguments.Count != 5)
            {
                LogRecorder.GetInstance().Record(StringTable.CachedString1317() + command.Name, LogRecorder.Severity.Error);
                Logger.LogMessage("Parse " + command.Name + " has wrong parameters:" + command.Arguments.Count);
            }
            else
            {
                String filename = command.Arguments[0];
                String sql = command.Arguments[1];
                String formatname = command.Arguments.Count > 2 ? command.Arguments[2] : "";
                String title = command.Arguments.Count > 2 ? command.Arguments[3] : "";
                String footer = command.Arguments.Count > 2 ? command.Arguments[4] : "";
                // "CONTINUOUS" in any case ends the call before any other work.
                if (filename.Equals("CONTINUOUS", StringComparison.OrdinalIgnoreCase))
                    return;
                if (string.IsNullOrEmpty(formatname))
                    formatname = AppSettings.GetInstance().LoadPreferences().ak();


                bool bRet1;
                // INIT always proceeds, APPEND only at recorder depth 0 and TERM only above 0;
                // APPEND at depth 1, or any other name, is logged and dropped. These names compare
                // case-sensitively.
                if (filename.Equals("INIT", StringComparison.Ordinal)||(filename.Equals("APPEND", StringComparison.Ordinal) && LogRecorder.GetInstance().GetDepth() == 0)||(filename.Equals("TERM", StringComparison.Ordinal) && LogRecorder.GetInstance().GetDepth() > 0))
                {
                    bRet1 = true;
                }
                else
                {
                    bRet1 = false;
                }

                if (bRet1 == false)
                {
                    Logger.LogMessage("Error occurs, MsgsTable[IO_ERR_IR].Errors = " + LogRecorder.GetInstance().GetDepth());
                    return;
                } 

                if (!string.IsNullOrEmpty(sql))
                {
                    // "$SQLFILE" is found in any case and replaced with the recorder's second
                    // slot.
                    if (sql.IndexOf("$SQLFILE", StringComparison.InvariantCultureIgnoreCase) >= 0)
                        sql = FileHelper.ReplaceAll(sql, "$SQLFILE", LogRecorder.GetInstance().slots[1]);
                }

                // Depth above 0 reads the SQLB.DIR runtime value, otherwise SQLB.DIR.REV;
                // "@@SQL@@" in it is then replaced with the task name.
                string bugSQL = LogRecorder.GetInstance().GetDepth() > 0 ? AppSettings.GetInstance().GetRuntimeValue("SQLB.DIR") : AppSettings.GetInstance().GetRuntimeValue("SQLB.DIR.REV");
                if (bugSQL.IndexOf("@@SQL@@", StringComparison.OrdinalIgnoreCase) >= 0)
                    bugSQL = FileHelper.ReplaceAll(bugSQL, "@@SQL@@", baseDir);

                String executionStatus;
                string finalreportDir = "Execution log:" + Logger.NewLine + Logger.NewLine + LogRecorder.GetInstance().GetLog();
                // WEBREPORT.CFG beside the executable, when readable, gives the status text with
                // "@@OUTPUTDIR@@" replaced by the recorder's log; otherwise the text is that log
                // under an "Execution log:" heading.
                string configFile = Path.Combine(FileHelper.GetExecutableDirectory(), "WEBREPORT.CFG");
                if (File.Exists(configFile))
                {
                    if (!FileHelper.TryReadAllText(configFile, out executionStatus))
                    {
                        Logger.WriteLog(Logger.LogLevel.Error, "Cannot get Executed text from WEBREPROT.CFG.");
                        executionStatus = finalreportDir;
                    }
                    else
                        executionStatus = FileHelper.ReplaceAll(executionStatus, "@@OUTPUTDIR@@", LogRecorder.GetInstance().GetLog());
                }
                else
                    executionStatus = finalreportDir;
            }
        }

        /// <summary>
        /// Needs one argument: an empty one records an Info line, while any other is passed to
        /// catalog.ChangeDatabase, so a prior connection is required and a status that is not
        /// acceptable is recorded as an error.
        /// </summary>
        private void HandleEcho(ScriptCall command)
        {
            if (command.Arguments.Count != 1)
            {
                LogRecorder.GetInstance().Record(StringTable.CachedString1317() + command.Name, LogRecorder.Severity.Error);
                Logger.LogMessage("Parse " + command.Name + StringTable.CachedString1329() + command.Arguments.Count);
            }
            else
            {
                if (string.IsNullOrEmpty(command.Arguments[0]))
                    LogRecorder.GetInstance().Record("No parameter specified in ECHO task : ", LogRecorder.Severity.Info);
                else
                {
                    ColumnStatusBase s = catalog.ChangeDatabase(command.Arguments[0]);
                    if (!s.IsAcceptable(true))
                        LogRecorder.GetInstance().Record("Execute statement failed:" + s.GetDisplayName(), LogRecorder.Severity.Error);
                }
            }
        }

        private void HandleQuit(ScriptCall command)
        {
            if (command.Arguments.Count != 1)
            {
                LogRecorder.GetInstance().Record(StringTable.CachedString1317() + command.Name, LogRecorder.Severity.Error);
                Logger.LogMessage("Parse " + command.Name + StringTable.CachedString1329() + command.Arguments.Count);
            }
        }

        /// <summary>
        /// Returns the text of the script file at the given path, or null when it cannot be read.
        /// On success the job log key becomes the file's name, e.g. "C:\jobs\daily.sql" gives
        /// "daily.sql", before LogFileManager.Write is called.
        /// </summary>
        public String LoadScriptFile(string SQL)
        {
            string ret;
            if (FileHelper.TryReadAllText(SQL, out ret))
            {
                jobLogName = Path.GetFileName(SQL);
                LogFileManager.GetInstance().Write(jobLogName, "Regular_job_file.sql", StringTable.GetString431(), false, true);
                return ret;
            }
            return null;
        }
    }
}
