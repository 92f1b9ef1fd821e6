namespace QueryEditor
{
    /// <summary>
    /// A pane a layer stands on: the source, overlay and mask of App.Editing.LayerBlender.
    /// LayerBlender only keeps and hands back references to it.
    /// </summary>
    public class LayerPane
    {
    }
}
