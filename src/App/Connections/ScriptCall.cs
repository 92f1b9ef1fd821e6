using System.Collections.Generic;

namespace App.Connections
{
	/// <summary>
	/// One wnsFunc_ call found in a script: its name and its quoted arguments.
	/// </summary>
	public class ScriptCall
	{
		public string Name;

		public List<string> Arguments = new List<string>();
	}
}
