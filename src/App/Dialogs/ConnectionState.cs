/*
 * Three connection states; None is zero and so the default.
 */
namespace App.Dialogs
{
	public enum ConnectionState
	{
		None,
		Open,
		Closed
	}
}
