namespace Dialogs2
{
	/// <summary>
	/// One key and its value in a key/value grid.
	/// </summary>
	public class ConnectionCredentials : EntityBase
	{
		public ConnectionCredentials(string key, string value)
			: base(key, value)
		{
		}
	}
}
