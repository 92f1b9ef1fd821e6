/*
 * Builds a new table from a grid of column rows holding name, type, length, precision, scale,
 * default, primary-key and auto-increment. Every cell edit rebuilds a SQL preview from the rows
 * that pass validation, and the create button runs that preview text. The flow goes from the grid
 * through GetColumnDefinitions, where each row becomes a ColumnDefinition checked against the data
 * types sqlGenerator loads, and then through BuildSqlFragment into the preview. A separate
 * CellEnter handler moves focus past parameter cells the row's type does not take. The connection
 * and sqlGenerator fields are shared by the grid, the validation and statement execution.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ScintillaNET;
using App.Core;
using App.Connections;
using App.Editing;
using Controls;
using Resources2;
using WinSQL.Logic;
using WinSQL.Properties;

namespace Dialogs
{
    public class NewTableForm : BaseForm
    {
        /// <summary>
        /// Both fields are set before PopulateComponents, which uses them to load the data types
        /// for the grid.
        /// </summary>
        public NewTableForm(ConnParamHolder connection, Database3 sqlGenerator)
        {
            this.sqlGenerator = sqlGenerator;
            this.connection = connection;
            InitializeComponent();
            PersonalizeComponents();
            PopulateComponents();
        }

        /// <summary>
        /// Builds the grid and preview editor in code and wires their events. The create button
        /// stays disabled until a preview with at least one column exists.
        /// </summary>
        private void PopulateComponents()
        {
            btnCancel.Size = new Size(120, 28);
            btnCreateTable.Size = new Size(120, 28);
            btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            btnCreateTable.ImageAlign = ContentAlignment.MiddleLeft;
            btnCancel.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.TableCancel);
            btnCreateTable.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.CreateTable2);
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCreateTable.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            dgvColumns = new DataTypeGrid(sqlGenerator.LoadDataTypes(connection.Plugin));
            dgvColumns.Dock = DockStyle.Fill;
            dgvColumns.MultiSelect = false;
            pnlGridContainer.Controls.Add(dgvColumns);
            txtPreview = new Scintilla { Dock = DockStyle.Fill };
            StyleManager.ApplyEditorStyles(txtPreview);
            pnlPreviewContainer.Controls.Add(txtPreview);
            dgvColumns.CellValueChanged += new DataGridViewCellEventHandler(DgvColumnsCellValueChanged);
            dgvColumns.CellEnter += new DataGridViewCellEventHandler(DgvColumnsCellEnter);
            btnCreateTable.Click += new EventHandler(BtnCreateTableClick);
            btnCreateTable.Enabled = false;
        }

        /// <summary>
        /// The dialog result is not returned; the table is created inside BtnCreateTableClick.
        /// </summary>
        internal void Display(IWin32Window owner)
        {
            ShowDialog(owner);
        }

        /// <summary>
        /// Reads each row by fixed cell positions 0 to 7. Rows that fail ValidateAgainstTypes are
        /// left out of the result, so the preview lists only complete rows. The data types are
        /// loaded again for every row.
        /// </summary>
        private List<ColumnDefinition> GetColumnDefinitions()
        {
            List<ColumnDefinition> output = new List<ColumnDefinition>();
            for(int i = dgvColumns.RowCount, j = 0; j < i; j++)
            {
                ColumnDefinition col = new ColumnDefinition();
                col.ColumnName = dgvColumns.Rows[j].Cells[0].Value?.ToString();
                col.DataType = dgvColumns.Rows[j].Cells[1].Value?.ToString();
                col.Length = FileHelper.C(dgvColumns.Rows[j].Cells[2].Value?.ToString(), -1);
                col.Precision = FileHelper.C(dgvColumns.Rows[j].Cells[3].Value?.ToString(), -1);
                col.Scale = FileHelper.C(dgvColumns.Rows[j].Cells[4].Value?.ToString(), -1);
                col.DefaultValue = dgvColumns.Rows[j].Cells[5].Value?.ToString();
                // A null checkbox value leaves the flag at false; otherwise the flag is set by
                // comparing the value with a fixed string.
                if (dgvColumns.Rows[j].Cells[6] is DataGridViewCheckBoxCell primaryKey && primaryKey.Value != null)
                    col.IsPrimaryKey = primaryKey.Value.Equals(LazyStringTable.P());
                if (dgvColumns.Rows[j].Cells[7] is DataGridViewCheckBoxCell autoIncrement && autoIncrement.Value != null)
                    col.IsAutoIncrement = autoIncrement.Value.Equals(LazyStringTable.P());
                if (col.ValidateAgainstTypes(sqlGenerator.LoadDataTypes(connection.Plugin)))
                    output.Add(col);
            }
            return output;
        }

        /// <summary>
        /// Returns null when the type cell is empty, and also when ResolveDataType finds no
        /// matching name.
        /// </summary>
        private DBDataType GetRowDataType(int row)
        {
            string typeName = dgvColumns.Rows[row].Cells[1].Value?.ToString();
            if (typeName == null)
                return null;
            ColumnDefinition temp = new ColumnDefinition();
            temp.DataType = typeName;
            return temp.ResolveDataType(sqlGenerator);
        }

        /// <summary>
        /// When focus enters a parameter cell that the row's type does not take, focus moves on.
        /// Length goes to precision, scale or the default cell, whichever comes first that applies;
        /// precision and scale go to the default cell. For example, a type taking only scale jumps
        /// from column 2 to 4. The move is queued with BeginInvoke, so CurrentCell is not changed
        /// while the grid is still handling CellEnter.
        /// </summary>
        private void DgvColumnsCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DBDataType selected = GetRowDataType(e.RowIndex);
                if (selected == null)
                    return;
                if (e.ColumnIndex == 2 && !selected.AcceptsLengthForParam())
                {
                    if (selected.AcceptsPrecisionForParam()) BeginInvoke((MethodInvoker)(() => MoveCursorTo(e.RowIndex, 3)));
                    else if (selected.AcceptsScaleForParam()) BeginInvoke((MethodInvoker)(() => MoveCursorTo(e.RowIndex, 4)));
                    else BeginInvoke((MethodInvoker)(() => MoveCursorTo(e.RowIndex, 5)));
                }
                if (e.ColumnIndex == 3 && !selected.AcceptsPrecisionForParam()) BeginInvoke((MethodInvoker)(() => MoveCursorTo(e.RowIndex, 5)));
                if (e.ColumnIndex == 4 && !selected.AcceptsScaleForParam()) BeginInvoke((MethodInvoker)(() => MoveCursorTo(e.RowIndex, 5)));
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so entering a cell never raises an error
                // to the user.
                Logger.A(Logger.LogLevel.Error2, LazyStringTable.BFv() + ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the whole preview after every cell edit; EndEdit commits a pending value
        /// first so the read sees it (only while one is pending: Mono's EndEdit commits again and
        /// so raises this event again).
        /// </summary>
        private void DgvColumnsCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvColumns.IsCurrentCellDirty) dgvColumns.EndEdit();
            // Without a table name the preview shows a message, and the create button keeps
            // whatever enabled state it had.
            if (string.IsNullOrWhiteSpace(txtTableName.Text))
            {
                txtPreview.Text = Strings.ErrorYouMustFillTheTableNameBeforeAssigningColumns;
                return;
            }
            List<ColumnDefinition> columns = GetColumnDefinitions();
            StringBuilder preview = new StringBuilder();
            StringBuilder pk = new StringBuilder();
            if (columns.Count > 0) preview.Append(LazyStringTable.Qo()).Append(sqlGenerator.QuoteIdentifiers(txtTableName.Text, false)).Append(LazyStringTable.BFW());
            int primaryKeyCounter = 0;
            foreach (ColumnDefinition column in columns)
                if (column.IsPrimaryKey)
                {
                    if (primaryKeyCounter > 0) pk.Append(LazyStringTable.os());
                    pk.Append(sqlGenerator.QuoteIdentifiers(column.ColumnName, false));
                    primaryKeyCounter++;
                }
            int counter = 0;
            foreach (ColumnDefinition column in columns)
            {
                string columnDefinition = column.BuildSqlFragment(sqlGenerator, primaryKeyCounter);
                if (counter > 0) preview.Append(LazyStringTable.aKS());
                preview.Append(LazyStringTable.aL()).Append(columnDefinition);
                counter++;
            }
            if (primaryKeyCounter > 1) preview.Append(LazyStringTable.BFw()).Append(pk).Append(LazyStringTable.Qp());
            if (columns.Count > 0) preview.Append(LazyStringTable.BFX());
            txtPreview.Text = preview.ToString();
            // The button is enabled exactly when the preview is non-empty, that is, when some row
            // is valid.
            btnCreateTable.Enabled = preview.Length > 0;
        }

        /// <summary>
        /// Runs the text the preview editor holds at the time of the click. On failure the errors
        /// are logged and the dialog stays open; on success it logs and closes.
        /// </summary>
        private void BtnCreateTableClick(object sender, EventArgs e)
        {
            StringBuilder errors = new StringBuilder();
            if (!sqlGenerator.ExecuteSingleStatement(txtPreview.Text, errors))
            {
                Logger.A(this, errors.ToString());
                return;
            }
            Logger.A(this, LazyStringTable.BFx(), LazyStringTable.aI());
            Close();
        }

        /// <summary>
        /// Indexes outside the grid throw, and that exception is caught and logged with the row and
        /// column.
        /// </summary>
        private void MoveCursorTo(int row, int column)
        {
            Logger.A(Logger.LogLevel.Info2, LazyStringTable.BFY());
            try
            {
                dgvColumns.CurrentCell = dgvColumns[column, row];
            }
            catch (Exception ex)
            {
                Logger.A(Logger.LogLevel.Error2, LazyStringTable.BFy() + row.ToString() + LazyStringTable.BFZ() + column.ToString() + LazyStringTable.Py() + ex.Message);
            }
        }

        /// <summary>
        /// Replaces the designer texts with resource strings once the controls exist.
        /// </summary>
        private void PersonalizeComponents()
        {
            lblTableName.Text = Strings.TableName;
            stsStatus.Text = Strings.Statusstrip;
            btnCancel.Text = Strings.Cancel;
            btnCreateTable.Text = Strings.CreateTable;
            Text = Strings.NewTableWizard;
        }

        private readonly ConnParamHolder connection;
        private readonly Database3 sqlGenerator;
        private DataTypeGrid dgvColumns;
        private Scintilla txtPreview;
        private Button btnCancel;
        private Label lblTableName;
        private StatusStrip stsStatus;
        private Panel pnlHelperContainer;
        private Button btnCreateTable;
        private Panel pnlGridContainer;
        private TextBox txtTableName;
        private Panel pnlButtonsContainer;
        private Panel pnlPreviewContainer;

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlHelperContainer = new System.Windows.Forms.Panel();
            this.txtTableName = new System.Windows.Forms.TextBox();
            this.lblTableName = new System.Windows.Forms.Label();
            this.stsStatus = new System.Windows.Forms.StatusStrip();
            this.pnlButtonsContainer = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnCreateTable = new System.Windows.Forms.Button();
            this.pnlGridContainer = new System.Windows.Forms.Panel();
            this.pnlPreviewContainer = new System.Windows.Forms.Panel();
            this.pnlHelperContainer.SuspendLayout();
            this.pnlButtonsContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHelperContainer
            // 
            this.pnlHelperContainer.Controls.Add(this.txtTableName);
            this.pnlHelperContainer.Controls.Add(this.lblTableName);
            this.pnlHelperContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHelperContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlHelperContainer.Name = LazyStringTable.ZE();
            this.pnlHelperContainer.Size = new System.Drawing.Size(800, 40);
            this.pnlHelperContainer.TabIndex = 0;
            // 
            // txtTableName
            // 
            this.txtTableName.Location = new System.Drawing.Point(86, 11);
            this.txtTableName.Name = LazyStringTable.BEE();
            this.txtTableName.Size = new System.Drawing.Size(226, 20);
            this.txtTableName.TabIndex = 0;
            // 
            // lblTableName
            // 
            this.lblTableName.AutoSize = true;
            this.lblTableName.Location = new System.Drawing.Point(12, 14);
            this.lblTableName.Name = LazyStringTable.zA();
            this.lblTableName.Size = new System.Drawing.Size(68, 13);
            this.lblTableName.TabIndex = 0;
            this.lblTableName.Text = LazyStringTable.aeS();
            // 
            // stsStatus
            // 
            this.stsStatus.Location = new System.Drawing.Point(0, 494);
            this.stsStatus.Name = LazyStringTable.BBm();
            this.stsStatus.Size = new System.Drawing.Size(800, 22);
            this.stsStatus.TabIndex = 1;
            this.stsStatus.Text = LazyStringTable.aEB();
            // 
            // pnlButtonsContainer
            // 
            this.pnlButtonsContainer.Controls.Add(this.btnCancel);
            this.pnlButtonsContainer.Controls.Add(this.btnCreateTable);
            this.pnlButtonsContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtonsContainer.Location = new System.Drawing.Point(0, 447);
            this.pnlButtonsContainer.Name = LazyStringTable.Zg();
            this.pnlButtonsContainer.Size = new System.Drawing.Size(800, 47);
            this.pnlButtonsContainer.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(540, 12);
            this.btnCancel.Name = LazyStringTable.aGv();
            this.btnCancel.Size = new System.Drawing.Size(96, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = LazyStringTable.aGW();
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnCreateTable
            // 
            this.btnCreateTable.Location = new System.Drawing.Point(672, 12);
            this.btnCreateTable.Name = LazyStringTable.BFz();
            this.btnCreateTable.Size = new System.Drawing.Size(96, 23);
            this.btnCreateTable.TabIndex = 2;
            this.btnCreateTable.Text = LazyStringTable.BfA();
            this.btnCreateTable.UseVisualStyleBackColor = true;
            // 
            // pnlGridContainer
            // 
            this.pnlGridContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGridContainer.Location = new System.Drawing.Point(0, 40);
            this.pnlGridContainer.Name = LazyStringTable.ZT();
            this.pnlGridContainer.Size = new System.Drawing.Size(800, 193);
            this.pnlGridContainer.TabIndex = 1;
            this.pnlGridContainer.TabStop = true;
            // 
            // pnlPreviewContainer
            // 
            this.pnlPreviewContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPreviewContainer.Location = new System.Drawing.Point(0, 233);
            this.pnlPreviewContainer.Name = LazyStringTable.BBv();
            this.pnlPreviewContainer.Size = new System.Drawing.Size(800, 214);
            this.pnlPreviewContainer.TabIndex = 6;
            // 
            // NewTableForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 516);
            this.Controls.Add(this.pnlPreviewContainer);
            this.Controls.Add(this.pnlGridContainer);
            this.Controls.Add(this.pnlButtonsContainer);
            this.Controls.Add(this.stsStatus);
            this.Controls.Add(this.pnlHelperContainer);
            this.Name = LazyStringTable.Bfa();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = LazyStringTable.ajP();
            this.pnlHelperContainer.ResumeLayout(false);
            this.pnlHelperContainer.PerformLayout();
            this.pnlButtonsContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Holds one grid row. Length, Precision and Scale values of zero or less mean the value is
        /// left out of the fragment.
        /// </summary>
        private class ColumnDefinition
        {
            public string ColumnName { get; set; } = string.Empty;

            public string DataType { get; set; } = string.Empty;

            public int Length { get; set; }

            public int Precision { get; set; }

            public int Scale { get; set; }

            public string DefaultValue { get; set; }

            public bool IsAutoIncrement { get; set; }

            public bool IsPrimaryKey { get; set; }

            /// <summary>
            /// Appends the quoted name and the type, then the length when it is above zero.
            /// Precision and scale follow: both above zero gives both numbers, precision first;
            /// scale alone gives only the scale; precision alone gives only the precision. For
            /// example, Precision 10 and Scale 0 appends just 10. ValidateAgainstTypes has already
            /// zeroed the values the type does not take.
            /// </summary>
            public string BuildSqlFragment(Database3 sqlGenerator, int UnitCounter)
            {
                string output = sqlGenerator.QuoteIdentifiers(ColumnName, false) + LazyStringTable.L() + DataType;
                if (Length > 0) output += LazyStringTable.oS() + Length.ToString() + LazyStringTable.Qp();
                if (Precision > 0 && Scale > 0) output += LazyStringTable.oS() + Precision.ToString() + LazyStringTable.os() + Scale.ToString() + LazyStringTable.Qp();
                else if (Precision <= 0 && Scale > 0) output += LazyStringTable.oS() + Scale.ToString() + LazyStringTable.Qp();
                else if (Precision > 0 && !(Scale > 0)) output += LazyStringTable.oS() + Precision.ToString() + LazyStringTable.Qp();
                if (IsAutoIncrement) output += LazyStringTable.RA();
                DBDataType type = ResolveDataType(sqlGenerator);
                // The default is added only when the type resolves. It is wrapped in the type's
                // LiteralPrefix and LiteralSuffix, with a fixed fallback when either is null.
                if (!string.IsNullOrWhiteSpace(DefaultValue) && type != null)
                {
                    string prefix = type.LiteralPrefix ?? LazyStringTable.E();
                    string suffix = type.LiteralSuffix ?? LazyStringTable.E();
                    output += LazyStringTable.RB() + prefix + DefaultValue + suffix;
                }
                // The inline key marker is added only when exactly one column is a key.
                if (UnitCounter == 1 && IsPrimaryKey) output += LazyStringTable.Ra();
                return output;
            }

            /// <summary>
            /// Returns the first type whose name matches with a case-insensitive current-culture
            /// comparison, or null. It uses a different LoadDataTypes overload from the one that
            /// fills the grid.
            /// </summary>
            public DBDataType ResolveDataType(Database3 sqlGenerator)
            {
                List<DBDataType> list = sqlGenerator.LoadDataTypes((ExportOptions)null);
                foreach (DBDataType type in list)
                    if (type.TypeName.Equals(DataType, StringComparison.CurrentCultureIgnoreCase))
                        return type;
                return null;
            }

            /// <summary>
            /// Returns false when the name or type is blank. For each type with a matching name, it
            /// zeroes the parameters that type does not take and fails if a parameter it does take
            /// is not above zero. A type without CreateParameters zeroes all three. When no type
            /// matches, it returns true and changes nothing. For example, a length-only type with
            /// Length 0 fails, while Length 50 with Precision 5 passes once Precision is reset to
            /// 0.
            /// </summary>
            public bool ValidateAgainstTypes(List<DBDataType> types)
            {
                if (string.IsNullOrWhiteSpace(ColumnName)) return false;
                if (string.IsNullOrWhiteSpace(DataType)) return false;
                foreach (DBDataType type in types)
                {
                    if (!type.TypeName.Equals(DataType, StringComparison.CurrentCultureIgnoreCase)) continue;
                    if (string.IsNullOrWhiteSpace(type.CreateParameters))
                    {
                        Length = 0;
                        Scale = 0;
                        Precision = 0;
                    }
                    else
                    {
                        if (!type.AcceptsLengthForParam()) Length = 0;
                        if (!type.AcceptsPrecisionForParam()) Precision = 0;
                        if (!type.AcceptsScaleForParam()) Scale = 0;
                        if (type.AcceptsLengthForParam() && !(Length > 0)) return false;
                        if (type.AcceptsPrecisionForParam() && !(Precision > 0)) return false;
                        if (type.AcceptsScaleForParam() && !(Scale > 0)) return false;
                    }
                }
                return true;
            }
        }
    }
}
