namespace Dialogs
{
	/// <summary>
	/// Progress callback of a comparison run: receives the step message and the percent done, and
	/// answers true when the run is to stop.
	/// </summary>
	public delegate bool ComparisonBase(string message, int percent);
}
