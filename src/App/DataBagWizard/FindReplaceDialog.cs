/*
 * Runs a single shared find-and-replace window over a Scintilla editor. A caller gets the window
 * from GetInstance and calls ShowFor with the target editor and whether replacing is allowed. Find
 * highlights every match with editor indicator 8, lists each match with its line and column, and
 * stores its offsets in a SearchMatch tag. Replace then rewrites the checked matches as one undo
 * step, working backward from the last one. Replace is disabled whenever those stored offsets may
 * be stale: on a new ShowFor, on each Find, on typing in the find box, and after a replace.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using App.Core;
using Controls;
using Dialogs;
using Resources2;
using ScintillaNET;
using WinSQL.Properties;

// ReSharper disable ArrangeThisQualifier
// ReSharper disable LocalizableElement

namespace App.DataBagWizard
{
    public class FindReplaceDialog : Form
    {
        #region Private fields

        /// <summary>
        /// Created lazily by GetInstance. A user close only hides the form, so the same window and
        /// its find history are reused.
        /// </summary>
        private static FindReplaceDialog _instance;
        private Scintilla _activeTextArea;
        private bool _replaceEnabled;

        private System.Windows.Forms.Label _lfind;
        private System.Windows.Forms.ComboBox _textToFind;
        private TransparentImageButton _btnFind;
        private System.Windows.Forms.ComboBox _textReplaceWith;
        private System.Windows.Forms.Label _lreplace;
        private System.Windows.Forms.GroupBox _gbOptions;
        private System.Windows.Forms.CheckBox useRegEx;
        private System.Windows.Forms.CheckBox wholeWords;
        private System.Windows.Forms.CheckBox matchCase;
        private TransparentImageButton _btnReplace;
        private System.Windows.Forms.Label _lfound;
        private ImageCheckedListBox found;
        private System.Windows.Forms.Label _lfoundMsg;
        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// InitializeComponent has to run first because TranslateText and UIConfigure both use the
        /// controls it creates. TranslateText then overwrites the designer's placeholder texts.
        /// </summary>
        public FindReplaceDialog()
        {
            InitializeComponent();
            TranslateText();
            UIConfigure();
        }

        /// <summary>
        /// Hiding the results list shrinks the window from 400 to 200 pixels high.
        /// </summary>
        private void SetFoundVisible(bool value)
        {
            found.Visible = value;
            _lfound.Visible = value;
            Height = value ? 400 : 200;
        }

        private void UIConfigure()
        {
            _btnFind.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.aWO);
            _btnReplace.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.aWV);

            this.found.Images = ImageCatalog.A().a();

            _btnFind.Click += this.ButtonFindClick;
            _btnReplace.Click += this.ButtonReplaceClick;
            this.Activated += this.FormActivated;
            this.Deactivate += this.FormDeactivate;
            this.Closing += this.FormClosing;
            // Replaces the CenterParent start position set in InitializeComponent, because this
            // method runs after it.
            this.StartPosition = FormStartPosition.CenterScreen;
            found.CreateContextMenu();

            this._textToFind.KeyUp += textToFind_KeyUp;
            this._textReplaceWith.KeyUp += TextToReplace_KeyUp;
        }

        /// <summary>
        /// 会显示在指定的文本编辑器上
        /// </summary>
        public void ShowFor(Scintilla activeTextArea, bool replaceEnabled)
        {
            this._activeTextArea = activeTextArea;
            this._replaceEnabled = replaceEnabled;
            _lfoundMsg.Text = LazyStringTable.E();
            _textReplaceWith.Enabled = replaceEnabled;
            // A new target editor makes any listed offsets meaningless, so Replace waits for a
            // fresh Find.
            _btnReplace.Enabled = false;
            this.SetFoundVisible(false);

            if (!this.Visible)
            {
                try
                {
                    // Opens the window non-modally, owned by the main form. A failure to show is
                    // logged rather than thrown.
                    Show(MainForm.GetInstance());
                }
                catch (Exception e)
                {
                    Logger.a(LazyStringTable.aHc() + e.Message);
                }
            }
            else
            {
                this.Focus();
            }
        }

        public static FindReplaceDialog GetInstance()
        {
            return _instance ?? (_instance = new FindReplaceDialog());
        }

        #region Event handlers

        private void ButtonFindClick(object sender, EventArgs e)
        {
            // Disabled up front so that a search with no results, or one in find-only mode, leaves
            // Replace off.
            _btnReplace.Enabled = false;

            if (this._activeTextArea == null || this._activeTextArea.IsDisposed)
            {
                return;
            }

            string findText = _textToFind.Text;
            if (string.IsNullOrEmpty(findText))
            {
                return;
            }

            //Add the Findtext to the dropdown if it isn't already there
            if (!_textToFind.Items.Contains(findText))
            {
                _textToFind.Items.Add(findText);
            }

            found.Items.Clear();
            List<SearchMatch> occurences = this.Highlight(this._activeTextArea, findText);
            foreach (SearchMatch occurence in occurences)
            {
                int line = this._activeTextArea.LineFromPosition(occurence.startOffset) + 1;
                int pos = occurence.startOffset - this._activeTextArea.Lines[line - 1].Position;
                string lineAndPosition =string.Format(Strings.LineAndPosition, line, pos);
                occurence.displayText = lineAndPosition;

                ListItem item = new ListItem(lineAndPosition, 54, occurence);
                this.found.Items.Add(item);
            }

            if (occurences.Count > 0)
            {
                // Flips the check state of every entry in the freshly filled list, so Replace acts
                // on whichever matches the user leaves checked.
                found.InvertAllChecks(null, null);
                if (this._replaceEnabled)
                {
                    _btnReplace.Enabled = true;
                }
            }

            if (occurences.Count == 0)
            {
                _lfoundMsg.Text = Strings.NoOccurencesWereFound;
            }
            else if (occurences.Count == 1)
            {
                _lfoundMsg.Text = Strings.OccurenceWasFound;
            }
            else
            {
                // Three or more matches show the count followed by a suffix from the string table.
                _lfoundMsg.Text = occurences.Count + LazyStringTable.aHD();
            }

            this.SetFoundVisible(true);

            if (found.Items.Count > 0)
            {
                found.SelectedIndex = 0;
                found.Focus();
            }
        }

        private void FormClosing(object sender, CancelEventArgs e)
        {
            if (this._activeTextArea != null && !_activeTextArea.IsDisposed)
            {
                _activeTextArea.IndicatorClearRange(0, _activeTextArea.TextLength);
            }

            // Cancelling a user close keeps the single instance alive; the highlight indicators are
            // cleared first so nothing stays marked in the editor while hidden.
            if (e is FormClosingEventArgs closing && closing.CloseReason != CloseReason.UserClosing)
            {
                return;
            }

            // Cancelling the close keeps the instance that GetInstance hands out usable. Any other
            // close reason, such as the application shutting down, lets the close go ahead.
            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// Full opacity while focused, and 75% opacity (set in FormDeactivate) while another window
        /// is active.
        /// </summary>
        private void FormActivated(object sender, EventArgs e)
        {
            Opacity = 1;
        }

        private void textToFind_KeyUp(object sender, KeyEventArgs e)
        {
            // Any keystroke here may change the search text, and the listed offsets belong to the
            // previous search, so Replace is switched off until Find runs again.
            _btnReplace.Enabled = false;
            if (e.KeyCode == Keys.Return)
            {
                _btnFind.PerformClick();
            }
        }

        private void TextToReplace_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                _btnReplace.PerformClick();
            }
        }

        private void FormDeactivate(object sender, EventArgs e)
        {
            Opacity = 0.75;
        }

        private void ButtonReplaceClick(object sender, EventArgs e)
        {
            CheckedListBox.CheckedItemCollection c = found.CheckedItems;

            if (c.Count == 0)
            {
                Logger.a(Strings.PleaseCheckAtLeastOneFoundItemBeforeClickingThisBu);
                return;
            }

            // Groups every replacement into one undo step in the editor.
            _activeTextArea.BeginUndoAction();
            string replaceText = _textReplaceWith.Text;
            int replaceCount = 0;
            // Matches were listed in ascending offset order, so walking the checked items backward
            // replaces later text first. This keeps the stored offsets of earlier matches valid
            // even when the replacement length differs.
            for (int i = c.Count - 1; i >= 0; i--)
            {
                ListItem t = c[i] as ListItem;

                if (t == null)
                {
                    continue;
                }

                // Entries whose tag is not a SearchMatch are skipped and not counted.
                if (!(t.GetTag() is SearchMatch fo))
                {
                    continue;
                }

                _activeTextArea.TargetStart = fo.startOffset;
                _activeTextArea.TargetEnd = fo.endOffset;
                _activeTextArea.ReplaceTarget(replaceText);
                replaceCount++;
            }

            _activeTextArea.EndUndoAction();
            // After the text has changed, the remaining offsets no longer line up, so another Find
            // is required before the next Replace.
            _btnReplace.Enabled = false;

            // Exactly one replacement gets a fixed message. Any other count, including zero when
            // no checked entry held a match, is prefixed to a suffix string.
            if (replaceCount == 1)
            {
                Logger.A(MainForm.GetInstance(), LazyStringTable.aHd(), LazyStringTable.aI());
            }
            else
            {
                Logger.A(MainForm.GetInstance(), replaceCount + LazyStringTable.aHE(), LazyStringTable.aI());
            }
        }

        #endregion

        /// <summary>
        /// Clears earlier highlights and sets the search target to the whole document. It then
        /// calls SearchInTarget repeatedly, moving the target start past each match, and fills
        /// indicator 8 over every hit. The matches are returned in ascending offset order.
        /// </summary>
        private List<SearchMatch> Highlight(Scintilla htmlTextBox, string words)
        {
            htmlTextBox.IndicatorCurrent = 8;
            htmlTextBox.IndicatorClearRange(0, htmlTextBox.TextLength);
            htmlTextBox.Indicators[8].Style = IndicatorStyle.StraightBox;
            htmlTextBox.Indicators[8].Under = true;
            htmlTextBox.Indicators[8].ForeColor = System.Drawing.Color.Yellow;
            htmlTextBox.Indicators[8].OutlineAlpha = 50;
            htmlTextBox.Indicators[8].Alpha = 98;
            htmlTextBox.TargetStart = 0;
            htmlTextBox.TargetEnd = htmlTextBox.TextLength;
            // Cleared first so that options left on from the previous search do not carry over
            // when the current checkboxes are OR-ed in.
            htmlTextBox.SearchFlags = 0;

            if (matchCase.Checked)
            {
                htmlTextBox.SearchFlags |= SearchFlags.MatchCase;
            }

            if (wholeWords.Checked)
            {
                htmlTextBox.SearchFlags |= SearchFlags.WholeWord;
            }

            if (useRegEx.Checked)
            {
                htmlTextBox.SearchFlags |= SearchFlags.Regex;
            }

            List<SearchMatch> list = new List<SearchMatch>();

            // On a hit, SearchInTarget narrows TargetStart and TargetEnd to the match, and it
            // returns -1 when nothing is left to find.
            while (htmlTextBox.SearchInTarget(words) != -1)
            {
                list.Add(new SearchMatch(htmlTextBox.TargetStart, htmlTextBox.TargetEnd));
                htmlTextBox.IndicatorFillRange(htmlTextBox.TargetStart, htmlTextBox.TargetEnd - htmlTextBox.TargetStart);
                int nextStart = htmlTextBox.TargetEnd;
                // A zero-length match, which a regular expression can produce, would otherwise be
                // found again at the same place forever. The search steps one position ahead, or
                // stops if the match sits at the end of the text.
                if (nextStart == htmlTextBox.TargetStart)
                {
                    if (nextStart >= htmlTextBox.TextLength)
                    {
                        break;
                    }
                    nextStart++;
                }
                htmlTextBox.TargetStart = nextStart;
                htmlTextBox.TargetEnd = htmlTextBox.TextLength;
            }

            return list;
        }

        /// <summary>
        /// Escape hides the window directly instead of going through the close path, and returning
        /// true marks the key as handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                // Hide the form if the user presses the escape key
                Visible = false;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Selecting a result selects its matched range in the editor and scrolls it into view.
        /// Nothing happens when there is no selection, no editor, or the tag is not a SearchMatch.
        /// </summary>
        private void OnFoundSelectedIndexChanged(object sender, EventArgs e)
        {
            int index = found.SelectedIndex;
            if (index < 0)
            {
                return;
            }

            if (this._activeTextArea == null)
            {
                return;
            }

            ListItem r = found.Items[index] as ListItem;
            if (!(r?.GetTag() is SearchMatch o)) return;
            this._activeTextArea.SelectionStart = o.startOffset;
            this._activeTextArea.SelectionEnd = o.endOffset;
            this._activeTextArea.ScrollCaret();
        }

        private void TranslateText()
        {
            _lfind.Text = Strings.TextToFind;
            _btnFind.Text = Strings.Find;
            _lreplace.Text = Strings.ReplaceWith;
            _gbOptions.Text = Strings.Options;
            useRegEx.Text = Strings.RegularExpression;
            wholeWords.Text = Strings.WholeWords;
            matchCase.Text = Strings.CaseSensitive;
            _btnReplace.Text = Strings.Replace;
            _lfound.Text = Strings.SearchResults;
            _lfoundMsg.Text = Strings.Label6;
            this.Text = Strings.FindReplace;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout. The only event wired here is the results list's selection
        /// handler; all other handlers are attached in UIConfigure.
        /// </summary>
        private void InitializeComponent()
        {
            this._lfind = new System.Windows.Forms.Label();
            this._textToFind = new System.Windows.Forms.ComboBox();
            this._btnFind = new TransparentImageButton();
            this._textReplaceWith = new System.Windows.Forms.ComboBox();
            this._lreplace = new System.Windows.Forms.Label();
            this._gbOptions = new System.Windows.Forms.GroupBox();
            this.useRegEx = new System.Windows.Forms.CheckBox();
            this.wholeWords = new System.Windows.Forms.CheckBox();
            this.matchCase = new System.Windows.Forms.CheckBox();
            this._btnReplace = new TransparentImageButton();
            this._lfound = new System.Windows.Forms.Label();
            this._lfoundMsg = new System.Windows.Forms.Label();
            this.found = new ImageCheckedListBox();
            this._gbOptions.SuspendLayout();
            this.SuspendLayout();
            this._lfind.AutoSize = true;
            this._lfind.Location = new System.Drawing.Point(14, 16);
            this._lfind.Name = LazyStringTable.zA();
            this._lfind.Size = new System.Drawing.Size(63, 13);
            this._lfind.TabIndex = 0;
            this._lfind.Text = LazyStringTable.aHe();
            this._textToFind.FormattingEnabled = true;
            this._textToFind.Location = new System.Drawing.Point(83, 13);
            this._textToFind.Name = LazyStringTable.aHF();
            this._textToFind.Size = new System.Drawing.Size(193, 21);
            this._textToFind.TabIndex = 1;
            this._btnFind.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._btnFind.Location = new System.Drawing.Point(303, 8);
            this._btnFind.Name = LazyStringTable.aHf();
            this._btnFind.Size = new System.Drawing.Size(95, 28);
            this._btnFind.TabIndex = 2;
            this._btnFind.Text = LazyStringTable.aHG();
            this._btnFind.TransparentColor = System.Drawing.Color.White;
            this._btnFind.UseVisualStyleBackColor = true;
            this._textReplaceWith.FormattingEnabled = true;
            this._textReplaceWith.Location = new System.Drawing.Point(83, 40);
            this._textReplaceWith.Name = LazyStringTable.aHg();
            this._textReplaceWith.Size = new System.Drawing.Size(193, 21);
            this._textReplaceWith.TabIndex = 4;
            this._lreplace.AutoSize = true;
            this._lreplace.Location = new System.Drawing.Point(14, 43);
            this._lreplace.Name = LazyStringTable.aAk();
            this._lreplace.Size = new System.Drawing.Size(72, 13);
            this._lreplace.TabIndex = 3;
            this._lreplace.Text = LazyStringTable.aHH();
            this._gbOptions.Controls.Add(this.useRegEx);
            this._gbOptions.Controls.Add(this.wholeWords);
            this._gbOptions.Controls.Add(this.matchCase);
            this._gbOptions.Location = new System.Drawing.Point(17, 70);
            this._gbOptions.Name = LazyStringTable.aAV();
            this._gbOptions.Size = new System.Drawing.Size(259, 87);
            this._gbOptions.TabIndex = 5;
            this._gbOptions.TabStop = false;
            this._gbOptions.Text = LazyStringTable.GetCachedString916();
            this.useRegEx.AutoSize = true;
            this.useRegEx.Location = new System.Drawing.Point(66, 63);
            this.useRegEx.Name = LazyStringTable.aHh();
            this.useRegEx.Size = new System.Drawing.Size(116, 17);
            this.useRegEx.TabIndex = 2;
            this.useRegEx.Text = LazyStringTable.aHI();
            this.useRegEx.UseVisualStyleBackColor = true;
            this.wholeWords.AutoSize = true;
            this.wholeWords.Location = new System.Drawing.Point(66, 40);
            this.wholeWords.Name = LazyStringTable.aHi();
            this.wholeWords.Size = new System.Drawing.Size(88, 17);
            this.wholeWords.TabIndex = 1;
            this.wholeWords.Text = LazyStringTable.aHJ();
            this.wholeWords.UseVisualStyleBackColor = true;
            this.matchCase.AutoSize = true;
            this.matchCase.Location = new System.Drawing.Point(66, 17);
            this.matchCase.Name = LazyStringTable.aHj();
            this.matchCase.Size = new System.Drawing.Size(94, 17);
            this.matchCase.TabIndex = 0;
            this.matchCase.Text = LazyStringTable.aHK();
            this.matchCase.UseVisualStyleBackColor = true;
            this._btnReplace.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._btnReplace.Location = new System.Drawing.Point(303, 126);
            this._btnReplace.Name = LazyStringTable.aHk();
            this._btnReplace.Size = new System.Drawing.Size(95, 28);
            this._btnReplace.TabIndex = 6;
            this._btnReplace.Text = LazyStringTable.aHL();
            this._btnReplace.TransparentColor = System.Drawing.Color.White;
            this._btnReplace.UseVisualStyleBackColor = true;
            this._lfound.AutoSize = true;
            this._lfound.Location = new System.Drawing.Point(17, 174);
            this._lfound.Name = LazyStringTable.aHl();
            this._lfound.Size = new System.Drawing.Size(79, 13);
            this._lfound.TabIndex = 7;
            this._lfound.Text = LazyStringTable.afG();
            this._lfoundMsg.Location = new System.Drawing.Point(121, 174);
            this._lfoundMsg.Name = LazyStringTable.ZH();
            this._lfoundMsg.Size = new System.Drawing.Size(277, 14);
            this._lfoundMsg.TabIndex = 9;
            this._lfoundMsg.Text = LazyStringTable.Zw();
            this._lfoundMsg.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.found.FormattingEnabled = true;
            this.found.Location = new System.Drawing.Point(20, 191);
            this.found.Name = LazyStringTable.aHM();
            this.found.Size = new System.Drawing.Size(378, 154);
            this.found.TabIndex = 8;
            this.found.SelectedIndexChanged += this.OnFoundSelectedIndexChanged;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(417, 361);
            this.Controls.Add(this._lfoundMsg);
            this.Controls.Add(this.found);
            this.Controls.Add(this._lfound);
            this.Controls.Add(this._btnReplace);
            this.Controls.Add(this._gbOptions);
            this.Controls.Add(this._textReplaceWith);
            this.Controls.Add(this._lreplace);
            this.Controls.Add(this._btnFind);
            this.Controls.Add(this._textToFind);
            this.Controls.Add(this._lfind);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = LazyStringTable.aHm();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = LazyStringTable.aHN();
            this._gbOptions.ResumeLayout(false);
            this._gbOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Holds one match's start and end offsets in the editor's text. ButtonFindClick sets
    /// displayText after the search.
    /// </summary>
    internal class SearchMatch
    {
        internal string displayText;
        internal int endOffset;
        internal int startOffset;

        internal SearchMatch(int startPos, int endPos)
        {
            this.startOffset = startPos;
            this.endOffset = endPos;
        }

        public override string ToString()
        {
            // Falls back to a string-table value until displayText has been set.
            return displayText ?? LazyStringTable.E();
        }
    }
}
