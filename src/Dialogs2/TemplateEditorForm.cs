/*
 * Lists the saved code templates in a read-only grid and shows the text of the entered row in a
 * Scintilla editor. It also lets the user add, change or delete templates. Column 0 of each row
 * holds the CodeTemplate2 object itself and column 1 holds its description. The button handlers
 * read the object back from column 0 and pass it to TemplateEditorForm2 or to DeleteFile. The
 * constructor builds the designer controls first, then replaces their texts with localized
 * strings, creates the editor, and only then fills the grid.
 */
using App.Core;
using App.Editing;
using Controls;
using Resources2;
using ScintillaNET;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vanara.Interop.DesktopWindowManager;
using WinSQL.Properties;

namespace Dialogs2;

public class TemplateEditorForm : BaseForm
{
    /// <summary>
    /// Created in code rather than in InitializeComponent, and docked into editorPanel. The
    /// RowEnter handler writes the selected template's text into it.
    /// </summary>
    private Scintilla editor;
    private Panel bottomPanel;
    private TransparentImageButton closeButton;
    private Panel rightPanel;
    private Panel topPanel;
    private Label headerLabel;
    private Panel codePanel;
    private GlassExtenderProvider glassExtenderProvider;
    private DataGridView templatesGrid;
    private DataGridViewTextBoxColumn nameColumn;
    private DataGridViewTextBoxColumn descriptionColumn;
    private Panel codeHeaderPanel;
    private Label codeLabel;
    private Panel editorPanel;
    private TransparentImageButton removeButton;
    private TransparentImageButton editButton;
    private TransparentImageButton newButton;
    private IContainer components = null;

    /// <summary>
    /// The editor must exist before the grid is filled, because RowEnter writes to it.
    /// </summary>
    public TemplateEditorForm()
    {
        InitializeComponent();
        LocalizeTexts();
        InitializeImagesAndEditor();
        LoadTemplates();
    }

    /// <summary>
    /// Hides the form rather than closing it, so the form and its loaded rows stay available for
    /// reuse.
    /// </summary>
    private void CloseButton_Click(object sender, EventArgs e)
    {
        Hide();
    }

    private void EditButton_Click(object sender, EventArgs e)
    {
        try
        {
            // With no cell selected, SelectedCells[0] throws, and the catch below logs the error
            // instead of editing.
            int rowIndex = templatesGrid.SelectedCells[0].RowIndex;
            if (rowIndex >= 0)
            {
                object value = templatesGrid.Rows[rowIndex].Cells[0].Value;
                // The row changes only when EditTemplate returns a CodeTemplate2; any other result
                // leaves it as it was.
                if (value is CodeTemplate2 template && new TemplateEditorForm2(template).EditTemplate() is CodeTemplate2 edited)
                {
                    templatesGrid.Rows[rowIndex].Cells[0].Value = edited;
                    editor.Text = edited.Content;
                    templatesGrid.Rows[rowIndex].Cells[1].Value = edited.Description;
                    // The name cell shows the object's ToString, so the row is repainted to show a
                    // changed Name.
                    templatesGrid.InvalidateRow(rowIndex);
                }
            }
        }
        catch (Exception ex)
        {
            Logger.A(Logger.LogLevel.Error2, LazyStringTable.Bbe() + ex.Message);
        }
    }

    private void NewButton_Click(object sender, EventArgs e)
    {
        TemplateEditorForm2 dialog = new TemplateEditorForm2(null);
        // The new row is appended but not selected, so the editor keeps showing the template that
        // was entered before.
        if (dialog.EditTemplate() is CodeTemplate2 template)
        {
            templatesGrid.Rows.Add(new object[2]
            {
                template,
                template.Description
            });
        }
    }

    private void RemoveButton_Click(object sender, EventArgs e)
    {
        try
        {
            int rowIndex = templatesGrid.SelectedCells[0].RowIndex;
            if (rowIndex >= 0)
            {
                object value = templatesGrid.Rows[rowIndex].Cells[0].Value;
                // The template is removed only after the user confirms through Logger.A.
                if (value is CodeTemplate2 template && Logger.A(Strings.ThisWillPermanentlyDeleteTheSelectedTemplateAreYou, LazyStringTable.adY()))
                {
                    // DeleteFile logs its own failures, so the row is removed even when the file
                    // stays on disk.
                    template.DeleteFile();
                    templatesGrid.Rows.RemoveAt(rowIndex);
                }
            }
        }
        catch (Exception ex)
        {
            Logger.A(Logger.LogLevel.Error2, LazyStringTable.Bbe() + ex.Message);
        }
    }

