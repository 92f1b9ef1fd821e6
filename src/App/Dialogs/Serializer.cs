/*
 * Static helpers for the rest of the program. They show Windows Forms file and folder dialogs that
 * remember the last folder in WinSqlPref, and save and load objects as binary or XML, reporting
 * errors as message strings instead of exceptions. They also build per-user folders under one
 * cached application-data root, convert between DateTime and OLE day numbers or tagged date
 * literals, and transform strings in small ways. Several methods come in pairs that undo each
 * other: PadAndEncode and TrimAndDecode, BytesToHex and HexToBytes, ToOleDate and FromOleDate, and
 * SaveXml and LoadXml. The DEBUG symbol defined here keeps the Debug.Assert in SaveXml compiled
 * into every build of this file.
 */
#define DEBUG
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Net;
using System.Drawing;
using System.Diagnostics;
using System.Net.NetworkInformation;
using Localization;

namespace App.Dialogs
{
    /// <summary>
    /// Every member is static, so the class carries no instance state; the only shared state is the
    /// Random and the cached application-data path.
    /// </summary>
    public class Serializer
    {
        /// <summary>
        /// Each constant is a Windows Forms dialog filter: label and pattern alternate, separated
        /// by '|', and several patterns within one entry are separated by ';'; the first entry is
        /// selected when the dialog opens.
        /// </summary>
        public class FileDialogFilters
        {
            public const string SqlScriptFilter = "SQL Script File (*.sql, *.sql32, *.sql64)|*.sql;*.sql32;*.sql64|All Files (*.*)|*.*";
            public const string SqlOrWwbFilter = "SQL Script (*.sql, *.sql32, *.sql64)|*.sql;*.sql32;*.sql64|WinSQL Workbook File (*.wwb)|*.wwb|All Files (*.*)|*.*";
            public const string TdtxTemplateFilter = "Data generation template (*.tdtx)|*.tdtx|All Files (*.*)|*.*";
            public const string HetTemplateFilter = "Html Export Template (*.het)|*.het|All files(*.*)|*.*";
            public const string DdtTemplateFilter = "WinSQL Data Diff Template (*.ddt)|*.ddt|All files(*.*)|*.*";
            public const string IistTemplateFilter = "Insert Script Template (*.iist)|*.iist|All files(*.*)|*.*";
            public const string WetTemplateFilter = "WinSQL Export Template (*.wet)|*.wet|All files(*.*)|*.*";
            public const string DataFileFilter = "Data File Formats|*.txt;*.dat;*.csv|Text Files (*.text)|*.txt|Comma Separated Value (*.csv)|*.csv|Data File (*.dat)|*.dat|All files (*.*)|*.*";
            public const string WwbFileFilter = "WinSQL Workbook File (*.wwb)|*.wwb|All files (*.*)|*.*";
            public const string ExcelFileFilter = "MS Excel Workbook (*.xls, *.xlsx)|*.xls;*.xlsx|All Files (*.*)|*.*";
            public const string SdfFileFilter = "Sample Data Files (*.sdf)|*.sdf|All Files (*.*)|*.*";
            public const string WdtTemplateFilter = "WinSQL Schema Diff Template (*.wdt)|*.wdt|All files(*.*)|*.*";
            public const string WteTemplateFilter = "Text Import Template (*.wte)|*.wte|All files(*.*)|*.*";
            public const string ObakFileFilter = "Offline Backup (*.obak)|*.obak|All files(*.*)|*.*";
            public const string ExeFileFilter = "Executable File (*.exe)|*.exe|All Files (*.*)|*.*";
        }
        public const string NoBackendConnectionMessage = "A connection to backend database is not found";
        public const string NoRowsReturnedMessage = "This command did not return data, and it did not return any rows";
        public const string RowsAffectedSuffix = " Row(s) affected";
        /// <summary>
        /// One Random is shared by NextRandom, and so by PadAndEncode and RandomString, so their
        /// values come from a single sequence seeded once per process.
        /// </summary>
        private static readonly Random random = new Random();
        /// <summary>
        /// Waits m milliseconds on a timer-based delay and logs an error if the stopwatch measured
        /// less time than was requested.
        /// </summary>
        public static void DelayAndCheck(int m)
        {
            Stopwatch n = Stopwatch.StartNew();
            // Reading Result blocks the calling thread until the continuation has stopped the
            // stopwatch and returned the elapsed milliseconds.
            long o = Task.Delay(m).ContinueWith((p) =>
                {
                    n.Stop();
                    return n.ElapsedMilliseconds;
                }).
                Result;

            if (o < m)
            {
                Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.GetString605());
            }
        }
        /// <summary>
        /// m is the filter string, n the starting folder, o chooses an open dialog (true) or a save
        /// dialog (false), and p the default extension; the chosen full path is returned, or null
        /// if the user cancels.
        /// </summary>
        public static string ShowFileDialog(string m = null, string n = null, bool o = true, string p = null)
        {
            FileDialog q;
            // An open dialog only accepts a file that already exists, while a save dialog accepts
            // a new name.
            if (o)
            {
                q = new OpenFileDialog();
                q.CheckFileExists = true;
            }
            else
            {
                q = new SaveFileDialog();
                q.CheckFileExists = false;
            }
            q.ValidateNames = true;
            // An explicit folder in n wins; otherwise the last folder remembered in WinSqlPref is
            // used, and if neither is set the dialog picks its own start folder.
            if (string.IsNullOrEmpty(n))
            {
                if (!string.IsNullOrEmpty(WinSQL.Config.WinSqlPref.GetInstance().LastFileOpenFolder))
                {
                    q.InitialDirectory = WinSQL.Config.WinSqlPref.GetInstance().LastFileOpenFolder;
                }
            }
            else
            {
                q.InitialDirectory = n;
            }
            if (!string.IsNullOrEmpty(p))
            {
                q.DefaultExt = p;
            }
            if (m != null)
            {
                q.Filter = m;
            }
            // A null owner makes ShowDialog use the currently active window as the owner.
            IWin32Window r = null;
            if (q.ShowDialog(r) == DialogResult.OK)
            {
                string s = q.FileName;
                // The chosen file's folder is written to WinSqlPref and saved at once, so the next
                // dialog from either helper starts there.
                WinSQL.Config.WinSqlPref.GetInstance().LastFileOpenFolder = Path.GetDirectoryName(s);
                WinSQL.Config.WinSqlPref.GetInstance().Save();
                q.Dispose();
                return s;
            }
            else
            {
                q.Dispose();
                return null;
            }
        }
        /// <summary>
        /// Shows a folder picker with m as its description and n as its starting folder, falling
        /// back to the remembered folder; it returns the chosen folder or null.
        /// </summary>
        public static string ShowFolderDialog(string m, string n = null)
        {
            IWin32Window o = null;
            FolderBrowserDialog p = new FolderBrowserDialog();
            p.ShowNewFolderButton = true;
            p.Description = m;
            if (string.IsNullOrEmpty(n))
            {
                if (!string.IsNullOrEmpty(WinSQL.Config.WinSqlPref.GetInstance().LastFileOpenFolder))
                {
                    p.SelectedPath = WinSQL.Config.WinSqlPref.GetInstance().LastFileOpenFolder;
                }
            }
            else
            {
                p.SelectedPath = n;
            }
            if (p.ShowDialog(o) == DialogResult.OK)
            {
                string q = p.SelectedPath;
                // The selected folder itself is remembered, whereas ShowFileDialog remembers the
                // folder that contains the chosen file.
                WinSQL.Config.WinSqlPref.GetInstance().LastFileOpenFolder = q;
                WinSQL.Config.WinSqlPref.GetInstance().Save();
                p.Dispose();
                return q;
            }
            p.Dispose();
            return null;
        }
        /// <summary>
        /// BitConverter gives dash-separated uppercase pairs, and the dashes are dropped, so bytes
        /// 0x0A, 0xFF become "0AFF"; HexToBytes reverses this.
        /// </summary>
        public static string BytesToHex(byte[] m)
        {
            char[] n = BitConverter.ToString(m).ToCharArray();
            StringBuilder o = new StringBuilder(m.Length * 2);
            foreach (char p in n)
            {
                if (p == '-')
                {
                    continue;
                }
                o.Append(p);
            }
            return o.ToString();
        }
        /// <summary>
        /// Reads two hex digits per byte, upper or lower case, so "0aFF" gives 0x0A, 0xFF; a
        /// trailing odd character is not read, and a non-hex pair makes Convert.ToByte throw.
        /// </summary>
        public static byte[] HexToBytes(string m)
        {
            int n = m.Length / 2;
            byte[] o = new byte[n];
            int p = m.Length;
            for (int q = 0; q < n; q++)
            {
                if (q * 2 > p)
                {
                    break;
                }
                char[] r = new char[2];
                r[0] = m[q * 2];
                r[1] = m[q * 2 + 1];
                string s = new string(r);
                o[q] = System.Convert.ToByte(s, 16);
            }
            return o;
        }
        /// <summary>
        /// Replaces each dot, slash, backslash, colon, asterisk, question mark, angle bracket and
        /// pipe with an underscore, one for one, so "a.b/c" becomes "a_b_c"; other characters pass
        /// through unchanged.
        /// </summary>
        public static string SanitizeFileName(string m)
        {
            StringBuilder n = new StringBuilder();
            string o = m;
            for (int p = 0; p < o.Length; p++)
            {
                char q = o[p];
                if (q == '.' || q == '\\' || q == '/' || q == ':' || q == '*' || q == '?' || q == '<' || q == '>' || q == '|')
                {
                    n.Append('_');
                }
                else
                {
                    n.Append(q);
                }
            }
            return n.ToString();
        }
        /// <summary>
        /// Splits on commas without trimming, and empty pieces stay in the list, so "a,,b" gives
        /// "a", "", "b"; null or empty input gives an empty list.
        /// </summary>
        public static List<string> SplitCommaList(string m)
        {
            List<string> n = new List<string>();
            if (string.IsNullOrEmpty(m))
            {
                return n;
            }
            char[] o = new char[] { ',' };
            string[] p = m.Split(o);
            n.AddRange(p);
            return n;
        }
        /// <summary>
        /// Converts a DateTime to an OLE day number: whole days since 30 December 1899, plus the
        /// time of day as a fraction of a day.
        /// </summary>
        public static double ToOleDate(DateTime m)
        {
            DateTime n = new DateTime(1899, 12, 30, 0, 0, 0);
            DateTime o = new DateTime(m.Year, m.Month, m.Day);
            TimeSpan p = m - n;
            TimeSpan q = m - o;
            double r = p.Days;
            double s = q.TotalMilliseconds;
            // 8.64E+07 is the number of milliseconds in a day; for 1 January 1900 at 12:00, p.Days
            // is 2 and s is 43,200,000, so the result is 2.5.
            double t = r + s / 8.64E+07;
            return t;
        }
        /// <summary>
        /// Joins year, month, day, hour, minute, second and millisecond with the separator from
        /// StringTable.GetString150; fields are not zero-padded, so March is written as 3.
        /// </summary>
        public static string FormatTimestamp(DateTime m)
        {
            return string.Concat(new object[] { m.Year, StringTable.GetString150(), m.Month, StringTable.GetString150(), m.Day, StringTable.GetString150(), m.Hour, StringTable.GetString150(), m.Minute, StringTable.GetString150(), m.Second, StringTable.GetString150(), m.Millisecond });
        }
        public static string GetTimestamp()
        {
            return FormatTimestamp(DateTime.Now);
        }
        /// <summary>
        /// Maps each space, tab, CR and LF to n one for one, so "a  b" becomes "a__b"; passing '\0'
        /// as n removes those characters instead, because only positive chars are appended.
        /// </summary>
        public static string ReplaceWhitespace(string m, char n = '_')
        {
            StringBuilder o = new StringBuilder(m.Length);
            string p = m;
            for (int q = 0; q < p.Length; q++)
            {
                char r = p[q];
                if (r == ' ' || r == '\t' || r == '\r' || r == '\n')
                {
                    if (n > 0)
                    {
                        o.Append(n);
                    }
                }
                else
                {
                    o.Append(r);
                }
            }
            return o.ToString();
        }
        /// <summary>
        /// Undoes PadAndEncode: it strips n characters from each end and swaps the middle back;
        /// input shorter than 2n characters is returned unchanged, with no swap.
        /// </summary>
        public static string TrimAndDecode(string m, int n = 8)
        {
            if (m.Length < n * 2)
            {
                return m;
            }
            string o = m.Substring(n, m.Length - n * 2);
            return SwapCharPairs(o);
        }
        /// <summary>
        /// Deletes only the files directly inside the folder; subfolders and their contents stay; a
        /// missing folder does nothing, and a file that cannot be deleted throws to the caller.
        /// </summary>
        public static void ClearDirectoryFiles(string m)
        {
            DirectoryInfo n = new DirectoryInfo(m);
            if (!n.Exists)
            {
                return;
            }
            FileInfo[] o = n.GetFiles();
            FileInfo[] p = o;
            foreach (FileInfo q in p)
            {
                q.Delete();
            }
        }
        // Binary files are read back only as the types the program writes to them (the recent files list and the AI
        // settings); a file holding any other type is refused.
        private sealed class WrittenTypesBinder : SerializationBinder
        {
            /// <summary>
            /// Dictionary&lt;string, string&gt; also serializes its comparer, so the default string
            /// comparer's runtime type must be on the list too.
            /// </summary>
            private static readonly Type[] m =
            {
                typeof(List<WinSQL.Logic.RecentFileHolder>), typeof(WinSQL.Logic.RecentFileHolder),
                typeof(Dictionary<string, string>), typeof(KeyValuePair<string, string>), EqualityComparer<string>.Default.GetType()
            };
            /// <summary>
            /// n is the assembly name and o the type name; a name that does not resolve gives a
            /// null Type, which Array.IndexOf does not find, so the same exception is thrown for
            /// it.
            /// </summary>
            public override Type BindToType(string n, string o)
            {
                Type p = Type.GetType(o + ", " + n);
                if (Array.IndexOf(m, p) < 0)
                {
                    throw new SerializationException(o);
                }
                return p;
            }
        }
        /// <summary>
        /// Returns the deserialized object with n set to the text of StringTable.GetString43; on
        /// any failure, including a missing file, it returns null and puts the exception message in
        /// n.
        /// </summary>
        public static object LoadBinary(string m, out string n)
        {
            FileStream o = null;
            try
            {
                // The binder makes deserialization fail for any type outside WrittenTypesBinder's
                // list, so objects saved with SaveBinary in other types cannot be loaded here.
                BinaryFormatter p = new BinaryFormatter { Binder = new WrittenTypesBinder() };
                o = new FileStream(m, FileMode.Open);
                object q = p.Deserialize(o);
                n = StringTable.GetString43();
                return q;
            }
            catch (Exception r)
            {
                n = r.Message;
                return null;
            }
            finally
            {
                // The stream is closed in finally so that a failed deserialization does not leave
                // the file open.
                if (o != null)
                {
                    o.Close();
                }
            }
        }
        /// <summary>
        /// Deserializes an object of type n from the XML file m, and returns it with o set to the
        /// text of StringTable.GetString43. A missing file gives StringTable.GetString606 as the
        /// message, and any other failure gives the exception text; both return null.
        /// </summary>
        public static object LoadXml(string m, Type n, out string o)
        {
            if (!File.Exists(m))
            {
                o = StringTable.GetString606();
                return null;
            }
            try
            {
                XmlSerializer p = new XmlSerializer(n);
                TextReader q = new StreamReader(m);
                // DTDs are rejected and external references are not resolved, so the file's
                // content alone decides the result.
                XmlReader x = XmlReader.Create(q, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null });
                object r = p.Deserialize(x);
                x.Close();
                q.Close();
                o = StringTable.GetString43();
                // Objects that implement ISerializeEvent get RightAfterDeserializtion after both
                // readers are closed; SaveXml calls the matching AboutToSerialize.
                WinSQL.Logic.ISerializeEvent s = r as WinSQL.Logic.ISerializeEvent;
                if (s != null)
                {
                    s.RightAfterDeserializtion();
                }
                return r;
            }
            catch (Exception t)
            {
                // XmlSerializer usually wraps the real cause, so the inner message comes first and
                // the outer message is wrapped in the strings from GetString607 and GetString608.
                if (t.InnerException != null)
                {
                    o = t.InnerException.Message + StringTable.GetString607() + t.Message + StringTable.GetString608();
                }
                else
                {
                    o = t.Message;
                }
                return null;
            }
        }
        /// <summary>
        /// Inverse of ToOleDate: 2.5 splits into 2 whole days and 0.5 of a day, which gives 1
        /// January 1900 plus 43,200,000 ms, that is 12:00; the milliseconds are truncated to int.
        /// </summary>
        public static DateTime FromOleDate(double m)
        {
            double n = Math.Truncate(m);
            double o = m - n;
            DateTime p = new DateTime(1899, 12, 30, 0, 0, 0);
            DateTime q = p.AddDays((int)n);
            double r = 8.64E+07 * o;
            return q.AddMilliseconds((int)r);
        }
        /// <summary>
        /// Surrounds m with n random letters or digits on each side and then applies SwapCharPairs;
        /// the result is 2n characters longer than m, and TrimAndDecode with the same n returns m.
        /// </summary>
        public static string PadAndEncode(string m, int n = 8)
        {
            char[] o = new char[62];
            int p = 0;
            // Scanning '0' to 'z' and skipping the punctuation between the ranges leaves 62
            // characters: 10 digits, 26 uppercase and 26 lowercase letters.
            for (char q = '0'; q <= 'z'; q++)
            {
                if ((q >= '0' && q <= '9') || (q >= 'A' && q <= 'Z') || (q >= 'a' && q <= 'z'))
                {
                    o[p] = q;
                    p++;
                }
            }
            StringBuilder r = new StringBuilder();
            for (int s = 0; s < n; s++)
            {
                r.Append(o[NextRandom(0, 61)]);
            }
            r.Append(m);
            for (int t = 0; t < n; t++)
            {
                r.Append(o[NextRandom(0, 61)]);
            }
            return SwapCharPairs(r.ToString());
        }
        /// <summary>
        /// Swaps every character listed in the table with its partner and leaves other characters
        /// as they are; for example 'A' becomes 'u' and 'u' becomes 'A'.
        /// </summary>
        public static string SwapCharPairs(string m)
        {
            char[,] n = {
            {
                '1', 'V'
            }, {
                '2', 'W'
            }, {
                '3', 'X'
            }, {
                '4', 'Y'
            }, {
                '5', 'Z'
            }, {
                '6', 'z'
            }, {
                '7', 'y'
            }, {
                '8', 'x'
            }, {
                '9', 'w'
            }, {
                '0', 'v'
            }, {
                'A', 'u'
            }, {
                'B', 't'
            }, {
                'C', 's'
            }, {
                'D', 'r'
            }, {
                'E', 'q'
            }, {
                'F', 'p'
            }, {
                'G', 'o'
            }, {
                'H', 'n'
            }, {
                'I', 'm'
            }, {
                'J', 'l'
            }, {
                'K', 'k'
            }, {
                'L', 'j'
            }, {
                'M', 'i'
            }, {
                'N', 'h'
            }, {
                'O', 'g'
            }, {
                'P', 'f'
            }, {
                'Q', 'e'
            }, {
                'R', 'd'
            }, {
                'S', 'c'
            }, {
                'T', 'b'
            }, {
                'U', 'a'
            }, {
                ' ', '@'
            }, {
                '=', '#'
            }, {
                '+', '$'
            }, {
                '-', '%'
            }, {
                ',', '<'
            }, {
                '.', '>'
            }, {
                '?', '/'
            }, {
                '(', ']'
            }, {
                ')', '['
            }, {
                '\n', '\r'
            }
        };
            char[] o = m.ToCharArray();
            int p = 0;
            for (; p < m.Length; p++)
            {
                // Each character appears only once across both columns, so the first match is the
                // only one, and applying the method twice gives back the input.
                for (int q = 0; q < 41; q++)
                {
                    if (o[p] == n[q, 0])
                    {
                        o[p] = n[q, 1];
                        break;
                    }
                    if (o[p] == n[q, 1])
                    {
                        o[p] = n[q, 0];
                        break;
                    }
                }
            }
            string r = new string(o);
            return r;
        }
        /// <summary>
        /// Appends n unless m already ends with it, ignoring case: "report.CSV" with ".csv" is
        /// unchanged, while "report" becomes "report.csv"; null or empty m gives the text of
        /// StringTable.GetString43.
        /// </summary>
        public static string EnsureSuffix(string m, string n)
        {
            if (string.IsNullOrEmpty(m))
            {
                return StringTable.GetString43();
            }
            if (m.EndsWith(n, StringComparison.InvariantCultureIgnoreCase))
            {
                return m;
            }
            return m + n;
        }
        /// <summary>
        /// True when the file exists, or when its parent folder exists, so a path for a new file in
        /// an existing folder counts as valid; a root path has no parent and gives false.
        /// </summary>
        public static bool IsPathValid(string m)
        {
            if (File.Exists(m))
            {
                return true;
            }
            string n = Path.GetDirectoryName(m);
            if (n == null)
            {
                return false;
            }
            return Directory.Exists(n);
        }
        /// <summary>
        /// Replaces each single quote with the text of StringTable.GetString609; null and empty
        /// input are returned as they are.
        /// </summary>
        public static string EscapeSingleQuotes(string m)
        {
            if (string.IsNullOrEmpty(m))
            {
                return m;
            }
            StringBuilder n = new StringBuilder();
            string p = m;
            for (int q = 0; q < p.Length; q++)
            {
                char r = p[q];
                if (r == '\'')
                {
                    n.Append(StringTable.GetString609());
                }
                else
                {
                    n.Append(r);
                }
            }
            return n.ToString();
        }
        /// <summary>
        /// Same pattern as EscapeSingleQuotes, but for double quotes, using
        /// StringTable.GetString610.
        /// </summary>
        public static string EscapeDoubleQuotes(string m)
        {
            if (string.IsNullOrEmpty(m))
            {
                return m;
            }
            StringBuilder n = new StringBuilder();
            string p = m;
            for (int q = 0; q < p.Length; q++)
            {
                char r = p[q];
                if (r == '\"')
                {
                    n.Append(StringTable.GetString610());
                }
                else
                {
                    n.Append(r);
                }
            }
            return n.ToString();
        }
        /// <summary>
        /// Collects the characters after the first n up to the next o: "f(a,b)" with '(' and ')'
        /// gives "a,b". With no closing character it returns the rest of the string, and with no
        /// opening character it returns an empty string.
        /// </summary>
        public static string ExtractBetween(string m, char n, char o)
        {
            StringBuilder p = new StringBuilder();
            int q = 0;
            string r = m;
            for (int s = 0; s < r.Length; s++)
            {
                char t = r[s];
                // The state is tested before the opening character is seen, so the opening
                // character itself is never collected, even when n and o are the same.
                if (q == 1)
                {
                    if (t == o)
                    {
                        return p.ToString();
                    }
                    p.Append(t);
                }
                if (t == n && q == 0)
                {
                    q = 1;
                }
            }
            return p.ToString();
        }
        /// <summary>
        /// Drops n characters from the start and o from the end: "abcdef" with 1 and 2 gives "bcd".
        /// If n plus o covers the whole string, or the string is null or empty, it returns the text
        /// of StringTable.GetString43; a negative count returns m unchanged.
        /// </summary>
        public static string SafeSubstring(string m, int n, int o)
        {
            if (string.IsNullOrEmpty(m))
            {
                return StringTable.GetString43();
            }
            if (n + o >= m.Length)
            {
                return StringTable.GetString43();
            }
            if (n < 0 || o < 0)
            {
                return m;
            }
            if (o > m.Length - n)
            {
                return m.Substring(n);
            }
            return m.Substring(n, m.Length - (n + o));
        }
        /// <summary>
        /// Fetches the resource at URL m as text, with one request header taken from StringTable;
        /// any failure is logged and returns the text of StringTable.GetString43.
        /// </summary>
        public static string DownloadText(string m)
        {
            try
            {
                WebClient n = new WebClient();
                n.Headers.Add(StringTable.GetString611(), StringTable.GetString612());
                Stream o = n.OpenRead(m);
                if (o == null)
                {
                    return StringTable.GetString43();
                }
                StreamReader p = new StreamReader(o);
                string q = p.ReadToEnd();
                o.Close();
                p.Close();
                return q;
            }
            catch (Exception t)
            {
                Helpers.LogMessage(StringTable.GetString613() + m + StringTable.GetString161() + t.Message);
                return StringTable.GetString43();
            }
        }
        /// <summary>
        /// Turns a parsable date string into a literal with a date-only (9 or 91), time-only (10 or
        /// 92) or date-and-time (11 or 93) layout, with zero-padded fields. Text that cannot be
        /// parsed, even with the GetString614 prefix, is logged and returned as it is.
        /// </summary>
        public static string FormatDateString(string m, int n = 0)
        {
            DateTime o;
            if (!DateTime.TryParse(m, out o))
            {
                if (!DateTime.TryParse(StringTable.GetString614() + m, out o))
                {
                    Helpers.LogMessage(StringTable.GetString615() + m);
                    return m;
                }
            }
            // With n at 0 the layout is chosen from the value: a midnight time gives date-only;
            // input that parses with no date part, so the year stays 1, gives time-only; anything
            // else gives date and time.
            if (n == 0)
            {
                if (o.Hour == 0 && o.Minute == 0 && o.Second == 0 && o.Millisecond == 0)
                {
                    n = 9;
                }
                else if (DateTime.TryParse(m, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out DateTime p) && p.Year == 1)
                {
                    n = 10;
                }
                else
                {
                    n = 11;
                }
            }
            if (n == 9 || n == 91)
            {
                string v = StringTable.GetString616() + o.Year + StringTable.GetString1() + PadLeft(string.Concat(o.Month), 2, '0') + StringTable.GetString1() + PadLeft(string.Concat(o.Day), 2, '0') + StringTable.GetString617();
                Helpers.LogMessage(StringTable.GetString618() + m + StringTable.GetString83() + v);
                return v;
            }
            if (n == 10 || n == 92)
            {
                string x = StringTable.GetString619() + PadLeft(string.Concat(o.Hour), 2, '0') + StringTable.GetString410() + PadLeft(string.Concat(o.Minute), 2, '0') + StringTable.GetString410() + PadLeft(string.Concat(o.Second), 2, '0') + StringTable.GetString617();
                Helpers.LogMessage(StringTable.GetString620() + m + StringTable.GetString83() + x);
                return x;
            }
            if (n == 11 || n == 93)
            {
                string z = StringTable.GetString621() + o.Year + StringTable.GetString1() + PadLeft(string.Concat(o.Month), 2, '0') + StringTable.GetString1() + PadLeft(string.Concat(o.Day), 2, '0') + StringTable.GetString57() + PadLeft(string.Concat(o.Hour), 2, '0') + StringTable.GetString410() + PadLeft(string.Concat(o.Minute), 2, '0') + StringTable.GetString410() + PadLeft(string.Concat(o.Second), 2, '0') + StringTable.GetString617();
                Helpers.LogMessage(StringTable.GetString622() + m + StringTable.GetString83() + z);
                return z;
            }
            // Any other code is logged and the input is returned unchanged.
            Helpers.LogMessage(StringTable.GetString623() + m);
            return m;
        }
        /// <summary>
        /// Builds a sortable stamp with zero-padded two-digit fields and three-digit milliseconds;
        /// with n false the millisecond field is written as 000.
        /// </summary>
        public static string FormatFileStamp(DateTime m, bool n = true)
        {
            int o = n ? m.Millisecond : 0;
            return m.Year + StringTable.GetString1() + PadLeft(string.Concat(m.Month), 2, '0') + StringTable.GetString1() + PadLeft(string.Concat(m.Day), 2, '0') + StringTable.GetString57() + PadLeft(string.Concat(m.Hour), 2, '0') + StringTable.GetString410() + PadLeft(string.Concat(m.Minute), 2, '0') + StringTable.GetString410() + PadLeft(string.Concat(m.Second), 2, '0') + StringTable.GetString276() + PadLeft(string.Concat(o), 3, '0');
        }
        /// <summary>
        /// Random.Next excludes the upper bound, so NextRandom(0, 61) returns 0 to 60.
        /// </summary>
        public static int NextRandom(int m, int n)
        {
            return random.Next(m, n);
        }
        /// <summary>
        /// Builds m characters picked from the StringTable.GetString624 string by index. Mode 1
        /// draws indices 11 to 61, mode 2 draws 0 to 8, and any other mode draws from 0 to two
        /// below the string's length.
        /// </summary>
        public static string RandomString(int m, int n = 0)
        {
            StringBuilder o = new StringBuilder();
            int p = 0;
            int q = StringTable.GetString624().Length - 1;
            if (n == 1)
            {
                p = 11;
                q = 62;
            }
            else if (n == 2)
            {
                q = 9;
            }
            for (int t = 0; t < m; t++)
            {
                o.Append(StringTable.GetString624()[NextRandom(p, q)]);
            }
            return o.ToString();
        }
        /// <summary>
        /// Reads the file version resource of the executing assembly file, not its assembly
        /// version.
        /// </summary>
        public static string GetFileVersion()
        {
            Assembly m = Assembly.GetExecutingAssembly();
            FileVersionInfo n = FileVersionInfo.GetVersionInfo(m.Location);
            return n.FileVersion;
        }
        public static string[] GetVersionParts()
        {
            char[] m = new char[] { '.' };
            return GetFileVersion().Trim().Split(m);
        }
        /// <summary>
        /// Joins the system temp folder, the prefix m, a new GUID and the extension n; the file
        /// itself is not created.
        /// </summary>
        public static string GetTempFilePath(string m, string n = ".tmp")
        {
            string o = GetSystemTempFolder();
            string p = Guid.NewGuid().ToString();
            return Path.Combine(o, m + p + n);
        }
        /// <summary>
        /// Creates the cache folder when needed; a failure to create it is logged and the path is
        /// still returned.
        /// </summary>
        public static string GetCacheFolder()
        {
            string m = GetAppDataFolder() + StringTable.GetString625();
            if (!Directory.Exists(m))
            {
                try
                {
                    Directory.CreateDirectory(m);
                }
                catch (Exception n)
                {
                    Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.GetString626() + m + StringTable.GetString161() + n.Message);
                }
            }
            return m;
        }
        /// <summary>
        /// Same pattern as GetCacheFolder, for the backup subfolder.
        /// </summary>
        public static string GetBackupFolder()
        {
            string m = GetAppDataFolder() + StringTable.GetString627();
            if (!Directory.Exists(m))
            {
                try
                {
                    Directory.CreateDirectory(m);
                }
                catch (Exception n)
                {
                    Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.GetString626() + m + StringTable.GetString161() + n.Message);
                }
            }
            return m;
        }
        /// <summary>
        /// Returns the KnownColor names in the enum's declared order; the copy into a typed array
        /// lets each value be turned into its name.
        /// </summary>
        public static string[] GetKnownColorNames()
        {
            Array m = Enum.GetValues(typeof(KnownColor));
            KnownColor[] n = new KnownColor[m.Length];
            Array.Copy(m, n, m.Length);
            string[] o = new string[m.Length];
            for (int p = 0; p < n.Length; p++)
            {
                o[p] = n[p].ToString();
            }
            return o;
        }
        /// <summary>
        /// Unlike GetCacheFolder, a failure to create this folder is not caught and reaches the
        /// caller; GetTemplateFolder, GetDataFolder, GetConfigFolder, GetUpdateFolder,
        /// GetReportFolder and GetExportsFolder follow the same pattern.
        /// </summary>
        public static string GetExportFolder()
        {
            string m = GetAppDataFolder() + StringTable.GetString628();
            if (!Directory.Exists(m))
            {
                Directory.CreateDirectory(m);
            }
            return m;
        }
        /// <summary>
        /// Set on the first GetAppDataFolder call and reused for the rest of the process, so every
        /// folder helper builds on the same root.
        /// </summary>
        private static string appDataFolder;
        public static string GetAppDataFolder()
        {
            if (appDataFolder != null)
            {
                return appDataFolder;
            }
            // The process name is reduced by a StringTable suffix, and certain name patterns are
            // replaced with StringTable.GetString16, so differently named builds share one data
            // folder.
            string m = Process.GetCurrentProcess().ProcessName;
            if (m.EndsWith(StringTable.GetString629()))
            {
                m = m.Substring(0, m.Length - StringTable.GetString629().Length);
            }
            if (m.IndexOf(StringTable.GetString630(), StringComparison.OrdinalIgnoreCase) != -1)
            {
                m = StringTable.GetString16();
            }
            if (m.StartsWith(StringTable.GetString631(), StringComparison.OrdinalIgnoreCase))
            {
                m = StringTable.GetString16();
            }
            if (m.Equals(StringTable.GetString632(), StringComparison.InvariantCultureIgnoreCase))
            {
                m = StringTable.GetString16();
            }
            // The root is the roaming ApplicationData folder, the separator from GetString147 and
            // the derived name; it is not created here.
            appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringTable.GetString147() + m;
            return appDataFolder;
        }
        public static string GetDesktopFolder()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        }
        public static string GetTemplateFolder()
        {
            string m = GetAppDataFolder() + StringTable.GetString633();
            if (!Directory.Exists(m))
            {
                Directory.CreateDirectory(m);
            }
            return m;
        }
        /// <summary>
        /// A file in the data folder can hold an install path, which is read and trimmed; if that
        /// file cannot be read, the text of StringTable.GetString43 is trimmed instead. Without the
        /// file, a path beside the executable is returned.
        /// </summary>
        public static string GetInstallPath()
        {
            string n;
            string m = Path.Combine(GetAppDataFolder(), StringTable.GetString634());
            if (File.Exists(m))
            {
                TryReadAllText(m, out n);
                n = n.Trim();
                return n;
            }
            n = Path.Combine(GetExecutableFolder(), StringTable.GetString635());
            return n;
        }
        /// <summary>
        /// Formats the host and domain names with the StringTable.GetString636 pattern; failures
        /// are logged and return the text of StringTable.GetString638.
        /// </summary>
        public static string GetNetworkHostInfo()
        {
            try
            {
                IPGlobalProperties m = IPGlobalProperties.GetIPGlobalProperties();
                return String.Format(StringTable.GetString636(), m.HostName, m.DomainName);
            }
            catch (Exception n)
            {
                Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.GetString637() + n.Message);
                return StringTable.GetString638();
            }
        }
        /// <summary>
        /// Returns the folder of the main module, or the text of StringTable.GetString43 when the
        /// process has no main module.
        /// </summary>
        public static string GetExecutableFolder()
        {
            ProcessModule m = Process.GetCurrentProcess().MainModule;
            if (m != null)
            {
                string o = m.FileName;
                o = Path.GetDirectoryName(o);
                return o;
            }
            return StringTable.GetString43();
        }
        public static string GetSettingsFolder()
        {
            return GetAppDataFolder() + StringTable.GetString639();
        }
        public static string GetExecutableConfigPath()
        {
            return Path.Combine(GetExecutableFolder(), StringTable.GetString640());
        }
        public static string GetLogsFolder()
        {
            return GetAppDataFolder() + StringTable.GetString641();
        }
        /// <summary>
        /// Copies the file named by StringTable.GetString642 to m, looking first beside the
        /// executable and then in the data folder; if neither holds it, the method returns null.
        /// </summary>
        public static string CopyDefaultFile(string m)
        {
            string n = StringTable.GetString642();
            string o = Path.Combine(GetExecutableFolder(), n);
            if (!File.Exists(o))
            {
                o = Path.Combine(GetAppDataFolder(), n);
                if (!File.Exists(o))
                {
                    return null;
                }
            }
            // File.Copy here does not overwrite, so an existing destination throws to the caller.
            File.Copy(o, m);
            return m;
        }
        /// <summary>
        /// Prefers a subfolder of the data folder when it exists; otherwise it uses the folder of
        /// the main module.
        /// </summary>
        public static string GetInstallFolder()
        {
            string m = GetAppDataFolder() + StringTable.GetString643();
            if (Directory.Exists(m))
            {
                return m;
            }
            ProcessModule n = Process.GetCurrentProcess().MainModule;
            if (n != null)
            {
                string q = n.FileName;
                return Directory.GetParent(q).FullName;
            }
            return StringTable.GetString43();
        }
        public static int GetBuildNumber()
        {
            string[] m = GetVersionParts();
            if (m.Length == 4)
            {
                return int.Parse(m[2]);
            }
            return 0;
        }
        /// <summary>
        /// The user folder is created only when m is true, and a creation failure is logged rather
        /// than thrown.
        /// </summary>
        public static string GetUserFolder(bool m = false)
        {
            string n = GetAppDataFolder() + StringTable.GetString644();
            if (m)
            {
                try
                {
                    if (!Directory.Exists(n))
                    {
                        Directory.CreateDirectory(n);
                    }
                }
                catch (Exception q)
                {
                    Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.GetString645() + q.Message);
                }
            }
            return n;
        }
        public static string GetDataFolder()
        {
            string m = GetAppDataFolder() + StringTable.GetString646();
            if (!Directory.Exists(m))
            {
                Directory.CreateDirectory(m);
            }
            return m;
        }
        public static string GetConfigFolder()
        {
            string m = GetAppDataFolder() + StringTable.GetString647();
            if (!Directory.Exists(m))
            {
                Directory.CreateDirectory(m);
            }
            return m;
        }
        /// <summary>
        /// Appends the extension from StringTable.GetString648 to m; calling GetDataFolder also
        /// creates the data folder if it is missing.
        /// </summary>
        public static string GetFilePathInDataFolder(string m)
        {
            return Path.Combine(GetDataFolder(), m + StringTable.GetString648());
        }
        public static string GetUpdateFolder()
        {
            string m = GetAppDataFolder() + StringTable.GetString649();
            if (!Directory.Exists(m))
            {
                Directory.CreateDirectory(m);
            }
            return m;
        }
        public static string GetSystemTempFolder()
        {
            return Path.GetTempPath();
        }
        public static string GetReportFolder()
        {
            string m = GetAppDataFolder() + StringTable.GetString650();
            if (!Directory.Exists(m))
            {
                Directory.CreateDirectory(m);
            }
            return m;
        }
        /// <summary>
        /// Uses local time, so a future m gives a negative span.
        /// </summary>
        public static TimeSpan GetElapsedSince(DateTime m)
        {
            DateTime n = DateTime.Now;
            TimeSpan o = n - m;
            return o;
        }
        public static string GetExportsFolder()
        {
            string m = GetAppDataFolder() + StringTable.GetString651();
            if (!Directory.Exists(m))
            {
                Directory.CreateDirectory(m);
            }
            return m;
        }
        /// <summary>
        /// Splits m on spaces, tabs and newlines and returns word n, counted from the end when o is
        /// true, with p skipping one more word. For "select a from t" with n 0, o true and p false
        /// it returns "t"; with p true it returns "from".
        /// </summary>
        public static string GetWordAt(string m, int n, bool o, bool p)
        {
            if (string.IsNullOrEmpty(m))
            {
                return StringTable.GetString43();
            }
            // Long text is cut first: the last 101 characters are kept when counting from the end,
            // otherwise the first 99.
            if (m.Length > 100)
            {
                m = o ? m.Substring(m.Length - 100 - 1) : m.Substring(0, 99);
            }
            char[] q = new char[] {
            ' ', '\r', '\t', '\n'
        };
            string[] r = m.Split(q, StringSplitOptions.RemoveEmptyEntries);
            int s = r.Length;
            // Too few words, or a single word when p is set, give the text of
            // StringTable.GetString43 instead of an index error.
            if (s <= (p ? n + 1 : n))
            {
                return StringTable.GetString43();
            }
            if (r.Length == 1 & p)
            {
                return StringTable.GetString43();
            }
            if (p)
            {
                n++;
            }
            if (o)
            {
                return r[s - 1 - n];
            }
            return r[n];
        }
        /// <summary>
        /// True only when the file named by StringTable.GetString652 exists in the data folder.
        /// </summary>
        public static bool HasSavedState()
        {
            string m = Path.Combine(GetAppDataFolder(), StringTable.GetString652());
            return File.Exists(m);
        }
        /// <summary>
        /// Puts the StringTable.GetString94 separator only between items, so an empty list gives an
        /// empty string and a single item has no separator.
        /// </summary>
        public static string JoinObjects(List<object> m)
        {
            StringBuilder n = new StringBuilder();
            foreach (object p in m)
            {
                if (n.Length > 0)
                {
                    n.Append(StringTable.GetString94());
                }
                n.Append(p);
            }
            return n.ToString();
        }
        /// <summary>
        /// Reads at most n lines, or every line when n is negative, so n 0 gives an empty list; a
        /// read failure is logged and returns null, not an empty list.
        /// </summary>
        public static List<string> ReadLines(string m, int n = -1)
        {
            try
            {
                List<string> o = new List<string>();
                StreamReader p = new StreamReader(m);
                while (true)
                {
                    string q = p.ReadLine();
                    if (q == null)
                    {
                        break;
                    }
                    if (n >= 0 && o.Count >= n)
                    {
                        break;
                    }
                    o.Add(q);
                }
                p.Close();
                return o;
            }
            catch (Exception v)
            {
                Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.GetString653() + m + StringTable.GetString161() + v.Message);
                return null;
            }
        }
        /// <summary>
        /// With o at -1 it reads the whole file; otherwise it returns line o, counting from 1. A
        /// file shorter than o lines still returns true, with the text of StringTable.GetString43
        /// as the line.
        /// </summary>
        public static bool TryReadLine(string m, out string n, int o = -1)
        {
            if (o == -1)
            {
                return TryReadAllText(m, out n);
            }
            try
            {
                StreamReader p = new StreamReader(m);
                string q = StringTable.GetString43();
                for (int r = 1; r <= o; r++)
                {
                    q = p.ReadLine();
                    if (q == null)
                    {
                        break;
                    }
                }
                p.Close();
                n = q ?? StringTable.GetString43();
                return true;
            }
            catch (Exception s)
            {
                Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.GetString653() + m + StringTable.GetString161() + s.Message);
                n = StringTable.GetString43();
                return false;
            }
        }
        /// <summary>
        /// On failure the error is logged, n holds the text of StringTable.GetString43 and the
        /// method returns false, so callers can use n without a null check.
        /// </summary>
        public static bool TryReadAllText(string m, out string n)
        {
            try
            {
                n = File.ReadAllText(m);
                return true;
            }
            catch (Exception o)
            {
                Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.GetString653() + m + StringTable.GetString161() + o.Message);
                n = StringTable.GetString43();
                return false;
            }
        }
        /// <summary>
        /// StringReader ends lines at CR, LF or CRLF, and a final line break does not add an empty
        /// last entry.
        /// </summary>
        public static List<string> SplitLines(string m)
        {
            StringReader n = new StringReader(m);
            List<string> o = new List<string>();
            while (true)
            {
                string p = n.ReadLine();
                if (p == null)
                {
                    return o;
                }
                o.Add(p);
            }
        }
        /// <summary>
        /// Hands m to Process.Start, which can open a file, folder or URL with its associated
        /// program; failures are only logged.
        /// </summary>
        public static void OpenPath(string m)
        {
            try
            {
                Process.Start(m);
            }
            catch (Exception n)
            {
                Helpers.LogMessage(StringTable.GetString654() + m + StringTable.GetString158() + n.Message);
            }
        }
        /// <summary>
        /// Never truncates: a string already n long or longer is returned as it is, and "7" padded
        /// to 2 with '0' gives "70" here and "07" in PadLeft.
        /// </summary>
        public static string PadRight(string m, int n, char o = ' ')
        {
            if (m.Length >= n)
            {
                return m;
            }
            string p = new string(o, n - m.Length);
            return m + p;
        }
        public static string PadLeft(string m, int n, char o = ' ')
        {
            if (m.Length >= n)
            {
                return m;
            }
            string p = new string(o, n - m.Length);
            return p + m;
        }
        /// <summary>
        /// Splits on dots and returns the first part only when there is exactly one dot:
        /// "schema.table" gives "schema", while "a.b.c" or a name with no dot gives the text of
        /// StringTable.GetString43.
        /// </summary>
        public static string GetPrefixBeforeDot(string m)
        {
            if (m == null)
            {
                return null;
            }
            char[] n = new char[] { '.' };
            string[] o = m.Split(n);
            return o.Length == 2 ? o[0] : StringTable.GetString43();
        }
        /// <summary>
        /// Counterpart of GetPrefixBeforeDot: "schema.table" gives "table", and anything without
        /// exactly one dot is returned whole.
        /// </summary>
        public static string GetSuffixAfterDot(string m)
        {
            if (m == null)
            {
                return null;
            }
            char[] n = new char[] { '.' };
            string[] o = m.Split(n);
            return o.Length == 2 ? o[1] : m;
        }
        /// <summary>
        /// Removes every occurrence of the StringTable.GetString655 text.
        /// </summary>
        public static string RemoveDelimiter(string m)
        {
            if (m == null)
            {
                return null;
            }
            return m.Replace(StringTable.GetString655(), string.Empty);
        }
        /// <summary>
        /// Drops only spaces, tabs, CR and LF; other whitespace characters are kept.
        /// </summary>
        public static string RemoveWhitespace(string m)
        {
            if (m == null)
            {
                return null;
            }
            StringBuilder n = new StringBuilder();
            string p = m;
            for (int q = 0; q < p.Length; q++)
            {
                char r = p[q];
                if (r == ' ' || r == '\r' || r == '\t' || r == '\n')
                {
                    continue;
                }
                n.Append(r);
            }
            return n.ToString();
        }
        /// <summary>
        /// DateTime.Now is read once, so all tokens reflect the same instant; only the first
        /// occurrence of each token is replaced.
        /// </summary>
        public static string ExpandDateTokens(string m)
        {
            string n = m;
            DateTime o = DateTime.Now;
            n = ReplaceFirst(n, StringTable.GetString656(), o.DayOfWeek.ToString());
            n = ReplaceFirst(n, StringTable.GetString657(), o.ToString(StringTable.GetString658()));
            n = ReplaceFirst(n, StringTable.GetString659(), o.ToString(StringTable.GetString660()));
            n = ReplaceFirst(n, StringTable.GetString661(), o.ToString(StringTable.GetString662()));
            return n;
        }
        /// <summary>
        /// Ordinal and case-sensitive; if n is not found, m is returned unchanged.
        /// </summary>
        public static string ReplaceFirst(string m, string n, string o)
        {
            int p = m.IndexOf(n, StringComparison.Ordinal);
            if (p < 0)
            {
                return m;
            }
            return m.Substring(0, p) + o + m.Substring(p + n.Length);
        }
        public static string ReplaceAll(string m, string n, string o)
        {
            return m.Replace(n, o);
        }
        public static string Reverse(string m)
        {
            return ReverseBuilder(new StringBuilder(m));
        }
        /// <summary>
        /// Copies the characters from last to first, one UTF-16 unit at a time.
        /// </summary>
        public static string ReverseBuilder(StringBuilder m)
        {
            StringBuilder n = new StringBuilder(m.Length);
            for (int o = m.Length - 1; o >= 0; o--)
            {
                n.Append(m[o]);
            }
            return n.ToString();
        }
        /// <summary>
        /// FileMode.Create replaces an existing file, and FileShare.ReadWrite lets other handles
        /// read or write it while it is being written; the method returns false after logging a
        /// failure.
        /// </summary>
        public static bool WriteBytesToFile(byte[] m, string n)
        {
            try
            {
                FileStream o = new FileStream(n, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                o.Write(m, 0, m.Length);
                o.Close();
            }
            catch (Exception p)
            {
                Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.GetString663() + n + StringTable.GetString161() + p.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Overwrites the file with m in the StreamWriter default encoding, which is UTF-8; the
        /// method returns false after logging a failure.
        /// </summary>
        public static bool WriteTextToFile(string m, string n)
        {
            try
            {
                StreamWriter o = new StreamWriter(n, false);
                o.Write(m);
                o.Close();
            }
            catch (Exception p)
            {
                Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.GetString663() + n + StringTable.GetString161() + p.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns null on success and the exception message on failure, the opposite of
        /// LoadBinary, which returns the object; LoadBinary can read back only the types its binder
        /// lists.
        /// </summary>
        public static string SaveBinary(object m, string n)
        {
            try
            {
                BinaryFormatter o = new BinaryFormatter();
                FileStream p = new FileStream(n, FileMode.Create);
                o.Serialize(p, m);
                p.Close();
                return null;
            }
            catch (Exception r)
            {
                return r.Message;
            }
        }
        /// <summary>
        /// Returns null on success, or an error message; AboutToSerialize runs before writing, even
        /// when the type lacks [Serializable].
        /// </summary>
        public static string SaveXml(object m, string n)
        {
            Type o = m.GetType();
            bool p = false;
            object[] q = o.GetCustomAttributes(true);
            foreach (object t in q)
            {
                if (t is SerializableAttribute)
                {
                    p = true;
                }
            }
            WinSQL.Logic.ISerializeEvent r = m as WinSQL.Logic.ISerializeEvent;
            if (r != null)
            {
                r.AboutToSerialize();
            }
            // Because of the DEBUG define this assertion runs in every build; it fails only when
            // the type lacks [Serializable], which XmlSerializer does not itself require.
            Debug.Assert(p, StringTable.GetString664() + m.GetType() + StringTable.GetString665());
            try
            {
                XmlSerializer w = new XmlSerializer(m.GetType());
                TextWriter x = new StreamWriter(n);
                w.Serialize(x, m);
                x.Close();
            }
            catch (Exception y)
            {
                string z;
                if (y.InnerException != null)
                {
                    z = y.InnerException.Message + StringTable.GetString607() + y.Message + StringTable.GetString608();
                }
                else
                {
                    z = y.Message;
                }
                return z;
            }
            return null;
        }
        public static string RemoveRange(string m, int n, int o)
        {
            char[] p = RemoveCharRange(m.ToCharArray(), n, o);
            return new string(p);
        }
        /// <summary>
        /// Removes o characters starting at index n: "abcdef" with 1 and 2 gives "adef"; a range
        /// running past the end stops at the end, and a negative value or a start beyond the end
        /// returns the input unchanged.
        /// </summary>
        public static char[] RemoveCharRange(char[] m, int n, int o)
        {
            if (n < 0 || o < 0 || n >= m.Length)
            {
                return m;
            }
            StringBuilder p = new StringBuilder();
            for (int q = 0; q < m.Length; q++)
            {
                if (q >= n && q < n + o)
                {
                    continue;
                }
                p.Append(m[q]);
            }
            string r = p.ToString();
            return r.ToCharArray();
        }
        /// <summary>
        /// TryParse rejects text with extra characters, so "12x" gives the default n.
        /// </summary>
        public static int ParseIntOrDefault(string m, int n)
        {
            int o;
            if (int.TryParse(m, out o))
            {
                return o;
            }
            return n;
        }
        /// <summary>
        /// Values outside the short range, such as "40000", also give the default.
        /// </summary>
        public static short ParseShortOrDefault(string m, short n)
        {
            short o;
            if (short.TryParse(m, out o))
            {
                return o;
            }
            return n;
        }
        /// <summary>
        /// Uses the culture named by StringTable.GetString666 without user overrides;
        /// TextInfo.ToTitleCase leaves words that are entirely uppercase as they are.
        /// </summary>
        public static string ToTitleCase(string m)
        {
            if (m == null)
            {
                return null;
            }
            TextInfo n = new CultureInfo(StringTable.GetString666(), false).TextInfo;
            return n.ToTitleCase(m);
        }
        /// <summary>
        /// Reads back the tagged literals written by FormatDateString as well as plain date text;
        /// null input gives false, with n set to the current time.
        /// </summary>
        public static bool TryParseDateTime(string m, out DateTime n)
        {
            if (m == null)
            {
                n = DateTime.Now;
                return false;
            }
            // For the date-and-time tag, the first five and last two characters are removed before
            // parsing.
            if (m.StartsWith(StringTable.GetString621()) && m.EndsWith(StringTable.GetString617()))
            {
                if (DateTime.TryParse(m.Substring(5, m.Length - 7), out n))
                {
                    return true;
                }
            }
            // For the time-only and date-only tags, four leading and two trailing characters are
            // removed.
            if (m.StartsWith(StringTable.GetString619()) && m.EndsWith(StringTable.GetString617()) || m.StartsWith(StringTable.GetString616()) && m.EndsWith(StringTable.GetString617()))
            {
                if (DateTime.TryParse(m.Substring(4, m.Length - 6), out n))
                {
                    return true;
                }
            }
            return DateTime.TryParse(m, out n);
        }
        /// <summary>
        /// Replaces delimited tokens such as "##user##" with their dictionary values, one at a
        /// time, using recursion: "Hi ##user##" with user mapped to "Bob" gives "Hi Bob". The first
        /// token name missing from the dictionary stops the process and leaves it and any later
        /// tokens unchanged.
        /// </summary>
        public static string ReplaceTokens(string m, IDictionary<string, string> n, string o = "##")
        {
            int p = m.IndexOf(o, StringComparison.OrdinalIgnoreCase);
            if (p == -1)
            {
                return m;
            }
            int q = m.IndexOf(o, p + o.Length, StringComparison.OrdinalIgnoreCase);
            if (q == -1)
            {
                return m;
            }
            int r = p + o.Length;
            string s = m.Substring(r, q - r);
            string t;
            if (n.TryGetValue(s, out t))
            {
                // ReplaceFirst replaces the earliest occurrence of the full token, which is the
                // one just found, before the method recurses on the new string.
                string x = ReplaceFirst(m, o + s + o, t);
                return ReplaceTokens(x, n, o);
            }
            return m;
        }
        /// <summary>
        /// Maps every character that char.IsWhiteSpace accepts to a single space, one for one,
        /// without collapsing runs; null and empty input are returned as they are.
        /// </summary>
        public static string NormalizeWhitespace(string m)
        {
            if (string.IsNullOrEmpty(m))
            {
                return m;
            }
            StringBuilder n = new StringBuilder();
            string p = m;
            for (int q = 0; q < p.Length; q++)
            {
                char r = p[q];
                n.Append(char.IsWhiteSpace(r) ? ' ' : r);
            }
            return n.ToString();
        }
    }
}
