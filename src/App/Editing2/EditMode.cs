namespace App.Editing2
{
	/// <summary>
	/// How a column editor is shown: not at all, or as the import log.
	/// </summary>
	public enum EditMode
	{
		None,
		ImportLog
	}
}
