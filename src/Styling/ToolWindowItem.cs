namespace Styling
{
    /// <summary>
    /// The colours of a tool window's strip: those of a PanelItem plus its active (A) and inactive (a) captions.
    /// </summary>
    public class ToolWindowItem : PanelItem
    {
        private readonly GradientItem activeCaption = new GradientItem();

        private readonly GradientItem inactiveCaption = new GradientItem();

        public new GradientItem A() => activeCaption;

        public new GradientItem a() => inactiveCaption;
    }
}
