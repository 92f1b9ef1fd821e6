namespace Styling
{
    /// <summary>
    /// The strip colours of the panes: documents (A) and tool windows (a).
    /// </summary>
    public class PaneStripColors
    {
        private readonly PanelItem documents = new PanelItem();

        private readonly ToolWindowItem toolWindows = new ToolWindowItem();

        public PanelItem A() => documents;

        public ToolWindowItem a() => toolWindows;
    }
}
