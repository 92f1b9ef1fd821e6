/*
 * Shows sample rows of a result set in a read-only, virtual-mode grid under a title label.
 * Binding, column count and insert-statement text all go through the grid. BuildRowText joins the
 * grid's header texts into one line.
 */
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Controls;
using WinSQL.Properties;
using Resources2;

namespace Dialogs
{
	public class SamplePreviewPage : BorderedPanel
	{
		private IContainer components = null;

		private Label titleLabel;

		private VirtualDataGrid previewGrid;

		private DataGridViewTextBoxColumn column1;

		private DataGridViewTextBoxColumn column2;

		private DataGridViewTextBoxColumn column3;

		private DataGridViewTextBoxColumn column4;

		private DataGridViewTextBoxColumn column5;

		public SamplePreviewPage()
		{
			InitializeComponent();
			LoadStrings();
		}

		public void SetDataSource(IResultSet source)
		{
			previewGrid.BindDataSource(source);
		}

		public string FormatValue(string first, string second, IResultSet source)
		{
			return previewGrid.BuildInsertStatement(first, second, source);
		}

		public int GetColumnCount()
		{
			return previewGrid.ColumnCount;
		}

		/// <summary>
		/// Joins each column's header text, read from the grid with the given source, and puts the
		/// separator only between entries. Three columns A, B and C give A, separator, B,
		/// separator, C; zero columns give an empty string.
		/// </summary>
		public string BuildRowText(IResultSet source)
		{
			StringBuilder stringBuilder = new StringBuilder();
			for (int i = 0; i < previewGrid.ColumnCount; i++)
			{
				if (i > 0)
				{
					stringBuilder.Append(LazyStringTable.ColumnSeparator());
				}
				stringBuilder.Append(previewGrid.GetColumnHeaderText(i, source));
			}
			return stringBuilder.ToString();
		}

		private void LoadStrings()
		{
			titleLabel.Text = Strings.SampleDataFromFile;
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
			previewGrid = new VirtualDataGrid();
			column1 = new DataGridViewTextBoxColumn();
			column2 = new DataGridViewTextBoxColumn();
			column3 = new DataGridViewTextBoxColumn();
			column4 = new DataGridViewTextBoxColumn();
			column5 = new DataGridViewTextBoxColumn();
			titleLabel = new Label();
			((ISupportInitialize)previewGrid).BeginInit();
			SuspendLayout();
			previewGrid.AllowUserToAddRows = false;
			previewGrid.AllowUserToResizeRows = false;
			previewGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			previewGrid.Columns.AddRange(column1, column2, column3, column4, column5);
			previewGrid.Dock = DockStyle.Bottom;
			previewGrid.Font = new Font(LazyStringTable.GridFontName(), 8f);
			previewGrid.Location = new Point(0, 36);
			previewGrid.Name = LazyStringTable.PreviewGridName();
			previewGrid.ReadOnly = true;
			previewGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;
			previewGrid.Size = new Size(582, 166);
			previewGrid.TabIndex = 1;
			previewGrid.VirtualMode = true;
			column1.HeaderText = LazyStringTable.DefaultText();
			column1.Name = LazyStringTable.PreviewColumn1Name();
			column1.ReadOnly = true;
			column2.HeaderText = LazyStringTable.DefaultText();
			column2.Name = LazyStringTable.PreviewColumn2Name();
			column2.ReadOnly = true;
			column3.HeaderText = LazyStringTable.DefaultText();
			column3.Name = LazyStringTable.PreviewColumn3Name();
			column3.ReadOnly = true;
			column4.HeaderText = LazyStringTable.DefaultText();
			column4.Name = LazyStringTable.PreviewColumn4Name();
			column4.ReadOnly = true;
			column5.HeaderText = LazyStringTable.DefaultText();
			column5.Name = LazyStringTable.PreviewColumn5Name();
			column5.ReadOnly = true;
			titleLabel.AutoSize = true;
			titleLabel.Location = new Point(11, 10);
			titleLabel.Name = LazyStringTable.PrimaryLabelName();
			titleLabel.Size = new Size(108, 13);
			titleLabel.TabIndex = 0;
			titleLabel.Text = LazyStringTable.PreviewLabelText();
			base.Controls.Add(previewGrid);
			base.Controls.Add(titleLabel);
			base.Name = LazyStringTable.SamplePreviewPageName();
			base.Size = new Size(582, 202);
			((ISupportInitialize)previewGrid).EndInit();
			ResumeLayout(performLayout: false);
			PerformLayout();
		}
	}
}
