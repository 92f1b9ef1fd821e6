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
		/// Rows done in percent of all rows; 0 while the total is not known.
		/// </summary>
		public int GetPercent()
		{
			return Total > 0 ? (int)(Current * 100 / Total) : 0;
		}
	}
}
