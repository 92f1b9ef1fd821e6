/*
 * Predicate that gets a row as a long and returns true or false.
 */
namespace App
{
	public delegate bool RowPredicate(long row);
}
