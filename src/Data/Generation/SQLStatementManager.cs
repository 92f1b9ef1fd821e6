/*
 * Small helpers for query files and SQL text. FileBrowser lists .sql files in the queries folder
 * and opens one in a grid viewer. ClipboardActions finds the grid behind a menu item and exports
 * its selection. TempFileCleaner collects paths to delete later, and ConfigParser finds marker
 * keys in script lines. SqlFormatter.Analyze swaps a custom identifier quote for double quotes and
 * parses with the ScriptDom T-SQL parser. It then builds a token dump, a hand-formatted text from
 * the token stream and a generated script, restores the quote in the formatted text, and returns
 * everything in an SqlScriptResult.
 */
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
			
			// Only the top folder is searched; without the extension, "report.sql" becomes
			// "report".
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
		/// <summary>
		/// Accepts either the grid itself or a ToolStripItem whose strip carries the grid in its
		/// Tag, and returns null when neither applies.
		/// </summary>
		internal static FilterableDataGrid GetDataOwner(object sender) {
			var grid = sender as FilterableDataGrid;

			if(grid != null) {
				return grid;
			}

			var item = sender as ToolStripItem;

			if(item == null || item.GetCurrentParent() == null) return null;
			
			object parent = item.GetCurrentParent();
				
			// For an item in a dropdown submenu, climbs one level to the menu's owner item, so the
			// Tag of the strip holding that owner is read.
			if(parent is ToolStripDropDownMenu) {
				var menu = parent as ToolStripDropDownMenu;
					
				if(menu.OwnerItem != null) {
					item = menu.OwnerItem;
				}
			}

			return item.GetCurrentParent().Tag as FilterableDataGrid;
		}

		internal static void ExportFromItem( object sender) {
			FilterableDataGrid grid = GetDataOwner(sender);
			if(grid == null) return;
			
			Clipboard.Clear();
			
			grid.CopySelection(3);
			var dialog = new App.Connections.ExportDialog();
			dialog.Open(true, "");
			// The workbook is saved only if the dialog is still visible after Open.
			if (!dialog.Visible) return;
			dialog.SaveWorkbook();
		}
		
	}
}

namespace Data.Generation {
	class TempFileCleaner {
		private static TempFileCleaner instance;
		
		internal static TempFileCleaner GetInstance() { return instance ?? (instance = new TempFileCleaner()); }
		
		/// <summary>
		/// Paths stay in this list after deletion is tried, so each DeleteTrackedFiles call
		/// attempts every path recorded so far. A failure on one path is logged and does not stop
		/// the rest.
		/// </summary>
		private readonly List<string> trackedFiles = new List<string>();

		private TempFileCleaner() {
		}

		internal void TrackTempFile(string path) {
			trackedFiles.Add(path);
		}

