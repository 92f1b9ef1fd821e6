/*
 * Collects log entries for the run in memory, or forwards them to a named file through LogManager
 * once SetLogFile has given one. In memory mode every entry goes to the session buffer and errors
 * also go to the error buffer, with Indent counting those errors since the last Reset.
 * WriteLogFile saves the session buffer only when that count is above zero. The single instance is
 * created lazily by GetInstance, and IsEnabled must be set to true before any entry is kept.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using App.Dialogs;
using Localization;

namespace App
{
    internal class ExecutionLog
    {
        public const int LogDisabled = 0;
        public const int LogEnabled = 1;
        /// <summary>
        /// Created on the first GetInstance call; the constructor's Reset gives it empty buffers
        /// and a zero Indent.
        /// </summary>
        private static ExecutionLog instance;
        private StringBuilder errorLog;
        private StringBuilder sessionLog;
        /// <summary>
        /// Null means in-memory mode; once set, AppendEntry no longer touches either buffer.
        /// </summary>
        private string logFile;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool enabled;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int indent;

        public string[] replacements = new string[2];

        private ExecutionLog()
        {
            Reset();
        }

        public bool IsEnabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public int Indent
        {
            get { return indent; }
            set { indent = value; }
        }

        /// <summary>
        /// Each buffered line is the time, ".", a kind label, "=" and the message, so an Error
        /// entry "disk full" becomes "&lt;time&gt;.ERROR=disk full" in both buffers and raises
        /// Indent by one.
        /// </summary>
        public void AppendEntry(String message, MessageKind kind)
        {
            if (!IsEnabled)
                return;
            if (logFile == null)
            {
                sessionLog.Append(Helpers.CurrentTime()).Append(".").Append(GetKindLabel(kind)).Append("=").Append(message).Append(Helpers.LineBreak);
                if (kind == MessageKind.Error)
                {
                    errorLog.Append(Helpers.CurrentTime()).Append(".").Append(GetKindLabel(kind)).Append("=").Append(message).Append(Helpers.LineBreak);
                    int curCode = Indent;
                    Indent = curCode + 1;
                }
            }
            else
            {
                // In file mode only errors pass, unless Helpers.IsLoggingDisabled returns true,
                // and the message is written without time or label.
                if (kind == ExecutionLog.MessageKind.Error || Helpers.IsLoggingDisabled())
                    LogManager.GetInstance().WriteMessage(logFile, message);
            }
        }

        /// <summary>
        /// Returns the error buffer only, not the session buffer.
        /// </summary>
        public string GetFullLog()
        {
            return errorLog.ToString();
        }

        public static ExecutionLog GetInstance()
        {
            return instance ?? (instance = new ExecutionLog());
        }

        public string GetLogPath(string suffix = "")
        {
            return Path.Combine(Serializer.d(), "WinSQLReporter.log" + suffix);
        }

        public string GetSessionLog()
        {
            return sessionLog.ToString();
        }

        public enum MessageKind
        {
            Notice,
            Verbose,
            Error
        }

        /// <summary>
        /// Notice maps to WARN; Verbose and any other value fall through to INFO.
        /// </summary>
        private string GetKindLabel(MessageKind kind)
        {
            if (kind == MessageKind.Error)
                return "ERROR";
            if (kind == MessageKind.Notice)
                return "WARN";
            return "INFO";
        }

        public void Reset()
        {
            Indent = 0;
            sessionLog = new StringBuilder();
            errorLog = new StringBuilder();
        }

        public void SetLogFile(string path)
        {
            logFile = path;
        }

        public void WriteLogFile(String suffix)
        {
            // Zero means no error was buffered since Reset, unless Indent was set directly, so
            // nothing is written; a set log file also skips the write because entries already went
            // there.
            if (Indent == 0)
                return;
            if (logFile != null)
                return;
            String AdminLogFile = GetLogPath(suffix);
            Serializer.b(sessionLog.ToString(), AdminLogFile);
        }
    }
}
