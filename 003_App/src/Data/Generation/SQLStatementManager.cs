using System;
using System.Collections.Generic;
using System.IO;
using App.DataBagWizard;
using App.Core;
using Controls;
using System.Windows.Forms;

namespace Data.Generation {

	class FileBrowser {
		public List<string> GetFileNames(bool withExtension) {
            string folder = FileHelper.GetQueriesFolder();
			var names = new List<string>();
			
			string[] files = Directory.GetFiles(folder, "*.sql");
			
			foreach (string file in files) {
				names.Add(withExtension ? Path.GetFileName(file) : Path.GetFileNameWithoutExtension(file));
			}
			
			return names;
		}

		internal void ShowItemDialog(IWin32Window owner, string name) {
			string path = FileHelper.GetQueryFilePath(name);
			var viewer = new GridViewerForm { Text = name };
			viewer.ShowFile(owner, path);
		}
	}
}

namespace Data.Generation {
	
	internal class ClipboardActions {
		internal static FilterableDataGrid GetDataOwner(object sender) {
			var grid = sender as FilterableDataGrid;

			if(grid != null) {
				return grid;
			}

			var item = sender as ToolStripItem;

			if(item == null || item.GetCurrentParent() == null) return null;
			
			object parent = item.GetCurrentParent();
				
			if(parent is ToolStripDropDownMenu) {
				var menu = parent as ToolStripDropDownMenu;
					
				if(menu.OwnerItem != null) {
					item = menu.OwnerItem;
				}
			}

			// For an item inside a drop-down menu, the grid comes from the Tag of the strip that
			// owns the menu item.
			return item.GetCurrentParent().Tag as FilterableDataGrid;
		}

		internal static void ExportFromItem( object sender) {
			FilterableDataGrid grid = GetDataOwner(sender);
			if(grid == null) return;
			
			// Clears the clipboard first so the export does not pick up older clipboard content.
			Clipboard.Clear();
			
			grid.CopySelection(3);
			var dialog = new App.Connections.ExportDialog();
			dialog.Initialize(true, "");
			if (!dialog.Confirm()) return;
			dialog.Run();
		}
		
	}
}

namespace Data.Generation {
	class TempFileCleaner {
		private static TempFileCleaner instance;
		
		internal static TempFileCleaner GetInstance() { return instance ?? (instance = new TempFileCleaner()); }
		
		private readonly List<string> trackedFiles = new List<string>();

		private TempFileCleaner() {
		}

		internal void TrackTempFile(string path) {
			trackedFiles.Add(path);
		}

		internal void DeleteTrackedFiles() {
			// Files that fail to delete stay in the list, and a later call tries them again.
			foreach (string path in trackedFiles) {
				try {
					File.Delete(path);
				} catch (Exception ex) {
					Console.WriteLine(@"Error updating the local copy of " + path + @", will try again. " + ex.Message);
				}
			}
		}
	}
}

namespace Data.Generation {
	/// <summary>
	/// Puts a limit on the amount of time a user can use WinSQL.
	/// </summary>
	
	class LicenseChecker {
		private readonly List<ProductVersion> versions;
		private const string DefaultVersion = "21.0";
		
		internal LicenseChecker() {
			versions = new List<ProductVersion> {
				new ProductVersion(26, "21.0"),
				new ProductVersion(25, "20.0"),
				new ProductVersion(24, "19.0"),
				new ProductVersion(23, "18.0"),
				new ProductVersion(22, "17.0"),
				new ProductVersion(21, "16.0"),
				new ProductVersion(20, "15.0"),
				new ProductVersion(19, "14.0"),
				new ProductVersion(18, "13.0"),
				new ProductVersion(17, "12.0"),
				new ProductVersion(16, "11.0"),
				new ProductVersion(15, "10.0"),
				new ProductVersion(14, "9.0"),
				new ProductVersion(13, "8.0"),
				new ProductVersion(12, "7.0"),
				new ProductVersion(11, "6.0"),
				new ProductVersion(10, "5.0"),
				new ProductVersion(9, "4.0"),
				new ProductVersion(8, "3.0"),
				new ProductVersion(7, "2.0"),
				new ProductVersion(6, "1.9"),
				new ProductVersion(5, "1.8"),
				new ProductVersion(4, "1.7"),
				new ProductVersion(3, "1.6"),
				new ProductVersion(2, "1.5"),
				new ProductVersion(1, "1.3"),
			};
		}

