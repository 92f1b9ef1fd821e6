/*
 * Maps between session file paths and the session id, variant and revision held in their names.
 * The path constructor reads the numbers back from a file name, and the numeric constructor places
 * an instance in the directory from Serializer.j(). BuildPath composes the name from the id text
 * made by Serializer.a, an optional variant and revision separated by the GetString150 text, and
 * the extension.
 */
using System;
using System.IO;
using System.Linq;
using App.Dialogs;
using Localization;

namespace App.Sessions
{
    public class SessionFile
    {
        private const String DefaultFileName = "LastSession.xml";

        public int SessionId;
        public String Extension;
        public String Directory;
        public int Variant;
        public int Revision;
        public SessionFile(String path)
        {
            FileInfo info = new FileInfo(path);
            this.Extension = info.Extension;
            this.Directory = info.DirectoryName;
            String name = info.Name;
            // The StringTable.GetString148() name, the same one GetDefaultPath uses, returns early
            // and leaves SessionId, Variant and Revision at 0.
            if (name.Equals(StringTable.GetString148()))
            {
                return;
            }
            // The extension is cut off and the rest is split on '_', so "012_3_7.sql" gives
            // SessionId 12, Variant 3 and Revision 7. A part that fails int.TryParse sets its
            // field to 0, and parts past the third are ignored.
            name = name.Substring(0, name.Length - this.Extension.Length);
            char[] separators = { '_' };
            String[] parts = name.Split(separators);
            if (parts.Length > 0)
            {
                int.TryParse(parts[0], out this.SessionId);
            }
            if (parts.Length > 1)
            {
                int.TryParse(parts[1], out this.Variant);
            }
            if (parts.Length > 2)
            {
                int.TryParse(parts[2], out this.Revision);
            }
        }
        public SessionFile(String extension, int sessionId, int variant = 0, int revision = 0)
        {
            // Ids of zero or below are rejected with a DataException.
            if (sessionId <= 0)
            {
                throw new DataException(StringTable.GetString149());
            }
            this.SessionId = sessionId;
            this.Variant = variant;
            this.Revision = revision;
            this.Extension = extension;
            this.Directory = Serializer.j();
        }

        public static String GetDefaultPath()
        {
            return Path.Combine(Serializer.j(), StringTable.GetString148());
        }

        public String GetPath()
        {
            return this.BuildPath(this.Extension, this.SessionId, this.Variant, this.Revision);
        }

        public String BuildPath(String extension, int sessionId, int variant = 0, int revision = 0)
        {
            // Passing -1 for variant or revision takes this instance's stored value.
            if (variant == -1)
            {
                variant = this.Variant;
            }
            if (revision == -1)
            {
                revision = this.Revision;
            }
            // A variant of 0 or below gives just the id text plus the extension and ignores
            // revision. A revision of 0 or below drops only the revision. For variant 2 and
            // revision 5, the name is the id text, separator, 2, separator, 5, extension.
            if (variant <= 0)
            {
                String shortName = Serializer.a(string.Concat(sessionId), 3, '0') + extension;
                return Path.Combine(this.Directory, shortName);
            }
            if (revision <= 0)
            {
                String variantName = String.Concat(Serializer.a(string.Concat(sessionId), 3, '0'), StringTable.GetString150(), variant, extension);
                return Path.Combine(this.Directory, variantName);
            }
            String fullName = String.Concat(Serializer.a(string.Concat(sessionId), 3, '0'), StringTable.GetString150(), variant, StringTable.GetString150(), revision, extension);
            return Path.Combine(this.Directory, fullName);
        }
    }
}
