using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using WinSQL.Config;

namespace WinSQL.Logic
{
	public class ValsaTor
	{
		/// <summary>
		/// Associates the extension to the filter exp.
		/// Example: .sql is associated with SQL Script (*.sql, *.sql32, *sql64)|*.sql32;*.sql64;*.sql
		/// </summary>
		public class CommonFileFilters
		{
			public const string CffCsvFiles = "Comma Separated Values (*.csv)|*.csv|All Files (*.*)|*.*";
			public const string CffTxtFiles = "Plain Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
			public const string CffExeFiles = "Executable File (*.exe)|*.exe|All Files (*.*)|*.*";
			public const string CffWetFile = "WinSQL Export Template (*.wet)|*.wet|All files(*.*)|*.*";
			public const string CffTextDatAndCsv = "Data File Formats|*.txt;*.dat;*.csv|Text Files (*.text)|*.txt|Comma Separated Value (*.csv)|*.csv|Data File (*.dat)|*.dat|All files (*.*)|*.*";
			public const string CffSqlFiles = "SQL Script File (*.sql, *.sql32, *.sql64)|*.sql;*.sql32;*.sql64|All Files (*.*)|*.*";
			public const string CffWorkbook = "WinSQL Workbook File (*.wwb)|*.wwb|All files (*.*)|*.*";
			public const string CffSqlAndWorkbook = "SQL Script (*.sql, *.sql32, *.sql64)|*.sql;*.sql32;*.sql64|WinSQL Workbook File (*.wwb)|*.wwb|All Files (*.*)|*.*";
			public const string CffExcelFiles = "MS Excel Workbook (*.xls, *.xlsx)|*.xls;*.xlsx|All Files (*.*)|*.*";
			public const string CffTestDataGen = "Data generation template (*.tdtx)|*.tdtx|All Files (*.*)|*.*";
			public const string CffSampleDataFiles = "Sample Data Files (*.sdf)|*.sdf|All Files (*.*)|*.*";
			public const string CffHetFile = "Html Export Template (*.het)|*.het|All files(*.*)|*.*";
			public const string CffSchemaDiff = "WinSQL Schema Diff Template (*.wdt)|*.wdt|All files(*.*)|*.*";
			public const string CffDataDiff = "WinSQL Data Diff Template (*.ddt)|*.ddt|All files(*.*)|*.*";
			public const string CffTextImportTempl = "Text Import Template (*.wte)|*.wte|All files(*.*)|*.*";
			public const string CffInsertScriptTempl = "Insert Script Template (*.iist)|*.iist|All files(*.*)|*.*";
			public const string CffOfflineBackup = "Offline Backup (*.obak)|*.obak|All files(*.*)|*.*";
		}

		public const string NoConnToDbError = "A connection to backend database is not found";

		public const string NoDataReturned = "This command did not return data, and it did not return any rows";
		public const string RowsAffected = " Row(s) affected";

		public static void AsyncSleep(int millis)
		{
			Stopwatch sw = Stopwatch.StartNew();
			Task<long> task = Task.Delay(millis).ContinueWith(_ =>
			{
				sw.Stop();
				return sw.ElapsedMilliseconds;
			});

			if (task.Result < millis)
				Glob.DebugMsg(Glob.LogSeverity.Error, "Hmm, weird. Task did not sleep for long enough.");
		}

		private static readonly Random Randomizer = new Random();

		public static string BrowseForFile(string filter = null, string startIn = null, bool openFile = true, string defaultExt = null, string suggestedFileName = null)
		{
			FileDialog printDlg;
			if (openFile)
				printDlg = new OpenFileDialog { CheckFileExists = true };
			else
				printDlg = new SaveFileDialog { CheckFileExists = false };

			try
			{
				printDlg.ValidateNames = true;
				if (string.IsNullOrEmpty(startIn))
				{
					if (!string.IsNullOrEmpty(WinSqlPref.GetInstance().LastFileOpenFolder))
						printDlg.InitialDirectory = WinSqlPref.GetInstance().LastFileOpenFolder;
				}
				else
				{
					FileAttributes attr = File.GetAttributes(startIn);
					if ((attr & FileAttributes.Directory) == FileAttributes.Directory)
					{
						printDlg.InitialDirectory = startIn;
						if (!string.IsNullOrEmpty(suggestedFileName))
							printDlg.FileName = suggestedFileName;
					}
					else
					{
						printDlg.InitialDirectory = Path.GetDirectoryName(startIn);
						printDlg.FileName = Path.GetFileName(startIn);
					}
				}

				if (!string.IsNullOrEmpty(defaultExt))
					printDlg.DefaultExt = defaultExt;

				if (filter != null)
					printDlg.Filter = filter;
			}
			catch (Exception ex)
			{
				Glob.DebugMsg(Glob.LogSeverity.Error, "Error while trying to open FileOpenDlg. " + ex.Message);
			}

			IWin32Window owner = null;
			if (printDlg.ShowDialog(owner) == DialogResult.OK)
			{
				string fileToReturn = printDlg.FileName;
				WinSqlPref.GetInstance().LastFileOpenFolder = Path.GetDirectoryName(fileToReturn);
				WinSqlPref.GetInstance().Save();
				printDlg.Dispose();
				return fileToReturn;
			}
			printDlg.Dispose();
			return null;
		}

		public static string BrowseForFolder(string description, string startIn = null)
		{
			var folderBrowserDialog1 = new FolderBrowserDialog
			{
				ShowNewFolderButton = true,
				Description = description
			};

			if (string.IsNullOrEmpty(startIn))
			{
				if (!string.IsNullOrEmpty(WinSqlPref.GetInstance().LastFileOpenFolder))
					folderBrowserDialog1.SelectedPath = WinSqlPref.GetInstance().LastFileOpenFolder;
			}
			else
				folderBrowserDialog1.SelectedPath = startIn;


			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
				string fileToReturn = folderBrowserDialog1.SelectedPath;
				WinSqlPref.GetInstance().LastFileOpenFolder = fileToReturn;
				WinSqlPref.GetInstance().Save();
				folderBrowserDialog1.Dispose();
				return fileToReturn;
			}
			folderBrowserDialog1.Dispose();
			return null;
		}

		public static string ConvertBytesToString(byte[] input)
		{
			char[] toCharArray = BitConverter.ToString(input).ToCharArray();
			StringBuilder asHex = new StringBuilder(input.Length * 2);
			foreach (char c in toCharArray)
				if (c != '-')
					asHex.Append(c);

			return asHex.ToString();
		}

		public static byte[] ConvertStringToBytes(string input)
		{
			int numberChars = input.Length / 2;
			byte[] bytes = new byte[numberChars];
			int inputLength = input.Length;
			for (int i = 0; i < numberChars; i++)
			{
				if ((i * 2) > inputLength)
					break;
				char[] charsToConvert = new char[2];
				charsToConvert[0] = input[i * 2];
				charsToConvert[1] = input[i * 2 + 1];

				string hs = new string(charsToConvert);
				bytes[i] = Convert.ToByte(hs, 16);
			}
			return bytes;
		}

