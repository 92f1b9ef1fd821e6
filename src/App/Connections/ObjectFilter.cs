namespace App.Connections
{
	/// <summary>
	/// Overloads accept either a ProcedureInfo or a TableInfo.
	/// </summary>
	public interface ObjectFilter
	{
		bool Accept(ProcedureInfo table);

		bool Accept(TableInfo table);
	}
}
