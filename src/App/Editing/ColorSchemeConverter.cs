using System.ComponentModel;

namespace App.Editing
{
    /// <summary>
    /// Lets the designer's property grid expand a ColorSettings into its colours.
    /// </summary>
    public class ColorSchemeConverter : ExpandableObjectConverter
    {
    }
}
