namespace App.DataBagWizard
{
    /// <summary>
    /// Pages of the print wizard.
    /// </summary>
    internal enum WizardPage
    {
        ModePage,
        TablesPage,
        OutputPage
    }
}
