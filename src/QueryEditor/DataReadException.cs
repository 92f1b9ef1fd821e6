using System;

namespace QueryEditor
{
	/// <summary>
	/// Reading a column value of the current row failed; carries the driver's message and its
	/// SQL states next to the text of the failed step.
	/// </summary>
	public class DataReadException : Exception
	{
		public readonly string Detail;
		public readonly string States;

		public DataReadException(string message, string detail, string states) : base(message + " " + detail)
		{
			Detail = detail;
			States = states;
		}
	}
}
