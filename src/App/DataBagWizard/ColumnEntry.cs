/*
 * Holds a column name with an optional owner and table. The constructor sets all three through the
 * setters, and matching getters read them back. ToString builds the label that the lookup form
 * draws in its field list and that CommitSelection may later strip and quote.
 */
namespace App.DataBagWizard
{
	public class ColumnEntry
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string column;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string table;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string owner;
		public ColumnEntry(string column, string owner, string table)
		{
			this.SetColumn(column);
			this.SetOwner(owner);
			this.SetTable(table);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public string GetColumn()
		{
			return this.column;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetColumn(string value)
		{
			this.column = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public string GetTable()
		{
			return this.table;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetTable(string value)
		{
			this.table = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public string GetOwner()
		{
			return this.owner;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetOwner(string value)
		{
			this.owner = value;
		}

		/// <summary>
		/// Owner takes precedence over table. With owner dbo, table orders and column id, the
		/// result is dbo, the name separator, then id. The table is used only when the owner is
		/// null or empty, and with neither the bare column is returned.
		/// </summary>
		public override string ToString()
		{
			if (!string.IsNullOrEmpty(this.GetOwner()))
			{
				return this.GetOwner() + Resources2.LazyStringTable.GetNameSeparator() + this.GetColumn();
			}
			if (string.IsNullOrEmpty(this.GetTable()))
			{
				return this.GetColumn();
			}
			return this.GetTable() + Resources2.LazyStringTable.GetNameSeparator() + this.GetColumn();
		}
	}
}
