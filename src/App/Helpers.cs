/*
 * Static helpers shared across the app: message boxes and confirmations, wait cursors, time
 * strings, byte packing with BitConverter, bounded file reads, string-to-byte copies and checks on
 * the process-wide ActiveKind setting. The only mutable state is static, namely ActiveKind and the
 * cached result of the config-file check, so every caller in the process sees the same values.
 * ShowMessageBox can be called from a worker thread when it is given an owner control, because it
 * moves the call onto that control's thread.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Localization;

namespace App
{
    public class Helpers
    {
        public const int MaxChunkBytes = 32768;
        /// <summary>
        /// 24 * 60 * 60 * 1000.
        /// </summary>
        public const long MillisecondsPerDay = 86400000L;
        public const long BytesPerKilobyte = 1024L;
        /// <summary>
        /// 1024 * 1024.
        /// </summary>
        public const long BytesPerMegabyte = 1048576L;
        public const string ReadOnlyWarning = "You are not authorized to run queries that can modify data";
        public const bool ShowDiagnostics = false;
        public static string LineBreak = Environment.NewLine;
        /// <summary>
        /// Process-wide mode read by GetDatabaseLabel and the three tier checks; starts as Hybrid.
        /// </summary>
        public static CacheMode ActiveKind = CacheMode.Hybrid;
        /// <summary>
        /// Cache for IsConfigFilePresent with three states: -1 not yet checked, 1 present, 0
        /// absent.
        /// </summary>
        private static int configFileState = -1;

        public static bool Confirm(string text, string caption = "Question")
        {

            DialogResult result = MessageBox.Show(text, caption, MessageBoxButtons.YesNo);

            // Only the Yes button returns true.
            return result == DialogResult.Yes;
        }

        public static DialogResult ConfirmWithCancel(string text, string caption = "Question")
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNoCancel);
        }

        public static string CurrentTime ()
        {
            return DateTime.Now.ToShortTimeString();
        }

        public static string CurrentDateTime ()
        {
            // Short date and short time in the current culture, joined by a separator from the
            // string table.
            return DateTime.Now.ToShortDateString() + StringTable.GetString57() + DateTime.Now.ToShortTimeString();
        }

        public static bool IsLoggingDisabled()
        {
            return false;
        }

        public static void LogMessage(string message)
        {
            if (!Helpers.IsLoggingDisabled())
            {
                return;
            }
            Helpers.WriteLog(Helpers.LogLevel.Info, message);
        }

        public static void WriteLog(LogLevel level, string message)
        {

            string text;
            if (level == LogLevel.Info)
            {
                text = StringTable.GetString389();
            }
            else if (level == LogLevel.Error)
            {
                text = StringTable.GetString390();
            }
            else if (level == LogLevel.Warning)
            {
                text = StringTable.GetString391();
            }
            else if (level == LogLevel.Debug)
            {
                text = StringTable.GetString392();
            }
            else
            {
                text = StringTable.GetString393();
            }
        }

        /// <summary>
        /// Processes pending window messages on the calling thread, so other UI event handlers can
        /// run before this returns.
        /// </summary>
        public static void ProcessEvents()
        {
            Application.DoEvents();
        }

        public static string GetDatabaseLabel ()
        {
            // Any ActiveKind value other than the three named here gets the final fallback label.
            if (ActiveKind == CacheMode.Hybrid)
            {
                return StringTable.GetString394();
            }
            if (ActiveKind == CacheMode.Disk)
            {
                return StringTable.GetString395();
            }
            if (ActiveKind == CacheMode.Memory)
            {
                return StringTable.GetString396();
            }
            return StringTable.GetString397();
        }

        public static string BytesToString(byte[] bytes)
        {

            // Reinterprets the raw bytes as UTF-16 code units in machine byte order; four bytes
            // give two chars.
            char[] chars = new char[(int)(bytes.Length / 2)];
            Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
            return new string(chars);
        }

        public static void SetWaitCursor(Control control, bool waiting)
        {
            control.Cursor = waiting ? Cursors.WaitCursor : Cursors.Default;
        }

        public static void SetGlobalWaitCursor(bool waiting)
        {
            Application.UseWaitCursor = waiting;
            // DoEvents lets the UI repaint so the wait cursor appears before the caller starts
            // blocking work.
            Helpers.ProcessEvents();
        }

        public static void WriteInt32(int value, byte[] buffer, int offset)
        {

            // BitConverter uses the machine's byte order, which is little-endian on x86 and x64;
            // buffer needs offset + 4 bytes or BlockCopy throws.
            byte[] bytes = BitConverter.GetBytes(value);
            Buffer.BlockCopy(bytes, 0, buffer, offset, bytes.Length);
        }

        public static void WriteInt32(int value, byte[] buffer)
        {
            Helpers.WriteInt32(value, buffer, 0);
        }

        public static void WriteInt16(short value, byte[] buffer, int offset)
        {

            // Same as the Int32 version, with two bytes.
            byte[] bytes = BitConverter.GetBytes(value);
            Buffer.BlockCopy(bytes, 0, buffer, offset, bytes.Length);
        }

        public static void WriteInt16(short value, byte[] buffer)
        {
            Helpers.WriteInt16(value, buffer, 0);
        }

        public static bool IsConfigFilePresent()
        {
            // The disk is checked only on the first call, so creating or deleting the file later
            // in the process is not noticed.
            if (configFileState == -1)
            {
                configFileState = System.IO.File.Exists(StringTable.GetString398()) ? 1 : 0;
            }
            return configFileState == 1;
        }

        internal static bool IsAtLeastBasic ()
        {
            // The tier checks compare ActiveKind's numeric value with 1 and 2, so their results
            // depend on the declaration order of CacheMode's members.
            return (int)ActiveKind >= 1;
        }

        internal static bool IsAtLeastStandard ()
        {
            return (int)ActiveKind >= 2;
        }

        internal static bool IsAboveStandard ()
        {
            return (int)ActiveKind > 2;
        }

        public static byte[] ReadFileBytes(string path, int maxBytes = -1)
        {

            // A missing file returns null; a read error is logged and also returns null.
            if (!System.IO.File.Exists(path))
            {
                return null;
            }
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(path);
            byte[] buffer;
            // The whole file is read when maxBytes is negative, which is the default, or when the
            // file is shorter than maxBytes; otherwise only the first maxBytes bytes are read, so
            // a 100-byte file with maxBytes 40 gives 40 bytes and maxBytes 0 gives an empty array.
            if (maxBytes < 0 || fileInfo.Length < (long)maxBytes)
            {
                try
                {
                    return System.IO.File.ReadAllBytes(path);
                }
                catch (Exception ex)
                {
                    Helpers.LogMessage(StringTable.GetString399() + path + StringTable.GetString161() + ex.Message);
                    return null;
                }
            }
            try
            {
                buffer = new byte[maxBytes];
                System.IO.FileStream fileStream = System.IO.File.OpenRead(path);
                fileStream.Read(buffer, 0, maxBytes);
                fileStream.Close();
            }
            catch (Exception ex2)
            {
                Helpers.LogMessage(StringTable.GetString157() + path + StringTable.GetString161() + ex2.Message);
                return null;
            }
            return buffer;
        }

        public static void ShowError(string message)
        {
            // A null owner shows an unowned box on the calling thread.
            Helpers.ShowMessage(null, message);
        }

        public static void ShowMessage(Control owner, string text)
        {
            Helpers.ShowMessageBox(owner, text, StringTable.GetString119());
        }

        public static void ShowMessageBox(Control owner, string text, string caption)
        {
            MessageBoxArgs messageArgs = new MessageBoxArgs();
            messageArgs.Owner = owner;
            messageArgs.Text = text;
            messageArgs.Caption = caption;
            try
            {
                if (Helpers.IsMessageSuppressed(messageArgs.Text, messageArgs.Caption))
                {
                    return;
                }
                // A control must be used from the thread that created it, so the box goes through
                // Invoke, which blocks until the box is closed.
                if (messageArgs.Owner != null && messageArgs.Owner.InvokeRequired)
                {
                    messageArgs.Owner.Invoke(new MethodInvoker(messageArgs.Show));
                }
                else
                {
                    MessageBox.Show(messageArgs.Owner, messageArgs.Text, messageArgs.Caption);
                }
            }
            catch (Exception ex)
            {
                // An exception while showing the box is written to the console together with the
                // text and does not reach the caller.
                Console.WriteLine(StringTable.GetString400() + ex.Message + StringTable.GetString401() + messageArgs.Text);
            }
        }

        private static bool IsMessageSuppressed ( string text, string caption )
        {
            bool result = false;

            string message = StringTable.GetString43();

            return false;
        }

        public static byte[] ToUnicodeBytes ( string text )
        {
            // Encoding.Unicode is UTF-16 little-endian, two bytes per char, so "ab" gives four
            // bytes.
            return Encoding.Unicode.GetBytes(text.ToCharArray());
        }

        public static void CopyStringBytes(string text, byte[] buffer, int length, bool unicode)
        {

            // length counts characters: Unicode mode copies 2 * length bytes and ASCII mode copies
            // length bytes, turning non-ASCII chars into '?'. text needs at least length chars and
            // buffer must have room for the copy, or BlockCopy throws.
            if (unicode)
            {
                byte[] unicodeBytes = Encoding.Unicode.GetBytes(text.ToCharArray());
                Buffer.BlockCopy(unicodeBytes, 0, buffer, 0, length * 2);
                return;
            }
            byte[] asciiBytes = Encoding.ASCII.GetBytes(text.ToCharArray());
            Buffer.BlockCopy(asciiBytes, 0, buffer, 0, length);
        }



        public enum LogLevel
        {
            Info,
            Debug,
            Trace,
            Error,
            Warning
        }

        /// <summary>
        /// Carries the box arguments into Invoke, because MethodInvoker takes no parameters.
        /// </summary>
        private sealed class MessageBoxArgs

        {

            public Control Owner;

            public string Text;

            public string Caption;


            public void Show()
            {
                MessageBox.Show(this.Owner, this.Text, this.Caption);
            }
        }
    }
}
