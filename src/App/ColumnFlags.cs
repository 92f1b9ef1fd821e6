/*
 * Column attributes numbered 0 to 5 in order, then Computed 8, Virtual 16 and Reserved 10000.
 */
using System;

namespace App
{
	public enum ColumnFlags
	{
		None,
		Nullable,
		Key,
		Indexed,
		Unique,
		Hidden,
		Computed = 8,
		Virtual = 16,
		Reserved = 10000
	}
}
