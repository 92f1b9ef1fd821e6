/*
 * Provides an owner-drawn list box whose GListBoxItem rows show an icon from an ImageList, text in
 * normal, bold or struck-through style, and an optional hint after the text. Tooltips are opt-in:
 * EnableToolTips wires up mouse handlers and a timer that shows an item's ToolTipText once the
 * cursor has rested on its row for the system hover time. When AllowIgnoredItems is set,
 * double-clicking a row toggles its Ignored flag, which OnDrawItem draws as grey strikeout text.
 * GListBoxItem carries each row's text, image index, hint, brush and an associated object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinSQL.Gui.Extended;

public class ImageListBox : ListBox
{
    /// <summary>
    /// Created on first use from the control's Font and then reused, so they keep the family and
    /// size the control had at that moment.
    /// </summary>
    protected Font BoldFont;
    public bool IgnoreUnderscoresWhenDrawing = false;
    protected Font StrikeThroughFont;
    private ToolTip _toolTip;
    private Timer _toolTipDisplayTimer;
    private bool _toolTipDisplayed;
    private bool _currentItemSet;
    private int _currentItem;

    public ImageListBox()
    {
        DrawMode = DrawMode.OwnerDrawFixed;
    }

    /// <summary>
    ///     Gets or sets image list that contains the icons to draw for each item
    /// </summary>
    public ImageList ImageList { get; set; }

    public bool AllowIgnoredItems { get; set; }

    /// <summary>
    /// Until this runs, _toolTip is null and both mouse handlers return at once.
    /// </summary>
    internal void EnableToolTips()
    {
        _toolTip = new ToolTip();
        _toolTipDisplayTimer = new Timer { Interval = SystemInformation.MouseHoverTime };
        _toolTipDisplayTimer.Tick += HandleToolTipTimerTick;
        _currentItemSet = false;
        MouseMove += HandleMouseMove;
        MouseLeave += HandleMouseLeave;
    }

    private void HandleMouseLeave(object sender, EventArgs e)
    {
        if (_toolTip == null) return;
        _currentItemSet = false;
        _toolTipDisplayed = false;
        _toolTipDisplayTimer.Stop();
    }

    /// <summary>
    /// Leaving all rows hides the tip and resets the state. Entering the first row starts the hover
    /// timer, and moving to a different row hides the tip and restarts the timer. Moving within the
    /// same row changes nothing, so the timer keeps running.
    /// </summary>
    private void HandleMouseMove(object sender, MouseEventArgs e)
    {
        if (_toolTip == null) return;
        var cursor = Cursor.Position;
        cursor = PointToClient(cursor);
        var itemUnderCursor = IndexFromPoint(cursor);
        if (itemUnderCursor == -1)
        {
            _toolTip.Hide(this);
            _currentItemSet = false;
            _toolTipDisplayed = false;
            _toolTipDisplayTimer.Stop();
        }
        else if (!_currentItemSet)
        {
            _currentItem = itemUnderCursor;
            _currentItemSet = true;
            _toolTipDisplayTimer.Start();
        }
        else if (itemUnderCursor != _currentItem)
        {
            _currentItem = itemUnderCursor;
            _toolTipDisplayTimer.Stop();
            _toolTipDisplayTimer.Start();
            _toolTip.Hide(this);
            _toolTipDisplayed = false;
        }
    }

    private void HandleToolTipTimerTick(object sender, EventArgs e)
    {
        // The bound check covers items removed while the cursor rested. _toolTipDisplayed keeps
        // later ticks from setting the tip again for the same row, and only GListBoxItem rows get
        // a tip.
        if (!_toolTipDisplayed && _currentItem != -1 && _currentItem < Items.Count)
        {
            if (Items[_currentItem] is GListBoxItem item)
            {
                _toolTip.SetToolTip(this, item.ToolTipText);
                _toolTipDisplayed = true;
            }
        }
    }

    protected string GetItemTextForDrawing(GListBoxItem item)
    {
        // Null or empty text draws as an empty string; with IgnoreUnderscoresWhenDrawing set,
        // "ORDER_ITEMS" is drawn as "ORDER ITEMS".
        if (item.Text == null || item.Text.Length == 0) return "";
        if (IgnoreUnderscoresWhenDrawing)
        {
            var tmp = item.Text;
            return tmp.Replace('_', ' ');
        }

        return item.Text;
    }

    protected override void OnDrawItem(DrawItemEventArgs e)
    {
        e.DrawBackground();
        e.DrawFocusRectangle();
        var r = e.Bounds;
        var size = ImageList != null ? ImageList.ImageSize : new Size(16, 16);
        if (e.Index != -1 && Items.Count != 0 && ImageList != null)
        {
            try
            {
                var item = (GListBoxItem)Items[e.Index];
                // ImageIndex -1 skips the icon, but the text is still shifted right by the icon
                // width: with 16-pixel images and bounds starting at 0, the text starts at x 16.
                if (item.ImageIndex != -1)
                    ImageList.Draw(e.Graphics, r.Left, r.Top, item.ImageIndex);
                // Ignored is checked before IsBold, so an item that is both ignored and bold is
                // drawn struck through in light grey.
                if (item.Ignored)
                {
                    if (StrikeThroughFont == null)
                        StrikeThroughFont = new Font(Font.Name, Font.Size, FontStyle.Strikeout);
                    e.Graphics.DrawString(GetItemTextForDrawing(item), StrikeThroughFont, Brushes.LightGray, r.Left + size.Width, r.Top);
                }
                else if (item.IsBold)
                {
                    if (BoldFont == null)
                        BoldFont = new Font(Font.Name, Font.Size, FontStyle.Bold);
                    e.Graphics.DrawString(GetItemTextForDrawing(item), BoldFont, new SolidBrush(e.ForeColor), r.Left + size.Width, r.Top);
                }
                else
                {
                    e.Graphics.DrawString(GetItemTextForDrawing(item), e.Font, new SolidBrush(e.ForeColor), r.Left + size.Width, r.Top);
                }

                if (item.GetHint() != null)
                {
                    // The hint goes 3 pixels after the text width measured in e.Font: an icon
                    // width of 16 and a text width of 60 put it at x 79 from the row's left edge.
                    var sz = e.Graphics.MeasureString(GetItemTextForDrawing(item), e.Font);
                    e.Graphics.DrawString(item.GetHint(), e.Font, item.HintBrush, r.Left + size.Width + sz.Width + 3, r.Top);
                }
            }
            catch
            {
                // Any failure, such as an item that is not a GListBoxItem, falls back to drawing
                // its ToString at the left edge without an icon.
                e.Graphics.DrawString(e.Index != -1 ? Items[e.Index].ToString() : Text, e.Font, new SolidBrush(e.ForeColor), r.Left, r.Top);
            }

            base.OnDrawItem(e);
        }
        else
        {
            base.OnDrawItem(e);
        }
    }

    protected override void OnMouseDoubleClick(MouseEventArgs e)
    {
        if (!AllowIgnoredItems)
        {
            base.OnMouseDoubleClick(e);
        }
        else
        {
            // The toggle happens before base handling, so MouseDoubleClick handlers already see
            // the new state, and Invalidate repaints the row in its new style.
            if (SelectedItem is GListBoxItem item) item.Ignored = !item.Ignored;
            base.OnMouseDoubleClick(e);
            Invalidate();
        }
    }
}

public class GListBoxItem
{
    private object _associatedObject;
    private string _hint;
    private string _myText;

    public string ToolTipText { get; set; }

    /// <summary>
    /// The hint stays null here, so no hint is drawn; HintBrush defaults to dark grey in every
    /// constructor except the one that takes a brush.
    /// </summary>
    public GListBoxItem(string text, int index)
    {
        _myText = text;
        ImageIndex = index;
        _associatedObject = null;
        HintBrush = Brushes.DarkGray;
    }

    public GListBoxItem(string text, int imgIndex, object associatedObject)
    {
        _myText = text;
        ImageIndex = imgIndex;
        _associatedObject = associatedObject;
        _hint = null;
        HintBrush = Brushes.DarkGray;
    }

    public GListBoxItem(string hint, string text, int imgIndex, object associatedObject)
    {
        _myText = text;
        ImageIndex = imgIndex;
        _associatedObject = associatedObject;
        _hint = hint;
        HintBrush = Brushes.DarkGray;
    }

    public GListBoxItem(string hint, string text, int imgIndex, object associatedObject, Brush hintBrush)
    {
        _myText = text;
        ImageIndex = imgIndex;
        _associatedObject = associatedObject;
        _hint = hint;
        HintBrush = hintBrush;
    }

    public GListBoxItem(string text) : this(text, -1)
    {
    }

    public GListBoxItem() : this("")
    {
    }

    public bool IsBold { get; set; }

    public int ImageIndex { get; set; }

    public bool Ignored { get; set; }

    public Brush HintBrush { get; set; }

    /// <summary>
    ///     Gets or sets the text for this item.
    /// </summary>
    /// <value>Text.</value>
    public string Text
    {
        get => _myText;
        set => _myText = value;
    }

    public object GetAssociatedObject()
    {
        return _associatedObject;
    }

    public string GetHint()
    {
        return _hint;
    }

    public void SetAssociatedObject(object associatedObject)
    {
        _associatedObject = associatedObject;
    }

    public void SetHint(string hint)
    {
        _hint = hint;
    }

    public override string ToString()
    {
        return _myText;
    }
}
