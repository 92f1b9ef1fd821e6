/*
 * Internal name matching modes: exact, partial, prefix or suffix.
 */
namespace App.Sessions
{
	internal enum LookupMode
	{
		Exact,
		Partial,
		Prefix,
		Suffix
	}
}
