/*
 * Describes an opened package: creation text, entry count, label and two free text fields.
 */
namespace App.Connections
{
	public class ExportSummary
	{
		public string CreatedOn { get; set; }

		public int ItemCount { get; set; }

		public string Label { get; set; }

		public string Description { get; set; }

		public string Comment { get; set; }
	}
}
