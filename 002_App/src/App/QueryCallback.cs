namespace App
{
	/// <summary>
	/// Reports a numeric code with a message and detail text.
	/// </summary>
	public delegate void QueryCallback(int code, string message, string detail);
}
