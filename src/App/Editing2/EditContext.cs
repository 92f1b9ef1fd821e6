namespace App.Editing2
{
	/// <summary>
	/// What an editor or viewer control is made in (EditorBase.CreateEditor / CreateViewer). The
	/// editors that exist read nothing from it.
	/// </summary>
	public class EditContext
	{
	}
}