		private string Transpose(string text) {
			var pairs = new[,] { { '1', 'Z' }, { '2', 'Y' }, { '3', 'X' }, { '4', 'W' }, { '5', 'V' }, { '6', 'U' }, { '7', 'T' }, { '8', 'S' }, { '9', 'R' }, { '0', 'Q' }, { 'A', 'P' }, { 'B', 'O' }, { 'C', 'N' }, { 'D', 'M' }, { 'E', 'L' }, { 'F', 'K' }, { 'G', 'J' }, { 'H', 'I' } };
			char[] chars = text.ToUpper().ToCharArray();

			// Swaps each character with its partner in the pair table; characters not in the table
			// stay as they are.
			for (int index = 0; index < text.Length; index++) {
				for (int pair = 0; pair < 18; pair++) {
					if (chars[index] == pairs[pair, 0]) {
						chars[index] = pairs[pair, 1];
						break;
					}

					if (chars[index] == pairs[pair, 1]) {
						chars[index] = pairs[pair, 0];
						break;
					}
				}
			}

			return new string(chars);
		}

		private int Checksum(string text) {
			char[] chars = text.ToCharArray();
			int sum = 0;

			for (int index = 0; index < text.Length; index++) {
				// Characters at or above 128 count as negative, with 256 subtracted.
				sum += chars[index] < 128 ? chars[index] : chars[index] - 256;
			}

			return sum;
		}

		internal bool CheckTrial(System.Windows.Forms.Control owner, out int daysLeft, App.History.ConnectionInfo info) {
			bool licensed = VerifyKey(info.UserName, info.ServerAddress);

			const string valueName = "WXRx23TVd88Fk";
			daysLeft = 0;
			string message = FileHelper.Localize("Failed to record authentication data. Access denied.");
			const string keyPath = @"SOFTWARE\TorreRa World Source\WinSQL";

			try {
				Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyPath, Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree);
				if (key == null) {
					key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(keyPath, Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree);
					if (key == null) {
						Logger.Log(Logger.LogLevel.Error2, message);
						return false;
					}
				}

				var stored = key.GetValue(valueName) as byte[];

				// On first run the current day number is saved as ASCII digits and the check
				// passes, whatever the license state.
				if (stored == null) {
					double today = FileHelper.GetDayNumber(DateTime.Now);
					string dayText = ((int)today).ToString() ?? "";
				
					stored = new byte[dayText.Length];

					for (int index = 0; index < dayText.Length; index++) {
						stored[index] = (byte)dayText[index];
					}

					key.SetValue(valueName, stored, Microsoft.Win32.RegistryValueKind.Binary);
				
					if (licensed) {
						var edition = GetKeyType(info.ServerAddress);
						if (edition == LicenseEdition.Professional || edition == LicenseEdition.ProfessionalSite) {
							Logger.LicenseState = CheckState2.ProfessionalLicensed;
							daysLeft = 0;
						}

						if (edition == LicenseEdition.Standard || edition == LicenseEdition.StandardSite) {
							Logger.LicenseState = CheckState2.StandardLicensed;
						}
					}

					return true;
				}
				var builder = new System.Text.StringBuilder();

				foreach (byte value in stored) {
					builder.Append((char)value);
				}

				int firstDay;

				// A stored value that cannot be parsed falls back to a fixed day number.
				if (!int.TryParse(builder.ToString(), out firstDay)) {
					firstDay = 25000;
				}

				// Days are counted from the first recorded day in either direction, so a clock set
				// before that day also uses up trial days.
				daysLeft = 30 - Math.Abs(firstDay - (int)FileHelper.GetDayNumber(DateTime.Now));
				
				if (licensed) {
					var edition = GetKeyType(info.ServerAddress);
					if (edition == LicenseEdition.Professional || edition == LicenseEdition.ProfessionalSite) {
						Logger.LicenseState = CheckState2.ProfessionalLicensed;
						daysLeft = 0;
						return true;
					}
					
					if (edition == LicenseEdition.Standard || edition == LicenseEdition.StandardSite) {
						Logger.LicenseState = CheckState2.StandardLicensed;
						return true;
					}
					
					// A valid key of any other edition still passes, and only the license state
					// shows the trial status.
					Logger.LicenseState = daysLeft <= 0 ? CheckState2.TrialExpired : CheckState2.TrialActive;
					
					return true;
				}
				// Without a license, the result depends only on the days left in the trial.
				return daysLeft > 0;
			}catch(System.Security.SecurityException ex) {
				Logger.Log(owner, message);
				Logger.Log(Logger.LogLevel.Error2, ex.Message);
				return false;
			} catch (Exception ex) {
				Logger.Log(Logger.LogLevel.Error2, ex.Message);
				return false;
			}
		}

