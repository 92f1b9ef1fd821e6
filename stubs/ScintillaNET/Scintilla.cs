// Stand-in for ScintillaNET 3.x (the editor control). The real package wraps a native Windows DLL
// (SciLexer.dll) that does not load under Mono/Linux, so this replacement is built on the text box
// that Mono's WinForms provides. It carries only the members the project calls and does the real
// text work (text, selection, lines, positions, target search and replace, undo, clipboard, brace
// matching, auto-indent through InsertCheck). Styles, indicators, margins, keywords and the lexer keep
// their settings but do not colour the text; only the default style's font and colours are shown.
// Positions are character offsets into Text, as in ScintillaNET 3.x.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;

namespace ScintillaNET
{
    public class Scintilla : TextBox
    {
        private static bool destroyHandleBehavior;

        private readonly StyleCollection styles;
        private readonly IndicatorCollection indicators = new IndicatorCollection();
        private readonly MarginCollection margins = new MarginCollection();
        private readonly LineCollection lines;
        private readonly string[] keywords = new string[9];

        // Undo history: each entry is one replacement (position, removed text, inserted text); entries
        // recorded between BeginUndoAction and EndUndoAction share a group and are undone together.
        private readonly List<UndoEntry> undoStack = new List<UndoEntry>();
        private int undoGroupLevel;
        private int undoGroupCounter;
        private int currentUndoGroup;
        private bool applyingUndo;
        private string lastText = string.Empty;

        private bool modified;
        private int anchor;
        private int braceLight1 = -1;
        private int braceLight2 = -1;
        private int braceBad = -1;

        public Scintilla()
        {
            styles = new StyleCollection(this);
            lines = new LineCollection(this);
            Multiline = true;
            AcceptsReturn = true;
            AcceptsTab = true;
            WordWrap = false;
            HideSelection = false;
            ScrollBars = ScrollBars.Both;
            MaxLength = int.MaxValue;
            TabWidth = 4;
            UseTabs = true;
        }

        /// <summary>Kept for callers; handle destruction is the text box's own business here.</summary>
        public static void SetDestroyHandleBehavior(bool reparent)
        {
            destroyHandleBehavior = reparent;
        }

        #region Events

        /// <summary>Raised before text is inserted by typing, ReplaceSelection or InsertText; handlers may change the text.</summary>
        public event EventHandler<InsertCheckEventArgs> InsertCheck;

        /// <summary>Raised after the text, the selection or the caret may have changed.</summary>
        public event EventHandler UpdateUI;

        protected override void OnTextChanged(EventArgs e)
        {
            string text = base.Text;
            RecordChange(lastText, text);
            lastText = text;
            modified = true;
            base.OnTextChanged(e);
            RaiseUpdateUI();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || ReadOnly)
            {
                return;
            }

            string text = null;
            if (e.KeyChar == '\r' || e.KeyChar == '\n')
            {
                text = Environment.NewLine;
            }
            else if (e.KeyChar == '\t')
            {
                text = UseTabs ? "\t" : new string(' ', TabWidth);
            }
            else if (!char.IsControl(e.KeyChar))
            {
                text = e.KeyChar.ToString();
            }

            if (text != null)
            {
                e.Handled = true;
                ReplaceSelection(text);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled)
            {
                return;
            }
            // The text box's own undo does not know this control's history.
            if (e.KeyData == (Keys.Control | Keys.Z))
            {
                Undo();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            RaiseUpdateUI();
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            RaiseUpdateUI();
        }

