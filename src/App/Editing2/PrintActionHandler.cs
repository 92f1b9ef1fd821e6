using App.DataBagWizard;

namespace App.Editing2
{
    /// <summary>
    /// Told the print mode each time one is chosen on the mode page.
    /// </summary>
    internal delegate void PrintActionHandler(DialogAction action);
}
