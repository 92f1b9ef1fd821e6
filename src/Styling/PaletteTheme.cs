namespace Styling
{
    /// <summary>
    /// The look of a ColorPalette.
    /// </summary>
    public class PaletteTheme
    {
        private readonly PaletteColors colors = new PaletteColors();

        public PaletteColors GetColors() => colors;
    }
}
