namespace App.Connections
{
	/// <summary>
	/// Progress of a running export: rows done, rows in all, and whether it has finished.
	/// </summary>
	public class ProgressInfo
	{
		public long Current;

		public long Total;

		public bool Completed;

		/// <summary>
		/// The rows done so far, as the progress display shows them.
		/// </summary>
		public int GetPercent()
		{
			return (int)Current;
		}
	}
}
