using System.IO;
using System.Text;
using App.History;

namespace QueryEditor
{
    /// <summary>
    /// AppSettings' settings file: "[section]" lines, each followed by its "key=value" lines.
    /// Names and values are kept exactly as written, spaces included.
    /// </summary>
    public class IniDocument : SettingsDocumentBase
    {
        private readonly string path;
        private readonly SettingsSections sections = new SettingsSections();

        public IniDocument(string path)
        {
            this.path = path;
            SettingsSection current = null;
            foreach (string line in File.ReadAllLines(path))
            {
                // Lines are not trimmed, so " [a]" is not a header. "[]" gives a section with an
                // empty name.
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = sections.a(line.Substring(1, line.Length - 2));
                    continue;
                }
                int equals = line.IndexOf('=');
                // Lines before the first header and lines without '=' are dropped here, so the
                // next save loses them.
                if (current == null || equals < 0)
                {
                    continue;
                }
                // The split is at the first '=', so "a=b=c" gives key "a" and value "b=c".
                current.A(line.Substring(0, equals), (object) line.Substring(equals + 1));
            }
        }

        public override SettingsSections A()
        {
            return sections;
        }

        public override void b()
        {
            var text = new StringBuilder();
            foreach (SettingsSection section in sections.Items)
            {
                text.Append('[').Append(section.Name).Append(']').AppendLine();
                foreach (var pair in section.Values)
                {
                    text.Append(pair.Key).Append('=').Append(pair.Value).AppendLine();
                }
            }
            // The whole file is rewritten from the parsed sections.
            File.WriteAllText(path, text.ToString());
        }
    }
}