		public static string ConvertToLineComment(string input)
		{
			if (string.IsNullOrEmpty(input))
				return string.Empty;
			StringReader stringReader1 = new StringReader(input);
			StringBuilder builder1 = new StringBuilder();
			string text1;
			bool flag = true;
			while ((text1 = stringReader1.ReadLine()) != null)
			{
				if (!flag)
					builder1.AppendLine();
				builder1.Append("-- ");
				builder1.Append(text1);
				flag = false;
			}
			return builder1.ToString();
		}

		public static string CreateSafeFileName(string dsn)
		{
			StringBuilder builder1 = new StringBuilder();
			foreach (char ch in dsn)
			{
				switch (ch)
				{
					case '.':
					case '\\':
					case '/':
					case ':':
					case '*':
					case '?':
					case '<':
					case '>':
					case '|':
						builder1.Append('_');
						break;
					default:
						builder1.Append(ch);
						break;
				}
			}
			return builder1.ToString();
		}

		public static List<string> CsvToList(string csvValues)
		{
			List<string> list1 = new List<string>();
			if (string.IsNullOrEmpty(csvValues))
			{
				return list1;
			}
			string[] textArray1 = csvValues.Split(new char[] { ',' });
			list1.AddRange(textArray1);
			return list1;
		}

		public static double DateTimeToDouble(DateTime input)
		{
			DateTime time1 = new DateTime(0x76f, 12, 30, 0, 0, 0);
			DateTime time2 = new DateTime(input.Year, input.Month, input.Day);
			TimeSpan span1 = (TimeSpan)(input - time1);
			TimeSpan span2 = (TimeSpan)(input - time2);
			double num1 = span1.Days;
			double num2 = span2.TotalMilliseconds;
			double num3 = num1 + (num2 / 8.64E+07);
			return num3;
		}

		public static string DateTimeToFileName(DateTime input)
		{
			return input.Year + "_" + input.Month + "_" + input.Day + "_" + input.Hour + "_" + input.Minute + "_" + input.Second + "_" + input.Millisecond;
		}

		public static string DateTimeToFileName()
		{
			return DateTimeToFileName(DateTime.Now);
		}

		public static string DbObjectNameToParam(string objectName, char replaceWith = '_')
		{
			StringBuilder builder1 = new StringBuilder(objectName.Length);
			foreach (char ch in objectName.ToCharArray())
			{
				switch (ch)
				{
					case ' ':
					case '\t':
					case '\r':
					case '\n':
						if (replaceWith > '\0')
							builder1.Append(replaceWith);
						break;
					default:
						builder1.Append(ch);
						break;
				}
			}
			return builder1.ToString();
		}

		public static string DecryptPassword(string input, int padding = 8)
		{
			if (input.Length < padding * 2)
				return input;
			string forDecrypt = input.Substring(padding, input.Length - (padding * 2));
			return EncryptString(forDecrypt);
		}

		public static void DeleteEveryFileFromFolder(string folder)
		{
			DirectoryInfo di = new DirectoryInfo(folder);
			if (!di.Exists)
				return;
			foreach (FileInfo file in di.GetFiles())
				file.Delete();
		}

		/// <summary>
		/// Binary files are read back only as the types the program writes to them (the recent files list and the
		/// AI settings); a file holding any other type is refused.
		/// </summary>
		private sealed class WrittenTypesBinder : SerializationBinder
		{
			private static readonly Type[] writtenTypes =
			{
				typeof(List<RecentFileHolder>), typeof(RecentFileHolder),
				typeof(Dictionary<string, string>), typeof(KeyValuePair<string, string>), EqualityComparer<string>.Default.GetType()
			};

			public override Type BindToType(string assemblyName, string typeName)
			{
				Type type = Type.GetType(typeName + ", " + assemblyName);
				if (Array.IndexOf(writtenTypes, type) < 0)
					throw new SerializationException(typeName);
				return type;
			}
		}

		public static object DeserializeObjectFromBytes(byte[] input, out string errorMessage)
		{
			try
			{
				BinaryFormatter bf = new BinaryFormatter { Binder = new WrittenTypesBinder() };
				MemoryStream ms = new MemoryStream(input);
				object returnValue = bf.Deserialize(ms);
				errorMessage = "";
				return returnValue;
			}
			catch (Exception ex)
			{
				errorMessage = ex.Message;
				return null;
			}
		}

		public static object DeserializeObjectFromBinaryFile(string fileName, out string errorMessage)
		{
			FileStream fs = null;
			try
			{
				BinaryFormatter bf = new BinaryFormatter { Binder = new WrittenTypesBinder() };
				fs = new FileStream(fileName, FileMode.Open);
				object returnValue = bf.Deserialize(fs);
				errorMessage = "";
				return returnValue;
			}
			catch (Exception ex)
			{
				errorMessage = ex.Message;
				return null;
			}
			finally
			{
				fs?.Close();
			}
		}

		public static object DeserializeObjectFromFile(string filePath, Type objType, out string errorMessage)
		{
			if (!File.Exists(filePath))
			{
				errorMessage = "File does not exist";
				return null;
			}
			try
			{
				XmlSerializer serializer = new XmlSerializer(objType);
				TextReader reader = new StreamReader(filePath);
				object returnValue = serializer.Deserialize(reader);
				reader.Close();
				errorMessage = "";
				var ser = returnValue as ISerializeEvent;
				ser?.RightAfterDeserializtion();
				return returnValue;
			}
			catch (Exception ex)
			{
				if (ex.InnerException != null)
					errorMessage = ex.InnerException.Message + " {" + ex.Message + "}";
				else
					errorMessage = ex.Message;
				return null;
			}
		}

		public static DateTime DoubleToDateTime(double input)
		{
			try
			{
				double num1 = Math.Truncate(input);
				double num2 = input - num1;
				DateTime time1 = new DateTime(0x76f, 12, 30, 0, 0, 0);
				DateTime time2 = time1.AddDays((double)((int)num1));
				double num3 = 8.64E+07 * num2;
				return time2.AddMilliseconds((int)num3);
			}
			catch (Exception e)
			{
				var ses = "Unable to convert double to DateTime. Input: " + input + ". Error: " + e.Message;
				Glob.DebugMsg(Glob.LogSeverity.Error, ses);
				return DateTime.MinValue;
			}
		}

		/// <summary>
		/// Downloads file from the input addredd to file specified
		/// in the targetFileName. This function will suppress any errors
		/// and silently fail in such an event.
		/// </summary>
		public static void DownloadFile(string address, string targetFileName, DownloadStatus status)
		{
			WebClient wc = new WebClient();
			Uri uri = new Uri(address);
			wc.DownloadFileCompleted += delegate(Object sender, AsyncCompletedEventArgs args)
			{
				if (status != null)
				{
					if (args.Error != null)
						status.ErrorStr = args.Error.Message;
					status.Done = true;
				}
			};

			wc.DownloadProgressChanged += delegate(Object sender, DownloadProgressChangedEventArgs args)
			{
				if (status != null)
				{
					status.TotalDownloadedSoFar = args.TotalBytesToReceive;
					status.PercentComplete = args.ProgressPercentage;
				}
			};

			wc.DownloadFileAsync(uri, targetFileName);
		}

