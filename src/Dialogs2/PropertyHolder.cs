using Resources2;

namespace Dialogs2
{
    /// <summary>
    /// Texts of the INSERT-script export. They are hidden strings: each reads the string table's
    /// slot of the same name.
    /// </summary>
    internal static class PropertyHolder
    {
        internal static string ExportToInserScriptDialog_Template_DefaultFile => LazyStringTable.ExportToInserScriptDialog_Template_DefaultFile();
    }
}
