namespace Controls
{
	/// <summary>
	/// Told by a criteria grid each time its rows change, so the owner can rebuild its SQL text.
	/// </summary>
	public interface ChangeListener
	{
		void OnChanged();
	}
}