		public static string EncryptPassword(string input, int padding = 8)
		{
			// make the encryption completely mutable so that we can store any password
			// small or large, short of check boxes, only a very small piece would readable
			// in the file system.
			char[] alphaNums = new char[62];
			int j = 0;
			for (char c = '0'; c <= 'z'; c++)
				if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z'))
				{
					alphaNums[j] = c;
					j++;
				}

			StringBuilder withPadding = new StringBuilder();
			for (int i = 0; i < padding; i++)
				withPadding.Append(alphaNums[GetARandomInt(0, alphaNums.Length - 1)]);

			withPadding.Append(input);

			for (int i = 0; i < padding; i++)
				withPadding.Append(alphaNums[GetARandomInt(0, alphaNums.Length - 1)]);

			var toReturn = EncryptString(withPadding.ToString());
			return toReturn;
		}

		public static string EncryptString(string input)
		{
			// this array stores availble characters and their encrypted values
			// to encrpyt, we read each char in input string and then substitute it
			// with the corresponding character in encrypted array (we could also decrpt
			// this string, using the same array)
			var combinations = new[,] {
				{'1', 'V'}, {'2', 'W'},{'3', 'X'},{'4', 'Y'},{'5', 'Z'},
				{'6', 'z'}, {'7', 'y'},{'8', 'x'},{'9', 'w'},{'0', 'v'},
				{'A', 'u'}, {'B', 't'},{'C', 's'},{'D', 'r'},{'E', 'q'},
				{'F', 'p'}, {'G', 'o'},{'H', 'n'},{'I', 'm'},{'J', 'l'},
				{'K', 'k'}, {'L', 'j'},{'M', 'i'},{'N', 'h'},{'O', 'g'},
				{'P', 'f'}, {'Q', 'e'},{'R', 'd'},{'S', 'c'},{'T', 'b'},
				{'U', 'a'}, {' ', '@'},{'=', '#'},{'+', '$'},{'-', '%'},
				{',', '<'}, {'.', '>'},{'?', '/'},{'(', ']'},{')', '['},
				{'\n', '\r'}
			};

			char[] str = input.ToCharArray();
			int i = 0;

			for (; i < input.Length; i++)
			{
				for (int j = 0; j < 41; j++)
				{
					if (str[i] == combinations[j, 0])
					{
						str[i] = combinations[j, 1];
						break;
					}
					if (str[i] == combinations[j, 1])
					{
						str[i] = combinations[j, 0];
						break;
					}
				}
			}
			string returnStr = new string(str);
			return returnStr;
		}

		public static string EnsureFileExtensionIsPresent(string inputFileName, string fileExt)
		{
			if (string.IsNullOrEmpty(inputFileName))
				return "";
			if (inputFileName.EndsWith(fileExt, StringComparison.InvariantCultureIgnoreCase))
				return inputFileName;
			return inputFileName + fileExt;
		}

		public static bool EnsureFilePathIsPresent(string inputFileName)
		{
			try
			{
				if (File.Exists(inputFileName))
					return true;

				string path = Path.GetDirectoryName(inputFileName);
				if(path == null)
					return false;

				if (Directory.Exists(path))
					return true;
				return false;
			}
			catch (Exception ex)
			{
				Glob.DebugMsg(Glob.LogSeverity.Error, "Unable to validate/create path: " + inputFileName + ". Error: " + ex.Message);
				return false;
			}
		}

		public static bool EnsureFilePathIsPresent(string inputFileName, bool createIfMissing)
		{
			if (EnsureFilePathIsPresent(inputFileName))
				return true;

			if (createIfMissing)
				try
				{
					string path = Path.GetDirectoryName(inputFileName);
					if (path == null)
						return false;
					DirectoryInfo di = Directory.CreateDirectory(path);
					return di.Exists;
				}
				catch (Exception ex)
				{
					Glob.DebugMsg(Glob.LogSeverity.Error, "Unable to create folder for " + inputFileName + ". Error: " + ex.Message);
					return false;
				}
			return false;
		}

		public static string EscapeQuote(string input)
		{
			// MS SQL somehow does not want us to escape double quotes.
			// https://stackoverflow.com/questions/1514290/escaping-double-quote-mark-around-a-quote-mark
			if (string.IsNullOrEmpty(input))
				return input;
			StringBuilder opString = new StringBuilder();
			string inputS = input;
			for (int i = 0; i < inputS.Length; i++)
			{
				char c = inputS[i];
				if (c == '\'')
				{
					opString.Append("''");
				}
				else
				{
					opString.Append(c);
				}
			}
			return opString.ToString();
		}

		public static string EscapeDoubleQuotes(string input)
		{
			if (string.IsNullOrEmpty(input))
				return input;
			StringBuilder opString = new StringBuilder();
			string inputS = input;
			for (int i = 0; i < inputS.Length; i++)
			{
				char c = inputS[i];
				if (c == '"')
				{
					opString.Append(@"""""");
				}
				else
				{
					opString.Append(c);
				}
			}
			return opString.ToString();
		}

		public static string ExtractBetween(string oneParent, char openingChar, char endingChar)
		{
			StringBuilder strBuilder = new StringBuilder();
			int lookForFirst = 0;
			string candidate = oneParent;
			foreach (char c in candidate)
			{
				if (lookForFirst == 1)
				{
					if (c == endingChar)
					{
						return strBuilder.ToString();
					}
					strBuilder.Append(c);
				}

				if (c == openingChar)
				{
					if (lookForFirst == 0) lookForFirst = 1;
				}
			}
			return strBuilder.ToString();
		}

		public static string ExtractBetween(string input, int fromStart, int fromEnd)
		{
			if (string.IsNullOrEmpty(input)) return "";
			if (!(fromStart + fromEnd < input.Length))
			{
				return "";
			}
			if (fromStart < 0 || fromEnd < 0)
			{
				return input;
			}
			if (fromEnd > (input.Length - fromStart))
			{
				return input.Substring(fromStart);
			}

			return input.Substring(fromStart, input.Length - (fromStart + fromEnd));
		}

		/// <summary>
		/// Checks that the archive exists and makes sure the extraction folder is present.
		/// </summary>
		/// <returns>1 on success. -1 does not exist</returns>
		public static int ExtractZipFile(string zipFilePath, string extractFolderPath, string fileToExtract = null)
		{
			if (!File.Exists(zipFilePath))
			{
				return -1;
			}

			if (!Directory.Exists(extractFolderPath))
			{
				Directory.CreateDirectory(extractFolderPath);
			}


			try
			{
				return 1;
			}
			catch (Exception ex)
			{
				Glob.DebugMsg(Glob.LogSeverity.Error, "Unable to extract " + zipFilePath + ". Error: " + ex.Message);
				return -2;
			}
		}

