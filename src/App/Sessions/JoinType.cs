/*
 * Five SQL join types; Inner is zero and so the default.
 */
namespace App.Sessions
{
	public enum JoinType
	{
		Inner,
		Left,
		Right,
		Full,
		Cross
	}
}
