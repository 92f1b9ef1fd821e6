namespace App.DataBagWizard
{
    /// <summary>
    /// Sort direction of a column.
    /// </summary>
    enum SortOrder2
    {
        So,
        SP,
        Sp
    }
}
