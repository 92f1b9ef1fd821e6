/*
 * Runs a modal wizard that shows a field picker first and then, depending on the picker's state, a
 * mapping page or a preview page. Only one page is hosted in the content panel at a time.
 * ShowWizard stores the table, view and qualified-table lists, hooks the picker's state callback
 * to UpdateNextText, opens the page matching the initial state and returns the picker's state, or
 * Idle on cancel. The next button's text marks the last step: once it equals the GetString681
 * text, a click ends the dialog with OK. Callers read the results afterwards through
 * BuildSearchOptions, GetSearchFilter and IncludeHeaders.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using App;
using App.Sessions;
using Localization;

namespace App.Dialogs
{
    public class ExportWizard : Form
    {
        private readonly FieldPicker fieldPicker = new FieldPicker( );
        private readonly MappingPanel mappingPanel = new MappingPanel();
        private readonly PreviewPanel previewPanel = new PreviewPanel();
        private List<DbTable> tables;
        private List<DbTable> views;
        private List<QualifiedTable> qualifiedTables;
        private ToolPanel buttonPanel;
        private TransparentImageButton cancelButton;
        private TransparentImageButton nextButton;
        private ToolPanel contentPanel;
        private CheckBox includeHeadersCheckBox;
        /// <summary>
        /// Page currently shown; OnNextClick advances only while this is None, the picker page.
        /// </summary>
        private ConnectionState currentState = ConnectionState.None;
        private System.ComponentModel.IContainer components = null;

        public ExportWizard()
        {
            InitializeComponent();
            nextButton.Click += new EventHandler(OnNextClick);
            includeHeadersCheckBox.Checked = true;
            cancelButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.Cancel);
            // Esc and the cancel button, whose DialogResult is Cancel, end ShowDialog with Cancel,
            // which ShowWizard turns into Idle.
            CancelButton = cancelButton;
        }

        private void OnNextClick(object sender, EventArgs e)
        {
            // ShowPage sets this text on the mapping and preview pages, and UpdateNextText sets it
            // on the picker page when the state is Done, so any of those cases ends the wizard
            // here.
            if (nextButton.Text.Equals(StringTable.GetString681()))
            {
                DialogResult = DialogResult.OK;
                Hide();
            }
            else if (currentState == ConnectionState.None)
            {
                // From the picker, a Running state leads to the preview page and any other state
                // to the mapping page.
                ShowPage(fieldPicker.GetState() == TransactionState.Running ? ConnectionState.Open : ConnectionState.Closed);
            }
        }

        /// <summary>
        /// Builds a new job from what the mapping page holds, so it reflects the lists passed to
        /// its last Populate call.
        /// </summary>
        internal App.Sessions.PrintJob BuildSearchOptions()
        {
            App.Sessions.PrintJob job = new App.Sessions.PrintJob();
            job.Objects = mappingPanel.GetObjects();
            job.Tables = mappingPanel.GetTables();
            job.Views = mappingPanel.GetViews();
            job.Title = mappingPanel.GetTitle();
            return job;
        }

        internal App.PrintJob GetSearchFilter()
        {
            return previewPanel.GetPrintJob();
        }
        internal bool IncludeHeaders()
        {
            return includeHeadersCheckBox.Checked;
        }
        /// <summary>
        /// Maps Running to the preview page, Paused to the mapping page and any other state to the
        /// picker page.
        /// </summary>
        internal TransactionState ShowWizard( IWin32Window owner, string title, TransactionState initialState, List<DbTable> tableList, List<DbTable> viewList, List<QualifiedTable> qualifiedTableList)
        {
            tables = tableList;
            views = viewList;
            qualifiedTables = qualifiedTableList;
            // Registered before the first page is shown, so later picker state changes retarget
            // the next button.
            fieldPicker.SetStateHandler(new ConnectionStateHandler(UpdateNextText));
            if ( initialState == TransactionState.Running )
            {
                ShowPage(ConnectionState.Open);
            }
            else if ( initialState == TransactionState.Paused )
            {
                ShowPage(ConnectionState.Closed);
            }
            else
            {
                ShowPage(ConnectionState.None);
            }

            if (!string.IsNullOrEmpty(title))
            {
                previewPanel.SetTitle(title);
            }
            // After OK this returns the picker's state, e.g. Running when the wizard ended on the
            // preview page.
            if (ShowDialog(owner) == DialogResult.Cancel)
            {
                return TransactionState.Idle;
            }
            return fieldPicker.GetState();
        }

        /// <summary>
        /// The three panels are created once per wizard, so clearing and re-adding only swaps which
        /// one is visible and keeps each page's contents.
        /// </summary>
        private void ShowPage(ConnectionState state)
        {
            contentPanel.Controls.Clear();
            currentState = state;
            if ( state == ConnectionState.None )
            {
                fieldPicker.Dock = DockStyle.Fill;
                contentPanel.Controls.Add(fieldPicker);
                nextButton.Text = StringTable.GetString682();
                nextButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.Next);
            }
            else if (state == ConnectionState.Closed)
            {
                mappingPanel.Dock = DockStyle.Fill;
                contentPanel.Controls.Add(mappingPanel);
                mappingPanel.Populate(tables, views, qualifiedTables);
                nextButton.Text = StringTable.GetString681();
                nextButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.Print);
            }
            else if (state == ConnectionState.Open)
            {
                previewPanel.Dock = DockStyle.Fill;
                contentPanel.Controls.Add(previewPanel);
                nextButton.Text = StringTable.GetString681();
                nextButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.Print);
            }
        }

        /// <summary>
        /// Done gives the GetString681 text with the print image, and every other state gives the
        /// GetString682 text with the next image; the image is then chosen from the text just set.
        /// </summary>
        internal void UpdateNextText(TransactionState state)
        {
            nextButton.Text = state == TransactionState.Done ? StringTable.GetString681() : StringTable.GetString682();
            nextButton.Image = ImageCatalog.GetInstance().GetImage(nextButton.Text.Equals(StringTable.GetString682()) ? ImageCatalog.ImageKey.Next : ImageCatalog.ImageKey.Print);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            contentPanel = new ToolPanel();
            buttonPanel = new ToolPanel();
            cancelButton = new TransparentImageButton();
            nextButton = new TransparentImageButton();
            includeHeadersCheckBox = new CheckBox();
            buttonPanel.SuspendLayout();
            SuspendLayout();
            contentPanel.Dock = DockStyle.Fill;
            contentPanel.Location = new Point(0, 0);
            contentPanel.Name = StringTable.GetString683();
            contentPanel.Size = new Size(373, 269);
            contentPanel.TabIndex = 1;
            buttonPanel.Controls.Add(includeHeadersCheckBox);
            buttonPanel.Controls.Add(cancelButton);
            buttonPanel.Controls.Add(nextButton);
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.Location = new Point(0, 269);
            buttonPanel.Name = StringTable.GetString684();
            buttonPanel.Size = new Size(373, 43);
            buttonPanel.TabIndex = 0;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cancelButton.Location = new Point(165, 6);
            cancelButton.Name = StringTable.GetString33();
            cancelButton.Size = new Size(95, 28);
            cancelButton.TabIndex = 2;
            cancelButton.Text = StringTable.GetString34();
            cancelButton.TransparentColor = Color.White;
            cancelButton.UseVisualStyleBackColor = true;
            nextButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            nextButton.Location = new Point(266, 6);
            nextButton.Name = StringTable.GetString685();
            nextButton.Size = new Size(95, 28);
            nextButton.TabIndex = 1;
            nextButton.Text = StringTable.GetString682();
            nextButton.TransparentColor = Color.White;
            nextButton.UseVisualStyleBackColor = true;
            includeHeadersCheckBox.AutoSize = true;
            includeHeadersCheckBox.Location = new Point(13, 14);
            includeHeadersCheckBox.Name = StringTable.GetString686();
            includeHeadersCheckBox.Size = new Size(94, 17);
            includeHeadersCheckBox.TabIndex = 3;
            includeHeadersCheckBox.Text = StringTable.GetString687();
            includeHeadersCheckBox.UseVisualStyleBackColor = true;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(373, 312);
            Controls.Add(contentPanel);
            Controls.Add(buttonPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = StringTable.GetString688();
            StartPosition = FormStartPosition.CenterParent;
            Text = StringTable.GetString689();
            buttonPanel.ResumeLayout(false);
            buttonPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
