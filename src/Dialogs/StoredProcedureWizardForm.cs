using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using App.Connections;
using App.Core;
using Dialogs2;
using WinSQL.Properties;

namespace Dialogs
{
	/// <summary>
	/// Runs a stored procedure: its parameters are listed with their direction, input values are
	/// typed in, and after the call the output values are shown in the same list.
	/// </summary>
	public class StoredProcedureWizardForm : Form
	{
		/// <summary>
		/// The grid columns are name, type, direction and value; the value column, at index 3, is
		/// the only one that can be edited.
		/// </summary>
		private const int ColumnValue = 3;

		private readonly Database3 database;

		private readonly ProcedureInfo procedure;

		private readonly DataGridView parameterGrid = new DataGridView();

		private readonly Label statusLabel = new Label();

		private readonly Button runButton = new Button();

		private readonly Button closeButton = new Button();

		private List<DbColumnInfo> parameters;

		public StoredProcedureWizardForm(Database3 db, ProcedureInfo procedureInfo)
		{
			database = db;
			procedure = procedureInfo;
			parameterGrid.Dock = DockStyle.Fill;
			parameterGrid.AllowUserToAddRows = false;
			parameterGrid.AllowUserToDeleteRows = false;
			parameterGrid.RowHeadersVisible = false;
			parameterGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			parameterGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = Strings.Parameters, ReadOnly = true });
			parameterGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = string.Empty, ReadOnly = true });
			parameterGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = Strings.Direction, ReadOnly = true });
			parameterGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = Strings.Value });
			Panel buttonPanel = new Panel { Dock = DockStyle.Bottom, Height = 64 };
			statusLabel.Location = new Point(10, 6);
			statusLabel.Size = new Size(480, 20);
			statusLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			runButton.Text = Strings.Execute;
			runButton.Location = new Point(330, 32);
			runButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			closeButton.Text = Strings.Close;
			closeButton.DialogResult = DialogResult.Cancel;
			closeButton.Location = new Point(415, 32);
			closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			buttonPanel.Controls.AddRange(new Control[] { statusLabel, runButton, closeButton });
			Controls.Add(parameterGrid);
			Controls.Add(buttonPanel);
			ClientSize = new Size(500, 340);
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			MinimizeBox = false;
			CancelButton = closeButton;
			Text = Strings.StoredProcedureWizard + " - " + procedure.GetQualifiedName(database.GetConnectionInfo().IdentifierQuoteChar);
			runButton.Click += RunButton_Click;
			// Parameters are read when the form loads rather than in the constructor, so the
			// database is queried only when the form is shown.
			Load += (sender, e) => LoadParameters();
		}

		private void LoadParameters()
		{
			parameters = procedure.GetColumns(database);
			parameterGrid.Rows.Clear();
			foreach (DbColumnInfo parameter in parameters)
			{
				// The rows are cleared and then added in list order, so row i is always parameter
				// i. RunButton_Click depends on this.
				int row = parameterGrid.Rows.Add(parameter.ColumnName, parameter.DatatypeName, parameter.ColumnType.ToString(), null);
				// Only values that go in can be typed.
				parameterGrid.Rows[row].Cells[ColumnValue].ReadOnly = !IsInput(parameter);
			}
		}

		private static bool IsInput(DbColumnInfo parameter)
		{
			return parameter.ColumnType == App.Connections.ColumnType.Input || parameter.ColumnType == App.Connections.ColumnType.InputOutput;
		}

		private void RunButton_Click(object sender, EventArgs e)
		{
			// Commits a cell that is still being edited, so its typed value is read below.
			parameterGrid.EndEdit();
			List<DbColumnInfo> values = database.CreateParameters(parameters.Count, null);
			for (int index = 0; index < parameters.Count; index++)
			{
				DbColumnInfo parameter = values[index];
				parameter.CloneFrom(parameters[index]);
				parameter.ColumnType = parameters[index].ColumnType;
				object value = parameterGrid.Rows[index].Cells[ColumnValue].Value;
				// An empty cell or a non-input parameter gives a null handle, and the parameter is
				// then marked nullable.
				parameter.Handle = IsInput(parameter) ? value as string : null;
				parameter.IsNullable = parameter.Handle == null;
			}
			Logger.SetWaitCursor(this, true);
			// The call with the values runs only if this first step is accepted.
			ColumnStatusBase status = database.ExecuteStatement(procedure.BuildSql(database), values, false);
			if (status.IsAcceptable(true))
			{
				status = database.ExecuteWithParams(null, values);
			}
			// The cursor is closed and the wait cursor is reset before the status is checked, so
			// both also happen on failure.
			database.CloseCursor();
			Logger.SetWaitCursor(this, false);
			statusLabel.Text = status.GetDisplayName();
			if (!status.IsAcceptable(true))
			{
				return;
			}
			for (int index = 0; index < parameters.Count; index++)
			{
				// Values are copied back for every parameter except pure inputs: output,
				// input-output and any other direction.
				if (!IsInput(parameters[index]) || parameters[index].ColumnType == App.Connections.ColumnType.InputOutput)
				{
					parameterGrid.Rows[index].Cells[ColumnValue].Value = Convert.ToString(values[index].Handle);
				}
			}
		}
	}
}
