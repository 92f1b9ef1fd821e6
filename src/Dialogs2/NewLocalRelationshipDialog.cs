/*
 * Collects a relationship between one given table and a column of a second table, then saves it
 * through RelationStore. PromptForRelationship stores the database, its display text and the
 * parent table in fields. It fills the parent-column combo box first and the secondary-table combo
 * box second, then attaches the table-change and OK handlers and shows the dialog modally.
 * Choosing a secondary table reloads its columns and preselects the one named like the selected
 * parent column. OkButton_Click checks all three selections, saves the relation in the direction
 * set by the radio buttons, and sets relationshipCreated before hiding the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Resources2;
using App.Connections;
using Data.Generation;
using App.Core;
using Controls;
using Dialogs;
using WinSQL.Logic;

namespace Dialogs2
{
	/// <summary>
	/// This class represents a dialog window used for creating a new local relationship 
	/// between two tables.
	/// </summary>
	public class NewLocalRelationshipDialog : BaseForm
	{
		private BorderedPanel headerPanel;

		private Label titleLabel;

		private BorderedPanel buttonPanel;

		private TransparentImageButton cancelButton;

		private TransparentImageButton okButton;

		private BorderedPanel mainPanel;

		private Label columnLabel;

		private GroupBox relationshipTypeGroupBox;

		private Label manyToOneDescriptionLabel;

		private RadioButton manyToOneRadioButton;

		private Label oneToManyDescriptionLabel;

		private RadioButton oneToManyRadioButton;

		private ImageComboBox secondaryColumnComboBox;

		private Label secondaryColumnLabel;

		private ImageComboBox secondaryTableComboBox;

		private Label secondaryTableLabel;

		private ImageComboBox columnComboBox;

		/// <summary>
		/// Set by PromptForRelationship and read when the secondary table's columns are loaded; it
		/// stays null until then.
		/// </summary>
		private Database3 database;

		/// <summary>
		/// Passed as the first argument of both SaveRelation calls.
		/// </summary>
		private string databaseText;

		/// <summary>
		/// Becomes true only when OkButton_Click reaches SaveRelation; cancelling or closing the
		/// dialog leaves it false.
		/// </summary>
		private bool relationshipCreated;

		/// <summary>
		/// The table the dialog was opened for; it is saved as the "one" side for one-to-many and
		/// as the second pair for many-to-one.
		/// </summary>
		private TableInfo parentTable;

		private IContainer components = null;

		/// <summary>
		/// This constructor builds the new relationship window.
		/// </summary>
		public NewLocalRelationshipDialog()
		{
			InitializeComponent();
			ApplyLocalizedStrings();
			cancelButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.CancelIcon);
			okButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.awU);
		}

		/// <summary>
		/// This function fills the data of the combobox regarding foreign key columns , 
		/// in such way that if the currentFKColumnName exists, it will be selected. 
		/// <param name="dbTable">The table from which you want to extract Foreign Key Columns List.</param>
		/// <param name="currentFKColumnName">The name of the Foreign Key Column that you want to be at selection.</param>
		/// </summary>
		private void FillColumnComboBox(TableInfo dbTable, string currentFKColumnName)
		{
			// Falls back to index 0 when no column is a key column and no requested name matches.
			int selectedFKColumnIndex = 0;
			for (int i = 0; i < dbTable.Columns.Count; i++)
			{
				DBColumn column = dbTable.Columns[i];
				int img;

				// With no requested name, the last primary-key column in table order wins, since
				// each key column overwrites the index; for example, key columns at positions 0
				// and 2 select 2.
				if (column.IsPartOfPk())
				{
					if (string.IsNullOrEmpty(currentFKColumnName))
						selectedFKColumnIndex = i;

					img = 251;
				}
				else
				{
					img = 27;
				}

				// A requested name, compared ignoring case, overrides the key-column choice; if
				// several columns match, the last one wins.
				if (!string.IsNullOrEmpty(currentFKColumnName) && currentFKColumnName.Equals(column.ColumnName, StringComparison.OrdinalIgnoreCase))
				{
					selectedFKColumnIndex = i;
				}


				ListItem item = new ListItem(column.ColumnName, img, column);
				columnComboBox.Items.Add(item);
			}
			columnComboBox.SelectedIndex = selectedFKColumnIndex;
		}

		/// <summary>
		/// This function fills the data of the combobox regarding secondary tables,
		/// in such way that if the currentFKTableName exists, it will be selected.
		/// </summary>
		/// <param name="dbTablesList">The tables available.</param>
		/// <param name="dbOtherTablesList">Another group of tables with similar parent or child relationship.</param>
		/// <param name="currentFKTableName">The name of the Foreign Key Table that you want to be at selection.</param>
		/// <param name="currentFKColumnName">The name of the Foreign Key Column that you want to be at selection.</param>
		private void FillSecondaryTableComboBox(List<TableInfo> dbTablesList, List<TableInfo> dbOtherTablesList, string currentFKTableName, string currentFKColumnName)
		{
			// Stays -1 when no table matches currentFKTableName, so no table is preselected.
			int num = -1;
			for (int i = 0; i < dbTablesList.Count; i++)
			{
				TableInfo dbtable = dbTablesList[i];
				ListItem value = new ListItem(dbtable.QuoteQualifiedName(LazyStringTable.E()), 57, dbtable);
				secondaryTableComboBox.Items.Add(value);
				// Only tables from dbTablesList can be preselected; index i equals the combo box
				// position because these items are added first.
				if (!string.IsNullOrEmpty(currentFKTableName) && dbtable.MatchesQualifiedName(currentFKTableName))
				{
					num = i;
				}
			}

			// Appended after the first list with a different image index, so they can be picked by
			// hand but are never preselected.
			foreach (TableInfo dbtable in dbOtherTablesList)
			{
				ListItem value = new ListItem(dbtable.QuoteQualifiedName(LazyStringTable.E()), 192, dbtable);
				secondaryTableComboBox.Items.Add(value);
			}

			if (num >= 0)
			{
				secondaryTableComboBox.SelectedIndex = num;
				// The change handler is not attached yet when this runs, because
				// PromptForRelationship subscribes only after filling, so it is called directly to
				// load the chosen table's columns.
				SecondaryTableComboBox_SelectedIndexChanged(null, null);
			}

			// Selects the first reloaded secondary column whose name matches exactly and
			// case-sensitively; if no table is selected, the handler does nothing and the column
			// list stays empty.
			if (!string.IsNullOrEmpty(currentFKColumnName))
			{
				SecondaryTableComboBox_SelectedIndexChanged(null, null);
				for (int j = 0; j < secondaryColumnComboBox.Items.Count; j++)
				{
					ListItem obj = secondaryColumnComboBox.Items[j] as ListItem;
					if (obj != null)
					{
						DBColumn dBColumn = obj.GetTag() as DBColumn;
						if (dBColumn != null && dBColumn.ColumnName.Equals(currentFKColumnName, StringComparison.Ordinal))
						{
							secondaryColumnComboBox.SelectedIndex = j;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Shows the New Local Relationship Dialog and returns true if everything goes well.
		/// </summary>
		/// <param name="qc">The database the tables belong to.</param>
		/// <param name="textDB">The name of the database textually shown.</param>
		/// <param name="table">The parent table that we want to start with, to create the relationship from.</param>
		/// <param name="tablesList">The table list with the relationship between tables, parent can be secondary table.</param>
		/// <param name="otherTablesList">The table list with the relationship between tables, child can be secondary table.</param>
		/// <param name="currentPKColumnName">The name of the Primary Key Column that you want to be at selection.</param>
		/// <param name="currentFKTableName">The name of the Foreign Key Table that you want to be at selection.</param>
		/// <param name="currentFKColumnName">The name of the Foreign Key Column that you want to be at selection.</param>
		/// <returns>True if a relationship was created.</returns>
		public bool PromptForRelationship(Database3 qc, string textDB, TableInfo table, List<TableInfo> tablesList, List<TableInfo> otherTablesList, string currentPKColumnName = "", string currentFKTableName = "", string currentFKColumnName = "")
		{
			// These fields must be set before filling, because the change handler reads database
			// when loading columns.
			database = qc;
			databaseText = textDB;
			parentTable = table;
			oneToManyDescriptionLabel.Text = table.QuoteQualifiedName(LazyStringTable.E()) + LazyStringTable.BFj();
			manyToOneDescriptionLabel.Text = table.QuoteQualifiedName(LazyStringTable.E()) + LazyStringTable.BFK();
			columnLabel.Text = LazyStringTable.BFk() + table.QuoteQualifiedName(LazyStringTable.E());
			titleLabel.Text = LazyStringTable.BFL() + table.QuoteQualifiedName(LazyStringTable.E());
			secondaryTableComboBox.Images = ImageCatalog.A().a();
			secondaryColumnComboBox.Images = ImageCatalog.A().a();
			columnComboBox.Images = ImageCatalog.A().a();
			// Parent columns are filled first so the secondary-column preselection can match
			// against the selected parent column's text.
			FillColumnComboBox(table, currentPKColumnName);
			FillSecondaryTableComboBox(tablesList, otherTablesList, currentFKTableName, currentFKColumnName);
			// Handlers are attached after the initial fill, so the selections made above do not
			// raise the event.
			secondaryTableComboBox.SelectedIndexChanged += SecondaryTableComboBox_SelectedIndexChanged;
			okButton.Click += OkButton_Click;
			// Blocks until OK hides the form or Cancel closes it; the return value is ignored and
			// relationshipCreated decides the result.
			ShowDialog();
			return relationshipCreated;
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			// Each missing selection passes its own message to Logger.a and returns, which keeps
			// the dialog open for another try.
			if (columnComboBox.SelectedIndex == -1)
			{
				Logger.a(WinSQL.Properties.Strings.YouMustSelectAColumnInTheTableForThisNewRelationsh);
				return;
			}

			if (secondaryTableComboBox.SelectedIndex == -1)
			{
				Logger.a(WinSQL.Properties.Strings.YouMustSelectATableAndAColumnForThisNewRelationshi);
				return;
			}

			if (secondaryColumnComboBox.SelectedIndex == -1)
			{
				Logger.a(WinSQL.Properties.Strings.YouMustSelectAColumnInTheSecondaryTableForThisNewR);
				return;
			}

			ListItem sourceStudioTreeNodeInfo = secondaryTableComboBox.Items[secondaryTableComboBox.SelectedIndex] as ListItem;
			ListItem sourceStudioTreeNodeInfo2 = secondaryColumnComboBox.Items[secondaryColumnComboBox.SelectedIndex] as ListItem;
			ListItem sourceStudioTreeNodeInfo3 = columnComboBox.Items[columnComboBox.SelectedIndex] as ListItem;
			// An item that is not a ListItem, or a tag of the wrong type below, ends the click
			// silently with nothing saved.
			if (sourceStudioTreeNodeInfo == null || sourceStudioTreeNodeInfo2 == null || sourceStudioTreeNodeInfo3 == null)
			{
				return;
			}

			DBColumn dBColumn = sourceStudioTreeNodeInfo3.GetTag() as DBColumn;
			DBColumn dBColumn2 = sourceStudioTreeNodeInfo2.GetTag() as DBColumn;
			TableInfo dBTable = sourceStudioTreeNodeInfo.GetTag() as TableInfo;
			if (dBTable == null || dBColumn == null || dBColumn2 == null)
			{
				return;
			}

			RelationStore dMLocalRelationship = new RelationStore();
			// One-to-many passes the parent pair first and the secondary pair second, and
			// many-to-one swaps them; for example, parent Orders.Id with secondary Lines.OrderId
			// gives (Orders, Id, Lines, OrderId) or (Lines, OrderId, Orders, Id).
			if (oneToManyRadioButton.Checked)
			{
				dMLocalRelationship.SaveRelation(databaseText, parentTable, dBColumn, dBTable, dBColumn2);
			}
			else
			{
				dMLocalRelationship.SaveRelation(databaseText, dBTable, dBColumn2, parentTable, dBColumn);
			}
			relationshipCreated = true;
			// Hiding ends the modal ShowDialog call in PromptForRelationship, which then returns
			// true.
			Hide();
		}

		private void SecondaryTableComboBox_SelectedIndexChanged(object sender, EventArgs args)
		{
			// With no item selected, nothing changes and the old column list is kept.
			if (secondaryTableComboBox.SelectedItem is ListItem sourceStudioTreeNodeInfo)
			{
				// Cleared first so no columns from an earlier table remain; if the tag is not a
				// TableInfo, the list is left empty.
				secondaryColumnComboBox.Items.Clear();
				int num = -1;
				// The selected parent column's display text is the match key; with no parent
				// column selected, nothing is preselected.
				ListItem sourceStudioTreeNodeInfo2 = columnComboBox.SelectedItem as ListItem;
				string value = sourceStudioTreeNodeInfo2?.Text;
				TableInfo dBTable = sourceStudioTreeNodeInfo.GetTag() as TableInfo;
				if (dBTable == null)
				{
					return;
				}
				// Columns are loaded again from the database each time the selection changes.
				List<DBColumn> columnList = dBTable.LoadColumns(database);
				int num2 = 0;
				foreach (DBColumn item in columnList)
				{
					ListItem value2 = new ListItem(item.ColumnName, 27, item);
					secondaryColumnComboBox.Items.Add(value2);
					// Case-insensitive match in which the last matching column is kept; for
					// example, parent column ID selects a secondary column named id.
					if (value != null &&  value.Equals(item.ColumnName, StringComparison.OrdinalIgnoreCase))
					{
						num = num2;
					}
					num2++;
				}
				if (num >= 0)
				{
					secondaryColumnComboBox.SelectedIndex = num;
				}
			}
		}

		/// <summary>
		/// This function changes the depiction of the strings according to robust languages desires.
		/// </summary>
		private void ApplyLocalizedStrings()
		{
			// Runs in the constructor; PromptForRelationship later replaces the title, column and
			// description labels with texts built around the parent table's name.
			titleLabel.Text = WinSQL.Properties.Strings.Label;
			cancelButton.Text = WinSQL.Properties.Strings.Cancel;
			okButton.Text = WinSQL.Properties.Strings.Ok;
			secondaryColumnLabel.Text = WinSQL.Properties.Strings.SecondaryFieldName;
			secondaryTableLabel.Text = WinSQL.Properties.Strings.SecondaryTableName;
			columnLabel.Text = WinSQL.Properties.Strings.Label;
			relationshipTypeGroupBox.Text = WinSQL.Properties.Strings.RelationshipType;
			manyToOneDescriptionLabel.Text = WinSQL.Properties.Strings.Label;
			manyToOneRadioButton.Text = WinSQL.Properties.Strings.ManyToOne;
			oneToManyDescriptionLabel.Text = WinSQL.Properties.Strings.Label;
			oneToManyRadioButton.Text = WinSQL.Properties.Strings.OneToMany;
			Text = WinSQL.Properties.Strings.NewLocalRelationship;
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
			headerPanel = new BorderedPanel();
			titleLabel = new Label();
			buttonPanel = new BorderedPanel();
			cancelButton = new TransparentImageButton();
			okButton = new TransparentImageButton();
			mainPanel = new BorderedPanel();
			secondaryColumnComboBox = new ImageComboBox();
			secondaryColumnLabel = new Label();
			secondaryTableComboBox = new ImageComboBox();
			secondaryTableLabel = new Label();
			columnComboBox = new ImageComboBox();
			columnLabel = new Label();
			relationshipTypeGroupBox = new GroupBox();
			manyToOneDescriptionLabel = new Label();
			manyToOneRadioButton = new RadioButton();
			oneToManyDescriptionLabel = new Label();
			oneToManyRadioButton = new RadioButton();
			headerPanel.SuspendLayout();
			buttonPanel.SuspendLayout();
			mainPanel.SuspendLayout();
			relationshipTypeGroupBox.SuspendLayout();
			SuspendLayout();
			headerPanel.Controls.Add(titleLabel);
			headerPanel.Dock = DockStyle.Top;
			headerPanel.Location = new Point(0, 0);
			headerPanel.Name = LazyStringTable.ado();
			headerPanel.Size = new Size(417, 39);
			headerPanel.TabIndex = 0;
			titleLabel.AutoSize = true;
			titleLabel.Font = new Font(LazyStringTable.pU(), 11f, FontStyle.Bold, GraphicsUnit.Point, 0);
			titleLabel.ForeColor = SystemColors.ControlDarkDark;
			titleLabel.Location = new Point(12, 9);
			titleLabel.Name = LazyStringTable.BFl();
			titleLabel.Size = new Size(50, 18);
			titleLabel.TabIndex = 0;
			titleLabel.Text = LazyStringTable.zA();
			buttonPanel.Controls.Add(cancelButton);
			buttonPanel.Controls.Add(okButton);
			buttonPanel.Dock = DockStyle.Bottom;
			buttonPanel.Location = new Point(0, 388);
			buttonPanel.Name = LazyStringTable.ahl();
			buttonPanel.Size = new Size(417, 47);
			buttonPanel.TabIndex = 1;
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.ImageAlign = ContentAlignment.MiddleLeft;
			cancelButton.Location = new Point(29, 11);
			cancelButton.Name = LazyStringTable.adK();
			cancelButton.Size = new Size(95, 28);
			cancelButton.TabIndex = 1;
			cancelButton.Text = LazyStringTable.aGW();
			cancelButton.TransparentColor = Color.White;
			cancelButton.UseVisualStyleBackColor = true;
			okButton.ImageAlign = ContentAlignment.MiddleLeft;
			okButton.Location = new Point(292, 11);
			okButton.Name = LazyStringTable.adk();
			okButton.Size = new Size(95, 28);
			okButton.TabIndex = 0;
			okButton.Text = LazyStringTable.aGV();
			okButton.TransparentColor = Color.White;
			okButton.UseVisualStyleBackColor = true;
			mainPanel.Controls.Add(secondaryColumnComboBox);
			mainPanel.Controls.Add(secondaryColumnLabel);
			mainPanel.Controls.Add(secondaryTableComboBox);
			mainPanel.Controls.Add(secondaryTableLabel);
			mainPanel.Controls.Add(columnComboBox);
			mainPanel.Controls.Add(columnLabel);
			mainPanel.Controls.Add(relationshipTypeGroupBox);
			mainPanel.Dock = DockStyle.Fill;
			mainPanel.Location = new Point(0, 39);
			mainPanel.Name = LazyStringTable.BFM();
			mainPanel.Size = new Size(417, 349);
			mainPanel.TabIndex = 2;
			secondaryColumnComboBox.DrawMode = DrawMode.OwnerDrawFixed;
			secondaryColumnComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			secondaryColumnComboBox.FormattingEnabled = true;
			secondaryColumnComboBox.Images = null;
			secondaryColumnComboBox.Location = new Point(12, 306);
			secondaryColumnComboBox.Name = LazyStringTable.BFm();
			secondaryColumnComboBox.Size = new Size(387, 21);
			secondaryColumnComboBox.TabIndex = 7;
			secondaryColumnLabel.AutoSize = true;
			secondaryColumnLabel.Location = new Point(15, 290);
			secondaryColumnLabel.Name = LazyStringTable.aAk();
			secondaryColumnLabel.Size = new Size(112, 13);
			secondaryColumnLabel.TabIndex = 6;
			secondaryColumnLabel.Text = LazyStringTable.BFN();
			secondaryTableComboBox.DrawMode = DrawMode.OwnerDrawFixed;
			secondaryTableComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			secondaryTableComboBox.FormattingEnabled = true;
			secondaryTableComboBox.Images = null;
			secondaryTableComboBox.Location = new Point(12, 264);
			secondaryTableComboBox.Name = LazyStringTable.BFn();
			secondaryTableComboBox.Size = new Size(387, 21);
			secondaryTableComboBox.TabIndex = 5;
			secondaryTableLabel.AutoSize = true;
			secondaryTableLabel.Location = new Point(15, 248);
			secondaryTableLabel.Name = LazyStringTable.zA();
			secondaryTableLabel.Size = new Size(116, 13);
			secondaryTableLabel.TabIndex = 4;
			secondaryTableLabel.Text = LazyStringTable.BFO();
			columnComboBox.DrawMode = DrawMode.OwnerDrawFixed;
			columnComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			columnComboBox.FormattingEnabled = true;
			columnComboBox.Images = null;
			columnComboBox.Location = new Point(12, 206);
			columnComboBox.Name = LazyStringTable.BFo();
			columnComboBox.Size = new Size(387, 21);
			columnComboBox.TabIndex = 3;
			columnLabel.AutoSize = true;
			columnLabel.Location = new Point(15, 190);
			columnLabel.Name = LazyStringTable.BFP();
			columnLabel.Size = new Size(35, 13);
			columnLabel.TabIndex = 1;
			columnLabel.Text = LazyStringTable.zA();
			relationshipTypeGroupBox.Controls.Add(manyToOneDescriptionLabel);
			relationshipTypeGroupBox.Controls.Add(manyToOneRadioButton);
			relationshipTypeGroupBox.Controls.Add(oneToManyDescriptionLabel);
			relationshipTypeGroupBox.Controls.Add(oneToManyRadioButton);
			relationshipTypeGroupBox.Location = new Point(12, 6);
			relationshipTypeGroupBox.Name = LazyStringTable.aAV();
			relationshipTypeGroupBox.Size = new Size(393, 177);
			relationshipTypeGroupBox.TabIndex = 0;
			relationshipTypeGroupBox.TabStop = false;
			relationshipTypeGroupBox.Text = LazyStringTable.BFp();
			manyToOneDescriptionLabel.Location = new Point(127, 107);
			manyToOneDescriptionLabel.Name = LazyStringTable.BFQ();
			manyToOneDescriptionLabel.Size = new Size(260, 59);
			manyToOneDescriptionLabel.TabIndex = 3;
			manyToOneDescriptionLabel.Text = LazyStringTable.zA();
			manyToOneRadioButton.AutoSize = true;
			manyToOneRadioButton.Font = new Font(LazyStringTable.aAt(), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			manyToOneRadioButton.Location = new Point(17, 103);
			manyToOneRadioButton.Name = LazyStringTable.BFq();
			manyToOneRadioButton.Size = new Size(103, 17);
			manyToOneRadioButton.TabIndex = 2;
			manyToOneRadioButton.Text = LazyStringTable.BFR();
			manyToOneRadioButton.UseVisualStyleBackColor = true;
			oneToManyDescriptionLabel.Location = new Point(127, 25);
			oneToManyDescriptionLabel.Name = LazyStringTable.BFr();
			oneToManyDescriptionLabel.Size = new Size(260, 59);
			oneToManyDescriptionLabel.TabIndex = 1;
			oneToManyDescriptionLabel.Text = LazyStringTable.zA();
			oneToManyRadioButton.AutoSize = true;
			oneToManyRadioButton.Checked = true;
			oneToManyRadioButton.Font = new Font(LazyStringTable.aAt(), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			oneToManyRadioButton.Location = new Point(17, 21);
			oneToManyRadioButton.Name = LazyStringTable.BFS();
			oneToManyRadioButton.Size = new Size(104, 17);
			oneToManyRadioButton.TabIndex = 0;
			oneToManyRadioButton.TabStop = true;
			oneToManyRadioButton.Text = LazyStringTable.BFs();
			oneToManyRadioButton.UseVisualStyleBackColor = true;
			AcceptButton = okButton;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			CancelButton = cancelButton;
			ClientSize = new Size(417, 435);
			Controls.Add(mainPanel);
			Controls.Add(buttonPanel);
			Controls.Add(headerPanel);
			Name = LazyStringTable.BFT();
			StartPosition = FormStartPosition.CenterParent;
			Text = LazyStringTable.BFt();
			headerPanel.ResumeLayout(false);
			headerPanel.PerformLayout();
			buttonPanel.ResumeLayout(false);
			mainPanel.ResumeLayout(false);
			mainPanel.PerformLayout();
			relationshipTypeGroupBox.ResumeLayout(false);
			relationshipTypeGroupBox.PerformLayout();
			ResumeLayout(false);
		}
	}
}
