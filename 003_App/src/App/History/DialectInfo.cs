namespace App.History
{
    public class DialectInfo
    {
        public string Text;
        public bool IsCached;
        public bool PreserveCase;
        public bool IsValidated;

        // The names other callers use for the delimiter text.
        public string StatementSeparator => Text;
        public string Separator => Text;
        public string BatchSeparator => Text;

        public string GetNormalizedText()
        {
            if (!this.PreserveCase)
            {
                // Lowercases by current culture rules; a null Text throws here.
                return this.Text.ToLower();
            }
            return this.Text;
        }
    }
}
