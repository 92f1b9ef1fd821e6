using Resources2;

namespace App.Editing2
{
    /// <summary>
    /// Texts of the export and import panels. They are hidden strings: each reads the string table's
    /// slot of the same name.
    /// </summary>
    internal static class DbLanguage
    {
        internal static string ATableShouldBeCreatedWithTheNameNEthereExport => LazyStringTable.ATableShouldBeCreatedWithTheNameNEthereExport();
        internal static string E => LazyStringTable.E();
        internal static string FieldDoesnTExist => LazyStringTable.FieldDoesnTExist();
        internal static string Hx => LazyStringTable.Hx();
        internal static string K => LazyStringTable.K();
        internal static string k => LazyStringTable.k();
        internal static string Nz => LazyStringTable.Nz();
        internal static string Source => LazyStringTable.Source();
        internal static string Wf => LazyStringTable.Wf();
    }
}
