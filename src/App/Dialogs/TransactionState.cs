/*
 * Four transaction states numbered 0 to 3; Idle is the default.
 */
namespace App.Dialogs
{
	public enum TransactionState
	{
		Idle,
		Running,
		Paused,
		Done
	}
}
