using App.Dialogs;
using App.Search;
using Localization;

namespace App
{
    public class StoreFactory
    {
        public enum StoreKind
        {
            Memory = 1,
            Hybrid = 2,
            Disk = 3
        }

        /// <summary>
        /// Only Memory and Disk are handled; Hybrid and any other value reach the exception, which
        /// includes the kind in its message.
        /// </summary>
        public static ICatalog CreateStore(StoreKind kind)
        {
            if (kind == StoreKind.Memory)
            {
                return new OdbcDatabase();
            }
            else if (kind == StoreKind.Disk)
            {
                return new DiskStore();
            }
            else throw new DataException(StringTable.GetString336() + kind);
        }
    }
}