		internal bool IsValidKey(string key) {
			// Layout: 7-digit start day, the "6i" marker, 4-digit length, 7-digit end day. A parse
			// failure counts as invalid.
			if(string.IsNullOrEmpty(key) || key.Length != 20) return false;
			
			string startText = key.Substring(0, 7);
			string marker = key.Substring(7, 2);
			string lengthText = key.Substring(9, 4);
			string endText = key.Substring(13, 7);

			if(marker != "6i") return false;
			
			try {
				int start = int.Parse(startText);
				int length = int.Parse(lengthText);
				int end = int.Parse(endText);

				if(length > 60) return false;
				
				// For example, start 0045000 plus length 0030 must give end 0045030, and the key
				// is accepted only while today is on or after the start day and before the end
				// day.
				if(start + length != end) return false;
				
				if(start > FileHelper.GetDayNumber(DateTime.Now)) {
					return false;
				}

				if(end > FileHelper.GetDayNumber(DateTime.Now)) {
					return true;
				}
			}catch{}
			
			return false;
		}

		private string GenerateTimedKey(LicenseKey license, int days = 30) {
			double today = FileHelper.GetDayNumber(DateTime.Now);
			int start = (int)today;
			// Moves the start back by quantity and extends the length by the same amount, so the
			// end day is today plus days, and the key still fits the rule start + length == end.
			start = start - license.quantity;
			int end = start + days + license.quantity;

			return FileHelper.PadLeft(start.ToString() ?? "", 7, '0') + "6i" + FileHelper.PadLeft((days + license.quantity).ToString() ?? "", 4, '0') + FileHelper.PadLeft(end.ToString() ?? "", 7, '0');
		}

		internal bool VerifyKey(string name, string key) {
			if (IsValidKey(key)) return true;

			LicenseEdition edition = GetKeyType(key);

			if(edition == LicenseEdition.Invalid) return false;

			// The last three characters hold the quantity, written with zero padding in
			// ComputeKey.
			string quantityText = key.Substring(17);

			int quantity;
			if (!int.TryParse(quantityText, out quantity)) return false;

			var license = new LicenseKey(name, quantity, edition);

			// The key is checked by building it again from the name and quantity and comparing it
			// exactly.
			return GenerateKey(license, "21.0").Equals(key, StringComparison.Ordinal);
		}

		internal LicenseEdition GetKeyType(string key) {
			if(string.IsNullOrEmpty(key) || key.Length != 20) {
				return LicenseEdition.Invalid;
			}

			// Position 8 is where ComputeKey puts the edition id, after the 8-character first
			// part.
			char type = key[8];
			
			if(type == '1') return LicenseEdition.Classic;
			if(type == '4') return LicenseEdition.Professional;
			if(type == '8') return LicenseEdition.ProfessionalSite;
			if(type == '6') return LicenseEdition.Standard;
			if(type == '7') return LicenseEdition.StandardSite;
			
			return LicenseEdition.Invalid;
		}

