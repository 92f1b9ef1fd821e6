namespace Styling
{
    /// <summary>
    /// The colours of a palette's panel.
    /// </summary>
    public class PanelColors
    {
        private readonly GradientColorBase background = new GradientColorBase();

        public GradientColorBase GetBackground() => background;
    }
}
