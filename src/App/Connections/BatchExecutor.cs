/*
 * Splits SQL script text into statements at a dialect's delimiter, in one of two ways. In the
 * streaming mode, Open creates a reader and ReadUntil pulls lines until a delimiter. Text left
 * after an inline delimiter goes into pendingText and is consumed by the next call. ReadLines,
 * CountLines and ReadNextLine all drive ReadUntil. In the in-memory mode, FindMatches stores the
 * script in Content and fills ranges with start/length pairs, which GetSegment slices by index.
 * Close releases the reader and is also called by the finalizer.
 */
namespace App.Connections {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using App.Core;
    using App.History;

    public class BatchExecutor {
        /// <summary>
        /// Start/length pairs into Content, one per statement in script order, rebuilt by each
        /// FindMatches call.
        /// </summary>
        private readonly List<PageRange> ranges = new List<PageRange>();
        /// <summary>
        /// Text after an inline delimiter on the last line read; the next ReadUntil uses it before
        /// reading a new line.
        /// </summary>
        private string pendingText;
        private StreamReader reader;
        /// <summary>
        /// Script after the first SqlFormatter call, before the optional transform and lowering, so
        /// segments keep their original case.
        /// </summary>
        protected string Content;

        /// <summary>
        /// Can be called repeatedly: once reader is null it returns at once, and ReadUntil then
        /// gives its default.
        /// </summary>
        public void Close() {
            if (reader == null) {
                return;
            }

            reader.Close();
            reader.Dispose();
            reader = null;
        }

        ~BatchExecutor() {
            Close();
        }

        /// <summary>
        /// Stops at the first "" from ReadUntil, which it returns at end of input because "" is
        /// passed as the default.
        /// </summary>
        public List<string> ReadLines(DialectInfo dialect) {
            var statements = new List<string>();
            while (true) {
                var statement = ReadUntil(dialect, "");
                if (statement.Equals("")) {
                    break;
                }

                statements.Add(statement);
            }

            return statements;
        }

        /// <summary>
        /// Uses the connection profile from AppSettings as the dialect and passes null as the
        /// default, so null marks end of input.
        /// </summary>
        public string ReadNextLine() {
            return ReadUntil(AppSettings.GetInstance().GetConnectionProfile(), null);
        }

        /// <summary>
        /// Returns text up to the next delimiter, without the delimiter. With ";" and IsCached off,
        /// the line "select 1; select 2" returns "select 1" and keeps " select 2" for the next
        /// call. Lines with no delimiter are appended with "\n".
        /// </summary>
        public string ReadUntil(DialectInfo dialect, string defaultValue) {
            if (reader == null) {
                return defaultValue;
            }

            var sb = new StringBuilder();
            var carried = string.IsNullOrEmpty(pendingText) ? null : pendingText;

            pendingText = null;
            var delimiter = dialect.GetNormalizedText();
            string line;
            while ((line = carried ?? reader.ReadLine()) != null) {
                // Carried text skips the SqlFormatter call because its line already went through
                // it.
                if (carried == null) {
                    line = SqlFormatter.A().a(line, true);
                }

                carried = null;
                var compareLine = !dialect.PreserveCase ? line.ToLower() : line;
                // With IsCached set, a line ends the statement only if it equals the delimiter
                // once trimmed, and that line is dropped.
                if (dialect.IsCached && compareLine.Trim().Equals(delimiter)) {
                    return sb.ToString();
                }

                // Otherwise the delimiter may sit anywhere in the line, and the part before it
                // closes the statement.
                if (!dialect.IsCached) {
                    var position = compareLine.IndexOf(delimiter, StringComparison.Ordinal);
                    if (position >= 0) {
                        _ = sb.Append(line.Substring(0, position));
                        pendingText = line.Substring(position + delimiter.Length);
                        return sb.ToString();
                    }
                }

                _ = sb.Append(line).Append("\n");
            }

            // The loop ends only at end of stream, so empty text gives defaultValue, while a last
            // statement without a delimiter is still returned.
            return sb.Length == 0 && reader.EndOfStream ? defaultValue : sb.ToString();
        }

        /// <summary>
        /// Consumes the reader exactly as ReadLines does but only counts the statements.
        /// </summary>
        public int CountLines(DialectInfo dialect) {
            var count = 0;
            while (true) {
                var statement = ReadUntil(dialect, "");
                if (statement.Equals("")) {
                    break;
                }

                count++;
            }

            return count;
        }

        /// <summary>
        /// Needs FindMatches to have set Content. An index past the last range gives "". Start and
        /// length are clamped to Content: with length 10, a range at 8 of length 5 yields the 2
        /// characters from 8.
        /// </summary>
        public string GetSegment(int index) {
            var sourceText = Content;
            if (index >= ranges.Count) {
                return "";
            }

            var range = ranges[index];
            Debug.Assert(range.Start() >= 0);
            if (range.Start() + range.Length() <= sourceText.Length) {
                Debug.Assert(
                    range.Start() + range.Length() <= sourceText.Length,
                    "Count = " + ranges.Count + ", index = " + index +
                    " startIndex = " + range.Start() + " charsToCopy = " + range.Length() + " sourceText = " + sourceText);
            }

            var start = Math.Min(range.Start(), sourceText.Length);
            return sourceText.Substring(start, Math.Min(range.Length(), sourceText.Length - start));
        }

