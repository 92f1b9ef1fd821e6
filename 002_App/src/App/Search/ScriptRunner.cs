using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using App.Dialogs;
using App.Sessions;
using Localization;
using WinSQL.Logic;

namespace App.Search
{
    /// <summary>
    /// Runs a job script: commands are parsed into a list and each is dispatched by its name to a
    /// handler that checks the argument count before acting.
    /// </summary>
    internal class ScriptRunner : IRangeTracker
    {
        public const string TaskNamePrefix = "-- Task name: ";
        private ICatalog catalog;
        private string jobLogName = "Regular_job_file.sql";

        public bool HasRange()
        {
            return false;
        }

        public void Extend(long time, long tot_cost)
        {
            // Notices are dropped while the execution log is disabled, so timings are only
            // recorded during ExecuteScript.
            ExecutionLog.GetInstance().AppendEntry("--Cost time " + time + " milliseconds, total cost " + tot_cost, ExecutionLog.MessageKind.Notice);
        }

        public void Extend(long time, string msg)
        {
            ExecutionLog.GetInstance().AppendEntry("--Total cost " + time + " milliseconds, " + msg, ExecutionLog.MessageKind.Notice);
        }

        public void Shrink(long time, long tot_cost)
        {
        }

        /// <summary>
        /// Returns the trimmed text after the first line that starts with TaskNamePrefix, or null
        /// when no line does; the result is passed to Dispatch as the report base directory.
        /// </summary>
        private String GetTaskName(string SQL)
        {
            List<string> lines = Serializer.f(SQL);
            foreach (String line in lines)
            {
                if (line.StartsWith(TaskNamePrefix))
                    return line.Substring(TaskNamePrefix.Length).Trim();
            }
            return null;
        }

        private void HandleConnect(ScriptCommand command)
        {
            // CONN and CL take exactly three arguments, in the order DSN, user and password.
            if (command.BK.Count != 3)
            {
                ExecutionLog.GetInstance().AppendEntry(StringTable.CachedString1317() + command.Bj, ExecutionLog.MessageKind.Error);
                Helpers.LogMessage("Parse " + command.Bj + StringTable.CachedString1319() + command.BK.Count);
            }
            else
            {
                // Any earlier catalog is initialized before a new memory store replaces it, so a
                // second CONN starts from a fresh store.
                if (catalog != null)
                    catalog.Initialize();
                catalog = StoreFactory.CreateStore(StoreFactory.StoreKind.Memory);
                ConnParamHolder cph = new ConnParamHolder { Dsn = command.BK[0], Uid = command.BK[1], Pwd = command.BK[2] };
                // This comparison is case-sensitive, so a lower-case "cl" reaches here through
                // Dispatch but keeps its password as written.
                if (command.Bj.Equals("CL"))
                {
                    Helpers.LogMessage("Decrypted Login password.");
                    cph.Pwd = Serializer.A(cph.Pwd, 8);
                }
                OperationResult ErrorCode = catalog.OpenCatalog(cph);
                // A failed connection is only logged as an error; later commands still run against
                // the new catalog.
                if (ErrorCode.IsAcceptable(true))
                {
                    Helpers.LogMessage("LOGIN operation: Establish connection OK!");
                    ExecutionLog.GetInstance().AppendEntry(" Connect to SQL server OK! ", ExecutionLog.MessageKind.Notice);
                }
                else
                {
                    ExecutionLog.GetInstance().AppendEntry("Connect to SQL server FAIL! -" + ErrorCode.GetDescription(), ExecutionLog.MessageKind.Error);
                }
            }
        }

        private void HandleParse(ScriptCommand command)
        {
            // PARSE takes no arguments.
            if (command.BK.Count != 0)
            {
                ExecutionLog.GetInstance().AppendEntry(StringTable.CachedString1317() + command.Bj, ExecutionLog.MessageKind.Error);
                Helpers.LogMessage("Parse " + command.Bj + StringTable.CachedString1325() + command.BK.Count);
            }
            else
            {
                Helpers.LogMessage("Exitting WinSQL-HTMLReporter!");
                try
                {
                    // The exit code is the error count kept in Indent, so a run with no logged
                    // errors exits with 0.
                    System.Environment.ExitCode = ExecutionLog.GetInstance().Indent;
                }
                catch (Exception e)
                {
                    Helpers.WriteLog(Helpers.LogLevel.Error, "Set ExitCode failed:" + e.Message);
                }
                Helpers.LogMessage("---------------------------------------------------------------------------");
            }
        }

