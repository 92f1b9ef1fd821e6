using System;

namespace App.Editing
{
	/// <summary>
	/// Reports a misuse caught by Guard: the original exception travels as the inner exception and
	/// gives its message.
	/// </summary>
	public class WrappedException : Exception
	{
		public WrappedException(Exception inner) : base(inner.Message, inner)
		{
		}
	}
}
