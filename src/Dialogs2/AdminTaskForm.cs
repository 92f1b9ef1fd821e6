/*
 * Builds an input form at run time from a task description, turns the values entered into SQL
 * text, and lets the user run that SQL. ShowFor stores the connection, renderer, task and optional
 * table context. CreateForm then adds one control per task entry to the upper panel, and LoadData
 * writes the filled-in SQL template into the editor in the lower panel. Each template placeholder
 * is filled by GetRow, which collects the text of every control sharing that order number through
 * GetControl and GetControlText. Change events on the generated controls call LoadData again, so
 * the SQL tracks the inputs, and Execute sends the editor text to the renderer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using ScintillaNET;

using App.Connections;
using App.Core;
using App.Editing;
using Controls;
using Data.Generation;
using WinSQL.Logic;
using WinSQL.Properties;

namespace Dialogs2
{
    public class AdminTaskForm : BaseForm
    {
        /// <summary>
        /// _cph, _tsqlRenderer, _adminTask and _tableInfo are set only by ShowFor. _tableInfo may
        /// be null, and GetValue and GetParamList check for that before using it.
        /// </summary>
        private ConnParamHolder _cph;
        private TableInfo _tableInfo;
        private Panel _panelEdit;
        private Scintilla _scintilla;
        private ScheduleBlock _adminTask;
        private Database3 _tsqlRenderer;
        private StatusStrip _stripStatus;
        private ToolStripStatusLabel _stripStatusLabel;
        private Panel _panelButtons;
        private TransparentImageButton _executeBtn;
        private TransparentImageButton _closeButton;
        private SplitContainer splitContainer1;
        private System.ComponentModel.IContainer components = null;

        public AdminTaskForm()
        {
            InitializeComponent();
            Localize();
            Prepare();
        }

        private void Prepare()
        {
            _closeButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CloseIcon);
            _executeBtn.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CreateTable2);
            _closeButton.DialogResult = DialogResult.Cancel;
            _stripStatusLabel.Text = Strings.AdministrativetaskM;
            // This must run in the constructor, before ShowFor, because CreateRow adds the
            // generated controls to the _panelEdit created here.
            CreateScintilla();
            StartPosition = FormStartPosition.CenterParent;
            _executeBtn.Click += new EventHandler(ExecuteBtn_Click);
            CancelButton = _closeButton;
        }


        /// <summary>
        /// Sets the starting content of a generated control. Check boxes, text boxes and labels
        /// take their text from GetValue, while combo boxes and list boxes get items from
        /// GetParamList. A CheckedListBox also passes the ListBox test because it derives from
        /// ListBox, so it gets items here too.
        /// </summary>
        private void CreateTextEdit(TriggerRecord currentParam, Control control) {
            if((control is CheckBox) || (control is TextBox) || (control is Label)) {
                control.Text = GetValue(currentParam);
            } else {
                ComboBox comboBox = control as ComboBox;
                if (comboBox != null) {
                    var vals = GetParamList(currentParam);
                    foreach (string val in vals) {
                        comboBox.Items.Add(val);
                    }
                }
                ListBox _ListBox = control as ListBox;
                if (_ListBox != null) {
                    var _vals = GetParamList(currentParam);
                    foreach (string _val in _vals) {
                        _ListBox.Items.Add(_val);
                    }
                }                
            }
        }


        /// <summary>
        /// Regenerates the SQL in the editor from the template held in the task's Owner text. An
        /// empty template returns early and leaves the editor unchanged.
        /// </summary>
        private void LoadData()
        {
            if (string.IsNullOrEmpty(_adminTask.Owner)) return;
            string sqlQuery = _adminTask.Owner.Trim();
            int max = _adminTask.MaxInterval();
            // Each pass replaces the first remaining question mark, so the n-th placeholder gets
            // row n. With the template SELECT ? FROM ? and a MaxInterval of 2, row 1 fills the
            // column list and row 2 the table.
            for (int row = 1; row <= max; row++)
            {
                string val = GetRow(row, -10000);
                sqlQuery = FileHelper.ReplaceFirst(sqlQuery, "?", val);
            }
            // The filled text goes through the shared SqlFormatter before display, and it replaces
            // anything the user typed in the editor.
            _scintilla.Text = SqlFormatter.GetInstance().Format(_cph, _tsqlRenderer, sqlQuery, null, null);
        }

        /// <summary>
        /// Puts the SQL editor in the lower pane of the horizontal split and a scrolling panel for
        /// the generated controls in the upper pane. AutoScroll keeps controls placed beyond the
        /// pane reachable.
        /// </summary>
        private void CreateScintilla()
        {
            _scintilla = new Scintilla() { Dock = DockStyle.Fill };
            StyleManager.ApplyEditorStyles(_scintilla);
            splitContainer1.Panel2.Controls.Add(_scintilla);
            _panelEdit = new Panel(){
                Dock = DockStyle.Fill, 
                AutoScroll=true
            };
            splitContainer1.Panel1.Controls.Add(_panelEdit);
        }

        private void ShowDebugMessage(string str)
        {
            Logger.ShowMessage(str);
        }

        /// <summary>
        /// This is the entry point for callers. The form is built and shown only when the
        /// connection has a plugin and a task is given; otherwise the method returns without
        /// showing anything. The controls must exist before LoadData runs, because GetRow reads
        /// their values.
        /// </summary>
        public void ShowFor(IWin32Window owner, Database3 tsqlRenderer, ConnParamHolder cph,
            ScheduleBlock adminTask, TableInfo tableInfo)
        {
            _tsqlRenderer = tsqlRenderer;
            _cph = cph;
            _adminTask = adminTask;
            _tableInfo = tableInfo;
            _stripStatusLabel.Dock = ToolStripItemDisplayStyle.None == 0 ? DockStyle.Fill : DockStyle.Fill;
            this.Text = adminTask.Note;
            if (_cph.Plugin == null || _adminTask == null)
            {
                return;
            }
            CreateForm();
            LoadData();
            ShowDialog(owner);
        }

        /// <summary>
        /// Sizes the form from the largest bottom edge that CreateRow reports, with 500 as the
        /// ceiling. A bottom edge of 150 gives 500 - (200 - 150) = 450, while 0 or any value from
        /// 200 up gives 500.
        /// </summary>
        private void CreateForm()
        {
            int maxHeight = 0;
            foreach (TriggerRecord currentParam in _adminTask.Entries)
            {
                int height = CreateRow(currentParam);

                if (height > maxHeight)
                {
                    maxHeight = height;
                }
            }
            if (maxHeight > 0 && maxHeight < 200)
            {
                Height = 500 - (200 - maxHeight);
            }
            else
            {
                Height = 500;
            }
        }

        /// <summary>
        /// Creates the control described by one entry and returns its bottom edge (top plus height)
        /// for CreateForm's sizing. An Address that TryParseRange rejects is logged and returns 0,
        /// so that entry adds no control and no height.
        /// </summary>
        private int CreateRow(TriggerRecord currentParam)
        {
            int left, top, width, height;
            if (!currentParam.TryParseRange(currentParam.Address, out left, out top, out width, out height))
            {
                Logger.Write(Logger.LogLevel.Error2, Strings.Invalidparameterins + _adminTask.ScheduleName + Strings.Paramset + currentParam.Address);
                return 0;
            }
            Control control;
            int maxHeight = top + height;
            // The Host text picks the control type, compared without regard to case. Each editable
            // type sends its change event to Control_Changed, Enter to the status hint and
            // LostFocus to the duplicate check; labels get none of these.
            if (currentParam.Host.Equals("checkbox", StringComparison.OrdinalIgnoreCase))
            {
                control = new CheckBox();
                control.Click += new EventHandler(Control_Changed);
                control.Enter += new EventHandler(control_Enter);
                control.LostFocus += new EventHandler(control_LostFocus);
            }
            else if (currentParam.Host.Equals("combobox", StringComparison.InvariantCultureIgnoreCase))
            {
                control = new ComboBox();
                (control as ComboBox).DropDownStyle = ComboBoxStyle.DropDownList;
                (control as ComboBox).Sorted = false;
                (control as ComboBox).SelectedIndexChanged += new EventHandler(Control_Changed);
                control.Enter += new EventHandler(control_Enter);
                control.LostFocus += new EventHandler(control_LostFocus);
            }
            else if (currentParam.Host.Equals("textbox", StringComparison.InvariantCultureIgnoreCase))
            {
                control = new TextBox();
                control.KeyUp += new KeyEventHandler(Control_Changed);
                control.Enter += new EventHandler(control_Enter);
                control.LostFocus += new EventHandler(control_LostFocus);
            }
            else if (currentParam.Host.Equals("listbox", StringComparison.InvariantCultureIgnoreCase))
            {
                control = new ListBox();
                (control as ListBox).Sorted = false;
                (control as ListBox).SelectedIndexChanged += new EventHandler(Control_Changed);
                control.Enter += new EventHandler(control_Enter);
                control.LostFocus += new EventHandler(control_LostFocus);
            }
            else if (currentParam.Host.Equals("checklistbox", StringComparison.InvariantCultureIgnoreCase))
            {
                control = new CheckedListBox();
                (control as CheckedListBox).Sorted = false;
                (control as CheckedListBox).ItemCheck += new ItemCheckEventHandler(Control_Changed);
                control.Enter += new EventHandler(control_Enter);
                control.LostFocus += new EventHandler(control_LostFocus);
            }
            else if (currentParam.Host.Equals("label", StringComparison.InvariantCultureIgnoreCase))
            {
                control = new Label(); 
            }
            else
            {
                // An unrecognised Host creates no control but still counts toward the form height.
                return maxHeight;
            }
            control.SetBounds(left, top, width, height);
            // A zero width hides the control, but it stays in the panel with its Tag, so GetRow
            // still reads its value into the SQL.
            if (width == 0)
            {
                control.Visible = false;
            }

            // The Tag links the control back to its entry. GetControl and the Enter and LostFocus
            // handlers rely on it to find the entry again.
            control.Tag = currentParam;
            _panelEdit.Controls.Add(control);
            CreateTextEdit(currentParam, control);
            // An optional caption label goes at the Zone rectangle, right-aligned toward the
            // control. It has no Tag, so GetControl never matches it.
            if (!string.IsNullOrEmpty(currentParam.Region)
                && currentParam.TryParseRange(currentParam.Zone, out left, out top, out width, out height))
            {
                control = new Label();
                control.SetBounds(left, top, width, height);
                (control as Label).TextAlign = ContentAlignment.MiddleRight;
                control.Text = currentParam.Region;
                _panelEdit.Controls.Add(control);
            }
            return maxHeight;
        }
        /// <summary>
        /// Finds the generated control for an entry by reference equality on Tag. It returns null
        /// for entries that produced no control, and GetControlText turns that null into the
        /// AdministrativetaskM resource string.
        /// </summary>
        private Control GetControl(TriggerRecord taskInput)
        {
            foreach (Control control in _panelEdit.Controls)
            {
                if (control.Tag == taskInput)
                {
                    return control;
                }
            }
            return null;
        }

        /// <summary>
        /// Reads a control's value as SQL text. With getAll, each value is wrapped in the entry's
        /// Method and Protocol, each falling back to the AdministrativetaskM resource string when
        /// null; without getAll, that resource string is used on both sides.
        /// </summary>
        private string GetControlText(Control control, TriggerRecord taskInput, bool getAll = false)
        {
            string prefix = (getAll) ? (taskInput.Method ?? Strings.AdministrativetaskM) : Strings.AdministrativetaskM;
            string suffix = (getAll) ? (taskInput.Protocol ?? Strings.AdministrativetaskM) : Strings.AdministrativetaskM;
            if ((control is TextBox) || (control is Label))
            {
                if (string.IsNullOrEmpty(control.Text))
                {
                    return Strings.AdministrativetaskM;
                }
                else
                {
                    return prefix + control.Text + suffix;
                }
            }
            else
            {
                // An unchecked box falls through every later test and returns the default string,
                // so only a checked box adds its caption text.
                CheckBox _checkbox = control as CheckBox;
                if (_checkbox != null && _checkbox.Checked)
                {
                    return prefix + control.Text + suffix;
                }
                else
                {
                    // CheckedListBox is tested before ListBox because it derives from ListBox. It
                    // contributes its checked items, while a plain ListBox contributes its
                    // selected ones. Items are joined with the entry's Format: items a and b with
                    // prefix [, suffix ] and Format comma give [a],[b].
                    CheckedListBox _CheckedListBox = control as CheckedListBox;
                    if (_CheckedListBox != null)
                    {
                        StringBuilder sb = new StringBuilder();
                        foreach (string str in _CheckedListBox.CheckedItems)
                        {
                            if (sb.Length > 0)
                            {
                                sb.Append(taskInput.Format);
                            }
                            sb.Append(prefix).Append(str).Append(suffix);
                        }
                        return sb.ToString();
                    }
                    else
                    {
                        ListBox _listbox = control as ListBox;
                        if (_listbox != null)
                        {
                            StringBuilder sb = new StringBuilder();
                            foreach (string str in _listbox.SelectedItems)
                            {
                                if (sb.Length > 0)
                                {
                                    sb.Append(taskInput.Format);
                                }
                                sb.Append(prefix).Append(str).Append(suffix);
                            }
                            return sb.ToString();
                        }
                        else
                        {
                            ComboBox _combobox = control as ComboBox;
                            if (_combobox != null)
                            {
                                // A combo box with no selection yields the default string.
                                if (_combobox.SelectedIndex >= 0)
                                {
                                    return prefix + _combobox.SelectedItem + suffix;
                                }
                            }
                            return Strings.AdministrativetaskM;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Supplies item lists for combo and list boxes. A Summary equal to the GetTables resource
        /// lists the table's column names when table context is present. Otherwise the Caption
        /// chooses between splitting the Summary, running the SQL held in Notes, or returning an
        /// empty list.
        /// </summary>
        private List<string> GetParamList(TriggerRecord taskInput)
        {
            List<string> retVal = new List<string>();
            if (taskInput.Summary.Equals(Strings.GetTables))
            {
                if (_tableInfo != null && _tableInfo.Columns != null)
                {
                    foreach (DBColumn column in _tableInfo.Columns)
                    {
                        retVal.Add(column.ColumnName);
                    }
                    return retVal;
                }
            }
            if (taskInput.Caption.Equals(Strings.ListkindArray, StringComparison.OrdinalIgnoreCase))
            {
                return taskInput.SplitFields(taskInput.Summary);
            }
            else if (taskInput.Caption.Equals(Strings.kindSql, StringComparison.OrdinalIgnoreCase))
            {
                string sqlQuery = SqlFormatter.GetInstance().Format(_cph, _tsqlRenderer, taskInput.Notes, null, null);
                // The $database$ token becomes the table's owner name, or the AdministrativetaskM
                // resource string when there is no table context.
                sqlQuery = FileHelper.Replace(sqlQuery, "$database$", _tableInfo == null ? Strings.AdministrativetaskM : _tableInfo.OwnerName);
                if (string.IsNullOrEmpty(sqlQuery))
                {
                    Logger.Write(Logger.LogLevel.Error2, Strings.NosqlfoundofcontrolN + taskInput.Region);
                    return retVal;
                }

                // The query runs with its top set to 1, and FileHelper.ToColumn turns the returned
                // text into the item list.
                DB db = new DB();
                db.SetQuery(sqlQuery);
                db.SetTop(1);
                string data = db.Execute(_tsqlRenderer, sqlQuery, 1);
                return FileHelper.ToColumn(data);
            }
            else return retVal;
        }

        /// <summary>
        /// Maps Summary tokens to table context: the connection database token gives the quoted
        /// qualified name, and the two where-clause tokens give the table name and the owner name.
        /// With no table context, or for any other Summary, the Summary text is returned as is.
        /// </summary>
        private string GetValue(TriggerRecord taskInput)
        {
            if (_tableInfo == null)
            {
                return taskInput.Summary;
            }
            else if (taskInput.Summary.Equals(Strings.ConnectionDatabaseName))
            {
                return _tableInfo.QuoteQualifiedName(Strings.AdministrativetaskM);
            }
            else if (taskInput.Summary.Equals(Strings.DatabaseNameForWhereClause))
            {
                return _tableInfo.TableName;
            }
            else if (taskInput.Summary.Equals(Strings.SchemaNameForWhereClause))
            {
                return _tableInfo.OwnerName;
            }
            else return taskInput.Summary;
        }

        /// <summary>
        /// Builds the text for one template placeholder from every entry whose Order equals sortId
        /// and, unless type is the -10000 default, whose Retries equals type. Values are joined
        /// with the current entry's Format, adding a separator only before non-empty text. The
        /// result is wrapped in the Language and Encoding of the last matching entry. Texts x and y
        /// with Format ", " and wrappers ( and ) give (x, y); no text gives the AdministrativetaskM
        /// resource string.
        /// </summary>
        private string GetRow(int sortId, int type = -10000)
        {
            string prefix = Strings.AdministrativetaskM;
            string suffix = Strings.AdministrativetaskM;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (TriggerRecord currentParam in _adminTask.Entries)
            {
                if (currentParam.Order != sortId)
                {
                    continue;
                }
                if (type != -10000 && currentParam.Retries != type)
                {
                    continue;
                }
                prefix = currentParam.Language;
                suffix = currentParam.Encoding;
                Control control = GetControl(currentParam);
                string text = GetControlText(control, currentParam, true);
                if (sb.Length > 0 && !string.IsNullOrEmpty(text))
                {
                    sb.Append(currentParam.Format);
                }
                sb.Append(text);
            }
            if (sb.Length == 0)
            {
                return Strings.AdministrativetaskM;
            }
            return prefix + sb + suffix;
        }

        /// <summary>
        /// BeginInvoke defers LoadData until the control finishes its change. ItemCheck fires
        /// before CheckedItems is updated, so an immediate call would read the old state.
        /// </summary>
        private void Control_Changed(object sender, EventArgs e)
        {
            BeginInvoke(new MethodInvoker(LoadData));
        }

        /// <summary>
        /// Shows the entry's Version text in the status bar as a hint for the focused control.
        /// </summary>
        void control_Enter(object sender, EventArgs e)
        {
            Control control = sender as Control;
            if (control == null) return;
            TriggerRecord admTaskInput = control.Tag as TriggerRecord;
            if (admTaskInput == null) return;
            _stripStatusLabel.Text = admTaskInput.Version;
        }

        /// <summary>
        /// Formats the editor text again and runs it as one bundle through the renderer while a
        /// wait cursor shows. On success the editor text is replaced with the success message;
        /// otherwise the result's DisplayName is shown.
        /// </summary>
        private void ExecuteBtn_Click(object sender, EventArgs e)
        {
            string data = _scintilla.Text;
            data = SqlFormatter.GetInstance().Format(_cph, _tsqlRenderer, data, null, null);
            Logger.SetWaitCursor(this, true);
            ColumnStatusBase resultSetWithMessages = _tsqlRenderer.ExecuteBundle(new QueryBundle(data, null));

            if (resultSetWithMessages.IsAcceptable(true))
            {
               _scintilla.Text = (Strings.QueryRanSuccessfully);
            }
            else
            {
                 Logger.ShowMessage(resultSetWithMessages.DisplayName);
            }
            Logger.SetWaitCursor(this, false);
        }

        /// <summary>
        /// When the entry has a Source, looks for another generated control with the same Source.
        /// If both hold values of nonzero length, read without Method or Protocol wrapping, it
        /// shows a message naming both by Region, or by Summary when Region is empty. Only the
        /// first such pair is reported per focus loss.
        /// </summary>
        private void control_LostFocus(object sender, EventArgs e)
        {
            Control _ctrl = sender as Control;
            if (_ctrl == null) return;
            TriggerRecord srcCtrl = _ctrl.Tag as TriggerRecord;
            if (srcCtrl == null) return;
            if (string.IsNullOrEmpty(srcCtrl.Source))
            {
                return;
            }
            foreach (TriggerRecord desCtrl in _adminTask.Entries)
            {
                if (ReferenceEquals(desCtrl, srcCtrl))
                {
                    continue;
                }
                Control _desctrl = GetControl(desCtrl);
                if (_desctrl == null)
                {
                    continue;
                }
                if (srcCtrl.Source.Equals(desCtrl.Source) == false)
                {
                    continue;
                }
                string val1 = GetControlText(_ctrl, srcCtrl);
                string val2 = GetControlText(_desctrl, desCtrl);
                if (val1.Length > 0 && val2.Length > 0)
                {
                    string src = (string.IsNullOrEmpty(srcCtrl.Region) ? srcCtrl.Summary : srcCtrl.Region);
                    string des = (string.IsNullOrEmpty(desCtrl.Region) ? desCtrl.Summary : desCtrl.Region);
                    string msg = Strings.YouslectedcolumnandcolumnFr + src + Strings.Dd + des + Strings.Doyouwanttodropdupo;
                    // Posting with BeginInvoke shows the message after the focus change completes,
                    // not inside the LostFocus handler.
                    BeginInvoke((MethodInvoker)delegate()
                      {
                          ShowDebugMessage(msg);
                      });
                    return;
                }
            }
        }

        /// <summary>
        /// Text boxes use KeyUp, which fires after the key has changed the text, so LoadData can
        /// run at once.
        /// </summary>
        private void Control_Changed(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Runs before Prepare, which then overwrites the status label text set here.
        /// </summary>
        private void Localize()
        {
            _stripStatus.Text = Strings.Statusstrip;
            _stripStatusLabel.Text = Strings.Toolstripstatuslabel;
            _executeBtn.Text = Strings.Execute;
            _closeButton.Text = Strings.Close;
            Text = Strings.AdministrativeTask;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the buttons panel above the status strip at the bottom and lets the split
        /// container fill the remaining area.
        /// </summary>
        private void InitializeComponent()
        {
            this._stripStatus = new System.Windows.Forms.StatusStrip();
            this._stripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this._panelButtons = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this._executeBtn = new TransparentImageButton();
            this._closeButton = new TransparentImageButton();
            this._stripStatus.SuspendLayout();
            this._panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _stripStatus
            // 
            this._stripStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._stripStatusLabel});
            this._stripStatus.Location = new System.Drawing.Point(0, 393);
            this._stripStatus.Name = "_stripStatus";
            this._stripStatus.Size = new System.Drawing.Size(479, 22);
            this._stripStatus.TabIndex = 0;
            this._stripStatus.Text = "statusStrip1";
            // 
            // _stripStatusLabel
            // 
            this._stripStatusLabel.Name = "_stripStatusLabel";
            this._stripStatusLabel.Size = new System.Drawing.Size(118, 17);
            this._stripStatusLabel.Text = "toolStripStatusLabel1";
            // 
            // _panelButtons
            // 
            this._panelButtons.Controls.Add(this._executeBtn);
            this._panelButtons.Controls.Add(this._closeButton);
            this._panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._panelButtons.Location = new System.Drawing.Point(0, 351);
            this._panelButtons.Name = "_panelButtons";
            this._panelButtons.Size = new System.Drawing.Size(479, 42);
            this._panelButtons.TabIndex = 1;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Size = new System.Drawing.Size(479, 351);
            this.splitContainer1.SplitterDistance = 216;
            this.splitContainer1.TabIndex = 2;
            // 
            // _executeBtn
            // 
            this._executeBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._executeBtn.Location = new System.Drawing.Point(122, 6);
            this._executeBtn.Name = "_executeBtn";
            this._executeBtn.Size = new System.Drawing.Size(95, 28);
            this._executeBtn.TabIndex = 1;
            this._executeBtn.Text = "Execute";
            this._executeBtn.TransparentColor = System.Drawing.Color.White;
            this._executeBtn.UseVisualStyleBackColor = true;
            // 
            // _closeButton
            // 
            this._closeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._closeButton.Location = new System.Drawing.Point(12, 6);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(95, 28);
            this._closeButton.TabIndex = 0;
            this._closeButton.Text = "Close";
            this._closeButton.TransparentColor = System.Drawing.Color.White;
            this._closeButton.UseVisualStyleBackColor = true;
            // 
            // AdminTaskForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 415);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this._panelButtons);
            this.Controls.Add(this._stripStatus);
            this.Name = "AdministrativeTaskDlg";
            this.Text = "Administrative Task";
            this._stripStatus.ResumeLayout(false);
            this._stripStatus.PerformLayout();
            this._panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