        private void RaiseUpdateUI()
        {
            UpdateUI?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Text and positions

        public new LineCollection Lines
        {
            get { return lines; }
        }

        /// <summary>True when the text changed since the last SetSavePoint.</summary>
        public new bool Modified
        {
            get { return modified; }
        }

        public void SetSavePoint()
        {
            modified = false;
        }

        public int CurrentPosition
        {
            get { return SelectionLength > 0 && anchor != SelectionStart + SelectionLength ? SelectionStart + SelectionLength : SelectionStart; }
            set
            {
                int caret = Clamp(value);
                int a = Clamp(anchor);
                Select(Math.Min(a, caret), Math.Abs(caret - a));
                RaiseUpdateUI();
            }
        }

        public int AnchorPosition
        {
            get { return anchor; }
            set
            {
                int caret = CurrentPosition;
                anchor = Clamp(value);
                Select(Math.Min(anchor, caret), Math.Abs(caret - anchor));
            }
        }

        public int SelectionEnd
        {
            get { return SelectionStart + SelectionLength; }
            set
            {
                int end = Clamp(value);
                if (end < SelectionStart)
                {
                    SelectionStart = end;
                }
                SelectionLength = end - SelectionStart;
                anchor = SelectionStart;
            }
        }

        public int CurrentLine
        {
            get { return LineFromPosition(CurrentPosition); }
        }

        public int LineFromPosition(int position)
        {
            return lines.FromPosition(position);
        }

        public int GetCharAt(int position)
        {
            string text = Text;
            if (position < 0 || position >= text.Length)
            {
                return 0;
            }
            return text[position];
        }

        public string GetTextRange(int position, int length)
        {
            string text = Text;
            position = Math.Max(0, Math.Min(position, text.Length));
            length = Math.Max(0, Math.Min(length, text.Length - position));
            return text.Substring(position, length);
        }

        /// <summary>The range as HTML in the default style's font and colours (no token colouring).</summary>
        public string GetTextRangeAsHtml(int position, int length)
        {
            Style def = styles[Style.Default];
            var sb = new StringBuilder();
            sb.Append("<div style=\"font-family: '").Append(def.Font).Append("'; font-size: ").Append(def.Size).Append("pt;");
            sb.Append(" color: ").Append(ColorTranslator.ToHtml(def.ForeColor)).Append(";");
            sb.Append(" background: ").Append(ColorTranslator.ToHtml(def.BackColor)).Append(";\">");
            sb.Append("<pre style=\"margin: 0px;\">");
            sb.Append(HttpUtility.HtmlEncode(GetTextRange(position, length)));
            sb.Append("</pre></div>");
            return sb.ToString();
        }

        public int PointXFromPosition(int pos)
        {
            return GetPositionFromCharIndex(Clamp(pos)).X;
        }

        public int PointYFromPosition(int pos)
        {
            return GetPositionFromCharIndex(Clamp(pos)).Y;
        }

        public int CharPositionFromPoint(int x, int y)
        {
            return GetCharIndexFromPosition(new Point(x, y));
        }

        public void GotoPosition(int position)
        {
            anchor = Clamp(position);
            Select(anchor, 0);
            ScrollToCaret();
            RaiseUpdateUI();
        }

        public void ScrollCaret()
        {
            ScrollToCaret();
        }

        private int Clamp(int position)
        {
            return Math.Max(0, Math.Min(position, TextLength));
        }

        #endregion

        #region Editing

        public void ReplaceSelection(string text)
        {
            int start = SelectionStart;
            text = CheckInsert(start, text ?? string.Empty);
            ReplaceRange(start, start + SelectionLength, text);
            anchor = start + text.Length;
            Select(anchor, 0);
            ScrollToCaret();
        }

        /// <summary>Inserts text at the position (-1: at the caret) without moving the caret except by the inserted length.</summary>
        public void InsertText(int position, string text)
        {
            if (position < 0)
            {
                position = CurrentPosition;
            }
            position = Clamp(position);
            text = CheckInsert(position, text ?? string.Empty);
            ReplaceRange(position, position, text);
        }

        /// <summary>
        /// InsertCheck is not raised for appended text. In ScintillaNET every insertion raises it.
        /// </summary>
        public new void AppendText(string text)
        {
            int end = TextLength;
            ReplaceRange(end, end, text ?? string.Empty);
        }

        private string CheckInsert(int position, string text)
        {
            var handler = InsertCheck;
            if (handler == null || text.Length == 0)
            {
                return text;
            }
            var args = new InsertCheckEventArgs(position, text);
            handler(this, args);
            return args.Text ?? string.Empty;
        }

        /// <summary>
        /// Replaces [start, end) with text through the text box, keeping the selection where it was
        /// (shifted when it lies after the change).
        /// </summary>
        private void ReplaceRange(int start, int end, string text)
        {
            int selStart = SelectionStart;
            int selEnd = selStart + SelectionLength;
            int delta = text.Length - (end - start);

            Select(start, end - start);
            base.SelectedText = text;

            selStart = ShiftPosition(selStart, start, end, delta);
            selEnd = ShiftPosition(selEnd, start, end, delta);
            anchor = ShiftPosition(anchor, start, end, delta);
            Select(selStart, selEnd - selStart);
        }

        private static int ShiftPosition(int position, int start, int end, int delta)
        {
            if (position >= end)
            {
                return position + delta;
            }
            if (position > start)
            {
                return start;
            }
            return position;
        }

        public new void Cut()
        {
            if (SelectionLength == 0)
            {
                return;
            }
            Clipboard.SetText(SelectedText);
            ReplaceRange(SelectionStart, SelectionEnd, string.Empty);
        }

        public new void Copy()
        {
            if (SelectionLength > 0)
            {
                Clipboard.SetText(SelectedText);
            }
        }

        /// <summary>Copies the selection as plain text plus the given rich format.</summary>
        public void Copy(CopyFormat format)
        {
            if (SelectionLength == 0)
            {
                return;
            }
            var data = new DataObject();
            data.SetData(DataFormats.UnicodeText, SelectedText);
            if ((format & CopyFormat.Rtf) == CopyFormat.Rtf)
            {
                data.SetData(DataFormats.Rtf, GetTextRangeAsRtf(SelectionStart, SelectionLength));
            }
            if ((format & CopyFormat.Html) == CopyFormat.Html)
            {
                data.SetData(DataFormats.Html, GetTextRangeAsHtml(SelectionStart, SelectionLength));
            }
            Clipboard.SetDataObject(data, true);
        }

        private string GetTextRangeAsRtf(int position, int length)
        {
            Style def = styles[Style.Default];
            var sb = new StringBuilder();
            sb.Append(@"{\rtf1\ansi\deff0{\fonttbl{\f0 ").Append(def.Font).Append(@";}}\f0\fs").Append(def.Size * 2).Append(' ');
            string text = GetTextRange(position, length);
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                {
                    continue;
                }
                if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
                else if (c == '\n' || c == '\r') sb.Append(@"\par ");
                else if (c == '\t') sb.Append(@"\tab ");
                else if (c > 127) sb.Append(@"\u").Append((int)(short)c).Append('?');
                else sb.Append(c);
            }
            sb.Append('}');
            return sb.ToString();
        }

