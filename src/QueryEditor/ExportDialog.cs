/*
 * Collects an export format, an output file and, for INSERT statements, a target table, then
 * passes them to the grid's ExportData. The combo box position picks the entry of Modes, so the
 * captions added in the constructor must stay in the same order as that array. Changing the format
 * enables either the table box or the row-numbers box. On OK the inputs are checked, and the
 * dialog closes with OK only when ExportData reports success. ShowExportDialog supplies the grid,
 * so it must run before OK can be clicked.
 */
using System;
using System.IO;
using System.Windows.Forms;
using App.Core;
using Controls;
using WinSQL.Properties;

namespace QueryEditor
{
    /// <summary>
    /// The grid's "Export data" dialog: the rows of one result grid go to a CSV, tab-delimited or
    /// HTML file, or to a file of INSERT statements for a table named here.
    /// </summary>
    public class ExportDialog : Form
    {
        private readonly ComboBox formatComboBox = new ComboBox();
        private readonly TextBox fileTextBox = new TextBox();
        private readonly Button browseButton = new Button();
        private readonly TextBox tableTextBox = new TextBox();
        private readonly CheckBox rowNumbersCheckBox = new CheckBox();
        private readonly Button okButton = new Button();
        private readonly Button cancelButton = new Button();
        /// <summary>
        /// The order matches the four combo box captions, because GetMode indexes this array with
        /// SelectedIndex.
        /// </summary>
        private static readonly FilterableDataGrid.CopyMode[] Modes =
        {
            FilterableDataGrid.CopyMode.Csv,
            FilterableDataGrid.CopyMode.TabDelimited,
            FilterableDataGrid.CopyMode.Html,
            FilterableDataGrid.CopyMode.InsertStatements
        };
        /// <summary>
        /// Set by ShowExportDialog before the dialog is shown; OnOkClick calls ExportData on it.
        /// </summary>
        private FilterableDataGrid grid;

        public ExportDialog()
        {
            Text = Strings.ExportData;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(430, 190);
            Label formatLabel = new Label { Text = Strings.ExportFormat, Bounds = new System.Drawing.Rectangle(10, 14, 120, 20) };
            formatComboBox.Bounds = new System.Drawing.Rectangle(140, 10, 270, 21);
            formatComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            formatComboBox.Items.AddRange(new object[] { Strings.CsvCommaSeparatedValues, Strings.TabDelimited, Strings.Html, Strings.ExportToInsertStatements });
            Label fileLabel = new Label { Text = Strings.FileName, Bounds = new System.Drawing.Rectangle(10, 46, 120, 20) };
            fileTextBox.Bounds = new System.Drawing.Rectangle(140, 42, 190, 21);
            browseButton.Text = Strings.Browse;
            browseButton.Bounds = new System.Drawing.Rectangle(335, 41, 75, 23);
            Label tableLabel = new Label { Text = Strings.TableName, Bounds = new System.Drawing.Rectangle(10, 78, 120, 20) };
            tableTextBox.Bounds = new System.Drawing.Rectangle(140, 74, 270, 21);
            rowNumbersCheckBox.Text = Strings.IncludeRowNumbers;
            rowNumbersCheckBox.Bounds = new System.Drawing.Rectangle(140, 104, 270, 20);
            okButton.Text = Strings.Ok;
            okButton.Bounds = new System.Drawing.Rectangle(254, 150, 75, 27);
            cancelButton.Text = Strings.Cancel;
            cancelButton.Bounds = new System.Drawing.Rectangle(335, 150, 75, 27);
            // Only Cancel closes the form by itself. OK has no DialogResult, so the form stays
            // open until OnOkClick sets one.
            cancelButton.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { formatLabel, formatComboBox, fileLabel, fileTextBox, browseButton, tableLabel, tableTextBox, rowNumbersCheckBox, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
            formatComboBox.SelectedIndexChanged += (sender, e) => UpdateControls();
            browseButton.Click += OnBrowseClick;
            okButton.Click += OnOkClick;
            // The index is set after the handler is attached, so UpdateControls runs once here:
            // CSV is selected, the table box is disabled and the row-numbers box is enabled.
            formatComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the dialog for the grid; the tab's name is offered as the table name of INSERT
        /// statements.
        /// </summary>
        public void ShowExportDialog(IWin32Window owner, FilterableDataGrid grid, string tabName)
        {
            this.grid = grid;
            // A null tab name becomes empty, which OnOkClick then rejects when INSERT statements
            // are chosen.
            tableTextBox.Text = tabName ?? string.Empty;
            ShowDialog(owner);
        }

        private FilterableDataGrid.CopyMode GetMode()
        {
            // DropDownList blocks free text and the constructor selects index 0, so the index
            // stays within the four entries.
            return Modes[formatComboBox.SelectedIndex];
        }

        private void UpdateControls()
        {
            // The table name is used only for INSERT statements, and the row-numbers option only
            // for the other formats.
            bool insert = GetMode() == FilterableDataGrid.CopyMode.InsertStatements;
            tableTextBox.Enabled = insert;
            rowNumbersCheckBox.Enabled = !insert;
        }

        private void OnBrowseClick(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                // The save dialog starts from whatever file name is already typed.
                dialog.FileName = fileTextBox.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    fileTextBox.Text = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// INSERT statements are asked for as "file,table", the form the grid's export reads.
        /// </summary>
        private void OnOkClick(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(fileTextBox.Text))
            {
                Logger.ShowMessage(this, Strings.PleaseSpecifyTheOutputFileName);
                return;
            }
            FilterableDataGrid.CopyMode mode = GetMode();
            if (mode == FilterableDataGrid.CopyMode.InsertStatements && string.IsNullOrEmpty(tableTextBox.Text))
            {
                Logger.ShowMessage(this, Strings.TableNameIsMissingPleaseSpecifyTheTargetTableName);
                return;
            }
            // For example, file "out.sql" and table "Orders" give "out.sql,Orders".
            string target = mode == FilterableDataGrid.CopyMode.InsertStatements ? fileTextBox.Text + "," + tableTextBox.Text : fileTextBox.Text;
            // For CSV, tab-delimited and HTML, an existing file is deleted before exporting. The
            // INSERT target file is left in place here.
            if (mode != FilterableDataGrid.CopyMode.InsertStatements && File.Exists(fileTextBox.Text))
            {
                File.Delete(fileTextBox.Text);
            }
            // When ExportData returns false the dialog stays open, so the inputs can be corrected
            // and OK clicked again.
            if (grid.ExportData(mode, target, rowNumbersCheckBox.Checked))
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
