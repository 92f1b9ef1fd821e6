using App.Dialogs;
using App.Search;
using Localization;

namespace App
{
    [global::System.Serializable]
    public class TableRef
    {
        public TableRef()
        {
            this.Offset = -1;
            this.Length = -1;
        }

        public string Name { get; set; }

        public string Alias { get; set; }

        /// <summary>
        /// -1 in Offset and Length marks a reference that has no position yet, as set by the
        /// constructor.
        /// </summary>
        public int Offset { get; set; }

        public int Length { get; set; }

        public bool IsNull { get; set; }

        public string Qualify()
        {
            return this.Name + StringTable.GetString255() + AppContext.A().b().C() + StringTable.GetString256() + Serializer.A(this.Name, '_');
        }
    }
}
