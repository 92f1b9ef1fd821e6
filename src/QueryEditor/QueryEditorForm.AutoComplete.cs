/*
 * Drives SQL auto-completion in the query editor and also launches the form's wizards and dialogs.
 * HandleKeyChar builds the word being typed in LastStatusMessage and a small keyword buffer in
 * LogBuffer. An idle handler calls AutoCompleteTick, which passes a chain of guards and a time
 * throttle, reads the words before the caret and calls TryShowCompletion. ResolveCompletions
 * tokenizes the text, picks a lookup tab and mode from the keyword that governs the caret, and
 * fills ResultSetViewer through the Fill methods and PopulateCompletionList. A chosen item comes
 * back through InsertCompletion, which replaces the word before the caret; most dialog launchers
 * first pass the CheckProEdition gate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using App.Connections;
using App.Core;
using App.DataBagWizard;
using App.History;
using Controls;
using Dialogs;
using Dialogs2;
using WinSQL.Config;
using WinSQL.Logic;
using ScintillaNET;
using Strings = Resources2.LazyStringTable;

namespace QueryEditor
{
	public partial class QueryEditorForm : ExplorerBase, ICatalogDataSource, IConnectionAware, ObjectFilter, ICatalogEvents
	{
		/// <summary>
		/// Any click first closes the search box. A drag starts only when the left button presses
		/// the node that is already selected, inside its text bounds, so a click that selects a
		/// different node never starts a drag.
		/// </summary>
		private void OnObjectTreeMouseDown(object sender, MouseEventArgs e)
		{
			this.HideSearchBox();
			TreeNode nodeAt = this.objectTree.GetNodeAt(e.Location);
			if (nodeAt != null && this.objectTree.SelectedNode != null && e.Button == MouseButtons.Left && object.ReferenceEquals(nodeAt, this.objectTree.SelectedNode) && nodeAt.Bounds.Contains(e.Location))
			{
				// The payload carries the connection parameters, the node and its text, and the
				// connection from EnsureConnection, so a drop target can act on the object without
				// going back to this form.
				DragPayload value = new DragPayload
				{
					ConnectionParams = this.connectionParams,
					ConnectionLabel = nodeAt.Text,
					ServerNode = nodeAt,
					Handler = SessionHandler.ObjectName,
					Watcher = this.EnsureConnection()
				};
				this.objectTree.DoDragDrop(value, DragDropEffects.Copy);
			}
		}

		/// <summary>
		/// A true argument hides the chat. The tab is removed only when both aiChatTab and
		/// ActiveSession exist; the session is then detached from the tab and cleared. A false
		/// argument builds the tab, adds it to mainTabs and starts background work.
		/// </summary>
		public void SetAiChatVisible(bool hide)
		{
			if (hide)
			{
				if (this.aiChatTab != null && this.ActiveSession != null)
				{
					this.mainTabs.Controls.Remove(this.aiChatTab);
					this.aiChatTab.Controls.Remove(this.ActiveSession);
					this.ActiveSession = null;
					return;
				}
			}
			else
			{
				this.InitAiChatTab();
				this.mainTabs.Controls.Add(this.aiChatTab);
				this.StartBackgroundWork();
			}
		}

		/// <summary>
		/// The box is hidden, and focus goes back to the tree, only when the box is visible;
		/// otherwise nothing changes.
		/// </summary>
		private void HideSearchBox()
		{
			if (this.StatusTextBox.Visible)
			{
				this.StatusTextBox.Visible = false;
				this.objectTree.Focus();
			}
		}

		/// <summary>
		/// Only Enter applies the filter. The handler is called directly with null sender and
		/// arguments.
		/// </summary>
		private void OnSearchBoxKeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.OnFilterApplied(null, null);
			}
		}

		/// <summary>
		/// Events whose sender is not a QueryHistoryGrid are ignored; otherwise the grid's
		/// DbColumns text replaces the definition editor's content.
		/// </summary>
		private void OnPreviewSelectionChanged(object sender, EventArgs e)
		{
			QueryHistoryGrid grid = sender as QueryHistoryGrid;
			if (grid == null)
			{
				return;
			}
			this.DefinitionEditor.Text = grid.DbColumns();
		}

		/// <summary>
		/// The bag file is loaded against the active connection. A null result is logged and stops
		/// the import before any table work or wizard.
		/// </summary>
		private void ImportDataBag(string path)
		{
			ExportJob job = new ExportJob();
			ImportSettings settings = job.LoadFile(this.GetActiveConnection(), path);
			if (settings == null)
			{
				Logger.a(WinSQL.Properties.Strings.UnableToReadTheInputDatabagFileCannotContinue);
				return;
			}
			StatusWindow.GetInstance().ShowMessage(WinSQL.Properties.Strings.PreparingImport, null);
			Logger.b();
			// Every table in tableList is resolved before the wizard opens, so the wizard receives
			// populated table objects. A status message is shown while this runs and replaced
			// afterwards.
			foreach (TableInfo table in this.tableList)
			{
				this.GetActiveConnection().ResolveTable(table, this.connectionParams.Plugin);
			}
			StatusWindow.GetInstance().ShowMessage(Strings.E(), null);
			using (TableImportWizard wizard = new TableImportWizard())
			{
				// The create script is built from the loaded settings and passed to the wizard
				// together with the table list and settings.
				string importType = settings.BuildCreateScript(this.GetActiveConnection(), Strings.aEL());
				wizard.OpenForTable(this, this, this.GetConnectionParams(), this.GetActiveConnection(), this.tableList, settings, importType);
			}
		}

		/// <summary>
		/// The method opens the Excel import wizard for the given file. When no table name is
		/// given, the file name without its extension is passed through FileHelper.J to form one;
		/// for example, "C:\data\Sales.xlsx" yields FileHelper.J("Sales").
		/// </summary>
		public void ExportToFile(string fileName, string tableName)
		{
			ExcelImportWizardForm wizard = new ExcelImportWizardForm();
			if (string.IsNullOrEmpty(tableName))
			{
				string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileName);
				tableName = FileHelper.J(fileNameWithoutExtension);
			}
			wizard.ShowWizard(this, this.connectionParams, this.GetActiveConnection(), fileName, tableName, this.tableList);
			wizard.Dispose();
		}

		private void ShowFormatDialog(string text)
		{
			using (ConfirmDialog dialog = new ConfirmDialog())
			{
				dialog.A(this, this.EnsureConnection(), this.connectionParams, text);
			}
		}

		public void ShowTableDialogFor(string source = null, string target = null)
		{
			if (!MainForm.GetInstance().CheckProEdition())
			{
				return;
			}
			if (FileHelper.o())
			{
				Logger.A(this, Strings.Bsw());
				return;
			}
			using (ImportWizardForm wizard = new ImportWizardForm(this, this.tableList, this.GetActiveConnection(), this.connectionParams.Plugin, source, target))
			{
				wizard.ShowDialog(this);
			}
		}

		/// <summary>
		/// Rebuilds the editor text line by line, adding or stripping the comment prefix, and
		/// replaces the text GetSqlText read (the selection or the whole text) with the result.
		/// Empty text does nothing.
		/// </summary>
		public void ToggleLineComments2(bool comment)
		{
			// GetSqlText supplies the text to transform.
			string text = this.GetSqlText();
			if (string.IsNullOrEmpty(text))
			{
				return;
			}
			StringReader stringReader = new StringReader(text);
			StringBuilder stringBuilder = new StringBuilder();
			for (;;)
			{
				string line = stringReader.ReadLine();
				if (line == null)
				{
					break;
				}
				if (comment)
				{
					// In comment mode every line, blank ones included, gets the prefix, and each
					// output line ends with Logger.Ma.
					stringBuilder.Append(Strings.Wu()).Append(line).Append(Logger.Ma);
				}
				else
				{
					if (line.StartsWith(Strings.Wu()))
					{
						// A line that starts with the prefix loses its first four characters;
						// other lines pass through unchanged.
						stringBuilder.Append(line.Substring(4)).Append(Logger.Ma);
					}
					else
					{
						stringBuilder.Append(line).Append(Logger.Ma);
					}
				}
			}
			// The trailing Logger.Ma is cut off. Non-empty input always yields at least one line,
			// so the length never goes negative.
			int length = stringBuilder.Length - Logger.Ma.Length;
			stringBuilder.Length = length;
			// The selection is replaced only when text is selected and SelectedFormat is 1; in
			// every other case the whole editor text is overwritten with the result.
			if (this.sqlEditor.SelectedText.Length == 0 || this.SelectedFormat != 1)
			{
				this.sqlEditor.Text = stringBuilder.ToString();
			}
			else
			{
				this.sqlEditor.ReplaceSelection(stringBuilder.ToString());
			}
		}

		/// <summary>
		/// Invoke runs InvalidateControl on the UI thread and blocks until it finishes; on the UI
		/// thread itself the call is direct.
		/// </summary>
		private void RefreshSafely(FilterableDataGrid grid)
		{
			if (base.InvokeRequired)
			{
				base.Invoke(new MethodInvoker(() => this.InvalidateControl(grid)));
				return;
			}
			this.InvalidateControl(grid);
		}

		private void InvalidateControl(FilterableDataGrid grid)
		{
			grid.Invalidate();
		}

		public void ShowCompareDialog()
		{
			if (!MainForm.GetInstance().CheckProEdition())
			{
				return;
			}
			using (DatabagViewerForm dialog = new DatabagViewerForm())
			{
				dialog.ShowDatabagViewer(this, this.connectionParams, this.GetActiveConnection(), this.tableList);
			}
		}

		/// <summary>
		/// Both the edition check and IsFeatureAllowed must pass. The wizard receives the current
		/// SQL text and the table list.
		/// </summary>
		public void ShowExportDialog(object sender, EventArgs e)
		{
			if (!MainForm.GetInstance().CheckProEdition())
			{
				return;
			}
			if (!this.IsFeatureAllowed())
			{
				return;
			}
			ExportWizardForm wizard = new ExportWizardForm();
			wizard.ShowWizard(this, this.connectionParams, this.GetActiveConnection(), this.connectionParams.Plugin, this.GetSqlText(), this.tableList, null, null);
		}

		public void ShowDependencyDialog()
		{
			if (!MainForm.GetInstance().CheckProEdition())
			{
				return;
			}
			using (DdlWizardForm wizard = new DdlWizardForm())
			{
				wizard.ShowWizard(this, this.GetActiveConnection(), this.connectionParams.Plugin, this.tableList, this.viewList, this.ConstraintList);
			}
		}

		/// <summary>
		/// A missing active connection is checked before the edition gate, so without a connection
		/// no edition prompt appears.
		/// </summary>
		public void ShowSchemaDialog()
		{
			if (this.GetActiveConnection() == null)
			{
				return;
			}
			if (!MainForm.GetInstance().CheckProEdition())
			{
				return;
			}
			using (NewTableForm form = new NewTableForm(this.connectionParams, this.GetActiveConnection()))
			{
				form.Display(this);
			}
		}

		public void ShowSettingsPanel()
		{
			if (!MainForm.GetInstance().CheckProEdition())
			{
				return;
			}
			if (!this.IsFeatureAllowed())
			{
				return;
			}
			using (ScheduleDialog dialog = new ScheduleDialog())
			{
				dialog.ShowForConnection(this, this.connectionParams);
			}
		}

		public void ShowFindDialog()
		{
			if (!MainForm.GetInstance().CheckProEdition())
			{
				return;
			}
			using (ExecuteScriptsForm form = new ExecuteScriptsForm())
			{
				form.ShowForExecution(this.EnsureConnection(), this);
			}
		}

		/// <summary>
		/// The existing wizard is reused unless none exists or recreate is true, in which case the
		/// old one is disposed first. Only non-empty generated text is appended to the query,
		/// through AppendQueryText with true.
		/// </summary>
		public void InsertGeneratedSql(bool recreate)
		{
			if (!MainForm.GetInstance().CheckProEdition())
			{
				return;
			}
			if (this.OptionsPanel == null || recreate)
			{
				SqlWizardForm wizard = this.OptionsPanel;
				if (wizard != null)
				{
					wizard.Dispose();
				}
				this.OptionsPanel = new SqlWizardForm();
			}
			string text = this.OptionsPanel.ShowWizard(this, this, this.GetActiveConnection(), this.connectionParams, this.tableList, this.viewList);
			if (!string.IsNullOrEmpty(text))
			{
				this.AppendQueryText(text, true);
			}
		}

		/// <summary>
		/// The method reports whether fieldName matches any entry in fields, using a
		/// case-insensitive comparison in the current culture. An empty list yields false.
		/// </summary>
		private bool BuildScriptText(List<PkField> fields, string fieldName)
		{
			foreach (PkField pkField in fields)
			{
				if (pkField.FieldName.Equals(fieldName, StringComparison.CurrentCultureIgnoreCase))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// All four conditions must hold: Logger.d() returns true, the chat tab has been built, and
		/// both AI chat preferences are on.
		/// </summary>
		private bool IsAiChatAvailable()
		{
			return Logger.d() && this.aiChatTab != null && (WinSqlPref.GetInstance()).AiChatEnabled && (WinSqlPref.GetInstance()).AiChatTabVisible;
		}

		/// <summary>
		/// The value is cast to char and tested against the six round, square and curly brackets.
		/// </summary>
		private static bool IsBracketChar(int value)
		{
			char c = (char)value;
			char c2 = c;
			if (c2 != '(' && c2 != ')' && c2 != '[' && c2 != ']' && c2 != '{' && c2 != '}')
			{
				return false;
			}
			return true;
		}

		private bool CanExecuteNow()
		{
			// The connection must exist, bit 1 of Options must be clear, EnsureConnection must
			// return a connection, and HasPendingTransaction must be set. EnableAutoComplete sets
			// that flag under the same first three conditions.
			return this.connectionParams != null && (this.connectionParams.Options & 1) != 1 && this.EnsureConnection() != null && this.HasPendingTransaction;
		}

		/// <summary>
		/// A node whose only child is tagged NodeKind.Placeholder is treated as a placeholder. The child's
		/// Tag must not be null here.
		/// </summary>
		private bool IsPlaceholderNode(TreeNode node)
		{
			return node.Nodes.Count == 1 && node.Nodes[0].Tag.Equals(NodeKind.Placeholder);
		}

		public bool IsLoadedState()
		{
			return this.IsHandlingError;
		}

		private bool IsOffUiThread()
		{
			// The test compares managed thread ids with the id MainForm records for the UI thread.
			return MainForm.GetInstance().GetUiThreadId() != Thread.CurrentThread.ManagedThreadId;
		}

		/// <summary>
		/// A null list leaves the viewer untouched, but an empty list still clears chosenColumns
		/// first. Statements whose names do not resolve to a table add nothing.
		/// </summary>
		private void PopulateCompletionList(List<ScriptParser.ParsedStatement> statements, bool addAllColumns)
		{
			if (statements == null)
			{
				return;
			}
			this.ResultSetViewer.chosenColumns.Clear();
			if (statements.Count == 0)
			{
				return;
			}
			bool flag = true;
			// Join suggestions are computed up front and added once, just before the columns of
			// the first table that resolves; clearing fields afterwards keeps them from repeating.
			List<string> fields = this.BuildJoinSuggestions(statements);
			foreach (ScriptParser.ParsedStatement statement in statements)
			{
				TableInfo table = this.FindObjectByName(statement.Name, true);
				if (table != null)
				{
					// The all-columns entry is added at most once, and only when addAllColumns is
					// set.
					if (flag && addAllColumns)
					{
						this.ResultSetViewer.AddColumn(LookupForm.AllColumnsText, null, null);
						flag = false;
					}
					if (fields != null)
					{
						foreach (string text in fields)
						{
							this.ResultSetViewer.AddColumn(text, null, null);
						}
						fields = null;
					}
					this.GetActiveConnection().ResolveTable(table, this.connectionParams.Plugin);
					List<DBColumn> list = table.LoadColumns(this.GetActiveConnection());
					if (list != null)
					{
						foreach (DBColumn dbcolumn in list)
						{
							// In Simple and Compact modes only the bare column name is added;
							// other modes pass the statement's alias and table name so the viewer
							// can qualify the column.
							if (this.ResultSetViewer.GetMode() == LookupForm.ViewMode.Simple || this.ResultSetViewer.GetMode() == LookupForm.ViewMode.Compact)
							{
								this.ResultSetViewer.AddColumn(dbcolumn.ColumnName, null, null);
							}
							else
							{
								this.ResultSetViewer.AddColumn(dbcolumn.ColumnName, statement.Alias, statement.Name);
							}
						}
					}
				}
			}
			this.ResultSetViewer.RefreshFieldList();
		}

		/// <summary>
		/// Any previous viewer is disposed before the new LookupForm replaces it. The AppSettings
		/// flag decides whether the TableList property is passed as the object list or null.
		/// </summary>
		private void CreateCompletionList()
		{
			LookupForm viewer = this.ResultSetViewer;
			if (viewer != null)
			{
				viewer.Dispose();
			}
			this.ResultSetViewer = new LookupForm(new App.DataBagWizard.ColumnProvider(this.GetColumnsForTable));
			List<TableInfo> objectList = AppSettings.A().b().aE() ? null : this.TableList;
			this.ResultSetViewer.LoadItems(this, this.tableList, objectList, this.viewList, this.AllowedPrefixes, new App.DataBagWizard.SelectionCallback(this.InsertCompletion));
		}

		/// <summary>
		/// Entries are built only for ordered pairs i &lt; j in which table i has a foreign key
		/// naming table j by table name and owner. For example, with statements [orders o,
		/// customers c] and an orders key on customer_id referring to customers.id, one string
		/// joins c's display name and id with o's display name and customer_id. A key in a later
		/// table pointing back to an earlier one produces no entry.
		/// </summary>
		private List<string> BuildJoinSuggestions(List<ScriptParser.ParsedStatement> statements)
		{
			List<string> list = new List<string>();
			// ResolveTables keeps one slot per statement, with null for names that do not resolve,
			// so index i here matches statements[i] below.
			List<TableInfo> tables = this.ResolveTables(statements);
			for (int i = 0; i < tables.Count; i++)
			{
				TableInfo table = tables[i];
				if (table != null)
				{
					// The table's load is awaited before ForeignKeys is read.
					this.WaitForTableLoad(table);
					List<FkField> foreignKeys = table.ForeignKeys;
					if (foreignKeys != null)
					{
						foreach (FkField fkField in foreignKeys)
						{
							for (int j = i + 1; j < tables.Count; j++)
							{
								TableInfo other = tables[j];
								// Reference inequality skips a statement that resolves to the same
								// object, such as a self-join on one table.
								if (other != null && !object.ReferenceEquals(other, table) && other.TableName.Equals(fkField.OtherTableName) && other.OwnerName.Equals(fkField.OtherTableOwner))
								{
									list.Add(string.Concat(new string[]
									{
										Strings.BFe(),
										statements[j].DisplayName(),
										Strings.PJ(),
										fkField.OtherFieldName,
										Strings.Rb(),
										statements[i].DisplayName(),
										Strings.PJ(),
										fkField.ThisFieldName
									}));
								}
							}
						}
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Nothing happens when Logger.d() is false, when there is no connection, or when the popup
		/// is already visible.
		/// </summary>
		private void TryShowCompletion(bool explicitRequest, Toggle mode = Toggle.Disabled)
		{
			if (!Logger.d())
			{
				return;
			}
			if (!this.isConnected)
			{
				return;
			}
			if (this.ResultSetViewer.Visible)
			{
				return;
			}
			this.DefaultDiagramName = Strings.E();
			this.ResultSetViewer.SetFormatter(this.GetActiveConnection());
			string text;
			bool found = this.ResolveCompletions(explicitRequest, out text);
			if (found)
			{
				// Toggle.Enabled switches the viewer to qualified names after ResolveCompletions
				// has set its own mode.
				if (mode == Toggle.Enabled)
				{
					this.ResultSetViewer.SetMode(LookupForm.ViewMode.Qualified);
				}
				// With one exact match on an explicit request, the text is inserted directly.
				// Automatic triggers, and explicit requests without a single match, show the popup
				// instead.
				if (!explicitRequest || string.IsNullOrEmpty(text))
				{
					this.ShowCompletionPopup();
				}
				else
				{
					this.InsertCompletion(text);
				}
			}
		}

		/// <summary>
		/// At most 1000 characters ending at the caret are scanned once the caret is past position
		/// 1000; otherwise the whole text is used.
		/// </summary>
		private List<string> GetRecentTokens()
		{
			string text = this.sqlEditor.Text;
			int currentPos = this.sqlEditor.CurrentPosition;
			if (currentPos > 1000)
			{
				text = text.Substring(currentPos - 1000, 1000);
			}
			char[] separator = new char[]
			{
				' ',
				'\r',
				'\n',
				'\t',
				'(',
				')'
			};
			string[] array = text.Split(separator, StringSplitOptions.RemoveEmptyEntries);
			List<string> list = new List<string>();
			int num = 0;
			// Pieces are walked backwards and numbered by their distance from the end, so 1 is the
			// last piece. Each kept entry is the piece plus a separator and that number; for
			// "select a from" the last piece gives "from" with 1. Pieces without text are counted
			// but not kept, and the walk stops once ten entries are kept.
			for (int i = array.Length - 1; i >= 0; i--)
			{
				SqlToken token = new SqlToken(array[i], 0);
				num++;
				if (token.HasText())
				{
					list.Add(array[i] + Strings.ajY() + num.ToString());
				}
				if (list.Count > 9)
				{
					break;
				}
			}
			return list;
		}

		/// <summary>
		/// The word is read backwards from the caret; the out stop index is discarded.
		/// </summary>
		private string GetWordAtCaret()
		{
			int num;
			return this.ExtractWordBackward(this.sqlEditor.Text.ToCharArray(), this.sqlEditor.CurrentPosition, out num);
		}

		/// <summary>
		/// Letters, digits, '.', '_', '$' and '%' make up the word. Characters are collected from
		/// position - 1 backwards, so they come out in reverse order before FileHelper.A receives
		/// the builder. The index where scanning stopped is returned through stopIndex.
		/// </summary>
		private string ExtractWordBackward(char[] chars, int position, out int stopIndex)
		{
			StringBuilder stringBuilder = new StringBuilder();
			int num = position - 1;
			while (num > 0 && num < chars.Length && (char.IsLetterOrDigit(chars[num]) || chars[num] == '.' || chars[num] == '_' || chars[num] == '$' || chars[num] == '%'))
			{
				stringBuilder.Append(chars[num]);
				num--;
			}
			stopIndex = num;
			return FileHelper.A(stringBuilder);
		}

		/// <summary>
		/// The result has exactly one entry per statement, in order, holding null where
		/// FindObjectByName finds nothing.
		/// </summary>
		private List<TableInfo> ResolveTables(List<ScriptParser.ParsedStatement> statements)
		{
			List<TableInfo> list = new List<TableInfo>(statements.Count);
			foreach (ScriptParser.ParsedStatement statement in statements)
			{
				list.Add(this.FindObjectByName(statement.Name, true));
			}
			return list;
		}

		/// <summary>
		/// The chosen text is first passed to SendToAiChat. If it equals the word already typed,
		/// the editor is left as it is.
		/// </summary>
		public void InsertCompletion(string text)
		{
			string word = this.GetWordAtCaret();
			int currentPos = this.sqlEditor.CurrentPosition;
			this.SendToAiChat(text);
			if (word == text)
			{
				return;
			}
			// When DefaultViewMode equals ConnectionState.Connecting and the text names a table,
			// the text is replaced by that table's column list built on the connection.
			if (this.DefaultViewMode.Equals(ConnectionState.Connecting))
			{
				TableInfo table = this.FindObjectByName(text, true);
				if (table != null)
				{
					this.EnsureConnection().ResolveTable(table, this.connectionParams.Plugin);
					text = (table.BuildColumnList(this.EnsureConnection(), Strings.L(), -1, false, true));
				}
			}
			if (word.Length > 0)
			{
				// If the typed word is qualified but the chosen text is not, only the part after
				// the dot is replaced. For a word "t.co", that is 4 - 1 - 1 = 2 characters back
				// from the caret.
				if (word.IndexOf('.') >= 0 && text.IndexOf('.') == -1)
				{
					this.sqlEditor.SelectionStart = currentPos - (word.Length - word.IndexOf('.') - 1);
					this.sqlEditor.SelectionEnd = this.sqlEditor.SelectionStart + (word.Length - word.IndexOf('.') - 1);
				}
				else
				{
					// An unqualified word, or a qualified choice, replaces the whole typed word,
					// for example all 4 characters of "cust".
					this.sqlEditor.SelectionStart = currentPos - word.Length;
					this.sqlEditor.SelectionEnd = this.sqlEditor.SelectionStart + word.Length;
				}
				// The replacement is followed by the Strings.L() suffix.
				this.sqlEditor.ReplaceSelection(text + Strings.L());
				return;
			}
			// With no typed word, the text is inserted at the caret and both anchor and caret are
			// set to a position text.Length past the caret, so no selection remains.
			this.sqlEditor.InsertText(this.sqlEditor.CurrentPosition, text + Strings.L());
			int num = this.sqlEditor.CurrentPosition + text.Length;
			this.sqlEditor.AnchorPosition = num;
			this.sqlEditor.CurrentPosition = num;
		}

		/// <summary>
		/// The tick runs from the editor's idle event. Every guard must pass: editor focus, a
		/// connection, the enabled toolbar button, the ExplainTab selected, a typed word, no
		/// visible popup, no selection, non-empty text, at least one table or view, and the
		/// AppSettings switch.
		/// </summary>
		private void AutoCompleteTick()
		{
			try
			{
				if (!this.sqlEditor.Focused)
				{
					return;
				}
				if (!this.isConnected)
				{
					return;
				}
				if (!this.ToolbarRecentButton.Enabled)
				{
					return;
				}
				if (this.mainTabs.SelectedTab != this.ExplainTab)
				{
					return;
				}
				if (string.IsNullOrEmpty(this.LastStatusMessage))
				{
					return;
				}
				if (this.ResultSetViewer != null && this.ResultSetViewer.Visible)
				{
					return;
				}
				if (this.sqlEditor.SelectedText.Length > 0 || this.sqlEditor.Text.Length == 0)
				{
					return;
				}
				if (this.tableList == null || this.viewList == null)
				{
					return;
				}
				if (this.tableList.Count == 0 && this.viewList.Count == 0)
				{
					return;
				}
				if (!AppSettings.A().b().aC())
				{
					return;
				}
				DateTime now = DateTime.Now;
				// Ticks are throttled by a millisecond interval from AppSettings. The timestamp is
				// refreshed before the IsRefreshing check, so a tick skipped while refreshing
				// still restarts the interval.
				if ((now - this.LastQueryTime).TotalMilliseconds < AppSettings.A().b().ac())
				{
					return;
				}
				this.LastQueryTime = now;
				if (this.IsRefreshing)
				{
					return;
				}
				// Each branch that shows completion also clears LastStatusMessage, so the same
				// typed word does not trigger the popup again on the next idle tick.
				if (this.LastStatusMessage.Equals(Strings.pl(), StringComparison.OrdinalIgnoreCase) || this.LastStatusMessage.Equals(Strings.pM(), StringComparison.OrdinalIgnoreCase))
				{
					this.TryShowCompletion(false, Toggle.Disabled);
					this.LastStatusMessage = Strings.E();
				}
				else
				{
					// A word ending in the Strings.PJ() text shows the list only when the nearest
					// recent token starts with the Strings.Btb() text.
					if (this.LastStatusMessage.EndsWith(Strings.PJ()))
					{
						List<string> list = this.GetRecentTokens();
						if (list.Count > 0 && list[0].StartsWith(Strings.Btb(), StringComparison.OrdinalIgnoreCase))
						{
							this.TryShowCompletion(false, Toggle.Disabled);
							this.LastStatusMessage = Strings.E();
						}
					}
					else if (this.LastStatusMessage.Equals(Strings.Pf(), StringComparison.OrdinalIgnoreCase))
					{
						// This case calls TryShowCompletion with Toggle.Enabled, so the popup
						// opens in qualified mode.
						List<string> list2 = this.GetRecentTokens();
						if (list2.Count > 0 && list2[0].StartsWith(Strings.BtC(), StringComparison.OrdinalIgnoreCase))
						{
							this.TryShowCompletion(false, Toggle.Enabled);
							this.LastStatusMessage = Strings.E();
						}
					}
					else
					{
						List<string> list3 = this.GetRecentTokens();
						if (list3.Count > 0)
						{
							char[] separator = new char[]
							{
								'|'
							};
							// The nearest entry is split on '|' into the word and the distance
							// number that GetRecentTokens appended; 1 means the word just before
							// the caret and 2 the one before it.
							string[] array = list3[0].Split(separator, StringSplitOptions.RemoveEmptyEntries);
							string token = array[0];
							int num = int.Parse(array[1]);
							if (num == 1 && (token.Equals(Strings.Btc(), StringComparison.OrdinalIgnoreCase) || token.Equals(Strings.BtD(), StringComparison.OrdinalIgnoreCase) || token.Equals(Strings.Btd(), StringComparison.OrdinalIgnoreCase) || token.Equals(Strings.BSR(), StringComparison.OrdinalIgnoreCase) || token.Equals(Strings.BtE(), StringComparison.OrdinalIgnoreCase) || token.Equals(Strings.pb(), StringComparison.OrdinalIgnoreCase)))
							{
								this.SetDisplayMode(token);
								this.TryShowCompletion(false, Toggle.Disabled);
								this.LastStatusMessage = Strings.E();
							}
							else if (num == 2 && (token.Equals(Strings.Bte(), StringComparison.OrdinalIgnoreCase) || token.Equals(Strings.BtF(), StringComparison.OrdinalIgnoreCase)))
							{
								this.SetDisplayMode(token);
								this.TryShowCompletion(false, Toggle.Disabled);
								this.LastStatusMessage = Strings.E();
							}
							else if (num == 2 && token.Equals(Strings.BSR(), StringComparison.OrdinalIgnoreCase))
							{
								this.SetDisplayMode(token);
								this.TryShowCompletion(false, Toggle.Disabled);
								this.LastStatusMessage = Strings.E();
							}
							else if (token.Equals(Strings.Btc(), StringComparison.OrdinalIgnoreCase) && this.IsJoinKeyword(this.LogBuffer.ToString()))
							{
								this.SetDisplayMode(token);
								this.TryShowCompletion(false, Toggle.Disabled);
								this.LastStatusMessage = Strings.E();
								this.LogBuffer.Length = 0;
							}
						}
					}
				}
				// SendToAiChat runs with the empty text after the branches, unless a guard
				// returned earlier. Any exception in the tick is logged with its message and
				// swallowed, so the idle handler keeps working.
				this.SendToAiChat(Strings.E());
			}
			catch (Exception ex)
			{
				Logger.A(Logger.LogLevel.Error2, Strings.Btf() + ex.Message);
			}
		}

		/// <summary>
		/// The text counts as a statement keyword when it starts, ignoring case, with any of ten
		/// fixed prefixes; null or empty text is not.
		/// </summary>
		private bool IsStatementKeyword(string text)
		{
			return !string.IsNullOrEmpty(text) && ((text.StartsWith(Strings.BtG(), StringComparison.OrdinalIgnoreCase) || text.StartsWith(Strings.Btg(), StringComparison.OrdinalIgnoreCase) || text.StartsWith(Strings.BtH(), StringComparison.OrdinalIgnoreCase) || text.StartsWith(Strings.Bth(), StringComparison.OrdinalIgnoreCase) || text.StartsWith(Strings.BtI(), StringComparison.OrdinalIgnoreCase) || text.StartsWith(Strings.Bti(), StringComparison.OrdinalIgnoreCase) || text.StartsWith(Strings.BtJ(), StringComparison.OrdinalIgnoreCase) || text.StartsWith(Strings.Btj(), StringComparison.OrdinalIgnoreCase) || text.StartsWith(Strings.BtK(), StringComparison.OrdinalIgnoreCase)) || text.StartsWith(Strings.Btk(), StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// Only exact, case-insensitive matches against nine fixed words count, and text longer
		/// than 7 characters is rejected first.
		/// </summary>
		private bool IsJoinKeyword(string text)
		{
			return !string.IsNullOrEmpty(text) && text.Length <= 7 && (text.Equals(Strings.BsO(), StringComparison.OrdinalIgnoreCase) || text.Equals(Strings.BtL(), StringComparison.OrdinalIgnoreCase) || text.Equals(Strings.ajy(), StringComparison.OrdinalIgnoreCase) || text.Equals(Strings.aIp(), StringComparison.OrdinalIgnoreCase) || text.Equals(Strings.Btl(), StringComparison.OrdinalIgnoreCase) || text.Equals(Strings.BtM(), StringComparison.OrdinalIgnoreCase) || text.Equals(Strings.Btm(), StringComparison.OrdinalIgnoreCase) || text.Equals(Strings.BtN(), StringComparison.OrdinalIgnoreCase) || text.Equals(Strings.Btn(), StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// The tokenizer works from the caret position. With no governing keyword, join pairs are
		/// cleared and the result equals explicitRequest, so a manual request still opens the list.
		/// </summary>
		private bool ResolveCompletions(bool explicitRequest, out string match)
		{
			SqlTokenizer tokenizer = new SqlTokenizer(this.sqlEditor.Text, this.sqlEditor.CurrentPosition);
			SqlToken token;
			List<ScriptParser.ParsedStatement> list;
			int topPositon;
			token = tokenizer.FindSignificantToken(true, out topPositon);
			if (token == null)
			{
				this.ResultSetViewer.SetJoinPairs(null);
				match = Strings.E();
				return explicitRequest;
			}
			// The viewer is reset to default mode, the Tables tab and no prefix before any branch
			// runs. Join pairs come from the alias text.
			this.ResultSetViewer.SetMode(LookupForm.ViewMode.Default);
			this.ResultSetViewer.SelectTab(App.DataBagWizard.LookupTab.Tables);
			this.ResultSetViewer.SetPrefixEnabled(false);
			this.ResultSetViewer.dialect = tokenizer;
			list = new ScriptParser().ParseTableList(tokenizer.GetAliasText());
			this.ResultSetViewer.SetJoinPairs(list);
			// SELECT, WHERE, ORDER BY and GROUP BY fill columns; FROM and JOIN fill from the name
			// list in Compact mode; INTO fills in Reserved mode. Other keywords keep the table
			// list.
			if (token.Kind == SqlToken.TokenKind.Select || token.Kind == SqlToken.TokenKind.Where || token.Kind == SqlToken.TokenKind.OrderBy || token.Kind == SqlToken.TokenKind.GroupBy)
			{
				this.FillFromTokens(explicitRequest, tokenizer);
			}
			else if (token.Kind == SqlToken.TokenKind.From || token.Kind == SqlToken.TokenKind.Join)
			{
				this.FillFromTokenList(tokenizer, true);
				this.ResultSetViewer.SetMode(LookupForm.ViewMode.Compact);
			}
			else if (token.Kind == SqlToken.TokenKind.Into)
			{
				this.ResultSetViewer.SetMode(LookupForm.ViewMode.Reserved);
				this.FillFromCaret(tokenizer);
			}
			if (this.ResultSetViewer.GetActiveTab() == App.DataBagWizard.LookupTab.Tables)
			{
				this.ResultSetViewer.FilterItems(null);
			}
			// An empty Fields or Data tab makes the result false, so the popup is not shown.
			if (this.ResultSetViewer.GetActiveTab() == App.DataBagWizard.LookupTab.Fields && this.ResultSetViewer.GetFieldCount() == 0)
			{
				match = Strings.E();
				return false;
			}
			if (this.ResultSetViewer.GetCurrentTab() == App.DataBagWizard.LookupTab.Data && this.ResultSetViewer.GetDataCount() == 0)
			{
				match = Strings.E();
				return false;
			}
			match = Strings.E();
			// A match for the typed word is searched only on the Fields tab or on the tab with the
			// enum's default value; otherwise it stays empty.
			if (this.ResultSetViewer.GetActiveTab() == default(App.DataBagWizard.LookupTab) || this.ResultSetViewer.GetActiveTab() == App.DataBagWizard.LookupTab.Fields)
			{
				match = (this.ResultSetViewer.FindMatch(this.LastStatusMessage) ?? Strings.E());
			}
			return true;
		}

		/// <summary>
		/// On an explicit request LogBuffer is refilled from the editor text before the keyword
		/// test.
		/// </summary>
		private void FillFromTokens(bool reload, SqlTokenizer tokenizer)
		{
			if (reload)
			{
				this.LogBuffer.Length = 0;
				this.LogBuffer.Append(FileHelper.A(this.sqlEditor.Text, 0, true, false));
			}
			// When LogBuffer holds a join keyword, the Data tab is shown and join pairs are
			// cleared instead of columns.
			if (this.IsJoinKeyword(this.LogBuffer.ToString()))
			{
				this.ResultSetViewer.SelectTab(App.DataBagWizard.LookupTab.Data);
				this.ResultSetViewer.SetJoinPairs(null);
				return;
			}
			SqlTokenizer.StatementKind kind = tokenizer.DetectStatementKind();
			string text;
			// INSERT statements take the owner name and Simple mode; others take the alias text
			// and Reserved mode. Simple mode later adds the all-columns entry.
			if (kind == SqlTokenizer.StatementKind.Insert || kind == SqlTokenizer.StatementKind.InsertIntoSelect)
			{
				text = tokenizer.GetOwnerName();
				this.ResultSetViewer.SetMode(LookupForm.ViewMode.Simple);
			}
			else
			{
				text = tokenizer.GetAliasText();
				this.ResultSetViewer.SetMode(LookupForm.ViewMode.Reserved);
			}
			if (string.IsNullOrEmpty(text))
			{
				this.ResultSetViewer.SelectTab(App.DataBagWizard.LookupTab.Tables);
				return;
			}
			this.ResultSetViewer.SelectTab(App.DataBagWizard.LookupTab.Fields);
			List<ScriptParser.ParsedStatement> statements = new ScriptParser().ParseTableList(text);
			this.PopulateCompletionList(statements, this.ResultSetViewer.GetMode() == LookupForm.ViewMode.Simple);
			// If no columns came back, the view falls back to the table list.
			if (this.ResultSetViewer.chosenColumns.Count == 0)
			{
				this.ResultSetViewer.SelectTab(App.DataBagWizard.LookupTab.Tables);
			}
		}

		/// <summary>
		/// Used for INTO. With no alias text, the Tables tab is shown with prefixes enabled;
		/// otherwise the named tables' columns are listed with the all-columns entry.
		/// </summary>
		private void FillFromCaret(SqlTokenizer tokenizer)
		{
			string text = tokenizer.GetAliasText();
			this.ResultSetViewer.chosenColumns.Clear();
			if (string.IsNullOrEmpty(text))
			{
				this.ResultSetViewer.SelectTab(App.DataBagWizard.LookupTab.Tables);
				this.ResultSetViewer.SetPrefixEnabled(true);
				return;
			}
			this.ResultSetViewer.SelectTab(App.DataBagWizard.LookupTab.Fields);
			List<ScriptParser.ParsedStatement> statements = new ScriptParser().ParseTableList(text);
			this.PopulateCompletionList(statements, true);
		}

		/// <summary>
		/// Used for FROM and JOIN. The name text is split on commas and each trimmed item becomes
		/// an entry, for example "a, b" gives "a" and "b". Empty text returns before
		/// RefreshFieldList runs.
		/// </summary>
		private void FillFromTokenList(SqlTokenizer tokenizer, bool addAllColumns)
		{
			this.ResultSetViewer.SelectTab(App.DataBagWizard.LookupTab.Fields);
			this.ResultSetViewer.chosenColumns.Clear();
			string text = tokenizer.GetNameText();
			if (string.IsNullOrEmpty(text))
			{
				return;
			}
			char[] separator = new char[]
			{
				','
			};
			string[] array = text.Split(separator, StringSplitOptions.RemoveEmptyEntries);
			bool flag = false;
			if (array.Length != 0)
			{
				if (addAllColumns)
				{
					this.ResultSetViewer.AddColumn(LookupForm.AllColumnsText, null, null);
				}
				foreach (string item in array)
				{
					string name = item.Trim();
					// The item equal to the Strings.rE() text is not added; it sets a flag that
					// also adds the columns of the aliased tables after the loop.
					if (name.Equals(Strings.rE(), StringComparison.OrdinalIgnoreCase))
					{
						flag = true;
					}
					else if (!this.IsStatementKeyword(name))
					{
						// Statement keywords are skipped, and the Strings.BtO() prefix is removed
						// from an item before it is added.
						if (name.StartsWith(Strings.BtO(), StringComparison.OrdinalIgnoreCase))
						{
							name = name.Substring(Strings.BtO().Length);
						}
						this.ResultSetViewer.AddColumn(name, null, null);
					}
				}
				if (flag)
				{
					string aliasText = tokenizer.GetAliasText();
					List<ScriptParser.ParsedStatement> statements = new ScriptParser().ParseTableList(aliasText);
					this.PopulateCompletionList(statements, false);
				}
			}
			this.ResultSetViewer.RefreshFieldList();
		}

		/// <summary>
		/// The popup is shown first, then placed at the caret's screen position, 20 pixels lower
		/// and 315 pixels wide. Focus then returns to the editor so typing continues there.
		/// </summary>
		private void ShowCompletionPopup()
		{
			Point point = new Point(this.sqlEditor.PointXFromPosition(this.sqlEditor.CurrentPosition), this.sqlEditor.PointYFromPosition(this.sqlEditor.CurrentPosition));
			Point point2 = this.sqlEditor.PointToScreen(point);
			this.ResultSetViewer.Show(this);
			this.ResultSetViewer.Left = point2.X + 0;
			this.ResultSetViewer.Top = point2.Y + 20;
			this.ResultSetViewer.Width = 315;
			this.sqlEditor.Focus();
		}

		private void OnTreeRefreshTick(object sender, EventArgs e)
		{
			this.KeepSessionAlive();
		}

		private void OnEditorIdle(object sender, EventArgs e)
		{
			this.AutoCompleteTick();
		}

		/// <summary>
		/// Word characters extend LastStatusMessage. After any other character IsExecuting is set,
		/// and the next word character starts a new word.
		/// </summary>
		private void HandleKeyChar(char ch)
		{
			if (char.IsLetterOrDigit(ch) || ch == '.' || ch == '\'' || ch == '"' || ch == ':' || ch == '%' || ch == '?' || ch == '$' || ch == '#' || ch == '@' || ch == '*')
			{
				if (this.IsExecuting)
				{
					this.LastStatusMessage = (ch.ToString() ?? Strings.E());
					this.IsExecuting = false;
				}
				else
				{
					this.LastStatusMessage += ch.ToString();
				}
			}
			else
			{
				this.IsExecuting = true;
			}
			// LogBuffer holds a lowercase keyword as it is typed, and RowLimit counts whitespace
			// typed after it.
			switch (ch)
			{
			// Backspace removes counted whitespace first and only then a buffer character.
			case '\b':
				if (this.LogBuffer.Length > 0)
				{
					if (this.RowLimit == 0)
					{
						this.LogBuffer.Length--;
						return;
					}
					this.RowLimit--;
					return;
				}
				break;
			case '\t':
			case '\n':
			case '\r':
			case ' ':
				if (this.LogBuffer.Length > 0)
				{
					this.RowLimit++;
					return;
				}
				break;
			// '<' or '>' restarts the buffer with that character; '=' is appended only to an empty
			// buffer or to a lone '<' or '>'.
			case '<':
			case '>':
				this.LogBuffer.Length = 0;
				this.LogBuffer.Append(ch);
				return;
			case '=':
				if (this.LogBuffer.Length == 0 || (this.LogBuffer.Length == 1 && (this.LogBuffer[0] == '>' || this.LogBuffer[0] == '<')))
				{
					this.LogBuffer = this.LogBuffer.Append(ch);
					return;
				}
				break;
			// Typing l, i, k, e in order builds the buffer one step at a time, in either case. Any
			// letter that breaks the sequence, like any character with no case here, clears both
			// the buffer and RowLimit.
			case 'E':
			case 'e':
				if (this.LogBuffer.Length == 3 && this.LogBuffer[0] == 'l' && this.LogBuffer[1] == 'i' && this.LogBuffer[2] == 'k')
				{
					this.LogBuffer = this.LogBuffer.Append('e');
					return;
				}
				this.LogBuffer.Length = 0;
				this.RowLimit = 0;
				return;
			// 'i' appends the Strings.Bto() text when the buffer is empty or holds only 'l'; 'n'
			// is then accepted only after a lone 'i'.
			case 'I':
			case 'i':
				if (this.LogBuffer.Length == 0 || (this.LogBuffer.Length == 1 && this.LogBuffer[0] == 'l'))
				{
					this.LogBuffer = this.LogBuffer.Append(Strings.Bto());
					return;
				}
				this.LogBuffer.Length = 0;
				this.RowLimit = 0;
				return;
			case 'K':
			case 'k':
				if (this.LogBuffer.Length == 2 && this.LogBuffer[0] == 'l' && this.LogBuffer[1] == 'i')
				{
					this.LogBuffer = this.LogBuffer.Append('k');
					return;
				}
				this.LogBuffer.Length = 0;
				this.RowLimit = 0;
				return;
			case 'L':
			case 'l':
				if (this.LogBuffer.Length == 0)
				{
					this.LogBuffer = this.LogBuffer.Append('l');
					return;
				}
				this.LogBuffer.Length = 0;
				this.RowLimit = 0;
				return;
			case 'N':
			case 'n':
				if (this.LogBuffer.Length == 1 && this.LogBuffer[0] == 'i')
				{
					this.LogBuffer = this.LogBuffer.Append('n');
					return;
				}
				this.LogBuffer.Length = 0;
				this.RowLimit = 0;
				return;
			default:
				this.LogBuffer.Length = 0;
				this.RowLimit = 0;
				return;
			}
		}

		/// <summary>
		/// When the word at the caret names a template, the template's tokens are applied and the
		/// result replaces the word through InsertCompletion. Otherwise a picker of all templates
		/// opens at the caret. Errors are logged.
		/// </summary>
		public void ShowQuickInfo()
		{
			if (!Logger.d())
			{
				return;
			}
			if (!this.sqlEditor.Focused)
			{
				return;
			}
			try
			{
				string wordFromCaret = this.GetWordAtCaret();
				CodeTemplate2 template = new TemplateRepository().FindByName(wordFromCaret);
				string text = (template != null) ? template.ApplyTokens(this.EnsureConnection()) : null;
				if (text != null)
				{
					this.InsertCompletion(text);
				}
				else
				{
					Point point = new Point(this.sqlEditor.PointXFromPosition(this.sqlEditor.CurrentPosition), this.sqlEditor.PointYFromPosition(this.sqlEditor.CurrentPosition));
					Point point2 = this.sqlEditor.PointToScreen(point);
					this.ActiveDatabaseInfo = new PopupPicker();
					IEnumerable<EntityBase> templates = new TemplateRepository().LoadAll();
					this.ActiveDatabaseInfo.A(this, templates, point2, new App.DataBagWizard.SelectionCallback(this.InsertCompletion), this.EnsureConnection());
				}
			}
			catch (Exception ex)
			{
				Logger.A(Logger.LogLevel.Error2, Strings.BtP() + ex.Message);
			}
		}

		public void ShowTableDialog()
		{
			if (!Logger.d())
			{
				return;
			}
			CodeGenForm dialog = new CodeGenForm(this.GetActiveConnection(), this.tableList, this.connectionParams);
			dialog.ShowDialog(this);
		}

		/// <summary>
		/// Clears all query sets and the combo. The index -1 stands for no selected set.
		/// </summary>
		private void ResetQueryTabs()
		{
			this.querySets.Clear();
			this.QuerySetCombo.Items.Clear();
			this.SelectedFileIndex = -1;
			this.QuerySetCounter = 0;
		}

		/// <summary>
		/// Auto-commit follows the AppSettings value; when it is off, IsTransactionOpen is set.
		/// </summary>
		private void RefreshConnectionState()
		{
			bool flag = AppSettings.A().b().o();
			this.EnsureConnection().SetAutoCommit(flag);
			if (!flag)
			{
				this.IsTransactionOpen = true;
			}
		}

		/// <summary>
		/// Closing the only tab asks for confirmation and closes the whole form. Otherwise the same
		/// index is selected again, or the previous one when the last tab was removed; for example,
		/// closing index 2 of 3 selects 1.
		/// </summary>
		private void CloseQueryTab(int index)
		{
			if (this.querySets.Count == 1)
			{
				if (Logger.A(WinSQL.Properties.Strings.LastQueryPage, Strings.adY()))
				{
					this.Close();
					return;
				}
			}
			else
			{
				this.querySets.RemoveAt(index);
				this.QuerySetCombo.Items.RemoveAt(index);
				// IsSelectingTab stays true only while SelectedIndex is set here. LoadQuerySet
				// then loads the newly selected set.
				this.IsSelectingTab = true;
				if (this.QuerySetCombo.Items.Count > index)
				{
					this.QuerySetCombo.SelectedIndex = index;
				}
				else
				{
					this.QuerySetCombo.SelectedIndex = index - 1;
				}
				this.IsSelectingTab = false;
				this.SelectedFileIndex = this.QuerySetCombo.SelectedIndex;
				this.LoadQuerySet(this.SelectedFileIndex, true);
			}
		}

		private void SetToolbarMode()
		{
			this.QuerySetStore.SetStateIcon(global::Controls.StatusBar.StateIcon.Error);
		}

		/// <summary>
		/// The flag is set under the same conditions CanExecuteNow checks, so afterwards
		/// CanExecuteNow returns true while they still hold.
		/// </summary>
		public void EnableAutoComplete()
		{
			if (this.connectionParams == null)
			{
				return;
			}
			if ((this.connectionParams.Options & 1) == 1)
			{
				return;
			}
			if (this.EnsureConnection() == null)
			{
				return;
			}
			this.HasPendingTransaction = true;
		}

		/// <summary>
		/// Handlers bound here never cancel a close.
		/// </summary>
		private void AllowClose(object sender, CancelEventArgs e)
		{
			e.Cancel = false;
		}
	}
}