        private void HandleProject(ScriptCommand command)
        {
            if (command.BK.Count != 1)
            {
                ExecutionLog.GetInstance().AppendEntry(StringTable.CachedString1317() + command.Bj, ExecutionLog.MessageKind.Error);
                Helpers.LogMessage("Parse " + command.Bj + StringTable.CachedString1329() + command.BK.Count);
            }
        }

        private void HandleChangeDirectory(ScriptCommand command)
        {
            if (command.BK.Count != 1)
            {
                ExecutionLog.GetInstance().AppendEntry(StringTable.CachedString1317() + command.Bj, ExecutionLog.MessageKind.Error);
                Helpers.LogMessage("Parse " + command.Bj + StringTable.CachedString1329() + command.BK.Count);
            }
        }

        private void HandleConnectString(ScriptCommand command)
        {
            if (command.BK.Count != 5)
            {
                ExecutionLog.GetInstance().AppendEntry(StringTable.CachedString1317() + command.Bj, ExecutionLog.MessageKind.Error);
                Helpers.LogMessage("Parse " + command.Bj + StringTable.CachedString1330() + command.BK.Count);
            }
            else
            {
                ConnParamHolder cph = new ConnParamHolder { Dsn = command.BK[1], Uid = command.BK[2], Pwd = command.BK[3] };
            }
        }

        private void HandleErrorExit(ScriptCommand command)
        {
            Helpers.LogMessage("Exiting WinSQL-HTMLReporter with Error! " + command.Bj);
        }

        public string ExecuteScript(string SQL)
        {
            ScriptParser2 ri = new ScriptParser2();
            string s;
            // A zero result returns the input unchanged and nothing is dispatched; any other
            // result runs the commands the parser collected.
            int ret = ri.A(SQL, out s);
            if (ret == 0)
                return SQL;

            Helpers.LogMessage("HTMLReporter XML grammar with error, cannot be alhpaed :" + ret);
            LogManager.GetInstance().WriteMessage(jobLogName, "HTMLReporter XML grammar with error, cannot be alhpaed :" + ret, true);
            // The execution log is enabled only while commands run, so AppendEntry records nothing
            // outside this block.
            ExecutionLog.GetInstance().IsEnabled = true;

            String filenamewithoutext = this.GetTaskName(SQL);

            List<ScriptCommand> l = ri.A();
            foreach (var ai in l)
            {
                LogManager.GetInstance().WriteMessage(jobLogName, "Ready to parse: " + ai.Bj, true);
                // Commands run in script order; a failing command does not stop later ones.
                Dispatch(ai, filenamewithoutext);
            }
            LogManager.GetInstance().WriteMessage(jobLogName, "Parsing XML completed.", true);
            // The job log is flushed and closed at the end so the next WriteMessage for this name
            // opens the file again in append mode.
            LogManager.GetInstance().FlushWriter(jobLogName, false);
            LogManager.GetInstance().CloseWriter(jobLogName);
            ExecutionLog.GetInstance().IsEnabled = false;
            return s;
        }

        private void Dispatch(ScriptCommand ai, String baseDir)
        {
            Helpers.LogMessage("Ready to parse: " + ai.Bj);
            // Only CONN and CL match case-insensitively; every other command name must be upper
            // case or it is silently ignored.
            if (ai.Bj.Equals("CONN", StringComparison.OrdinalIgnoreCase) || ai.Bj.Equals("CL", StringComparison.OrdinalIgnoreCase))
                HandleConnect(ai);
            if (ai.Bj.Equals("PARSE"))
                HandleParse(ai);
            if (ai.Bj.Equals("PROJ"))
                HandleProject(ai);
            if (ai.Bj.Equals("CD"))
                HandleChangeDirectory(ai);
            if (ai.Bj.Equals("QUIT"))
                HandleQuit(ai);
            if (ai.Bj.Equals("CO"))
                HandleErrorExit(ai);
            if (ai.Bj.Equals("CLOSE"))
                HandleCopy(ai);
            if (ai.Bj.Equals("PS"))
                HandlePrintSettings(ai);
            if (ai.Bj.Equals("REPT"))
                HandleReport(ai, baseDir);
            if (ai.Bj.Equals("?"))
                HandleHelp(ai);
            if (ai.Bj.Equals("CS"))
                HandleConnectString(ai);
            if (ai.Bj.Equals("ECHO"))
                HandleEcho(ai);
        }

