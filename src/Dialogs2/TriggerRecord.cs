using System.Collections.Generic;

namespace Dialogs2
{
	/// <summary>
	/// One input control of a plugin's administrative task: what control it is, where it stands,
	/// what it lists and how its value goes into the task's SQL.
	/// </summary>
	public class TriggerRecord
	{
		/// <summary>Kind of list: an array of values or an SQL query.</summary>
		public string Caption;

		/// <summary>Control type: checkbox, combobox, textbox, listbox, checklistbox or label.</summary>
		public string Host;

		/// <summary>Control bounds as "left,top,width,height".</summary>
		public string Address;

		/// <summary>Text put after each value.</summary>
		public string Protocol;

		/// <summary>Text put before each value.</summary>
		public string Method;

		/// <summary>Name of the control whose change refreshes this one.</summary>
		public string Source;

		/// <summary>Separator between the values of a row.</summary>
		public string Format;

		/// <summary>Text closing the row.</summary>
		public string Encoding;

		/// <summary>Text opening the row.</summary>
		public string Language;

		/// <summary>Label text.</summary>
		public string Region;

		/// <summary>Label bounds as "left,top,width,height".</summary>
		public string Zone;

		/// <summary>Status bar hint.</summary>
		public string Version;

		/// <summary>SQL filling the list.</summary>
		public string Notes;

		/// <summary>The values of the list, or what the value stands for.</summary>
		public string Summary;

		/// <summary>Row number of the placeholder this control fills.</summary>
		public int Order;

		/// <summary>Group of the control inside its row.</summary>
		public int Retries;

		/// <summary>
		/// Splits a comma-separated list; the parts are trimmed and empty parts are dropped.
		/// </summary>
		public List<string> SplitFields(string text)
		{
			List<string> list = new List<string>();
			if (string.IsNullOrEmpty(text))
			{
				return list;
			}
			foreach (string part in text.Split(','))
			{
				string value = part.Trim();
				if (value.Length > 0)
				{
					list.Add(value);
				}
			}
			return list;
		}

		/// <summary>
		/// Reads "left,top,width,height"; false when there are not four whole numbers.
		/// </summary>
		public bool TryParseRange(string text, out int left, out int top, out int width, out int height)
		{
			left = top = width = height = 0;
			if (string.IsNullOrEmpty(text))
			{
				return false;
			}
			string[] parts = text.Split(',');
			return parts.Length == 4
				&& int.TryParse(parts[0].Trim(), out left)
				&& int.TryParse(parts[1].Trim(), out top)
				&& int.TryParse(parts[2].Trim(), out width)
				&& int.TryParse(parts[3].Trim(), out height);
		}
	}
}
