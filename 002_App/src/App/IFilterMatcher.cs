namespace App
{
	/// <summary>
	/// Overloads accept either a QualifiedTable or a DbTable.
	/// </summary>
	public interface IFilterMatcher
	{
		bool Matches(QualifiedTable table);

		bool Matches(DbTable table);
	}
}
