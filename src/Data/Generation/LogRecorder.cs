/*
 * Collects log entries in one shared recorder, either in memory or, once SetFilePath gives a file
 * key, through LogFileManager. With no key set, Record adds each entry to the full log, adds
 * errors also to the error log and counts them in depth. Flush writes the full log to disk only
 * when that count is non-zero. Nothing is recorded until SetEnabled(true) is called.
 */
using System.IO;
using System.Text;
using System.Diagnostics;
using App.Core;
using Resources2;
namespace Data.Generation
{
    class LogRecorder
    {
        public const int Primary = 0;
        public const int Secondary = 1;
        static LogRecorder instance;
        private string logFile;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool enabled;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int depth;
        StringBuilder errorLog;
        StringBuilder fullLog;
        public string[] slots=new string[2];
        LogRecorder()
        {
            Reset();
        }
        public bool GetEnabled()
        {
            return this.enabled;
        }
        public void SetEnabled(bool value)
        {
            this.enabled = value;
        }
        public int GetDepth()
        {
            return this.depth;
        }
        public void SetDepth(int value)
        {
            this.depth = value;
        }

        public void Record(string value,Severity severity)
        {
            if(!GetEnabled())
            {
                return;
            }
            // In memory mode, each entry carries a prefix and a severity label.
            if(this.logFile==null)
            {
                this.fullLog.Append(Logger.A()).Append(LazyStringTable.rP()).Append(this.GetSeverityLabel(severity)).Append(LazyStringTable.sg()).Append(value).Append(Logger.Ma);
                if(severity==Severity.Error)
                {
                    this.errorLog.Append(Logger.A()).Append(LazyStringTable.rP()).Append(this.GetSeverityLabel(severity)).Append(LazyStringTable.sg()).Append(value).Append(Logger.Ma);
                    // depth counts the errors recorded since the last Reset; Flush writes only
                    // when it is above zero.
                    int rv=GetDepth();
                    SetDepth(rv+1);
                }
            }
            else
            {
                // In file mode, only errors are written unless Logger.B() returns true, and the
                // line carries only the value, without prefix or label.
                if(severity==Severity.Error||Logger.B())
                {
                    LogFileManager.GetInstance().WriteToDefault(logFile,value,false);
                }
            }
        }
        public string GetErrors()
        {
            return this.errorLog.ToString();
        }
        public static LogRecorder GetInstance()
        {
            return instance ?? (instance = new LogRecorder());
        }

        public string GetPath(string f="")
        {
            // f is appended to the base file name, not added as a path segment.
            return Path.Combine(FileHelper.E(), LazyStringTable.sH() + f);
        }

        public string GetLog()
        {
            return this.fullLog.ToString();
        }

        string GetSeverityLabel(Severity severity)
        {
            if(severity==Severity.Error)
            {
                return LazyStringTable.sh();
            }
            else if(severity==Severity.Info)
            {
                return LazyStringTable.sI();
            }
            // Warning and any value outside the enum get this label.
            return LazyStringTable.si();
        }
        /// <summary>
        /// Clears both buffers and the error count, but leaves enabled and the file key unchanged.
        /// </summary>
        public void Reset()
        {
            this.SetDepth(0);
            this.fullLog = new StringBuilder();
            this.errorLog=new StringBuilder();
        }

        public void SetFilePath(string logname)
        {
            this.logFile = logname;
        }

        public void Flush(string path)
        {
            if (GetDepth()==0)
            {
                return;
            }
            // With a file key set, entries already went through LogFileManager, so there is
            // nothing to write here.
            if(this.logFile!=null)
            {
                return;
            }
            string filepath=GetPath(path);
            FileHelper.A(this.fullLog.ToString(), filepath, false);
        }
        public enum Severity
        {
            Info=0,
            Warning=1,
            Error=2
        }
    }
}
