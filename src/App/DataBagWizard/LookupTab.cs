namespace App.DataBagWizard
{
	/// <summary>
	/// The tabs of the lookup window.
	/// </summary>
	public enum LookupTab
	{
		Tables,
		Fields,
		Data
	}
}
