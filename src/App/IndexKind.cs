/*
 * Internal list of three index kinds; Clustered is zero and so the default.
 */
namespace App
{
	internal enum IndexKind
	{
		Clustered,
		Unclustered,
		Hash
	}
}
