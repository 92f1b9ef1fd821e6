using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using App.Connections;
using App.Core;
using Dialogs;
using WinSQL.Logic;

namespace Controls
{
	/// <summary>
	/// One table of the visual query wizard: a small window on the wizard's canvas listing the
	/// table's columns to tick for the SELECT list. Closing it takes the table out of the query.
	/// </summary>
	public class ColumnDragForm : Form
	{
		private const string AllColumns = "*";

		private readonly CheckedListBox columnList = new CheckedListBox();

		private SqlWizardForm owner;

		private Database3 database;

		private ConnParamHolder connection;

		private TableInfo table;

		public ColumnDragForm()
		{
			columnList.Dock = DockStyle.Fill;
			columnList.CheckOnClick = true;
			columnList.IntegralHeight = false;
			Controls.Add(columnList);
			Size = new Size(170, 200);
			ShowInTaskbar = false;
			MinimizeBox = false;
			MaximizeBox = false;
			columnList.ItemCheck += (sender, e) => BeginInvoke(new MethodInvoker(() => owner?.QueueSqlRefresh()));
		}

		public void SetConnection(Database3 db, ConnParamHolder connParams)
		{
			database = db;
			connection = connParams;
		}

		/// <summary>
		/// Shows the table, whose columns are loaded, with its alias as the title.
		/// </summary>
		public void LoadTable(SqlWizardForm wizard, Database3 db, ExportOptions plugin, TableInfo tableInfo)
		{
			owner = wizard;
			database = db;
			table = tableInfo;
			Text = string.IsNullOrEmpty(table.Alias) ? table.TableName : table.TableName + " " + table.Alias;
			columnList.Items.Clear();
			columnList.Items.Add(AllColumns);
			if (table.Columns != null)
			{
				foreach (DBColumn column in table.Columns)
				{
					columnList.Items.Add(column.ColumnName);
				}
			}
		}

		public TableInfo GetTable()
		{
			return table;
		}

		/// <summary>
		/// The table for the FROM clause; with several tables it carries its alias.
		/// </summary>
		public string BuildTableName(bool withAlias)
		{
			string name = table.QuoteQualifiedName(string.Empty);
			return withAlias && !string.IsNullOrEmpty(table.Alias) ? name + " " + table.Alias : name;
		}

		/// <summary>
		/// The ticked columns for the SELECT list, each after the table's alias when there are
		/// several tables; "*" stands for every column, and is left out when aggregates are
		/// selected.
		/// </summary>
		public string BuildColumnClause(bool withAlias, bool allowAllColumns)
		{
			StringBuilder clause = new StringBuilder();
			string prefix = withAlias && !string.IsNullOrEmpty(table.Alias) ? table.Alias + "." : string.Empty;
			foreach (object item in columnList.CheckedItems)
			{
				string column = (string)item;
				if (column == AllColumns && !allowAllColumns)
				{
					continue;
				}
				if (clause.Length > 0)
				{
					clause.Append(", ");
				}
				clause.Append(prefix).Append(column);
			}
			return clause.ToString();
		}

		/// <summary>
		/// The middle of this window's left or right edge, whichever faces the given left position,
		/// in canvas coordinates.
		/// </summary>
		public Point GetNearestEdge(int otherLeft)
		{
			int y = Top + Height / 2;
			return otherLeft > Left ? new Point(Right, y) : new Point(Left, y);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);
			if (owner != null && table != null)
			{
				owner.RemoveTable(table);
			}
		}
	}
}