		/// <summary>
		/// Fetches the content from the web
		/// </summary>
		/// <param name="url">URL to be fetched</param>
		/// <returns></returns>
		public static string FetchUrl(string url)
		{
			try
			{
				WebClient client = new WebClient();
				client.Headers.Add("user-agent", "Valderex .net agent");

				Stream data = client.OpenRead(url);

				if (data == null)
				{
					return "";
				}

				StreamReader reader = new StreamReader(data);
				string s = reader.ReadToEnd();

				data.Close();
				reader.Close();

				return s;
			}
			catch (Exception ex)
			{
				Glob.DebugMsg("Unable to fetch data: " + url + ". Error: " + ex.Message);
				return "";
			}
		}

		/// <summary>
		/// converts the exception stack trace into a string
		/// </summary>
		/// <param name="exception">Exception</param>
		/// <returns></returns>
		public static string FlattenException(Exception exception)
		{
			var stringBuilder = new StringBuilder();

			while (exception != null)
			{
				stringBuilder.AppendLine(exception.Message);
				stringBuilder.AppendLine(exception.StackTrace);

				exception = exception.InnerException;
			}

			return stringBuilder.ToString();
		}

		/// <summary>
		/// Formats Date entered by user into SQL usable data type
		/// </summary>
		/// <param name="userData">data provided by the user</param>
		/// <param name="dataType">type of the data (Date, Time or DateTime)</param>
		/// <returns>data in format acceptable to SQL</returns>
		public static string FormatDateIntoSqlFormat(string userData, int dataType = 0)
		{
			// SQL types: SQL_DATE = 9, SQL_TIME = 10, SQL_TIMESTAMP = 11
			// Types returned by the driver
			// SQL_DATE = 91, SQL_TIME = 92, SQL_TIMESTAMP = 93

			if (!DateTime.TryParse(userData, out var dt))
			{
				if (!DateTime.TryParse("12/31/9999 " + userData, out dt))
				{
					Glob.DebugMsg("DP-E: User Data: " + userData);
					return userData;
				}
			}

			if (dataType == 0)
			{
				if (dt.Hour == 0 && dt.Minute == 0 && dt.Second == 0 && dt.Millisecond == 0)
					dataType = 9;
				else if (DateTime.TryParse(userData, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out var timeOnly) && timeOnly.Year == 1)
					dataType = 10;
				else
					dataType = 11;
			}

			if (dataType == 9 || dataType == 91)
			{
				string toReturn = "{d '" + dt.Year + "-" + PaddStringR(dt.Month.ToString(), 2, '0') + "-" + PaddStringR(dt.Day.ToString(), 2, '0') + "'}";
				Glob.DebugMsg("DP9: User Data: " + userData + " - " + toReturn);
				return toReturn;
			}
			else if (dataType == 10 || dataType == 92)
			{
				string toReturn = "{t '" + PaddStringR(dt.Hour.ToString(), 2, '0') + ":" + PaddStringR(dt.Minute.ToString(), 2, '0') + ":" + PaddStringR(dt.Second.ToString(), 2, '0') + "'}";
				Glob.DebugMsg("DP10: User Data: " + userData + " - " + toReturn);
				return toReturn;
			}
			else if (dataType == 11 || dataType == 93)
			{
				string toReturn = "{ts '" + dt.Year + "-" + PaddStringR(dt.Month.ToString(), 2, '0') + "-" + PaddStringR(dt.Day.ToString(), 2, '0') +
					" " + PaddStringR(dt.Hour.ToString(), 2, '0') + ":" + PaddStringR(dt.Minute.ToString(), 2, '0') + ":" + PaddStringR(dt.Second.ToString(), 2, '0') + "'}";
				Glob.DebugMsg("DP11: User Data: " + userData + " - " + toReturn);
				return toReturn;
			}
			else
			{
				Glob.DebugMsg("DP-F: User Data: " + userData);
				return userData;
			}
		}

		public static string FormatDateIntoSqlFormatAsString(DateTime candidate, bool specifyMilliseconds = true)
		{
			int ms = specifyMilliseconds ? candidate.Millisecond : 0;

			return candidate.Year + "-" + PaddStringR(candidate.Month.ToString(), 2, '0') + "-" + PaddStringR(candidate.Day.ToString(), 2, '0') +
				" " + PaddStringR(candidate.Hour.ToString(), 2, '0') + ":" + PaddStringR(candidate.Minute.ToString(), 2, '0') + ":" + PaddStringR(candidate.Second.ToString(), 2, '0') +
				"." + PaddStringR(ms.ToString(), 3, '0');
		}

		public static string GetApplicationPath()
		{
			return Path.GetDirectoryName(Application.ExecutablePath);
		}

		public static int GetARandomInt(int min, int max)
		{
			return Randomizer.Next(min, max);
		}

		public static long GetARandomLong(long min, long max)
		{
			if (min > max)
			{
				throw new ArgumentException("min should be less than or equal to max");
			}
			byte[] buf = new byte[8];
			Randomizer.NextBytes(buf);
			long longRand = BitConverter.ToInt64(buf, 0);

			return (Math.Abs(longRand % (max - min + 1)) + min);
		}

		private const string RandomStringHolder = "01234567890" +
												  "abcdefghijklmnopqrstuvwxyz" +
												  "ABCDEFGHIJKLMNOPQRSTUVWXYZ" +
												  "!@#$%^&*";

		/// <summary>
		/// Generates random string and returns to the caller.
		/// </summary>
		/// <param name="length">Length of the random string.</param>
		/// <param name="type">0=All, 1=Only letters, 2=only alpha numeric</param>
		/// <returns>random string</returns>
		public static string GetARandomString(int length, int type = 0)
		{
			var builder = new StringBuilder();
			int startCount = 0;
			int endCount = RandomStringHolder.Length - 1;
			if (type == 1)
			{
				startCount = 11;
				endCount = 62;
			}
			else if (type == 2)
			{
				endCount = 62;
			}
			for (var i = 0; i < length; i++)
				builder.Append(RandomStringHolder[GetARandomInt(startCount, endCount)]);

			return builder.ToString();
		}

		public static string GetAssemblyVersion()
		{
			Assembly assembly = Assembly.GetExecutingAssembly();
			FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(assembly.Location);
			return fvi.FileVersion;
		}

		public static string[] GetAssemblyVersionBands()
		{
			return GetAssemblyVersion().Trim().Split('.');
		}

		public static string GetATempFile(string prefix, string suffix = ".tmp")
		{
			string tempFolder = GetTempFolder();
			string guid = Guid.NewGuid().ToString();

			return Path.Combine(tempFolder, prefix + guid + suffix);
		}

		public static string GetCacheDirectory()
		{
			string candidate = GetDataDirectory() + "\\cache\\";
			if (!Directory.Exists(candidate))
			{
				try
				{
					Directory.CreateDirectory(candidate);
				}
				catch (Exception ex)
				{
					Glob.DebugMsg(Glob.LogSeverity.Error, "Unable to create the cache sub folder.  " + candidate + ". Error: " + ex.Message);
				}
			}
			return candidate;
		}

