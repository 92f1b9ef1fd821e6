namespace App.Connections
{
	/// <summary>
	/// One object stored in a backup package: its kind letter (KindCode: T table, V view, P procedure,
	/// R trigger), the entry's file name (EntryName), the folder it is extracted to (Folder) and, for tables,
	/// its column list (ColumnNames). Entries sort by sortKey, -1 until it is set.
	/// </summary>
	public class DatabaseObject
	{
		public string KindCode;
		public string EntryName;
		public string Folder;
		public string ColumnNames;
		internal int sortKey = -1;
	}
}
