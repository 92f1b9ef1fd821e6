/*
 * Searches the cells of a FilterableDataGrid from a modeless dialog and moves the grid's current
 * cell to the first match. ShowForGrid binds a grid, reloads the column checklist from its visible
 * headers, and shows or activates the dialog. FindNext starts one row past the selection and scans
 * rows in the chosen direction. Within each row it checks columns left to right, limited to the
 * checked columns unless the all-columns box is ticked. Matching is ordinal, whole-cell or
 * substring, and case-sensitive only when chosen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using App.Core;
using Controls;
using Localization;

namespace Dialogs
{
    public class FindDialog : BaseForm
    {
        private FilterableDataGrid grid;
        private Label findLabel;
        private ComboBox findComboBox;
        private Label columnsLabel;
        private GroupBox optionsGroupBox;
        private CheckBox wholeMatchCheckBox;
        private CheckBox matchCaseCheckBox;
        private CheckBox allColumnsCheckBox;
        private GroupBox directionGroupBox;
        private RadioButton downRadioButton;
        private RadioButton upRadioButton;
        private CheckedListBox columnsListBox;
        private TransparentImageButton closeButton;
        private TransparentImageButton findButton;
        private System.ComponentModel.IContainer components = null;

        public FindDialog()
        {
            InitializeComponent();
            InitControls();
            // Closes started by the user only hide the form, so the same instance can be shown
            // again with its search history.
            FormClosing += new FormClosingEventHandler(FindDialog_FormClosing);

            // Starts disabled because the all-columns box starts checked;
            // allColumnsCheckBox_CheckedChanged keeps the two opposite afterwards.
            columnsListBox.Enabled = false;
        }
        
        private void FindDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            Hide();
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Adds the search text to the sorted history once; repeats are skipped.
        /// </summary>
        private void RememberSearchText()
        {
            string text = findComboBox.Text;
            if (findComboBox.Items.Contains( text ))
            {
                return;
            }
            findComboBox.Items.Add(text);
        }
		private void InitControls()
		{
			closeButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CloseIcon);
			findButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.FindIcon);
			closeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			findButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		}
        /// <summary>
        /// Reloads the column list on each call, so column checks reset whenever a grid is bound.
        /// </summary>
        public void ShowForGrid(FilterableDataGrid resultGrid, IWin32Window owner)
        {
            grid = resultGrid;
            LoadColumns();
            if (Visible)
            {
                Activate();
            }
            else
            {
                Show( owner );
            }
        }

        private void LoadColumns()
        {
            columnsListBox.Items.Clear();
            System.Collections.Generic.List<string> lstStrCheckColumns = grid.GetVisibleHeaders();
            
            foreach (string s in lstStrCheckColumns)
            {
                columnsListBox.Items.Add(s);
            }
        }

        private bool FindNext()
        {
            int nLineIndex;
            string text = findComboBox.Text;
            RememberSearchText();
            Point[] selections = grid.GetSelectionBounds(true, false);
            // One flag per grid column, all zero by default; the flags are read only when
            // all-columns is unchecked.
            int[] array = new int[ grid.ColumnCount ];
            
            if ( upRadioButton.Checked )
            {
                // The search starts one row past the selection's row, e.g. from row 5 it starts at
                // 4 going up or 6 going down, so the current row is not rechecked.
                nLineIndex = selections[0].Y - 1;
            }
            else
            {
                nLineIndex = selections[0].Y + 1;
            }
            
			// Row 0 going up gives -1 and ends the search. A start equal to RowCount passes this
			// check, but the loop below does not run, so both cases return false.
			if ( nLineIndex > grid.RowCount || nLineIndex < 0) 
			{
				return false;
			}


            if (!allColumnsCheckBox.Checked)
            {
                System.Collections.Generic.List<string> lstStrCheckColumns = grid.GetVisibleHeaders();
                for (int i = 0; i < lstStrCheckColumns.Count; i++)
                {
                    // Flag i is set when the i-th visible header is checked, and it is then
                    // applied to grid column i.
                    array[i] = columnsListBox.CheckedItems.Contains(lstStrCheckColumns[i]) ? 1 : 0;
                }
            }
            
            int nRowIndex = nLineIndex;
            while ( nRowIndex < grid.RowCount && nRowIndex >= 0)
            {
                for (int nColIndex = 0; nColIndex < array.Length; nColIndex++)
                {
                    if ( !allColumnsCheckBox.Checked && array[ nColIndex ] == 0 )
                    {                        
                        continue;
                    }
                    string fieldString = grid.GetCellValue(nColIndex, nRowIndex);
                    bool found = false;
                    
                    // Whole match needs the cell to equal the text; otherwise the text may appear
                    // anywhere in the cell, e.g. ab matches cab.
                    if ( wholeMatchCheckBox.Checked )
                    {
                        if (text.Equals(fieldString, matchCaseCheckBox.Checked ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase))
                        {
                            found = true;
                        }
                    }
                    else
                    {
                        if (fieldString.IndexOf(text, matchCaseCheckBox.Checked ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            found = true;
                        }
                    }
                    if (found)
                    {
                        // Moving the current cell makes the next search start after this row.
                        grid.CurrentCell = grid.Rows[nRowIndex].Cells[nColIndex];
                        return true;
                    }
                }

                if (downRadioButton.Checked)
                {
                    nRowIndex++;
                }
                else
                {
                    nRowIndex--;
                }
            }
            return false;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        private void findButton_Click(object sender, EventArgs e)
        {
            if (!FindNext())
            {
                // Shown when FindNext returns false, either because nothing matched or because the
                // start row is out of range.
                Logger.ShowMessageBox(this, StringTable.GetString1385(), StringTable.GetString1386());
            }
        }

        private void allColumnsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            columnsListBox.Enabled = !allColumnsCheckBox.Checked;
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
        /// AcceptButton makes Enter run a find, and CancelButton lets Esc trigger the close button.
        /// </summary>
        private void InitializeComponent()
        {
            findLabel = new Label();
            findComboBox = new ComboBox();
            columnsLabel = new Label();
            optionsGroupBox = new GroupBox();
            wholeMatchCheckBox = new CheckBox();
            matchCaseCheckBox = new CheckBox();
            allColumnsCheckBox = new CheckBox();
            directionGroupBox = new GroupBox();
            downRadioButton = new RadioButton();
            upRadioButton = new RadioButton();
            closeButton = new TransparentImageButton();
            findButton = new TransparentImageButton();
            columnsListBox = new CheckedListBox();
            optionsGroupBox.SuspendLayout();
            directionGroupBox.SuspendLayout();
            SuspendLayout();
            findLabel.AutoSize = true;
            findLabel.Location = new Point(10, 15);
            findLabel.Name = StringTable.GetString15();
            findLabel.Size = new Size(63, 13);
            findLabel.TabIndex = 0;
            findLabel.Text = StringTable.GetString1387();
            findComboBox.FormattingEnabled = true;
            findComboBox.Location = new Point(79, 12);
            findComboBox.Name = StringTable.GetString1388();
            findComboBox.Size = new Size(328, 21);
            findComboBox.Sorted = true;
            findComboBox.TabIndex = 1;
            columnsLabel.AutoSize = true;
            columnsLabel.Location = new Point(13, 46);
            columnsLabel.Name = StringTable.GetString13();
            columnsLabel.Size = new Size(105, 13);
            columnsLabel.TabIndex = 2;
            columnsLabel.Text = StringTable.GetString1389();
            optionsGroupBox.Controls.Add(wholeMatchCheckBox);
            optionsGroupBox.Controls.Add(matchCaseCheckBox);
            optionsGroupBox.Controls.Add(allColumnsCheckBox);
            optionsGroupBox.Location = new Point(249, 63);
            optionsGroupBox.Name = StringTable.GetString28();
            optionsGroupBox.Size = new Size(158, 96);
            optionsGroupBox.TabIndex = 4;
            optionsGroupBox.TabStop = false;
            optionsGroupBox.Text = StringTable.GetString1390();
            wholeMatchCheckBox.AutoSize = true;
            wholeMatchCheckBox.Location = new Point(7, 68);
            wholeMatchCheckBox.Name = StringTable.GetString1391();
            wholeMatchCheckBox.Size = new Size(85, 17);
            wholeMatchCheckBox.TabIndex = 2;
            wholeMatchCheckBox.Text = StringTable.GetString1392();
            wholeMatchCheckBox.UseVisualStyleBackColor = true;
            matchCaseCheckBox.AutoSize = true;
            matchCaseCheckBox.Location = new Point(7, 44);
            matchCaseCheckBox.Name = StringTable.GetString1393();
            matchCaseCheckBox.Size = new Size(94, 17);
            matchCaseCheckBox.TabIndex = 1;
            matchCaseCheckBox.Text = StringTable.GetString1394();
            matchCaseCheckBox.UseVisualStyleBackColor = true;
            allColumnsCheckBox.AutoSize = true;
            allColumnsCheckBox.Checked = true;
            allColumnsCheckBox.CheckState = CheckState.Checked;
            allColumnsCheckBox.Location = new Point(7, 20);
            allColumnsCheckBox.Name = StringTable.GetString1395();
            allColumnsCheckBox.Size = new Size(126, 17);
            allColumnsCheckBox.TabIndex = 0;
            allColumnsCheckBox.Text = StringTable.GetString1396();
            allColumnsCheckBox.UseVisualStyleBackColor = true;
            allColumnsCheckBox.CheckedChanged += new EventHandler(allColumnsCheckBox_CheckedChanged);
            directionGroupBox.Controls.Add(downRadioButton);
            directionGroupBox.Controls.Add(upRadioButton);
            directionGroupBox.Location = new Point(249, 166);
            directionGroupBox.Name = StringTable.GetString1397();
            directionGroupBox.Size = new Size(158, 59);
            directionGroupBox.TabIndex = 5;
            directionGroupBox.TabStop = false;
            directionGroupBox.Text = StringTable.GetString1398();
            downRadioButton.AutoSize = true;
            downRadioButton.Checked = true;
            downRadioButton.Location = new Point(90, 20);
            downRadioButton.Name = StringTable.GetString1399();
            downRadioButton.Size = new Size(53, 17);
            downRadioButton.TabIndex = 1;
            downRadioButton.TabStop = true;
            downRadioButton.Text = StringTable.GetString1400();
            downRadioButton.UseVisualStyleBackColor = true;
            upRadioButton.AutoSize = true;
            upRadioButton.Location = new Point(7, 20);
            upRadioButton.Name = StringTable.GetString1401();
            upRadioButton.Size = new Size(39, 17);
            upRadioButton.TabIndex = 0;
            upRadioButton.Text = StringTable.GetString1402();
            upRadioButton.UseVisualStyleBackColor = true;
            closeButton.DialogResult = DialogResult.Cancel;
            closeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            closeButton.Location = new Point(15, 231);
            closeButton.Name = StringTable.GetString1403();
            closeButton.Size = new Size(95, 28);
            closeButton.TabIndex = 6;
            closeButton.Text = StringTable.GetString1404();
            closeButton.TransparentColor = Color.White;
            closeButton.UseVisualStyleBackColor = true;
            closeButton.Click += new EventHandler(closeButton_Click);
            findButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            findButton.Location = new Point(116, 231);
            findButton.Name = StringTable.GetString1405();
            findButton.Size = new Size(95, 28);
            findButton.TabIndex = 7;
            findButton.Text = StringTable.GetString1406();
            findButton.TransparentColor = Color.White;
            findButton.UseVisualStyleBackColor = true;
            findButton.Click += new EventHandler(findButton_Click);
            columnsListBox.FormattingEnabled = true;
            columnsListBox.Location = new Point(16, 71);
            columnsListBox.Name = StringTable.GetString1407();
            columnsListBox.Size = new Size(227, 154);
            columnsListBox.TabIndex = 8;
            AcceptButton = findButton;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = closeButton;
            ClientSize = new Size(419, 266);
            Controls.Add(columnsListBox);
            Controls.Add(findButton);
            Controls.Add(closeButton);
            Controls.Add(directionGroupBox);
            Controls.Add(optionsGroupBox);
            Controls.Add(columnsLabel);
            Controls.Add(findComboBox);
            Controls.Add(findLabel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = StringTable.GetString1408();
            StartPosition = FormStartPosition.CenterScreen;
            Text = StringTable.GetString1409();
            optionsGroupBox.ResumeLayout(false);
            optionsGroupBox.PerformLayout();
            directionGroupBox.ResumeLayout(false);
            directionGroupBox.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