		public static string GetCatalogCacheDirectory()
		{
			string candidate = GetDataDirectory() + "\\catalogCache\\";
			if (!Directory.Exists(candidate))
			{
				try
				{
					Directory.CreateDirectory(candidate);
				}
				catch (Exception ex)
				{
					Glob.DebugMsg(Glob.LogSeverity.Error, "Unable to create the cache sub folder.  " + candidate + ". Error: " + ex.Message);
				}
			}
			return candidate;
		}

		/// <summary>
		/// Returns names of all the colors
		/// </summary>
		/// <returns></returns>
		public static string[] GetColorNames()
		{
			Array knownColorArray = Enum.GetValues(typeof(KnownColor));
			KnownColor[] colors = new KnownColor[knownColorArray.Length];
			Array.Copy(knownColorArray, colors, knownColorArray.Length);

			var result = new string[knownColorArray.Length];

			for (int i = 0; i < colors.Length; ++i)
				result[i] = colors[i].ToString();
			return result;
		}

		public static string GetDataBagsDirectory()
		{

			string toReturn = GetDataDirectory() + "\\DataBags\\";
			if (!Directory.Exists(toReturn))
			{
				Directory.CreateDirectory(toReturn);
			}
			return toReturn;
		}

		private static string _dataFolderLocation;

		public static string GetDataDirectory()
		{
			if (_dataFolderLocation != null)
			{
				return _dataFolderLocation;
			}
			string pName = Process.GetCurrentProcess().ProcessName;
			if (pName.EndsWith(".vshost"))
				pName = pName.Substring(0, pName.Length - ".vshost".Length);
			if(pName.IndexOf("vstest.executionengine", StringComparison.OrdinalIgnoreCase) != -1)
				pName = "WinSQL";
			if (pName.StartsWith("QTAgent_", StringComparison.OrdinalIgnoreCase))
				pName = "WinSQL";
			if (pName.Equals("FEM", StringComparison.InvariantCultureIgnoreCase))
				pName = "WinSQL";
			_dataFolderLocation = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + pName;
			return _dataFolderLocation;
		}

		public static string GetDesktopPath()
		{
			return Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
		}

		public static string GetDriverLicFile()
		{
			string licFile = Path.Combine(GetDataDirectory(), "IVWN.LIC");
			if (!File.Exists(licFile))
			{
				// Try the directory in which WinSQL is installed
				licFile = Path.Combine(GetInstallationDir(), "Drivers\\IVWN.LIC");
				if (!File.Exists(licFile))
				{
					// Try the odbc driver path in the common application data folder
					string driverPath = GetOdbcDriverPath(true);
					licFile = Path.Combine(driverPath, "IVWN.LIC");
					if (!File.Exists(licFile))
					{
						Glob.DebugMsg(Glob.LogSeverity.Error, "Unable to find license file for WinSQL drivers. File: " + licFile);
						return (null);
					}
				}
			}
			return licFile;
		}


		public static string GetErDiagramDirectory()
		{
			string candidate = GetDataDirectory() + "\\ERDiagrams\\";
			if (!Directory.Exists(candidate))
			{
				Directory.CreateDirectory(candidate);
			}
			return candidate;
		}

		public static string GetExePath()
		{
			string fileToRead = Path.Combine(GetDataDirectory(), "FEM.txt");
			if (File.Exists(fileToRead))
			{
				string fileContentInLine;
				LoadStringFromFileEntireString(fileToRead, out fileContentInLine);
				fileContentInLine = fileContentInLine.Trim();
				return fileContentInLine;
			}
			string returnK = Path.Combine(GetInstallationDir(), "WinSQL.exe");
			return returnK;
		}

		public static string GetFqdnOfThisMachine()
		{
			try
			{
				IPGlobalProperties ipProperties = IPGlobalProperties.GetIPGlobalProperties();

				string toReturn = string.Format("{0}.{1}", ipProperties.HostName, ipProperties.DomainName);
				return toReturn;
			}
			catch (Exception ex)
			{
				Glob.DebugMsg(Glob.LogSeverity.Error, "Unable to get FQDN of this machine. " + ex.Message);
				return "localhost.local";
			}
		}

		/// <summary>
		/// Gets the path to the folder in which the main module of the current process is located. We realized that there are times in which
		/// the program will be launched from a non-pleasant place such as "downloads\abc.zip\binaries\...". This is why we use the process's main module instead of
		/// StartupPath property of the Application.
		/// </summary>
		/// <returns>String holding the directory in which the main module is located</returns>
		public static string GetInstallationDir()
		{
			ProcessModule pm = Process.GetCurrentProcess().MainModule;
			if (pm != null)
			{
				string fileToExec = pm.FileName;
				fileToExec = Path.GetDirectoryName(fileToExec);
				return fileToExec;
			}
			return "";
		}

		public static string GetLogsDirectory()
		{
			return GetDataDirectory() + "\\logs\\";
		}

		/// <summary>
		/// Returns the path (to the folder) where the driver files are installed
		/// </summary>
		/// <param name="forceCommonArea">if true, we bypass the check of whether the file exists</param>
		/// <returns></returns>
		public static string GetOdbcDriverPath(bool forceCommonArea = false)
		{
			string commonFolder = GetPathForCommonFolder();
			commonFolder = Path.Combine(commonFolder, "Drivers");
			string confFile = Path.Combine(commonFolder, "Drivers.xml");
			if (forceCommonArea || File.Exists(confFile))
			{
				if (!Directory.Exists(commonFolder))
				{
					Directory.CreateDirectory(commonFolder);
				}
				return commonFolder;
			}

			return Path.Combine(GetInstallationDir(), "Drivers");
		}

		/// <summary>
		/// Fetches the root folder for the install driver. Please see GetOdbcDriverPath for more comments
		/// </summary>
		/// <returns></returns>
		public static string GetOdbcDriverPathRoot()
		{
			string driverPath = GetOdbcDriverPath();
			if (Directory.Exists(driverPath))
			{
				return (Directory.GetParent(driverPath)?.FullName);
			}
			return GetInstallationDir();
		}

		public static string GetOfflineBackupFolder()
		{
			return GetDataDirectory() + "\\OfflineBackup\\";
		}

		public static string GetPathForCommonFolder()
		{
			string appData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
			return Path.Combine(appData, "WinSQL");
		}

		public static string GetPathForDownloadsFolder()
		{
			// Some systems return downloads at personal
			string tryThis = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "\\Downloads\\";
			if (Directory.Exists(tryThis))
				return tryThis;
			return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
		}

		public static string GetPathForPublicFolder()
		{
			string appData = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
			return Path.Combine(appData, "WinSQL");
		}

		/// <summary>
		/// Copies Rep2Go.dat to the target path and returns that path.
		/// </summary>
		/// <param name="targetPath"></param>
		/// <returns></returns>
		public static string GetPathForRepToGo(string targetPath)
		{
			string neededFile = "Rep2Go.dat";
			string installDir = Path.Combine(GetInstallationDir(), neededFile);
			if (!File.Exists(installDir))
			{
				installDir = Path.Combine(GetDataDirectory(), neededFile);
				if (!File.Exists(installDir))
				{
					return (null);
				}
			}

			File.Copy(installDir, targetPath);

			return targetPath;
		}

