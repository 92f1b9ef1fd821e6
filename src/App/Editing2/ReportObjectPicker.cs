/*
 * Presents tables, views and procedures in one checked list with a free-text box. LoadObjects
 * wraps each object in a ListItem whose tag is the object. The GetChecked methods read the checked
 * items back and split them by tag type and, for TableInfo, by ObjectKind. GetFilterText returns
 * the text box contents as typed.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using App.Connections;
using App.Editing;
using App.DataBagWizard;
using Controls;
using Resources2;

namespace App.Editing2
{
    public class ReportObjectPicker : UserControl
    {
        IContainer components = null;

        public ReportObjectPicker()
        {
            InitializeComponent();
            InitializeStrings();
        }

        /// <summary>
        /// Returns textBoxTitle's text unchanged, including an empty string.
        /// </summary>
        internal string GetFilterText()
        {
            return textBoxTitle.Text;
        }

        /// <summary>
        /// Every checked item must be a ListItem for the cast to succeed. Tags that are not
        /// ProcedureInfo are dropped by OfType.
        /// </summary>
        internal System.Collections.Generic.List<ProcedureInfo> GetCheckedSchemaObjects()
        {
            CheckedListBox.CheckedItemCollection checkedCols = checkedListBoxColumns.CheckedItems;
            var fields = from ListItem i in checkedCols select i.GetTag();
            return fields.OfType<ProcedureInfo>().ToList();
        }

        /// <summary>
        /// Tables and views share the TableInfo type, so they are told apart by the ObjectKind string,
        /// compared ignoring case; items whose tag is not a TableInfo are dropped.
        /// </summary>
        internal System.Collections.Generic.List<TableInfo> GetCheckedTables()
        {
            CheckedListBox.CheckedItemCollection checkedObjects = checkedListBoxColumns.CheckedItems;
            var tables = from ListItem i in checkedObjects select i.GetTag() as TableInfo;
            return (from TableInfo i in tables where i != null && i.ObjectKind.Equals(LazyStringTable.aF(), StringComparison.OrdinalIgnoreCase) select i).ToList();
        }

        /// <summary>
        /// Same filtering as GetCheckedTables but with a different ObjectKind string, so a table
        /// and a view never land in both lists.
        /// </summary>
        internal System.Collections.Generic.List<TableInfo> GetCheckedViews()
        {
            CheckedListBox.CheckedItemCollection checkedObjects = checkedListBoxColumns.CheckedItems;
            var views = from ListItem i in checkedObjects select i.GetTag() as TableInfo;
            return (from TableInfo i in views where i != null && i.ObjectKind.Equals(LazyStringTable.aP(), StringComparison.OrdinalIgnoreCase) select i).ToList();
        }

        /// <summary>
        /// tables must not be null, since it is enumerated directly, while views and flds are
        /// skipped when null. Items are appended in the order tables, views, procedures, and
        /// existing items are not cleared first.
        /// </summary>
        public void LoadObjects(System.Collections.Generic.List<TableInfo> tables, System.Collections.Generic.List<TableInfo> views, System.Collections.Generic.List<ProcedureInfo> flds)
        {
            // The image list and context menu are set up on each load, before any item is added.
            checkedListBoxColumns.Images = ImageCatalog.A().a();
            checkedListBoxColumns.CreateContextMenu();

            foreach (TableInfo t in tables)
            {
                ListItem wrapper = new ListItem(LazyStringTable.apL(), t.QuoteQualifiedName(LazyStringTable.E()), 57, t);
                checkedListBoxColumns.Items.Add(wrapper);
            }
            if (views != null)
            {
                foreach (TableInfo v in views)
                {
                    ListItem wrapper = new ListItem(LazyStringTable.arf(), v.QuoteQualifiedName(LazyStringTable.E()), 192, v);
                    checkedListBoxColumns.Items.Add(wrapper);
                }
            }
            if (flds != null)
            {
                foreach (ProcedureInfo f in flds)
                {
                    ListItem wrapper = new ListItem(LazyStringTable.arG(), f.GetQualifiedName(LazyStringTable.E()), 63, f);
                    checkedListBoxColumns.Items.Add(wrapper);
                }
            }
            // Called once after all items are added, with null arguments.
            checkedListBoxColumns.InvertAllChecks(null, null);
        }
        private void InitializeStrings()
        {
            labelTitle.Text = WinSQL.Properties.Strings.ReportTitle;
            labelObjects.Text = WinSQL.Properties.Strings.Objects;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.labelObjects = new System.Windows.Forms.Label();
            this.checkedListBoxColumns = new ImageCheckedListBox();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font(LazyStringTable.aAt(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(12, 10);
            this.labelTitle.Name = LazyStringTable.zA();
            this.labelTitle.Size = new System.Drawing.Size(78, 13);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = LazyStringTable.arg();
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new System.Drawing.Point(95, 7);
            this.textBoxTitle.Name = LazyStringTable.aKU();
            this.textBoxTitle.Size = new System.Drawing.Size(257, 20);
            this.textBoxTitle.TabIndex = 1;
            // 
            // labelObjects
            // 
            this.labelObjects.AutoSize = true;
            this.labelObjects.Font = new System.Drawing.Font(LazyStringTable.aAt(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelObjects.Location = new System.Drawing.Point(12, 34);
            this.labelObjects.Name = LazyStringTable.aAk();
            this.labelObjects.Size = new System.Drawing.Size(54, 13);
            this.labelObjects.TabIndex = 3;
            this.labelObjects.Text = LazyStringTable.arH();
            // 
            // checkedListBoxColumns
            // 
            this.checkedListBoxColumns.FormattingEnabled = true;
            this.checkedListBoxColumns.Location = new System.Drawing.Point(15, 65);
            this.checkedListBoxColumns.Name = LazyStringTable.aFQ();
            this.checkedListBoxColumns.Size = new System.Drawing.Size(337, 169);
            this.checkedListBoxColumns.TabIndex = 4;
            // 
            // ReportObjectPicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkedListBoxColumns);
            this.Controls.Add(this.labelObjects);
            this.Controls.Add(this.textBoxTitle);
            this.Controls.Add(this.labelTitle);
            this.Name = LazyStringTable.arh();
            this.Size = new System.Drawing.Size(373, 247);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.TextBox textBoxTitle;
        private System.Windows.Forms.Label labelObjects;
        private ImageCheckedListBox checkedListBoxColumns;
    }
}
