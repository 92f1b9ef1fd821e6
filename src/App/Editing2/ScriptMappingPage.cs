using System;
using System.Windows.Forms;
using App.Connections;
using App.Core;
using App.Editing;
using Controls;
using Dialogs2;
using Resources2;
using WinSQL.Properties;

namespace App.Editing2
{    
    /// <summary>
    /// User Control to show Destination Table Selector and generate migration script
    /// </summary>
    public partial class ScriptMappingPage : UserControl
    {
        /// <summary>
        /// Declaring Wizard
        /// </summary>
        private readonly DatabaseContext wizard;

        /// <summary>
        /// Declare Table definition of the destination table
        /// </summary>
        private ImportTable targetTable;

        /// <summary>
        /// Do you migrate declare empty constractor of DestTableSelector
        /// </summary>
        public ScriptMappingPage()
        {
            // Designer-only constructor: wizard stays null, so LoadMappings and the source table
            // handlers cannot run on this instance.
            this.InitializeComponent();
            this.LocalizeLabels();
        }

        /// <summary>
        /// Initialize a new instance of the DestTableSelectorForm class with the specified wizard.
        /// </summary>
        /// <param name="wizard"> Migration wizard instance reference</param>
        internal ScriptMappingPage(DatabaseContext wizard)
        {
            this.wizard = wizard;

            this.InitializeComponent();
            this.LocalizeLabels();
            cmbSourceTable.Images = ImageCatalog.GetInstance().GetImageList();
            // DropDownList stops free typing, so SelectedItem is always one of the ListItems added
            // by LoadMappings or null.
            cmbSourceTable.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSourceTable.SelectedIndexChanged += OnSourceTableChanged;
            StyleManager.ApplyEditorStyles(txtMigrationScript);
            txtTargetTable.KeyUp += OnTargetTableKeyUp;
            txtMigrationScript.LostFocus += OnScriptLostFocus;
        }

        /// <summary>
        /// Populated source tables into the combo box
        /// </summary>
        /// <param name="sourceTable"> DbObjects table object as parameter</param>
        private void LoadSourceTable(ImportTable sourceTable)
        {
            try
            {
                // On a failed load the target name box keeps its previous text; the caller still
                // fills the script editor afterwards.
                if (!wizard.LoadSourceTableData(sourceTable))
                {
                    Logger.Log(Logger.LogLevel.Error2, LazyStringTable.CouldNotGetSourceTableData());
                    return;
                }

                // The name must be resolved against the connection before it is copied into the
                // target box, because the box shows sourceTableName.
                sourceTable.ResolveTableName(wizard.GetConnection(), LazyStringTable.TableScript());
                txtTargetTable.Text = sourceTable.sourceTableName;
            }
            catch (Exception Ex)
            {
                Logger.Log(Logger.LogLevel.Error2, LazyStringTable.ErrorOccured() + Ex.Message);
            }
        }

        /// <summary>
        /// Load all the information related to the source and target table during the change in the target table 
        /// </summary>
        /// <param name="sender"> sender of events</param>
        /// <param name="args"> event arguments </param>
        private void OnScriptLostFocus(object sender, EventArgs args)
        {
            // Modified is false right after SetSavePoint, so focus leaving an untouched script
            // changes nothing.
            if(txtMigrationScript.Modified == false)
            {
                return;
            }

            // No table has been picked yet, so there is nothing to write the edited script into.
            if (targetTable == null)
            {
                return;
            }
        
            // The edited script is stored with the current target box name put in, so later
            // renames in the box are reflected in it.
            string script = FileHelper.ReplaceTableName(txtMigrationScript.Text, txtTargetTable.Text, LazyStringTable.TableScript());
            targetTable.tableName = script;
        }

        /// <summary>
        /// It will load all the information related to the source and target table during the selection of the source table from the dropdown list
        /// </summary>
        /// <param name="sender"> sender of events</param>
        /// <param name="args"> event arguments</param>
        private void OnSourceTableChanged(object sender, EventArgs args)
        {
            var item = cmbSourceTable.SelectedItem as ListItem;

            if (item != null)
            {
                var tableDefinition = item.GetTag() as ImportTable;
                if (tableDefinition != null)
                {
                    this.LoadSourceTable(tableDefinition);

                    // The script is regenerated from the definition, so any hand edits made before
                    // switching table are dropped.
                    txtMigrationScript.Text = tableDefinition.GetQuotedTableName();
                    targetTable = tableDefinition;
                    // Marks the generated text as unmodified; only the user's own edits after this
                    // point reach OnScriptLostFocus.
                    txtMigrationScript.SetSavePoint();
                }
            }
        }
        
        /// <summary>
        /// It will update the source and target table information during the key up event (Example - changing the text inside target table textbox)
        /// </summary>
        /// <param name="sender"> sender of events</param>
        /// <param name="args"> event arguments</param>
        private void OnTargetTableKeyUp(object sender, KeyEventArgs args)
        {
            // An empty box is skipped so the stored name never becomes empty while the user is
            // clearing it to retype.
            if (string.IsNullOrEmpty(txtTargetTable.Text))
            {
                return;
            }

            var item = cmbSourceTable.SelectedItem as ListItem;

            if (item != null)
            {
                var tableDefinition = item.GetTag() as ImportTable;

                if (tableDefinition != null)
                {
                    // The typed name is written into the selected definition itself, so it
                    // persists if the same item is picked again.
                    tableDefinition.sourceTableName = txtTargetTable.Text;
                    txtMigrationScript.Text = tableDefinition.GetQuotedTableName();
                    // Regeneration discards manual script edits and resets the save point, as on
                    // selection.
                    txtMigrationScript.SetSavePoint();
                }
            }
        }

        /// <summary>
        /// Populate the table names of the particular selected connection to the Source Table combobox from where the table needs to migrate
        /// </summary>
        internal void LoadMappings()
        {
            var tables = wizard.GetTables();
            // Clearing first lets this run again after a connection change without duplicate
            // entries.
            cmbSourceTable.Items.Clear();

            foreach (var table in tables)
            {
                // Only plain tables are offered; other object kinds are skipped.
                if (table.GetKind() != ObjectKind.HF)
                {
                    continue;
                }

                var tableItem = new ListItem(LazyStringTable.PleaseSelect(), table.GetNameWithoutPrefix(), 57, table);
                cmbSourceTable.Items.Add(tableItem);
            }
        }

        /// <summary>
        /// Check the label name and replace Source and target Table
        /// </summary>
        private void LocalizeLabels()
        {
            lblSourceTable.Text = Strings.SourceTableName;
            lblTargetTable.Text = Strings.TargetTableName;
        }
    }
}