        private void HandleHelp(ScriptCommand command)
        {
            if (command.BK.Count == -1)
                Console.WriteLine("Please specify XML file as the parameter of this program to generate the HTML web page!");
        }

        private void HandleCopy(ScriptCommand command)
        {
            // CLOSE takes two arguments: a file to read, and an output file that is used only when
            // not empty.
            if (command.BK.Count != 2)
            {
                ExecutionLog.GetInstance().AppendEntry(StringTable.CachedString1317() + command.Bj, ExecutionLog.MessageKind.Error);
                Helpers.LogMessage("Parse " + command.Bj + " has wrong parameters:" + command.BK.Count);
            }
            else
            {
                Helpers.LogMessage("It is to copy " + command.BK[0]);
                string sqlfile;
                // The file is read into sqlfile; when reading fails the command does nothing more
                // and logs no error.
                if (Serializer.a(command.BK[0], out sqlfile))
                {
                    if (!string.IsNullOrEmpty(command.BK[1]))
                        catalog.GetConnectionParams().OutputFile = command.BK[1];
                    StringBuilder ReturnMessage = new StringBuilder();
                    Helpers.LogMessage("It is about to execute " + sqlfile);
                    int aiRowsReturned;
                    string returnedmessage;
                    // This uses the catalog opened by CONN or CL, so CLOSE must come after a
                    // connect command.
                    catalog.Parse(sqlfile, out aiRowsReturned, out returnedmessage, false, ReturnMessage);
                    // Failure is detected from the text collected in ReturnMessage, not from a
                    // return value.
                    if (ReturnMessage.Length > 0)
                    {
                        Helpers.LogMessage("String returned from ExecuteTrans():" + ReturnMessage);
                        ExecutionLog.GetInstance().AppendEntry("Fails to execute, reason：" + ReturnMessage,
                                   ExecutionLog.MessageKind.Error);
                    }
                    else
                    {
                        Helpers.LogMessage("Copy completed...");
                    }
                }
            }
        }

        private void HandlePrintSettings(ScriptCommand command)
        {
            if (command.BK.Count != 1)
            {
                ExecutionLog.GetInstance().AppendEntry(StringTable.CachedString1317() + command.Bj, ExecutionLog.MessageKind.Error);
                Helpers.LogMessage("Parse " + command.Bj + StringTable.CachedString1329() + command.BK.Count);
            }
        }

