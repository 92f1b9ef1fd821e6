/*
 * Fills an image checked list with objects from the database context's GetProjectItems, filtered
 * by kind checkboxes. GetCheckedObjects turns the checked entries into ImportTable instances. Only
 * the constructor taking a DatabaseContext wires handlers and loads objects; the parameterless one
 * leaves _state null. LoadObjects does the first fill once, and Populate rebuilds the list
 * whenever the table, view or procedure checkbox is clicked. Double-clicking an entry shows either
 * a summary of the loaded file or its raw content in a script dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using App.Connections;
using App.Core;
using Data.Generation;
using Controls;
using Dialogs2;
using Dialogs;
using WinSQL.Logic;
using WinSQL.Properties;
using Resources2;

namespace App.Editing2
{
    public class ObjectSelectionPanel : UserControl
    {
        readonly DatabaseContext 
            _state;
        /// <summary>
        /// Set by LoadObjects so its body runs at most once per panel.
        /// </summary>
        private bool
            _firstExecuted;
        #region controls
        private PictureBox 
            _trigPictureBox;
        private CheckBox 
            _restoreTriggersCheckBox;
        private PictureBox 
            _procPictureBox;
        private CheckBox 
            _restoreProceduresCheckBox;
        private PictureBox 
            _viewPictureBox;
        private CheckBox 
            _restoreViewsCheckBox;
        private PictureBox 
            _tablePictureBox;
        private CheckBox 
            _restoreTablesCheckBox;
        private GroupBox 
            _restoreDetailGroupBox;
        private GroupBox 
            _restoreObjectType;
        private RadioButton 
            _selectObjectsManuallyRadioButton;
        private RadioButton 
            _restoreEverythingRadioButton;
        private ImageCheckedListBox 
            _objectListbox;
        #endregion
        private IContainer
            components = null;
        public ObjectSelectionPanel()
        {
            InitializeComponent();
            InitializeStrings();
        }
        /// <summary>
        /// The tables box is checked before LoadObjects so the first fill includes tables. The
        /// Click handlers are attached only afterwards. The Restore captions set at the end replace
        /// the Backup captions written by InitializeStrings.
        /// </summary>
        internal ObjectSelectionPanel(DatabaseContext state)
        {
            _state = state;
            InitializeComponent();
            InitializeStrings();
            _objectListbox.Images = ImageCatalog.A().a();
            _restoreTablesCheckBox.Checked = true;
            LoadObjects();
            // Click is raised after a CheckBox toggles, so Populate sees the new state.
            _restoreTablesCheckBox.Click += Populate;
            _restoreViewsCheckBox.Click += Populate;
            _restoreProceduresCheckBox.Click += Populate;
            _selectObjectsManuallyRadioButton.Checked = true;
            // Both radio buttons share one handler, which enables the list only while manual
            // selection is checked.
            _selectObjectsManuallyRadioButton.Click += _selectObjectsManuallyRadioButton_Click;
            _restoreEverythingRadioButton.Click += _selectObjectsManuallyRadioButton_Click;
            _objectListbox.CreateContextMenu();
            _objectListbox.DoubleClick += _objectListbox_DoubleClick;
            _restoreTablesCheckBox.Text = Strings.RestoreTables;
            _restoreViewsCheckBox.Text = Strings.RestoreViews;
            _restoreProceduresCheckBox.Text = Strings.RestoreProcedures;
            _restoreTriggersCheckBox.Text = Strings.RestoreTriggers;
            _restoreEverythingRadioButton.Text = Strings.RestoreEveryObjectInTheDatabase;
        }
        public CheckedListBox GetObjectList()
        {
            return _objectListbox;
        }
        private void _objectListbox_DoubleClick(object sender, EventArgs e)
        {
            object item = _objectListbox.SelectedItem;
            ListItem objectListItem = item as ListItem;
            if (objectListItem != null)
            {
                DatabaseObject obj = objectListItem.GetTag() as DatabaseObject;
                _state.a().ItemFileExists(obj);
                ImportTable objectExplore = new ImportTable();
                objectExplore.A(obj);
                string str;
                // For the HF kind, the file is loaded through ExportJob and summarised as table
                // name, column count, row count and charset joined with Logger.Ma. Any other kind
                // shows the file content as read.
                if (objectExplore.GetKind() == ObjectKind.HF)
                {
                    ExportJob scriptObject = new ExportJob();
                    ImportSettings databaseObject = scriptObject.LoadFile(_state.D(), objectExplore.GetFullPath());
                    str = LazyStringTable.apZ() + databaseObject.TableName + Logger.Ma +
                          DbLanguage.Hx + databaseObject.ColumnCount + Logger.Ma +
                          DbLanguage.Wf + databaseObject.RowCount + Logger.Ma +
                          Logger.Ma + databaseObject.Charset;
                }
                else
                {
                    str = objectExplore.ReadFileContent();
                }
                using (SqlScriptDialog p = new SqlScriptDialog())
                {
                    p.ShowScript(str, DbLanguage.Nz, MainForm.GetInstance());
                }
            }
        }

        private void _selectObjectsManuallyRadioButton_Click(object sender, EventArgs e)
        {
            _objectListbox.Enabled = _selectObjectsManuallyRadioButton.Checked;
        }
        private void Populate(object sender, EventArgs e)
        {
            Populate();
        }
        /// <summary>
        /// Returns an empty list while every-object mode is selected. Otherwise it adds one
        /// ImportTable per checked entry whose tag is a DatabaseObject and skips the rest.
        /// </summary>
        internal List<ImportTable> GetCheckedObjects()
        {
            List<ImportTable> list = new List<ImportTable>();
            if (_selectObjectsManuallyRadioButton.Checked)
            {
                CheckedListBox.CheckedItemCollection ck = _objectListbox.CheckedItems;
                foreach (object x in ck)
                {
                    ListItem y = x as ListItem;
                    if (y != null)
                    {
                        DatabaseObject obj = y.GetTag() as DatabaseObject;
                        if (obj != null)
                        {
                            ImportTable od = new ImportTable();
                            od.A(obj);
                            list.Add(od);
                        }
                    }
                }

            }
            return list;
        }

        public void LoadObjects()
        {
            // Proceeds only while the context reports IsBusy and only the first time; later calls
            // leave the list alone.
            if ((!(_state).a().IsBusy) || _firstExecuted)
                return;
            _firstExecuted = true;
            _objectListbox.Items.Clear();
            _restoreViewsCheckBox.Enabled = (_state.A());
            _restoreProceduresCheckBox.Enabled = (_state.A());
            _restoreTriggersCheckBox.Enabled = (_state.A());

            // Setting Checked in code raises no Click, so these lines do not repopulate and
            // Populate is called explicitly below.
            _restoreProceduresCheckBox.Checked = (_state.A());
            _restoreTriggersCheckBox.Checked = (_state.A());
            _restoreViewsCheckBox.Checked = (_state.A());
            Populate();
        }
        /// <summary>
        /// Clears and rebuilds every entry from the context's project items on each call, ending
        /// with CheckAllItems.
        /// </summary>
        void Populate()
        {
            _objectListbox.Items.Clear();
            foreach (DatabaseObject o in _state.a().GetProjectItems())
            {
                string n = DbLanguage.K + BackupJob.GetCodeLabelFromText(o.KindCode) + DbLanguage.k;
                // Entries whose KindCode is empty or starts with 'R' get no list item.
                if (string.IsNullOrEmpty(o.KindCode) || o.KindCode[0] == 'R')
                {
                }
                else
                {
                    // Views, procedures and tables are dropped while their checkbox is clear.
                    // Codes with any other first letter are always listed.
                    if (o.KindCode[0] == 'V' && _restoreViewsCheckBox.Checked == false)
                        continue;

                    if (o.KindCode[0] == 'P' && _restoreProceduresCheckBox.Checked == false)
                        continue;

                    if (o.KindCode[0] == 'T' && _restoreTablesCheckBox.Checked == false)
                        continue;
                    int abc = 57;
                    // 'T' and unrecognised codes pass 57, 'P' passes 63 and 'V' passes 192 to
                    // ListItem.
                    switch (o.KindCode[0])
                    {
                        case 'T': abc = 57; break;
                        case 'P': abc = 63; break;
                        case 'V': abc = 192; break;
                        default: abc = 57; break;
                    }
                    // Substring(7) assumes EntryName is at least seven characters long; shorter values
                    // throw ArgumentOutOfRangeException.
                    ListItem obj = new ListItem(n, o.EntryName.Substring(7), abc, o);
                    _objectListbox.Items.Add(obj);
                }
            }
            _objectListbox.CheckAllItems(null, null);
        }
        #region Initialization code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeStrings()
        {
            // The kind checkbox captions written here are overwritten by the Restore captions in
            // the DatabaseContext constructor.
            _restoreDetailGroupBox.Text = Strings.ObjectType;
            _restoreTriggersCheckBox.Text = Strings.BackupTriggers;
            _restoreProceduresCheckBox.Text = Strings.BackupStoredProcedures;
            _restoreViewsCheckBox.Text = Strings.BackupViews;
            _restoreTablesCheckBox.Text = Strings.BackupTables;
            _restoreObjectType.Text = Strings.SelectionCriteria;
            _selectObjectsManuallyRadioButton.Text = Strings.IWillSelectTheObjectsManually;
            _restoreEverythingRadioButton.Text = Strings.BackupEveryObjectInTheDatabase;
        }
        
        private void InitializeComponent()
        {
            _restoreDetailGroupBox = new GroupBox();
            _trigPictureBox = new PictureBox();
            _restoreTriggersCheckBox = new CheckBox();
            _procPictureBox = new PictureBox();
            _restoreProceduresCheckBox = new CheckBox();
            _viewPictureBox = new PictureBox();
            _restoreViewsCheckBox = new CheckBox();
            _tablePictureBox = new PictureBox();
            _restoreTablesCheckBox = new CheckBox();
            _restoreObjectType = new GroupBox();
            _selectObjectsManuallyRadioButton = new RadioButton();
            _restoreEverythingRadioButton = new RadioButton();
            _objectListbox = new ImageCheckedListBox();
            _restoreDetailGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_trigPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_procPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_viewPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_tablePictureBox)).BeginInit();
            _restoreObjectType.SuspendLayout();
            SuspendLayout();
            _restoreDetailGroupBox.Controls.Add(this._trigPictureBox);
            _restoreDetailGroupBox.Controls.Add(this._restoreTriggersCheckBox);
            _restoreDetailGroupBox.Controls.Add(this._procPictureBox);
            _restoreDetailGroupBox.Controls.Add(this._restoreProceduresCheckBox);
            _restoreDetailGroupBox.Controls.Add(this._viewPictureBox);
            _restoreDetailGroupBox.Controls.Add(this._restoreViewsCheckBox);
            _restoreDetailGroupBox.Controls.Add(this._tablePictureBox);
            _restoreDetailGroupBox.Controls.Add(this._restoreTablesCheckBox);
            _restoreDetailGroupBox.Location = new Point(12, 12);
            _restoreDetailGroupBox.Name = "_restoreDetailGroupBox";
            _restoreDetailGroupBox.Size = new Size(250, 121);
            _restoreDetailGroupBox.TabIndex = 2;
            _restoreDetailGroupBox.TabStop = false;
            _restoreDetailGroupBox.Text = "ObjectType";
            _trigPictureBox.Location = new Point(13, 91);
            _trigPictureBox.Name = "_trigPictureBox";
            _trigPictureBox.Size = new Size(18, 18);
            _trigPictureBox.TabIndex = 7;
            _trigPictureBox.TabStop = false;
            _restoreTriggersCheckBox.AutoSize = true;
            _restoreTriggersCheckBox.Location = new Point(38, 93);
            _restoreTriggersCheckBox.Name = "_restoreTriggersCheckBox";
            _restoreTriggersCheckBox.Size = new Size(104, 17);
            _restoreTriggersCheckBox.TabIndex = 6;
            _restoreTriggersCheckBox.Text = "checkBox2";
            _restoreTriggersCheckBox.UseVisualStyleBackColor = true;
            _procPictureBox.Location = new Point(13, 66);
            _procPictureBox.Name = "_procPictureBox";
            _procPictureBox.Size = new Size(18, 18);
            _procPictureBox.TabIndex = 5;
            _procPictureBox.TabStop = false;
            _restoreProceduresCheckBox.AutoSize = true;
            _restoreProceduresCheckBox.Location = new Point(38, 68);
            _restoreProceduresCheckBox.Name = "_restoreProceduresCheckBox";
            _restoreProceduresCheckBox.Size = new Size(154, 17);
            _restoreProceduresCheckBox.TabIndex = 4;
            _restoreProceduresCheckBox.Text = "checkBox2";
            _restoreProceduresCheckBox.UseVisualStyleBackColor = true;
            _viewPictureBox.Location = new Point(13, 43);
            _viewPictureBox.Name = "_viewPictureBox";
            _viewPictureBox.Size = new Size(18, 18);
            _viewPictureBox.TabIndex = 3;
            _viewPictureBox.TabStop = false;
            _restoreViewsCheckBox.AutoSize = true;
            _restoreViewsCheckBox.Location = new Point(38, 45);
            _restoreViewsCheckBox.Name = "_restoreViewsCheckBox";
            _restoreViewsCheckBox.Size = new Size(94, 17);
            _restoreViewsCheckBox.TabIndex = 2;
            _restoreViewsCheckBox.Text = "checkBox2";
            _restoreViewsCheckBox.UseVisualStyleBackColor = true;
            _tablePictureBox.Location = new Point(13, 20);
            _tablePictureBox.Name = "_tablePictureBox";
            _tablePictureBox.Size = new Size(18, 18);
            _tablePictureBox.TabIndex = 1;
            _tablePictureBox.TabStop = false;
            _restoreTablesCheckBox.AutoSize = true;
            _restoreTablesCheckBox.Location = new Point(38, 22);
            _restoreTablesCheckBox.Name = "_restoreTablesCheckBox";
            _restoreTablesCheckBox.Size = new Size(98, 17);
            _restoreTablesCheckBox.TabIndex = 0;
            _restoreTablesCheckBox.Text = "checkBox1";
            _restoreTablesCheckBox.UseVisualStyleBackColor = true;
            _restoreObjectType.Controls.Add(_selectObjectsManuallyRadioButton);
            _restoreObjectType.Controls.Add(_restoreEverythingRadioButton);
            _restoreObjectType.Location = new Point(281, 12);
            _restoreObjectType.Name = "_restoreObjectType";
            _restoreObjectType.Size = new Size(250, 121);
            _restoreObjectType.TabIndex = 3;
            _restoreObjectType.TabStop = false;
            _restoreObjectType.Text = "Selection Criteria";
            _selectObjectsManuallyRadioButton.AutoSize = true;
            _selectObjectsManuallyRadioButton.Location = new Point(28, 66);
            _selectObjectsManuallyRadioButton.Name = "_selectObjectsManuallyRadioButton";
            _selectObjectsManuallyRadioButton.Size = new Size(175, 17);
            _selectObjectsManuallyRadioButton.TabIndex = 1;
            _selectObjectsManuallyRadioButton.TabStop = true;
            _selectObjectsManuallyRadioButton.Text = "radioButton2";
            _selectObjectsManuallyRadioButton.UseVisualStyleBackColor = true;
            _restoreEverythingRadioButton.AutoSize = true;
            _restoreEverythingRadioButton.Location = new Point(28, 43);
            _restoreEverythingRadioButton.Name = "_restoreEverythingRadioButton";
            _restoreEverythingRadioButton.Size = new Size(199, 17);
            _restoreEverythingRadioButton.TabIndex = 0;
            _restoreEverythingRadioButton.TabStop = true;
            _restoreEverythingRadioButton.Text = "radioButton1";
            _restoreEverythingRadioButton.UseVisualStyleBackColor = true;
            // _objectListbox
            _objectListbox.FormattingEnabled = true;
            _objectListbox.Location = new Point(12, 139);
            _objectListbox.Name = "_objectListbox";
            _objectListbox.Size = new Size(519, 169);
            _objectListbox.TabIndex = 4;
            // ObjectSelectionPanel
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_objectListbox);
            Controls.Add(_restoreObjectType);
            Controls.Add(_restoreDetailGroupBox);
            Name = "_ExportImportDonePage";
            Size = new Size(547, 324);
            _restoreDetailGroupBox.ResumeLayout(false);
            _restoreDetailGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_trigPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_procPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_viewPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_tablePictureBox)).EndInit();
            _restoreObjectType.ResumeLayout(false);
            _restoreObjectType.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
