namespace App.DataBagWizard
{
    /// <summary>
    /// What the save-as-executable wizard collected: the results to embed or the connection
    /// string to query with, the output file and the texts shown by the executable.
    /// </summary>
    internal class ExeBuildOptions
    {
        internal string QueryResults;
        internal string ConnectionString;
        internal string OutputFileName;
        internal string RegisteredUser;
        internal string DateFormat;
        internal string NumberFormat;
        internal string Remarks;
        internal string CreatedOn;
        internal bool IncludeSqlQuery;
        internal int GridCount;
    }
}
