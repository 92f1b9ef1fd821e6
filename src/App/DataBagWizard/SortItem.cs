namespace App.DataBagWizard
{
    /// <summary>
    /// One entry of a column's sort list.
    /// </summary>
    class SortItem
    {
    }
}