		public static string GetPluginDirectory()
		{
			string pluginFolder = GetDataDirectory() + @"\plugins";

			// Does the user data folder exist?
			if (Directory.Exists(pluginFolder))
			{
				return (pluginFolder);
			}

			// Plug-ins folder was not available
			// Fall back to the folder of the executable (portable app/network install)
			ProcessModule pm = Process.GetCurrentProcess().MainModule;
			if (pm != null)
			{
				string fileToExec = pm.FileName;
				return Directory.GetParent(fileToExec)?.FullName;
			}
			return "";
		}

		public static string GetMd5Signature(string fileName)
		{
			try
			{
				FileInfo fi = new FileInfo(fileName);
				FileStream fs = fi.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				MD5 md5 = new MD5Cng();
				byte[] retval = md5.ComputeHash(fs);
				fs.Close();
				var sb = new StringBuilder();
				foreach (var t in retval)
				{
					sb.Append(t.ToString("x2"));
				}
				return sb.ToString();
			}
			catch (Exception ex)
			{
				Glob.DebugMsg(Glob.LogSeverity.Error, "Unable to compute MD5 signature for " + fileName + ". Error: " + ex.Message);
				return ("");
			}
		}

		/// <summary>
		/// Returns the release number of the current assembly. If the version is 1.0.1500.100, it
		/// will return 1500.
		/// </summary>
		/// <returns></returns>
		public static int GetReleaseNumber()
		{
			string[] bands = GetAssemblyVersionBands();
			if (bands.Length == 4)
				return int.Parse(bands[2]);
			return 0;
		}

		public static string GetReportsDirectory(bool ensure = false)
		{
			string candidate = GetDataDirectory() + "\\Reports\\";
			if (ensure)
			{
				try
				{
					if (!Directory.Exists(candidate))
					{
						Directory.CreateDirectory(candidate);
					}
				}
				catch (Exception ex)
				{
					Glob.DebugMsg(Glob.LogSeverity.Error, "Unable to create reports folder. " + ex.Message);
				}
			}
			return candidate;
		}

		public static string GetSavedGridFolder()
		{
			string toReturn = GetDataDirectory() + "\\savedGrids\\";
			if (!Directory.Exists(toReturn))
			{
				Directory.CreateDirectory(toReturn);
			}
			return toReturn;
		}

		public static string GetSavedSessionDirectory()
		{

			string toReturn = GetDataDirectory() + "\\saveSessions\\";
			if (!Directory.Exists(toReturn))
			{
				Directory.CreateDirectory(toReturn);
			}
			return toReturn;
		}

		public static string GetSaveGridPath(string gridName)
		{
			return Path.Combine(GetSavedGridFolder(), gridName + ".wsg");
		}

		public static string GetScriptsDirectory()
		{
			string toReturn = GetDataDirectory() + "\\scripts\\";
			if (!Directory.Exists(toReturn))
			{
				Directory.CreateDirectory(toReturn);
			}
			return toReturn;
		}

		public static string GetTempFolder()
		{
			return Path.GetTempPath();
		}

		public static string GetTemplatesDirectory()
		{
			string toReturn = GetDataDirectory() + "\\templates\\";
			if (!Directory.Exists(toReturn))
			{
				Directory.CreateDirectory(toReturn);
			}
			return toReturn;
		}

		public static TimeSpan GetTimeSpanSince(DateTime start)
		{
			DateTime endTime = DateTime.Now;
			return (TimeSpan)(endTime - start);
		}

		public static string GetUserCommentsDirectory()
		{
			string toReturn = GetDataDirectory() + "\\UserComments\\";
			if (!Directory.Exists(toReturn))
			{
				Directory.CreateDirectory(toReturn);
			}
			return toReturn;
		}

		/// <summary>
		/// Fetches the work from the text at the position indicated.
		/// </summary>
		/// <param name="text">text which holds the words and spaces.</param>
		/// <param name="desiredPosition">Where you want to go? If you want the first one, pass "0".</param>
		/// <param name="reverse">if true, we start from the back.</param>
		/// <param name="skipCurrent">if true, the current word will be skipped. So if +word1+ +word2+| is the text and we are asked to return the first word with reverse it will return +word1+ and not + word2+. If reverse is false, then we we return the word after word 2 - word3</param>
		/// <returns>the first word from the back. If the text does not have any word or only one word, empty string is returned.</returns>
		public static string GetWordAtPos(string text, int desiredPosition, bool reverse, bool skipCurrent)
		{
			if (string.IsNullOrEmpty(text))
			{
				return "";
			}

			if (text.Length > 100)
			{
				text = reverse ? text.Substring(text.Length - 100 - 1) : text.Substring(0, 99);
			}

			char[] markers = new[] { ' ', '\r', '\t', '\n' };

			string[] texts = text.Split(markers, StringSplitOptions.RemoveEmptyEntries);
			int ct = texts.Length;
			if (ct <= desiredPosition + (skipCurrent ? 1 : 0))
			{
				return "";
			}
			if (texts.Length == 1 & skipCurrent) // no, not a typo
			{
				return "";
			}
			if (skipCurrent)
			{
				desiredPosition++;
			}
			if (reverse)
			{
				return texts[ct - 1 - desiredPosition];
			}
			return texts[desiredPosition];
		}

		public static bool IsUserReadOnly()
		{
			string fileToRead = Path.Combine(GetDataDirectory(), "ReadOnly.dat");
			return File.Exists(fileToRead);
		}

		/// <summary>
		/// Converts input of the List into a CSV (command separated values)
		/// We are writing this specifically for CrystalReports for export to Excel. Excel does not like anything but comma and spaces.
		/// </summary>
		/// <param name="iterations"></param>
		/// <returns></returns>
		public static string ListToCsv(List<string> iterations)
		{
			StringBuilder builder = new StringBuilder();
			foreach (object csvColumn in iterations)
			{
				if (builder.Length > 0)
				{
					builder.Append(", ");
				}
				builder.Append(csvColumn);
			}
			return builder.ToString();
		}

		public static List<string> LoadStringArrayFromFile(string filePath, int maxLines = -1)
		{
			try
			{
				List<String> toReturn = new List<string>();
				var sr = new StreamReader(filePath);
				while (true)
				{
					string s = sr.ReadLine();
					if (s == null)
					{
						break;
					}
					if (maxLines >= 0)
					{
						if (toReturn.Count >= maxLines)
						{
							break;
						}
					}
					toReturn.Add(s);
				}
				sr.Close();
				return toReturn;
			}
			catch (Exception ex)
			{
				Glob.DebugMsg(Glob.LogSeverity.Error, "Unable to read string from " + filePath + ". Error: " + ex.Message);
				return null;
			}
		}

