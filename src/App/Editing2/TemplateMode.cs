namespace App.Editing2
{
	/// <summary>
	/// What the last wizard page does with the settings: run without saving them, save them as a
	/// template and run, or only save them.
	/// </summary>
	public enum TemplateMode
	{
		DoNotSave,
		SaveAndRun,
		SaveOnly
	}
}