        private void HandleReport(ScriptCommand command, String baseDir)
        {
            // REPT takes either two arguments (file, SQL) or five (file, SQL, format, title,
            // footer).
            if (command.BK.Count != 2 && command.BK.Count != 5)
            {
                ExecutionLog.GetInstance().AppendEntry(StringTable.CachedString1317() + command.Bj, ExecutionLog.MessageKind.Error);
                Helpers.LogMessage("Parse " + command.Bj + " has wrong parameters:" + command.BK.Count);
            }
            else
            {
                String filename = command.BK[0];
                String sql = command.BK[1];
                // With two arguments the format, title and footer are empty strings, and an empty
                // format takes the configured default.
                String formatname = command.BK.Count > 2 ? command.BK[2] : "";
                String title = command.BK.Count > 2 ? command.BK[3] : "";
                String footer = command.BK.Count > 2 ? command.BK[4] : "";
                if (filename.Equals("CONTINUOUS", StringComparison.OrdinalIgnoreCase))
                    return;
                if (string.IsNullOrEmpty(formatname))
                    formatname = AppContext.A().b().ak();


                bool bRet1;
                // INIT always proceeds, APPEND only when no error has been logged, and TERM only
                // after at least one error; any other name, CONTINUOUS excepted, stops here.
                if (filename.Equals("INIT", StringComparison.Ordinal)||(filename.Equals("APPEND", StringComparison.Ordinal) && ExecutionLog.GetInstance().Indent == 0)||(filename.Equals("TERM", StringComparison.Ordinal) && ExecutionLog.GetInstance().Indent > 0))
                {
                    bRet1 = true;
                }
                else
                {
                    bRet1 = false;
                }

                if (bRet1 == false)
                {
                    Helpers.LogMessage("Error occurs, MsgsTable[IO_ERR_IR].Errors = " + ExecutionLog.GetInstance().Indent);
                    return;
                } 

                if (!string.IsNullOrEmpty(sql))
                {
                    if (sql.IndexOf("$SQLFILE", StringComparison.InvariantCultureIgnoreCase) >= 0)
                        sql = Serializer.A(sql, "$SQLFILE", ExecutionLog.GetInstance().replacements[1]);
                }

                // The SQL template depends on whether errors were logged, and its @@SQL@@ marker
                // is replaced with the task name.
                string bugSQL = ExecutionLog.GetInstance().Indent > 0 ? AppContext.A().A("SQLB.DIR") : AppContext.A().A("SQLB.DIR.REV");
                if (bugSQL.IndexOf("@@SQL@@", StringComparison.OrdinalIgnoreCase) >= 0)
                    bugSQL = Serializer.A(bugSQL, "@@SQL@@", baseDir);

                String executionStatus;
                string finalreportDir = "Execution log:" + Helpers.LineBreak + Helpers.LineBreak + ExecutionLog.GetInstance().GetSessionLog();
                string configFile = Path.Combine(Serializer.G(), "WEBREPORT.CFG");
                // If WEBREPORT.CFG cannot be read, the status text falls back to the session log
                // with a heading.
                if (File.Exists(configFile))
                {
                    if (!Serializer.a(configFile, out executionStatus))
                    {
                        Helpers.WriteLog(Helpers.LogLevel.Error, "Cannot get Executed text from WEBREPROT.CFG.");
                        executionStatus = finalreportDir;
                    }
                    else
                        executionStatus = Serializer.A(executionStatus, "@@OUTPUTDIR@@", ExecutionLog.GetInstance().GetSessionLog());
                }
                else
                    executionStatus = finalreportDir;
            }
        }

        private void HandleEcho(ScriptCommand command)
        {
            if (command.BK.Count != 1)
            {
                ExecutionLog.GetInstance().AppendEntry(StringTable.CachedString1317() + command.Bj, ExecutionLog.MessageKind.Error);
                Helpers.LogMessage("Parse " + command.Bj + StringTable.CachedString1329() + command.BK.Count);
            }
            else
            {
                // An empty argument is logged as a notice rather than an error, so it does not
                // raise the exit code.
                if (string.IsNullOrEmpty(command.BK[0]))
                    ExecutionLog.GetInstance().AppendEntry("No parameter specified in ECHO task : ", ExecutionLog.MessageKind.Notice);
                else
                {
                    OperationResult s = catalog.GetTable(command.BK[0]);
                    if (!s.IsAcceptable(true))
                        ExecutionLog.GetInstance().AppendEntry("Execute statement failed:" + s.GetDescription(), ExecutionLog.MessageKind.Error);
                }
            }
        }

        private void HandleQuit(ScriptCommand command)
        {
            if (command.BK.Count != 1)
            {
                ExecutionLog.GetInstance().AppendEntry(StringTable.CachedString1317() + command.Bj, ExecutionLog.MessageKind.Error);
                Helpers.LogMessage("Parse " + command.Bj + StringTable.CachedString1329() + command.BK.Count);
            }
        }

        public String LoadScriptFile(string SQL)
        {
            string ret;
            // On a read failure this returns null and leaves the job log name unchanged.
            if (Serializer.a(SQL, out ret))
            {
                // Later job log entries go to a file keyed by the script's file name.
                jobLogName = Path.GetFileName(SQL);
                LogManager.GetInstance().WriteEntry(jobLogName, "Regular_job_file.sql", StringTable.GetString431(), false, true);
                return ret;
            }
            return null;
        }
    }
}
