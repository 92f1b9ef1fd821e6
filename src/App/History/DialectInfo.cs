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

        // The obfuscated names of Text, IsCached and PreserveCase, which QueryEditorForm and
        // SqlTokenizer read.
        public string agW => Text;
        public bool agw => IsCached;
        public bool agX => PreserveCase;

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
