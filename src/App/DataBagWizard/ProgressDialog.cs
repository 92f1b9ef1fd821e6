using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using App.Connections;
using App.Core;
using Data.Generation;
using WinSQL.Logic;
using WinSQL.Properties;

namespace App.DataBagWizard
{
	/// <summary>
	/// Generates test data into one table: for each column whether it is filled, its share of
	/// nulls and, optionally, a column of another table its values come from; then the number of
	/// rows. The run shows its progress here.
	/// </summary>
	public class ProgressDialog : Form, IEditorHost
	{
		/// <summary>
		/// These are cell indexes, and they must follow the order in which the constructor adds the
		/// grid columns.
		/// </summary>
		private const int ColumnName = 0;
		private const int ColumnType = 1;
		private const int ColumnGenerate = 2;
		private const int ColumnNulls = 3;
		private const int ColumnSource = 4;

		private readonly DataGridView fieldGrid = new DataGridView();

		private readonly NumericUpDown rowCountBox = new NumericUpDown();

		private readonly CheckBox transactionBox = new CheckBox();

		private readonly ProgressBar progressBar = new ProgressBar();

		private readonly Label statusLabel = new Label();

		private readonly Button generateButton = new Button();

		private readonly Button closeButton = new Button();

		private ConnParamHolder connection;

		private Database3 database;

		private TableInfo table;

		private Thread worker;

		public ProgressDialog()
		{
			fieldGrid.Dock = DockStyle.Fill;
			fieldGrid.AllowUserToAddRows = false;
			fieldGrid.AllowUserToDeleteRows = false;
			fieldGrid.RowHeadersVisible = false;
			fieldGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			fieldGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Column", ReadOnly = true });
			fieldGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Type", ReadOnly = true });
			fieldGrid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Generate" });
			fieldGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = Strings.Nullable + " %" });
			fieldGrid.Columns.Add(new DataGridViewComboBoxColumn { HeaderText = "Values from", FlatStyle = FlatStyle.Flat });

			Panel topPanel = new Panel { Dock = DockStyle.Top, Height = 36 };
			Label rowCountLabel = new Label { Text = Strings.NumberOfRecords, Location = new Point(10, 10), AutoSize = true };
			rowCountBox.Location = new Point(160, 7);
			rowCountBox.Width = 100;
			// Between 1 and 100,000,000 rows, with 100 by default.
			rowCountBox.Minimum = 1;
			rowCountBox.Maximum = 100000000;
			rowCountBox.Value = 100;
			transactionBox.Text = Strings.CommitTransaction;
			transactionBox.Location = new Point(280, 8);
			transactionBox.AutoSize = true;
			topPanel.Controls.AddRange(new Control[] { rowCountLabel, rowCountBox, transactionBox });

			Panel bottomPanel = new Panel { Dock = DockStyle.Bottom, Height = 70 };
			progressBar.Location = new Point(10, 8);
			progressBar.Size = new Size(560, 16);
			progressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			statusLabel.Location = new Point(10, 28);
			statusLabel.AutoSize = true;
			generateButton.Text = Strings.GenerateTestData;
			generateButton.AutoSize = true;
			generateButton.Location = new Point(390, 40);
			generateButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			closeButton.Text = Strings.Close;
			closeButton.Location = new Point(495, 40);
			closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			bottomPanel.Controls.AddRange(new Control[] { progressBar, statusLabel, generateButton, closeButton });

