/*
 * Lets the user pick one column of a table from a modal list. ShowColumnPicker fills the column
 * list from the given table, shows the form, and returns the picked column only when the dialog
 * ends with OK. Double-clicking an entry is what sets OK, and it does so only while an entry is
 * selected. Each call clears the list first, so one instance can be shown again for another table.
 */
using App.Connections;
using Controls;
using Dialogs;
using Resources2;
using WinSQL.Properties;

namespace App.DataBagWizard
{
    public class FieldSelectorForm : System.Windows.Forms.Form
    {


        // Fields
        private BorderedPanel headerPanel;
        private System.Windows.Forms.Label tableNameLabel;
        private System.Windows.Forms.Label tableCaptionLabel;
        /// <summary>
        /// Owner-drawn list filled from the table by LoadColumns; its selection decides whether a
        /// double-click can close the dialog.
        /// </summary>
        private ColumnListBox columnList;


        ///<summary>
        ///Required designer variable.
        ///</summary>
        private System.ComponentModel.IContainer components = null;

        // Constructors
        public FieldSelectorForm()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
            this.ApplyLocalizedStrings();
            // This is the only shown handler that sets DialogResult to OK, so it is the only way
            // ShowColumnPicker returns a column.
            this.columnList.DoubleClick += this.OnColumnListDoubleClick;
        }

        // Methods
        private void OnColumnListDoubleClick(object sender, System.EventArgs e)
        {
            // With no entry selected the dialog stays open, rather than closing with OK and
            // nothing picked.
            if (this.columnList.SelectedIndex == -1)
            {
                return;
            }

            // Setting DialogResult on a modal form closes it, which makes ShowDialog in
            // ShowColumnPicker return OK.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Shows the columns of the given table and returns the one the user picked, or null.
        /// </summary>
        public WinSQL.Logic.DBColumn ShowColumnPicker(TableInfo table, System.Windows.Forms.IWin32Window owner)
        {
            this.columnList.Items.Clear();
            // With a null table the list stays empty and the name label keeps its earlier text, so
            // no double-click can accept and closing the form returns null.
            if (table != null)
            {
                this.columnList.LoadColumns(table);
                this.tableNameLabel.Text = table.QuoteQualifiedName(LazyStringTable.E());
            }
            if (this.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK)
            {
                // Reached only after a double-click on a selected entry; the result comes from the
                // list's Images() call.
                return this.columnList.Images();
            }
            return null;
        }

        private void ApplyLocalizedStrings()
        {
            // Placeholder text; ShowColumnPicker replaces it with the quoted table name when a
            // table is given.
            this.tableNameLabel.Text = Strings.Label2;
            this.tableCaptionLabel.Text = Strings.TableName;
            this.Text = Strings.Fieldselector;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (null != this.components))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.headerPanel = new BorderedPanel();
            this.tableNameLabel = new System.Windows.Forms.Label();
            this.tableCaptionLabel = new System.Windows.Forms.Label();
            this.columnList = new ColumnListBox();
            this.headerPanel.SuspendLayout();
            this.SuspendLayout();
            this.headerPanel.Controls.Add(this.tableNameLabel);
            this.headerPanel.Controls.Add(this.tableCaptionLabel);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = LazyStringTable.ado();
            this.headerPanel.Size = new System.Drawing.Size(342, 41);
            this.headerPanel.TabIndex = 0;
            this.tableNameLabel.AutoSize = true;
            this.tableNameLabel.Location = new System.Drawing.Point(109, 13);
            this.tableNameLabel.Name = LazyStringTable.agk();
            this.tableNameLabel.Size = new System.Drawing.Size(35, 13);
            this.tableNameLabel.TabIndex = 1;
            this.tableNameLabel.Text = LazyStringTable.aAk();
            this.tableCaptionLabel.AutoSize = true;
            this.tableCaptionLabel.Font = new System.Drawing.Font(LazyStringTable.aAt(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableCaptionLabel.Location = new System.Drawing.Point(13, 13);
            this.tableCaptionLabel.Name = LazyStringTable.zA();
            this.tableCaptionLabel.Size = new System.Drawing.Size(79, 13);
            this.tableCaptionLabel.TabIndex = 0;
            this.tableCaptionLabel.Text = LazyStringTable.aeS();
            this.columnList.ToggleOnDoubleClick = false;
            this.columnList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columnList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.columnList.FormattingEnabled = true;
            this.columnList.ItemHeight = 16;
            this.columnList.Location = new System.Drawing.Point(0, 41);
            this.columnList.Name = LazyStringTable.agL();
            this.columnList.Size = new System.Drawing.Size(342, 242);
            this.columnList.TabIndex = 1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 283);
            this.Controls.Add(this.columnList);
            this.Controls.Add(this.headerPanel);
            this.Name = LazyStringTable.agl();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = LazyStringTable.agl();
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
