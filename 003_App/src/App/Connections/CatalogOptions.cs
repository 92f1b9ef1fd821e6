namespace App.Connections
{
    /// <summary>
    /// Each field takes its default from the resource string table whenever an instance is created.
    /// </summary>
    public class CatalogOptions
    {
        public bool IsDefault = false;
        public string PrefixText = Resources2.LazyStringTable.GetString1567();
        public string QuoteText = Resources2.LazyStringTable.GetString1568();
        public string AliasKeyword = Resources2.LazyStringTable.GetString1569();
        public string JoinKeyword = Resources2.LazyStringTable.GetString1570();
        public string Delimiter = Resources2.LazyStringTable.GetString23();
    }
}
