/*
 * Splits text into blocks around a delimiter taken from the search options, in two ways. Open and
 * FindNext stream a file line by line, returning one block per call and carrying any text after a
 * mid-line delimiter over to the next call; FindAll and CountMatches drain that stream. Search
 * instead cuts an in-memory text into segments stored as start and length pairs, which GetSegment
 * reads back from sourceText. MatchResult and RegexSearch wrap case-insensitive regular-expression
 * matches with exclusive end indexes.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Localization;

namespace App.Sessions
{
    public class TextFinder
    {
        /// <summary>
        /// Segments from the last Search; each IndexPair holds a start in sourceText and, in End, a
        /// length rather than an end index.
        /// </summary>
        private readonly System.Collections.Generic.List<IndexPair> segments = new System.Collections.Generic.List<IndexPair>();
        /// <summary>
        /// Rest of a line after a delimiter found mid-line, fed back as the first line of the next
        /// FindNext call.
        /// </summary>
        private string pendingText;
        private StreamReader reader;
        /// <summary>
        /// Normalized text from the last Search, taken before comment removal and lowercasing;
        /// GetSegment cuts from it.
        /// </summary>
        protected string sourceText;

        /// <summary>
        /// Nulls the reader after closing it, so later calls do nothing and FindNext returns its
        /// end marker.
        /// </summary>
        public void CloseReader()
        {
            if (reader == null)
            {
                return;
            }

            reader.Close();
            reader.Dispose();
            reader = null;
        }

        ~TextFinder()
        {
            CloseReader();
        }

        /// <summary>
        /// Drains the open reader, passing StringTable.GetString151() as the end marker and
        /// stopping when it comes back; afterwards the reader sits at its end.
        /// </summary>
        public System.Collections.Generic.List<string> FindAll(global::App.Search.SearchOptions options) {
            System.Collections.Generic.List<string> results = new System.Collections.Generic.List<string>();
            while (true) {
                string block = FindNext(options, StringTable.GetString151());
                if (block.Equals(StringTable.GetString151())) {
                    break;
                }
                results.Add(block);
            }
            return results;
        }

        /// <summary>
        /// Passes a null end marker, so a drained or unopened reader yields null.
        /// </summary>
        public string FindNextDefault()
        {
            return FindNext(global::App.Search.AppContext.GetInstance().GetSearchOptions(), null);
        }

        /// <summary>
        /// Accumulates lines into a block until a delimiter ends it. With WholeLine, a line whose
        /// trimmed text equals the delimiter ends the block and is dropped. Otherwise the first
        /// occurrence anywhere in a line ends it: text before the delimiter joins the block and the
        /// rest becomes pendingText. Lines without a delimiter are appended, each followed by
        /// StringTable.GetString54(). Example with ';' and WholeLine off: lines 'a' and 'b;c' give
        /// 'a', the separator and 'b', with 'c' left pending.
        /// </summary>
        public string FindNext(global::App.Search.SearchOptions options, string endMarker)
        {
            if (reader == null)
            {
                return endMarker;
            }

            StringBuilder block = new StringBuilder();
            string line = null;
            // An empty leftover, as when the delimiter ended the line, is dropped, so the next
            // block starts on the following line.
            if (!string.IsNullOrEmpty(pendingText))
            {
                line = pendingText;
            }

            // Cleared after use so the same leftover is never processed twice.
            pendingText = null;
            string delimiter = options.GetDelimiter();
            while (line != null || (line = reader.ReadLine()) != null)
            {
                line = TextNormalizer.GetInstance().NormalizeLine(line, true);
                if (!options.CaseSensitive)
                {
                    // Matching runs on a lowered copy while substrings are cut from the line
                    // itself, so the block keeps its original case.
                    string lowerLine = line.ToLower();
                    if (options.WholeLine && lowerLine.Trim().Equals(delimiter))
                    {
                        return block.ToString();
                    }

                    if (!options.WholeLine)
                    {
                        int index = lowerLine.IndexOf(delimiter, StringComparison.Ordinal);
                        if (index >= 0)
                        {
                            block.Append(line.Substring(0, index));
                            pendingText = line.Substring(index + delimiter.Length);
                            return block.ToString();
                        }
                    }
                }
                else
                {
                    if (options.WholeLine && line.Trim().Equals(delimiter))
                    {
                        return block.ToString();
                    }

                    if (!options.WholeLine)
                    {
                        int index = line.IndexOf(delimiter, StringComparison.Ordinal);
                        if (index >= 0)
                        {
                            block.Append(line.Substring(0, index));
                            pendingText = line.Substring(index + delimiter.Length);
                            return block.ToString();
                        }
                    }
                }

                block.Append(line).Append(StringTable.GetString54());
                line = null;
            }

            // Reaching the end with nothing collected returns endMarker. An empty block returned
            // mid-stream, as between two adjacent delimiters, is an empty string instead.
            if (block.Length == 0 && reader.EndOfStream)
            {
                return endMarker;
            }

            return block.ToString();
        }

        public int CountMatches(global::App.Search.SearchOptions options) {
            int count = 0;
            while (true) {
                string block = FindNext(options, StringTable.GetString151());
                if (block.Equals(StringTable.GetString151())) {
                    break;
                }
                count++;
            }
            return count;
        }

        /// <summary>
        /// Returns StringTable.GetString43() for an index past the last segment. Start and length
        /// are clamped to sourceText, so a segment that reaches past the text is cut short.
        /// </summary>
        public string GetSegment(int index)
        {
            string text = sourceText;
            if (index >= segments.Count)
            {
                return StringTable.GetString43();
            }

            var segment = segments[index];
            System.Diagnostics.Debug.Assert(segment.Start >= 0);
            if (segment.Start + segment.End <= text.Length)
            {
                string message = StringTable.GetString152() + segments.Count + StringTable.GetString153() + index + StringTable.GetString154() + segment.Start + StringTable.GetString155() + segment.End + StringTable.GetString156() + text;
                System.Diagnostics.Debug.Assert(segment.Start + segment.End <= text.Length, message);
            }
            int start = Math.Min(segment.Start, text.Length);
            return text.Substring(start, Math.Min(segment.End, text.Length - start));
        }

        /// <summary>
        /// True when only spaces or tabs lie between the delimiter and the line break or text edge
        /// on both sides. For example, a delimiter preceded by 'x' on its line fails.
        /// </summary>
        private bool IsDelimiterOnOwnLine(string text, int delimiterLength, int position)
        {
            int length = text.Length;
            char ch;
            int after = position + delimiterLength;
            while (after < length)
            {
                ch = text[after];
                if (ch == ' ' || ch == '\t')
                {
                    after++;
                    continue;
                }

                if (ch == '\r' || ch == '\n')
                {
                    break;
                }

                return false;
            }

            int before = position - 1;
            while (before >= 0)
            {
                ch = text[before];
                if (ch == ' ' || ch == '\t')
                {
                    before--;
                    continue;
                }

                if (ch == '\r' || ch == '\n')
                {
                    break;
                }

                return false;
            }

            return true;
        }

        private bool IsDelimiterAtLineEnd(string text, int delimiterLength, int position)
        {
            int length = text.Length;
            int after = position + delimiterLength;
            while (after < length)
            {
                char ch = text[after];
                if (ch == ' ' || ch == '\t')
                {
                    after++;
                    continue;
                }

                if (ch == '\r'
                    || ch == '\n')
                {
                    break;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Cuts the text at each accepted delimiter and returns the segment count. A delimiter that
        /// fails the WholeLine or AtLineEnd test is rejected, and the text up to and including it
        /// is kept in skipped, so it becomes the head of the next accepted segment. Example with
        /// WholeLine and ';' over x;y, a line break, ;, a line break, z: the first ';' is rejected,
        /// and the segments are (0, 4) for x;y plus a line break and (5, 2) for the last line break
        /// and z.
        /// </summary>
        public int Search(string text, global::App.Search.SearchOptions options) {
            segments.Clear();
            text = TextNormalizer.GetInstance().Normalize(text);
            sourceText = text;

            if (string.IsNullOrEmpty(options.Delimiter)) {
                IndexPair whole = new IndexPair();
                whole.Start = 0;
                whole.End = text.Length;
                segments.Add(whole);
            }
            else
            {
                int originalLength = text.Length;
                // Comment removal and lowercasing apply only to the copy being scanned. The
                // offsets are later applied to sourceText, and the assertion expects comment
                // removal to change the length by at most two characters.
                if (global::App.Search.AppContext.GetInstance().GetSettings().IgnoreComments()) {
                    text = TextNormalizer.GetInstance().RemoveComments(text, true);
                }
                System.Diagnostics.Debug.Assert(System.Math.Abs(originalLength - text.Length) <= 2);
                string delimiter = options.GetDelimiter();
                if (!options.CaseSensitive) {
                    text = text.ToLower();
                }
                int offset = 0;
                int delimiterLength = delimiter.Length;
                string skipped = StringTable.GetString43();
                while (true) {
                    bool rejected = false;
                    int position = text.IndexOf(delimiter, StringComparison.Ordinal);
                    if (position >= 0) {
                        if (options.WholeLine) {
                            if (!this.IsDelimiterOnOwnLine(text, delimiterLength, position)) {
                                rejected = true;
                                skipped += text.Substring(0, position + delimiterLength);
                            }
                        }
                        if (options.AtLineEnd && !rejected) {
                            if (!this.IsDelimiterAtLineEnd(text, delimiterLength, position)) {
                                rejected = true;
                                skipped += text.Substring(0, position + delimiterLength);
                            }
                        }
                        if (!rejected) {
                            IndexPair segment = new IndexPair();
                            if (skipped.Length > 0)
                            {
                                segment.Start = offset - skipped.Length;
                                segment.End = position + skipped.Length;
                                skipped = StringTable.GetString43();
                            }
                            else
                            {
                                segment.Start = offset;
                                segment.End = position;
                            }
                            segments.Add(segment);
                        }
                        // Offset advances past the delimiter whether or not it was accepted, so it
                        // stays the absolute index of the remaining text's first character.
                        offset = offset + position + delimiterLength;
                        text = text.Substring(position + delimiterLength);
                    } else if (position == -1) {
                        IndexPair last = new IndexPair();
                        if (skipped.Length > 0)
                        {
                            last.Start = offset - skipped.Length;
                            last.End = skipped.Length + text.Length;
                        }
                        else
                        {
                            last.Start = offset;
                            last.End = text.Length;
                        }
                        segments.Add(last);
                        break;
                    }
                }
            }
            return segments.Count;
        }

        /// <summary>
        /// Returns false without touching the current reader when the file is missing. Otherwise
        /// the old reader is closed and pendingText is cleared before opening, so the new file
        /// starts with no leftover; a failed open is logged and leaves no reader.
        /// </summary>
        public bool Open(string path)
        {
            if (!File.Exists(path))
            {
                return false;
            }

            CloseReader();
            pendingText = null;
            try
            {
                reader = new StreamReader(path);
            }
            catch (Exception ex)
            {
                Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.GetString157() + path + StringTable.GetString158() + ex.Message);
                return false;
            }

            return true;
        }
    }

    public class MatchResult
    {
        public int EndIndex;

        public int StartIndex;

        public string Value;

        public bool Success;
    }

    public class RegexSearch
    {
        /// <summary>
        /// Returns 1 and fills result on a case-insensitive match, or 0 with only Success cleared,
        /// so the other fields keep earlier values. Example: 'abc' with 'B' gives Value 'b',
        /// StartIndex 1 and EndIndex 2.
        /// </summary>
        public int TryMatch(string input, string pattern, MatchResult result)
        {
            Match match = Regex.Match(input, pattern, RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                result.Success = false;
                return 0;
            }

            result.Value = match.Value;
            result.StartIndex = match.Index;
            result.EndIndex = match.Index + match.Length;
            result.Success = true;
            return 1;
        }

        /// <summary>
        /// Unlike TryMatch, this catches any exception, such as one from an invalid pattern, logs
        /// it with the pattern and input, and returns an empty list.
        /// </summary>
        public System.Collections.Generic.List<MatchResult> MatchAll(string input, string pattern)
        {
            try
            {
                MatchCollection matches = Regex.Matches(input, pattern, RegexOptions.IgnoreCase);
                return matches.Cast<Match>().Select(delegate(Match match)
                {
                    MatchResult result = new MatchResult();
                    result.Value = match.Value;
                    result.StartIndex = match.Index;
                    result.EndIndex = match.Index + match.Length;
                    result.Success = true;
                    return result;
                }).ToList();
            }
            catch (Exception ex)
            {
                Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.GetString159() + pattern + StringTable.GetString160() + input + StringTable.GetString161() + ex.Message);
                return new System.Collections.Generic.List<MatchResult>();
            }
        }
    }
}
