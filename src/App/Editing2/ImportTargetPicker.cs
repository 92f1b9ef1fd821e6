/*
 * Lets the user choose where imported data goes: into an existing table picked from a list, or
 * into a new table whose name is typed and whose creation script appears in an editable SQL
 * editor. LoadTables must run before anything else, because it stores the import options panel and
 * database that UpdateTargetTableName needs to build the script. The radio buttons switch which
 * controls are visible. GetScript, GetTargetName and IsNewTableSelected read the choice back
 * afterwards.
 */
using App.Connections;
using App.DataBagWizard;
using App.Editing;
using Dialogs;
using Resources2;
using ScintillaNET;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.Editing2
{
    public class ImportTargetPicker : UserControl
    {
        /// <summary>
        /// Container that Dispose releases. InitializeComponent creates it.
        /// </summary>
        IContainer components = null;

        /// <summary>
        /// Stored by LoadTables. UpdateTargetTableName asks it for the script text for the typed
        /// name and targetDatabase, so it must be set before any key is released in the name box.
        /// </summary>
        ExcelImportOptionsPanel dataImportManager;

        /// <summary>
        /// The sourceDatabase value passed to LoadTables, which is handed on with each script
        /// request.
        /// </summary>
        string targetDatabase;

        public ImportTargetPicker()
        {
            InitializeComponent();
            InitializeStrings();

            // Runs after InitializeComponent, because sqlTextBox does not exist before then.
            StyleManager.ApplyEditorStyles(sqlTextBox);

            // Both radio buttons share one handler, which reads the sender to decide the mode.
            radioOld.CheckedChanged += this.tableChoice_CheckedChanged;
            radioNew.CheckedChanged += this.tableChoice_CheckedChanged;
            // The script is rebuilt on each key release, not on TextChanged. Setting textBox.Text
            // from code raises no KeyUp, so LoadTables calls UpdateTargetTableName itself.
            textBox.KeyUp += this.newTextBox_TextChanged;
        }

        /// <summary>
        /// A null result means an existing table was chosen. Otherwise the editor's current text is
        /// returned, including any edits the user made after it was generated.
        /// </summary>
        public string GetScript()
        {
            if (radioOld.Checked)
                return null;
            else
                return sqlTextBox.Text;
        }

        public bool IsNewTableSelected()
        {
            return radioNew.Checked;
        }

        private void newTextBox_TextChanged(object sender, KeyEventArgs e)
        {
            UpdateTargetTableName();
        }

        /// <summary>
        /// A null sender, as LoadTables passes, falls back to reading radioOld.Checked.
        /// </summary>
        private void tableChoice_CheckedChanged(object sender, EventArgs e)
        {
            bool isExistingTable;
            if (sender == radioOld)
                isExistingTable = true;
            else if (sender == radioNew)
                isExistingTable = false;
            else
                isExistingTable = radioOld.Checked;

            // Existing-table mode shows only the table list. New-table mode shows the name box and
            // the script editor.
            tablesComboBox.Visible = isExistingTable;
            textBox.Visible = !isExistingTable;
            sqlTextBox.Visible = !isExistingTable;
        }

        /// <summary>
        /// Adds the table as a flagged list item, selects it, and switches to existing-table mode.
        /// </summary>
        public void SelectExistingTable(TableInfo tgtTable)
        {
            int selectedIndex = tablesComboBox.AddItem(tgtTable, true);
            tablesComboBox.SelectedIndex = selectedIndex - 1;
            radioOld.Checked = true;
        }

        /// <summary>
        /// Fills the list and flags each item whose parsed column count equals groupMask. It then
        /// selects the item matching targetTableName and picks the mode. For example, with no match
        /// (or a null name), new-table mode is chosen and the script is built from the name box
        /// text.
        /// </summary>
        public void LoadTables(List<TableInfo> allTables, int groupMask, string targetTableName, ExcelImportOptionsPanel editBoxInterface, string sourceDatabase)
        {
            int selIndex = -1;
            int index = 0;
            dataImportManager = editBoxInterface;
            targetDatabase = sourceDatabase;
            foreach (TableInfo table in allTables)
            {
                bool bDBObject = false;
                // An item is flagged only when Columns is present and its count equals groupMask
                // exactly.
                if (table.IsParsed && table.Columns != null) {
                    bDBObject = groupMask == table.Columns.Count;
                }
                // If several tables match, the last one wins, because selIndex is overwritten.
                if (targetTableName != null && table.MatchesQualifiedName(targetTableName))
                {
                    selIndex = index;
                }
                tablesComboBox.AddItem(table, bDBObject);
                index++;
            }
            if (selIndex >= 0)
            {
                tablesComboBox.SelectedIndex = selIndex;
                radioOld.Checked = true;
            }
            else
            {
                radioNew.Checked = true;
            }
            // The name box gets the target name even when an existing table matched, so a script
            // is ready if the user switches to new-table mode.
            textBox.Text = targetTableName;
            UpdateTargetTableName();

            // Setting Checked to a value it already has raises no CheckedChanged, so visibility is
            // refreshed explicitly here.
            tableChoice_CheckedChanged(null, null);
        }

        /// <summary>
        /// Replaces the whole editor text, discarding any edits.
        /// </summary>
        private void UpdateTargetTableName()
        {
            sqlTextBox.Text = dataImportManager.GetTableValue(textBox.Text, targetDatabase);
        }

        /// <summary>
        /// In existing-table mode this is the list's display text, not the TableInfo object.
        /// </summary>
        public string GetTargetName()
        {
            if (radioNew.Checked)
                return textBox.Text;
            else
                return tablesComboBox.Text;
        }

        /// <summary>
        /// Runs after InitializeComponent so the resource strings replace the designer texts.
        /// </summary>
        private void InitializeStrings()
        {
            groupBox.Text = WinSQL.Properties.Strings.TargetTable;
            radioNew.Text = WinSQL.Properties.Strings.ImportToANewTable;
            radioOld.Text = WinSQL.Properties.Strings.ImportToExistingTable;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.sqlTextBox = new ScintillaNET.Scintilla();
            this.textBox = new System.Windows.Forms.TextBox();
            this.tablesComboBox = new global::Dialogs.ObjectListBox();
            this.radioNew = new System.Windows.Forms.RadioButton();
            this.radioOld = new System.Windows.Forms.RadioButton();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.sqlTextBox);
            this.groupBox.Controls.Add(this.textBox);
            this.groupBox.Controls.Add(this.tablesComboBox);
            this.groupBox.Controls.Add(this.radioNew);
            this.groupBox.Controls.Add(this.radioOld);
            this.groupBox.Location = new System.Drawing.Point(15, 15);
            this.groupBox.Name = LazyStringTable.aAV();
            this.groupBox.Size = new System.Drawing.Size(513, 257);
            this.groupBox.TabIndex = 0;
            this.groupBox.TabStop = false;
            this.groupBox.Text = LazyStringTable.arA();
            // 
            // sqlTextBox
            // 
            this.sqlTextBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sqlTextBox.Location = new System.Drawing.Point(3, 90);
            this.sqlTextBox.Name = LazyStringTable.ara();
            this.sqlTextBox.Size = new System.Drawing.Size(507, 164);
            this.sqlTextBox.TabIndex = 4;
            this.sqlTextBox.UseTabs = false;
            // 
            // textBox
            // 
            this.textBox.Location = new System.Drawing.Point(195, 48);
            this.textBox.Name = LazyStringTable.arB();
            this.textBox.Size = new System.Drawing.Size(312, 20);
            this.textBox.TabIndex = 3;
            // 
            // tablesComboBox
            // 
            this.tablesComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.tablesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tablesComboBox.FormattingEnabled = true;
            this.tablesComboBox.ItemHeight = 16;
            this.tablesComboBox.Location = new System.Drawing.Point(195, 20);
            this.tablesComboBox.Name = LazyStringTable.arb();
            this.tablesComboBox.Size = new System.Drawing.Size(312, 22);
            this.tablesComboBox.TabIndex = 2;
            // 
            // radioNew
            // 
            this.radioNew.AutoSize = true;
            this.radioNew.Location = new System.Drawing.Point(17, 52);
            this.radioNew.Name = LazyStringTable.arC();
            this.radioNew.Size = new System.Drawing.Size(124, 17);
            this.radioNew.TabIndex = 1;
            this.radioNew.TabStop = true;
            this.radioNew.Text = LazyStringTable.arc();
            this.radioNew.UseVisualStyleBackColor = true;
            // 
            // radioOld
            // 
            this.radioOld.AutoSize = true;
            this.radioOld.Location = new System.Drawing.Point(17, 19);
            this.radioOld.Name = LazyStringTable.arD();
            this.radioOld.Size = new System.Drawing.Size(130, 17);
            this.radioOld.TabIndex = 0;
            this.radioOld.TabStop = true;
            this.radioOld.Text = LazyStringTable.ard();
            this.radioOld.UseVisualStyleBackColor = true;
            // 
            // ImportTargetPicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox);
            this.Name = LazyStringTable.arE();
            this.Size = new System.Drawing.Size(541, 289);
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ObjectListBox tablesComboBox;
        private RadioButton radioNew;
        private RadioButton radioOld;
        private Scintilla sqlTextBox;
        private TextBox textBox;
        private GroupBox groupBox;
    }
}
