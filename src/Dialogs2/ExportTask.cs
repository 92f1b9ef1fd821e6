using WinSQL.Gui;

namespace Dialogs2
{
    /// <summary>
    /// An INSERT-script export that the script dialogs run on a worker thread and may stop.
    /// </summary>
    public interface ExportTask
    {
        string Export(ExportToScriptDataHolder holder);

        void Cancel();
    }
}
