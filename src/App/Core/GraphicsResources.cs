/*
 * Holds one shared set of GDI+ brushes, pens, fonts and a string format as static readonly fields.
 * They are created once, when the class is first used, and drawing code reuses them instead of
 * making new objects on every paint. The fields are readonly, but the objects they point to are
 * mutable and shared. Callers must not dispose them or change properties such as Width or
 * DashStyle, since that would affect every other user.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace App.Core
{
  public class GraphicsResources
  {
    public static readonly Brush BlackBrush = new SolidBrush(Color.Black);

    public static readonly Brush DarkGrayBrush = new SolidBrush(Color.DarkGray);

    public static readonly Brush WhiteBrush = new SolidBrush(Color.White);

    public static readonly Brush WhiteSmokeBrush = new SolidBrush(Color.WhiteSmoke);

    public static readonly Brush YellowBrush = new SolidBrush(Color.Yellow);

    public static readonly Brush BlueVioletBrush = new SolidBrush(Color.BlueViolet);

    public static readonly Brush ButtonFaceBrush = new SolidBrush(Color.FromKnownColor(KnownColor.ButtonFace));

    public static readonly Pen DarkSlateGrayPen = new Pen(Color.DarkSlateGray);

    public static readonly Pen BlueVioletPen = new Pen(Color.BlueViolet);

    public static readonly Pen LightGrayPen = new Pen(Color.LightGray);

    public static readonly Pen SlateGrayPen = new Pen(Color.SlateGray, 2f);

    public static readonly Pen Black2PxPen = new Pen(Color.Black, 2f);

    public static readonly Pen Red2PxPen = new Pen(Color.Red, 2f);

    public static readonly Pen Black3PxPen = new Pen(Color.Black, 3f);

    /// <summary>
    /// Defined exactly like Black3PxPen but as a separate instance, so the two can be handed out
    /// independently.
    /// </summary>
    public static readonly Pen Black3PxOutlinePen = new Pen(Color.Black, 3f);

    public static readonly Pen Black1PxPen = new Pen(Color.Black, 1f);

    /// <summary>
    /// No width is given, so this pen is 1 pixel wide, the same as Black1PxPen.
    /// </summary>
    public static readonly Pen Red1PxPen = new Pen(Color.Red);

    public static readonly Pen White1PxPen = new Pen(Color.White);

    public static readonly Pen DashedBlackPen = new Pen(Color.Black) {DashStyle = DashStyle.Dash};

    public static readonly Pen DashedRedPen = new Pen(Color.Red) {DashStyle = DashStyle.Dash};
    public static readonly Font BoldSmallFont = new Font(FontFamily.GenericSansSerif,8.0f,FontStyle.Bold);

    public static readonly Font SmallFont = new Font(FontFamily.GenericSansSerif,8.0f,FontStyle.Regular);

    public static readonly Font ItalicSmallFont = new Font(FontFamily.GenericSansSerif,8.0f,FontStyle.Italic);

    public static readonly Font BoldUnderlineSmallFont = new Font(FontFamily.GenericSansSerif,8.0f,FontStyle.Underline|FontStyle.Bold);

    public static readonly Font BoldFont = new Font(FontFamily.GenericSansSerif, 10f, FontStyle.Bold);

    public static readonly Font RegularFont = new Font(FontFamily.GenericSansSerif, 10f, FontStyle.Regular);

    /// <summary>
    /// Only horizontal alignment is set. LineAlignment keeps its default of Near, so text is
    /// centred across the layout rectangle but drawn from its top.
    /// </summary>
    public static readonly StringFormat CenteredStringFormat = new StringFormat {
                                                                  Alignment = StringAlignment.Center
                                                              };
  }
}
