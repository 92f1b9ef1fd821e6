using System;
using System.Collections.Generic;
using System.Windows.Forms;
using App.Connections;
using Resources2;
using WinSQL.Properties;

namespace Dialogs
{
    /// <summary>
    /// Text import page choosing the destination: a new table, named here, or one of the existing
    /// tables.
    /// </summary>
    public class TableNamePanel : UserControl
    {
        private readonly RadioButton newTableRadio = new RadioButton();
        private readonly TextBox newTableTextBox = new TextBox();
        private readonly RadioButton existingTableRadio = new RadioButton();
        private readonly ComboBox tablesComboBox = new ComboBox();

        public TableNamePanel()
        {
            newTableRadio.Text = Strings.ImportToANewTable;
            existingTableRadio.Text = Strings.ImportToExistingTable;
            newTableRadio.SetBounds(10, 10, 380, 20);
            newTableTextBox.SetBounds(30, 35, 340, 20);
            existingTableRadio.SetBounds(10, 70, 380, 20);
            tablesComboBox.SetBounds(30, 95, 340, 20);
            tablesComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            tablesComboBox.Sorted = true;
            newTableRadio.Checked = true;
            Controls.AddRange(new Control[] { newTableRadio, newTableTextBox, existingTableRadio, tablesComboBox });
        }

        public void SetTables(List<TableInfo> tables)
        {
            tablesComboBox.Items.Clear();
            if (tables == null)
            {
                return;
            }
            foreach (TableInfo table in tables)
            {
                AddTable(table);
            }
        }

        public void AddTable(TableInfo table)
        {
            tablesComboBox.Items.Add(table.QuoteQualifiedName(LazyStringTable.EmptyText()));
        }

        /// <summary>
        /// Selects the existing table of that name, when listed, and switches to it.
        /// </summary>
        public void SelectTable(string name)
        {
            int index = tablesComboBox.FindStringExact(name);
            if (index < 0)
            {
                return;
            }
            tablesComboBox.SelectedIndex = index;
            existingTableRadio.Checked = true;
        }

        public void SetCharacterCasing(CharacterCasing casing)
        {
            newTableTextBox.CharacterCasing = casing;
        }

        public bool IsNewTable()
        {
            return newTableRadio.Checked;
        }

        /// <summary>
        /// The name typed for a new table.
        /// </summary>
        public string GetTableName()
        {
            return newTableTextBox.Text.Trim();
        }

        /// <summary>
        /// The table the rows go to: the new table's name or the chosen existing table.
        /// </summary>
        public string GetTargetTableName()
        {
            return IsNewTable() ? GetTableName() : tablesComboBox.Text;
        }
    }
}