		internal string GenerateKey(LicenseKey license, string version = DefaultVersion) {
			
			if (license.edition == LicenseEdition.Classic) {
				// Classic keys are always built with the "1.7" entry, whatever version is asked
				// for.
				version = "1.7";
			}
			
			if (license.edition == LicenseEdition.Timed) {
				return GenerateTimedKey(license, 30);
			}
			
			foreach (ProductVersion candidate in versions) {
				if (candidate.Label.Equals(version, StringComparison.OrdinalIgnoreCase)) {
					return ComputeKey(license, candidate.Code);
				}
			}
			
			// An unknown version label returns this message text instead of a key, and that text
			// never equals a valid key.
			return "Function triggered with invalid inputs";
		}

		private string ComputeKey(LicenseKey license, int versionCode) {
			int quantity = license.quantity;

			string keyString = license.GetKeyString();

			int first = Checksum(keyString);

			int second = Checksum(Transpose(keyString));

			first *= versionCode * quantity;
			second *= versionCode * quantity;
			var position = 3;
			
			// Keeps multiplying by key-string characters until the value leaves the range
			// 1..29999998; overflow to a negative value or zero also ends the loop.
			while (first < 29999999 && first > 0) {
				// Position wraps to 0 before the last five characters, so the zero-padded quantity
				// and the final name characters are never used here.
				if (position >= keyString.Length - 5) {
					position = 0;
				}

				char[] chars = keyString.ToCharArray();

				first *= chars[position] < 128 ? chars[position] : chars[position] - 256;

				position++;
			}
			if (first < 0) first *= -1;
			string firstText = FileHelper.PadLeft(first.ToString() ?? "", 8, '0');
			string secondText = FileHelper.PadLeft(second.ToString() ?? "", 8, '0');
			
			// Values longer than 8 digits keep only their leading 8, so each part is always
			// exactly 8 characters.
			if(firstText.Length > 8) firstText = firstText.Substring(0, 8);
			if (secondText.Length > 8) secondText = secondText.Substring(0, 8);

			// Result is 8 + 1 + 8 + 3 = 20 characters when quantity has at most 3 digits, which
			// matches the length checked by GetKeyType.
			string result = firstText + license.GetEditionId().ToString() + secondText + FileHelper.PadLeft(license.quantity.ToString() ?? "", 3, '0');

			return result;
		}
	}

	class LicenseKey {
		internal string productName;
		internal int quantity;
		internal LicenseEdition edition;
		
		internal LicenseKey(string name, int count, LicenseEdition licenseEdition) {
			productName = name?.Trim() ?? "";
			quantity = count;
			edition = licenseEdition;
		}

		internal string GetDisplayName() {
			if (edition == LicenseEdition.Standard) {
				return "zuU_dU12za" + productName;
			}

			if (edition == LicenseEdition.StandardSite) {
				return "ewQ_sh12al" + productName;
			}

			if (edition == LicenseEdition.Professional) {
				return "sYa_ni2km1" + productName;
			}

			if (edition == LicenseEdition.ProfessionalSite) {
				return "njJ_bo10fo" + productName;
			}

			return "dissalified" + productName;
		}

		internal string GetKeyString() {
			return GetDisplayName() + FileHelper.PadLeft(quantity.ToString()??"", 3, '0');
		}

		internal int GetEditionId() {
			if (edition == LicenseEdition.Professional) {
				return 4;
			}

			if (edition == LicenseEdition.ProfessionalSite) {
				return 8;
			}

			if (edition == LicenseEdition.Standard) {
				return 6;
			}

			if (edition == LicenseEdition.StandardSite) {
				return 7;
			}

			return 1;
		}
	}
}

namespace Data.Generation {
	class ConfigParser {
		public const string ShowColumnInfoKey = "wn_ShowColumnInfo";
		public const string NamedQueryKey = "wn_NamedQuery";
		public const string SaveTabDelimitedKey = "wn_SaveTabDelimited";
		public const string PageTitleKey = "wn_PageTitle";
		public const string SaveInsertStatementsKey = "wn_SaveInsertStatements";
		public const string TabTitleKey = "wn_TabTitle";
		public const string SaveToCsvKey = "wn_SaveToCSV";
		public const string SaveToHtmKey = "wn_SaveToHTM";
		public const string ShowJdbcStatsKey = "wn_ShowJdbcStats";

