namespace App.Connections
{
	/// <summary>
	/// The role of a statement parameter or procedure column: the ODBC SQL_PARAM_* codes (as the
	/// driver reports them), and the kinds the program adds for parameters whose value is read
	/// from a file, for identity columns and for unknown codes.
	/// </summary>
	public enum ColumnType
	{
		Unknown = 0,
		Input = 1,
		InputOutput = 2,
		ResultColumn = 3,
		Output = 4,
		ReturnValue = 5,
		InputOutputStream = 8,
		OutputStream = 16,
		BinaryFile = 32,
		TextFile = 64,
		FileContent = 128,
		hE = FileContent,
		Identity = 256,
		Invalid = -1
	}
}
