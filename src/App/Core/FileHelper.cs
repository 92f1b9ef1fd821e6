/*
 * Gathers static helpers the rest of the program calls for file and folder dialogs, per-user and
 * shared folder paths, reading and writing files, binary and XML serialization, zip extraction,
 * downloads, date conversion and many small string transforms. Most folder getters build on
 * GetAppDataFolder, which computes the per-user data path on first use and caches it in a static
 * field, so the first call sets it for the whole process. The dialogs read last-used folders from
 * a shared preferences object and write them back and save after each confirmed choice. Failures
 * are mostly caught, logged and turned into null, false, a negative code or a fallback text rather
 * than thrown. The members in the final region are mostly one-line forwards to these methods, a
 * few with different default arguments or a cast.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Net;
using System.IO.Compression;

namespace App.Core {
    public class FileHelper {
        /// <summary>
        /// Fixed message texts exposed to callers; RowsAffectedSuffix begins with a space so it can
        /// follow a count directly, giving "3 Row(s) affected" for 3.
        /// </summary>
        public const string DatabaseNotFoundMessage = "A connection to backend database is not found";
        public const string NoRowsReturnedMessage = "This command did not return data, and it did not return any rows";
        public const string RowsAffectedSuffix = " Row(s) affected";
        /// <summary>
        /// Blocks the calling thread for about p milliseconds, so on the UI thread the window
        /// freezes for the whole wait. If the measured time comes out shorter than asked, a
        /// persistent log entry is written.
        /// </summary>
        public static void WaitForDelay(int p) {//p : miliseconds waitTime
            var q = new System.Diagnostics.Stopwatch();
            q.Start();

            // The continuation stops the stopwatch when the delay ends and returns the elapsed
            // milliseconds, so reading Result both waits for the delay and yields the measurement.
            var r = System.Threading.Tasks.Task.Delay(p).ContinueWith(t => {
                q.Stop();
                return q.ElapsedMilliseconds;
            });
            if (r.Result < p) {
                Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.LoadString2442());
            }
        }

        private const string RandomCharacterSet = "01234567890abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ!@#$%^&*";
        /// <summary>
        /// Cache for GetAppDataFolder: null until its first call, then holding the computed path
        /// for the rest of the process.
        /// </summary>
        private static string appDataFolder;
        /// <summary>
        /// One generator shared by NextRandomInt and NextRandomLong, and through them by the token
        /// and random-text methods, seeded once when the class is first used.
        /// </summary>
        private static readonly Random RandomGenerator = new Random();

        //Open file
        public static string ShowFileDialog(string p = null, string q = null,
                                   bool r = true, string s = null, string t = null) {

            // p is the filter, q a starting folder or file path, r chooses an open dialog over a
            // save dialog, s a default extension and t a file name to preselect; the result is the
            // chosen path or null on cancel. For a save dialog with no extension given and a
            // filter equal to the first stored filter, the extension comes from the string table
            // when the preference flag G() is set.
            if (string.IsNullOrEmpty(s) && !r && p != null && p.Equals(Resources2.LazyStringTable.CachedText2003())) {
                if (App.History.AppSettings.GetInstance().LoadPreferences().G()) {
                    s = Resources2.LazyStringTable.LoadString2234();
                }
            }
            // When no start path is given and the filter is one of the two stored filters, the
            // last script folder from preferences is used; if that was never set, a subfolder of
            // the app data folder is used and created so the dialog can open there.
            if (string.IsNullOrWhiteSpace(q) && p != null && (p.Equals(Resources2.LazyStringTable.CachedText2003()) 
                                              || p.Equals(Resources2.LazyStringTable.LoadString2443()))) {
                q = WinSQL.Config.WinSqlPref.GetInstance().LastScriptFolder;

                if (string.IsNullOrEmpty(q)) {
                    q = Path.Combine(GetAppDataFolder(), Resources2.LazyStringTable.LoadString2444());
                    if (!Directory.Exists(q)) {
                        Directory.CreateDirectory(q);
                    }
                }
            }

            // An open dialog requires the chosen file to exist; a save dialog accepts new names.
            FileDialog u;
            if (r) {
                u = new OpenFileDialog {CheckFileExists = true};
            } else {
                u = new SaveFileDialog { CheckFileExists = false };
            }
            // All settings are applied inside one try, so an exception, for instance from
            // File.GetAttributes on a start path that does not exist, is logged and the dialog
            // still opens, but the default extension and filter set later in the block are then
            // left unset.
            try {
                u.ValidateNames = true;
                // With no start path, the dialog opens in the folder of the last confirmed file or
                // folder choice, if one is recorded.
                if (string.IsNullOrEmpty(q)) {
                    if(!string.IsNullOrEmpty(WinSQL.Config.WinSqlPref.GetInstance().LastFileOpenFolder)) {
                        u.InitialDirectory = WinSQL.Config.WinSqlPref.GetInstance().LastFileOpenFolder;
                    }
                } else {
                    // q may name a folder or a file: a folder becomes the initial directory with t
                    // as the suggested name, while a file path is split into its folder and its
                    // name, so t is ignored.
                    if ((File.GetAttributes(q) & FileAttributes.Directory) == FileAttributes.Directory) {
                        u.InitialDirectory = q;
                        if (!string.IsNullOrEmpty(t)) {
                            u.FileName = t;
                        }
                    } else {
                        u.InitialDirectory = Path.GetDirectoryName(q);
                        u.FileName = Path.GetFileName(q);
                    }
                }
                if (!string.IsNullOrEmpty(s)) {
                    u.DefaultExt = s;
                }
                if (p != null) {
                    u.Filter = p;
                }
            } catch(Exception x) {
                Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.LoadString2445() + x.Message);
            }

            // The main form is passed as owner, so the dialog stays modal over it.
            IWin32Window v = global::Dialogs.MainForm.GetInstance();
            if (u.ShowDialog(v) == DialogResult.OK) {
                string fileName = u.FileName;
                // Each confirmed choice updates and saves LastFileOpenFolder; the two stored
                // filters also update LastScriptFolder, which the start-path step reads on the
                // next call.
                WinSQL.Config.WinSqlPref.GetInstance().LastFileOpenFolder = Path.GetDirectoryName(fileName);
                WinSQL.Config.WinSqlPref.GetInstance().Save();
                if (p != null && (p.Equals(Resources2.LazyStringTable.CachedText2003()) || p.Equals(Resources2.LazyStringTable.LoadString2443()))) {
                    WinSQL.Config.WinSqlPref.GetInstance().LastScriptFolder = Path.GetDirectoryName(fileName);
                    WinSQL.Config.WinSqlPref.GetInstance().Save();
                }
                // The dialog is disposed on both the OK and the cancel path before returning.
                u.Dispose();
                return fileName;
            }
            u.Dispose();
            return null;
        }

        //This is to choose folder
        public static string ShowFolderDialog(string p, string q = null) {
            // Shows a folder picker with p as its description, starting at q or else at the last
            // confirmed folder, and returns the chosen path or null on cancel. A confirmed choice
            // is stored in LastFileOpenFolder and saved, so it also becomes the start folder of
            // later file dialogs.
            var r = new FolderBrowserDialog {
                ShowNewFolderButton = true,
                Description = p
            };

            if (string.IsNullOrEmpty(q)) {
                if (!string.IsNullOrEmpty(WinSQL.Config.WinSqlPref.GetInstance().LastFileOpenFolder)) {
                    r.SelectedPath = WinSQL.Config.WinSqlPref.GetInstance().LastFileOpenFolder;
                }
            }
            else {
                r.SelectedPath = q;
            }

            IWin32Window s = global::Dialogs.MainForm.GetInstance();
            if (r.ShowDialog(s) != DialogResult.OK) {
                r.Dispose();
                return null;
            }
            string folderPath = r.SelectedPath;
            WinSQL.Config.WinSqlPref.GetInstance().LastFileOpenFolder = folderPath;
            WinSQL.Config.WinSqlPref.GetInstance().Save();
            r.Dispose();
            return folderPath;
        }

        /// <summary>
        /// BitConverter.ToString gives uppercase pairs joined by dashes, such as "0A-FF" for the
        /// bytes 0x0A and 0xFF; dropping the dashes yields "0AFF", two characters per byte, which
        /// is why the builder is sized at twice the array length.
        /// </summary>
        public static string BytesToHex(byte[] p) {
            char[] q = BitConverter.ToString(p).ToCharArray();
            var r = new StringBuilder(p.Length*2);
            foreach (char u in q) {
                if (u == '-') { //this char is '-', remove it
                } else {
                    r.Append(u);
                }
            }
            return r.ToString();
        }

        //Convert to array of bytes from string
        public static byte[] HexToBytes(string p) {
            // Reads two hex digits per byte, so the length is halved and an odd trailing digit is
            // dropped: "ABC" yields the single byte 0xAB. Digits may be either case; any other
            // character makes Convert.ToByte throw a FormatException, which is not caught here.
            int q = p.Length/2;
            var r = new byte[q];
            int s = p.Length;
            for (int t = 0; t < q; t++) {
                if (t*2 > s) {
                    break;
                }
                var u = new[] {p[t*2], p[t*2 + 1]};
                string v = new string(u);
                r[t] = Convert.ToByte(v, 16);
            }
            return r;
        }

        /// <summary>
        /// Prefixes every line with the same string-table text and rejoins the lines with
        /// Environment.NewLine, without a trailing break. ReadLine accepts CR, LF or CRLF, so mixed
        /// endings come out uniform; the flag t puts a break before every line except the first.
        /// Null or empty input gives an empty string.
        /// </summary>
        public static string IndentLines(string p) {
            if (string.IsNullOrEmpty(p)) return string.Empty;

            StringReader q = new StringReader(p);
            var r = new StringBuilder();
            string s;
            bool t = true;
            while ((s = q.ReadLine()) != null) {
                if(!t) r.AppendLine();
                r.Append(Resources2.LazyStringTable.LoadString2446());
                r.Append(s);
                t = false;
            }
            return r.ToString();
        }

        /// <summary>
        /// Replaces each of the characters . \ / : * ? &lt; &gt; | with an underscore and keeps the
        /// rest, so "a.b/c" becomes "a_b_c". The dot is replaced too, so an extension has to be
        /// added after this call. Null input throws.
        /// </summary>
        public static string SanitizeFileName(string p) {
            StringBuilder q = new StringBuilder();
            foreach (char s in p) {
                if (s == '.' || s == '\\' || s == '/' || s == ':' || s == '*' ||
                    s == '?' || s == '<' || s == '>' || s == '|') {
                    q.Append('_');
                } else {
                    q.Append(s);
                }
            }
            return q.ToString();
        }

        /// <summary>
        /// Splits on every comma without trimming or dropping empties: "a,,b" keeps an empty middle
        /// item and "a, b" keeps the space before b. Null or empty input gives an empty list rather
        /// than one empty item.
        /// </summary>
        public static List<string> SplitCommaList(string p) {
            var q = new List<string>();
            if (string.IsNullOrEmpty(p)) {
                return q;
            }
            char[] r = new[] {','};
            string[] s = p.Split(r);
            q.AddRange(s);
            return q;
        }

        /************************************************
         * To convert System.DataTime to OLE Automation date
         ************************************************/

        public static double ToOleDate(DateTime p) {
            // Counts whole days from the OLE Automation base day in s.Days and adds the time since
            // midnight, t, as a fraction of a day. A moment two days after the base at noon gives
            // 2 + 43,200,000 / 86,400,000 = 2.5. FromOleDate reverses this.
            var q = new DateTime(1899, 12, 30, 0, 0, 0);
            var r = new DateTime(p.Year, p.Month, p.Day);
            TimeSpan s = p - q;
            TimeSpan t = p - r;
            double u = s.Days;
            double v = t.TotalMilliseconds;
            double w = u + v/(24*3600*1000);
            return w;
        }

        /// <summary>
        /// Joins year, month, day, hour, minute, second and millisecond with the same string-table
        /// separator and no zero padding, so a single-digit month stays one digit and the text does
        /// not sort in time order; FormatDateTimeSortable pads its fields.
        /// </summary>
        public static string FormatTimestamp(DateTime p) {
            return p.Year + Resources2.LazyStringTable.GetString1598() + p.Month + Resources2.LazyStringTable.GetString1598() + p.Day + Resources2.LazyStringTable.GetString1598()
                   + p.Hour + Resources2.LazyStringTable.GetString1598() + p.Minute + Resources2.LazyStringTable.GetString1598() + p.Second
                   + Resources2.LazyStringTable.GetString1598() + p.Millisecond;
        }

        /// <summary>
        /// Same format as FormatTimestamp, for the current local time.
        /// </summary>
        public static string NowTimestamp() {
            return FormatTimestamp(DateTime.Now);
        }

        /// <summary>
        /// Replaces each space, tab, CR or LF with q one for one, so "a b\r\n" with '_' gives
        /// "a_b__". Passing '\0' makes q &gt; 0 false and drops those characters instead. Other
        /// whitespace, such as a non-breaking space, is kept.
        /// </summary>
        public static string ReplaceWhitespace(string p, char q = '_') {
            var r = new StringBuilder(p.Length);
            foreach (char s in p) {
                if (s == ' ' || s == '\t' || s == '\r' || s == '\n') {
                    if (q > 0) {
                        r.Append(q);
                    }
                }
                else {
                    r.Append(s);
                }
            }
            return r.ToString();
        }

        /// <summary>
        /// Reverses GenerateRandomToken: drops q characters from each end and runs SubstituteCipher
        /// on the middle, which restores the original because that substitution is its own inverse.
        /// With q = 8 a 20-character input keeps characters 8 to 11; inputs shorter than 2q come
        /// back unchanged, and exactly 2q characters give an empty string.
        /// </summary>
        public static string UnwrapAndDecode(string p, int q = 8) {
            if (p.Length < q*2) {
                return p;
            }
            string r = p.Substring(q, p.Length - q*2);
            return SubstituteCipher(r);
        }

        /// <summary>
        /// Deletes only the files directly inside p; subfolders and their contents stay. A missing
        /// folder is a no-op, while an exception from any single delete, such as for a file held
        /// open elsewhere, is not caught and stops the loop with the remaining files left in place.
        /// </summary>
        public static void ClearDirectoryFiles(string p) {
            var q = new DirectoryInfo(p);
            if (!q.Exists) {
                return;
            }
            foreach (FileInfo u in q.GetFiles()) {
                u.Delete();
            }
        }

        // Binary files are read back only as the types the program writes to them (the recent files list and the AI
        // settings); a file holding any other type is refused.
        private sealed class WrittenTypesBinder : SerializationBinder {
            /// <summary>
            /// Allowed types, compared by exact Type identity. The default string comparer's
            /// runtime type is listed because a serialized Dictionary&lt;string, string&gt; carries
            /// its comparer, so the dictionary could not be read back without it.
            /// </summary>
            private static readonly Type[] p = {
                typeof(List<WinSQL.Logic.RecentFileHolder>), typeof(WinSQL.Logic.RecentFileHolder),
                typeof(Dictionary<string, string>), typeof(KeyValuePair<string, string>), EqualityComparer<string>.Default.GetType()
            };

            /// <summary>
            /// BinaryFormatter calls this for each type named in the stream, with assembly name q
            /// and type name r. Type.GetType returns null for a name it cannot load and the list
            /// holds no null, so unknown and unloadable types both end in a SerializationException
            /// carrying the type name.
            /// </summary>
            public override Type BindToType(string q, string r) {
                Type s = Type.GetType(r + ", " + q);
                if (Array.IndexOf(p, s) < 0) {
                    throw new SerializationException(r);
                }
                return s;
            }
        }

        /// <summary>
        /// Reads one object graph from p under WrittenTypesBinder; SerializeToBytes produces the
        /// matching input. On success q holds the GetString8 text and the object is returned; on
        /// any failure, a refused type included, q holds the exception message and the result is
        /// null.
        /// </summary>
        public static object DeserializeBinary(byte[] p, out string q) {
            try {
                var r = new BinaryFormatter { Binder = new WrittenTypesBinder() };
                var s = new MemoryStream(p);
                object t = r.Deserialize(s);
                q = Resources2.LazyStringTable.GetString8();
                return t;
            } catch (Exception u) {
                q = u.Message;
                return null;
            }
        }

        /// <summary>
        /// File counterpart of DeserializeBinary and the reader for SerializeBinaryToFile. The
        /// stream opens read-only and the finally block closes it whether deserializing succeeds or
        /// throws; a missing file shows up as its exception message in q with null returned.
        /// </summary>
        public static object DeserializeBinaryFile(string p, out string q) {
            FileStream r = null;
            try {
                BinaryFormatter s = new BinaryFormatter { Binder = new WrittenTypesBinder() };
                r = new FileStream(p, FileMode.Open, FileAccess.Read);
                object t = s.Deserialize(r);
                q = Resources2.LazyStringTable.GetString8();
                return t;
            } catch (Exception u) {
                q = u.Message;
                return null;
            }
            finally {
                if (r != null) r.Close();
            }
        }

        /// <summary>
        /// Reads an object of type q from the XML file p; a missing file returns null with a
        /// string-table message in r without throwing. After a successful read, an object
        /// implementing ISerializeEvent gets RightAfterDeserializtion, the partner of the
        /// AboutToSerialize call made by SerializeXmlToFile.
        /// </summary>
        public static object DeserializeXmlFile(string p, Type q, out string r) {
            if (!File.Exists(p)) {
                r = Resources2.LazyStringTable.LoadString2447();
                return null;
            }

            try {
                var s = new XmlSerializer(q);
                TextReader t = new StreamReader(p);
                object u = s.Deserialize(t);
                t.Close();
                r = Resources2.LazyStringTable.GetString8();
                var v = u as WinSQL.Logic.ISerializeEvent;
                if (v != null) {
                    v.RightAfterDeserializtion();
                }
                return u;
            } catch (Exception w) {
                // XmlSerializer reports bad input as an exception whose InnerException holds the
                // detail, so when an inner exception exists both messages are combined with the
                // inner one first.
                if (w.InnerException != null) {
                    r = w.InnerException.Message + Resources2.LazyStringTable.LoadString2448() + w.Message + Resources2.LazyStringTable.LoadString2449();
                }
                else
                {
                    r = w.Message;
                }
                return null;
            }
        }

        /// <summary>
        /// Inverse of ToOleDate: the integer part counts days from the base and the fraction
        /// becomes milliseconds, cut to whole milliseconds by the int cast. For 2.5, q = 2 and r =
        /// 0.5, giving two days after the base plus 43,200,000 ms, which is noon. Values outside
        /// the DateTime range throw; that is logged and DateTime.MinValue returned.
        /// </summary>
        public static DateTime FromOleDate(double p) {
            try {
                double q = Math.Truncate(p);
                double r = p - q;
                var s = new DateTime(1899, 12, 30, 0, 0, 0);
                DateTime t = s.AddDays((int) q);
                double u = 24*3600*1000*r;
                return t.AddMilliseconds((int) u);
            } catch (Exception w) {
                Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.LoadString2450() + p.ToString() + Resources2.LazyStringTable.GetString1609() + w.Message);
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Filter strings for FileDialog.Filter, built from description and pattern pairs separated
        /// by |, with several patterns in one pair joined by semicolons; each one ends with an
        /// all-files pair.
        /// </summary>
        public class FileDialogFilters {
            public const string CsvFileFilter = "Comma Separated Values (*.csv)|*.csv|All Files (*.*)|*.*";
            public const string PlainTextFileFilter = "Plain Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
            public const string ExecutableFileFilter = "Executable File (*.exe)|*.exe|All Files (*.*)|*.*";
            public const string ExportTemplateFileFilter = "WinSQL Export Template (*.wet)|*.wet|All files(*.*)|*.*";
            public const string DataFileFormatsFilter = "Data File Formats|*.txt;*.dat;*.csv|Text Files (*.text)|*.txt|Comma Separated Value (*.csv)|*.csv|Data File (*.dat)|*.dat|All files (*.*)|*.*";
            public const string SqlScriptFileFilter = "SQL Script File (*.sql, *.sql32, *.sql64)|*.sql;*.sql32;*.sql64|All Files (*.*)|*.*";
            public const string WorkbookFileFilter = "WinSQL Workbook File (*.wwb)|*.wwb|All files (*.*)|*.*";
            public const string SqlAndWorkbookFilter = "SQL Script (*.sql, *.sql32, *.sql64)|*.sql;*.sql32;*.sql64|WinSQL Workbook File (*.wwb)|*.wwb|All Files (*.*)|*.*";
            public const string ExcelWorkbookFileFilter = "MS Excel Workbook (*.xls, *.xlsx)|*.xls;*.xlsx|All Files (*.*)|*.*";
            public const string DataGenerationTemplateFilter = "Data generation template (*.tdtx)|*.tdtx|All Files (*.*)|*.*";
            public const string SampleDataFileFilter = "Sample Data Files (*.sdf)|*.sdf|All Files (*.*)|*.*";
            public const string HtmlExportTemplateFilter = "Html Export Template (*.het)|*.het|All files(*.*)|*.*";
            public const string SchemaDiffTemplateFilter = "WinSQL Schema Diff Template (*.wdt)|*.wdt|All files(*.*)|*.*";
            public const string DataDiffTemplateFilter = "WinSQL Data Diff Template (*.ddt)|*.ddt|All files(*.*)|*.*";
            public const string TextImportTemplateFilter = "Text Import Template (*.wte)|*.wte|All files(*.*)|*.*";
            public const string InsertScriptTemplateFilter = "Insert Script Template (*.iist)|*.iist|All files(*.*)|*.*";
            public const string OfflineBackupFilter = "Offline Backup (*.obak)|*.obak|All files(*.*)|*.*";
        }

        /// <summary>
        /// Starts downloading p into the file q and returns at once; the result is reported only
        /// through r. The progress handler copies the expected total size and the percentage, and
        /// the completed handler stores any error message before setting Completed, so a caller
        /// polling Completed must then check ErrorMessage. With r null the download still runs,
        /// unobserved.
        /// </summary>
        public static void DownloadFileWithProgress(string p, string q, DriverDownloader r) {
            var s = new WebClient();
            var t = new Uri(p);
            s.DownloadFileCompleted += (m, n) => {
                if (r != null) {
                    if (n.Error != null) {
                        r.ErrorMessage = n.Error.Message;
                    }
                    r.Completed = true;
                }
            };
            s.DownloadProgressChanged += (m, n) => {
                if (r != null) {
                    r.TotalBytes = n.TotalBytesToReceive;
                    r.Progress = n.ProgressPercentage;
                }
            };
            s.DownloadFileAsync(t, q);
        }

        /// <summary>
        /// Wraps p between two runs of q random letters or digits and passes the whole string
        /// through SubstituteCipher; UnwrapAndDecode with the same q reverses it. The loop walks
        /// from '0' to 'z' and keeps only the 62 characters in 0-9, A-Z and a-z, skipping the
        /// punctuation between those ranges. With q = 8 a 5-character input gives 21 characters.
        /// </summary>
        public static string GenerateRandomToken(string p, int q = 8) {
            var r = new char[62];
            int s = 0;
            for (char u = '0'; u <= 'z'; u++) {
                if ((u >= '0' && u <= '9') || (u >= 'A' && u <= 'Z') || (u >= 'a' && u <= 'z')) {
                    r[s] = u;
                    s++;
                }
            }
            var t = new StringBuilder();
            for (int x = 0; x < q; x++) {
                t.Append(r[NextRandomInt(0, r.Length - 1)]);
            }
            t.Append(p);
            for (int z = 0; z < q; z++) {
                t.Append(r[NextRandomInt(0, r.Length - 1)]);
            }
            return SubstituteCipher(t.ToString());
        }

        /// <summary>
        /// Swaps characters by the pairs in q in both directions: a character matching the left of
        /// a pair becomes the right and the reverse, so 'A' turns into 'u' and 'u' back into 'A'.
        /// No character appears on both sides of the table, so applying the method twice returns
        /// the input. Characters outside the table and the length stay unchanged.
        /// </summary>
        public static string SubstituteCipher(string p) {
            char[,] q = {
                            {'1', 'V'}, {'2', 'W'}, {'3', 'X'}, {'4', 'Y'}, {'5', 'Z'}, {'6', 'z'}, {'7', 'y'}
                            , {'8', 'x'}, {'9', 'w'}, {'0', 'v'}, {'A', 'u'}, {'B', 't'}, {'C', 's'}, {'D', 'r'}
                            , {'E', 'q'}, {'F', 'p'}, {'G', 'o'}, {'H', 'n'}, {'I', 'm'}, {'J', 'l'}, {'K', 'k'}
                            , {'L', 'j'}, {'M', 'i'}, {'N', 'h'}, {'O', 'g'}, {'P', 'f'}, {'Q', 'e'}, {'R', 'd'}
                            , {'S', 'c'}, {'T', 'b'}, {'U', 'a'},
                            {' ', '@'}, {'=', '#'}, {'+', '$'}, {'-', '%'}, {',', '<'}, {'.', '>'}, {'?', '/'}
                            , {'(', ']'}, {')', '['}, {'\n', '\r'}, //\r\n, must be moved to the last
                        };

            char[] r = p.ToCharArray();
            int s = 0;
            for (; s < p.Length; s++) {
                // q.Length counts every cell of the two-column array, so q.Length / 2 is the
                // number of pairs. The first matching pair ends the inner loop, so a swapped
                // character is not swapped again by a later pair.
                for (int u = 0; u < q.Length/2; u++) {
                    if (r[s] == q[u, 0]) {
                        r[s] = q[u, 1];
                        break;
                    }
                    if (r[s] == q[u, 1]) {
                        r[s] = q[u, 0];
                        break;
                    }
                }
            }
            string t = new string(r);
           
            return t;
        }

        /// <summary>
        /// Appends q unless p already ends with it, compared without regard to case: "report" with
        /// ".csv" gives "report.csv", while "REPORT.CSV" is returned as is. Null or empty p gives
        /// the GetString8 text instead of q alone.
        /// </summary>
        public static string EnsureSuffix(string p, string q) {
            if (string.IsNullOrEmpty(p)) {
                return Resources2.LazyStringTable.GetString8();
            }
            if (p.EndsWith(q, StringComparison.InvariantCultureIgnoreCase)) {
                return p;
            }
            return p + q;
        }

        //user should beware of access grant
        //it also check for folder
        public static bool FileOrParentExists(string p) {
            // True when p is an existing file; otherwise true when the folder that would hold p
            // exists, so a new file can be created there. An existing directory p also passes
            // because its parent exists. A root path has no parent and gives false; an exception
            // from GetDirectoryName is logged and gives false.
            if (File.Exists(p)) {
                return true;
            }

            try {
                string s = Path.GetDirectoryName(p);
                if (s == null) return false;
                return Directory.Exists(s);
            } catch (Exception u) {
                Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.LoadString2451() + p + Resources2.LazyStringTable.GetString1609() + u.Message);
                return false;
            }
        }

        //this will create new folder if neccessary
        public static bool EnsureParentDirectory(string p, bool q) {
            // Returns true when FileOrParentExists already holds; otherwise, only when q is true,
            // creates the whole parent chain of p and reports whether it now exists. With q false
            // a missing parent gives false without touching the disk; errors during creation are
            // logged and give false.
            if (FileOrParentExists(p)) {
                return true;
            }
            if (q) {
                try {
                    string u = Path.GetDirectoryName(p);
                    if (u == null) return false;
                    DirectoryInfo v = Directory.CreateDirectory(u);
                    return v.Exists;
                } catch (Exception x) {
                    Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.LoadString2452() + p + Resources2.LazyStringTable.GetString1609() + x.Message);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Replaces each single quote with a string-table text and leaves every other character;
        /// null and empty input come back as they are. EscapeDoubleQuotes below follows the same
        /// pattern for double quotes.
        /// </summary>
        public static string EscapeSingleQuotes(string p) {
            if (string.IsNullOrEmpty(p)) return p;

            var q = new StringBuilder();
            foreach (char s in p) {
                if (s == '\'') {
                    q.Append(Resources2.LazyStringTable.LoadString2453());
                } else {
                    q.Append(s);
                }
            }
            return q.ToString();
        }

        public static string EscapeDoubleQuotes(string p) {
            if (string.IsNullOrEmpty(p)) return p;

            var q = new StringBuilder();
            foreach (char s in p) {
                if (s == '"') {
                    q.Append(Resources2.LazyStringTable.LoadString2454());
                } else {
                    q.Append(s);
                }
            }
            return q.ToString();
        }

        /// <summary>
        /// Returns the text after the first q up to the next r: "f(x)" with '(' and ')' gives "x".
        /// If r never follows, everything after q is returned; if q never appears, the result is
        /// empty. The start test runs after the append test, so q and r may be the same character:
        /// "'ab'" with a quote for both gives "ab".
        /// </summary>
        public static string ExtractBetween(string p, char q, char r) {
						var s = new StringBuilder();
						int t = 0;
						foreach (char u in p) {
							if (t == 1) {
								if (u == r) {
									return s.ToString();
								}
								s.Append(u);
							}
							if (u == q && t == 0) {
								t = 1;
							}
						}
            return s.ToString();
        }

        /// <summary>
        /// Cuts q characters from the front and r from the back: "abcdef" with 1 and 2 gives
        /// Substring(1, 3), which is "bcd". When the cuts meet or overlap, or p is null or empty,
        /// the GetString8 text is returned; a negative cut returns p unchanged. The overlap test
        /// runs first, so a large positive cut wins over a negative one.
        /// </summary>
        public static string SubstringSafe(string p, int q, int r) {
            if (string.IsNullOrEmpty(p)) return Resources2.LazyStringTable.GetString8();
            if (q + r >= p.Length) {
                return Resources2.LazyStringTable.GetString8();
            }
            if (q < 0 || r < 0) {
                return p;
            }
            if (r > p.Length - q) {
                return p.Substring(q);
            }
            return p.Substring(q, p.Length - (q + r));
        }
        
        /// <summary>
        /// Unpacks the zip p into folder q and returns a status: 1 done, -1 archive missing, -3
        /// named entry absent, -2 any other failure, which is also logged. The target folder is
        /// created before the try, so an error there reaches the caller as an exception, not as -2.
        /// </summary>
        public static int ExtractZipArchive(string p, string q, string r = null) {
            if (!File.Exists(p)) {
                return -1;
            }
            if (!Directory.Exists(q)) {
                Directory.CreateDirectory(q);
            }
            try {
                // With an entry name r, only that entry is written, straight into q under its bare
                // file name, so folders inside the archive are dropped; an existing file is
                // overwritten.
                if(!string.IsNullOrEmpty(r)) {
                    using(ZipArchive u = ZipFile.OpenRead(p)) {
                        ZipArchiveEntry v = u.GetEntry(r);
                        if(v == null) {
                            return -3;
                        }
                        v.ExtractToFile(Path.Combine(q, v.Name), true);
                    }
                    return 1;
                }
                using(ZipArchive u = ZipFile.OpenRead(p)) {
                    // Without r, each entry keeps its relative path under q. Entries with an empty
                    // Name are folder entries and only get a directory; for files the parent
                    // directory is created first because ExtractToFile does not create it.
                    // Existing files are overwritten.
                    foreach(ZipArchiveEntry v in u.Entries) {
                        string y = Path.Combine(q, v.FullName);
                        if(string.IsNullOrEmpty(v.Name)) {
                            Directory.CreateDirectory(y);
                            continue;
                        }
                        Directory.CreateDirectory(Path.GetDirectoryName(y));
                        v.ExtractToFile(y, true);
                    }
                }
                return 1;
            } catch (Exception x) {
                Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.LoadString2455() + p + Resources2.LazyStringTable.GetString1609() + x.Message);
                return -2;
            }
        }

        /// <summary>
        /// Fetches the body at p as text after adding a request header whose name and value come
        /// from the string table. Any failure is logged with the address and gives the GetString8
        /// text.
        /// </summary>
        public static string DownloadString(string p) {
            try {
                var q = new WebClient();
                q.Headers.Add(Resources2.LazyStringTable.GetString96(), Resources2.LazyStringTable.GetString97());
                Stream r = q.OpenRead(p);
                if (r == null) {
                    return Resources2.LazyStringTable.GetString8();
                }
                var s = new StreamReader(r);
                string t = s.ReadToEnd();
                r.Close();
                s.Close();
                return t;
            }
            catch (Exception w) {
                Logger.LogMessage(Resources2.LazyStringTable.LoadString2456() + p + Resources2.LazyStringTable.GetString1609() + w.Message);
                return Resources2.LazyStringTable.GetString8();
            }
        }

        /// <summary>
        /// Writes the message and stack trace of p and then of each inner exception in turn,
        /// outermost first, each on its own line. A null p gives an empty string; a null stack
        /// trace, as on an exception never thrown, leaves an empty line.
        /// </summary>
        public static string FormatExceptionChain(Exception p) {
            var q = new StringBuilder();

            while (p != null) {
                q.AppendLine(p.Message);
                q.AppendLine(p.StackTrace);
                p = p.InnerException;
            }

            return q.ToString();
        }

        /// <summary>
        /// Rewrites a date, time or date-time text p into one of three fixed forms wrapped in
        /// string-table prefixes and a suffix. p is parsed as is, then with a string-table prefix;
        /// if neither parses, p is returned unchanged. q picks the form: 9 or 91 date only, 10 or
        /// 92 time only, 11 or 93 both; any other nonzero q logs and returns p. Each conversion is
        /// logged with input and output.
        /// </summary>
        public static string NormalizeDateString(string p, int q = 0) {
            DateTime r;
            if (!DateTime.TryParse(p, out r)) {
                if (!DateTime.TryParse(Resources2.LazyStringTable.LoadString2457() + p, out r)) {
                    Logger.LogMessage(Resources2.LazyStringTable.LoadString2458() + p);
                    return p;
                }
            }

            // With q = 0 the form is inferred: a value at exactly midnight counts as a date, text
            // that parses with NoCurrentDateDefault to year 1 had no date part and counts as a
            // time, and anything else gets both. So "14:30" becomes a time, while "00:00" alone
            // counts as a date because the midnight test comes first.
            if (q == 0) {
                //not need to know parameter type
                if (r.Hour == 0 && r.Minute == 0 && r.Second == 0 && r.Millisecond == 0) {
                    q = 9;
                }
                else if (DateTime.TryParse(p, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.NoCurrentDateDefault, out DateTime t) && t.Year == 1) {
                    q = 10;
                }
                else {
                    q = 11;
                }
            }

            // Month and day are zero-padded by PadLeftTo, so month 3 prints as 03;
            // TryParseDateTime recognises these prefixes and the suffix when reading the text
            // back.
            if (q == 9 || q == 91) {
                string s = Resources2.LazyStringTable.LoadString2459() + r.Year
                             + Resources2.LazyStringTable.CachedText1926() + PadLeftTo(r.Month.ToString() ?? Resources2.LazyStringTable.GetString8(), 2, '0')
                             + Resources2.LazyStringTable.CachedText1926() + PadLeftTo(r.Day.ToString() ?? Resources2.LazyStringTable.GetString8(), 2, '0') + Resources2.LazyStringTable.LoadString2460();

                Logger.LogMessage(Resources2.LazyStringTable.LoadString2461() + p + Resources2.LazyStringTable.GetString1534() + s);
                return s;
            }
            // The time form keeps only hour, minute and second, padded the same way; any date and
            // fraction of a second are dropped.
            if (q == 10 || q == 92) {
                string s = Resources2.LazyStringTable.LoadString2462() + PadLeftTo(r.Hour.ToString() ?? Resources2.LazyStringTable.GetString8(), 2, '0')
                           + Resources2.LazyStringTable.CachedText1921() + PadLeftTo(r.Minute.ToString() ?? Resources2.LazyStringTable.GetString8(), 2, '0')
                           + Resources2.LazyStringTable.CachedText1921() + PadLeftTo(r.Second.ToString() ?? Resources2.LazyStringTable.GetString8(), 2, '0') + Resources2.LazyStringTable.LoadString2460();

                Logger.LogMessage(Resources2.LazyStringTable.LoadString2463() + p + Resources2.LazyStringTable.GetString1534() + s);
                return s;
            }
            // The date-time form joins the date and time parts with the GetString22 separator and
            // also drops milliseconds.
            if (q == 11 || q == 93) {
                string s = Resources2.LazyStringTable.LoadString2464() + r.Year + Resources2.LazyStringTable.CachedText1926()
                           + PadLeftTo(r.Month.ToString() ?? Resources2.LazyStringTable.GetString8(), 2, '0')
                           + Resources2.LazyStringTable.CachedText1926() + PadLeftTo(r.Day.ToString() ?? Resources2.LazyStringTable.GetString8(), 2, '0') + Resources2.LazyStringTable.GetString22()
                           + PadLeftTo(r.Hour.ToString() ?? Resources2.LazyStringTable.GetString8(), 2, '0')
                           + Resources2.LazyStringTable.CachedText1921() + PadLeftTo(r.Minute.ToString() ?? Resources2.LazyStringTable.GetString8(), 2, '0')
                           + Resources2.LazyStringTable.CachedText1921() + PadLeftTo(r.Second.ToString() ?? Resources2.LazyStringTable.GetString8(), 2, '0') + Resources2.LazyStringTable.LoadString2460();

                Logger.LogMessage(Resources2.LazyStringTable.LoadString2465() + p + Resources2.LazyStringTable.GetString1534() + s);
                return s;
            }

            Logger.LogMessage(Resources2.LazyStringTable.LoadString2466() + p);
            return p;
        }

        /// <summary>
        /// Pads every field to a fixed width, so for years 1000 to 9999 texts of this form sort in
        /// time order. Milliseconds take three digits, 7 becoming 007, or 000 when q is false.
        /// </summary>
        public static string FormatDateTimeSortable(DateTime p, bool q = true) {
            int r = q ? p.Millisecond : 0;
            string result = p.Year + Resources2.LazyStringTable.CachedText1926() + PadLeftTo(p.Month.ToString() ?? Resources2.LazyStringTable.GetString8(), 2, '0')
                   + Resources2.LazyStringTable.CachedText1926() + PadLeftTo(p.Day.ToString() ?? Resources2.LazyStringTable.GetString8(), 2, '0') + Resources2.LazyStringTable.GetString22()
                   + PadLeftTo(p.Hour.ToString() ?? Resources2.LazyStringTable.GetString8(), 2, '0') + Resources2.LazyStringTable.CachedText1921()
                   + PadLeftTo(p.Minute.ToString() ?? Resources2.LazyStringTable.GetString8(), 2, '0') + Resources2.LazyStringTable.CachedText1921()
                   + PadLeftTo(p.Second.ToString() ?? Resources2.LazyStringTable.GetString8(), 2, '0') + Resources2.LazyStringTable.GetString1578()
                   + PadLeftTo(r.ToString() ?? Resources2.LazyStringTable.GetString8(), 3, '0');
            return result;
        }

        /// <summary>
        /// Folder of the executable as WinForms reports it; GetProcessDirectory reads the main
        /// module instead.
        /// </summary>
        public static string GetExecutableDirectory() {
            return Path.GetDirectoryName(Application.ExecutablePath);
        }

        /// <summary>
        /// Draws from the shared generator with p inclusive and q exclusive, as Random.Next does; q
        /// below p makes Random.Next throw.
        /// </summary>
        public static int NextRandomInt(int p, int q) {
            return RandomGenerator.Next(p, q);
        }

        /// <summary>
        /// Eight random bytes form a long, its remainder by the range size is made non-negative and
        /// shifted by p. For p = 10 and q = 12 the size is 3, the remainder lies in -2 to 2, its
        /// absolute value in 0 to 2, and the result in 10 to 12. p above q throws
        /// ArgumentException.
        /// </summary>
        public static long NextRandomLong(long p, long q) //inclusive
        {
            if (p > q) {
                throw new ArgumentException(Resources2.LazyStringTable.LoadString2467());
            }
            var r = new byte[8];
            RandomGenerator.NextBytes(r);
            long s = BitConverter.ToInt64(r, 0);
            return Math.Abs(s%(q - p + 1)) + p;
        }

        /// <summary>
        /// Picks p characters at random positions of a string-table character set. q selects the
        /// position range: 0 uses positions from 0 up to the bound t taken from the set's length, 1
        /// starts at 11 and 2 starts at 0, both with 62 as the exclusive upper bound.
        /// </summary>
        public static string RandomAlphanumeric(int p, int q = 0) {
            var r = new StringBuilder();
            int s = 0;
            int t = Resources2.LazyStringTable.LoadString2468().Length - 1;

            if (q == 1)
            {
                s = 11;
                t = 62;
            }
            else if (q == 2)
            {
                t = 62;
            }
            for (int w = 0; w < p; w++) {
                r.Append(Resources2.LazyStringTable.LoadString2468()[NextRandomInt(s, t)]);
            }
            return r.ToString();
        }

        /// <summary>
        /// FileVersion from the version resource of the running assembly's file, which can differ
        /// from its assembly version.
        /// </summary>
        public static string GetAssemblyVersion() {
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            var fileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(assembly.Location);
            return fileVersionInfo.FileVersion;
        }

        public static string[] GetVersionParts() {
            char[] cs = new char[] { '.' };
            return GetAssemblyVersion().Trim().Split(cs);
        }

        /// <summary>
        /// Builds a unique name in the system temp folder as prefix, new GUID and extension, so p
        /// "exp" gives exp, then 36 GUID characters, then .tmp. Only the path is made; no file is
        /// created.
        /// </summary>
        public static string CreateTempFilePath(string p, string q = ".tmp") {
            string r = GetSystemTempFolder();
            string s = Guid.NewGuid().ToString();
            return Path.Combine(r, p + s + q);
        }

        /// <summary>
        /// App data path joined to a string-table suffix by plain concatenation, so any separator
        /// must come from the suffix. The folder is created if missing; a failure is logged and the
        /// path is still returned, so callers may get a path that does not exist. GetTemplateFolder
        /// works the same way.
        /// </summary>
        public static string GetUserDataFolder() {
            string p = GetAppDataFolder() + Resources2.LazyStringTable.LoadString2469();
            if (!Directory.Exists(p)) {
                try {
                    Directory.CreateDirectory(p);
                } catch (Exception r) {
                    Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.LoadString2470() + p + Resources2.LazyStringTable.GetString1609() + r.Message);
                }
            }
            return p;
        }

        public static string GetTemplateFolder() {
            string p = GetAppDataFolder() + Resources2.LazyStringTable.LoadString2471();
            if (!Directory.Exists(p)) {
                try {
                    Directory.CreateDirectory(p);
                } catch (Exception r) {
                    Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.LoadString2470() + p + Resources2.LazyStringTable.GetString1609() + r.Message);
                }
            }
            return p;
        }

        /// <summary>
        /// Enum.GetValues returns an untyped Array, so it is copied into a KnownColor array before
        /// each value is turned into its name, in enum order.
        /// </summary>
        public static string[] GetKnownColorNames() {
            Array p = Enum.GetValues(typeof (KnownColor));
            var q = new KnownColor[p.Length];
            Array.Copy(p, q, p.Length);
            var r = new string[p.Length];
            for (int s = 0; s < q.Length; s++) {
                r[s] = q[s].ToString();
            }
            return r;
        }

        /// <summary>
        /// Same shape as GetUserDataFolder but with no try, so an error while creating the folder
        /// is thrown to the caller. GetBackupFolder, GetTempSubfolder, GetReportFolder,
        /// GetExportCacheFolder, GetImportFolder and GetScratchFolder follow this pattern.
        /// </summary>
        public static string GetExportFolder() {
            string p = GetAppDataFolder() + Resources2.LazyStringTable.LoadString2472();
            if (!Directory.Exists(p)) {
                Directory.CreateDirectory(p);
            }
            return p;
        }

        /// <summary>
        /// The folder name starts as the process name; a string-table suffix is cut off if present,
        /// and a name that contains one table string, starts with another or equals a third is
        /// replaced by the GetString141 name, so those process names all map to one folder. The
        /// result is the roaming ApplicationData path, a table separator and that name.
        /// </summary>
        public static string GetAppDataFolder() {
            if (appDataFolder != null) {
                return appDataFolder;
            }
            string p = Process.GetCurrentProcess().ProcessName;
            if (p.EndsWith(Resources2.LazyStringTable.LoadString2473())) {
                p = p.Substring(0, p.Length - Resources2.LazyStringTable.LoadString2473().Length);
            }
            if (p.IndexOf(Resources2.LazyStringTable.LoadString2474(), StringComparison.OrdinalIgnoreCase) != -1) {
                p = Resources2.LazyStringTable.GetString141();
            }
            if (p.StartsWith(Resources2.LazyStringTable.LoadString2475(), StringComparison.OrdinalIgnoreCase)) {
                p = Resources2.LazyStringTable.GetString141();
            }
            if (p.Equals(Resources2.LazyStringTable.LoadString2476(), StringComparison.InvariantCultureIgnoreCase)) {
                p = Resources2.LazyStringTable.GetString141();
            }
            // The cache is assigned only here and never reset, so every getter built on this
            // method returns paths under the folder chosen by the first call.
            appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Resources2.LazyStringTable.GetString1595() + p;
            return appDataFolder;
        }

        public static string GetDesktopFolder() {
            return Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        }

        /// <summary>
        /// Searches three places in order and returns the first existing file: one name in the app
        /// data folder, a second name next to the executable, then the first name in the shared
        /// work folder. That last lookup calls GetWorkFolder(true), which creates the shared folder
        /// as a side effect. If none exists, the last path tried is logged and null returned.
        /// </summary>
        public static string FindConfigFile() {
            string p = Path.Combine(GetAppDataFolder(), Resources2.LazyStringTable.LoadString2477());
            if (!File.Exists(p)) {
                p = Path.Combine(GetProcessDirectory(), Resources2.LazyStringTable.LoadString2478());
                if (!File.Exists(p)) {
                    string s = GetWorkFolder(true);
                    p = Path.Combine(s, Resources2.LazyStringTable.LoadString2477());
                    if (!File.Exists(p)) {
                        Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.LoadString2479() + p);
                        return null;
                    }
                }
            }
            return p;
        }

        public static string GetBackupFolder() {
            string p = GetAppDataFolder() + Resources2.LazyStringTable.LoadString2480();
            if (!Directory.Exists(p)) {
                Directory.CreateDirectory(p);
            }
            return p;
        }

        /// <summary>
        /// If a settings file exists in the app data folder, its trimmed text is the answer;
        /// otherwise a path built from the executable's folder is returned. A read failure is
        /// logged by TryReadAllText and yields the trimmed GetString8 text.
        /// </summary>
        public static string GetInstallPathSetting() {
            string p;
            string q = Path.Combine(GetAppDataFolder(), Resources2.LazyStringTable.LoadString2481());
            if (File.Exists(q)) {
                TryReadAllText(q, out p);
                p = p.Trim();
                return p;
            }
            p = Path.Combine(GetProcessDirectory(), Resources2.LazyStringTable.LoadString2482());
            return p;
        }

        /// <summary>
        /// Host and domain names formatted into a string-table pattern; on failure the error is
        /// logged and a fixed string-table text returned.
        /// </summary>
        public static string GetNetworkHostInfo() {
            try {
                var p = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties();
                return string.Format(Resources2.LazyStringTable.LoadString2483(), p.HostName, p.DomainName);
            } catch (Exception r) {
                Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.LoadString2484() + r.Message);
                return Resources2.LazyStringTable.LoadString2485();
            }
        }

        /// <summary>
        /// Folder of the running process's main module, or the GetString8 text if the process
        /// reports no main module.
        /// </summary>
        public static string GetProcessDirectory() {
            ProcessModule p = Process.GetCurrentProcess().MainModule;
            if (p == null) return Resources2.LazyStringTable.GetString8();
            string r = p.FileName;
            r = Path.GetDirectoryName(r);
            return r;
        }

        /// <summary>
        /// Only builds the path; unlike most getters here it does not create the folder.
        /// GetPluginFolder does the same.
        /// </summary>
        public static string GetLocalDataFolder() {
            return GetAppDataFolder() + Resources2.LazyStringTable.LoadString2486();
        }

        /// <summary>
        /// Chooses between a shared folder under common application data and a folder next to the
        /// executable. The shared folder is used, and created if needed, when p forces it or a
        /// marker file already exists inside it; otherwise the path beside the executable is
        /// returned without any check or creation.
        /// </summary>
        public static string GetWorkFolder(bool p = false) {
            string q = GetCommonAppDataFolder();
            q = Path.Combine(q, Resources2.LazyStringTable.LoadString2487());
            string r = Path.Combine(q, Resources2.LazyStringTable.CachedText1982());
            if (p || File.Exists(r)) {
                if (!Directory.Exists(q)) {
                    Directory.CreateDirectory(q);
                }
                return q;
            }
            return Path.Combine(GetProcessDirectory(), Resources2.LazyStringTable.LoadString2488());
        }

        /// <summary>
        /// Parent of the work folder when that folder exists, else the executable's folder;
        /// GetWorkFolder runs without forcing, so nothing is created here.
        /// </summary>
        public static string GetParentWorkFolder() {
            string p = GetWorkFolder();
            if (Directory.Exists(p)) {
                return Directory.GetParent(p)?.FullName;
            }
            return GetProcessDirectory();
        }

        public static string GetPluginFolder() {
            return GetAppDataFolder() + Resources2.LazyStringTable.LoadString2489();
        }

        public static string GetCommonAppDataFolder() {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Resources2.LazyStringTable.GetString141());
        }

        /// <summary>
        /// A string-table subfolder of the user profile when it exists, otherwise the user's
        /// Documents folder.
        /// </summary>
        public static string GetUserFolder() {
            string p = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + Resources2.LazyStringTable.LoadString2490();
            if (Directory.Exists(p)) {
                return p;
            }
            return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }

        public static string GetCommonDocumentsFolder() {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments), Resources2.LazyStringTable.GetString141());
        }

        /// <summary>
        /// Copies a string-table-named file to the path p, taking it from the executable's folder
        /// or else from the app data folder, and returns p; null means no source was found.
        /// File.Copy does not overwrite, so an existing file at p makes it throw, and that
        /// exception is not caught.
        /// </summary>
        public static string CopyBundledFile(string p) {
            string q = Resources2.LazyStringTable.LoadString2491();
            string r = Path.Combine(GetProcessDirectory(), q);
            if (!File.Exists(r)) {
                r = Path.Combine(GetAppDataFolder(), q);
                if (!File.Exists(r)) {
                    return null;
                }
            }
            File.Copy(r, p);
            return p;
        }

        /// <summary>
        /// A string-table subfolder of app data when it exists; otherwise the folder holding the
        /// main module's file, or the GetString8 text when there is no main module.
        /// </summary>
        public static string GetModuleFolder() {
            string p = GetAppDataFolder() + Resources2.LazyStringTable.LoadString2492();
            if (Directory.Exists(p)) {
                return p;
            }
            ProcessModule q = Process.GetCurrentProcess().MainModule;
            if (q == null) return Resources2.LazyStringTable.GetString8();

            string t = q.FileName;
            return Directory.GetParent(t)?.FullName;
        }

        /// <summary>
        /// MD5 of the file's contents as text, each of the 16 hash bytes formatted with a
        /// string-table format. FileShare.ReadWrite lets a file that another process holds open for
        /// writing still be hashed. Any failure is logged and gives the GetString8 text.
        /// </summary>
        public static string ComputeFileMd5(string p) {
            try {
                var q = new FileInfo(p);
                FileStream r = q.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                MD5 s = new MD5Cng();
                byte[] t = s.ComputeHash(r);
                r.Close();
                var u = new StringBuilder();
                foreach (byte x in t) {
                    u.Append(x.ToString(Resources2.LazyStringTable.LoadString2493()));
                }

                return u.ToString();
            } catch (Exception z) {
                Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.LoadString2494() + p + Resources2.LazyStringTable.GetString1609() + z.Message);
                return Resources2.LazyStringTable.GetString8();
            }
        }

        /// <summary>
        /// Takes the third of the dot-separated parts of the file version when there are exactly
        /// four; any other count gives 0, and a non-numeric third part makes int.Parse throw.
        /// </summary>
        public static int GetVersionBuild() {
            string[] p = GetVersionParts();
            if (p.Length == 4) {
                return int.Parse(p[2]);
            }
            return 0;
        }

        /// <summary>
        /// Creates the folder only when p is true, logging a failure; with p false the path is
        /// returned whether or not it exists.
        /// </summary>
        public static string GetLogDirectory(bool p = false) {
            string q = GetAppDataFolder() + Resources2.LazyStringTable.LoadString2495();
            if (p) {
                try {
                    if (!Directory.Exists(q)) {
                        Directory.CreateDirectory(q);
                    }
                } catch (Exception t) {
                    Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.LoadString2496() + t.Message);
                }
            }
            return q;
        }

        public static string GetTempSubfolder() {
            string p = GetAppDataFolder() + Resources2.LazyStringTable.LoadString2497();
            if (!Directory.Exists(p)) {
                Directory.CreateDirectory(p);
            }
            return p;
        }

        public static string GetReportFolder() {
            string p = GetAppDataFolder() + Resources2.LazyStringTable.LoadString2498();
            if (!Directory.Exists(p)) {
                Directory.CreateDirectory(p);
            }
            return p;
        }

        /// <summary>
        /// Name p plus a string-table suffix inside the temp subfolder, which GetTempSubfolder
        /// creates if needed; the file itself is not created.
        /// </summary>
        public static string GetFileInTempFolder(string p) {
            return Path.Combine(GetTempSubfolder(), p + Resources2.LazyStringTable.LoadString2499());
        }

        public static string GetExportCacheFolder() {
            string p = GetAppDataFolder() + Resources2.LazyStringTable.LoadString2500();
            if (!Directory.Exists(p)) {
                Directory.CreateDirectory(p);
            }
            return p;
        }

        /// <summary>
        /// Path.GetTempPath, which ends with a directory separator.
        /// </summary>
        public static string GetSystemTempFolder() {
            return Path.GetTempPath();
        }

        public static string GetImportFolder() {
            string p = GetAppDataFolder() + Resources2.LazyStringTable.LoadString2501();
            if (!Directory.Exists(p)) {
                Directory.CreateDirectory(p);
            }
            return p;
        }

        /// <summary>
        /// Local now minus p; DateTime subtraction ignores Kind, so a UTC p gives a result shifted
        /// by the local offset.
        /// </summary>
        public static TimeSpan GetElapsedSince(DateTime p) {
            DateTime q = DateTime.Now;
            TimeSpan r = q - p;
            return r;
        }

        public static string GetScratchFolder() {
            string p = GetAppDataFolder() + Resources2.LazyStringTable.LoadString2502();
            if (!Directory.Exists(p)) {
                Directory.CreateDirectory(p);
            }
            return p;
        }

        /// <summary>
        /// Returns word q of p, counting from 0 at the start, or from the end when r is true; s
        /// moves one word further. Long text is cut first: with r the last 101 characters are kept,
        /// otherwise the first 99, so a word at the cut may be partial. Words are split on space,
        /// CR, tab and LF with empty pieces removed.
        /// </summary>
        public static string GetNthWord(string p, int q, bool r, bool s) {
            if (string.IsNullOrEmpty(p)) {
                return Resources2.LazyStringTable.GetString8();
            }
            if (p.Length > 100) {
                p = r
                        ? p.Substring(p.Length - 100 - 1)
                        : p.Substring(0, 99);
            }
            char[] t = {' ', '\r', '\t', '\n'};
            string[] u = p.Split(t, StringSplitOptions.RemoveEmptyEntries);
            int v = u.Length;
            // Requests that cannot be met give the GetString8 text: too few words for q, a single
            // word when s is set, or an index that reaches the word count after s adds one.
            if (v < q) {
                return Resources2.LazyStringTable.GetString8();
            }
            if (u.Length == 1 & s) {
                return Resources2.LazyStringTable.GetString8();
            }
            if (s) {
                q++; //get more
            }
            if (q >= v) {
                return Resources2.LazyStringTable.GetString8();
            }
            // From the end, index v - 1 - q makes q = 0 the last word. For "select a from t", q =
            // 1 with r gives "from"; with s as well q becomes 2 and gives "a".
            if (r) {
                return u[v - 1 - q];
            }
            return u[q];
        }

        public static bool SettingsFileExists() {
            string p = Path.Combine(GetAppDataFolder(), Resources2.LazyStringTable.LoadString2503());
            return File.Exists(p);
        }

        /// <summary>
        /// Puts the GetString1545 separator between items. The test is on the builder's length, not
        /// the item index, so leading empty items add no separator: "" followed by "a" gives just
        /// "a".
        /// </summary>
        public static string JoinLines(List<string> p) {
            var q = new StringBuilder();
            foreach (object s in p) {
                if (q.Length > 0) {
                    q.Append(Resources2.LazyStringTable.GetString1545());
                }
                q.Append(s);
            }

            return q.ToString();
        }

        /// <summary>
        /// Reads lines in order, stopping at the end of the file or once q lines are collected; a
        /// negative q reads all, and q = 2 on a five-line file gives the first two. Any failure is
        /// logged and gives null rather than an empty list.
        /// </summary>
        public static List<string> ReadLinesFromFile(string p, int q = -1) {
            try {
                List<string> r = new List<string>();
                StreamReader s = new StreamReader(p);
                while (true) {
                    string t = s.ReadLine();
                    if (t == null) {
                        break;
                    }
                    if (q >= 0 && r.Count >= q) {
                        break;
                    }
                    r.Add(t);
                }
                s.Close();
                return r;
            } catch (Exception y) {
                Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.LoadString2504() + p + Resources2.LazyStringTable.GetString1609() + y.Message);
                return null;
            }
        }

        /// <summary>
        /// With r = -1 the whole text is read by TryReadAllText; otherwise the reader advances to
        /// line r, counted from 1, and returns it. A file with fewer than r lines, or r of 0 or
        /// another negative value, gives the GetString8 text and still returns true; only a read
        /// failure returns false, after logging.
        /// </summary>
        public static bool TryReadLine(string p, out string q, int r = -1) {
            if (r == -1) {
                return TryReadAllText(p, out q);
            }
            try {
                StreamReader u = new StreamReader(p);
                string v = Resources2.LazyStringTable.GetString8();
                for (int w = 1; w <= r; w++) {
                    v = u.ReadLine();
                    if (v == null) {
                        break;
                    }
                }
                u.Close();
                q = v ?? Resources2.LazyStringTable.GetString8();
                return true;
            } catch (Exception z) {
                Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.LoadString2504() + p + Resources2.LazyStringTable.GetString1609() + z.Message);
                q = Resources2.LazyStringTable.GetString8();
                return false;
            }
        }

        /// <summary>
        /// File.ReadAllText detects a byte-order mark and otherwise reads UTF-8. On failure the
        /// error is logged, q becomes the GetString8 text and false is returned.
        /// </summary>
        public static bool TryReadAllText(string p, out string q) {
            try {
                q = File.ReadAllText(p);
                return true;
            } catch (Exception s) {
                Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.LoadString2504() + p + Resources2.LazyStringTable.GetString1609() + s.Message);
                q = Resources2.LazyStringTable.GetString8();
                return false;
            }
        }

        /// <summary>
        /// Splits on CR, LF or CRLF; a final line break adds no empty item, so "a\r\nb\n" gives "a"
        /// and "b". Empty input gives an empty list; null makes the StringReader constructor throw.
        /// </summary>
        public static List<string> SplitLines(string p) {
            var q = new StringReader(p);
            var r = new List<string>();
            while (true) {
                string s = q.ReadLine();
                if (s == null) {
                    return r;
                }
                r.Add(s);
            }
        }

        /// <summary>
        /// The path or link is handed to Process.Start; any exception, such as for a missing file,
        /// is logged with the path and not thrown.
        /// </summary>
        public static void OpenWithShell(string p) {
            try {
                Process.Start(p);
            } catch (Exception q) {
                Logger.LogMessage(Resources2.LazyStringTable.LoadString2505() + p + Resources2.LazyStringTable.GetString1606() + q.Message);
            }
        }

        //Align text from left
        public static string PadRightTo(string p, int q, char r = ' ') {
            // Text already at least q long is returned untouched, never cut; otherwise r fills the
            // gap, so "ab" at width 4 gives "ab" and two spaces.
            if (p.Length >= q) {
                return p;
            }
            string s = new string(r, q - p.Length);
            return p + s;
        }

        //Align text from right
        public static string PadLeftTo(string p, int q, char r = ' ') {
            // Same rule with the fill in front, so "7" at width 2 with '0' gives "07", which the
            // date formatters rely on.
            if (p.Length >= q) {
                return p;
            }
            string s = new string(r, q - p.Length);
            return s + p;
        }

        /// <summary>
        /// Splits a name such as "schema.table" at its dots and returns the first part only when
        /// there are exactly two; "t" and "a.b.c" both give the GetString8 text and null gives
        /// null. Quoting is not considered, so a dot inside a quoted name counts as a separator.
        /// </summary>
        public static string GetFirstDotPart(string p) {
            if (p == null) {
                return null;
            }

            char[] cs = new char[] { '.' };
            string[] events = p.Split(cs);
            return events.Length == 2 ? events[0] : Resources2.LazyStringTable.GetString8();
        }

        /// <summary>
        /// Second part when there are exactly two; otherwise the whole input, so "t" stays "t" and
        /// "a.b.c" is returned as is.
        /// </summary>
        public static string GetSecondDotPart(string p) {
            if (p == null) {
                return null;
            }

            char[] cs = new char[] { '.' };
            string[] events = p.Split(cs);
            return events.Length == 2 ? events[1] : p;
        }

        /// <summary>
        /// Removes every occurrence of a string-table marker; null stays null.
        /// </summary>
        public static string RemoveSpecialMarker(string p) {
            return p?.Replace(Resources2.LazyStringTable.LoadString2506(), string.Empty);
        }

        /// <summary>
        /// Drops only space, CR, tab and LF; other whitespace such as a non-breaking space stays.
        /// Null gives null.
        /// </summary>
        public static string RemoveWhitespace(string p) {
            if (p == null) return null;

            var q = new StringBuilder();
            foreach (char s in p) {
                if (s == ' ' || s == '\r' || s == '\t' || s == '\n') {
                    continue;
                }
                q.Append(s);
            }

            return q.ToString();
        }

        /// <summary>
        /// Replaces the first occurrence of each of four string-table tokens with the day name or a
        /// formatted form of the current time. One DateTime.Now read serves all four, so they agree
        /// with each other; a token that appears twice keeps its second occurrence.
        /// </summary>
        public static string ReplaceDateTokens(string p) {
            string q = p;
            DateTime r = DateTime.Now;
            q = ReplaceFirst(q, Resources2.LazyStringTable.LoadString2507(), r.DayOfWeek.ToString() ?? Resources2.LazyStringTable.GetString8());
            q = ReplaceFirst(q, Resources2.LazyStringTable.LoadString2508(), r.ToString(Resources2.LazyStringTable.LoadString2509()));
            q = ReplaceFirst(q, Resources2.LazyStringTable.LoadString2510(), r.ToString(Resources2.LazyStringTable.LoadString2511()));
            q = ReplaceFirst(q, Resources2.LazyStringTable.LoadString2512(), r.ToString(Resources2.LazyStringTable.LoadString2513()));
            return q;
        }

        /// <summary>
        /// Ordinal search, so case and culture are not considered. Null p gives null; an empty q
        /// matches at position 0 and so puts r in front; a null q throws.
        /// </summary>
        public static string ReplaceFirst(string p, string q, string r) {
            if (p == null) {
                return null;
            }
            int s = p.IndexOf(q, StringComparison.Ordinal);
            if (s < 0) {
                return p;
            }
            return p.Substring(0, s) + r + p.Substring(s + q.Length);
        }

        /// <summary>
        /// string.Replace with string arguments replaces every occurrence and compares ordinally.
        /// </summary>
        public static string ReplaceAll(string p, string q, string r) {
            return p.Replace(q, r);
        }

        public static string ReverseString(string p) {
            return ReverseBuilder(new StringBuilder(p));
        }

        /// <summary>
        /// Reverses char by char, so a character stored as a surrogate pair ends up with its halves
        /// swapped.
        /// </summary>
        public static string ReverseBuilder(StringBuilder p) {
            var q = new StringBuilder(p.Length);
            for (int r = p.Length - 1; r >= 0; r--) {
                q.Append(p[r]);
            }
            return q.ToString();
        }

        /// <summary>
        /// FileMode.Create replaces an existing file or makes a new one, and FileShare.ReadWrite
        /// lets others open it during the write. Errors are logged and give false.
        /// </summary>
        public static bool WriteBytesToFile(byte[] p, string q) {
            try {
                var r = new FileStream(q, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                r.Write(p, 0, p.Length);
                r.Close();
            } catch (Exception s) {
                Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.LoadString2514() + q + Resources2.LazyStringTable.GetString1609() + s.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Appends p when r is true and replaces the contents otherwise; StreamWriter writes UTF-8
        /// without a byte-order mark. Errors are logged and give false.
        /// </summary>
        public static bool WriteTextToFile(string p, string q, bool r = false) {
            try {
                var s = new StreamWriter(q, r);
                s.Write(p);
                s.Close();
            } catch (Exception t) {
                Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.LoadString2514() + q + Resources2.LazyStringTable.GetString1609() + t.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes p with BinaryFormatter, replacing any existing file, and returns null on success
        /// or the error message. Writing uses no binder, but DeserializeBinaryFile accepts only the
        /// types in WrittenTypesBinder, so a file holding any other type cannot be read back
        /// through it.
        /// </summary>
        public static string SerializeBinaryToFile(object p, string q) {
            try {
                var r = new BinaryFormatter();
                FileStream s = new FileStream(q, FileMode.Create);
                r.Serialize(s, p);
                s.Close();
                return null;
            } catch (Exception u) {
                return u.Message;
            }
        }

        /// <summary>
        /// Binary form of p for DeserializeBinary. GetBuffer returns the stream's whole internal
        /// array, which can be longer than the written data, so the array length is not the data
        /// size. Errors are logged and give null.
        /// </summary>
        public static byte[] SerializeToBytes(object p) {
            try {
                var q = new BinaryFormatter();
                var r = new MemoryStream();
                q.Serialize(r, p);
                return r.GetBuffer();
            }
            catch (Exception t) {
                Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.LoadString2515() + t.Message);
                return null;
            }
        }

        /// <summary>
        /// Writes p as XML to q and returns null on success or an error text. An object
        /// implementing ISerializeEvent first gets AboutToSerialize, even if writing then fails.
        /// The Serializable attribute check only feeds Debug.Assert, so it acts in debug builds and
        /// never blocks the write; XmlSerializer itself needs a public type with a parameterless
        /// constructor.
        /// </summary>
        public static string SerializeXmlToFile(object p, string q) {
            System.Reflection.MemberInfo r = p.GetType();

            bool s = false;
            foreach (Attribute t in r.GetCustomAttributes(true)) {
                if (t is SerializableAttribute) {
                    s = true;
                }
            }

            WinSQL.Logic.ISerializeEvent u = p as WinSQL.Logic.ISerializeEvent;
            if (u != null) {
                u.AboutToSerialize();
            }

            Debug.Assert(s, Resources2.LazyStringTable.LoadString2516() + p.GetType()?.ToString() + Resources2.LazyStringTable.LoadString2517());

            try {
                var v = new XmlSerializer(p.GetType());
                var w = new StreamWriter(q);
                v.Serialize(w, p);
                w.Close();
            } catch (Exception x) {
                string y;
                // Errors are combined as in DeserializeXmlFile, inner message first.
                if(x.InnerException != null) {
                    y = x.InnerException.Message + Resources2.LazyStringTable.LoadString2448() + x.Message + Resources2.LazyStringTable.LoadString2449();
                }
                else {
                    y = x.Message;
                }
                return y;
            }
            return null;
        }

        /// <summary>
        /// Deletes r characters starting at index q: "abcdef" with 1 and 2 gives "adef". A range
        /// running past the end stops there, and a negative value or a start at or past the end
        /// leaves the text as it was.
        /// </summary>
        public static string RemoveCharsAt(string p, int q, int r) {
            char[] s = RemoveCharRange(p.ToCharArray(), q, r);
            return new string(s);
        }

        public static char[] RemoveCharRange(char[] p, int q, int r) {
            if (q < 0 || r < 0 || q >= p.Length) {
                return p;
            }

            var s = new StringBuilder();

            for (int u = 0; u < p.Length; u++) {
                if (u >= q && u < q + r) {
                }
                else {
                    s.Append(p[u]);
                }
            }

            return s.ToString().ToCharArray();
        }

        /// <summary>
        /// q is returned for null text, text that is not a whole number and values outside the int
        /// range; parsing follows the current culture. The long and short versions below keep the
        /// same rule.
        /// </summary>
        public static int ParseIntOrDefault(string p, int q) {
            if (p == null) {
                return q;
            }
            int r;
            if (int.TryParse(p, out r)) {
                return r;
            }
            return q;
        }

        public static long ParseLongOrDefault(string p, long q) {
            if (p == null) {
                return q;
            }
            long r;
            if (long.TryParse(p, out r)) {
                return r;
            }

            return q;
        }

        /// <summary>
        /// For short, "40000" is out of range and gives q.
        /// </summary>
        public static short ParseShortOrDefault(string p, short q) {
            if (p == null) {
                return q;
            }
            short r;
            if (short.TryParse(p, out r)) {
                return r;
            }

            return q;
        }

        /// <summary>
        /// Title case by the rules of a string-table culture, ignoring user overrides.
        /// TextInfo.ToTitleCase leaves words written entirely in capitals unchanged, so "SELECT
        /// name" gives "SELECT Name".
        /// </summary>
        public static string ToTitleCaseText(string p) {
            if (p == null) {
                return null;
            }
            var q = new System.Globalization.CultureInfo(Resources2.LazyStringTable.LoadString2518(), false).TextInfo;
            return q.ToTitleCase(p);
        }

        /// <summary>
        /// Reads the forms NormalizeDateString writes: for the date-time wrapper it parses the text
        /// without its first 5 and last 2 characters, for the date or time wrapper without 4 and 2,
        /// so these cuts must stay in step with the string-table prefixes and suffix. A failed
        /// wrapped parse falls through to the plain invariant-culture parse; null gives false with
        /// q set to now.
        /// </summary>
        public static bool TryParseDateTime(string p, out DateTime q) {
            if (p == null) {
                q = DateTime.Now;
                return false;
            }

            if (p.StartsWith(Resources2.LazyStringTable.LoadString2464()) && p.EndsWith(Resources2.LazyStringTable.LoadString2460())) {
                if (DateTime.TryParse(p.Substring(5, p.Length - 7),
                    System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.None,
                    out q)) {
                    return true;
                }
            }
            if ((p.StartsWith(Resources2.LazyStringTable.LoadString2462()) && p.EndsWith(Resources2.LazyStringTable.LoadString2460()))
                || (p.StartsWith(Resources2.LazyStringTable.LoadString2459())  && p.EndsWith(Resources2.LazyStringTable.LoadString2460()))) {
                if (DateTime.TryParse(p.Substring(4, p.Length - 6),
                    System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.None,
                    out q)) {
                    return true;
                }
            }

            return DateTime.TryParse(p,
                    System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.None,
                    out q);
        }

        /// <summary>
        /// Expands tokens written as r, key, r, such as ##name## with the default delimiter, from
        /// q. Each round finds the first delimiter pair from the start, replaces the first
        /// occurrence of that whole token and recurses on the result: "##a## and ##b##" with a = 1
        /// and b = 2 becomes "1 and ##b##", then "1 and 2". The first key not in q ends the
        /// process, leaving later tokens as written.
        /// </summary>
        public static string ReplaceTokens(string p, IDictionary<string,string> q, string r = "##") {
            int s = p.IndexOf(r, StringComparison.OrdinalIgnoreCase);
            if (s == -1) {
                return p;
            }

            // The closing delimiter is searched after the opening one, so a lone or unclosed
            // delimiter returns p unchanged.
            int t = p.IndexOf(r, s + r.Length, StringComparison.OrdinalIgnoreCase);
            if (t == -1) {
                return p;
            }

            int u = s + r.Length;
            string v = p.Substring(u, t - u);
            string w;
            if (q.TryGetValue(v, out w)) {
                string aa = ReplaceFirst(p, r + v + r, w);
                return ReplaceTokens(aa, q, r);
            }

            return p;
        }

        /// <summary>
        /// Replaces each CR and each LF separately with string-table texts, so a CRLF pair becomes
        /// both texts in sequence. Null and empty input come back unchanged.
        /// </summary>
        public static string EncodeNewlines(string p) {
            if (string.IsNullOrEmpty(p)) {
                return p;
            }

            var q = new StringBuilder();
            foreach (char s in p) {
                if (s == '\r') {
                    q.Append(Resources2.LazyStringTable.LoadString2519());
                }
                else if (s == '\n') {
                    q.Append(Resources2.LazyStringTable.LoadString2520());
                }
                else {
                    q.Append(s);
                }
            }
            return q.ToString();
        }

        /// <summary>
        /// Turns every character char.IsWhiteSpace accepts into one space without merging runs, so
        /// "a\r\nb" becomes "a", two spaces, "b".
        /// </summary>
        public static string NormalizeWhitespace(string p) {
            if (string.IsNullOrEmpty(p)) {
                return p;
            }

            var q = new StringBuilder();
            foreach (char s in p) {
                q.Append(char.IsWhiteSpace(s) ? ' ' : s);
            }
            return q.ToString();
        }
            #region Names the callers use
        // The single-letter names are the obfuscated names of the methods above (given in
        // declaration order, one sequence for each parameter list); the others are the names the
        // callers use for them.

        public static void A(int p) => WaitForDelay(p);
        /// <summary>
        /// Overload resolution prefers members that need no default values, so with this set A("x")
        /// reaches HexToBytes, A() NowTimestamp, A(a, b) with two strings ShowFolderDialog, A(a, b,
        /// c) ExtractZipArchive and A(a, b, true) WriteTextToFile; this dialog overload is reached
        /// with four or five arguments or through argument names no other overload accepts.
        /// </summary>
        public static string A(string p = null, string q = null, bool r = true, string s = null, string t = null) => ShowFileDialog(p, q, r, s, t);
        public static string A(string p, string q) => ShowFolderDialog(p, q);
        public static string a(string p) => IndentLines(p);
        public static string B(string p) => SanitizeFileName(p);
        public static List<string> b(string p) => SplitCommaList(p);
        public static string a(DateTime p) => FormatTimestamp(p);
        public static string A() => NowTimestamp();
        public static string A(string p, char q) => ReplaceWhitespace(p, q);
        public static string A(string p, int q) => UnwrapAndDecode(p, q);
        public static void C(string p) => ClearDirectoryFiles(p);
        public static object A(byte[] p, out string q) => DeserializeBinary(p, out q);
        public static object A(string p, out string q) => DeserializeBinaryFile(p, out q);
        public static object A(string p, Type q, out string r) => DeserializeXmlFile(p, q, out r);
        public static DateTime A(double p) => FromOleDate(p);
        public static void A(string p, string q, DriverDownloader r) => DownloadFileWithProgress(p, q, r);
        public static string a(string p, int q) => GenerateRandomToken(p, q);
        /// <summary>
        /// c applied twice returns its input, since SubstituteCipher is its own inverse.
        /// </summary>
        public static string c(string p) => SubstituteCipher(p);
        public static string a(string p, string q) => EnsureSuffix(p, q);
        public static bool D(string p) => FileOrParentExists(p);
        public static bool A(string p, bool q) => EnsureParentDirectory(p, q);
        public static string d(string p) => EscapeSingleQuotes(p);
        public static string E(string p) => EscapeDoubleQuotes(p);
        public static string A(string p, char q, char r) => ExtractBetween(p, q, r);
        public static string A(string p, int q, int r) => SubstringSafe(p, q, r);
        public static int A(string p, string q, string r) => ExtractZipArchive(p, q, r);
        public static string e(string p) => DownloadString(p);
        public static string A(Exception p) => FormatExceptionChain(p);
        public static string B(string p, int q) => NormalizeDateString(p, q);
        public static string A(DateTime p, bool q) => FormatDateTimeSortable(p, q);
        public static string a() => GetExecutableDirectory();
        public static int A(int p, int q) => NextRandomInt(p, q);
        public static long A(long p, long q) => NextRandomLong(p, q);
        public static string a(int p, int q) => RandomAlphanumeric(p, q);
        public static string B() => GetAssemblyVersion();
        public static string[] b() => GetVersionParts();
        public static string B(string p, string q) => CreateTempFilePath(p, q);
        public static string C() => GetUserDataFolder();
        public static string c() => GetTemplateFolder();
        public static string[] D() => GetKnownColorNames();
        public static string d() => GetExportFolder();
        public static string E() => GetAppDataFolder();
        public static string e() => GetDesktopFolder();
        public static string F() => FindConfigFile();
        public static string f() => GetBackupFolder();
        public static string G() => GetInstallPathSetting();
        public static string g() => GetNetworkHostInfo();
        public static string H() => GetProcessDirectory();
        public static string h() => GetLocalDataFolder();
        public static string A(bool p) => GetWorkFolder(p);
        public static string I() => GetParentWorkFolder();
        public static string i() => GetPluginFolder();
        public static string J() => GetCommonAppDataFolder();
        public static string j() => GetUserFolder();
        public static string K() => GetCommonDocumentsFolder();
        public static string F(string p) => CopyBundledFile(p);
        public static string k() => GetModuleFolder();
        public static string f(string p) => ComputeFileMd5(p);
        public static int L() => GetVersionBuild();
        public static string a(bool p) => GetLogDirectory(p);
        public static string l() => GetTempSubfolder();
        public static string M() => GetReportFolder();
        public static string G(string p) => GetFileInTempFolder(p);
        public static string m() => GetExportCacheFolder();
        public static string N() => GetSystemTempFolder();
        public static string n() => GetImportFolder();
        public static TimeSpan B(DateTime p) => GetElapsedSince(p);
        public static string O() => GetScratchFolder();
        public static string A(string p, int q, bool r, bool s) => GetNthWord(p, q, r, s);
        public static bool o() => SettingsFileExists();
        public static string A(List<string> p) => JoinLines(p);
        public static List<string> b(string p, int q) => ReadLinesFromFile(p, q);
        public static bool A(string p, out string q, int r) => TryReadLine(p, out q, r);
        public static bool a(string p, out string q) => TryReadAllText(p, out q);
        public static List<string> g(string p) => SplitLines(p);
        public static void H(string p) => OpenWithShell(p);
        public static string A(string p, int q, char r) => PadRightTo(p, q, r);
        public static string a(string p, int q, char r) => PadLeftTo(p, q, r);
        public static string h(string p) => GetFirstDotPart(p);
        public static string I(string p) => GetSecondDotPart(p);
        public static string i(string p) => RemoveSpecialMarker(p);
        public static string J(string p) => RemoveWhitespace(p);
        public static string j(string p) => ReplaceDateTokens(p);
        public static string a(string p, string q, string r) => ReplaceFirst(p, q, r);
        public static string B(string p, string q, string r) => ReplaceAll(p, q, r);
        public static string K(string p) => ReverseString(p);
        public static string A(StringBuilder p) => ReverseBuilder(p);
        public static bool A(byte[] p, string q) => WriteBytesToFile(p, q);
        public static bool A(string p, string q, bool r) => WriteTextToFile(p, q, r);
        public static string A(object p, string q) => SerializeBinaryToFile(p, q);
        public static byte[] A(object p) => SerializeToBytes(p);
        public static string a(object p, string q) => SerializeXmlToFile(p, q);
        public static int C(string p, int q) => ParseIntOrDefault(p, q);
        public static string k(string p) => ToTitleCaseText(p);
        public static bool A(string p, out DateTime q) => TryParseDateTime(p, out q);
        public static string A(string p, IDictionary<string, string> q, string r) => ReplaceTokens(p, q, r);
        public static string L(string p) => EncodeNewlines(p);
        public static string l(string p) => NormalizeWhitespace(p);
        public static byte[] A(string p) => HexToBytes(p);
        public static string A(byte[] p) => BytesToHex(p);

        /// <summary>
        /// GetDataFolder, GetConfigFolder, GetAppDataPath and the next name all return the same app
        /// data path, and several names further down likewise share one folder, so they cannot be
        /// told apart by writing into one of them.
        /// </summary>
        public static string GetDataFolder() => GetAppDataFolder();
        public static string GetConfigFolder() => GetAppDataFolder();
        public static string GetWinSqlConfigDir() => GetAppDataFolder();
        public static string GetAppDataPath() => GetAppDataFolder();
        /// <summary>
        /// The bool overload of GetAppDataPath returns the log directory, created when p is true,
        /// not the app data folder.
        /// </summary>
        public static string GetAppDataPath(bool p) => GetLogDirectory(p);
        public static string GetLegacyDataFolder() => GetProcessDirectory();
        public static string GetInstallFolder() => GetProcessDirectory();
        public static string GetAppFolder() => GetProcessDirectory();
        public static string GetApplicationDirectory() => GetProcessDirectory();
        public static string GetApplicationHomeDirectory() => GetUserDataFolder();
        public static string GetCacheFolder() => GetUserDataFolder();
        public static string GetDiagramsFolder() => GetBackupFolder();
        public static string GetDefaultDirectory() => GetPluginFolder();
        public static string GetDefaultFolder() => GetPluginFolder();
        public static string GetDefaultExportDirectory() => GetExportFolder();
        /// <summary>
        /// Reads the Documents folder directly, not through GetUserFolder.
        /// </summary>
        public static string GetDocumentsFolder() => Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        public static string GetQueriesFolder() => GetExportCacheFolder();
        /// <summary>
        /// p plus .sql inside the folder GetExportCacheFolder gives, which that call creates if
        /// needed.
        /// </summary>
        public static string GetQueryFilePath(string p) => Path.Combine(GetQueriesFolder(), p + ".sql");
        public static string GetSessionFolder() => GetReportFolder();
        public static string GetTemplatesFolder() => GetImportFolder();
        public static string GetDriverFolder(bool p) => GetWorkFolder(p);
        public static string GetDriverSettingsPath() => FindConfigFile();
        public static string GetAppVersion() => GetAssemblyVersion();
        public static string GetVersion() => GetAssemblyVersion();

        public static string BrowseForFile(string p = null, string q = null, bool r = true, string s = null, string t = null) => ShowFileDialog(p, q, r, s, t);
        public static string ShowOpenFileDialog(string p = null, string q = null, bool r = true, string s = null, string t = null) => ShowFileDialog(p, q, r, s, t);
        /// <summary>
        /// The save variants default r to false and so open a SaveFileDialog; the other file-prompt
        /// names, PromptText included, default to an open dialog.
        /// </summary>
        public static string ShowSaveFileDialog(string p = null, string q = null, bool r = false, string s = null, string t = null) => ShowFileDialog(p, q, r, s, t);
        public static string SelectFile(string p = null, string q = null, bool r = true, string s = null, string t = null) => ShowFileDialog(p, q, r, s, t);
        public static string PromptOpenFile(string p = null, string q = null, bool r = true, string s = null, string t = null) => ShowFileDialog(p, q, r, s, t);
        public static string PromptSaveFile(string p = null, string q = null, bool r = false, string s = null, string t = null) => ShowFileDialog(p, q, r, s, t);
        public static string PromptText(string p = null, string q = null, bool r = true, string s = null, string t = null) => ShowFileDialog(p, q, r, s, t);
        public static string SelectFolder(string p, string q = null) => ShowFolderDialog(p, q);

        public static string BytesToText(byte[] p) => BytesToHex(p);
        public static string ToHexString(byte[] p) => BytesToHex(p);
        public static byte[] ConvertToBytes(string p) => HexToBytes(p);
        public static object BytesToObject(byte[] p, out string q) => DeserializeBinary(p, out q);
        public static byte[] ObjectToBytes(object p) => SerializeToBytes(p);
        public static object Deserialize(string p, out string q) => DeserializeBinaryFile(p, out q);
        public static string Serialize(object p, string q) => SerializeBinaryToFile(p, q);
        public static object DeserializeXml(string p, Type q, out string r) => DeserializeXmlFile(p, q, out r);
        public static object ReadXml(string p, Type q, out string r) => DeserializeXmlFile(p, q, out r);
        public static object ReadFromXml(string p, Type q, out string r) => DeserializeXmlFile(p, q, out r);
        public static object LoadObject(string p, Type q, out string r) => DeserializeXmlFile(p, q, out r);
        public static string SerializeXml(object p, string q) => SerializeXmlToFile(p, q);
        public static string WriteXml(object p, string q) => SerializeXmlToFile(p, q);
        public static string WriteAsXml(object p, string q) => SerializeXmlToFile(p, q);
        public static string SaveObject(object p, string q) => SerializeXmlToFile(p, q);
        /// <summary>
        /// Newtonsoft.Json with default settings; DeserializeFromJson reads only a JSON array of
        /// strings.
        /// </summary>
        public static string SerializeToJson(object p) => Newtonsoft.Json.JsonConvert.SerializeObject(p);
        public static List<string> DeserializeFromJson(string p) => Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(p);

        public static bool CanWrite(string p, bool q) => EnsureParentDirectory(p, q);
        public static bool ParentDirectoryExists(string p) => FileOrParentExists(p);
        public static void ClearFolder(string p) => ClearDirectoryFiles(p);
        public static string ComputeHash(string p) => ComputeFileMd5(p);
        /// <summary>
        /// Encrypt, Enc and Protect call GenerateRandomToken, and Decrypt, Dsc and Unprotect call
        /// UnwrapAndDecode, so a value passed through one of each with the same q comes back
        /// unchanged.
        /// </summary>
        public static string Encrypt(string p, int q = 8) => GenerateRandomToken(p, q);
        public static string Enc(string p, int q = 8) => GenerateRandomToken(p, q);
        public static string Protect(string p, int q = 8) => GenerateRandomToken(p, q);
        public static string Decrypt(string p, int q = 8) => UnwrapAndDecode(p, q);
        public static string Dsc(string p, int q = 8) => UnwrapAndDecode(p, q);
        public static string Unprotect(string p, int q = 8) => UnwrapAndDecode(p, q);
        public static string DescribeException(Exception p) => FormatExceptionChain(p);
        public static string FormatException(Exception p) => FormatExceptionChain(p);
        public static string GetInfoIf(Exception p) => FormatExceptionChain(p);
        public static void DownloadFile(string p, string q, DriverDownloader r) => DownloadFileWithProgress(p, q, r);
        public static string DownloadText(string p) => DownloadString(p);
        public static string EnsureExtension(string p, string q) => EnsureSuffix(p, q);
        public static string EscapeDate(string p, int q = 0) => NormalizeDateString(p, q);
        public static string MakeValidDatetimeStr(string p, int q = 0) => NormalizeDateString(p, q);
        public static string EscapeQuotes(string p) => EscapeDoubleQuotes(p);
        public static string QuoteValue(string p) => EscapeSingleQuotes(p);
        /// <summary>
        /// QuoteValue and MakeSafeSql only replace single quotes through EscapeSingleQuotes; no
        /// other character is changed.
        /// </summary>
        public static string MakeSafeSql(string p) => EscapeSingleQuotes(p);
        public static string NormalizeIdentifier(string p, char q = '_') => ReplaceWhitespace(p, q);
        public static string GetSchemaName(string p) => GetFirstDotPart(p);
        public static string GetObjectName(string p) => GetSecondDotPart(p);
        public static string GetTempFileName(string p, string q = ".tmp") => CreateTempFilePath(p, q);
        public static string GetTempFilePath(string p, string q = ".tmp") => CreateTempFilePath(p, q);
        public static string GetTimeStamp(DateTime p) => FormatTimestamp(p);
        public static string GetTimestamp(DateTime p) => FormatTimestamp(p);
        public static double GetDayNumber(DateTime p) => ToOleDate(p);
        /// <summary>
        /// The int cast keeps the whole-day part of the OLE date, the count of days since its base.
        /// </summary>
        public static int GetDayStamp() => (int) ToOleDate(DateTime.Now);
        public static long NextRandom(long p, long q) => NextRandomLong(p, q);
        public static void OpenUrl(string p) => OpenWithShell(p);
        public static void OpenLink(string p) => OpenWithShell(p);
        public static void OpenDocument(string p) => OpenWithShell(p);
        public static void ShowFile(string p) => OpenWithShell(p);
        public static void Run(string p) => OpenWithShell(p);
        public static string PadRight(string p, int q, char r = ' ') => PadRightTo(p, q, r);
        public static string PadToWidth(string p, int q, char r = ' ') => PadRightTo(p, q, r);
        public static string PadString(string p, int q, char r = ' ') => PadRightTo(p, q, r);
        public static string PadLeft(string p, int q, char r = ' ') => PadLeftTo(p, q, r);
        public static int ParseInt(string p, int q) => ParseIntOrDefault(p, q);
        public static int ToInt(string p, int q) => ParseIntOrDefault(p, q);
        public static long ParseLong(string p, long q) => ParseLongOrDefault(p, q);
        public static short ParseShort(string p, short q) => ParseShortOrDefault(p, q);
        public static short ToShort(string p, short q) => ParseShortOrDefault(p, q);
        public static bool TryReadText(string p, out string q, int r = -1) => TryReadLine(p, out q, r);
        public static bool ReadText(string p, out string q, int r = -1) => TryReadLine(p, out q, r);
        public static bool ReadFile(string p, out string q, int r = -1) => TryReadLine(p, out q, r);
        /// <summary>
        /// With r left at -1 these read the whole file; any other r returns that single line.
        /// </summary>
        public static bool ReadAllText(string p, out string q, int r = -1) => TryReadLine(p, out q, r);
        public static bool ReadFileContentsAsString(string p, out string q, int r = -1) => TryReadLine(p, out q, r);
        /// <summary>
        /// This TryReadAllText overload takes a line number and so goes through TryReadLine, where
        /// -1 still reads the whole file.
        /// </summary>
        public static bool TryReadAllText(string p, out string q, int r) => TryReadLine(p, out q, r);
        public static List<string> ReadLines(string p, int q = -1) => ReadLinesFromFile(p, q);
        public static string RemoveChars(string p, int q, int r) => RemoveCharsAt(p, q, r);
        public static string SubString(string p, int q, int r) => SubstringSafe(p, q, r);
        public static string Replace(string p, string q, string r) => ReplaceAll(p, q, r);
        public static string ReplaceText(string p, string q, string r) => ReplaceAll(p, q, r);
        public static string ReplaceTableName(string p, string q, string r) => ReplaceAll(p, q, r);
        public static string ResolvePath(string p) => ReplaceDateTokens(p);
        public static bool SaveBytes(byte[] p, string q) => WriteBytesToFile(p, q);
        public static bool SaveIcon(string p, string q, bool r) => WriteTextToFile(p, q, r);
        public static bool WriteAllText(string p, string q, bool r = false) => WriteTextToFile(p, q, r);
        public static bool WriteText(string p, string q, bool r = false) => WriteTextToFile(p, q, r);
        public static bool WriteLineFile(string p, string q, bool r = false) => WriteTextToFile(p, q, r);
        /// <summary>
        /// Writes p as given; no JSON conversion happens here.
        /// </summary>
        public static bool WriteToFileAsJson(string p, string q, bool r = false) => WriteTextToFile(p, q, r);
        public static List<string> SplitWithString(string p) => SplitCommaList(p);
        public static List<string> ToColumn(string p) => SplitLines(p);
        public static string ToSafeFileName(string p) => SanitizeFileName(p);
        /// <summary>
        /// File name without folder and last extension: "a.b.sql" gives "a.b".
        /// </summary>
        public static string GetBaseName(string p) => Path.GetFileNameWithoutExtension(p);

        /// <summary>
        /// The text for the user's language; no translation table ships, so the text is the one
        /// given.
        /// </summary>
        public static string Translate(string p) => p;
        /// <summary>
        /// Translate returns its input, so Localize does too.
        /// </summary>
        public static string Localize(string p) => Translate(p);

        /// <summary>
        /// A binary column value for an insert: the text's bytes as hex digits.
        /// </summary>
        public static string ToBinaryLiteral(string p) => BytesToHex(Encoding.Default.GetBytes(p ?? ""));

        /// <summary>
        /// Ends the process with that id (one left running by an earlier session).
        /// </summary>
        public static void CloseById(int p) {
            // GetProcessById throws when no process has that id, and Kill throws when access is
            // denied or the process has already ended; each case is only logged.
            try {
                Process.GetProcessById(p).Kill();
            } catch (Exception q) {
                Logger.LogMessage(q.Message);
            }
        }

        #endregion Names the callers use
    }
}