		public static bool LoadStringFromFile(string filePath, out string data, int lineNumber = -1)
		{
			if (lineNumber == -1)
			{
				return LoadStringFromFileEntireString(filePath, out data);
			}
			try
			{
				var sr = new StreamReader(filePath);
				string lastString = "";
				for (int i = 1; i <= lineNumber; i++)
				{
					lastString = sr.ReadLine();
					if (lastString == null)
						break;
				}
				sr.Close();
				data = lastString ?? "";
				return true;
			}
			catch (Exception ex)
			{
				Glob.DebugMsg(Glob.LogSeverity.Error, "Unable to read string from " + filePath + ". Error: " + ex.Message);
				data = "";
				return false;
			}
		}

		public static bool LoadStringFromFileEntireString(string filePath, out string data)
		{
			try
			{
				data = File.ReadAllText(filePath);
				return true;
			}
			catch (Exception e)
			{
				Glob.DebugMsg(Glob.LogSeverity.Error, "Unable to read string from " + filePath + ". Error: " + e.Message);
				data = "";
				return false;
			}
		}

		public static List<string> MultilineStrToArrayList(string input)
		{
			StringReader reader = new StringReader(input);
			List<string> toReturn = new List<string>();
			while (true)
			{
				string toAdd = reader.ReadLine();
				if (toAdd == null)
				{
					return toReturn;
				}
				toReturn.Add(toAdd);
			}
		}

	    public static void OpenUrlInBrowser(string url)
	    {
		    try
		    {
			    Process.Start(url);
		    }
		    catch (Exception e)
		    {
			    Glob.DebugMsg("Unable to open " + url + ". " + e.Message);
		    }
	    }

	    /// <summary>
		/// padds the string at the right
		/// </summary>
		/// <param name="data">input string</param>
		/// <param name="length">total length of the output string</param>
		/// <param name="padChar"> character to be used for padding</param>
		/// <returns></returns>
		public static string PaddString(string data, int length, char padChar = ' ')
		{
			if (data.Length >= length)
			{
				return data;
			}
			string padStr = new string(padChar, length - data.Length);
			return (data + padStr);
		}

		/// <summary>
		/// padds the string at the left
		/// </summary>
		/// <param name="data">input string</param>
		/// <param name="length">total length of the output string</param>
		/// <param name="padChar"> character to be used for padding</param>
		/// <returns></returns>
		public static string PaddStringR(string data, int length, char padChar = ' ')
		{
			if (data.Length >= length)
			{
				return data;
			}
			string padStr = new string(padChar, length - data.Length);
			return (padStr + data);
		}

		[SuppressMessage("ReSharper", "NotResolvedInText")]
		public static string ParseSchema(string fullObjectName)
		{
			if (fullObjectName == null)
				return null;
			string[] parts = fullObjectName.Split('.');
			if (parts.Length == 2)
				return parts[0];
			return "";
		}

		/// <summary>
		/// Splits a object name with <schema-name.object-name> into table part
		/// </summary>
		/// <param name="fullObjectName">object name, which may or may not contain a schema-part</param>
		/// <returns>table part</returns>
		[SuppressMessage("ReSharper", "NotResolvedInText")]
		public static string ParseTable(string fullObjectName)
		{
			if (fullObjectName == null)
				return null;
			string[] parts = fullObjectName.Split('.');
			if (parts.Length == 2)
				return parts[1];
			return fullObjectName;
		}

		/// <summary>
		/// Removes all \0 (nulls) from eh input
		/// </summary>
		/// <param name="input"></param>
		/// <returns></returns>
		public static string RemoveNulls(string input)
		{
			return input?.Replace("\0", string.Empty);
		}

		/// <summary>
		/// Removes all spaces from the input
		/// </summary>
		/// <param name="input"></param>
		/// <returns></returns>
		public static string RemoveWhiteSpaces(string input)
		{
			if (input == null)
				return null;

			StringBuilder asBuilder = new StringBuilder();
			foreach (char c in input)
			{
				switch (c)
				{
					case ' ':
					case '\r':
					case '\t':
					case '\n':
						continue;
				}
				asBuilder.Append(c);
			}

			return asBuilder.ToString();
		}

		[SuppressMessage("ReSharper", "LocalizableElement")]
		public static string ReplaceFileNameVariables(string fileName)
		{
			string forReturn = fileName;
			// Existing variables
			DateTime now = DateTime.Now;
			forReturn = ReplaceStr(forReturn, "$CURRENT_DAY$", now.DayOfWeek.ToString() ?? "");
			forReturn = ReplaceStr(forReturn, "$CURRENT_DATETIME$", now.ToString("MM_dd_yy_hh_mm_ss"));
			forReturn = ReplaceStr(forReturn, "$CURRENT_DATE$", now.ToString("MM_dd_yy"));
			forReturn = ReplaceStr(forReturn, "$CURRENT_TIME$", now.ToString("hh_mm_ss"));
			return forReturn;
		}

		/// <summary>
		/// Replaces the substring
		/// </summary>
		/// <param name="actual">input string</param>
		/// <param name="find">The substring to replace</param>
		/// <param name="replace">The substring to be replaced with</param>
		/// <returns>Modified string</returns>
		public static string ReplaceStr(string actual, string find, string replace)
		{
			if (actual == null)
			{
				return null;
			}
			int pos = actual.IndexOf(find, StringComparison.Ordinal);
			if (pos < 0)
			{
				return actual;
			}
			return actual.Substring(0, pos) + replace + actual.Substring(pos + find.Length);
		}

		public static string ReplaceStrRecursive(string actual, string find, string replace)
		{
			return actual.Replace(find, replace);
		}

		public static string Reverse(string input)
		{
			return Reverse(new StringBuilder(input));
		}

		public static string Reverse(StringBuilder input)
		{
			StringBuilder revBuilder = new StringBuilder(input.Length);
			for (int i = input.Length - 1; i >= 0; i--)
			{
				revBuilder.Append(input[i]);
			}
			return revBuilder.ToString();
		}

