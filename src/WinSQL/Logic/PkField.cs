namespace WinSQL.Logic
{
    [global::System.Serializable]
    public class PkField
    {
        public PkField()
        {
            this.Sequence = -1;
            this.FieldNumInTable = -1;
        }

        public string FieldName { get; set; }

        public string PkName { get; set; }

        /// <summary>
        /// -1 in Sequence and FieldNumInTable marks a reference that has no position yet, as set by the
        /// constructor.
        /// </summary>
        public int Sequence { get; set; }

        public int FieldNumInTable { get; set; }

        public bool OnlyInModel { get; set; }

        /// <summary>
        /// Set when the key column comes from a unique index, not from the driver's primary key.
        /// </summary>
        public bool DueToUniqueIndex { get; set; }
    }
}