    private void TemplatesGrid_RowEnter(object sender, DataGridViewCellEventArgs e)
    {
        // A negative row index is ignored.
        if (e.RowIndex >= 0)
        {
            object value = templatesGrid.Rows[e.RowIndex].Cells[0].Value;
            if (value is CodeTemplate2 template)
            {
                editor.Text = template.Content;
            }
        }
    }

    private void InitializeImagesAndEditor()
    {
        closeButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.CloseIcon);
        newButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.aWR);
        editButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.awI);
        removeButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.aWJ);
        editor = new Scintilla
        {
            Dock = DockStyle.Fill
        };
        StyleManager.ApplyEditorStyles(editor);
        editorPanel.Controls.Add(editor);
    }

    private void LoadTemplates()
    {
        // Rows appear in whatever order Directory.EnumerateFiles returns the files in the template
        // folder.
        List<CodeTemplate2> list = new TemplateRepository().LoadAll();
        foreach (CodeTemplate2 item in list)
        {
            templatesGrid.Rows.Add(new object[2]
            {
                item,
                item.Description
            });
        }
    }

    private void LocalizeTexts()
    {
        // These localized strings replace the texts set in InitializeComponent, so this method
        // must run after it.
        closeButton.Text = WinSQL.Properties.Strings.Close;
        removeButton.Text = WinSQL.Properties.Strings.Remove;
        editButton.Text = WinSQL.Properties.Strings.MenuEdit;
        newButton.Text = WinSQL.Properties.Strings.New;
        headerLabel.Text = WinSQL.Properties.Strings.CreateEditorAndRemoveCodeTemplates;
        codeLabel.Text = WinSQL.Properties.Strings.TemplateCode;
        Text = WinSQL.Properties.Strings.CodeTemplateEditor;
    }

    protected override void Dispose(bool disposing)
    {
        bool disposing2 = disposing;
        if (disposing2)
        {
            components?.Dispose();
        }

        base.Dispose(disposing2);
    }

    /// <summary>
    /// Docking is applied from the last control added back to the first. bottomPanel takes the
    /// full-width bottom, and rightPanel takes the right side above it. topPanel and codePanel then
    /// share the remaining 490-pixel width, and templatesGrid fills what is left.
    /// </summary>
    private void InitializeComponent()
    {
        bottomPanel = new Panel();
        closeButton = new TransparentImageButton();
        rightPanel = new Panel();
        removeButton = new TransparentImageButton();
        editButton = new TransparentImageButton();
        newButton = new TransparentImageButton();
        topPanel = new Panel();
        headerLabel = new Label();
        codePanel = new Panel();
        editorPanel = new Panel();
        codeHeaderPanel = new Panel();
        codeLabel = new Label();
        glassExtenderProvider = new GlassExtenderProvider();
        templatesGrid = new DataGridView();
        nameColumn = new DataGridViewTextBoxColumn();
        descriptionColumn = new DataGridViewTextBoxColumn();
        bottomPanel.SuspendLayout();
        rightPanel.SuspendLayout();
        topPanel.SuspendLayout();
        codePanel.SuspendLayout();
        codeHeaderPanel.SuspendLayout();
        ((ISupportInitialize)templatesGrid).BeginInit();
        SuspendLayout();

        bottomPanel.BorderStyle = BorderStyle.Fixed3D;
        bottomPanel.Controls.Add(closeButton);
        bottomPanel.Dock = DockStyle.Bottom;
        bottomPanel.Location = new Point(0, 373);
        bottomPanel.Name = LazyStringTable.ZE();
        bottomPanel.Size = new Size(638, 51);
        bottomPanel.TabIndex = 0;

        closeButton.ImageAlign = ContentAlignment.MiddleLeft;
        closeButton.Location = new Point(14, 9);
        closeButton.Name = LazyStringTable.zd();
        closeButton.Size = new Size(95, 28);
        closeButton.TabIndex = 0;
        closeButton.Text = LazyStringTable.ZG();
        closeButton.TransparentColor = Color.White;
        closeButton.UseVisualStyleBackColor = true;
        closeButton.Click += CloseButton_Click;

        rightPanel.Controls.Add(removeButton);
        rightPanel.Controls.Add(editButton);
        rightPanel.Controls.Add(newButton);
        rightPanel.Dock = DockStyle.Right;
        rightPanel.Location = new Point(490, 0);
        rightPanel.Name = LazyStringTable.Zg();
        rightPanel.Size = new Size(148, 373);
        rightPanel.TabIndex = 1;

        removeButton.ImageAlign = ContentAlignment.MiddleLeft;
        removeButton.Location = new Point(27, 105);
        removeButton.Name = LazyStringTable.BbF();
        removeButton.Size = new Size(95, 28);
        removeButton.TabIndex = 3;
        removeButton.Text = LazyStringTable.Bbf();
        removeButton.TransparentColor = Color.White;
        removeButton.UseVisualStyleBackColor = true;
        removeButton.Click += RemoveButton_Click;

        editButton.ImageAlign = ContentAlignment.MiddleLeft;
        editButton.Location = new Point(27, 71);
        editButton.Name = LazyStringTable.BbG();
        editButton.Size = new Size(95, 28);
        editButton.TabIndex = 2;
        editButton.Text = LazyStringTable.Bbg();
        editButton.TransparentColor = Color.White;
        editButton.UseVisualStyleBackColor = true;
        editButton.Click += EditButton_Click;

        newButton.ImageAlign = ContentAlignment.MiddleLeft;
        newButton.Location = new Point(27, 37);
        newButton.Name = LazyStringTable.BbH();
        newButton.Size = new Size(95, 28);
        newButton.TabIndex = 1;
        newButton.Text = LazyStringTable.Bbh();
        newButton.TransparentColor = Color.White;
        newButton.UseVisualStyleBackColor = true;
        newButton.Click += NewButton_Click;

        topPanel.Controls.Add(headerLabel);
        topPanel.Dock = DockStyle.Top;
        topPanel.Location = new Point(0, 0);
        topPanel.Name = LazyStringTable.aEX();
        topPanel.Size = new Size(490, 37);
        topPanel.TabIndex = 2;

        headerLabel.AutoSize = true;
        headerLabel.Location = new Point(13, 13);
        headerLabel.Name = LazyStringTable.zA();
        headerLabel.Size = new Size(204, 13);
        headerLabel.TabIndex = 0;
        headerLabel.Text = LazyStringTable.BbI();

        codePanel.Controls.Add(editorPanel);
        codePanel.Controls.Add(codeHeaderPanel);
        codePanel.Dock = DockStyle.Bottom;
        codePanel.Location = new Point(0, 212);
        codePanel.Name = LazyStringTable.Bbi();
        codePanel.Size = new Size(490, 161);
        codePanel.TabIndex = 4;

        editorPanel.Dock = DockStyle.Fill;
        editorPanel.Location = new Point(0, 32);
        editorPanel.Name = LazyStringTable.BbJ();
        editorPanel.Size = new Size(490, 129);
        editorPanel.TabIndex = 1;

        codeHeaderPanel.Controls.Add(codeLabel);
        codeHeaderPanel.Dock = DockStyle.Top;
        codeHeaderPanel.Location = new Point(0, 0);
        codeHeaderPanel.Name = LazyStringTable.Bbj();
        codeHeaderPanel.Size = new Size(490, 32);
        codeHeaderPanel.TabIndex = 0;

        codeLabel.AutoSize = true;
        codeLabel.Location = new Point(12, 9);
        codeLabel.Name = LazyStringTable.BbK();
        codeLabel.Size = new Size(82, 13);
        codeLabel.TabIndex = 1;
        codeLabel.Text = LazyStringTable.Bbk();

        templatesGrid.AllowUserToAddRows = false;
        templatesGrid.AllowUserToDeleteRows = false;
        templatesGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        templatesGrid.Columns.AddRange(new DataGridViewColumn[] { nameColumn, descriptionColumn });
        templatesGrid.Dock = DockStyle.Fill;
        templatesGrid.Location = new Point(0, 37);
        templatesGrid.Name = LazyStringTable.aRu();
        templatesGrid.ReadOnly = true;
        templatesGrid.Size = new Size(490, 175);
        templatesGrid.TabIndex = 6;
        templatesGrid.RowEnter += TemplatesGrid_RowEnter;

        nameColumn.HeaderText = LazyStringTable.BbL();
        nameColumn.Name = LazyStringTable.Bbl();
        nameColumn.ReadOnly = true;

        descriptionColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        descriptionColumn.HeaderText = LazyStringTable.GetString452();
        descriptionColumn.Name = LazyStringTable.BbM();
        descriptionColumn.ReadOnly = true;

        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(638, 424);
        Controls.Add(templatesGrid);
        Controls.Add(codePanel);
        Controls.Add(topPanel);
        Controls.Add(rightPanel);
        Controls.Add(bottomPanel);
        glassExtenderProvider.SetGlassMargins(this, new Padding(0));
        Name = LazyStringTable.Bbm();
        StartPosition = FormStartPosition.CenterParent;
        Text = LazyStringTable.BbE();
        bottomPanel.ResumeLayout(false);
        rightPanel.ResumeLayout(false);
        topPanel.ResumeLayout(false);
        topPanel.PerformLayout();
        codePanel.ResumeLayout(false);
        codeHeaderPanel.ResumeLayout(false);
        codeHeaderPanel.PerformLayout();
        ((ISupportInitialize)templatesGrid).EndInit();
        ResumeLayout(false);
    }
}
