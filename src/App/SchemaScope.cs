/*
 * Two schema scopes; Global is zero and so the default.
 */
namespace App
{
	public enum SchemaScope
	{
		Global,
		Local
	}
}
