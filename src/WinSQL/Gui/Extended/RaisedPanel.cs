using System.Drawing;
using System.Windows.Forms;

namespace WinSQL.Gui.Extended;

public class RaisedPanel : Panel
{
    /// <summary>
    /// The border is one pixel inside ClientRectangle: white on top and left, grey on right and
    /// bottom.
    /// </summary>
    protected override void OnPaint(PaintEventArgs args)
    {
        base.OnPaint(args);
        // The border is drawn on a new Graphics rather than args.Graphics; it and the pens are
        // disposed at the end of this method.
        using var g = CreateGraphics();
        var rect = ClientRectangle;
        var topLeft = new Point(rect.Left, rect.Top);
        // Right and Bottom are one past the last pixel, hence the -1 on those edges.
        var topRight = new Point(rect.Right - 1, rect.Top);
        var bottomLeft = new Point(rect.Left, rect.Bottom - 1);
        var bottomRight = new Point(rect.Right - 1, rect.Bottom - 1);
        using var light = new Pen(Color.White);
        using var dark = new Pen(Color.Gray);
        // Draw light shadow
        g.DrawLine(light, topLeft, topRight);
        g.DrawLine(light, topLeft, bottomLeft);
        // Draw dark shadow!
        g.DrawLine(dark, topRight, bottomRight);
        g.DrawLine(dark, bottomLeft, bottomRight);
    }
}
