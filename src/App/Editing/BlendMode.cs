namespace App.Editing
{
    /// <summary>
    /// How a layer lines up against its target; Normal is the default of LayerBlender's blend mode and filter.
    /// </summary>
    public enum BlendMode
    {
        Normal
    }
}
