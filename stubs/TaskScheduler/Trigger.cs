// Part of the Microsoft.Win32.TaskScheduler stand-in (see TaskService.cs).
using System;
using System.Globalization;
using System.Xml;

namespace Microsoft.Win32.TaskScheduler
{
	/// <summary>
	/// When a task runs.
	/// </summary>
	public abstract class Trigger
	{
		public bool Enabled { get; set; } = true;

		public DateTime StartBoundary { get; set; } = DateTime.Now;

		/// <summary>
		/// The first firing strictly after the given time, DateTime.MinValue when there is none.
		/// </summary>
		internal abstract DateTime NextAfter(DateTime time);

		internal abstract XmlElement ToXml(XmlDocument document);

		internal static Trigger FromXml(XmlElement element)
		{
			// Every trigger element is read back as a daily trigger, unlike the library, which
			// keeps each trigger's own type.
			DailyTrigger trigger = new DailyTrigger();
			trigger.StartBoundary = DateTime.Parse(element.SelectSingleNode("StartBoundary").InnerText, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
			trigger.Enabled = element.SelectSingleNode("Enabled")?.InnerText != "false";
			trigger.DaysInterval = short.Parse(element.SelectSingleNode("ScheduleByDay/DaysInterval")?.InnerText ?? "1", CultureInfo.InvariantCulture);
			return trigger;
		}
	}

	/// <summary>
	/// Runs a task every DaysInterval days at the time of day of StartBoundary.
	/// </summary>
	public sealed class DailyTrigger : Trigger
	{
		public short DaysInterval { get; set; } = 1;

		internal override DateTime NextAfter(DateTime time)
		{
			if (!Enabled || DaysInterval < 1)
			{
				return DateTime.MinValue;
			}
			DateTime next = StartBoundary;
			if (next > time)
			{
				return next;
			}
			long periods = (long)((time - next).TotalDays / DaysInterval) + 1;
			next = next.AddDays(periods * DaysInterval);
			while (next <= time)
			{
				next = next.AddDays(DaysInterval);
			}
			return next;
		}

		internal override XmlElement ToXml(XmlDocument document)
		{
			XmlElement element = document.CreateElement("CalendarTrigger");
			XmlElement start = document.CreateElement("StartBoundary");
			start.InnerText = StartBoundary.ToString("s", CultureInfo.InvariantCulture);
			element.AppendChild(start);
			XmlElement enabled = document.CreateElement("Enabled");
			enabled.InnerText = Enabled ? "true" : "false";
			element.AppendChild(enabled);
			XmlElement schedule = document.CreateElement("ScheduleByDay");
			XmlElement interval = document.CreateElement("DaysInterval");
			interval.InnerText = DaysInterval.ToString(CultureInfo.InvariantCulture);
			schedule.AppendChild(interval);
			element.AppendChild(schedule);
			return element;
		}
	}
}
