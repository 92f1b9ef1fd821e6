namespace App.DataBagWizard
{
    /// <summary>
    /// Receives the text the user picked in a completion list, to insert it into the editor.
    /// </summary>
    public delegate void SelectionCallback(string text);
}
