/*
 * Converts between report file names and their numbered parts. The path constructor splits a name
 * such as "012_3_1.sql" on underscores into PageNumber, Revision and Part. BuildFilePath joins
 * such numbers back into a name inside Directory, adding revision and part only when positive. The
 * session file is recognized by its name and left unparsed.
 */
namespace App.Connections {
    using System;
    using System.IO;
    using App.Core;
    using App.Editing;

    public class ConnectionInfo {
        private const string SessionFileName = "LastSession.xml";
        public int PageNumber;
        public string Extension;
        public string Directory;
        public int Revision;
        public int Part;

        /// <summary>
        /// The extension is cut off before splitting. Each part goes through int.TryParse, which
        /// leaves 0 on failure, so "012_x.sql" gives page 12, revision 0, part 0. Parts after the
        /// third are ignored.
        /// </summary>
        public ConnectionInfo(string path) {
            var info = new FileInfo(path);
            Extension = info.Extension;
            Directory = info.DirectoryName;
            var name = info.Name;
            // For the session file only Extension and Directory are set, and the numbers stay 0.
            if (name.Equals("LastSession.xml")) {
                return;
            }

            name = name.Substring(0, name.Length - Extension.Length);
            char[] separators = {'_'};
            var parts = name.Split(separators);
            if (parts.Length > 0) {
                _ = int.TryParse(parts[0], out PageNumber);
            }

            if (parts.Length > 1) {
                _ = int.TryParse(parts[1], out Revision);
            }

            if (parts.Length > 2) {
                _ = int.TryParse(parts[2], out Part);
            }
        }

        /// <summary>
        /// Directory always comes from the report folder, and a page number of zero or less throws.
        /// </summary>
        public ConnectionInfo(string extension, int pageNumber, int revision = 0, int part = 0) {
            if (pageNumber <= 0) {
                throw new OdbcException("index must be > 0");
            }

            PageNumber = pageNumber;
            Revision = revision;
            Part = part;
            Extension = extension;
            Directory = FileHelper.GetReportFolder();
        }

        public static string GetSessionFilePath() {
            return Path.Combine(FileHelper.GetReportFolder(), "LastSession.xml");
        }

        public string GetFilePath() {
            return BuildFilePath(Extension, PageNumber, Revision, Part);
        }

        /// <summary>
        /// A revision or part of -1 takes this instance's value. Part is written only when revision
        /// is positive, so page 7, revision 0, part 4 gives only the padded page number and
        /// extension.
        /// </summary>
        public string BuildFilePath(string extension, int pageNumber, int revision = 0, int part = 0) {
            if (revision == -1) {
                revision = Revision;
            }

            if (part == -1) {
                part = Part;
            }

            if (revision <= 0) {
                var fileName = FileHelper.PadLeftTo(pageNumber + "", 3, '0') + extension;
                return Path.Combine(Directory, fileName);
            }

            if (part <= 0) {
                var revisionFileName = FileHelper.PadLeftTo(pageNumber + "", 3, '0') + "_" + revision + extension;
                return Path.Combine(Directory, revisionFileName);
            }

            var partFileName = FileHelper.PadLeftTo(pageNumber + "", 3, '0') + "_" + revision + "_" + part + extension;
            return Path.Combine(Directory, partFileName);
        }
    }
}
