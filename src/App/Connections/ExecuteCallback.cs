namespace App.Connections
{
	/// <summary>
	/// Reports a numeric code with a message and detail text.
	/// </summary>
	public delegate void ExecuteCallback(int code, string message, string detail);
}
