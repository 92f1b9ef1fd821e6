namespace WinSQL.Logic
{
	/// <summary>
	/// How a test-data field gets its values: RandomValues: random values of the column's type, FromOtherTable: values
	/// taken from a column of another table, NoValue: no value (the database fills the column).
	/// </summary>
	public enum FieldValueSource
	{
		RandomValues,
		FromOtherTable,
		NoValue
	}
}