		public static bool ContainsMarker(string marker, string script) {
			if (string.IsNullOrEmpty(script)) {
				return false;
			}

			int position = script.IndexOf(marker, StringComparison.Ordinal);

			// A marker found only at position 0, or not at all, is treated as absent, and the
			// ordinal search here is case-sensitive.
			if(!(position > 0)) {
				return false;
			}

			var reader = new StringReader(script);

			string line;
			
			while ((line = reader.ReadLine()) != null) {
				line = line.Trim();
				
				if (!line.StartsWith(@"--")) continue;

				// Only "--" comment lines count, and on those lines case is ignored.
				if (line.IndexOf(marker, StringComparison.OrdinalIgnoreCase) < 0) continue;

				return true;
			}

			return false;
		}

		public static string GetMarkerValue(string marker, string script) {
			if (string.IsNullOrEmpty(script)) {
				return "";
			}

			int position = script.IndexOf(marker, StringComparison.Ordinal);

			if(!(position > 0)) {
				return "";
			}

			var reader = new StringReader(script);

			string line;
		
			while ((line = reader.ReadLine()) != null) {
				line = line.Trim();
			
				// Skips lines too short to hold the marker plus a value, and returns the trimmed
				// text after the marker on the first line that has it past position 0.
				if (line.Length <= marker.Length + 3) continue;
			
				int index = line.IndexOf(marker, StringComparison.Ordinal);
						
				if (index > 0) {
					return line.Substring(index + marker.Length).Trim();
				}

			}
			return "";
		}
	}


	public class SqlScriptResult {
		public string ErrorMessage;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string script;
		public string GetScript() { return script; }
		public void SetScript(string value) { script = value; }
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string formattedSql;
		public string GetFormattedSql() { return formattedSql; }
		public void SetFormattedSql(string value) { formattedSql = value; }
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool hasErrors;
		public bool GetHasErrors() { return hasErrors; }
		public void SetHasErrors(bool value) { hasErrors = value; }
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string tokens;
		public string GetTokens() { return tokens; }
		public void SetTokens(string value) { tokens = value; }
	}
}

namespace Data.Generation {
	
	public class DialectOption {
		public ModeKind Mode;
		public string Description;
		public bool IsEnabled;

		public string GetModeLabel() {
			if (Mode == ModeKind.Primary) {
				return "E1Local";
			}

			return "TestOBJS";
		}

		public enum ModeKind : int {
			Primary = 0,
			Secondary = 1,
		}
	}

}

namespace App.Connections {
	using Data.Generation;

	public partial class SqlFormatter {
		private readonly string identifierQuote;
		private bool quotesReplaced;

		public SqlFormatter(string quote) { identifierQuote = quote; }

		public SqlScriptResult Analyze(string sql) {
			try {
				// Reset on every call so a result from an earlier call does not cause quotes to be
				// restored here.
				quotesReplaced = false;

				sql = NormalizeQuotes(sql);

				SqlScriptResult result = Parse(sql);

				result.SetFormattedSql(RestoreQuotes(result.GetFormattedSql()));

				return result;
			} catch (Exception ex) {
				var obj = new SqlScriptResult();
				obj.SetHasErrors(true);
				obj.SetFormattedSql(sql);
				obj.ErrorMessage = ex.Message;
				return obj;
			}
		}

