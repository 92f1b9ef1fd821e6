namespace WinSQL.Logic
{
	/// <summary>
	/// How a test-data field gets its values: Jm random values of the column's type, Jl values
	/// taken from a column of another table, Jn no value (the database fills the column).
	/// </summary>
	public enum FieldValueSource
	{
		Jm,
		Jl,
		Jn
	}
}
