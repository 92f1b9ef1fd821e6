namespace App.Core {
    using System.Collections.Generic;
    using App.Connections;

    internal class TemplateParser
    {
        private readonly string text;

        internal TemplateParser(string text) { this.text = text; }

        internal List<SchemaField> LoadPages() {
            string pattern = Resources2.LazyStringTable.TextEntry2597();
            List<SchemaField> fields = new List<SchemaField>();
            List<ParamMatch> matches = new RegexMatcher().MatchAll(this.text, pattern);
            foreach(ParamMatch match in matches) {
                if(match.Label == null) {
                    continue;
                }
                // Trim strips every leading and trailing brace, so doubled braces also parse,
                // while SchemaField still gets the untrimmed label.
                string inner = match.Label.Trim(new char[]{'{', '}'});
                string[] parts = inner.Split(new char[]{ '|'});
                // Extra or missing separators drop the placeholder silently, but empty parts are
                // kept.
                if(parts.Length != 3) {
                    continue;
                }
                SchemaField field = new SchemaField(match.Label, parts[0], parts[1], parts[2]);
                fields.Add(field);
            }
            return fields;
        }
    }
}
