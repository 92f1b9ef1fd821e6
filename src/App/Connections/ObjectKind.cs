namespace App.Connections
{
	/// <summary>
	/// Kind of a database object held in a backup file: HF table ('T'), HG procedure ('P'), Hf view
	/// ('V'), Hg trigger ('R'), HH anything else.
	/// </summary>
	internal enum ObjectKind
	{
		HF,
		HG,
		Hf,
		Hg,
		HH
	}
}
