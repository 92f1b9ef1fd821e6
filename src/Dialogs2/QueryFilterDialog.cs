/*
 * Shows a criteria grid for one table above a Scintilla editor, and each change the grid reports
 * through OnChanged rewrites the editor with the grid's WHERE clause. ShowFilterDialog resets the
 * accepted flag, rebuilds the editor and grid, shows the form modally and reads the result from
 * filterText and accepted. Those two fields are set by OnOkClick and read back once ShowDialog
 * returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using App.Connections;
using App.Editing;
using App.History;
using Controls;
using Resources2;
using ScintillaNET;
using WinSQL.Properties;
using C = System.ComponentModel;

namespace Dialogs2
{
  /// <summary>
  /// Reusable filter dialog: closing hides it instead of disposing it, so the last filter text
  /// survives between calls.
  /// </summary>
  public class QueryFilterDialog : BaseForm, ChangeListener
  {
    private C.IContainer components = null;

    private Panel bottomPanel;

    private TransparentImageButton cancelButton;

    private Scintilla editor;

    private QueryGrid queryGrid;

    private string filterText = "";

    private bool accepted;

    private TransparentImageButton okButton;

    private SplitContainer splitContainer;

    private Panel gridPanel;

    private Panel editorPanel;
    public QueryFilterDialog()
    {
      this.InitializeComponent();
      this.ApplyLocalizedText();
      this.InitializeControls();
      // The window title ends up as the one set in InitializeControls, because it runs after
      // ApplyLocalizedText.
      FormClosing += this.HandleFormClosing;
      // Escape then clicks cancelButton, which hides the form and leaves accepted false.
      CancelButton = this.cancelButton;
    }

    private void HandleFormClosing(object sender, FormClosingEventArgs e)
    {
      // Cancelling a user close keeps the form and its fields alive for the next ShowFilterDialog
      // call.
      if (e.CloseReason != CloseReason.UserClosing && e.CloseReason != CloseReason.None)
      {
        // Closes whose reason is neither UserClosing nor None, such as application exit, go ahead
        // normally.
        return;
      }

      e.Cancel = true;
      // Hiding a modal form ends ShowDialog, so ShowFilterDialog continues after its call.
      Hide();
    }

    private void InitializeControls()
    {
      this.okButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.OkIcon);
      this.cancelButton.Image = ImageCatalog.GetInstance().GetImage(ImageCatalog.ImageKey.CancelIcon);
      this.okButton.Click += this.OnOkClick;
      this.cancelButton.Click += this.OnCancelClick;
      this.queryGrid = new QueryGrid(QueryGrid.GridMode.Criteria) {
                                               Dock = DockStyle.Fill};
      // The grid calls back into OnChanged through the ChangeListener interface when its criteria
      // change.
      this.queryGrid.SetChangeListener(this);
      this.gridPanel.Controls.Add(this.queryGrid);
      StartPosition = FormStartPosition.CenterParent;
      Text = Strings.QueryFilterForBrowsing;
    }

    private void OnCancelClick(object sender, EventArgs e)
    {
      // accepted stays false here, so ShowFilterDialog returns false with the initial filter text.
      Hide();
    }

    /// <summary>
    /// A fresh editor is created on each show and replaces the previous one in the panel.
    /// </summary>
    private void CreateEditor()
    {
      this.editor = new Scintilla() {
                                        Dock = DockStyle.Fill};
      StyleManager.ApplyEditorStyles(this.editor);
      this.editorPanel.Controls.Clear();
      // The new editor starts empty until ShowFilterDialog restores the last accepted text.
      this.editorPanel.Controls.Add(this.editor);
    }

    private void OnOkClick(object sender, EventArgs e)
    {
      // The text is copied before hiding because the editor is replaced on the next show.
      this.filterText = this.editor.Text;
      this.accepted = true;
      Hide();
    }

    /// <summary>
    /// Returns true only when OK was pressed; filter then holds the editor text, otherwise the
    /// initial filter text.
    /// </summary>
    public bool ShowFilterDialog(IWin32Window owner, out string filter, Database3 database, TableInfo table)
    {
      if (table.Columns == null ||
          table.Columns.Count == 0)
      {
        // A table without columns gives the grid nothing to build criteria from, so the dialog is
        // not shown.
        filter = LazyStringTable.InitialFilterText();
        return false;
      }

      this.accepted = false;
      this.CreateEditor();
      this.queryGrid.GetTables().Clear();
      // The grid holds only the table passed in, so criteria from an earlier table are dropped.
      this.queryGrid.GetTables().Add(table);
      this.queryGrid.RebuildColumnOptions();
      // The text accepted last time is put back into the new editor before filterText is reset.
      if (!string.IsNullOrEmpty(this.filterText))
      {
        this.editor.Text = this.filterText;
      }

      // Reset so that a cancel leaves the initial text in filter instead of the previous filter.
      this.filterText = LazyStringTable.InitialFilterText();
      ShowDialog(owner);
      // After OK this is the editor text from OnOkClick; after a cancel or hide it is the initial
      // text set just above.
      filter = this.filterText;
      return this.accepted;
    }

    /// <summary>
    /// Replaces the editor text with the WHERE clause built from the criteria grid.
    /// </summary>
    public void OnChanged()
    {
      // Hand-typed text in the editor is overwritten whenever the grid changes.
      this.editor.Text = this.queryGrid.BuildWhereClause();
    }

    private void ApplyLocalizedText()
    {
      this.okButton.Text = Strings.Ok;
      this.cancelButton.Text = Strings.Cancel;
      Text = Strings.Browsedatafilter;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.bottomPanel = new Panel();
      this.okButton = new TransparentImageButton();
      this.cancelButton = new TransparentImageButton();
      this.splitContainer = new SplitContainer();
      this.gridPanel = new Panel();
      this.editorPanel = new Panel();
      this.bottomPanel.SuspendLayout();
      ((C.ISupportInitialize)this.splitContainer).BeginInit();
      this.splitContainer.Panel1.SuspendLayout();
      this.splitContainer.Panel2.SuspendLayout();
      this.splitContainer.SuspendLayout();
      SuspendLayout();
      this.bottomPanel.Controls.Add(this.okButton);
      this.bottomPanel.Controls.Add(this.cancelButton);
      this.bottomPanel.Dock = DockStyle.Bottom;
      this.bottomPanel.Location = new Point(0, 317);
      this.bottomPanel.Name = LazyStringTable.LowerPanelName();
      this.bottomPanel.Size = new Size(432, 52);
      this.bottomPanel.TabIndex = 0;
      this.okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.okButton.ImageAlign = ContentAlignment.MiddleLeft;
      this.okButton.Location = new Point(325, 12);
      this.okButton.Name = LazyStringTable.CloseButtonName();
      this.okButton.Size = new Size(95, 28);
      this.okButton.TabIndex = 1;
      this.okButton.Text = LazyStringTable.OkButtonText();
      this.okButton.TransparentColor = Color.White;
      this.okButton.UseVisualStyleBackColor = true;
      this.cancelButton.ImageAlign = ContentAlignment.MiddleLeft;
      this.cancelButton.Location = new Point(12, 12);
      this.cancelButton.Name = LazyStringTable.CancelButtonName();
      this.cancelButton.Size = new Size(95, 28);
      this.cancelButton.TabIndex = 0;
      this.cancelButton.Text = LazyStringTable.CancelButtonText();
      this.cancelButton.TransparentColor = Color.White;
      this.cancelButton.UseVisualStyleBackColor = true;
      this.splitContainer.Dock = DockStyle.Fill;
      this.splitContainer.Location = new Point(0, 0);
      this.splitContainer.Name = LazyStringTable.FilterSplitContainerName();
      this.splitContainer.Orientation = Orientation.Horizontal;
      this.splitContainer.Panel1.Controls.Add(this.gridPanel);
      this.splitContainer.Panel2.Controls.Add(this.editorPanel);
      this.splitContainer.Size = new Size(432, 317);
      this.splitContainer.SplitterDistance = 144;
      this.splitContainer.TabIndex = 1;
      this.gridPanel.Dock = DockStyle.Fill;
      this.gridPanel.Location = new Point(0, 0);
      this.gridPanel.Name = LazyStringTable.FilterGridPanelName();
      this.gridPanel.Size = new Size(432, 144);
      this.gridPanel.TabIndex = 1;
      this.editorPanel.Dock = DockStyle.Fill;
      this.editorPanel.Location = new Point(0, 0);
      this.editorPanel.Name = LazyStringTable.FilterEditorPanelName();
      this.editorPanel.Size = new Size(432, 169);
      this.editorPanel.TabIndex = 0;
      AutoScaleDimensions = new SizeF(6f, 13f);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(432, 369);
      Controls.Add(this.splitContainer);
      Controls.Add(this.bottomPanel);
      Name = LazyStringTable.FilterFormName();
      Text = LazyStringTable.FilterFormName();
      this.bottomPanel.ResumeLayout(false);
      this.splitContainer.Panel1.ResumeLayout(false);
      this.splitContainer.Panel2.ResumeLayout(false);
      ((C.ISupportInitialize)this.splitContainer).EndInit();
      this.splitContainer.ResumeLayout(false);
      ResumeLayout(false);
    }
  }
}
