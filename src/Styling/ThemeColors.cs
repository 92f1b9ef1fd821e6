namespace Styling
{
    /// <summary>
    /// A theme built by App.Editing.ThemeBuilder: the colours of the auto-hide strip (A) and of the pane strips (a).
    /// </summary>
    public class ThemeColors
    {
        private readonly PanelItem autoHideStrip = new PanelItem();

        private readonly PaneStripColors paneStrips = new PaneStripColors();

        public PanelItem A() => autoHideStrip;

        public PaneStripColors a() => paneStrips;
    }
}
