namespace Data.Generation
{
    public class ExportResult
    {
        public string Label;
        public int Index;
        public DataType Parent;
        public long Offset;

        /// <summary>
        /// Label stays null and Index and Offset stay zero until assigned.
        /// </summary>
        public ExportResult(DataType parent)
        {
            this.Parent = parent;
        }
    }
}
