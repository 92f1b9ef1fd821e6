using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WinSQL.Logic
{
    public class Glob
    {
        public const int Const32K = 32768;
        /// <summary>
        /// This is milliseconds in a day: 1000 * 60 * 60 * 24 = 86,400,000. The product fits in int
        /// before it widens to long.
        /// </summary>
        public const long OneDay = 1000 * 60 * 60 * 24;
        public const long OneKb = 1024L;
        /// <summary>
        /// 1048576 = 1024 * 1024.
        /// </summary>
        public const long OneMeg = 1048576;
        public const string UserIsReadonly = "You are not authorized to run queries that can modify data";
        public const bool Is64Bit = false;

        public enum LogSeverity
        {
            Debug,
            Info,
            Warn,
            Error,
            Fatal
        }

        public static string NL = Environment.NewLine;

        public static bool Ask(string question, string caption = "Question")
        {
            var result = MessageBox.Show(question, caption, MessageBoxButtons.YesNo);
            return result == DialogResult.Yes;
        }

        public static DialogResult AskWithCancel(string question, string caption = "Question")
        {
            return MessageBox.Show(question, caption, MessageBoxButtons.YesNoCancel);
        }

        public static string CurrentTime()
        {
            return DateTime.Now.ToShortTimeString();
        }

        public static string CurrentDateTime()
        {
            return $"{DateTime.Now.ToShortDateString()} {DateTime.Now.ToShortTimeString()}";
        }

        public static bool DebuggingEnabled()
        {
            return false;
        }

        public static void DebugMsg(string message)
        {
            // With debugging off, nothing is logged for the default Debug severity.
            if (!DebuggingEnabled())
                return;
            DebugMsg(LogSeverity.Debug, message);
        }

        public static void DebugMsg(LogSeverity severity, string message)
        {
            string prefix;
            switch (severity)
            {
                case LogSeverity.Debug:
                    prefix = "DEBUG";
                    break;
                case LogSeverity.Error:
                    prefix = "ERROR";
                    break;
                case LogSeverity.Fatal:
                    prefix = "FATAL";
                    break;
                case LogSeverity.Info:
                    prefix = "INFO ";
                    break;
                default:
                    prefix = "WARN ";
                    break;
            }
        }

        public static void DoEvents()
        {
            Application.DoEvents();
        }

        public static string GetEditionString()
        {
            if (Edition == WinSqlEdition.WseTrial)
                return "Trial";
            if (Edition == WinSqlEdition.WseProfessional)
                return "Professional";
            if (Edition == WinSqlEdition.WseStandard)
                return "Standard";
            // Any edition not matched above, including developer editions, is reported as "Lite".
            return "Lite";
        }

        public static WinSqlEdition Edition = WinSqlEdition.WseTrial;

        public static string GetString(byte[] bytes)
        {
            // Each pair of bytes becomes one UTF-16 char in machine byte order, so 4 bytes give 2
            // chars.
            var chars = new char[bytes.Length / 2];
            Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
            return new string(chars);
        }

        public static void HourGlass(Control owner, bool show)
        {
            owner.Cursor = show ? Cursors.WaitCursor : Cursors.Default;
        }

        public static void HourGlass(bool show)
        {
            Application.UseWaitCursor = show;
            // Pumping messages lets the wait cursor appear before the caller starts blocking work.
            DoEvents();
        }

        public static void IntToBytes(int input, byte[] target, int offset)
        {
            // BitConverter uses machine byte order. The int overloads write 4 bytes at offset and
            // the short overloads write 2.
            var bytes = BitConverter.GetBytes(input);
            Buffer.BlockCopy(bytes, 0, target, offset, bytes.Length);
        }

        public static void IntToBytes(int input, byte[] target)
        {
            IntToBytes(input, target, 0);
        }

        public static void IntToBytes(short input, byte[] target, int offset)
        {
            var bytes = BitConverter.GetBytes(input);
            Buffer.BlockCopy(bytes, 0, target, offset, bytes.Length);
        }

        public static void IntToBytes(short input, byte[] target)
        {
            IntToBytes(input, target, 0);
        }

        private static int _thisIsDev = -1;

        public static bool IsDev()
        {
            // The marker file is checked only once per process. -1 means not yet checked, and 1 or
            // 0 is the cached answer.
            if (_thisIsDev == -1)
                _thisIsDev = File.Exists(@"C:\temp\WinSQLDev.txt") ? 1 : 0;
            return _thisIsDev == 1;
        }

        internal static bool IsDeveloper()
        {
            // These checks compare enum positions, so reordering WinSqlEdition changes who gets
            // which features.
            return Edition >= WinSqlEdition.WseDeveloper;
        }

        internal static bool IsProfessional()
        {
            return Edition >= WinSqlEdition.WseProfessional;
        }

        internal static bool IsTrial()
        {
            // This relies on the declared order of WinSqlEdition. Every edition declared after
            // WseStandard counts as a trial.
            return Edition > WinSqlEdition.WseStandard;
        }

        public static byte[] LoadBytesFromFile(string filePath, int maxBytes = -1)
        {
            if (!File.Exists(filePath))
                return null;
            var fileInfo = new FileInfo(filePath);
            // A file is read whole when there is no limit or it is smaller than the limit.
            // Otherwise the result is exactly maxBytes long. For example, with maxBytes 32768, a
            // 40000-byte file yields its first 32768 bytes. A file exactly maxBytes long also
            // takes the second path.
            if (maxBytes < 0 || (fileInfo.Length < maxBytes))
                try
                {
                    return File.ReadAllBytes(filePath);
                }
                catch (Exception ex)
                {
                    DebugMsg("Unable to fully read " + filePath + ". Error: " + ex.Message);
                    return null;
                }

            var allBytes = new byte[maxBytes];
            try
            {
                var fs = File.OpenRead(filePath);
                fs.Read(allBytes, 0, maxBytes);
                fs.Close();
            }
            catch (Exception ex)
            {
                DebugMsg("Unable to read " + filePath + ". Error: " + ex.Message);
                return null;
            }
            return allBytes;
        }

        /// <summary>
        /// Shows an error message box with the text "Error" as the caption.
        /// </summary>
        public static void ShowError(string message)
        {
            ShowError(null, message);
        }

        /// <summary>
        /// Shows an error message box with the text "Error" as the caption.
        /// </summary>
        public static void ShowError(Control owner, string message)
        {
            ShowMessage(owner, message, "Error");
        }

        /// <summary>
        /// Shows a message box based on passed parameters. Uses Invoke() method to display from another thread. 
        /// </summary>
        public static void ShowMessage(Control owner, string message, string caption)
        {
            try
            {
                // When the message is handled silently, no box is shown.
                if (ShowSilentError(message, caption)) return;

                // A control owned by another thread must show the box through Invoke on its UI
                // thread. With no owner, the box is shown on the calling thread.
                if (owner != null && owner.InvokeRequired)
                {
                    owner.Invoke(new MethodInvoker(() => MessageBox.Show(owner, message, caption)));
                }
                else
                {
                    MessageBox.Show(owner, message, caption);
                }
            }
            catch (Exception ex)
            {
                // A failure to show the box is written to the console and never reaches the
                // caller.
                Console.WriteLine($@"Error occurred while displaying a message box: {ex.Message}, actual message: {message}");
            }
        }

        private static bool ShowSilentError(string message, string caption)
        {
            return false;
        }

        public static byte[] StringToBytes(string str)
        {
            return Encoding.Unicode.GetBytes(str.ToCharArray());
        }

        public static void StringToBytes(string str, byte[] target, int size, bool unicode)
        {
            if (unicode)
            {
                var data = Encoding.Unicode.GetBytes(str.ToCharArray());
                // Here size counts characters, so size * 2 bytes are copied. The ASCII branch
                // copies size bytes.
                Buffer.BlockCopy(data, 0, target, 0, size * 2);
            }
            else
            {
                var data = Encoding.ASCII.GetBytes(str.ToCharArray());
                Buffer.BlockCopy(data, 0, target, 0, size);
            }
        }
    }
}
