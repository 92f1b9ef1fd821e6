/*
 * Finds function calls embedded in a script's text, parses their quoted arguments, and either
 * collects them or runs them and splices each result back into the text. ExtractCalls blanks out
 * each call it finds and counts it. ProcessScript finds calls through Evaluate and sends each one
 * to ExecuteCall, which picks a file-read, file-exists or settings-query handler by exact name.
 * Both paths parse through ParseCall, which appends every successful parse to one list that lives
 * as long as the instance. Errors build up in ErrorCount and errorLog, and a parse failure in
 * either script path overwrites errorLog.
 */
using App.Core;
using Data.Generation;

namespace App.Connections
{
    public class ScriptParser2
    {
        /// <Summary>
        /// The methods of this class parse batch commands and execute them.
        /// </Summary>
        private const string FunctionPrefix = "wnsFunc_";
        /// <summary>
        /// ExecuteCall raises this for unknown names, and FileExistsCall and SettingsQueryCall
        /// raise it on bad input; nothing in this class lowers it, so it counts errors over the
        /// instance's whole life.
        /// </summary>
        public int ErrorCount;
        /// <summary>
        /// Each of these constants is FunctionPrefix followed by a command name; ExecuteCall
        /// compares call names against string-table values, not against these.
        /// </summary>
        public const string AssignPluginName = "wnsFunc_AssignPlugin";
        public const string SchemaDiffName = "wnsFunc_SchemaDiff";
        public const string DataDiffName = "wnsFunc_DataDiff";
        public const string ExportDataName = "wnsFunc_ExportData";
        public const string ExportToCsvName = "wnsFunc_ExportToCsv";
        public const string ExportToPipeDelimitedName = "wnsFunc_ExportToPipeDelimited";
        public const string OfflineBackupName = "wnsFunc_OfflineBackup";
        public const string RunNQName = "wnsFunc_RunNQ";
        public const string ReadTextFromFileName = "wnsFunc_ReadTextFromFile";
        public const string ReadFromBinaryFileName = "wnsFunc_ReadFromBinaryFile";
        public const string ReadFromTextFileName = "wnsFunc_ReadFromTextFile";
        public const string ExportDataBagName = "wnsFunc_ExportDataBag";
        public const string HtmlExportName = "wnsFunc_HtmlExport";
        public const string SwitchDatabaseName = "wnsFunc_SwitchDatabase";
        public const string ImportTextName = "wnsFunc_ImportText";
        public const string RunScriptName = "wnsFunc_RunScript";
        public const string SendStatusEmailName = "wnsFunc_SendStatusEmail";
        public const string AutoLoginName = "wnsFunc_AutoLogin";
        public const string AutoLoginEncName = "wnsFunc_AutoLoginEnc";
        public const string AutoTerminateName = "wnsFunc_AutoTerminate";
        /// <summary>
        /// Every successful ParseCall adds to this list and nothing here clears it, so GetCalls and
        /// the count from ExtractCalls include calls from earlier scripts too.
        /// </summary>
        private readonly System.Collections.Generic.List<ScriptCall> calls = new System.Collections.Generic.List<ScriptCall>();
        /// <summary>
        /// Starts as the same string that ExecuteCall returns for a null call; handlers append to
        /// it, while ExtractCalls and ProcessScript replace it on failure, dropping earlier
        /// entries.
        /// </summary>
        public string errorLog = Resources2.LazyStringTable.GetString8();

        public ScriptCall ParseCall(string text)
        {
            // Parse the command arguments
            ScriptCall call = new ScriptCall();
            // The text must contain '(', because with none IndexOf gives -1 and Substring throws.
            int bracketIndex = text.IndexOf('(');
            call.Name = text.Substring(0, bracketIndex).Trim();
            int state = 0;
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            // Only characters between a pair of quotes are kept, and commas, spaces and the
            // closing bracket outside them are skipped, so F("a", "b") gives Name F and Arguments
            // [a, b], while an unquoted argument is lost; a quote cannot appear inside an
            // argument.
            for (int index = bracketIndex + 1; index < text.Length; index++)
            {
                var character = (text[index]);
                switch (character)
                {
                    case '"':
                        if (state == 0) state = 1;
                        else
                        {
                            // Closing quote
                            if (state == 1)
                            {
                                call.Arguments.Add(builder.ToString());
                                builder.Length = 0;
                                state = 0;
                            }
                        }
                        continue;
                }
                if (state == 1) builder.Append(text[index]);
            }
            // An odd number of quotes leaves state at 1, and the call is then neither returned nor
            // added to calls.
            if (state == 1) return null; // Strings were not closed
            calls.Add(call);
            return call;
        }

