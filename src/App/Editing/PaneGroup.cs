namespace App.Editing
{
    /// <summary>
    /// The group of panes a layer is combined into (the target of LayerBlender.ConfigureTarget).
    /// LayerBlender only keeps and hands back a reference to it.
    /// </summary>
    public class PaneGroup
    {
    }
}
