using App.Editing;

namespace QueryEditor
{
    /// <summary>
    /// The style of a palette for one state; App.Editing.StyleItemCollection holds one for each state slot.
    /// </summary>
    public class StateStyle
    {
        private readonly Styling.ColorPalette palette;

        private readonly StateKind state;

        public StateStyle(Styling.ColorPalette palette, StateKind state)
        {
            this.palette = palette;
            this.state = state;
        }
    }
}
