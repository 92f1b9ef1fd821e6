/*
 * Relation cardinalities, each with a loose variant; None is zero.
 */
namespace App
{
	public enum RelationKind
	{
		None,
		OneToOne,
		OneToOneLoose,
		OneToMany,
		OneToManyLoose
	}
}
