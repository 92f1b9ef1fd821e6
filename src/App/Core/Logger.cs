/*
 * Gathers the program's static helpers: levelled logging to files or the console, message boxes
 * and yes/no prompts, cursor and message-pump control, byte-array conversions, a cached
 * config-file check, and licence and edition queries over static state. Logging runs from
 * LogMessage into WriteLog, which formats a timestamped line and picks its destination from the
 * command-line options. ShowMessageBox first asks LogInsteadOfShowing whether to divert a message
 * to a file. Licence predicates all derive from LicenseState, which other code sets, and edition
 * labels from ServerKindSetting. The final region only forwards alternate names to these methods.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Data.Generation;
using Dialogs;
using Dialogs2;
using Resources2;

namespace App.Core {
    public class Logger {
        public const int MaxChunkSize = 32768;
        /// <summary>
        /// 24 h * 60 min * 60 s * 1000 ms, held as a long.
        /// </summary>
        public const long MillisecondsPerDay = 86400000L;
        public const long BytesPerKilobyte = 1024L;
        /// <summary>
        /// 1024 * 1024.
        /// </summary>
        public const long BytesPerMegabyte = 1048576L;
        public static string NewLine = Environment.NewLine;
        /// <summary>
        /// Defaults to the standard edition; GetServerLabel and the tier checks read it.
        /// </summary>
        public static CheckState2 ServerKindSetting = CheckState2.Standard;
        public const string UnauthorizedQueryMessage = "You are not authorized to run queries that can modify data";
        /// <summary>
        /// -1 means not yet checked, 0 means no config file and 1 means present; HasConfigFile
        /// fills it on its first call.
        /// </summary>
        private static int configFileState = -1;
        public const bool DefaultEnabled = true;

        /// <summary>
        /// Numeric levels run from 0 to 4, and the alias members below reuse those values, so
        /// WriteLog cannot tell an alias from its target.
        /// </summary>
        public enum LogLevel {
            Default = 0,
            Verbose = 1,
            Trace = 2,
            Persistent = 3,
            Error = 4,
            // The names the callers use.
            Info = Verbose,
            Info2 = Verbose,
            Warning = Trace,
            /// <summary>
            /// Equal to Persistent, so entries at this level take the persistent-file branch in
            /// WriteLog.
            /// </summary>
            Error2 = Persistent,
            aLa = Error
        }

        /// <summary>
        /// Returns true only when the user picks Yes.
        /// </summary>
        public static bool ConfirmYesNo(string text, string caption = "Question") {
            DialogResult result = MessageBox.Show(text, caption, MessageBoxButtons.YesNo);
            return result == DialogResult.Yes;
        }

        /// <summary>
        /// Returns the raw choice so callers can tell No from Cancel.
        /// </summary>
        public static DialogResult AskYesNoCancel(string text, string caption = "Question") {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNoCancel);
        }

        public static string GetShortTime() {
            return DateTime.Now.ToShortTimeString();
        }

        /// <summary>
        /// Short date and short time in the current culture, joined by a separator string from the
        /// string table.
        /// </summary>
        public static string GetDateTimeStamp() {
            return DateTime.Now.ToShortDateString() + LazyStringTable.GetString22() + DateTime.Now.ToShortTimeString();
        }

        /// <summary>
        /// Logging is on exactly when the Force command-line option is set.
        /// </summary>
        public static bool IsLoggingEnabled() {
            return CommandLineOptions.Instance().Force;
        }

        /// <summary>
        /// Because this guard requires Force, WriteLog always takes its file branch from here and
        /// never the console.
        /// </summary>
        public static void LogMessage(string text) {
            if (!IsLoggingEnabled()) {
                return;
            }
            WriteLog(LogLevel.Default, text);
        }

        /// <summary>
        /// Unlike LogMessage, this writes whatever the Force option says, so the console branch is
        /// reached only through direct calls.
        /// </summary>
        public static void WriteLog(LogLevel type, string text) {
            // Default, Persistent, Error and Verbose each get their own label; Trace and its alias
            // Warning fall to the last branch.
            var typeStr = "";
            if (type == LogLevel.Default) {
                typeStr = LazyStringTable.LoadString2427();
            } else if (type == LogLevel.Persistent) {
                typeStr = LazyStringTable.CachedText1939();
            } else if (type == LogLevel.Error) {
                typeStr = LazyStringTable.LoadString2428();
            } else if (type == LogLevel.Verbose) {
                typeStr = LazyStringTable.LoadString2429();
            } else {
                typeStr = LazyStringTable.LoadString2430();
            }
            // Timestamp, label, current thread name and message are joined with separator strings;
            // an unnamed thread adds nothing, since string concatenation treats null as empty.
            var logLine = DateTime.Now + LazyStringTable.CachedText1850() + typeStr + LazyStringTable.LoadString2431() + Thread.CurrentThread.Name +
                          LazyStringTable.LoadString2432() + text;
            // Persistent lines go to their own log and are flushed at once, then still reach the
            // normal destination below, so they are written twice.
            if (type == LogLevel.Persistent) {
                LogFileManager.GetInstance().WriteToDefault(LazyStringTable.LoadString2433(), logLine, false);
                LogFileManager.GetInstance().FlushWriter(LazyStringTable.LoadString2433(), false);
            }
            // With Force set, the line is appended to a second named log and flushed on every
            // call; otherwise it goes to standard output.
            if (CommandLineOptions.Instance().Force) {
                LogFileManager.GetInstance().WriteToDefault(LazyStringTable.LoadString2434(), logLine, false);
                LogFileManager.GetInstance().FlushWriter(LazyStringTable.LoadString2434(), false);
            } else {
                Console.WriteLine(logLine);
            }
        }

        /// <summary>
        /// Pumps pending window messages so UI changes such as a new cursor show before long work
        /// continues on this thread.
        /// </summary>
        public static void ProcessEvents() {
            Application.DoEvents();
        }

        /// <summary>
        /// Maps the three known editions to labels; any other ServerKindSetting value gets the
        /// fallback string.
        /// </summary>
        public static string GetServerLabel() {
            if (ServerKindSetting == CheckState2.Standard) {
                return LazyStringTable.LoadString2435();
            }
            if (ServerKindSetting == CheckState2.Professional) {
                return LazyStringTable.LoadString2436();
            }
            if (ServerKindSetting == CheckState2.Enterprise) {
                return LazyStringTable.LoadString2437();
            }
            return LazyStringTable.CachedText2060();
        }

        /// <summary>
        ///     Convert byte array to string
        /// </summary>
        /// <param name="array">array, the array</param>
        /// <returns>string, the resulting string</returns>
        public static string BytesToString(byte[] array) {
            // Each pair of bytes becomes one char in machine byte order, so on little-endian
            // hardware 4 bytes 41 00 42 00 give "AB".
            var result = new char[array.Length/2];
            Buffer.BlockCopy(array, 0, result, 0, array.Length);
            return new string(result);
        }

        #region Control

        public static void SetWaitCursor(Control control, bool bo) {
            control.Cursor = bo ? Cursors.WaitCursor : Cursors.Default;
        }

        /// <summary>
        /// Applies the wait cursor across the application, then pumps messages so it appears at
        /// once.
        /// </summary>
        public static void SetBusyCursor(bool value) {
            Application.UseWaitCursor = value;
            ProcessEvents();
        }

        #endregion Control

        #region Helper functions

        /// <summary>
        /// Copies the 4 bytes of i0 in machine byte order into result at start, so result needs at
        /// least start + 4 bytes or the copy throws; on little-endian hardware 1 becomes 01 00 00
        /// 00.
        /// </summary>
        public static void WriteInt32(int i0, byte[] result, int start) {
            var array = BitConverter.GetBytes(i0);
            Buffer.BlockCopy(array, 0, result, start, array.Length);
        }

        public static void WriteInt32(int i0, byte[] result) {
            WriteInt32(i0, result, 0);
        }

        /// <summary>
        /// Works like the Int32 version but copies 2 bytes, so result needs start + 2 bytes.
        /// </summary>
        public static void WriteInt16(short i0, byte[] result, int start) {
            var array = BitConverter.GetBytes(i0);
            Buffer.BlockCopy(array, 0, result, start, array.Length);
        }

        public static void WriteInt16(short i0, byte[] result) {
            WriteInt16(i0, result, 0);
        }

        #endregion Helper functions

        /// <summary>
        /// Existence is checked once per process and cached in configFileState, so a file created
        /// or removed later is not seen.
        /// </summary>
        public static bool HasConfigFile() {
            if (configFileState == -1) {
                configFileState = File.Exists(LazyStringTable.LoadString2438()) ? 1 : 0;
            }
            return configFileState == 1;
        }

        /// <summary>
        /// The tier checks compare ServerKindSetting's numeric value, so they depend on how
        /// CheckState2's members are numbered, not on the names GetServerLabel tests.
        /// </summary>
        internal static bool IsTierOne() {
            return (int) ServerKindSetting >= 1;
        }

        internal static bool IsTierTwo() {
            return (int) ServerKindSetting >= 2;
        }

        internal static bool IsAboveTierTwo() {
            return (int) ServerKindSetting > 2;
        }

        /// <summary>
        /// Returns null when the file is missing or reading fails. When max &gt;= 0 and the file
        /// holds at least max bytes, only the first max bytes are read: max 100 on a 5000-byte file
        /// gives 100 bytes, while a 50-byte file is read whole. The default -1 always reads the
        /// whole file.
        /// </summary>
        public static byte[] ReadFileBytes(string filename, int max = -1) {
            if (!File.Exists(filename)) {
                return null;
            }
            var fi = new FileInfo(filename);
            if (max >= 0 && fi.Length >= max) {
                var bytes = new byte[max];
                try {
                    var fs = File.OpenRead(filename);
                    fs.Read(bytes, 0, max);
                    fs.Close();
                } catch (Exception e0) {
                    // Failures are reported through LogMessage, so they are recorded only when
                    // logging is enabled.
                    LogMessage(LazyStringTable.GetString1605() + filename + LazyStringTable.GetString1609() + e0.Message);
                    return null;
                }
                return bytes;
            }
            try {
                return File.ReadAllBytes(filename);
            } catch (Exception e0) {
                LogMessage(LazyStringTable.LoadString2439() + filename + LazyStringTable.GetString1609() + e0.Message);
                return null;
            }
        }

        public static void ShowMessageOnMain(string text) {
            ShowMessage(MainForm.GetInstance(), text);
        }

        public static void ShowMessage(Control parent, string text) {
            ShowMessageBox(parent, text, LazyStringTable.GetString520());
        }

        public static void ShowMessageBox(Control parent, string text, string caption) {
            try {
                // When results are kept, the message is diverted and no dialog appears.
                if (LogInsteadOfShowing(text, caption)) {
                    return;
                }
                // A control created on another thread must be reached through Invoke, which blocks
                // until the box is dismissed on the UI thread; a null parent shows a box with no
                // owner on the current thread.
                if (parent != null && parent.InvokeRequired) {
                    parent.Invoke(new MethodInvoker(delegate { MessageBox.Show(parent, text, caption); }));
                } else {
                    MessageBox.Show(parent, text, caption);
                }
            } catch (Exception e) {
                // Any failure, including one raised through Invoke, goes to the console with the
                // message text and is not rethrown.
                Console.WriteLine(LazyStringTable.LoadString2440() + e.Message + LazyStringTable.LoadString2441() + text);
            }
        }

        /// <summary>
        /// Returns true whenever KeepResult is set, even with no output file, in which case nothing
        /// is written; a relative OutputFile is resolved against the current working directory.
        /// </summary>
        private static bool LogInsteadOfShowing(string text, string caption) {
            var toLog = CommandLineOptions.Instance().KeepResult;
            var logPath = CommandLineOptions.Instance().OutputFile;
            if (!toLog) {
                return false;
            }
            if (!string.IsNullOrEmpty(logPath)) {
                var logFilepath = Path.IsPathRooted(logPath) ? logPath : Path.GetFullPath(logPath);
                var logText = caption + LazyStringTable.CachedText1914() + text;
                LogFileManager.GetInstance().Write(logFilepath, logText, "", true, false, true);
            }
            return true;
        }

        /// <summary>
        /// UTF-16LE, two bytes per char, so "AB" gives 4 bytes.
        /// </summary>
        public static byte[] StringToUnicodeBytes(string dest) {
            return System.Text.Encoding.Unicode.GetBytes(dest.ToCharArray());
        }

        /// <summary>
        /// Encodes dest and copies its first length chars into src: length*2 bytes as UTF-16LE or
        /// length bytes as ASCII, so length 3 copies 6 or 3 bytes. dest must encode to at least
        /// that many bytes and src must hold them, or the copy throws; ASCII encoding turns
        /// non-ASCII chars into '?'.
        /// </summary>
        public static void WriteStringBytes(string dest, byte[] src, int length, bool unicode) {
            if (unicode) {
                var array = System.Text.Encoding.Unicode.GetBytes(dest.ToCharArray());
                Buffer.BlockCopy(array, 0, src, 0, length*2);
            } else {
                var array = System.Text.Encoding.ASCII.GetBytes(dest.ToCharArray());
                Buffer.BlockCopy(array, 0, src, 0, length);
            }
        }
            #region Names the callers use

        /// <summary>
        /// These copies take NewLine's value at type initialization, because static initializers
        /// run in textual order after NewLine; later changes to NewLine do not reach them.
        /// </summary>
        public static string Ma = NewLine;
        public static string LineBreak = NewLine;
        public static string LineEnding = NewLine;
        public static string NEW_LINE = NewLine;
        public static string LineSeparator = NewLine;

        /// <summary>
        /// Licence state: set by MainForm.Startup/VerifyLicense and LicenseChecker.CheckTrial.
        /// An unlicensed trial that has days left leaves it at Trial.
        /// </summary>
        public static CheckState2 LicenseState = CheckState2.Trial;
        public static CheckState2 TraceState;
        public static CheckState2 MB;
        public static int LicenseType;

        /// <summary>
        /// Every feature: a professional licence, a registered key, the trial while it runs, or
        /// the states MainForm.VerifyLicense sets for an unattended run.
        /// </summary>
        public static bool IsPro() {
            // TrialExpired, StandardLicensed and any other state fall through to false.
            switch (LicenseState) {
                case CheckState2.Trial:
                case CheckState2.TrialActive:
                case CheckState2.Registered:
                case CheckState2.Developer:
                case CheckState2.Automated:
                case CheckState2.ProfessionalLicensed:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The standard edition's features: what IsPro grants, or a standard licence.
        /// </summary>
        public static bool IsStandard() {
            // Adds StandardLicensed to what IsPro grants, so TrialExpired is the trial state that
            // passes neither check.
            return IsPro() || LicenseState == CheckState2.StandardLicensed;
        }

        /// <summary>
        /// Only licensed or keyed states count; Trial, Developer and Automated pass IsPro yet are
        /// not registered.
        /// </summary>
        public static bool IsRegistered() {
            return LicenseState == CheckState2.Registered || LicenseState == CheckState2.StandardLicensed ||
                   LicenseState == CheckState2.ProfessionalLicensed;
        }

        /// <summary>
        /// Each of these grants exactly what IsPro grants.
        /// </summary>
        public static bool IsFullVersion() { return IsPro(); }
        public static bool IsFullFeatureAvailable() { return IsPro(); }
        public static bool HasProFeatures() { return IsPro(); }
        public static bool IsHistoryEnabled() { return IsPro(); }
        public static bool IsPromptAllowed() { return IsPro(); }
        public static bool d() { return IsPro(); }
        /// <summary>
        /// These forward to IsStandard, so they also admit a standard licence.
        /// </summary>
        public static bool D() { return IsStandard(); }
        public static bool IsFeatureEnabled() { return IsStandard(); }
        public static bool IsFeatureAvailable() { return IsStandard(); }
        public static bool ArePluginsEnabled() { return IsStandard(); }

        /// <summary>
        /// True while the licence state is a trial.
        /// </summary>
        public static bool c() {
            // Includes TrialExpired, so a trial that has run out still counts here while IsPro
            // returns false for it.
            return LicenseState == CheckState2.Trial || LicenseState == CheckState2.TrialActive ||
                   LicenseState == CheckState2.TrialExpired;
        }

        public static string GetEditionName() { return GetServerLabel(); }
        public static string GetLongBrand() { return GetServerLabel(); }

        public static bool IsQuiet() { return CommandLineOptions.Instance().Quiet; }
        /// <summary>
        /// Debug mode means only that the config file exists.
        /// </summary>
        public static bool IsDebug() { return HasConfigFile(); }
        public static bool IsDebugMode() { return HasConfigFile(); }
        public static bool B() { return IsLoggingEnabled(); }

        public static string A() { return GetDateTimeStamp(); }
        public static string a() { return GetDateTimeStamp(); }
        public static string GetTimestamp() { return GetDateTimeStamp(); }

        /// <summary>
        /// Forwarders that take one string go through LogMessage and so need Force; those that take
        /// a level call WriteLog directly.
        /// </summary>
        public static void A(string text) { LogMessage(text); }
        public static void Log(string text) { LogMessage(text); }
        public static void LogInfo(string text) { LogMessage(text); }
        public static void ProcessMethod(string text) { LogMessage(text); }
        public static void Write(string text) { LogMessage(text); }
        public static void A(LogLevel type, string text) { WriteLog(type, text); }
        public static void Log(LogLevel type, string text) { WriteLog(type, text); }
        public static void Write(LogLevel type, string text) { WriteLog(type, text); }
        public static void PrintOut(LogLevel type, string text) { WriteLog(type, text); }
        /// <summary>
        /// Logs at Error2, which equals Persistent, so the line is also written to the persistent
        /// log.
        /// </summary>
        public static void LogError(string text) { WriteLog(LogLevel.Error2, text); }

        /// <summary>
        /// Without a parent the main form owns the box; every one of these ends in ShowMessageBox
        /// and so honours the KeepResult diversion.
        /// </summary>
        public static void a(string text) { ShowMessageOnMain(text); }
        public static void Show(string text) { ShowMessageOnMain(text); }
        public static void ShowMessage(string text) { ShowMessageOnMain(text); }
        public static void ShowError(string text) { ShowMessageOnMain(text); }
        public static void ShowWarning(string text) { ShowMessageOnMain(text); }
        public static void A(Control parent, string text) { ShowMessage(parent, text); }
        public static void Log(Control parent, string text) { ShowMessage(parent, text); }
        public static void ShowError(Control parent, string text) { ShowMessage(parent, text); }
        public static void ShowInfo(Control parent, string text) { ShowMessage(parent, text); }
        public static void ShowWarningMessageBox(Control parent, string text) { ShowMessage(parent, text); }
        public static void A(Control parent, string text, string caption) { ShowMessageBox(parent, text, caption); }
        public static void ShowMessage(Control parent, string text, string caption) { ShowMessageBox(parent, text, caption); }
        public static void ShowError(Control parent, string text, string caption) { ShowMessageBox(parent, text, caption); }
        public static void ShowInfo(Control parent, string text, string caption) { ShowMessageBox(parent, text, caption); }

        /// <summary>
        /// Yes/no prompts return true only for Yes; Ask keeps the three-way result.
        /// </summary>
        public static bool A(string text, string caption) { return ConfirmYesNo(text, caption); }
        public static bool Confirm(string text, string caption) { return ConfirmYesNo(text, caption); }
        public static bool AskQuestion(string text, string caption) { return ConfirmYesNo(text, caption); }
        public static bool AskYesNo(string text, string caption) { return ConfirmYesNo(text, caption); }
        public static DialogResult Ask(string text, string caption) { return AskYesNoCancel(text, caption); }

        /// <summary>
        /// Forwarders that take a control change only that control's cursor; the rest change the
        /// whole application and pump messages.
        /// </summary>
        public static void A(Control control, bool busy) { SetWaitCursor(control, busy); }
        public static void SetBusy(Control control, bool busy) { SetWaitCursor(control, busy); }
        public static void A(bool busy) { SetBusyCursor(busy); }
        public static void SetBusy(bool busy) { SetBusyCursor(busy); }
        public static void SetWaitCursor(bool busy) { SetBusyCursor(busy); }
        /// <summary>
        /// Only turns the wait cursor on; clearing it takes a forwarder called with false.
        /// </summary>
        public static void ShowWaitCursor() { SetBusyCursor(true); }

        /// <summary>
        /// All three only pump pending window messages.
        /// </summary>
        public static void b() { ProcessEvents(); }
        public static void DoEvents() { ProcessEvents(); }
        public static void RestoreHistory() { ProcessEvents(); }

        #endregion Names the callers use
    }
}
