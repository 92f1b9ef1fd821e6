/*
 * Sort directions; Default is zero, and Custom comes last.
 */
namespace App.Sessions
{
	public enum SortOrder
	{
		Default,
		Ascending,
		Descending,
		Custom
	}
}
