/*
 * Shows a dialog that lists tables and views, in one of two modes set by the public method that is
 * called. ShowForSelection stores the lists and owner names, fills the owner combo and the list,
 * and returns the selected table when the modal dialog ends with OK, or null otherwise.
 * ShowForBrowsing attaches an edit session: double-clicking passes a table to that session, OK
 * hides the form, and a close by the user is turned into a hide. The click, double-click and
 * closing handlers tell the modes apart by whether editSession is null. The list is rebuilt from
 * the stored lists whenever the owner selection changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using App.Connections;
using App.Core;
using App.History;
using Controls;

namespace Dialogs
{
    public class TableSelectionForm : BaseForm
    {
        private List<TableInfo> tables;
        private List<TableInfo> views = null;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Null means pick mode. Only ShowForBrowsing sets it, and nothing clears it, so a form
        /// once used for browsing stays in browse mode.
        /// </summary>
        private EditSession editSession = null;
        /// <summary>
        /// When this is null the combo is hidden and left empty, so MatchesOwnerFilter lets every
        /// object through.
        /// </summary>
        private List<string> owners = null;
        private BorderedPanel headerPanel;
        private ComboBox ownerCombo;
        private Label ownerLabel;
        private BorderedPanel buttonPanel;
        private TransparentImageButton okButton;
        private TransparentImageButton cancelButton;
        private OwnerDrawObjectListBox objectList;
        public TableSelectionForm()
        {
            InitializeComponent();
            LocalizeTexts();
            // Runs after InitializeComponent because it uses the controls created there.
            WireEvents();
        }
        private void WireEvents()
        {
            cancelButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CancelIcon);
            okButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.OkIcon);
            objectList.DoubleClick += new EventHandler(ObjectListDoubleClick);
            okButton.Click += new EventHandler(OkButtonClick);
            ownerCombo.SelectedIndexChanged += new EventHandler(OwnerComboSelectedIndexChanged);
            FormClosing += new FormClosingEventHandler(OnFormClosingHandler);
        }
        /// <summary>
        /// In browse mode a close request by the user is cancelled and the form is only hidden. The instance
        /// stays alive for the edit session and can be shown again. In pick mode closing proceeds
        /// normally.
        /// </summary>
        private void OnFormClosingHandler(object sender, FormClosingEventArgs e)
        {
            // Closes for any other reason, such as the owner form closing, still go ahead.
            if (editSession != null && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
        private void OwnerComboSelectedIndexChanged(object sender, EventArgs e)
        {
            FillObjectList();
        }
        private void OkButtonClick(object sender, EventArgs e)
        {
            if (editSession == null)
            {
                // Without a selection, DialogResult is left unset, so the modal dialog stays open
                // after the warning.
                if (objectList.SelectedIndex == -1)
                {
                    Logger.ShowWarning(WinSQL.Properties.Strings.PleaseSelectATableBeforeClickingOk);
                }
                else
                    DialogResult = DialogResult.OK;
            }
            else
            {
                // In browse mode the button reads Close, and any tables were already added by
                // double-clicking.
                Hide();
            }
        }
        private void ObjectListDoubleClick(object sender, EventArgs e)
        {
            if (editSession == null)
            {
                // A double-click with no selected row does nothing.
                if (objectList.SelectedIndex >= 0)
                {
                    DialogResult = DialogResult.OK;
                }
            }
            else
            {
                if (objectList.SelectedIndex >= 0)
                {
                    // The form stays open, so the user can add several tables one by one.
                    editSession.AddTable(objectList.GetSelectedTable());
                }
            }
        }
        private bool MatchesOwnerFilter(TableInfo table)
        {
            // An empty combo, or one holding only the "All" entry, means there is nothing to
            // filter on. With owners SYS and HR the combo holds three items, so filtering applies.
            if (ownerCombo.Items.Count <= 1)
            {
                return true;
            }
            // Objects with no owner name are shown under every owner choice.
            if (string.IsNullOrEmpty(table.OwnerName))
            {
                return true;
            }
            if (ownerCombo.SelectedIndex < 0 || Equals(ownerCombo.SelectedItem, WinSQL.Properties.Strings.All))
            {
                return true;
            }
            // The match is an exact, case-sensitive comparison with the combo text.
            var str = ownerCombo.Text;
            return table.OwnerName.Equals(str);
        }
        public TableInfo ShowForSelection(List<TableInfo> tableList, List<TableInfo> viewList, List<string> ownerList, IWin32Window owner)
        {
            tables = tableList;
            views = viewList;
            owners = ownerList;
            cancelButton.Visible = true;
            // Escape presses cancelButton, whose DialogResult is Cancel, so the method returns
            // null.
            CancelButton = cancelButton;
            FillOwnerCombo();
            FillObjectList();
            if (ShowDialog(owner) == DialogResult.OK)
            {
                // The selection is read after the dialog closes, because the list keeps its
                // selected row.
                return objectList.GetSelectedTable();
            }
            return null;
        }
        public void ShowForBrowsing(List<TableInfo> tableList, List<TableInfo> viewList, IWin32Window owner, EditSession session, bool modeless = true)
        {
            StartPosition = FormStartPosition.CenterScreen;
            tables = tableList;
            views = viewList;
            // With no owners the combo is hidden and the list is not filtered.
            owners = null;
            editSession = session;
            cancelButton.Visible = false;
            okButton.Text = WinSQL.Properties.Strings.ButtonClose;
            ownerLabel.Text = WinSQL.Properties.Strings.DoubleClickDesiredTablesFromTheListBelow;
            FillOwnerCombo();
            FillObjectList();
            // Escape runs OkButtonClick, which in browse mode only hides the form.
            CancelButton = okButton;
            if (modeless)
            {
                Show(owner);
            }
            else
            {
                ShowDialog(owner);
            }
        }
        private void FillOwnerCombo()
        {
            if (owners == null)
            {
                ownerCombo.Visible = false;
            }
            else
            {
                // The combo is sorted, so "All" may not be first, and it is selected by value
                // rather than by index.
                ownerCombo.Items.Add(WinSQL.Properties.Strings.All);
                foreach (var i in owners)
                {
                    ownerCombo.Items.Add(i);
                }
                // Changing the selection raises SelectedIndexChanged, which fills the list once
                // before the caller fills it again.
                ownerCombo.SelectedItem = WinSQL.Properties.Strings.All;
            }
        }
        private void FillObjectList()
        {
            // Tables are added first as normal items, then views through AddSpecialItem, and both
            // pass the same owner filter.
            objectList.Items.Clear();
            if (tables != null)
            {
                foreach (var i in tables)
                {
                    if (MatchesOwnerFilter(i))
                    {
                        objectList.AddItem(i, false);
                    }
                }
            }
            if (views != null)
            {
                foreach (var m in views)
                {
                    if (MatchesOwnerFilter(m))
                    {
                        objectList.AddSpecialItem(m, false);
                    }
                }
            }
        }
        private void LocalizeTexts()
        {
            okButton.Text = WinSQL.Properties.Strings.Ok;
            cancelButton.Text = WinSQL.Properties.Strings.Cancel;
            ownerLabel.Text = WinSQL.Properties.Strings.AvailableUsers;
            Text = WinSQL.Properties.Strings.AvailableTablesAndViews;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            objectList = new OwnerDrawObjectListBox();
            buttonPanel = new BorderedPanel();
            okButton = new TransparentImageButton();
            cancelButton = new TransparentImageButton();
            headerPanel = new BorderedPanel();
            ownerCombo = new System.Windows.Forms.ComboBox();
            ownerLabel = new System.Windows.Forms.Label();
            buttonPanel.SuspendLayout();
            headerPanel.SuspendLayout();
            SuspendLayout();
            objectList.ToggleOnDoubleClick = false;
            objectList.Dock = DockStyle.Fill;
            objectList.DrawMode = DrawMode.OwnerDrawFixed;
            objectList.FormattingEnabled = true;
            objectList.ItemHeight = 16;
            objectList.Location = new System.Drawing.Point(0, 49);
            objectList.Name = "BoundObjectListControl";
            objectList.Size = new System.Drawing.Size(324, 202);
            objectList.TabIndex = 2;
            buttonPanel.Controls.Add(okButton);
            buttonPanel.Controls.Add(cancelButton);
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.Location = new System.Drawing.Point(0, 251);
            buttonPanel.Name = "okCancel";
            buttonPanel.Size = new System.Drawing.Size(324, 42);
            buttonPanel.TabIndex = 1;
            okButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            okButton.Location = new System.Drawing.Point(217, 7);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(95, 28);
            okButton.TabIndex = 1;
            okButton.Text = "OK";
            okButton.TransparentColor = System.Drawing.Color.White;
            okButton.UseVisualStyleBackColor = true;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cancelButton.Location = new System.Drawing.Point(16, 7);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(95, 28);
            cancelButton.TabIndex = 0;
            cancelButton.Text = WinSQL.Properties.Strings.Cancel;
            cancelButton.TransparentColor = System.Drawing.Color.White;
            cancelButton.UseVisualStyleBackColor = true;
            headerPanel.Controls.Add(ownerCombo);
            headerPanel.Controls.Add(ownerLabel);
            headerPanel.Dock = DockStyle.Top;
            headerPanel.Location = new System.Drawing.Point(0, 0);
            headerPanel.Name = "metaDbSignatureHeader";
            headerPanel.Size = new System.Drawing.Size(324, 49);
            headerPanel.TabIndex = 0;
            ownerCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            ownerCombo.FormattingEnabled = true;
            ownerCombo.Location = new System.Drawing.Point(118, 14);
            ownerCombo.Name = "signaturesCombo";
            ownerCombo.Size = new System.Drawing.Size(194, 21);
            ownerCombo.Sorted = true;
            ownerCombo.TabIndex = 1;
            ownerLabel.AutoSize = true;
            ownerLabel.Location = new System.Drawing.Point(13, 17);
            ownerLabel.Name = "signatureLabel";
            ownerLabel.Size = new System.Drawing.Size(83, 13);
            ownerLabel.TabIndex = 0;
            ownerLabel.Text = "Signature";
            AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(324, 293);
            Controls.Add(objectList);
            Controls.Add(buttonPanel);
            Controls.Add(headerPanel);
            Name = "DatabaseObjectsChooser";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Available Tables and Views";
            buttonPanel.ResumeLayout(false);
            headerPanel.ResumeLayout(false);
            headerPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