			Controls.Add(fieldGrid);
			Controls.Add(topPanel);
			Controls.Add(bottomPanel);
			ClientSize = new Size(580, 420);
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			MinimizeBox = false;
			CancelButton = closeButton;
			generateButton.Click += GenerateButton_Click;
			closeButton.Click += (sender, e) => Close();
		}

		/// <summary>
		/// Shows the wizard for the table, whose columns are already loaded; the other tables and
		/// views are offered as sources of values.
		/// </summary>
		public void OpenWithData(ConnParamHolder connParams, Database3 db, List<TableInfo> tables, List<TableInfo> views, List<string> history, TableInfo target)
		{
			connection = connParams;
			database = db;
			table = target;
			Text = Strings.GenerateTestData + " - " + target.TableName;
			DataGridViewComboBoxColumn sourceColumn = (DataGridViewComboBoxColumn)fieldGrid.Columns[ColumnSource];
			// The empty first item means no source. A cell left on it yields a plain field.
			sourceColumn.Items.Add(string.Empty);
			foreach (List<TableInfo> list in new[] { tables, views })
			{
				// Missing lists, and tables without loaded columns, offer no sources.
				if (list == null)
				{
					continue;
				}
				foreach (TableInfo other in list)
				{
					if (other.Columns == null)
					{
						continue;
					}
					foreach (DBColumn column in other.Columns)
					{
						// Entries read Table.Column, and BuildTestData splits them at the last
						// dot.
						sourceColumn.Items.Add(other.TableName + "." + column.ColumnName);
					}
				}
			}
			foreach (DBColumn column in target.Columns)
			{
				// Identity columns are filled by the database.
				bool generated = column.AutoInc != 1 && (column.ActualDataType == null || !column.ActualDataType.AutoIncrement);
				// The null share starts at 0 and the source starts at none.
				fieldGrid.Rows.Add(column.ColumnName, column.DatatypeName, generated, "0", string.Empty);
			}
			ShowDialog();
		}

		/// <summary>
		/// The run as set on the form.
		/// </summary>
		private TestData BuildTestData()
		{
			TestData data = new TestData(connection)
			{
				TableName = string.IsNullOrEmpty(table.OwnerName) ? table.TableName : table.OwnerName + "." + table.TableName,
				CatalogName = table.Catalog,
				TotalRecords = (long)rowCountBox.Value,
				UseTransaction = transactionBox.Checked
			};
			for (int index = 0; index < fieldGrid.Rows.Count; index++)
			{
				DataGridViewRow row = fieldGrid.Rows[index];
				// Users can neither add nor delete rows, so grid row i stays table column i, in
				// the order the rows were added.
				DBColumn column = table.Columns[index];
				string source = row.Cells[ColumnSource].Value as string;
				TdFieldInfo field;
				// No dot, or a dot in the first position, gives a plain field. For
				// "Orders.CustomerId" the values come from table Orders, column CustomerId.
				int dot = string.IsNullOrEmpty(source) ? -1 : source.LastIndexOf('.');
				if (dot > 0)
				{
					field = new TdFieldFromTable { TableName = source.Substring(0, dot), FieldName = source.Substring(dot + 1) };
				}
				else
				{
					field = new TdFieldInfo();
				}
				field.ColumnName = column.ColumnName;
				// Columns without a resolved data type are generated as character data.
				field.Family = column.ActualDataType != null ? column.ActualDataType.GetFamily() : DataTypeFamily.DtfChar;
				field.Scale = column.Scale;
				// Ignored is 0 for a checked box and 1 for a box that is unchecked or empty.
				field.Ignored = Equals(row.Cells[ColumnGenerate].Value, true) ? 0 : 1;
				// Text that isn't a whole number gives 0. The number isn't limited to 0 to 100
				// here.
				int.TryParse(Convert.ToString(row.Cells[ColumnNulls].Value), out field.NullPercentage);
				data.FieldInfoList.Add(field);
			}
			return data;
		}

		private void GenerateButton_Click(object sender, EventArgs e)
		{
			// This commits a cell that is still being edited, so its last change is read.
			fieldGrid.EndEdit();
			// The settings are read here on the UI thread, and the worker only runs the generator.
			TestDataGenerator generator = new TestDataGenerator(BuildTestData());
			generateButton.Enabled = false;
			// Close stays off until the final status arrives.
			closeButton.Enabled = false;
			progressBar.Value = 0;
			worker = new Thread(() =>
			{
				GenerationStatus status = generator.Generate(this);
				// The final status, with done set, turns the buttons back on.
				A(status, true);
			});
			worker.IsBackground = true;
			worker.Start();
		}

		/// <summary>
		/// Shows the generator's status; called from the generating thread.
		/// </summary>
		public void A(GenerationStatus status, bool done)
		{
			// Calls from the worker are posted again onto the UI thread.
			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(() => A(status, done)));
				return;
			}
			// The value is clamped because ProgressBar.Value throws outside its 0 to 100 range.
			progressBar.Value = Math.Max(0, Math.Min(100, status.GetPercentComplete()));
			// For example, "40 / 100  (2) message" when the error count is 2.
			statusLabel.Text = status.GeneratedCount + " / " + status.TotalCount
				+ (status.ErrorCount > 0 ? "  (" + status.ErrorCount + ") " + status.ErrorMessage : string.Empty);
			if (done)
			{
				worker = null;
				generateButton.Enabled = true;
				closeButton.Enabled = true;
			}
		}
	}
}
