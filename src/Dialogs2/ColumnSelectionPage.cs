using System;
using System.Collections.Generic;
using System.Windows.Forms;
using App.Connections;
using App.Core;
using Data.Generation;
using WinSQL.Logic;
using WinSQL.Properties;

namespace Dialogs2
{
    /// <summary>
    /// Export wizard page listing the tables of the target database; the chosen table receives
    /// the rows. The columns of the selected table are listed beside it, with the number of source
    /// columns for comparison.
    /// </summary>
    public class ColumnSelectionPage : UserControl
    {
        /// <summary>
        /// Set whenever a selection comes from the list itself rather than from Select. Nothing
        /// here clears it again.
        /// </summary>
        public bool userChangedTable;
        private readonly ListBox tablesListBox = new ListBox();
        private readonly ListBox columnsListBox = new ListBox();
        private readonly Label countLabel = new Label();
        /// <summary>
        /// Kept in the same order as the list box items, so a list index is also an index into this
        /// list.
        /// </summary>
        private readonly List<TableInfo> tables = new List<TableInfo>();
        private Database3 sourceDatabase;
        private ExportOptions sourceOptions;
        private Database3 targetDatabase;
        private ExportOptions targetOptions;
        private int sourceColumnCount;
        private bool loaded;
        private bool selecting;

        public ColumnSelectionPage()
        {
            tablesListBox.Dock = DockStyle.Left;
            tablesListBox.Width = 260;
            columnsListBox.Dock = DockStyle.Fill;
            countLabel.Dock = DockStyle.Bottom;
            tablesListBox.SelectedIndexChanged += OnTableSelected;
            Controls.Add(columnsListBox);
            Controls.Add(tablesListBox);
            Controls.Add(countLabel);
        }

        public void SetSource(Database3 database, ExportOptions options)
        {
            sourceDatabase = database;
            sourceOptions = options;
        }

        public void SetTarget(Database3 database, ExportOptions options)
        {
            targetDatabase = database;
            targetOptions = options;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>
        /// A null list leaves both lists empty but still marks the page loaded. The column count is
        /// used only as the denominator of the field-count label.
        /// </summary>
        public void LoadTables(List<TableInfo> tableList, int columnCount)
        {
            sourceColumnCount = columnCount;
            tables.Clear();
            tablesListBox.Items.Clear();
            if (tableList != null)
            {
                foreach (TableInfo table in tableList)
                {
                    tables.Add(table);
                    tablesListBox.Items.Add(table.QuoteQualifiedName());
                }
            }
            loaded = true;
        }

        /// <summary>
        /// Selects the table a loaded template writes to: the listed table whose name its saved
        /// target statement holds.
        /// </summary>
        public void LoadSettings(ExportSettings settings)
        {
            if (settings == null || string.IsNullOrEmpty(settings.TargetTable))
            {
                return;
            }
            for (int index = 0; index < tables.Count; index++)
            {
                // Matches by substring, ignoring case. The first listed table whose quoted name
                // occurs anywhere in the saved statement is chosen, so list order decides between
                // names that contain each other.
                if (settings.TargetTable.IndexOf(tables[index].QuoteQualifiedName(), StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    Select(index);
                    return;
                }
            }
        }

        public void SelectTable(TableInfo table)
        {
            // A table not in the list gives -1, which Select ignores, so the selection stays as it
            // was.
            Select(tables.IndexOf(table));
        }

        public TableInfo GetSelectedTable()
        {
            int index = tablesListBox.SelectedIndex;
            return index < 0 || index >= tables.Count ? null : tables[index];
        }

        private void Select(int index)
        {
            if (index < 0)
            {
                return;
            }
            // The SelectedIndexChanged raised here runs while the flag is set, so this selection
            // does not count as the user's.
            selecting = true;
            tablesListBox.SelectedIndex = index;
            selecting = false;
        }

        /// <summary>
        /// Lists the columns of the table just chosen, read through the target connection or, for
        /// the current database, the source one.
        /// </summary>
        private void OnTableSelected(object sender, EventArgs e)
        {
            if (!selecting)
            {
                userChangedTable = true;
            }
            columnsListBox.Items.Clear();
            TableInfo table = GetSelectedTable();
            if (table == null)
            {
                // The columns are already cleared, but the count label keeps its previous text.
                return;
            }
            Database3 database = targetDatabase ?? sourceDatabase;
            if (database != null)
            {
                database.ResolveTable(table, targetDatabase != null ? targetOptions : sourceOptions);
            }
            if (table.Columns != null)
            {
                foreach (DBColumn column in table.Columns)
                {
                    columnsListBox.Items.Add(column.ColumnName);
                }
            }
            // For example, a table with 5 columns against 7 source columns ends in "5 / 7".
            countLabel.Text = Strings.Fields + ": " + columnsListBox.Items.Count + " / " + sourceColumnCount;
        }
    }
}