		private SqlScriptResult Parse(string sql) {
			var result = new SqlScriptResult();

			Microsoft.SqlServer.TransactSql.ScriptDom.TSqlFragment fragment;

			var parser = new Microsoft.SqlServer.TransactSql.ScriptDom.TSql120Parser(false);

			Microsoft.SqlServer.TransactSql.ScriptDom.TSqlParser baseParser = parser;

			System.Collections.Generic.IList<Microsoft.SqlServer.TransactSql.ScriptDom.ParseError> errors;

			fragment = baseParser.Parse(new StringReader(sql), out errors);

			var builder = new System.Text.StringBuilder();

			foreach (Microsoft.SqlServer.TransactSql.ScriptDom.ParseError error in errors) {
				builder.Append(error.Message).Append(Environment.NewLine);

				// Parse errors are collected but do not stop formatting; the token stream is still
				// used below.
				result.SetHasErrors(true);
			}

			result.ErrorMessage = builder.ToString();

			var options = new Microsoft.SqlServer.TransactSql.ScriptDom.SqlScriptGeneratorOptions {
				KeywordCasing = Microsoft.SqlServer.TransactSql.ScriptDom.KeywordCasing.Uppercase,
				IncludeSemicolons = false,
				NewLineBeforeFromClause = true,
				NewLineBeforeOrderByClause = true,
				NewLineBeforeWhereClause = true,
				AlignClauseBodies = false
			};

			var generator = new Microsoft.SqlServer.TransactSql.ScriptDom.Sql80ScriptGenerator(options);

			builder = new System.Text.StringBuilder();

			System.Collections.Generic.IList<Microsoft.SqlServer.TransactSql.ScriptDom.TSqlParserToken> tokenStream;

			tokenStream = fragment.ScriptTokenStream;

			// Without a token stream nothing can be formatted, so the input is returned unchanged
			// and marked as an error.
			if (tokenStream == null) {
				result.SetFormattedSql(sql);

				result.SetScript(sql);

				result.SetHasErrors(true);

				return result;
			}

			foreach (Microsoft.SqlServer.TransactSql.ScriptDom.TSqlParserToken token in tokenStream) {
				string line = @"X: [" + token.Line + @"] | Y@c[" + token.Offset + @"] | chr[" + token.Column + @"] | '" +
				             token.Text + @"' | " + token.TokenType + @" | iseKW = " + token.IsKeyword();

				builder.Append(line).Append(Environment.NewLine);
			}

			result.SetTokens(builder.ToString());

			// The formatted text comes from the raw tokens, while the script generator's output is
			// stored separately as Script.
			result.SetFormattedSql(FormatTokens(tokenStream));

			generator.GenerateScript(fragment, out string script);

			result.SetScript(script);

			return result;
		}

