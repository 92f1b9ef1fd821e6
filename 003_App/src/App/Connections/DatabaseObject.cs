namespace App.Connections
{
	/// <summary>
	/// One object stored in a backup package: its kind letter (Je: T table, V view, P procedure,
	/// R trigger), the entry's file name (JF), the folder it is extracted to (Jf) and, for tables,
	/// its column list (Jd). Entries sort by sortKey, -1 until it is set.
	/// </summary>
	public class DatabaseObject
	{
		public string Je;
		public string JF;
		public string Jf;
		public string Jd;
		internal int sortKey = -1;
	}
}