        /// <summary>
        /// Returns 1 only when the string-table pattern matches and match.Label is non-empty;
        /// ProcessScript then treats Label as the call text.
        /// </summary>
        public int Evaluate(string text, ParamMatch match)
        {
            if (text == null || match == null)
                return 0;
            RegexMatcher matcher = new RegexMatcher();
            int result = matcher.MatchFirst(text, Resources2.LazyStringTable.GetString1546(), match);
            if (result <= 0)
                return 0;
            return string.IsNullOrEmpty(match.Label) ? 0 : 1;
        }

        /// <summary>
        /// Returns the index of the first ')' outside quotes, or text.Length if there is none, so a
        /// bracket inside a quoted argument such as "a)b" does not end the call.
        /// </summary>
        private int FindClosingBracket(int start, string text)
        {
            int state = 0;
            int index = start;
            while (index < text.Length)
            {
                switch (text[index])
                {
                    case '"':
                        if (state == 0)
                            state = 1;
                        else if (state == 1)
                            state = 0;
                        break;
                    case ')':
                        if (state == 0)
                            return index;
                        break;
                }
                ++index;
            }
            return index;
        }

        public System.Collections.Generic.List<ScriptCall> GetCalls()
        {
            return calls;
        }

        /// <summary>
        /// Names are compared exactly and case-sensitively; two of the names lead to the same
        /// file-exists check, and any other name is logged and counted instead of run.
        /// </summary>
        private string ExecuteCall(ScriptCall call, Database3 database)
        {
            // Exit early if null command
            if (call == null)
                return Resources2.LazyStringTable.GetString8();
            if (call.Name.Equals(Resources2.LazyStringTable.GetString129()))
                return ReadFileCall(call);
            if (call.Name.Equals(Resources2.LazyStringTable.GetString130()))
                return FileExistsCall(call);
            if (call.Name.Equals(Resources2.LazyStringTable.GetString131()))
                return FileExistsCall2(call);
            if (call.Name.Equals(Resources2.LazyStringTable.GetString137()))
                return SettingsQueryCall(call, database);
            errorLog = errorLog + call.Name + Resources2.LazyStringTable.GetString1547();
            ++ErrorCount;
            return Resources2.LazyStringTable.GetString1548();
        }

        /// <summary>
        /// Needs a path that exists and a parsable count, in that order; each failure is logged and
        /// returns the same fallback string, without touching ErrorCount.
        /// </summary>
        private string ReadFileCall(ScriptCall call)
        {
            if (call.Arguments.Count < 2)
            {
                Logger.Log(Logger.LogLevel.Error2, Resources2.LazyStringTable.GetString1549());
                return Resources2.LazyStringTable.GetString8();
            }
            string fileName = call.Arguments[0];
            if (!System.IO.File.Exists(fileName))
            {
                Logger.Log(Logger.LogLevel.Error2, Resources2.LazyStringTable.GetString1550() + fileName + Resources2.LazyStringTable.GetString1551());
                return Resources2.LazyStringTable.GetString8();
            }
            if (!int.TryParse(call.Arguments[1], out var count))
            {
                Logger.Log(Logger.LogLevel.Error2, Resources2.LazyStringTable.GetString1552() + call.Arguments[1] + Resources2.LazyStringTable.GetString1553());
                return Resources2.LazyStringTable.GetString8();
            }
            // Only zero is turned away here; any other parsed value, negative included, goes on to
            // FileHelper.ReadFile.
            if (count == 0)
            {
                Logger.Log(Logger.LogLevel.Error2, Resources2.LazyStringTable.GetString1554() + call.Arguments[1]);
                return Resources2.LazyStringTable.GetString8();
            }
            // Read the contents of the file and return the result
            string bytesString;
            if (FileHelper.ReadFile(fileName, out bytesString, count))
                return bytesString;
            return Resources2.LazyStringTable.GetString8();
        }

        /// <summary>
        /// Needs exactly one argument. A missing file raises ErrorCount and appends to errorLog,
        /// and the returned text names the path, so it replaces the call in the script.
        /// </summary>
        private string FileExistsCall(ScriptCall call)
        {
            if (call.Arguments.Count != 1)
            {
                ++ErrorCount;
                errorLog = errorLog + call.Name + Resources2.LazyStringTable.GetString1555();
                return Resources2.LazyStringTable.GetString1556();
            }
            string path = call.Arguments[0];
            if (System.IO.File.Exists(path))
                return Resources2.LazyStringTable.GetString1557();
            ++ErrorCount;
            errorLog = errorLog + Resources2.LazyStringTable.GetString1558() + call.Name + Resources2.LazyStringTable.GetString1559() + path + Resources2.LazyStringTable.GetString1560();
            return Resources2.LazyStringTable.GetString1561() + path + Resources2.LazyStringTable.GetString1551();
        }