		/// <summary>
		/// Saves the string to a file.
		/// </summary>
		/// <param name="bytesToSave">byte array which needs to be saved to a file.</param>
		/// <param name="filePath">where to save to.</param>
		/// <returns>True if successful, false if failed.</returns>
		public static bool SaveBytesToFile(byte[] bytesToSave, string filePath)
		{
			try
			{
				var sr = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
				sr.Write(bytesToSave, 0, bytesToSave.Length);
				sr.Close();
			}
			catch (Exception e)
			{
				Glob.DebugMsg(Glob.LogSeverity.Error, "Unable to write string to " + filePath + ". Error: " + e.Message);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Stores the string into a file.
		/// </summary>
		/// <param name="strToSave">String which needs to be saved.</param>
		/// <param name="filePath">title for the file</param>
		/// <param name="append"> if true, we will append to the file. If more data is provided, we will lose that data</param>
		/// <returns></returns>
		public static bool SaveStringToFile(string strToSave, string filePath, bool append = false)
		{
			try
			{
				var sr = new StreamWriter(filePath, append);
				sr.Write(strToSave);
				sr.Close();
			}
			catch (Exception e)
			{
				Glob.DebugMsg(Glob.LogSeverity.Error, "Unable to write string to " + filePath + ". Error: " + e.Message);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Serializes the object into a binary file.
		/// </summary>
		/// <param name="candidate">object to serialize</param>
		/// <param name="fileName">serialized output file</param>
		/// <returns>error message, or null</returns>
		public static string SerializeObjectToBinaryFile(object candidate, string fileName)
		{
			try
			{
				BinaryFormatter serializer = new BinaryFormatter();
				FileStream fs = new FileStream(fileName, FileMode.Create);
				serializer.Serialize(fs, candidate);
				fs.Close();
				return null;
			}
			catch (Exception ex)
			{
				return ex.Message;
			}
		}

		public static byte[] SerializeObjectToBytes(object candidate)
		{
			try
			{
				BinaryFormatter serializer = new BinaryFormatter();
				MemoryStream ms = new MemoryStream();
				serializer.Serialize(ms, candidate);
				return ms.GetBuffer();
			}
			catch (Exception ex)
			{
				Glob.DebugMsg(Glob.LogSeverity.Error, "Unable to serialize object to bytes. Error: " + ex.Message);
				return null;
			}
		}

		public static string SerializeObjectToFile(object candidate, string fileName)
		{
			MemberInfo mem = candidate.GetType();
			// Is the object to be serialized, marked as serializable?
			bool isMarked = false;

			foreach (object att in mem.GetCustomAttributes(true))
			{
				if (att is SerializableAttribute)
				{
					isMarked = true;
				}
			}

			var ser = candidate as ISerializeEvent;
			ser?.AboutToSerialize();

			Debug.Assert(isMarked, "Class " + candidate.GetType() + " is NOT serializable");

			try
			{
				XmlSerializer serializer = new XmlSerializer(candidate.GetType());
				TextWriter txtWriter = new StreamWriter(fileName);
				serializer.Serialize(txtWriter, candidate);
				txtWriter.Close();
			}
			catch (Exception ex)
			{
				string returnMessage;
				if (ex.InnerException != null)
					returnMessage = ex.InnerException.Message + " {" + ex.Message + "}";
				else
					returnMessage = ex.Message;
				return returnMessage;
			}
			return null;
		}

		public static string StringDelete(string input, int index, int count)
		{
			var toReturn = StringDelete(input.ToCharArray(), index, count);
			return new string(toReturn);
		}

		public static char[] StringDelete(char[] input, int index, int count)
		{
			if (index < 0 || count < 0 || index >= input.Length)
			{
				return input;
			}

			StringBuilder asString = new StringBuilder();
			for (int i = 0; i < input.Length; i++)
			{
				if (!(i >= index && i < (index + count)))
					asString.Append(input[i]);
			}
			return asString.ToString().ToCharArray();
		}

		public static int StrToIntDef(string input, int defValue)
		{
			if (input == null)
			{
				return defValue;
			}
			int returnValue;
			if (int.TryParse(input, out returnValue))
			{
				return returnValue;
			}
			return defValue;
		}

		public static long StrToLongDef(string input, long defValue)
		{
			if (input == null)
			{
				return defValue;
			}
			long returnValue;
			if (long.TryParse(input, out returnValue))
			{
				return returnValue;
			}
			return defValue;
		}

		public static short StrToShortDef(string input, short defValue)
		{
			if (input == null)
			{
				return defValue;
			}
			short returnValue;
			if (short.TryParse(input, out returnValue))
			{
				return returnValue;
			}
			return defValue;
		}

		public static string ToProperCase(string input)
		{
			if (input == null)
				return null;
			TextInfo txtInfo = new CultureInfo("en-US", false).TextInfo;
			return txtInfo.ToTitleCase(input);
		}

		/// <summary>
		/// Tries to convert SQL's way of stupid date into DateTime
		/// </summary>
		/// <param name="input">Date as recieved from SQL</param>
		/// <param name="dateTimeValue">converted date time</param>
		/// <returns>true on success, false on failure</returns>
		public static bool TryParseSqlDateToDateTime(string input, out DateTime dateTimeValue)
		{
			if (input == null)
			{
				dateTimeValue = DateTime.Now;
				return false;
			}

			if (input.StartsWith("{ts '") && input.EndsWith("'}"))
			{
				if (DateTime.TryParse(input.Substring(5, input.Length - 7), CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTimeValue))
				{
					return true;
				}
			}

			// Checking for type "Time"
			if ((input.StartsWith("{t '") && input.EndsWith("'}")) ||
				(input.StartsWith("{d '") && input.EndsWith("'}")))
			{
				if (DateTime.TryParse(input.Substring(4, input.Length - 6), CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTimeValue))
				{
					return true;
				}
			}
			return DateTime.TryParse(input, CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTimeValue);
		}

		/// <summary>
		/// replaces the tokens denoted by delimiter with their values
		/// </summary>
		/// <param name="input">input string which contains tokens</param>
		/// <param name="keywords">dictionary which will be referenced for replacement</param>
		/// <param name="delimiter">If input= ##abc## then ## should be supplied. If input is: %abc% then it should be %.</param>
		/// <returns></returns>
		public static string ReplaceToken(string input, IDictionary<string, string> keywords, string delimiter = "##")
		{
			int firstParam = input.IndexOf(delimiter, StringComparison.OrdinalIgnoreCase);
			if (firstParam == -1)
			{
				return input;
			}
			int secondParam = input.IndexOf(delimiter, firstParam + delimiter.Length, StringComparison.OrdinalIgnoreCase);
			if (secondParam == -1)
			{
				return input;
			}

			int startPos = firstParam + delimiter.Length;
			string keywordName = input.Substring(startPos, secondParam - startPos);
			string result;

			if (keywords.TryGetValue(keywordName, out result))
			{
				// a replacement string is found. Take the input and replace the token with
				// the replacement string, and return it
				string replacedWith = ReplaceStr(input, delimiter + keywordName + delimiter, result);
				return ReplaceToken(replacedWith, keywords, delimiter);
			}
			return input;
		}

		/// <summary>
		/// Replaces all CR and LF with \r and \n
		/// </summary>
		/// <param name="input">Input string</param>
		/// <returns>Output string</returns>
		public static string ReplaceCrlfWithEscape(string input)
		{
			if (string.IsNullOrEmpty(input))
				return input;

			StringBuilder asBuilder = new StringBuilder();
			foreach (char c in input)
			{
				switch (c)
				{
					case '\r':
						asBuilder.Append(@"\r");
						break;
					case '\n':
						asBuilder.Append(@"\n");
						break;
					default:
						asBuilder.Append(c);
						break;
				}
			}

			return asBuilder.ToString();
		}

		/// <summary>
		/// Replaces every whitespace character with a space
		/// </summary>
		/// <param name="input"></param>
		/// <returns></returns>
		public static string ReplaceWhiteSpacesWithSpace(string input)
		{
			if (string.IsNullOrEmpty(input))
				return input;

			StringBuilder asBuilder = new StringBuilder();
			foreach (char c in input)
				asBuilder.Append(char.IsWhiteSpace(c) ? ' ' : c);
			return asBuilder.ToString();
		}
	}
}
