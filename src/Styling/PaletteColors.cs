namespace Styling
{
    /// <summary>
    /// The colour sets of a palette theme.
    /// </summary>
    public class PaletteColors
    {
        private readonly PanelColors panel = new PanelColors();

        public PanelColors GetPanel() => panel;
    }
}
