/*
 * Lets the user pick one of five export targets with radio buttons that share one group box, so
 * only one is checked at a time. The choice is reported as an ExportTargetKind, a caption or a
 * table name. Each new-table option has a textbox that is visible only while that option is
 * checked, and any CheckedChanged refreshes this and sets userChangedTarget. LoadTarget applies
 * saved settings and clears the flag. LockToTable narrows the choice to the other-database
 * options.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Data.Generation;
using WinSQL.Logic;
using WinSQL.Properties;
using Resources2;

namespace App.Editing2 {
	public class ExportTargetPanel : UserControl {
		public bool userChangedTarget;
		private GroupBox _targetGroupBox;
		private GroupBox _databaseGroupBox;
		private RadioButton _otherDbNewTableRadioButton;
		private RadioButton _existingTableRadioButton;
		private RadioButton _currentDbNewTableRadioButton;
		private RadioButton _currentDbExistingTableRadioButton;
		private RadioButton _localTextFileRadioButton;
		private Label label1;
		private TextBox _newTableTextbox;
		private TextBox _tableNameTextbox;

		private IContainer components = null;

		public enum ExportTargetKind {
			LocalTextFile,
			ExistingTableCurrentDatabase,
			NewTableCurrentDatabase,
			ExistingTableOtherDatabase,
			NewTableOtherDatabase
		}

		public ExportTargetPanel() {
			InitializeComponent();
			InitializeStrings();

			// InitializeComponent already checked this button, so this assignment raises no
			// CheckedChanged, and the visibility below is set by hand.
			_localTextFileRadioButton.Checked = true;
			_newTableTextbox.Visible = _otherDbNewTableRadioButton.Checked;
			_tableNameTextbox.Visible = _currentDbNewTableRadioButton.Checked;
			NativeMethods.A(_newTableTextbox.Handle, 5377, 0, DbLanguage.ATableShouldBeCreatedWithTheNameNEthereExport);
			NativeMethods.A(_tableNameTextbox.Handle, 5377, 0, DbLanguage.ATableShouldBeCreatedWithTheNameNEthereExport);
		}
        /// <summary>
        /// Falls through to NewTableCurrentDatabase when none of the other four buttons is checked.
        /// </summary>
        public ExportTargetKind GetTargetKind() {
			if (_localTextFileRadioButton.Checked) return ExportTargetKind.LocalTextFile;
			else if (_existingTableRadioButton.Checked) return ExportTargetKind.ExistingTableOtherDatabase;
			else if (_currentDbExistingTableRadioButton.Checked) return ExportTargetKind.ExistingTableCurrentDatabase;
			else if (_otherDbNewTableRadioButton.Checked) return ExportTargetKind.NewTableOtherDatabase;
			else return ExportTargetKind.NewTableCurrentDatabase;
		}

        public string GetTargetName() {
			// Returns the checked button's caption, which LockToTable may have extended with its
			// argument.
			if (_localTextFileRadioButton.Checked) return _localTextFileRadioButton.Text;
			else if (_existingTableRadioButton.Checked) return _existingTableRadioButton.Text;
			else if (_currentDbExistingTableRadioButton.Checked) return _currentDbExistingTableRadioButton.Text;
			else if (_otherDbNewTableRadioButton.Checked) return _otherDbNewTableRadioButton.Text;
			else return _currentDbNewTableRadioButton.Text;
		}

        public TextBox GetOtherDbNameBox() {
			return _newTableTextbox;
		}

		public TextBox GetCurrentDbNameBox() {
			return _tableNameTextbox;
		}

        /// <summary>
        /// Takes the textbox of whichever new-table option is checked; other options leave
        /// DbLanguage.E. With quote set, a name containing a space such as "order lines" comes back
        /// between DbLanguage.K and DbLanguage.k. Names without spaces come back unchanged.
        /// </summary>
        public string GetTargetTableName(bool quote) {
			var target = DbLanguage.E;
			if (_currentDbNewTableRadioButton.Checked) {
				target = _tableNameTextbox.Text;
			}
			if (_otherDbNewTableRadioButton.Checked) {
				target = _newTableTextbox.Text;
			}
			if (quote && target.IndexOf(' ') >= 0) {
				return DbLanguage.K + target + DbLanguage.k;
			}
			return target;
		}

		/// <summary>
		/// Every button is wired here, so a switch runs this twice, once for the button turned off
		/// and once for the one turned on, with the same result.
		/// </summary>
		private void OnTargetChanged(object sender, EventArgs e) {
			_newTableTextbox.Visible = _otherDbNewTableRadioButton.Checked;
			_tableNameTextbox.Visible = _currentDbNewTableRadioButton.Checked;
			userChangedTarget = true;
		}
		public void LoadTarget(ExportSettings queryResult) {
			if (queryResult.Mode == ExportSettings.ExportMode.Simple) {
				_localTextFileRadioButton.Checked = true;
			} else {
				if (queryResult.SourceDsn.Equals(queryResult.TargetDsn, StringComparison.OrdinalIgnoreCase)) {
					_currentDbExistingTableRadioButton.Checked = true;
				} else {
					_existingTableRadioButton.Checked = true;
				}
			}
			// Setting Checked above runs OnTargetChanged, which sets the flag, so the flag is
			// cleared last. This method never selects a new-table option.
			userChangedTarget = false;
		}
        /// <summary>
        /// True lower-cases and false upper-cases the name in the checked new-table option's
        /// textbox.
        /// </summary>
        public void ChangeNameCase(bool b) {
			if (_currentDbNewTableRadioButton.Checked) {
				_tableNameTextbox.Text = b ? _tableNameTextbox.Text.ToLower() : _tableNameTextbox.Text.ToUpper();
			}
			if (_otherDbNewTableRadioButton.Checked) {
				_newTableTextbox.Text = b ? _newTableTextbox.Text.ToLower() : _newTableTextbox.Text.ToUpper();
			}
		}
        /// <summary>
        /// Keeps the first n - 1 characters, so n = 5 turns "CUSTOMERS" into "CUST". Substring
        /// throws if n is below 1 or the text is shorter than n - 1.
        /// </summary>
        public void TruncateName(int n) {
			if (_currentDbNewTableRadioButton.Checked) {
				_tableNameTextbox.Text = _tableNameTextbox.Text.Substring(0, n - 1);
			}
			if (_otherDbNewTableRadioButton.Checked) {
				_newTableTextbox.Text = _newTableTextbox.Text.Substring(0, n - 1);
			}
		}
        public void SetTargetName(string s) {
			if (_currentDbNewTableRadioButton.Checked) {
				_tableNameTextbox.Text = s;
			}
			if (_otherDbNewTableRadioButton.Checked) {
				_newTableTextbox.Text = s;
			}
		}
        /// <summary>
        /// Disables the local-file and both current-database options and appends s to the two
        /// other-database captions. It then selects the new-table one and also shows its textbox
        /// directly.
        /// </summary>
        public void LockToTable(string s) {
			_currentDbExistingTableRadioButton.Enabled = false;
			_localTextFileRadioButton.Enabled = false;
			_currentDbNewTableRadioButton.Enabled = false;
			_existingTableRadioButton.Text = Strings.ExportToAnExistingTableInOtherDatabaseTheo + s;
			_otherDbNewTableRadioButton.Text = Strings.ExportToANewTableInAnotherDatabase + s;
			_otherDbNewTableRadioButton.Checked = true;
			_newTableTextbox.Visible = true;
		}

        private void InitializeStrings() {
			_targetGroupBox.Text = Strings.ExportTarget;
			_otherDbNewTableRadioButton.Text = Strings.ExportToANewTableInAnotherDatabase;
			_existingTableRadioButton.Text = Strings.ExportToAnExistingTableInAnotherDatabase;
			_currentDbNewTableRadioButton.Text = Strings.ExportToANewTableInCurrentDatabase;
			_currentDbExistingTableRadioButton.Text = Strings.ExportToAnExistingTableInCurrentDatabase;
			_localTextFileRadioButton.Text = Strings.ExportToALocalTextFile;

		}
		
		#region Initialization code

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportTargetPanel));
            _targetGroupBox = new GroupBox();
            _databaseGroupBox = new GroupBox();
            _newTableTextbox = new TextBox();
            _tableNameTextbox = new TextBox();
            _otherDbNewTableRadioButton = new RadioButton();
            _existingTableRadioButton = new RadioButton();
            _currentDbNewTableRadioButton = new RadioButton();
            _currentDbExistingTableRadioButton = new RadioButton();
            _localTextFileRadioButton = new RadioButton();
            label1 = new Label();
			_targetGroupBox.SuspendLayout();
            _databaseGroupBox.SuspendLayout();
			SuspendLayout();
			// _targetGroupBox
			_targetGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _targetGroupBox.Controls.Add(_databaseGroupBox);
			_targetGroupBox.Controls.Add(label1);
			_targetGroupBox.Location = new System.Drawing.Point(14, 17);
			_targetGroupBox.Name = "_databaseGroupBox";
			_targetGroupBox.Size = new System.Drawing.Size(450, 258);
			_targetGroupBox.TabIndex = 5;
			_targetGroupBox.TabStop = false;
			_targetGroupBox.Text = "groupBox7";
			// _databaseGroupBox
			_databaseGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _databaseGroupBox.Controls.Add(_newTableTextbox);
            _databaseGroupBox.Controls.Add(_tableNameTextbox);
            _databaseGroupBox.Controls.Add(_otherDbNewTableRadioButton);
            _databaseGroupBox.Controls.Add(_existingTableRadioButton);
            _databaseGroupBox.Controls.Add(_currentDbNewTableRadioButton);
            _databaseGroupBox.Controls.Add(_currentDbExistingTableRadioButton);
            _databaseGroupBox.Controls.Add(_localTextFileRadioButton);
            _databaseGroupBox.Location = new System.Drawing.Point(21, 69);
			_databaseGroupBox.Name = "_databaseGroupBox";
			_databaseGroupBox.Size = new System.Drawing.Size(415, 170);
			_databaseGroupBox.TabIndex = 2;
			_databaseGroupBox.TabStop = false;
			// _newTableTextbox
			_newTableTextbox.Location = new System.Drawing.Point(252, 146);
			_newTableTextbox.Name = "_newTableTextbox";
			_newTableTextbox.Size = new System.Drawing.Size(121, 20);
			_newTableTextbox.TabIndex = 7;
			// _tableNameTextbox
			_tableNameTextbox.Location = new System.Drawing.Point(252, 82);
			_tableNameTextbox.Name = "_tableNameTextbox";
			_tableNameTextbox.Size = new System.Drawing.Size(121, 20);
			_tableNameTextbox.TabIndex = 6;
			// _otherDbNewTableRadioButton
			_otherDbNewTableRadioButton.AutoSize = true;
			_otherDbNewTableRadioButton.Location = new System.Drawing.Point(6, 147);
			_otherDbNewTableRadioButton.Name = "radioButton1";
			_otherDbNewTableRadioButton.Size = new System.Drawing.Size(222, 17);
			_otherDbNewTableRadioButton.TabIndex = 5;
			_otherDbNewTableRadioButton.Text = "Export To A New Table In Another Database:";
			_otherDbNewTableRadioButton.UseVisualStyleBackColor = true;
			_otherDbNewTableRadioButton.CheckedChanged += new EventHandler(OnTargetChanged);
			// _existingTableRadioButton
			_existingTableRadioButton.AutoSize = true;
			_existingTableRadioButton.Location = new System.Drawing.Point(6, 115);
			_existingTableRadioButton.Name = "_existingTableRadioButton";
			_existingTableRadioButton.Size = new System.Drawing.Size(243, 17);
			_existingTableRadioButton.TabIndex = 4;
			_existingTableRadioButton.Text = "Export To An Existing Table In Another Database:";
			_existingTableRadioButton.UseVisualStyleBackColor = true;
			_existingTableRadioButton.CheckedChanged += new EventHandler(OnTargetChanged);
			// _currentDbNewTableRadioButton
			_currentDbNewTableRadioButton.AutoSize = true;
			_currentDbNewTableRadioButton.Location = new System.Drawing.Point(6, 83);
			_currentDbNewTableRadioButton.Name = "_currentDbNewTableRadioButton";
			_currentDbNewTableRadioButton.Size = new System.Drawing.Size(219, 17);
			_currentDbNewTableRadioButton.TabIndex = 3;
			_currentDbNewTableRadioButton.Text = "Export To A New Table In Current Database:";
			_currentDbNewTableRadioButton.UseVisualStyleBackColor = true;
			_currentDbNewTableRadioButton.CheckedChanged += new EventHandler(OnTargetChanged);
			// _currentDbExistingTableRadioButton
			_currentDbExistingTableRadioButton.AutoSize = true;
			_currentDbExistingTableRadioButton.Location = new System.Drawing.Point(6, 51);
			_currentDbExistingTableRadioButton.Name = "_currentDbExistingTableRadioButton";
			_currentDbExistingTableRadioButton.Size = new System.Drawing.Size(240, 17);
			_currentDbExistingTableRadioButton.TabIndex = 2;
			_currentDbExistingTableRadioButton.Text = "Export To An Existing Table In Current Database:";
			_currentDbExistingTableRadioButton.UseVisualStyleBackColor = true;
			_currentDbExistingTableRadioButton.CheckedChanged += new EventHandler(OnTargetChanged);
			// _localTextFileRadioButton
			_localTextFileRadioButton.AutoSize = true;
			_localTextFileRadioButton.Checked = true;
			_localTextFileRadioButton.Location = new System.Drawing.Point(6, 19);
			_localTextFileRadioButton.Name = "_currentDbTextboxRadioButton";
			_localTextFileRadioButton.Size = new System.Drawing.Size(137, 17);
			_localTextFileRadioButton.TabIndex = 1;
			_localTextFileRadioButton.TabStop = true;
			_localTextFileRadioButton.Text = "Export To A Local Text File:";
			_localTextFileRadioButton.UseVisualStyleBackColor = true;
			_localTextFileRadioButton.CheckedChanged += new EventHandler(OnTargetChanged);
			// label1
            label1.Location = new System.Drawing.Point(18, 16);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(383, 59);
			label1.TabIndex = 1;
			label1.Text = "Specifies the export target where the data is going to be exported";
			// _ExportImportTargetPage
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_targetGroupBox);
            Name = "_ExportImportTargetPage";
			Size = new System.Drawing.Size(477, 291);
			_targetGroupBox.ResumeLayout(false);
            _databaseGroupBox.ResumeLayout(false);
            _databaseGroupBox.PerformLayout();
			ResumeLayout(false);
		}

		#endregion //Initialization code

	}
}
