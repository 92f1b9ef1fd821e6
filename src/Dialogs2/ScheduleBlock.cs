using System.Collections.Generic;

namespace Dialogs2
{
	/// <summary>
	/// An administrative task of a plugin: its menu name, title, SQL template with "?" placeholders
	/// and the input controls that fill them.
	/// </summary>
	public class ScheduleBlock
	{
		/// <summary>Menu text of the task.</summary>
		public string ScheduleName;

		/// <summary>SQL template; each "?" is filled by the row of the same number.</summary>
		public string Owner;

		/// <summary>Window title.</summary>
		public string Note;

		public bool IsEnabled = true;

		public readonly List<TriggerRecord> Entries = new List<TriggerRecord>();

		/// <summary>
		/// The highest row number among the entries, 0 when there are none.
		/// </summary>
		public int MaxInterval()
		{
			int max = 0;
			foreach (TriggerRecord entry in Entries)
			{
				if (entry.Order > max)
				{
					max = entry.Order;
				}
			}
			return max;
		}
	}
}
