/*
 * Lets the user choose which tables and views are compared and which of their fields act as keys.
 * LoadComparison either restores the saved FilterSet list from the holder or starts a worker
 * thread. That thread walks the objects chosen in a FilterPanel, resolves each one in both
 * databases and lists those whose structures match. Each listed table carries a FilterSet whose
 * FilterCriterion entries are its columns; IsNegated marks a key field, and IsActive false shows
 * the field struck out. The field list and the key button edit these objects in place.
 * CollectSelections checks that every checked table has a key, then writes the checked sets back
 * to the holder. The worker reports progress through SetStatus and Invoke, and the Stop button
 * ends its loop through m_stopRequested.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using App.Connections;
using App.Core;
using App.DataBagWizard;
using Controls;
using Dialogs2;
using Resources2;

namespace App.Editing2
{
    /// <summary>
    /// This control lists the tables that match in both databases and lets the user pick the tables and key fields to compare.
    /// </summary>
    public class TableSelectionPanel : UserControl
    {
        /// <summary>
        /// Explicit constructor.
        /// </summary>
        public TableSelectionPanel()
        {
            // SetLocalizedStrings runs before Initialize, so the status text set in Initialize
            // replaces the localized one.
            InitializeComponent();
            SetLocalizedStrings();
            Initialize();
        }

        #region Public methods
        /// <summary>
        /// Loads the saved selections or starts fetching the matching objects of both databases.
        /// </summary>
        internal void LoadComparison(ComparisonOptions holder, Database3 left, Database3 right, WinSQL.Logic.ConnParamHolder leftConnection, WinSQL.Logic.ConnParamHolder rightConnection, string leftOwner, string rightOwner, FilterPanel filterPanel)
        {
            m_holder = holder;
            // A non-null, non-empty saved list skips fetching entirely; the database, connection,
            // owner and filter arguments then go unused.
            if (holder.apR != null && holder.apR.Count > 0)
            {
                LoadSavedSelections();
            }
            else
            {
                StartFetching(left, right, leftConnection, rightConnection, leftOwner, rightOwner, filterPanel);
            }
        }
        /// <summary>
        /// Stores the checked tables in the holder object.
        /// </summary>
        /// <returns>False when the user chose to stop because a table has no key field.</returns>
        public bool CollectSelections()
        {
            // Two passes over the checked items: the first only checks for key fields, so stopping
            // leaves the holder's list unchanged, and the second replaces the list.
            CheckedListBox.CheckedItemCollection checkedItems = lstTables.CheckedItems;
            foreach (ListItem item in checkedItems)
            {
                FilterSet set = item.GetTag() as FilterSet;
                if (set == null)
                    continue;

                // A table counts as keyed when any of its criteria has IsNegated set; AddTableItem
                // sets that flag for primary-key columns, and the key button toggles it.
                bool hasKey = false;
                foreach (FilterCriterion criterion in set.Criteria)
                {
                    if (criterion.IsNegated)
                    {
                        hasKey = true;
                        break;
                    }
                }
                if (!hasKey)
                {
                    string message = LazyStringTable.GetString4249() + set.Title + LazyStringTable.GetString4250();
                    // A yes answer aborts with false; a no answer moves on, and the table is later
                    // saved without a key.
                    if (Logger.ConfirmYesNo(message, LazyStringTable.LoadString3116()))
                    {
                        return false;
                    }
                }
            }

            // Unchecked tables drop out of the saved list here, because the list is rebuilt from
            // the checked items only.
            m_holder.apR.Clear();
            foreach (ListItem item in checkedItems)
            {
                FilterSet set = item.GetTag() as FilterSet;
                if (set == null)
                    continue;

                // Marked enabled so LoadSavedSelections shows the set checked the next time it is
                // loaded.
                set.IsEnabled = true;
                m_holder.apR.Add(set);
            }
            m_holder.vP = chkBothDatabases.Checked;
            return true;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Sets up images and event handlers.
        /// </summary>
        private void Initialize()
        {
            // Hidden until StartFetching shows it; FinishFetching hides it again.
            pnlFetching.Visible = false;
            lstTables.Images = ImageCatalog.A().a();
            lstFields.Images = ImageCatalog.A().a();
            // Overrides the designer setting of false for double-click toggling on the field list.
            lstFields.ToggleOnDoubleClick = true;
            lstFields.DoubleClick += new EventHandler(this.OnFieldDoubleClick);
            lstTables.SelectedIndexChanged += new EventHandler(this.OnTableSelected);
            lstFields.ItemHeight = 16;
            lstTables.ItemHeight = 16;
            btnToggleKey.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.awy);
            btnSecondary.Visible = false;
            btnStop.Click += new EventHandler(this.OnStopClick);
            pnlFetching.BorderStyle = BorderStyle.Fixed3D;
            // Replaces the localized status caption set earlier in the constructor.
            lblStatus.Text = LazyStringTable.GetString8();
            btnToggleKey.Click += new EventHandler(this.OnToggleKeyClick);
            // Default for the holder setting that CollectSelections copies from this box.
            chkBothDatabases.Checked = true;
        }
        /// <summary>
        /// Fills the table list from the saved selections.
        /// </summary>
        private void LoadSavedSelections()
        {
            foreach (FilterSet set in m_holder.apR)
            {
                // Saved sets use image 57 and are checked according to their IsEnabled flag.
                ListItem item = new ListItem(set.Title, 57, set);
                lstTables.Items.Add(item, set.IsEnabled);
            }
        }
        /// <summary>
        /// Starts fetching the matching objects on a background thread.
        /// </summary>
        private void StartFetching(Database3 left, Database3 right, WinSQL.Logic.ConnParamHolder leftConnection, WinSQL.Logic.ConnParamHolder rightConnection, string leftOwner, string rightOwner, FilterPanel filterPanel)
        {
            pnlFetching.Visible = true;
            // Clears any stop request left from an earlier fetch so the new run is not cut short.
            m_stopRequested = false;
            Logger.SetWaitCursor(this, true);
            // Fetching runs off the UI thread, and RunFetch sends each control update back through
            // Invoke.
            Thread thread = new Thread(() => RunFetch(left, right, leftConnection, rightConnection, leftOwner, rightOwner, filterPanel));
            thread.Start();
        }
        /// <summary>
        /// Fetches the tables and views selected in the filter panel.
        /// </summary>
        private void RunFetch(Database3 left, Database3 right, WinSQL.Logic.ConnParamHolder leftConnection, WinSQL.Logic.ConnParamHolder rightConnection, string leftOwner, string rightOwner, FilterPanel filterPanel)
        {
            // Empty owner text becomes null, so the database calls get null rather than an empty
            // owner name.
            if (String.IsNullOrEmpty(leftOwner))
            {
                leftOwner = null;
            }
            if (String.IsNullOrEmpty(rightOwner))
            {
                rightOwner = null;
            }
            DateTime start = DateTime.Now;
            // Tables and views are fetched in two passes of the same method, differing only in the
            // object kind string.
            if (filterPanel.ShouldFetchTables())
            {
                FetchObjects(left, right, leftConnection, rightConnection, leftOwner, rightOwner, LazyStringTable.GetString62(), filterPanel);
            }
            if (filterPanel.ShouldFetchViews())
            {
                FetchObjects(left, right, leftConnection, rightConnection, leftOwner, rightOwner, LazyStringTable.GetString82(), filterPanel);
            }
            TimeSpan elapsed = DateTime.Now - start;
            // Pads the run to at least one second, keeping the progress panel up: a 300 ms fetch
            // sleeps another 700 ms, and a fetch of a second or more does not wait.
            if (elapsed.TotalMilliseconds < 1000)
            {
                int wait = 1000 - (int)elapsed.TotalMilliseconds;
                Thread.Sleep(wait);
            }
            // FinishFetching touches controls, so it is invoked on the UI thread when this runs on
            // the worker.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(FinishFetching));
            }
            else
            {
                FinishFetching();
            }
        }
        /// <summary>
        /// Adds the objects of the given kind that exist with the same structure in both databases.
        /// </summary>
        private void FetchObjects(Database3 left, Database3 right, WinSQL.Logic.ConnParamHolder leftConnection, WinSQL.Logic.ConnParamHolder rightConnection, string leftOwner, string rightOwner, string objectKind, FilterPanel filterPanel)
        {
            string filter = null;
            // Empty prefix text leaves the filter null; otherwise a string-table suffix is
            // appended to the prefix before FindTables.
            if (!String.IsNullOrEmpty(filterPanel.GetFilterText()))
            {
                filter = filterPanel.GetFilterText() + LazyStringTable.GetString4247();
            }
            if (left == null)
                return;

            // Only the left database is listed; each right-side table is looked up by name below.
            List<TableInfo> tables = left.FindTables((string)null, leftOwner, filter, objectKind, (ObjectFilter)null);
            foreach (TableInfo table in tables)
            {
                // Stop is checked between tables, so the table in progress finishes before the
                // loop exits.
                if (m_stopRequested)
                    break;

                // Tables the left connection's plugin excludes are skipped before any resolution
                // work.
                if (leftConnection.Plugin != null && leftConnection.Plugin.IsExcluded(table.QuoteQualifiedName(LazyStringTable.GetString8())))
                    continue;

                SetStatus(LazyStringTable.GetString4248() + table.QuoteQualifiedName(LazyStringTable.GetString8()));
                left.ResolveTable(table, leftConnection.Plugin);
                // The right table is built from the left table's qualified name with the right
                // owner, so the two sides are matched by name.
                TableInfo rightTable = new TableInfo(table.QuoteQualifiedName(LazyStringTable.GetString8())) { OwnerName = rightOwner };
                int result = right.ResolveTable(rightTable, rightConnection.Plugin);
                // Continues only when the bit with value 2 is set in the result; for example, 3 or
                // 6 pass and 1 or 4 are skipped.
                if ((result & 2) != 2)
                    continue;

                // Only tables whose CompareStructure result has the bit with value 8 set are
                // listed; the others are dropped with no message.
                if ((table.CompareStructure(rightTable) & 8) == 8)
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(() => AddTableItem(table, rightTable)));
                    }
                    else
                    {
                        AddTableItem(table, rightTable);
                    }
                }
            }
        }
        /// <summary>
        /// Adds a table and its fields to the table list.
        /// </summary>
        private void AddTableItem(TableInfo left, TableInfo right)
        {
            // Title holds the left name and Description the right name; CollectSelections puts
            // Title into its prompt.
            FilterSet set = new FilterSet();
            set.Title = left.QuoteQualifiedName(LazyStringTable.GetString8());
            set.Description = right.QuoteQualifiedName(LazyStringTable.GetString8());
            foreach (WinSQL.Logic.DBColumn column in left.Columns)
            {
                // Fields come from the left table only; primary-key membership sets IsNegated, and
                // every field starts active.
                FilterCriterion criterion = new FilterCriterion() { Value = column.ColumnName, IsNegated = column.IsPartOfPk(), IsActive = true };
                set.Criteria.Add(criterion);
            }
            // Image 57 when the object kind equals the string passed for the tables pass, 192
            // otherwise; new items start unchecked.
            ListItem item = new ListItem(left.ObjectKind, left.QuoteQualifiedName(LazyStringTable.GetString8()), left.ObjectKind.Equals(LazyStringTable.GetString62()) ? 57 : 192, set);
            lstTables.Items.Add(item, false);
        }
        /// <summary>
        /// Provides the image index of a field.
        /// </summary>
        private int GetFieldImageIndex(FilterCriterion criterion)
        {
            // 251 for key fields and 4 for the rest; OnTableSelected and OnToggleKeyClick both use
            // this, so the icon follows IsNegated.
            return criterion.IsNegated ? 251 : 4;
        }
        private void OnFieldDoubleClick(object sender, EventArgs e)
        {
            ListItem item = lstFields.SelectedItem as ListItem;
            if (item == null)
                return;

            FilterCriterion criterion = item.GetTag() as FilterCriterion;
            if (criterion == null) return;
            criterion.IsActive = item.Strikeout;
        }
        private void OnToggleKeyClick(object sender, EventArgs e)
        {
            // With no selection, shows a message and changes nothing.
            if (lstFields.SelectedIndex < 0)
            {
                Logger.ShowMessageOnMain(WinSQL.Properties.Strings.PleaseSelectAFieldBeforeClickingThisButton);
                return;
            }
            ListItem item = lstFields.SelectedItem as ListItem;
            if (item == null)
                return;

            FilterCriterion criterion = item.GetTag() as FilterCriterion;
            if (criterion == null) return;
            // Edits the shared FilterCriterion in place, so the change stays in the FilterSet that
            // CollectSelections later saves.
            criterion.IsNegated = !criterion.IsNegated;
            item.ImageIndex = GetFieldImageIndex(criterion);
            // Repaints the list so the new icon appears at once.
            lstFields.Invalidate();
        }
        private void OnStopClick(object sender, EventArgs e)
        {
            // Only sets the flag; FetchObjects checks it before each table, and RunFetch still
            // ends through FinishFetching.
            m_stopRequested = true;
        }
        private void OnTableSelected(object sender, EventArgs e)
        {
            ListItem item = lstTables.SelectedItem as ListItem;
            if (item == null) return;
            FilterSet set = item.GetTag() as FilterSet;
            if (set != null)
            {
                // The field list is rebuilt from the selected table's criteria each time, and the
                // item tags point at the same criterion objects.
                lstFields.Items.Clear();
                foreach (FilterCriterion criterion in set.Criteria)
                {
                    ListItem fieldItem = new ListItem(criterion.Value, GetFieldImageIndex(criterion), criterion);
                    // Inactive fields are drawn struck out.
                    fieldItem.Strikeout = !criterion.IsActive;
                    lstFields.Items.Add(fieldItem);
                }
                SetStatus(set.Title);
            }
        }
        /// <summary>
        /// Hides the progress panel once fetching is done.
        /// </summary>
        private void FinishFetching()
        {
            // Reached on the UI thread through RunFetch; restores the cursor that StartFetching
            // set.
            pnlFetching.Visible = false;
            Logger.SetWaitCursor(this, false);
        }
        /// <summary>
        /// Shows the status text, also when called from a background thread.
        /// </summary>
        private void SetStatus(string text)
        {
            // Invoke blocks the worker until the label has been updated on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => SetStatusText(text)));
            }
            else
            {
                SetStatusText(text);
            }
        }
        private void SetStatusText(string text)
        {
            lblStatus.Text = text;
        }
        /// <summary>
        /// Sets localized strings.
        /// </summary>
        private void SetLocalizedStrings()
        {
            grpTables.Text = WinSQL.Properties.Strings.SelectDesiredTables;
            btnStop.Text = WinSQL.Properties.Strings.Stop3;
            lblFetching.Text = WinSQL.Properties.Strings.FetchingTablesPleaseWait;
            lblStatus.Text = WinSQL.Properties.Strings.Label9;
            chkBothDatabases.Text = WinSQL.Properties.Strings.RunComparisonWithRespectToBothDatabases;
            lblFields.Text = WinSQL.Properties.Strings.FieldsPrimaryKeys;
            lblTables.Text = WinSQL.Properties.Strings.TableNames;
            lblLimitedNote.Text = WinSQL.Properties.Strings.TheFollowingListIsLimitedToTablesThatMatchInBothDa;
            lblNote.Text = WinSQL.Properties.Strings.Note;
        }
        /// <summary>
        /// Disposes resources used by this control.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Designer code
        /// <summary>
        /// This method defines the user interface layout for this control.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpTables = new System.Windows.Forms.GroupBox();
            this.pnlFetching = new System.Windows.Forms.Panel();
            this.btnStop = new System.Windows.Forms.Button();
            this.lblFetching = new System.Windows.Forms.Label();
            this.btnSecondary = new System.Windows.Forms.Button();
            this.btnToggleKey = new System.Windows.Forms.Button();
            this.lstTables = new ImageCheckedListBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.chkBothDatabases = new System.Windows.Forms.CheckBox();
            this.lstFields = new ImageListBox();
            this.lblFields = new System.Windows.Forms.Label();
            this.lblTables = new System.Windows.Forms.Label();
            this.lblLimitedNote = new System.Windows.Forms.Label();
            this.lblNote = new System.Windows.Forms.Label();
            this.grpTables.SuspendLayout();
            this.pnlFetching.SuspendLayout();
            this.SuspendLayout();
            //
            // grpTables
            //
            this.grpTables.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grpTables.Controls.Add(this.pnlFetching);
            this.grpTables.Controls.Add(this.btnSecondary);
            this.grpTables.Controls.Add(this.btnToggleKey);
            this.grpTables.Controls.Add(this.lblStatus);
            this.grpTables.Controls.Add(this.chkBothDatabases);
            this.grpTables.Controls.Add(this.lstFields);
            this.grpTables.Controls.Add(this.lblFields);
            this.grpTables.Controls.Add(this.lstTables);
            this.grpTables.Controls.Add(this.lblTables);
            this.grpTables.Controls.Add(this.lblLimitedNote);
            this.grpTables.Controls.Add(this.lblNote);
            this.grpTables.Location = new System.Drawing.Point(16, 15);
            this.grpTables.Name = LazyStringTable.TextEntry2746();
            this.grpTables.Size = new System.Drawing.Size(444, 261);
            this.grpTables.TabIndex = 6;
            this.grpTables.TabStop = false;
            this.grpTables.Text = LazyStringTable.GetString4251();
            //
            // pnlFetching
            //
            this.pnlFetching.Controls.Add(this.btnStop);
            this.pnlFetching.Controls.Add(this.lblFetching);
            this.pnlFetching.Location = new System.Drawing.Point(49, 109);
            this.pnlFetching.Name = LazyStringTable.GetString4252();
            this.pnlFetching.Size = new System.Drawing.Size(329, 48);
            this.pnlFetching.TabIndex = 10;
            //
            // btnStop
            //
            this.btnStop.Font = new System.Drawing.Font(LazyStringTable.GetString1652(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStop.Location = new System.Drawing.Point(215, 10);
            this.btnStop.Name = LazyStringTable.GetString4253();
            this.btnStop.Size = new System.Drawing.Size(95, 28);
            this.btnStop.TabIndex = 1;
            this.btnStop.Text = LazyStringTable.GetString4254();
            this.btnStop.UseVisualStyleBackColor = true;
            //
            // lblFetching
            //
            this.lblFetching.AutoSize = true;
            this.lblFetching.Font = new System.Drawing.Font(LazyStringTable.GetString1652(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFetching.Location = new System.Drawing.Point(4, 15);
            this.lblFetching.Name = LazyStringTable.TextEntry2639();
            this.lblFetching.Size = new System.Drawing.Size(169, 14);
            this.lblFetching.TabIndex = 0;
            this.lblFetching.Text = LazyStringTable.GetString4255();
            //
            // btnSecondary
            //
            this.btnSecondary.Location = new System.Drawing.Point(410, 177);
            this.btnSecondary.Name = LazyStringTable.GetString4256();
            this.btnSecondary.Size = new System.Drawing.Size(28, 28);
            this.btnSecondary.TabIndex = 9;
            this.btnSecondary.UseVisualStyleBackColor = true;
            //
            // btnToggleKey
            //
            this.btnToggleKey.Location = new System.Drawing.Point(410, 143);
            this.btnToggleKey.Name = LazyStringTable.GetString4257();
            this.btnToggleKey.Size = new System.Drawing.Size(28, 28);
            this.btnToggleKey.TabIndex = 8;
            this.btnToggleKey.UseVisualStyleBackColor = true;
            //
            // lblStatus
            //
            this.lblStatus.AutoSize = true;
            this.lblStatus.ForeColor = System.Drawing.Color.Red;
            this.lblStatus.Location = new System.Drawing.Point(10, 212);
            this.lblStatus.Name = LazyStringTable.TextEntry2614();
            this.lblStatus.Size = new System.Drawing.Size(35, 13);
            this.lblStatus.TabIndex = 7;
            this.lblStatus.Text = LazyStringTable.TextEntry2639();
            //
            // chkBothDatabases
            //
            this.chkBothDatabases.AutoSize = true;
            this.chkBothDatabases.Location = new System.Drawing.Point(10, 238);
            this.chkBothDatabases.Name = LazyStringTable.GetString4258();
            this.chkBothDatabases.Size = new System.Drawing.Size(254, 17);
            this.chkBothDatabases.TabIndex = 6;
            this.chkBothDatabases.Text = LazyStringTable.GetString4259();
            this.chkBothDatabases.UseVisualStyleBackColor = true;
            //
            // lstFields
            //
            this.lstFields.ToggleOnDoubleClick = false;
            this.lstFields.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lstFields.FormattingEnabled = true;
            this.lstFields.Images = null;
            this.lstFields.Location = new System.Drawing.Point(231, 66);
            this.lstFields.Name = LazyStringTable.GetString4260();
            this.lstFields.Size = new System.Drawing.Size(176, 134);
            this.lstFields.TabIndex = 5;
            //
            // lblFields
            //
            this.lblFields.AutoSize = true;
            this.lblFields.Font = new System.Drawing.Font(LazyStringTable.TextEntry2743(), 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFields.Location = new System.Drawing.Point(228, 49);
            this.lblFields.Name = LazyStringTable.TextEntry2643();
            this.lblFields.Size = new System.Drawing.Size(118, 13);
            this.lblFields.TabIndex = 4;
            this.lblFields.Text = LazyStringTable.GetString4261();
            //
            // lstTables
            //
            this.lstTables.FormattingEnabled = true;
            this.lstTables.Location = new System.Drawing.Point(10, 66);
            this.lstTables.Name = LazyStringTable.StringEntry4262();
            this.lstTables.Size = new System.Drawing.Size(215, 139);
            this.lstTables.TabIndex = 3;
            //
            // lblTables
            //
            this.lblTables.AutoSize = true;
            this.lblTables.Font = new System.Drawing.Font(LazyStringTable.TextEntry2743(), 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTables.Location = new System.Drawing.Point(7, 49);
            this.lblTables.Name = LazyStringTable.TextEntry2645();
            this.lblTables.Size = new System.Drawing.Size(85, 13);
            this.lblTables.TabIndex = 2;
            this.lblTables.Text = LazyStringTable.StringEntry4263();
            //
            // lblLimitedNote
            //
            this.lblLimitedNote.AutoSize = true;
            this.lblLimitedNote.Location = new System.Drawing.Point(46, 20);
            this.lblLimitedNote.Name = LazyStringTable.TextEntry2725();
            this.lblLimitedNote.Size = new System.Drawing.Size(313, 13);
            this.lblLimitedNote.TabIndex = 1;
            this.lblLimitedNote.Text = LazyStringTable.StringEntry4264();
            //
            // lblNote
            //
            this.lblNote.AutoSize = true;
            this.lblNote.Font = new System.Drawing.Font(LazyStringTable.TextEntry2743(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNote.Location = new System.Drawing.Point(7, 20);
            this.lblNote.Name = LazyStringTable.TextEntry2652();
            this.lblNote.Size = new System.Drawing.Size(38, 13);
            this.lblNote.TabIndex = 0;
            this.lblNote.Text = LazyStringTable.LoadString3373();
            //
            // TableSelectionPanel
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpTables);
            this.Name = LazyStringTable.StringEntry4265();
            this.Size = new System.Drawing.Size(477, 291);
            this.grpTables.ResumeLayout(false);
            this.grpTables.PerformLayout();
            this.pnlFetching.ResumeLayout(false);
            this.pnlFetching.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        #endregion

        #region Designer vars
        /// <summary>
        /// Set by LoadComparison; CollectSelections rewrites its table list and the both-databases
        /// flag.
        /// </summary>
        private ComparisonOptions m_holder;
        /// <summary>
        /// Set by the Stop button on the UI thread and read by the fetch loop on the worker thread;
        /// StartFetching resets it.
        /// </summary>
        private bool m_stopRequested;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpTables;
        private System.Windows.Forms.Panel pnlFetching;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Label lblFetching;
        private System.Windows.Forms.Button btnSecondary;
        private System.Windows.Forms.Button btnToggleKey;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.CheckBox chkBothDatabases;
        private ImageListBox lstFields;
        private System.Windows.Forms.Label lblFields;
        private ImageCheckedListBox lstTables;
        private System.Windows.Forms.Label lblTables;
        private System.Windows.Forms.Label lblLimitedNote;
        private System.Windows.Forms.Label lblNote;
        #endregion
    }
}
