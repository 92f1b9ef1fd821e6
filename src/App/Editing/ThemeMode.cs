namespace App.Editing
{
    /// <summary>
    /// The theme asked of ThemeBuilder.A; every mode gets the theme built from the system colours.
    /// </summary>
    public enum ThemeMode
    {
    }
}
