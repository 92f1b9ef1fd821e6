using System.ComponentModel;

namespace Styling
{
    /// <summary>
    /// Lets the designer's property grid expand a GradientColorBase into its colours and
    /// direction.
    /// </summary>
    public class GradientTypeConverter : ExpandableObjectConverter
    {
    }
}
