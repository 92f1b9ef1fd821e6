/*
 * Implements a borderless pop-up that offers tables, columns and data strings and turns the chosen
 * one into SQL text for a selection callback. A caller sets the formatter, join statements and
 * mode, fills the tables tab through LoadItems, and then drives the form with SetCaption or
 * FilterItems, MoveSelection, FindMatch and Dismiss. Moving from the tables tab to the fields tab
 * loads the selected table's columns into chosenColumns through the column provider. A commit
 * quotes the chosen item and may alias it, prefix it or add a join condition found through foreign
 * keys, then hands the text to the callback; the form is only hidden afterwards.
 */
using System;
using System.Linq;

namespace Dialogs2
{
	public class LookupForm : global::Controls.BaseForm
	{
		/// <summary>
		/// Called with the selected table in LoadFieldsForSelectedTable to get its columns.
		/// </summary>
		private readonly App.DataBagWizard.ColumnProvider columnProvider;
		/// <summary>
		/// Read once from the application options in the constructor and passed to every
		/// QuoteIdentifiers call, so later option changes are not seen by this form.
		/// </summary>
		private readonly bool quoteIdentifiers;
		private System.Collections.Generic.List<string> dataItems;
		/// <summary>
		/// Every table, extra table and view accepted by LoadItems, in that order. FilterItems
		/// rebuilds tablesList from it, and FindMatch and BuildJoinCondition scan it in this order
		/// rather than the sorted display order.
		/// </summary>
		private System.Collections.Generic.List<App.Connections.TableInfo> tables;
		/// <summary>
		/// Set by SetFormatter; filtering, matching, quoting and alias creation all call it without
		/// a null check, so it must be set first.
		/// </summary>
		private App.Connections.Database3 formatter;
		/// <summary>
		/// Statements set by SetJoinPairs. When null, CreateAlias skips its uniqueness loop and
		/// StripQualifier leaves names whole; when null or empty, no join condition is built.
		/// </summary>
		private System.Collections.Generic.List<App.Connections.ScriptParser.ParsedStatement> joinPairs;
		/// <summary>
		/// Tab index last recorded by OnTabChanged or SelectTab, compared with the new index to
		/// detect a move from tables (0) to fields (1).
		/// </summary>
		private int previousTabIndex;
		/// <summary>
		/// Receives the final text from CommitSelection; LoadItems sets it, so LoadItems must run
		/// before any commit.
		/// </summary>
		private App.DataBagWizard.SelectionCallback selectionCallback;
		private App.DataBagWizard.IConnectionAware connection;
		/// <summary>
		/// Optional; when set and it reports an Update statement, FormatTableName emits no alias.
		/// </summary>
		public App.Connections.SqlTokenizer dialect;
		private readonly bool dataTabEnabled;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel bottomPanel;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tablesPage;
		private System.Windows.Forms.TabPage fieldsPage;
		private System.Windows.Forms.Label hintLabel;
		private System.Windows.Forms.ListBox tablesList;
		private System.Windows.Forms.ListBox fieldsList;
		private System.Windows.Forms.TabPage dataPage;
		private System.Windows.Forms.ListBox dataList;
		private System.Windows.Forms.Label filterLabel;
		/// <summary>
		/// Backs the fields tab. After LoadFieldsForSelectedTable its entry 0 is the all-columns
		/// entry, which the expansion in CommitSelection skips by starting at index 1.
		/// </summary>
		public System.Collections.Generic.List<App.DataBagWizard.ColumnEntry> chosenColumns = new System.Collections.Generic.List<App.DataBagWizard.ColumnEntry>();
		public LookupForm(App.DataBagWizard.ColumnProvider provider)
		{
			dataTabEnabled = DateTime.Now.DayOfYear == -11111;
			this.InitializeComponent();
			// Runs after InitializeComponent so the localized captions replace the texts set
			// there.
			this.ApplyLocalizedText();
			quoteIdentifiers = App.History.AppSettings.GetInstance().GetOptions().GetQuoteIdentifiers();
			columnProvider = provider;
			// All three lists are owner-drawn at a fixed 18 pixel height, matching the 18 pixel
			// text offset that OnDrawItem leaves for the icon. Sorted orders the display by item
			// text, independent of the order of tables and chosenColumns.
			this.tablesList.ItemHeight = 18;
			this.tablesList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.tablesList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OnDrawItem);
			this.tablesList.DoubleClick += new System.EventHandler(this.OnListDoubleClick);
			this.tablesList.Sorted = true;
			this.fieldsList.ItemHeight = 18;
			this.fieldsList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.fieldsList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OnDrawItem);
			this.fieldsList.DoubleClick += new System.EventHandler(this.OnListDoubleClick);
			this.fieldsList.Sorted = true;
			this.dataList.ItemHeight = 18;
			this.dataList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.dataList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OnDrawItem);
			this.dataList.DoubleClick += new System.EventHandler(this.OnListDoubleClick);
			this.dataList.Sorted = true;
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
			// KeyPreview lets the form's KeyUp handler see Escape even while a list box has focus.
			KeyPreview = true;
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private LookupForm.ViewMode mode;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool prefixEnabled;

		[System.Runtime.CompilerServices.SpecialName]
		public LookupForm.ViewMode GetMode()
		{
			return mode;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetMode(LookupForm.ViewMode value)
		{
			mode = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public bool GetPrefixEnabled()
		{
			return prefixEnabled;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetPrefixEnabled(bool value)
		{
			prefixEnabled = value;
		}

		public void AddColumn(string column, string owner, string table)
		{
			chosenColumns.Add(new App.DataBagWizard.ColumnEntry(column, owner, table));
		}

		/// <summary>
		/// Commits the active list's selection when asked, then hides the form instead of closing
		/// it, so the instance and its loaded lists remain.
		/// </summary>
		public void Dismiss(bool commit)
		{
			if (commit)
			{
				this.CommitSelection(this.GetActiveList());
			}
			this.Hide();
		}

		/// <summary>
		/// Returns without calling the callback when nothing is selected. Otherwise the text
		/// depends on the list: a formatted table name with optional prefix and, in Qualified mode,
		/// a join clause; a column that is expanded, unmarked, or stripped and quoted; or the raw
		/// data string.
		/// </summary>
		public void CommitSelection(System.Windows.Forms.ListBox list)
		{
			if (list.SelectedIndex == -1)
			{
				return;
			}
			string text = Resources2.LazyStringTable.GetEmptyText();
			if (list == this.tablesList)
			{
				App.Connections.TableInfo table = tablesList.Items[tablesList.SelectedIndex] as App.Connections.TableInfo;
				string alias = Resources2.LazyStringTable.GetEmptyText();
				if (table != null)
				{
					// FormatTableName may also return an alias, which BuildJoinCondition then uses
					// to qualify this table's field.
					text = this.FormatTableName(table.QuoteQualifiedName(Resources2.LazyStringTable.GetEmptyText()), out alias);
				}
				if (this.GetPrefixEnabled())
				{
					text = Resources2.LazyStringTable.GetTablePrefix() + text;
				}
				if (this.GetMode() == LookupForm.ViewMode.Qualified)
				{
					// A failure while building the join clause is logged, and the table text is
					// still delivered without a join.
					try
					{
						text += this.BuildJoinCondition(table, alias);
					}
					catch (System.Exception ex)
					{
						App.Core.Logger.Log(App.Core.Logger.LogLevel.Error2, Resources2.LazyStringTable.GetJoinErrorMessage() + ex.Message);
					}
				}
			}
			else if (list == this.fieldsList)
			{
				text = fieldsList.Items[fieldsList.SelectedIndex].ToString();
				// The all-columns entry is recognised by ordinal text comparison and expanded. For
				// example, chosenColumns holding the all-columns entry, id and name gives id, the
				// column separator, then name, each stripped and quoted.
				if (text.Equals(AllColumnsText, System.StringComparison.Ordinal))
				{
					System.Text.StringBuilder builder = new System.Text.StringBuilder();
					for (int index = 1; index < chosenColumns.Count; index++)
					{
						if (builder.Length > 0) builder.Append(Resources2.LazyStringTable.GetColumnSeparator());
						string name = this.StripQualifier(chosenColumns[index].ToString());
						name = this.QuoteName(name);
						builder.Append(name);
					}
					text = builder.ToString();
				}
				else if (text.StartsWith(Resources2.LazyStringTable.GetLiteralMarker()))
				{
					// Text after the literal marker is passed through without quoting.
					text = text.Substring(Resources2.LazyStringTable.GetLiteralMarker().Length);
				}
				else
				{
					text = this.StripQualifier(text);
					text = this.QuoteName(text);
				}
				// In prefix mode a column is followed by the suffix separator and the table
				// currently selected on the tables tab, if there is one.
				if (this.GetPrefixEnabled() && tablesList.SelectedIndex >= 0)
				{
					App.Connections.TableInfo selectedTable = tablesList.Items[tablesList.SelectedIndex] as App.Connections.TableInfo;
					if (selectedTable != null)
					{
						text = text + Resources2.LazyStringTable.GetTableSuffixSeparator() + selectedTable.QuoteQualifiedName(Resources2.LazyStringTable.GetEmptyText());
					}
				}
			}
			else
			{
				text = dataList.Items[dataList.SelectedIndex].ToString();
			}
			selectionCallback(text);
		}

		/// <summary>
		/// Returns the first join clause found between table and a table named in joinPairs, or
		/// empty text. Each statement is matched against tables in the formatter's dialect. For
		/// each matched table, a foreign key of table that points at it is tried first, then a key
		/// of it that points back at table. The other side is named by the statement alias, falling
		/// back to the statement name; this side is named by alias.
		/// </summary>
		private string BuildJoinCondition(App.Connections.TableInfo table, string alias)
		{
			if (joinPairs == null || joinPairs.Count == 0)
			{
				return Resources2.LazyStringTable.GetEmptyText();
			}
			// Blocks until the connection has loaded the table's columns and keys, which the
			// checks below read.
			connection.WaitForTableLoad(table);
			if (table.Columns == null && table.ForeignKeys == null)
			{
				return Resources2.LazyStringTable.GetEmptyText();
			}
			if (string.IsNullOrEmpty(alias))
			{
				alias = table.QuoteQualifiedName(Resources2.LazyStringTable.GetEmptyText());
			}
			var list = new System.Collections.Generic.List<App.Connections.TableInfo>();
			// Maps each matched table to its statement for the alias lookup. A table matched by
			// two statements makes Hashtable.Add throw, and CommitSelection catches and logs that.
			var hashtable = new System.Collections.Hashtable();
			foreach (App.Connections.ScriptParser.ParsedStatement statement in joinPairs)
			{
				foreach (App.Connections.TableInfo candidate in tables)
				{
					if (candidate.MatchesNameInDialect(statement.Name, formatter))
					{
						list.Add(candidate);
						hashtable.Add(candidate, statement);
					}
				}
			}
			if (list.Count == 0)
			{
				return Resources2.LazyStringTable.GetEmptyText();
			}
			var foreignKeys = table.ForeignKeys;
			foreach (App.Connections.TableInfo other in list)
			{
				connection.WaitForTableLoad(other);
				if (other.Columns != null)
				{
					foreach (WinSQL.Logic.FkField key in foreignKeys)
					{
						// Owner names are compared only when both sides have one, so a key without
						// an owner still matches by table name alone.
						if (key.OtherTableName.Equals(other.TableName) && (key.OtherTableOwner == null || other.OwnerName == null || key.OtherTableOwner.Equals(other.OwnerName)))
						{
							App.Connections.ScriptParser.ParsedStatement statement = hashtable[other] as App.Connections.ScriptParser.ParsedStatement;
							string otherName = other.TableName;
							if (statement != null)
							{
								otherName = (string.IsNullOrEmpty(statement.Alias) ? statement.Name : statement.Alias);
							}
							// For example, statement alias o, OtherFieldName id, alias c and
							// ThisFieldName order_id give the join prefix, o, separator, id,
							// equals text, c, separator, order_id.
							return Resources2.LazyStringTable.GetJoinOnPrefix() + otherName + Resources2.LazyStringTable.GetNameSeparator() + key.OtherFieldName + Resources2.LazyStringTable.GetEqualsText() + alias + Resources2.LazyStringTable.GetNameSeparator() + key.ThisFieldName;
						}
					}
				}
				if (table.Columns != null)
				{
					System.Collections.Generic.List<WinSQL.Logic.FkField> otherKeys = other.ForeignKeys;
					foreach (WinSQL.Logic.FkField otherKey in otherKeys)
					{
						// Here the key belongs to the other table, so its ThisFieldName sits on
						// the other side and its OtherFieldName on the selected table.
						if (otherKey.OtherTableName.Equals(table.TableName) && otherKey.OtherTableOwner.Equals(table.OwnerName))
						{
							App.Connections.ScriptParser.ParsedStatement otherStatement = hashtable[other] as App.Connections.ScriptParser.ParsedStatement;
							string otherTableName = other.TableName;
							if (otherStatement != null)
							{
								otherTableName = (string.IsNullOrEmpty(otherStatement.Alias) ? otherStatement.Name : otherStatement.Alias);
							}
							return Resources2.LazyStringTable.GetJoinOnPrefix() + otherTableName + Resources2.LazyStringTable.GetNameSeparator() + otherKey.ThisFieldName + Resources2.LazyStringTable.GetEqualsText() + alias + Resources2.LazyStringTable.GetNameSeparator() + otherKey.OtherFieldName;
						}
					}
				}
			}
			return Resources2.LazyStringTable.GetEmptyText();
		}

		/// <summary>
		/// Takes the first character of the quote-stripped name in lower case. When joinPairs is
		/// set, each taken candidate gets the loop counter appended cumulatively: with aliases c
		/// and c1 in use, Customer tries c, then c1, then c12, which is free. After the twentieth
		/// append the last candidate is returned unchecked.
		/// </summary>
		private string CreateAlias(string name)
		{
			if (string.IsNullOrEmpty(name))
			{
				return Resources2.LazyStringTable.GetEmptyText();
			}
			string text = formatter.StripQuoteChars(name).Substring(0, 1).ToLower();
			if (this.joinPairs == null)
			{
				return text;
			}
			for (int i = 1; i <= 20; i++)
			{
				if (this.IsAliasFree(text))
				{
					break;
				}
				text += i.ToString();
			}
			return text;
		}

		/// <summary>
		/// Switches tabs from code. For Fields, previousTabIndex is set to 1 before the switch, so
		/// OnTabChanged does not see a move from 0 to 1 and the field list is not reloaded.
		/// </summary>
		public void SelectTab(App.DataBagWizard.LookupTab tab)
		{
			if (tab == App.DataBagWizard.LookupTab.Tables && this.tabControl.SelectedTab != this.tablesPage)
			{
				this.tabControl.SelectedTab = this.tablesPage;
				this.previousTabIndex = 0;
			}
			else if (tab == App.DataBagWizard.LookupTab.Fields && this.tabControl.SelectedTab != this.fieldsPage)
			{
				this.previousTabIndex = 1;
				this.tabControl.SelectedTab = this.fieldsPage;
			}
			else if (tab == App.DataBagWizard.LookupTab.Data && this.tabControl.SelectedTab != this.fieldsPage)
			{
				this.tabControl.SelectedTab = this.dataPage;
				this.previousTabIndex = 2;
			}
		}

		/// <summary>
		/// Rebuilds the field list from chosenColumns with no filter applied.
		/// </summary>
		public void RefreshFieldList()
		{
			this.fieldsList.Items.Clear();
			foreach (App.DataBagWizard.ColumnEntry entry in this.chosenColumns)
			{
				this.fieldsList.Items.Add(entry);
			}
		}

		/// <summary>
		/// Replaces chosenColumns with the all-columns entry followed by the provider's column
		/// names. Owner and table are null, so each entry displays as a bare name. Nothing happens
		/// unless a TableInfo is selected.
		/// </summary>
		private void LoadFieldsForSelectedTable()
		{
			if (this.tablesList.SelectedIndex == -1)
			{
				return;
			}
			App.Connections.TableInfo table = this.tablesList.SelectedItem as App.Connections.TableInfo;
			if (table == null)
			{
				return;
			}
			this.chosenColumns.Clear();
			this.AddColumn(LookupForm.AllColumnsText, null, null);
			var list = columnProvider(table);
			// A null column list returns before RefreshFieldList, so the visible field list is
			// left as it was.
			if (list == null) return;
			foreach (WinSQL.Logic.DBColumn column in list)
			{
				this.AddColumn(column.ColumnName, null, null);
			}
			this.RefreshFieldList();
		}

		/// <summary>
		/// Rebuilds only the active tab's list and selects the first remaining item. An item stays
		/// when its name contains either the raw filter or its quote-stripped form, ignoring case.
		/// An empty filter keeps everything because IndexOf of an empty string returns 0. On the
		/// fields tab only the column name is tested, not the owner or table.
		/// </summary>
		public void FilterItems(string filter)
		{
			string text = this.formatter.StripQuoteChars(filter);
			if (this.tabControl.SelectedTab == this.tablesPage)
			{
				this.tablesList.Items.Clear();
				foreach (App.Connections.TableInfo table in this.tables)
				{
					if (filter == null || table.TableName.IndexOf(filter, System.StringComparison.OrdinalIgnoreCase) >= 0 || table.TableName.IndexOf(text, System.StringComparison.OrdinalIgnoreCase) >= 0)
					{
						this.tablesList.Items.Add(table);
					}
				}
				if (this.tablesList.Items.Count > 0)
				{
					this.tablesList.SelectedIndex = 0;
					return;
				}
			}
			else if (this.tabControl.SelectedTab == this.fieldsPage)
			{
				this.fieldsList.Items.Clear();
				foreach (App.DataBagWizard.ColumnEntry entry in this.chosenColumns)
				{
					if (text == null || entry.GetColumn().IndexOf(filter, System.StringComparison.OrdinalIgnoreCase) >= 0 || entry.GetColumn().IndexOf(text, System.StringComparison.OrdinalIgnoreCase) >= 0)
					{
						this.fieldsList.Items.Add(entry);
					}
				}
				if (this.fieldsList.Items.Count > 0)
				{
					this.fieldsList.SelectedIndex = 0;
					return;
				}
			}
			else if (this.tabControl.SelectedTab == this.dataPage)
			{
				this.dataList.Items.Clear();
				// Without data items the data list stays empty.
				if (dataItems == null) return;
				foreach (string item in dataItems)
				{
					if (filter == null || item.IndexOf(filter, System.StringComparison.OrdinalIgnoreCase) >= 0)
					{
						this.dataList.Items.Add(item);
					}
				}
				if (this.dataList.Items.Count > 0)
				{
					this.dataList.SelectedIndex = 0;
				}
			}
		}

		private string QuoteName(string name)
		{
			return this.formatter.QuoteIdentifiers(name, this.quoteIdentifiers);
		}

		/// <summary>
		/// Quotes the name, then appends the alias separator and a fresh alias. No alias is added,
		/// and alias comes back empty, when the mode is Simple or Compact, aliases are off in the
		/// options, or the dialect reports an Update statement. The options are read on each call.
		/// </summary>
		private string FormatTableName(string name, out string alias)
		{
			string text = this.formatter.QuoteIdentifiers(name, this.quoteIdentifiers);
			if (this.GetMode() == LookupForm.ViewMode.Simple || this.GetMode() == LookupForm.ViewMode.Compact)
			{
				alias = Resources2.LazyStringTable.GetEmptyText();
				return text;
			}
			if (!App.History.AppSettings.GetInstance().GetOptions().GetUseAliases())
			{
				alias = Resources2.LazyStringTable.GetEmptyText();
				return text;
			}
			if (this.dialect != null && this.dialect.DetectStatementKind() == App.Connections.SqlTokenizer.StatementKind.Update)
			{
				alias = Resources2.LazyStringTable.GetEmptyText();
				return text;
			}
			alias = this.CreateAlias(name);
			return text + Resources2.LazyStringTable.GetAliasSeparator() + alias;
		}

		/// <summary>
		/// Completes a prefix only when exactly one table or column starts with its quote-stripped
		/// form, ignoring case. No match gives null; a second match gives empty text at once, so
		/// ord with tables orders and order_items returns empty. A table match also goes through
		/// FormatTableName and can carry an alias. The data tab always yields null, and an empty or
		/// null prefix is returned unchanged.
		/// </summary>
		public string FindMatch(string prefix)
		{
			if (string.IsNullOrEmpty(prefix))
			{
				return prefix;
			}
			string text = null;
			string value = this.formatter.StripQuoteChars(prefix);
			if (this.tabControl.SelectedTab == this.tablesPage)
			{
				foreach (App.Connections.TableInfo table in tables)
				{
					if (text == null)
					{
						if (table.TableName.StartsWith(value, System.StringComparison.OrdinalIgnoreCase))
						{
							text = table.QuoteQualifiedName(Resources2.LazyStringTable.GetEmptyText());
						}
					}
					else if (table.TableName.StartsWith(value, System.StringComparison.OrdinalIgnoreCase))
					{
						return Resources2.LazyStringTable.GetEmptyText();
					}
				}
				if (!string.IsNullOrEmpty(text))
				{
					string alias;
					text = this.FormatTableName(text, out alias);
				}
			}
			else if (this.tabControl.SelectedTab == this.fieldsPage)
			{
				foreach (App.DataBagWizard.ColumnEntry entry in chosenColumns)
				{
					if (text == null)
					{
						if (entry.GetColumn().StartsWith(value, System.StringComparison.OrdinalIgnoreCase))
						{
							text = entry.GetColumn();
						}
					}
					else if (entry.GetColumn().StartsWith(value, System.StringComparison.OrdinalIgnoreCase))
					{
						return Resources2.LazyStringTable.GetEmptyText();
					}
				}
			}
			return text;
		}

		/// <summary>
		/// Counts only the items currently shown, so after FilterItems this is the filtered count.
		/// </summary>
		public int GetFieldCount()
		{
			return this.fieldsList.Items.Count;
		}

		public int GetDataCount()
		{
			return this.dataList.Items.Count;
		}

		/// <summary>
		/// Any tab other than tables or fields, including no selection, reports Data.
		/// </summary>
		public App.DataBagWizard.LookupTab GetActiveTab()
		{
			if (this.tabControl.SelectedTab == this.tablesPage)
			{
				return App.DataBagWizard.LookupTab.Tables;
			}
			if (this.tabControl.SelectedTab == this.fieldsPage)
			{
				return App.DataBagWizard.LookupTab.Fields;
			}
			return App.DataBagWizard.LookupTab.Data;
		}

		/// <summary>
		/// Falls back to dataList for any other tab, which CommitSelection then handles in its data
		/// branch.
		/// </summary>
		private System.Windows.Forms.ListBox GetActiveList()
		{
			if (this.tabControl.SelectedTab == this.tablesPage)
			{
				return this.tablesList;
			}
			if (this.tabControl.SelectedTab == this.fieldsPage)
			{
				return this.fieldsList;
			}
			return this.dataList;
		}

		public App.DataBagWizard.LookupTab GetCurrentTab()
		{
			if (this.tabControl.SelectedTab == this.tablesPage)
			{
				return App.DataBagWizard.LookupTab.Tables;
			}
			if (this.tabControl.SelectedTab == this.fieldsPage)
			{
				return App.DataBagWizard.LookupTab.Fields;
			}
			return App.DataBagWizard.LookupTab.Data;
		}

		/// <summary>
		/// Escape hides the form without committing.
		/// </summary>
		private void OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				this.Dismiss(false);
			}
		}

		/// <summary>
		/// A double-click on any of the three lists commits the active tab's selection and hides
		/// the form.
		/// </summary>
		private void OnListDoubleClick(object sender, System.EventArgs e)
		{
			System.Windows.Forms.ListBox listBox = sender as System.Windows.Forms.ListBox;
			if (listBox != null)
			{
				this.Dismiss(true);
			}
		}

		/// <summary>
		/// Loads the selected table's columns only on a move from the tables tab to the fields tab
		/// while the form is visible. Any other change just records the new index.
		/// </summary>
		private void OnTabChanged(object sender, System.EventArgs e)
		{
			if (this.Visible && this.previousTabIndex == 0 && this.tabControl.SelectedIndex == 1)
			{
				this.LoadFieldsForSelectedTable();
			}
			this.previousTabIndex = this.tabControl.SelectedIndex;
		}

		/// <summary>
		/// Draws the icon one pixel in from the top-left and the flattened text 18 pixels to its
		/// right. Tables are coloured by object kind: the special type is green with the system
		/// tables icon, views are blue, and everything else is black.
		/// </summary>
		private void OnDrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			e.DrawBackground();
			System.Windows.Forms.ListBox listBox = sender as System.Windows.Forms.ListBox;
			if (listBox == null)
			{
				return;
			}
			if (e.Index < 0)
			{
				return;
			}
			string text;
			System.Drawing.Image image;
			System.Drawing.Brush brush = System.Drawing.Brushes.Black;
			if (listBox == this.tablesList)
			{
				App.Connections.TableInfo table = listBox.Items[e.Index] as App.Connections.TableInfo;
				if (table == null)
				{
					return;
				}
				global::Controls.ImageCatalog.ImageKey key;
				if (table.ObjectKind.Equals(Resources2.LazyStringTable.GetSpecialTableType(), System.StringComparison.OrdinalIgnoreCase))
				{
					brush = System.Drawing.Brushes.Green;
					key = global::Controls.ImageCatalog.ImageKey.SystemTablesIcon;
				}
				else if (table.ObjectKind.Equals(Resources2.LazyStringTable.GetViewTableType(), System.StringComparison.OrdinalIgnoreCase))
				{
					brush = System.Drawing.Brushes.Blue;
					key = global::Controls.ImageCatalog.ImageKey.ViewsIcon;
				}
				else
				{
					brush = System.Drawing.Brushes.Black;
					key = global::Controls.ImageCatalog.ImageKey.TablesIcon;
				}
				text = table.QuoteQualifiedName(Resources2.LazyStringTable.GetEmptyText());
				image = global::Controls.ImageCatalog.GetInstance().GetImage(key);
			}
			else if (listBox == this.fieldsList)
			{
				App.DataBagWizard.ColumnEntry entry = listBox.Items[e.Index] as App.DataBagWizard.ColumnEntry;
				if (entry == null)
				{
					return;
				}
				text = entry.ToString();
				image = global::Controls.ImageCatalog.GetInstance().GetImage(global::Controls.ImageCatalog.ImageKey.ColumnsIcon);
			}
			else
			{
				if (listBox != this.dataList)
				{
					return;
				}
				string item = listBox.Items[e.Index] as string;
				if (item == null)
				{
					return;
				}
				text = item;
				image = global::Controls.ImageCatalog.GetInstance().GetImage(global::Controls.ImageCatalog.ImageKey.ColumnsIcon);
			}
			System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(e.Bounds.X + 18, e.Bounds.Y, e.Bounds.Width - 18, e.Bounds.Height);
			// Flattening happens before measuring, so the measured width matches the single-line
			// text that is drawn.
			text = this.FlattenText(text);
			this.EnsureWidth(e.Graphics.MeasureString(text, e.Font));
			e.Graphics.DrawString(text, e.Font, brush, rectangle, System.Drawing.StringFormat.GenericDefault);
			System.Drawing.Point point = new System.Drawing.Point(e.Bounds.X + 1, e.Bounds.Y + 1);
			e.Graphics.DrawImage(image, point);
			e.DrawFocusRectangle();
		}

		/// <summary>
		/// Turns carriage returns and tabs into spaces and drops line feeds, so a CR LF pair
		/// between a and b becomes a single space. Null or empty input gives empty text.
		/// </summary>
		private string FlattenText(string value)
		{
			if (string.IsNullOrEmpty(value)) return Resources2.LazyStringTable.GetEmptyText();
			var stringBuilder = new System.Text.StringBuilder();
			foreach (char ch in value)
			{
				if (ch == '\r' || ch == '\t')
				{
					stringBuilder.Append(' ');
				}
				else
				{
					if (ch == '\n')
					{
						continue;
					}
					stringBuilder.Append(ch);
				}
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Widths above 600 are ignored. Otherwise text wider than the form minus 10 widens the
		/// form to the text width plus 20: at form width 284, a 300-wide text exceeds 274 and sets
		/// 320. The resize is queued with BeginInvoke instead of running inside the paint handler.
		/// </summary>
		private void EnsureWidth(System.Drawing.SizeF size)
		{
			if (size.Width > 600f)
			{
				return;
			}
			if (size.Width > this.Width - 10)
			{
				this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => SetWidth((int)size.Width + 20)));
			}
		}

		private void SetWidth(int width)
		{
			this.Width = width;
		}

		/// <summary>
		/// Compares against every statement alias, ignoring case; statements without an alias never
		/// block a candidate.
		/// </summary>
		private bool IsAliasFree(string alias)
		{
			foreach (App.Connections.ScriptParser.ParsedStatement statement in this.joinPairs)
			{
				if (string.Equals(statement.Alias, alias, System.StringComparison.OrdinalIgnoreCase))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// A null prefix list excludes nothing and a null table is always excluded. Otherwise a
		/// table is excluded when its qualified name starts with any prefix, ignoring case.
		/// </summary>
		private bool IsExcluded(System.Collections.Generic.IEnumerable<string> prefixes, App.Connections.TableInfo table)
		{
			if (prefixes == null)
			{
				return false;
			}
			if (table == null)
			{
				return true;
			}
			return prefixes.Any(s => table.QuoteQualifiedName(Resources2.LazyStringTable.GetEmptyText()).StartsWith(s, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// Moves the active list's selection one step and wraps around. Up from the first item, or
		/// from no selection, goes to the last; down from the last goes to the first. An empty list
		/// is left alone.
		/// </summary>
		public void MoveSelection(bool up)
		{
			var listBox = this.GetActiveList();
			if (listBox.Items.Count == 0) return;
			if (up)
			{
				if (listBox.SelectedIndex >= 1)
				{
					listBox.SelectedIndex = listBox.SelectedIndex - 1;
					return;
				}
				listBox.SelectedIndex = listBox.Items.Count - 1;
				return;
			}
			else
			{
				if (listBox.SelectedIndex < listBox.Items.Count - 1)
				{
					listBox.SelectedIndex = listBox.SelectedIndex + 1;
					return;
				}
				listBox.SelectedIndex = 0;
				return;
			}
		}

		/// <summary>
		/// The label shows the filter prefix and the caption, or nothing for an empty caption; the
		/// caption is then applied as the filter.
		/// </summary>
		public void SetCaption(string caption, bool option)
		{
			this.filterLabel.Text = string.IsNullOrEmpty(caption) ? Resources2.LazyStringTable.GetEmptyText() : Resources2.LazyStringTable.GetFilterCaptionPrefix() + caption;
			this.FilterItems(caption);
		}

		public void SetFormatter(App.Connections.Database3 database)
		{
			this.formatter = database;
		}

		public void SetJoinPairs(System.Collections.Generic.List<App.Connections.ScriptParser.ParsedStatement> statements)
		{
			this.joinPairs = statements;
		}

		/// <summary>
		/// Stores the connection and callback used at commit time and clears the filter label. When
		/// tableList or viewList is null, tables becomes empty and nothing is added to the list
		/// box. Otherwise tables, then extra tables if any, then views go into both tablesList and
		/// tables, skipping any that IsExcluded rejects.
		/// </summary>
		public void LoadItems(App.DataBagWizard.IConnectionAware source, System.Collections.Generic.List<App.Connections.TableInfo> tableList, System.Collections.Generic.List<App.Connections.TableInfo> extraTables, System.Collections.Generic.List<App.Connections.TableInfo> viewList, System.Collections.Generic.List<string> excludedPrefixes, App.DataBagWizard.SelectionCallback callback)
		{
			this.connection = source;
			this.selectionCallback = callback;
			this.filterLabel.Text = Resources2.LazyStringTable.GetEmptyText();
			if (tableList == null || viewList == null)
			{
				this.tables = new System.Collections.Generic.List<App.Connections.TableInfo>();
				return;
			}
			this.tables = new System.Collections.Generic.List<App.Connections.TableInfo>(tableList.Count + viewList.Count);
			foreach (App.Connections.TableInfo table in tableList)
			{
				if (!this.IsExcluded(excludedPrefixes, table))
				{
					this.tablesList.Items.Add(table);
					this.tables.Add(table);
				}
			}
			if (extraTables != null)
			{
				foreach (App.Connections.TableInfo extraTable in extraTables)
				{
					if (!this.IsExcluded(excludedPrefixes, extraTable))
					{
						this.tablesList.Items.Add(extraTable);
						this.tables.Add(extraTable);
					}
				}
			}
			foreach (App.Connections.TableInfo view in viewList)
			{
				if (!this.IsExcluded(excludedPrefixes, view))
				{
					this.tablesList.Items.Add(view);
					this.tables.Add(view);
				}
			}
		}

		/// <summary>
		/// Drops everything up to the last dot only when joinPairs holds at most one statement, so
		/// dbo.orders.id becomes id. With more statements, null joinPairs, or a name ending in a
		/// dot, the name is returned as given.
		/// </summary>
		private string StripQualifier(string name)
		{
			if (string.IsNullOrEmpty(name))
			{
				return name;
			}
			if (this.joinPairs == null)
			{
				return name;
			}
			if (this.joinPairs.Count <= 1)
			{
				int num = name.LastIndexOf('.');
				if (num >= 0 && name.Length > num + 1)
				{
					return name.Substring(num + 1);
				}
			}
			return name;
		}

		/// <summary>
		/// Localized label of the first fields entry; CommitSelection matches it ordinally to
		/// expand it into the full column list.
		/// </summary>
		public static readonly string AllColumnsText = WinSQL.Properties.Strings.AllColumns;

		private void ApplyLocalizedText()
		{
			this.tablesPage.Text = WinSQL.Properties.Strings.Tables;
			this.fieldsPage.Text = WinSQL.Properties.Strings.Fields;
			this.dataPage.Text = WinSQL.Properties.Strings.Data;
			this.filterLabel.Text = WinSQL.Properties.Strings.Label2;
			this.Text = WinSQL.Properties.Strings.IntelliTips;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a borderless form with a tab control, tabs along its bottom, filling the area
		/// above a bottom panel that holds the hint and filter labels. The data page is added to
		/// the tabs only when dataTabEnabled is true, and the constructor sets that field before
		/// calling this.
		/// </summary>
		private void InitializeComponent()
		{
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.hintLabel = new System.Windows.Forms.Label();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tablesPage = new System.Windows.Forms.TabPage();
			this.tablesList = new System.Windows.Forms.ListBox();
			this.fieldsPage = new System.Windows.Forms.TabPage();
			this.fieldsList = new System.Windows.Forms.ListBox();
			this.dataPage = new System.Windows.Forms.TabPage();
			this.dataList = new System.Windows.Forms.ListBox();
			this.filterLabel = new System.Windows.Forms.Label();
			this.bottomPanel.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tablesPage.SuspendLayout();
			this.fieldsPage.SuspendLayout();
			this.dataPage.SuspendLayout();
			base.SuspendLayout();
			this.bottomPanel.Controls.Add(this.filterLabel);
			this.bottomPanel.Controls.Add(this.hintLabel);
			this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bottomPanel.Location = new System.Drawing.Point(0, 235);
			this.bottomPanel.Name = Resources2.LazyStringTable.GetPanelName();
			this.bottomPanel.Size = new System.Drawing.Size(284, 73);
			this.bottomPanel.TabIndex = 0;
			this.hintLabel.Location = new System.Drawing.Point(13, 7);
			this.hintLabel.Name = Resources2.LazyStringTable.GetHintLabelName();
			this.hintLabel.Size = new System.Drawing.Size(264, 43);
			this.hintLabel.TabIndex = 0;
			this.hintLabel.Text = Resources2.LazyStringTable.GetHintText();
			this.tabControl.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.tabControl.Controls.Add(this.tablesPage);
			this.tabControl.Controls.Add(this.fieldsPage);
			if (dataTabEnabled)
			{
				this.tabControl.Controls.Add(this.dataPage);
			}
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = Resources2.LazyStringTable.GetTabControlName();
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(284, 235);
			this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.tabControl.TabIndex = 1;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.OnTabChanged);
			this.tablesPage.Controls.Add(this.tablesList);
			this.tablesPage.Location = new System.Drawing.Point(4, 4);
			this.tablesPage.Name = Resources2.LazyStringTable.GetTablesPageName();
			this.tablesPage.Padding = new System.Windows.Forms.Padding(3);
			this.tablesPage.Size = new System.Drawing.Size(276, 209);
			this.tablesPage.TabIndex = 0;
			this.tablesPage.Text = Resources2.LazyStringTable.GetCachedString1286();
			this.tablesPage.UseVisualStyleBackColor = true;
			this.tablesList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tablesList.FormattingEnabled = true;
			this.tablesList.Location = new System.Drawing.Point(3, 3);
			this.tablesList.Name = Resources2.LazyStringTable.GetTablesListName();
			this.tablesList.Size = new System.Drawing.Size(270, 203);
			this.tablesList.TabIndex = 0;
			this.fieldsPage.Controls.Add(this.fieldsList);
			this.fieldsPage.Location = new System.Drawing.Point(4, 4);
			this.fieldsPage.Name = Resources2.LazyStringTable.GetFieldsPageName();
			this.fieldsPage.Padding = new System.Windows.Forms.Padding(3);
			this.fieldsPage.Size = new System.Drawing.Size(276, 206);
			this.fieldsPage.TabIndex = 1;
			this.fieldsPage.Text = Resources2.LazyStringTable.GetString627();
			this.fieldsPage.UseVisualStyleBackColor = true;
			this.fieldsList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fieldsList.FormattingEnabled = true;
			this.fieldsList.Location = new System.Drawing.Point(3, 3);
			this.fieldsList.Name = Resources2.LazyStringTable.GetFieldsListName();
			this.fieldsList.Size = new System.Drawing.Size(270, 200);
			this.fieldsList.TabIndex = 1;
			this.dataPage.Controls.Add(this.dataList);
			this.dataPage.Location = new System.Drawing.Point(4, 4);
			this.dataPage.Name = Resources2.LazyStringTable.GetDataPageName();
			this.dataPage.Size = new System.Drawing.Size(276, 206);
			this.dataPage.TabIndex = 2;
			this.dataPage.Text = Resources2.LazyStringTable.GetDataPageText();
			this.dataPage.UseVisualStyleBackColor = true;
			this.dataList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataList.FormattingEnabled = true;
			this.dataList.Location = new System.Drawing.Point(0, 0);
			this.dataList.Name = Resources2.LazyStringTable.GetDataListName();
			this.dataList.Size = new System.Drawing.Size(276, 206);
			this.dataList.TabIndex = 1;
			this.filterLabel.AutoSize = true;
			this.filterLabel.Location = new System.Drawing.Point(13, 54);
			this.filterLabel.Name = Resources2.LazyStringTable.GetFilterLabelName();
			this.filterLabel.Size = new System.Drawing.Size(35, 13);
			this.filterLabel.TabIndex = 1;
			this.filterLabel.Text = Resources2.LazyStringTable.GetFilterLabelText();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(284, 308);
			base.Controls.Add(this.tabControl);
			base.Controls.Add(this.bottomPanel);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Name = Resources2.LazyStringTable.GetString745();
			this.Text = Resources2.LazyStringTable.GetString745();
			this.bottomPanel.ResumeLayout(false);
			this.bottomPanel.PerformLayout();
			this.tabControl.ResumeLayout(false);
			this.tablesPage.ResumeLayout(false);
			this.fieldsPage.ResumeLayout(false);
			this.dataPage.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Simple and Compact suppress aliases in FormatTableName; Qualified makes CommitSelection
		/// add a join clause to a chosen table.
		/// </summary>
		public enum ViewMode
		{
			Default,
			Simple,
			Reserved,
			Compact,
			Qualified
		}
	}
}
