/*
 * Shows the grid's column mappings, lets the user reorder rows with two image buttons and flag a
 * row by double-clicking it. The grid's mappings list is the shared state: LoadMappings swaps in a
 * reordered list, the move and double-click handlers change it through the grid, and
 * GetColumnMappings returns it. hasUnsavedChanges tracks edits since the last successful
 * LoadMappings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Controls;
using App.Connections;
using Data.Generation;
using App.Core;
using Dialogs2;
using Dialogs;
using WinSQL.Logic;
using WinSQL.Properties;
using Resources2;

namespace App.Editing2 {
	public class ColumnMappingPanel : UserControl {
		/// <summary>
		/// Set by every double-click on a valid row and every move-button press, even when the grid
		/// does not move the row. Cleared only when LoadMappings resolves every column.
		/// </summary>
		public bool hasUnsavedChanges;
		
		#region UI Controls

		private Label _descriptionLabel;
		private Label _doubleClickLabel;
		private Label _ignoreFieldLabel;
        private ColumnMappingGrid _mappingGrid;
        private TransparentImageButton _moveUpButton;
        private TransparentImageButton _moveDownButton;
        private DataGridViewTextBoxColumn _sourceColumn;
        private DataGridViewTextBoxColumn _targetColumn;

        private IContainer components = null;

		/// <summary>
		/// InitializeComponent must run first because the string and image setup write to the
		/// controls it creates.
		/// </summary>
		public ColumnMappingPanel() {
			InitializeComponent();
			InitializeStrings();
			InitializeImageLists();
            _mappingGrid.DoubleClick += _mappingGrid_DoubleClick;
		}
		void InitializeImageLists() {
			_moveUpButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.aXa);
			_moveDownButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.aXA);
		}

        public Button GetMoveDownButton() {
			return _moveDownButton;
		}

        public Button GetMoveUpButton() {
			return _moveUpButton;
		}

        public List<ColumnMapping> GetColumnMappings() {
			return _mappingGrid.mappings;
		}

        /// <summary>
        /// Index of the row holding the current cell, or -1 if there is none.
        /// </summary>
        /// <returns></returns>
        int GetSelectedRowIndex() {
            if (_mappingGrid.CurrentCell != null && _mappingGrid.CurrentCell.ColumnIndex >= 0 && _mappingGrid.CurrentCell.RowIndex >= 0) {
                int row = _mappingGrid.CurrentCell.RowIndex;
                // Rows past the end of mappings are rejected, so callers can index mappings with
                // the result.
                if(row >= 0 && row < _mappingGrid.mappings.Count)
				    return row;
			}
			return -1;
		}

        private void _mappingGrid_DoubleClick(object sender, EventArgs e)
        {
            int index = GetSelectedRowIndex();
            if (index == -1)
                return;
            _mappingGrid.ToggleBookmark(index);
            // IsNewColumn copies the bookmark state right after the toggle, which keeps the row
            // and its mapping in step.
            _mappingGrid.mappings[index].IsNewColumn = _mappingGrid.IsBookmarked(index);
            _mappingGrid.Invalidate();
            hasUnsavedChanges = true;
        }

        /// <summary>
        /// Reorders the existing mappings into the saved column order. Each position first tries a
        /// case-insensitive name match and otherwise falls back to FindMapping. With grid order A,
        /// B and saved order B, A, position 0 misses, FindMapping supplies B and the result is B,
        /// A. If the counts differ nothing changes. If a name is not found, the miss is logged and
        /// the partial list is dropped.
        /// </summary>
        public void LoadMappings(ExportSettings queryResult) {
			List<ExportSettings.ColumnSpec> sourceMapping = queryResult.GetColumns();

			var newList = new List<ColumnMapping>();
            if (sourceMapping.Count != _mappingGrid.mappings.Count)
                return;
			for (int i = 0; i < sourceMapping.Count; i++) {
				if (sourceMapping[i].ColumnName.Equals(_mappingGrid.mappings[i].Column.ColumnName, StringComparison.OrdinalIgnoreCase)) {
					newList.Add(_mappingGrid.mappings[i]);
					continue;
				}
				var newColumn = _mappingGrid.FindMapping(sourceMapping[i].ColumnName);
				if (newColumn == null) {
					Logger.A(DbLanguage.Source + sourceMapping[i].ColumnName + DbLanguage.FieldDoesnTExist);
					return;
				}
				newList.Add(newColumn);
			}
			// The grid is only touched once every position has been resolved.
			_mappingGrid.mappings = newList;
			_mappingGrid.DbColumns();
			_mappingGrid.RefreshRowCount();
			hasUnsavedChanges = false;
        }

        public void RefreshGrid() {
			_mappingGrid.Invalidate();
		}
		private void OnMoveDownClick(object sender, EventArgs e) {
			MoveSelectedRow(false);
		}

        /// <summary>
        /// When insertAbove is true this calls CopySelection and puts the current cell one row up.
        /// Otherwise it calls CaptureSelection and puts it one row down. The current cell, in
        /// column 1, moves only when the grid call returns true.
        /// </summary>
        void MoveSelectedRow(bool insertAbove) {
			int index = GetSelectedRowIndex();
			if (index == -1) return;
			if (insertAbove) {
				if (_mappingGrid.CopySelection(index)) {
					_mappingGrid.CurrentCell = _mappingGrid.Rows[index - 1].Cells[1];
				}
			}
            else {
				if (_mappingGrid.CaptureSelection(index)) {
					_mappingGrid.CurrentCell = _mappingGrid.Rows[index + 1].Cells[1];
				}
			}
			_mappingGrid.Invalidate();
			hasUnsavedChanges = true;
		}

		private void OnMoveUpClick(object sender, EventArgs e) {
			MoveSelectedRow(true);
		}

        public void SaveIgnoreFlags() {
			for (int i = 0; i < _mappingGrid.RowCount; i ++) {
				bool b1 = _mappingGrid.IsBookmarked(i);
				// Grid rows with no matching entry in mappings are skipped.
				if (_mappingGrid.mappings.Count > i) _mappingGrid.mappings[i].IsNewColumn = b1;
			}
		}

        public void SetColumnLists(List<DBColumn> sourceColumns, List<DBColumn> targetColumns) {
			_mappingGrid.LoadColumns(sourceColumns, targetColumns);
		}

		void InitializeStrings() {
			_doubleClickLabel.Text = Strings.DoubleClick;
			_ignoreFieldLabel.Text = Strings.ToIgnoreAField;
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		// =======================================
		// Component Designer generated code
        // =======================================
		private void InitializeComponent() {
			_descriptionLabel = new System.Windows.Forms.Label();
			_doubleClickLabel = new System.Windows.Forms.Label();
			_ignoreFieldLabel = new System.Windows.Forms.Label();
			_mappingGrid = new ColumnMappingGrid();
			this._sourceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._targetColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			_moveUpButton = new TransparentImageButton();
			_moveDownButton = new TransparentImageButton();
			((System.ComponentModel.ISupportInitialize)(this._mappingGrid)).BeginInit();
			SuspendLayout();
			// 
			// label1
			// 
			_descriptionLabel.Location = new Point(6, 15);
			_descriptionLabel.Name = "label1";
			_descriptionLabel.Size = new Size(462, 32);
			_descriptionLabel.TabIndex = 0;
			_descriptionLabel.Text = "Lists selected columns. Corresponding target columns are displayed in each row (none if not exists), which can be changed by double click.";
			// 
			// label2
			// 
			_doubleClickLabel.AutoSize = true;
			_doubleClickLabel.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold,
												 System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			_doubleClickLabel.ForeColor = System.Drawing.Color.Red;
			_doubleClickLabel.Location = new Point(6, 47);
			_doubleClickLabel.Name = "label2";
			_doubleClickLabel.Size = new Size(78, 13);
			_doubleClickLabel.TabIndex = 1;
			_doubleClickLabel.Text = "Double-click";
			// 
			// label3
			// 
			_ignoreFieldLabel.AutoSize = true;
			_ignoreFieldLabel.Location = new Point(80, 47);
			_ignoreFieldLabel.Name = "label3";
			_ignoreFieldLabel.Size = new Size(82, 13);
			_ignoreFieldLabel.TabIndex = 2;
			_ignoreFieldLabel.Text = "to ignore a field";
			// 
			// queryGrid1
			// 
			this._mappingGrid.AllowUserToAddRows = false;
			this._mappingGrid.AllowUserToResizeRows = false;
            this._mappingGrid.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			_mappingGrid.Location = new System.Drawing.Point(9, 76);
			this._mappingGrid.Name = "queryGrid1";
			_mappingGrid.Size = new System.Drawing.Size(422, 198);
			_mappingGrid.TabIndex = 3;
			// 
			// button1
			// 
            _moveUpButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			_moveUpButton.Location = new System.Drawing.Point(437, 214);
			_moveUpButton.Name = "button1";
			_moveUpButton.Size = new System.Drawing.Size(27, 27);
			_moveUpButton.TabIndex = 4;
			_moveUpButton.UseVisualStyleBackColor = true;
			_moveUpButton.Click += new System.EventHandler(this.OnMoveUpClick);
			// 
			// button2
			// 
            _moveDownButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			_moveDownButton.Location = new System.Drawing.Point(437, 247);
			_moveDownButton.Name = "button2";
			_moveDownButton.Size = new System.Drawing.Size(27, 27);
			_moveDownButton.TabIndex = 5;
			_moveDownButton.UseVisualStyleBackColor = true;
			_moveDownButton.Click += new System.EventHandler(this.OnMoveDownClick);
			// 
			// ColumnMappingPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(_moveDownButton);
			this.Controls.Add(_moveUpButton);
			this.Controls.Add(_mappingGrid);
			this.Controls.Add(_ignoreFieldLabel);
			this.Controls.Add(_doubleClickLabel);
			this.Controls.Add(_descriptionLabel);
			this.Name = "_ExportImportColumnMappingPage";
			this.Size = new System.Drawing.Size(477, 291);
			((System.ComponentModel.ISupportInitialize)(this._mappingGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	#endregion
	}
}