        public new void Paste()
        {
            if (!CanPaste)
            {
                return;
            }
            ReplaceSelection(Clipboard.GetText());
        }

        public bool CanPaste
        {
            get { return !ReadOnly && Clipboard.ContainsText(); }
        }

        public new void SelectAll()
        {
            anchor = 0;
            base.SelectAll();
        }

        #endregion

        #region Undo

        private void RecordChange(string before, string after)
        {
            if (applyingUndo || before == after)
            {
                return;
            }
            int prefix = 0;
            int max = Math.Min(before.Length, after.Length);
            while (prefix < max && before[prefix] == after[prefix])
            {
                prefix++;
            }
            int suffix = 0;
            while (suffix < max - prefix && before[before.Length - 1 - suffix] == after[after.Length - 1 - suffix])
            {
                suffix++;
            }
            int group = undoGroupLevel > 0 ? currentUndoGroup : ++undoGroupCounter;
            undoStack.Add(new UndoEntry
            {
                Group = group,
                Position = prefix,
                Removed = before.Substring(prefix, before.Length - prefix - suffix),
                Inserted = after.Substring(prefix, after.Length - prefix - suffix)
            });
        }

        public void BeginUndoAction()
        {
            if (undoGroupLevel++ == 0)
            {
                currentUndoGroup = ++undoGroupCounter;
            }
        }

        public void EndUndoAction()
        {
            if (undoGroupLevel > 0)
            {
                undoGroupLevel--;
            }
        }

        public new void Undo()
        {
            if (undoStack.Count == 0)
            {
                return;
            }
            int group = undoStack[undoStack.Count - 1].Group;
            applyingUndo = true;
            try
            {
                int caret = 0;
                while (undoStack.Count > 0 && undoStack[undoStack.Count - 1].Group == group)
                {
                    UndoEntry entry = undoStack[undoStack.Count - 1];
                    undoStack.RemoveAt(undoStack.Count - 1);
                    ReplaceRange(entry.Position, entry.Position + entry.Inserted.Length, entry.Removed);
                    caret = entry.Position + entry.Removed.Length;
                }
                lastText = base.Text;
                anchor = caret;
                Select(caret, 0);
            }
            finally
            {
                applyingUndo = false;
            }
        }

        private class UndoEntry
        {
            public int Group;
            public int Position;
            public string Removed;
            public string Inserted;
        }

        #endregion

        #region Target search and replace

        public int TargetStart { get; set; }

        public int TargetEnd { get; set; }

        public SearchFlags SearchFlags { get; set; }

        /// <summary>
        /// Searches the target range (backwards when TargetStart is after TargetEnd); on a match the
        /// target becomes the match and its start is returned, otherwise -1.
        /// </summary>
        public int SearchInTarget(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return -1;
            }
            string all = Text;
            int start = Math.Max(0, Math.Min(TargetStart, all.Length));
            int end = Math.Max(0, Math.Min(TargetEnd, all.Length));
            bool backwards = start > end;
            int from = Math.Min(start, end);
            int to = Math.Max(start, end);

            Regex regex;
            RegexOptions options = RegexOptions.Multiline;
            if ((SearchFlags & SearchFlags.MatchCase) == 0)
            {
                options |= RegexOptions.IgnoreCase;
            }
            // The pattern uses .NET regular expression syntax. Scintilla's own Regex search uses
            // its simpler syntax, so the same pattern can match differently.
            if ((SearchFlags & SearchFlags.Regex) != 0)
            {
                regex = new Regex(text, options);
            }
            else
            {
                regex = new Regex(Regex.Escape(text), options);
            }

