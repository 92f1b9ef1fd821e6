namespace Styling
{
    /// <summary>
    /// The colours of a strip: its background (A) and its active (a) and inactive (B) tabs.
    /// </summary>
    public class PanelItem
    {
        private readonly GradientColorBase background = new GradientColorBase();

        private readonly GradientItem activeTab = new GradientItem();

        private readonly GradientItem inactiveTab = new GradientItem();

        public GradientColorBase A() => background;

        public GradientItem a() => activeTab;

        public GradientItem B() => inactiveTab;
    }
}
