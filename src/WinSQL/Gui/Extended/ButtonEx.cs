/*
 * Draws a button's Bitmap image centred, with one colour made transparent, before the standard
 * button painting runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WinSQL.Logic;

namespace WinSQL.Gui.Extended;

public class ButtonEx : Button
{
    /// <summary>
    ///     Gets or sets the transparent color for the <c>Image</c> property.
    /// </summary>
    [Browsable(true)]
    [Category("Appearance")]
    [Description("Transparent color for the Image property")]
    public Color TransparentColor { get; set; }

    public ButtonEx()
    {
        TransparentColor = Color.White;
        ImageAlign = ContentAlignment.MiddleLeft;
    }

    public void DisAllowFocusing()
    {
        SetStyle(ControlStyles.Selectable, false);
    }

    protected override void OnPaint(PaintEventArgs pevent)
    {
        if (Image != null)
        {
            try
            {
                // Only a Bitmap image works here: any other image type makes the cast throw, which
                // is logged, and painting continues. MakeTransparent alters the image object
                // itself. For centring, a width of 80 and a 16-pixel bitmap give an xOffset of 32.
                var bm = (Bitmap)Image;
                bm.MakeTransparent(TransparentColor);
                var xOffset = (Width - bm.Width) / 2;
                var yOffset = (Height - bm.Height) / 2;
                pevent.Graphics.DrawImage(bm, xOffset, yOffset);
            }
            catch (Exception e)
            {
                Glob.DebugMsg("Unable to paint button. " + e.Message);
            }
        }

        base.OnPaint(pevent);
    }
}
