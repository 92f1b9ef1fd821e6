/*
 * Lists the query sets that have no file name, shows each one's query text in a Scintilla editor,
 * and lets the user browse for a target file per set. Each list item's tag is the caller's
 * QuerySet, so chosen names are written straight into the caller's objects. The dialog closes with
 * OK only once every listed set has a file name. Sets that already had a name are never listed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WinSQL.Logic;
using WinSQL.Properties;
using ScintillaNET;
using App.Core;
using App.Editing;
using Controls;

namespace App.DataBagWizard
{
    public class SaveFilesForm : Form
    {
        /// <summary>
        /// The list passed to ShowForQuerySets. Only entries with an empty FileName are added to
        /// fileList.
        /// </summary>
        private List<QuerySet> querySets;
        private Scintilla editor;
        private Panel bottomPanel;
        private TransparentImageButton okButton;
        private TransparentImageButton cancelButton;
        private System.Windows.Forms.Panel topPanel;
        private Label lblFileName;
        private TransparentImageButton browseButton;
        private ImageListBox fileList;
        private Label lblDescription;
        private System.Windows.Forms.Panel editorPanel;

        private System.ComponentModel.IContainer components = null;

        public SaveFilesForm()
        {
            InitializeComponent();
            Text_();
            Init();
            CancelButton = cancelButton;
        }

        private void Init()
        {
            lblDescription.Text = Strings.ThereAreMultipleQuerysetsThatDoNotHaveAFileNameAss;
            browseButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.FolderIcon);
            cancelButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.CancelIcon);
            okButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.awU);
            fileList.Images = ImageCatalog.A().a();

            okButton.Click += okButton_Click;
            // Only Cancel gets a DialogResult. OK closes the form solely by setting DialogResult
            // in okButton_Click after validation.
            cancelButton.DialogResult = DialogResult.Cancel;
            lblFileName.Text = "";
            fileList.ItemHeight = 16;
            // The editor is created here rather than in the designer and fills editorPanel.
            editor = new Scintilla
            {
                Dock = DockStyle.Fill
            };
            StyleManager.ApplyEditorStyles(editor);
            editorPanel.Controls.Add(editor);
            fileList.SelectedIndexChanged += listView1_SelectedIndexChanged;
            browseButton.Click += button1_Click;
            StartPosition = FormStartPosition.CenterParent;
        }

        public bool ShowForQuerySets(IWin32Window iWin32Window, List<QuerySet> querySets)
        {
            this.querySets = querySets;
            LoadQuerySets();
            return ShowDialog(iWin32Window) == DialogResult.OK;
        }

        #region Private

        /// <summary>
        /// itemCount counts every set, named or not, so the secondary text follows position in the
        /// whole list. For example, [named, unnamed, unnamed] produces File2 and File3.
        /// </summary>
        private void LoadQuerySets()
        {
            int itemCount = 1;
            foreach (QuerySet qs in querySets)
            {
                if (string.IsNullOrEmpty(qs.FileName))
                {
                    var qsItem = new ListItem("[Unsaved file]", "File" + itemCount.ToString(), 99, qs);
                    fileList.Items.Add(qsItem);
                }
                itemCount++;
            }
            // Overwrites the text set in Init based on how many sets are listed.
            lblDescription.Text = fileList.Items.Count == 1 ? "There is one queryset that has not been assigned a file name" : "There are several querysets that do not have file names assigned";
            if (fileList.Items.Count > 0)
            {
                fileList.SelectedIndex = 0;
            }
            // Called directly so the editor and label show the selected set. The handler does
            // nothing when no item is selected.
            listView1_SelectedIndexChanged(null, null);
        }

        // Handles button1.Click
        private void button1_Click(object sender, EventArgs e)
        {
            var item = fileList.SelectedItem as ListItem;
            if (item == null) return;
            var qs = item.GetTag() as QuerySet;
            if (qs == null) return;
            // An empty result leaves the set unchanged.
            string s = FileHelper.A(Strings.SaveQueryFile, null, false, null, null);
            if (string.IsNullOrEmpty(s)) return;
            qs.FileName = s;
            lblFileName.Text = s;
            // The icon and cleared secondary text mark the item as assigned. Invalidate redraws
            // the owner-drawn list.
            item.ImageIndex = 234;
            item.SetSecondaryText("");
            fileList.Invalidate();
        }

        // Handles okButton.Click
        private void okButton_Click(object sender, EventArgs e)
        {
            // Stops at the first listed set still lacking a file name. It is reported through
            // Logger.a and the dialog stays open.
            foreach (ListItem item in fileList.Items)
            {
                var qs = item.GetTag() as QuerySet;
                if (qs != null && string.IsNullOrEmpty(qs.FileName))
                {
                    Logger.a(Strings.OneOrMoreQuerySetsHaveNotBeenAssignedATargetFileNa);
                    return;
                }
            }
            DialogResult = DialogResult.OK;
        }

        // Handles listView1.SelectedIndexChanged
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            var item = fileList.SelectedItem as ListItem;
            if (item == null) return;
            var qs = item.GetTag() as QuerySet;
            if (qs == null) return;
            editor.Text = qs.Query;
            // A set without a file name shows an empty label.
            lblFileName.Text = qs.FileName ?? "";
        }

        private void Text_()
        {
            okButton.Text = Strings.Ok;
            cancelButton.Text = Strings.Cancel;
            lblFileName.Text = Strings.Lblfilename;
            browseButton.Text = Strings.Browse;
            Text = Strings.SaveFiles;
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The OK button has no DialogResult, unlike the QueryParametersForm OK
        /// button.
        /// </summary>
        private void InitializeComponent()
        {
            bottomPanel = new Panel();
            okButton = new TransparentImageButton();
            cancelButton = new TransparentImageButton();
            topPanel = new Panel();
            lblFileName = new Label();
            browseButton = new TransparentImageButton();
            fileList = new ImageListBox();
            lblDescription = new Label();
            editorPanel = new Panel();
            bottomPanel.SuspendLayout();
            topPanel.SuspendLayout();
            SuspendLayout();
            // 
            // panel2
            // 
            bottomPanel.Controls.Add(okButton);
            bottomPanel.Controls.Add(cancelButton);
            bottomPanel.Dock = DockStyle.Bottom;
            bottomPanel.Location = new Point(0, 361);
            bottomPanel.Name = "panel2";
            bottomPanel.Size = new Size(551, 57);
            bottomPanel.TabIndex = 0;
            // 
            // okButton
            // 
            okButton.ImageAlign = ContentAlignment.MiddleLeft;
            okButton.Location = new Point(135, 17);
            okButton.Name = "okButton";
            okButton.Size = new Size(95, 28);
            okButton.TabIndex = 4;
            okButton.Text = "&Ok";
            okButton.TransparentColor = Color.White;
            okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            cancelButton.ImageAlign = ContentAlignment.MiddleLeft;
            cancelButton.Location = new Point(24, 17);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(95, 28);
            cancelButton.TabIndex = 3;
            cancelButton.Text = "&Cancel";
            cancelButton.TransparentColor = Color.White;
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            topPanel.Controls.Add(lblFileName);
            topPanel.Controls.Add(browseButton);
            topPanel.Controls.Add(fileList);
            topPanel.Controls.Add(lblDescription);
            topPanel.Dock = DockStyle.Top;
            topPanel.Location = new Point(0, 0);
            topPanel.Name = "panel1";
            topPanel.Size = new Size(551, 171);
            topPanel.TabIndex = 1;
            // 
            // label2
            // 
            lblFileName.AutoSize = true;
            lblFileName.Location = new Point(21, 141);
            lblFileName.Name = "label2";
            lblFileName.Size = new Size(61, 13);
            lblFileName.TabIndex = 3;
            lblFileName.Text = "File name:";
            // 
            // button1
            // 
            browseButton.ImageAlign = ContentAlignment.MiddleLeft;
            browseButton.Location = new Point(308, 97);
            browseButton.Name = "button1";
            browseButton.Size = new Size(95, 28);
            browseButton.TabIndex = 2;
            browseButton.Text = "&Browse";
            browseButton.TransparentColor = Color.White;
            browseButton.UseVisualStyleBackColor = true;
            // 
            // listView1
            // 
            fileList.ToggleOnDoubleClick = false;
            fileList.DrawMode = DrawMode.OwnerDrawFixed;
            fileList.FormattingEnabled = true;
            fileList.Images = null;
            fileList.ItemHeight = 16;
            fileList.Location = new Point(21, 57);
            fileList.Name = "listView1";
            fileList.Size = new Size(268, 68);
            fileList.TabIndex = 1;
            // 
            // label1
            // 
            lblDescription.Location = new Point(18, 20);
            lblDescription.Name = "label1";
            lblDescription.Size = new Size(486, 33);
            lblDescription.TabIndex = 0;
            lblDescription.Text = "There is one queryset that has not been assigned a file name.";
            // 
            // panel3
            // 
            editorPanel.Dock = DockStyle.Fill;
            editorPanel.Location = new Point(0, 171);
            editorPanel.Name = "panel3";
            editorPanel.Size = new Size(551, 190);
            editorPanel.TabIndex = 2;
            // 
            // SaveFiles
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(551, 418);
            Controls.Add(editorPanel);
            Controls.Add(topPanel);
            Controls.Add(bottomPanel);
            Name = "SaveFiles";
            Text = "Save Files";
            bottomPanel.ResumeLayout(false);
            topPanel.ResumeLayout(false);
            topPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