        /// <summary>
        /// True when only spaces or tabs lie between the match and a line break or the text's end
        /// on both sides; "  go \n" passes, "x go" fails.
        /// </summary>
        private bool IsAloneOnLine(string text, int matchLength, int position) {
            var length = text.Length;
            for (var j = position + matchLength; j < length; j++) {
                var c = text[j];
                if (c is ' ' or '\t') {
                    continue;
                }

                if (c is '\r' or '\n') {
                    break;
                }

                return false;
            }

            for (var j = position - 1; j >= 0; j--) {
                var c2 = text[j];
                if (c2 is ' ' or '\t') {
                    continue;
                }

                if (c2 is '\r' or '\n') {
                    break;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Same forward scan as IsAloneOnLine without the backward one, so text may precede the
        /// match on its line.
        /// </summary>
        private bool IsFollowedByLineEnd(string text, int matchLength, int position) {
            var length = text.Length;
            for (var j = position + matchLength; j < length; j++) {
                var c = text[j];
                if (c is ' ' or '\t') {
                    continue;
                }

                if (c is '\r' or '\n') {
                    break;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the number of ranges, at least one. Matches rejected by the IsCached or
        /// IsValidated checks stay inside the surrounding statement.
        /// </summary>
        public int FindMatches(string script, DialectInfo dialect) {
            ranges.Clear();
            script = SqlFormatter.A().A(script);
            Content = script;
            // Without delimiter text the whole script is a single range.
            if (string.IsNullOrEmpty(dialect.Text)) {
                var item = new PageRange();
                item.Start(0);
                item.Length(script.Length);
                ranges.Add(item);
                return ranges.Count;
            }

            var length = script.Length;
            if (AppSettings.GetInstance().LoadPreferences().k()) {
                script = SqlFormatter.A().B(script, true);
            }

            // Offsets below come from this transformed script but index into Content, so the
            // lengths may differ by at most two.
            Debug.Assert(Math.Abs(length - script.Length) <= 2);
            var delimiter = dialect.GetNormalizedText();
            if (!dialect.PreserveCase) {
                script = script.ToLower();
            }

            // offset is where the current remainder of script starts in Content; text gathers
            // skipped prefixes not yet placed in a range.
            var offset = 0;
            var delimiterLength = delimiter.Length;
            var text = "";
            while (true) {
                var skipped = false;
                var position = script.IndexOf(delimiter, StringComparison.Ordinal);
                if (position >= 0) {
                    // With delimiter "go" and IsCached in "a go b\ngo\nc": the first "go" is not
                    // alone, so text becomes "a go" and offset 4. The next sits at 3 in the rest,
                    // giving start 0 and length 7. The tail "\nc" becomes the last range, at 9
                    // with length 2.
                    if (dialect.IsCached && !IsAloneOnLine(script, delimiterLength, position)) {
                        skipped = true;
                        text += script.Substring(0, position + delimiterLength);
                    }

                    // Checked only when the match was not already skipped, so its prefix enters
                    // text once.
                    if (dialect.IsValidated && !skipped && !IsFollowedByLineEnd(script, delimiterLength, position)) {
                        skipped = true;
                        text += script.Substring(0, position + delimiterLength);
                    }

                    if (!skipped) {
                        var item2 = new PageRange();
                        if (text.Length > 0) {
                            item2.Start(offset - text.Length);
                            item2.Length(position + text.Length);
                            text = "";
                        }
                        else {
                            item2.Start(offset);
                            item2.Length(position);
                        }

                        ranges.Add(item2);
                    }

                    // Accepted and skipped matches alike move past the delimiter.
                    offset = offset + position + delimiterLength;
                    script = script.Substring(position + delimiterLength);
                    continue;
                }

                if (position != -1) {
                    continue;
                }

                // The remainder after the last delimiter always becomes a range, of length 0 when
                // the script ends in a delimiter.
                var item3 = new PageRange();
                if (text.Length > 0) {
                    item3.Start(offset - text.Length);
                    item3.Length(text.Length + script.Length);
                }
                else {
                    item3.Start(offset);
                    item3.Length(script.Length);
                }

                ranges.Add(item3);
                break;
            }

            return ranges.Count;
        }

        /// <summary>
        /// A missing file returns false and leaves any open reader alone. Otherwise the old reader
        /// is closed and pendingText cleared so none of its text carries over. If creation fails,
        /// the error is logged and reader stays null.
        /// </summary>
        public bool Open(string path) {
            if (!File.Exists(path)) {
                return false;
            }

            Close();
            pendingText = null;
            try {
                reader = new StreamReader(path);
            }
            catch (Exception ex) {
                Logger.WriteLog(Logger.LogLevel.Persistent, "Error occured while opening file '" + path + "'. " + ex.Message);
                return false;
            }

            return true;
        }
    }
}
