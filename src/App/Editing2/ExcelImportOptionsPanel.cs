/*
 * Shows the worksheets of a loaded workbook and previews the table read from the chosen sheet.
 * LoadWorkbook may be called from any thread and hands the work to the UI thread. There,
 * ApplyWorkbook fills the worksheet list and selects the first sheet. Changing the sheet, or
 * leaving the header-row box, reruns RefreshPreview, which extracts the table and binds it to the
 * grid. The getters then read the current selection, header row, column headers and extracted
 * table for the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using App.Connections;
using App.Core;
using Controls;
using Resources2;

namespace App.Editing2
{
    public class ExcelImportOptionsPanel : UserControl
    {
        /// <summary>
        /// Stays null until ApplyWorkbook gets a workbook without an error message; until then
        /// RefreshPreview does nothing.
        /// </summary>
        private Workbook workbook;
        /// <summary>
        /// Set only while ApplyWorkbook selects the first sheet, so the SelectedIndexChanged event
        /// does not trigger a second refresh.
        /// </summary>
        private bool suppressRefresh;
        /// <summary>
        /// Last result of workbook.ExtractTable; it can be null even while the grid still shows an
        /// earlier table.
        /// </summary>
        private IResultSet selectedTable;
        private System.Windows.Forms.GroupBox optionsGroupBox;
        private ImageComboBox worksheetComboBox;
        private System.Windows.Forms.Label worksheetLabel;
        private System.Windows.Forms.TextBox rowCountTextBox;
        private System.Windows.Forms.Label rowCountLabel;
        private System.Windows.Forms.TextBox headerRowTextBox;
        private System.Windows.Forms.Label headerRowLabel;
        private VirtualDataGrid previewGrid;
        private System.Windows.Forms.Label readingLabel;
        private IContainer components = null;

        public ExcelImportOptionsPanel()
        {
            InitializeComponent();
            InitializeLocalizedComponents();

            // The SelectedIndexChanged handler is attached only after InitializeComponent has
            // created the combo box.
            worksheetComboBox.Images = ImageCatalog.A().a();
            worksheetComboBox.SelectedIndexChanged += new EventHandler(this.worksheetComboBox_SelectedIndexChanged);
            headerRowTextBox.LostFocus += new EventHandler(this.headerRowTextBox_LostFocus);
        }

        private void headerRowTextBox_LostFocus(Object sender, EventArgs e)
        {
            this.RefreshPreview();
        }

        public string GetTableValue(string str, string str2)
        {
            // Both strings go straight to the grid's BuildInsertStatement, with null as the third
            // argument.
            return previewGrid.BuildInsertStatement(str, str2, null);
        }

        public string GetSelectedWorksheetName()
        {
            return worksheetComboBox.Text;
        }

        public int GetColumnCount()
        {
            return previewGrid.Columns.Count;
        }

        public void LoadWorkbook(Workbook by, string str)
        {
            // Invoke blocks the calling thread until ApplyWorkbook has finished on the UI thread.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(delegate
                {
                    ApplyWorkbook(by, str);
                }));
            }
            else
            {
                ApplyWorkbook(by, str);
            }
        }

        private void ApplyWorkbook(Workbook by, string str)
        {
            // The wait label is hidden on every path, whether loading succeeded or failed.
            readingLabel.Visible = false;

            // A non-null message means loading failed: the message goes to Logger.a, and the
            // previous workbook and sheet list are left as they were.
            if (str != null)
            {
                Logger.a(str);
            }
            else
            {
                // Combo position matches list position, and RefreshPreview later passes that
                // position to ExtractTable as the sheet index.
                List<string> list = by.GetSheetNames();
                workbook = by;
                worksheetComboBox.Items.Clear();

                foreach (string str2 in list)
                {
                    ListItem item = new ListItem(str2, 168);
                    worksheetComboBox.Items.Add(item);
                }

                // If the workbook has no sheets, it is still stored, but SelectedIndex stays -1
                // and no preview is built.
                if (worksheetComboBox.Items.Count == 0)
                {
                    Logger.a(WinSQL.Properties.Strings.ErrorReadingExcelWorkbookNoWorksheetAvailable);
                }
                else
                {
                    // Items were just cleared, so setting index 0 raises SelectedIndexChanged; the
                    // flag stops that event from refreshing, and the single refresh happens on the
                    // next line.
                    suppressRefresh = true;
                    worksheetComboBox.SelectedIndex = 0;
                    suppressRefresh = false;
                    this.RefreshPreview();
                }
            }
        }

        private void worksheetComboBox_SelectedIndexChanged(Object sender, EventArgs e)
        {
            this.RefreshPreview();
        }

        public int GetHeaderRow()
        {
            int value;

            // Text that is not a number gives 1: "abc" gives 1 and "3" gives 3. Zero and negative
            // numbers pass through unchanged.
            if (!int.TryParse(headerRowTextBox.Text, out value))
            {
                value = 1;
            }

            return value;
        }

        private void RefreshPreview()
        {
            if (suppressRefresh || workbook == null)
            {
                return;
            }

            int i;

            // Same parse and fallback of 1 as GetHeaderRow.
            if (!int.TryParse(headerRowTextBox.Text, out i))
            {
                i = 1;
            }

            selectedTable = workbook.ExtractTable(worksheetComboBox.SelectedIndex, i);

            // A null result leaves the grid bound to the previous table.
            if (selectedTable != null)
            {
                previewGrid.BindDataSource(selectedTable);
            }
        }

        public string GetColumnHeaders()
        {
            StringBuilder stringBuilder = new StringBuilder();

            // For headers A, B and C the result is "A", separator, "B", separator, "C". With no
            // columns it is an empty string.
            for (int i = 0; i < previewGrid.ColumnCount; i++)
            {
                if (i > 0)
                {
                    stringBuilder.Append(LazyStringTable.PI());
                }

                stringBuilder.Append(previewGrid.GetColumnHeaderText(i, null));
            }

            return stringBuilder.ToString();
        }

        public IResultSet GetSelectedTable()
        {
            return selectedTable;
        }

        private void InitializeLocalizedComponents()
        {
            optionsGroupBox.Text = WinSQL.Properties.Strings.ImportOptions;

            // These resource texts replace the designer texts and become the starting values that
            // GetHeaderRow parses.
            rowCountTextBox.Text = WinSQL.Properties.Strings.StringValue2;
            rowCountLabel.Text = WinSQL.Properties.Strings.NumberOfRowsToImport;
            headerRowTextBox.Text = WinSQL.Properties.Strings.StringValue5;
            headerRowLabel.Text = WinSQL.Properties.Strings.ColumnNamesAppearInRow;
            worksheetLabel.Text = WinSQL.Properties.Strings.DesiredWorksheet;
            readingLabel.Text = WinSQL.Properties.Strings.ReadingMsExcelFilePleaseWait;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Readinglabel at (85,178) lies inside the grid's area, which runs from (16,116) and is
        /// 512x150. It is added to Controls first, so it draws on top of the grid until
        /// ApplyWorkbook hides it.
        /// </summary>
        private void InitializeComponent()
        {
            this.optionsGroupBox = new System.Windows.Forms.GroupBox();
            this.rowCountTextBox = new System.Windows.Forms.TextBox();
            this.rowCountLabel = new System.Windows.Forms.Label();
            this.headerRowTextBox = new System.Windows.Forms.TextBox();
            this.headerRowLabel = new System.Windows.Forms.Label();
            this.worksheetLabel = new System.Windows.Forms.Label();
            this.readingLabel = new System.Windows.Forms.Label();
            this.previewGrid = new VirtualDataGrid();
            this.worksheetComboBox = new ImageComboBox();
            this.optionsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // optionsGroupBox
            // 
            this.optionsGroupBox.Controls.Add(this.rowCountTextBox);
            this.optionsGroupBox.Controls.Add(this.rowCountLabel);
            this.optionsGroupBox.Controls.Add(this.headerRowTextBox);
            this.optionsGroupBox.Controls.Add(this.headerRowLabel);
            this.optionsGroupBox.Controls.Add(this.worksheetComboBox);
            this.optionsGroupBox.Controls.Add(this.worksheetLabel);
            this.optionsGroupBox.Location = new System.Drawing.Point(16, 15);
            this.optionsGroupBox.Name = LazyStringTable.aAV();
            this.optionsGroupBox.Size = new System.Drawing.Size(512, 94);
            this.optionsGroupBox.TabIndex = 0;
            this.optionsGroupBox.TabStop = false;
            this.optionsGroupBox.Text = LazyStringTable.aRQ();
            // 
            // rowCountTextBox
            // 
            this.rowCountTextBox.Location = new System.Drawing.Point(449, 52);
            this.rowCountTextBox.Name = LazyStringTable.aRq();
            this.rowCountTextBox.Size = new System.Drawing.Size(38, 20);
            this.rowCountTextBox.TabIndex = 5;
            this.rowCountTextBox.Text = LazyStringTable.aRR();
            // 
            // rowCountLabel
            // 
            this.rowCountLabel.AutoSize = true;
            this.rowCountLabel.Location = new System.Drawing.Point(316, 56);
            this.rowCountLabel.Name = LazyStringTable.Zw();
            this.rowCountLabel.Size = new System.Drawing.Size(127, 13);
            this.rowCountLabel.TabIndex = 4;
            this.rowCountLabel.Text = LazyStringTable.aRr();
            // 
            // headerRowTextBox
            // 
            this.headerRowTextBox.Location = new System.Drawing.Point(212, 52);
            this.headerRowTextBox.Name = LazyStringTable.aRS();
            this.headerRowTextBox.Size = new System.Drawing.Size(38, 20);
            this.headerRowTextBox.TabIndex = 3;
            this.headerRowTextBox.Text = LazyStringTable.RK();
            // 
            // headerRowLabel
            // 
            this.headerRowLabel.AutoSize = true;
            this.headerRowLabel.Location = new System.Drawing.Point(15, 56);
            this.headerRowLabel.Name = LazyStringTable.aAk();
            this.headerRowLabel.Size = new System.Drawing.Size(156, 13);
            this.headerRowLabel.TabIndex = 2;
            this.headerRowLabel.Text = LazyStringTable.aRs();
            // 
            // worksheetLabel
            // 
            this.worksheetLabel.AutoSize = true;
            this.worksheetLabel.Location = new System.Drawing.Point(15, 25);
            this.worksheetLabel.Name = LazyStringTable.zA();
            this.worksheetLabel.Size = new System.Drawing.Size(98, 13);
            this.worksheetLabel.TabIndex = 0;
            this.worksheetLabel.Text = LazyStringTable.aRT();
            // 
            // readingLabel
            // 
            this.readingLabel.AutoSize = true;
            this.readingLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.readingLabel.Font = new System.Drawing.Font(LazyStringTable.pU(), 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.readingLabel.Location = new System.Drawing.Point(85, 178);
            this.readingLabel.Name = LazyStringTable.aRt();
            this.readingLabel.Size = new System.Drawing.Size(376, 26);
            this.readingLabel.TabIndex = 2;
            this.readingLabel.Text = LazyStringTable.aRU();
            // 
            // previewGrid
            // 
            this.previewGrid.Location = new System.Drawing.Point(16, 116);
            this.previewGrid.Name = LazyStringTable.aRu();
            this.previewGrid.Size = new System.Drawing.Size(512, 150);
            // 
            // worksheetComboBox
            // 
            this.worksheetComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.worksheetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.worksheetComboBox.FormattingEnabled = true;
            this.worksheetComboBox.Images = null;
            this.worksheetComboBox.Location = new System.Drawing.Point(212, 22);
            this.worksheetComboBox.Name = LazyStringTable.aRV();
            this.worksheetComboBox.Size = new System.Drawing.Size(275, 21);
            this.worksheetComboBox.TabIndex = 1;
            // 
            // ExcelImportOptionsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.readingLabel);
            this.Controls.Add(this.previewGrid);
            this.Controls.Add(this.optionsGroupBox);
            this.Name = LazyStringTable.aRv();
            this.Size = new System.Drawing.Size(541, 289);
            this.optionsGroupBox.ResumeLayout(false);
            this.optionsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