		internal void DeleteTrackedFiles() {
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

		/// <summary>
		/// Needs the marker twice over: once past the script's first character (ordinal,
		/// case-sensitive), and once, case-insensitively, on a trimmed line starting with "--". For
		/// example, "select 1" followed by a line "-- wn_ShowJdbcStats" returns true.
		/// </summary>
		public static bool ContainsMarker(string marker, string script) {
			if (string.IsNullOrEmpty(script)) {
				return false;
			}

			int position = script.IndexOf(marker, StringComparison.Ordinal);

			if(!(position > 0)) {
				return false;
			}

			var reader = new StringReader(script);

			string line;
			
			while ((line = reader.ReadLine()) != null) {
				line = line.Trim();
				
				if (!line.StartsWith(@"--")) continue;

				if (line.IndexOf(marker, StringComparison.OrdinalIgnoreCase) < 0) continue;

				return true;
			}

			return false;
		}

		/// <summary>
		/// Returns the trimmed text after the marker on the first qualifying trimmed line; lines
		/// need not start with "--" here. For example, "-- wn_PageTitle Sales" yields "Sales". If
		/// nothing matches, the result is an empty string.
		/// </summary>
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
			
				// With the 12-character wn_PageTitle marker, lines of 15 characters or fewer are
				// skipped.
				if (line.Length <= marker.Length + 3) continue;
			
				int index = line.IndexOf(marker, StringComparison.Ordinal);
						
				if (index > 0) {
					return line.Substring(index + marker.Length).Trim();
				}

			}
			return "";
		}
	}


	/// <summary>
	/// Holds Analyze's output. The DebuggerBrowsable attributes hide the backing fields in the
	/// debugger, so the values are seen through the getter and setter pairs.
	/// </summary>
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

		/// <summary>
		/// Primary maps to one fixed label, and every other value, including ones outside the enum,
		/// maps to the other.
		/// </summary>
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
		/// <summary>
		/// Set once at construction; NormalizeQuotes uses it only when it is exactly one character
		/// other than a double quote.
		/// </summary>
		private readonly string identifierQuote;
		private bool quotesReplaced;

		public SqlFormatter(string quote) { identifierQuote = quote; }

		public SqlScriptResult Analyze(string sql) {
			try {
				// Reset on each call so a swap recorded by a previous call is not undone on new
				// text.
				quotesReplaced = false;

				sql = NormalizeQuotes(sql);

				SqlScriptResult result = Parse(sql);

				// Only the formatted text gets the original quote back; Script and Tokens keep the
				// double quotes the parser saw.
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

			// Passing false turns off quoted-identifier mode in the parser.
			var parser = new Microsoft.SqlServer.TransactSql.ScriptDom.TSql120Parser(false);

			Microsoft.SqlServer.TransactSql.ScriptDom.TSqlParser baseParser = parser;

			System.Collections.Generic.IList<Microsoft.SqlServer.TransactSql.ScriptDom.ParseError> errors;

			fragment = baseParser.Parse(new StringReader(sql), out errors);

			var builder = new System.Text.StringBuilder();

			// Each parse error adds a line to ErrorMessage and sets HasErrors. Formatting still
			// continues below when a token stream exists.
			foreach (Microsoft.SqlServer.TransactSql.ScriptDom.ParseError error in errors) {
				builder.Append(error.Message).Append(Environment.NewLine);

				result.SetHasErrors(true);
			}

			result.ErrorMessage = builder.ToString();

			// These options shape only the generated Script (uppercase keywords, no semicolons,
			// FROM, WHERE and ORDER BY on new lines); FormattedSql comes from FormatTokens.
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

			// Without a token stream, the unparsed text is returned as both the formatted text and
			// the script, flagged with errors.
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

			result.SetFormattedSql(FormatTokens(tokenStream));

			generator.GenerateScript(fragment, out string script);

			result.SetScript(script);

			return result;
		}

		/// <summary>
		/// Walks the tokens once. keepInline counts keywords that must stay on the current line,
		/// and previous is the last token of any type. lastSignificant is the last token that is
		/// not type 243, and depth follows types 191 and 192. Keywords are uppercased and other
		/// token text is copied as is; the final Trim removes the newline a leading keyword adds.
		/// </summary>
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

					// Keywords of these types start a new line, except when they consume a pending
					// keepInline or a type 88 keyword follows a type 86 token, ignoring
					// whitespace.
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
						// This group attaches with no leading space, except for one space after a
						// type 241 token. Type 14 sets keepInline; for example, type 14,
						// whitespace, then type 6 puts the 6 after a single space instead of on a
						// new line, and the count returns to 0.
						if (type == 14) {
							keepInline = 1;
						}

						if (lastSignificant != null &&
						    (int)lastSignificant.TokenType == 241) {
							builder.Append(" ").Append(token.Text.ToUpper());
						} else {
							builder.Append(token.Text.ToUpper());
						}
					} else {
						// Other keywords get one leading space, or none when they consume a
						// pending keepInline.
						if (keepInline > 0) {
							builder.Append(token.Text.ToUpper());
							keepInline--;
						} else {
							builder.Append(" ").Append(token.Text.ToUpper());
						}
					}

					// Once a type 148 keyword follows a type 35 token, depth stops changing for
					// the rest of the walk.
					if (lastSignificant != null &&
					    (type == 148 &&
					     (int)lastSignificant.TokenType == 35)) {
						depthFrozen = true;
					}
				} else if ((int)token.TokenType == 243) {
					// A run of type 243 tokens collapses into one space.
					if (previous != null &&
					    (int)previous.TokenType == 243) {
						index++;

						continue;
					}

					// Whitespace right after a type 198 token that already wrote its own trailing
					// space is dropped.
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
					// At depth 0, a type 198 token gets a trailing space unless the next non-243
					// token is type 241; inside nesting it is copied alone.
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

				if ((int)token.TokenType != 243) {
					lastSignificant = token;
				}

				index++;
			}

			return builder.ToString().Trim();
		}

		/// <summary>
		/// Skips type 243 tokens and reports whether the first other token is type 241, or false if
		/// the list ends first.
		/// </summary>
		private bool IsFollowedBySeparator(System.Collections.Generic.IList<Microsoft.SqlServer.TransactSql.ScriptDom.TSqlParserToken> tokens,
			int position) {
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

		/// <summary>
		/// Replaces every double quote in the text, not only swapped ones, with the first character
		/// of identifierQuote.
		/// </summary>
		private string RestoreQuotes(string sql) {
			if (!quotesReplaced) return sql;

			return sql.Replace('"', identifierQuote[0]);
		}

		/// <summary>
		/// Swaps only when the quote is a single character other than a double quote and the text
		/// has no double quote after its first character. For example, with "`", select `a` from t
		/// becomes select "a" from t and quotesReplaced is set.
		/// </summary>
		private string NormalizeQuotes(string sql) {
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
