using System.Drawing;

namespace Styling
{
    /// <summary>
    /// A gradient with the colour of the text drawn on it (Bli), such as a tab or a caption.
    /// </summary>
    public class GradientItem : GradientColorBase
    {
        public Color Bli { get; set; } = SystemColors.ControlText;
    }
}