		private string FormatTokens(System.Collections.Generic.IList<Microsoft.SqlServer.TransactSql.ScriptDom.TSqlParserToken> tokens) {
			int keepInline = 0;
			var builder = new System.Text.StringBuilder();
			Microsoft.SqlServer.TransactSql.ScriptDom.TSqlParserToken previous = null;
			Microsoft.SqlServer.TransactSql.ScriptDom.TSqlParserToken lastSignificant = null;

			int depth = 0;
			bool skipWhitespace = false;
			bool depthFrozen = false;

			int index = 0;

			while (index < tokens.Count) {
				Microsoft.SqlServer.TransactSql.ScriptDom.TSqlParserToken token = tokens[index];

				if (token.IsKeyword()) {
					int type = (int)token.TokenType;

					// Keywords of these token types start on a new line unless keepInline asks to
					// keep the next one on the current line.
					if (type == 6 || type == 12 || type == 13 || type == 35 || type == 48 || type == 54 ||
					    type == 71 || type == 75 || type == 76 || type == 86 || type == 88 || type == 113 ||
					    type == 140 || type == 155 || type == 156 || type == 158 || type == 160 || type == 164 ||
					    type == 169) {
						if (keepInline > 0) {
							builder.Append(token.Text.ToUpper());
							keepInline--;
						} else if (type == 88 && lastSignificant != null && (int)lastSignificant.TokenType == 86) {
							builder.Append(token.Text.ToUpper());
						} else {
							builder.Append(Environment.NewLine).Append(token.Text.ToUpper());
						}
					} else if (type == 9 || type == 14 || type == 18 || type == 20 || type == 34 || type == 47 ||
					           type == 50 || type == 51 || type == 62 || type == 64 || type == 83 || type == 89 ||
					           type == 90 || type == 91 || type == 94 || type == 229 || type == 99 || type == 100 ||
					           type == 118 || type == 120 || type == 121 || type == 148 || type == 150 ||
					           type == 166) {
						// Type 14 keeps exactly one following keyword inline, even if that keyword
						// would normally start a new line.
						if (type == 14) {
							keepInline = 1;
						}

						// After a type 241 token a space is added before this keyword; otherwise
						// it is joined straight to the text before it.
						if (lastSignificant != null &&
						    (int)lastSignificant.TokenType == 241) {
							builder.Append(" ").Append(token.Text.ToUpper());
						} else {
							builder.Append(token.Text.ToUpper());
						}
					} else {
						if (keepInline > 0) {
							builder.Append(token.Text.ToUpper());
							keepInline--;
						} else {
							builder.Append(" ").Append(token.Text.ToUpper());
						}
					}

					// Once a type 148 keyword follows a type 35 keyword, depth stops changing for
					// the rest of the script.
					if (lastSignificant != null &&
					    (type == 148 &&
					     (int)lastSignificant.TokenType == 35)) {
						depthFrozen = true;
					}
				} else if ((int)token.TokenType == 243) {
					// Runs of type 243 tokens collapse into one space.
					if (previous != null &&
					    (int)previous.TokenType == 243) {
						index++;

						continue;
					}

					// Drops the whitespace after a type 198 token when a space was already written
					// after it.
					if (previous != null &&
					    (int)previous.TokenType == 198 &&
					    skipWhitespace) {
						index++;

						continue;
					}

					skipWhitespace = false;

					builder.Append(' ');
				} else if ((int)token.TokenType == 241) {
					builder.Append(token.Text);
				} else if ((int)token.TokenType == 198) {
					// At depth 0, a type 198 token not followed by a type 241 token gets a
					// trailing space, and the whitespace after it is then skipped.
					if (depth == 0 &&
					    !IsFollowedBySeparator(tokens, index)) {
						builder.Append(token.Text).Append(" ");

						skipWhitespace = true;
					} else {
						builder.Append(token.Text);
					}
				} else {
					builder.Append(token.Text);

					skipWhitespace = false;
				}

				if (!depthFrozen) {
					if ((int)token.TokenType == 191) {
						depth++;
					} else if ((int)token.TokenType == 192) {
						depth--;
					}
				}

				previous = token;

				// lastSignificant ignores type 243 tokens, so keyword checks look past whitespace.
				if ((int)token.TokenType != 243) {
					lastSignificant = token;
				}

				index++;
			}

			// Trim removes the leading newline that a line-breaking keyword adds at the very
			// start.
			return builder.ToString().Trim();
		}

		private bool IsFollowedBySeparator(System.Collections.Generic.IList<Microsoft.SqlServer.TransactSql.ScriptDom.TSqlParserToken> tokens,
			int position) {
			// Looks past type 243 tokens only; reaching the end of the list counts as no
			// separator.
			int index = position + 1;

			while (index < tokens.Count) {
				Microsoft.SqlServer.TransactSql.ScriptDom.TSqlParserToken token = tokens[index];

				if ((int)token.TokenType == 243) {
					index++;

					continue;
				}

				return (int)token.TokenType == 241;
			}

			return false;
		}

		private string RestoreQuotes(string sql) {
			if (!quotesReplaced) return sql;

			// Only the first character of identifierQuote is used, which matches the
			// single-character check in NormalizeQuotes.
			return sql.Replace('"', identifierQuote[0]);
		}

		private string NormalizeQuotes(string sql) {
			// Quotes are swapped only when the identifier quote is a single character other than a
			// double quote, and the text has no double quote after its first character.
			if (identifierQuote.Equals(@"""") ||
			    sql.IndexOf('"') > 0 ||
			    identifierQuote.Length != 1) {
				return sql;
			}

			sql = sql.Replace(identifierQuote[0], '"');
			quotesReplaced = true;

			return sql;
		}
	}
}
