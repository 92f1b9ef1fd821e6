/*
 * Five priority levels ordered from Lowest 0 to Highest 4, so numeric comparison follows rank.
 */
namespace App.Sessions
{
	public enum Priority
	{
		Lowest,
		Low,
		Medium,
		High,
		Highest
	}
}