            string range = all.Substring(0, to);
            Match found = null;
            for (Match m = regex.Match(range, from); m.Success; m = regex.Match(range, m.Index + 1))
            {
                if ((SearchFlags & SearchFlags.WholeWord) != 0 && !IsWholeWord(all, m.Index, m.Index + m.Length))
                {
                    if (m.Index + 1 > range.Length) break;
                    continue;
                }
                found = m;
                if (!backwards)
                {
                    break;
                }
                if (m.Index + 1 > range.Length) break;
            }

            if (found == null)
            {
                return -1;
            }
            TargetStart = found.Index;
            TargetEnd = found.Index + found.Length;
            return found.Index;
        }

        private static bool IsWholeWord(string text, int start, int end)
        {
            bool before = start == 0 || !IsWordChar(text[start - 1]);
            bool after = end >= text.Length || !IsWordChar(text[end]);
            return before && after;
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_';
        }

        /// <summary>Replaces the target range; the target then covers the new text. Returns its length.</summary>
        public int ReplaceTarget(string text)
        {
            text = text ?? string.Empty;
            int start = Clamp(Math.Min(TargetStart, TargetEnd));
            int end = Clamp(Math.Max(TargetStart, TargetEnd));
            // InsertCheck is not raised for the new text. ScintillaNET raises it here too.
            ReplaceRange(start, end, text);
            TargetStart = start;
            TargetEnd = start + text.Length;
            return text.Length;
        }

        #endregion

        #region Braces

        /// <summary>The position of the brace matching the one at position, or -1.</summary>
        public int BraceMatch(int position)
        {
            string text = Text;
            if (position < 0 || position >= text.Length)
            {
                return -1;
            }
            const string open = "([{<";
            const string close = ")]}>";
            char c = text[position];
            int o = open.IndexOf(c);
            int k = close.IndexOf(c);
            if (o < 0 && k < 0)
            {
                return -1;
            }
            char self = c;
            char other = o >= 0 ? close[o] : open[k];
            int step = o >= 0 ? 1 : -1;
            int depth = 0;
            // Every brace of the same kind is counted. Scintilla counts only braces that have the
            // same style as the one at position.
            for (int i = position; i >= 0 && i < text.Length; i += step)
            {
                if (text[i] == self) depth++;
                else if (text[i] == other && --depth == 0) return i;
            }
            return -1;
        }

        /// <summary>
        /// Positions are only stored and no brace is drawn. ScintillaNET instead shows them in the
        /// BraceLight or BraceBad style.
        /// </summary>
        public void BraceHighlight(int position1, int position2)
        {
            braceLight1 = position1;
            braceLight2 = position2;
            braceBad = -1;
        }

        public void BraceBadLight(int position)
        {
            braceBad = position;
            braceLight1 = braceLight2 = -1;
        }

        #endregion

        #region Styles, lexer, indicators, margins (settings kept, no colouring)

        public StyleCollection Styles
        {
            get { return styles; }
        }

        public void StyleResetDefault()
        {
            styles[Style.Default].Reset();
            ApplyDefaultStyle();
        }

        /// <summary>Copies the default style into every style.</summary>
        public void StyleClearAll()
        {
            styles.ClearAll();
            ApplyDefaultStyle();
        }

        /// <summary>The default style's font and colours are what the text box shows.</summary>
        internal void ApplyDefaultStyle()
        {
            Style def = styles[Style.Default];
            try
            {
                Font = new Font(def.Font, def.Size);
            }
            catch (ArgumentException)
            {
            }
            BackColor = def.BackColor;
            ForeColor = def.ForeColor;
        }

        public Lexer Lexer { get; set; }

        public void SetKeywords(int set, string keywords)
        {
            this.keywords[set] = keywords;
        }

        public Color CaretForeColor { get; set; }

        public IndicatorCollection Indicators
        {
            get { return indicators; }
        }

        public int IndicatorCurrent { get; set; }

        public void IndicatorFillRange(int position, int length)
        {
            indicators[IndicatorCurrent].Fill(position, position + length);
        }

        public void IndicatorClearRange(int position, int length)
        {
            indicators[IndicatorCurrent].Clear(position, position + length);
        }

        public MarginCollection Margins
        {
            get { return margins; }
        }

        public int TabWidth { get; set; }

        public bool UseTabs { get; set; }

        /// <summary>
        /// Every mode other than None turns on the text box's word wrap and reads back as Word.
        /// ScintillaNET keeps Char and Whitespace as separate modes.
        /// </summary>
        public WrapMode WrapMode
        {
            get { return WordWrap ? WrapMode.Word : WrapMode.None; }
            set { WordWrap = value != WrapMode.None; }
        }

        #endregion
    }
}
