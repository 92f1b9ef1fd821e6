namespace App.Editing
{
    /// <summary>
    /// How a layer lines up against its target; bx is the default of LayerBlender's blend mode and filter.
    /// </summary>
    public enum ad
    {
        bx
    }
}
