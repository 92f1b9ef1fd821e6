/*
 * Feature settings come as opposing pairs numbered 0 to 23, then 25 to 27.
 */
namespace App.Dialogs
{
	public enum FeatureFlags
	{
		AllowNull,
		DenyNull,
		AllowEmpty,
		DenyEmpty,
		Trim,
		NoTrim,
		Cache,
		NoCache,
		Lock,
		Unlock,
		Audit,
		NoAudit,
		Verbose,
		Quiet,
		Strict,
		Lenient,
		Indexed,
		Unindexed,
		Encrypted,
		Plain,
		Compressed,
		Uncompressed,
		ReadOnly,
		Writable,
		/// <summary>
		/// The explicit 25 leaves 24 without a member; Persistent and Archived follow as 26 and 27.
		/// </summary>
		Temporary = 25,
		Persistent,
		Archived
	}
}