        /// <summary>
        /// Gives a second call name exactly the behaviour of FileExistsCall.
        /// </summary>
        private string FileExistsCall2(ScriptCall call)
        {
            return FileExistsCall(call);
        }

        /// <summary>
        /// Unlike the other handlers, null input returns null instead of a string; a new
        /// SettingsStore runs each query text.
        /// </summary>
        private string SettingsQueryCall(ScriptCall call, Database3 database)
        {
            if (call == null || database == null)
                return null;
            if (call.Arguments.Count != 1)
            {
                ++ErrorCount;
                errorLog = errorLog + call.Name + Resources2.LazyStringTable.GetString1555();
                return Resources2.LazyStringTable.GetString1562();
            }
            SettingsStore resultsParser = new SettingsStore();
            return resultsParser.ExecuteSettingsQuery(call.Arguments[0]);
        }

        /// <summary>
        /// Overwrites positions start up to end minus one and keeps the length, so positions found
        /// later still line up; FillRange("ab(c)d", 2, 5, ' ') gives "ab   d". An end past the text
        /// is clamped.
        /// </summary>
        private string FillRange(string text, int start, int end, char fill)
        {
            if (start > end)
                return text;
            if (end > text.Length)
                end = text.Length;
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(text);
            for (int index = start; index < end; ++index)
                stringBuilder[index] = fill;
            return stringBuilder.ToString();
        }

        public int ExtractCalls(string script, out string result)
        {
            string pattern = Resources2.LazyStringTable.GetString1563();
            // The cap of 10000 bounds the loop if matches keep being found.
            for (int index = 0; index < 10000; ++index)
            {
                ParamMatch indexHolder = new ParamMatch();
                RegexMatcher parser = new RegexMatcher();
                int found = parser.MatchFirst(script, pattern, indexHolder);
                if (found <= 0)
                    break;
                string part = indexHolder.Label;
                if (string.IsNullOrEmpty(part))
                    break;
                // The bracket search begins 8 characters after the match start, which the code
                // takes from indexHolder.Priority.
                int num = FindClosingBracket(indexHolder.Priority + 8, script);
                // With no closing bracket the whole extraction fails with -1, and errorLog is
                // replaced rather than appended to.
                if (num >= script.Length)
                {
                    errorLog = Resources2.LazyStringTable.GetString1564();
                    result = Resources2.LazyStringTable.GetString8();
                    return -1;
                }
                // The call text runs from the match start up to, but not including, the ')'.
                string callText = script.Substring(indexHolder.Priority, num - indexHolder.Priority);
                if (ParseCall(callText) == null)
                {
                    result = Resources2.LazyStringTable.GetString8();
                    return -1;
                }
                // Blanking from the match start through the ')' with spaces stops the same call
                // from matching again; if Priority is 2 and the ')' is at 15, positions 2 to 15
                // become spaces.
                script = FillRange(script, indexHolder.Priority, num + 1, ' ');
            }
            result = script;
            // The count covers every call this instance has parsed, not just those in this script.
            return calls.Count;
        }

        public System.Collections.Generic.List<ScriptCall> ProcessScript(string script, out string result, Database3 database)
        {
            System.Collections.Generic.List<ScriptCall> cList = new System.Collections.Generic.List<ScriptCall>();
            // Each pass replaces one call with its output; the loop ends when Evaluate finds no
            // more matches, or at the iteration cap.
            for (int index = 0; index < 10000000; ++index)
            {
                ParamMatch indexHolder = new ParamMatch();
                int num1 = Evaluate(script, indexHolder);
                if (num1 <= 0)
                    break;
                ScriptCall batchCommand = ParseCall(indexHolder.Label);
                if (batchCommand == null)
                {
                    Logger.Log(Logger.LogLevel.Error2, Resources2.LazyStringTable.GetString1565() + script);
                    result = Resources2.LazyStringTable.GetString520();
                    errorLog = Resources2.LazyStringTable.GetString1566() + indexHolder.Label;
                    // On a parse failure the calls already run in this script are dropped from the
                    // returned list, though they stay in calls.
                    return new System.Collections.Generic.List<ScriptCall>();
                }
                cList.Add(batchCommand);
                var output = ExecuteCall(batchCommand, database);
                // Only the first occurrence of the call text is replaced, so identical calls are
                // run and replaced one per pass.
                script = FileHelper.ReplaceFirst(script, indexHolder.Label, output);
            }
            result = script;
            return cList;
        }
    }
}
