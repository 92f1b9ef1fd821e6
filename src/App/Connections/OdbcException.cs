using System;

namespace App.Connections
{
	/// <summary>
	/// A failed call into the ODBC layer (or a catalog lookup built on it); the message carries the
	/// driver's diagnostics.
	/// </summary>
	public class OdbcException : Exception
	{
		public OdbcException()
		{
		}

		public OdbcException(string message) : base(message)
		{
		}
	}
}
