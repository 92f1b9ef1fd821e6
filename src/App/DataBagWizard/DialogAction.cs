namespace App.DataBagWizard
{
    /// <summary>
    /// What a wizard was asked to do, or what the user chose in it: the print wizard's mode
    /// (script, catalog or result grid) and the Finish step of the import pages.
    /// </summary>
    public enum DialogAction
    {
        Default,
        PrintQuery,
        ViewResults,
        PrintResults,
        Cancelled,
        Finish
    }
}
