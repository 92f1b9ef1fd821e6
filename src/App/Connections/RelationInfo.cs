namespace App.Connections
{
	/// <summary>
	/// Plain data holder with no logic. Fields start as null and false.
	/// </summary>
	public class RelationInfo
	{
		public string Alias;
		public bool IsQuoted;
		public TableInfo OwnerTable;
	}
}
