namespace App.Connections
{
    /// <summary>
    /// What a backend's catalog supports and which of its types stand for strings, integers,
    /// decimals and dates, registered once per backend name; the value conversions and the quote
    /// character take their defaults from the resource string table whenever an instance is created.
    /// </summary>
    public class CatalogOptions
    {
        public bool SupportsCatalog = false;
        public string ValueToString = Resources2.LazyStringTable.GetString1567();
        public string ValueToNumber = Resources2.LazyStringTable.GetString1568();
        public string ValueToDate = Resources2.LazyStringTable.GetString1569();
        public string JoinKeyword = Resources2.LazyStringTable.GetString1570();
        public string QuoteChar = Resources2.LazyStringTable.GetString23();
        public string StringTypeName;
        public string IntegerTypeName;
        public string DecimalTypeName;
        public string DateTimeTypeName;
    }
}
