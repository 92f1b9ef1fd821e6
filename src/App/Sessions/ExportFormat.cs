/*
 * Three export formats; Csv is zero and so the default.
 */
namespace App.Sessions
{
	public enum ExportFormat
	{
		Csv,
		Xml,
		Json
	}
}
