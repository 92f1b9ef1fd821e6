using System.Drawing;
using GraphicsResources = App.Core.GraphicsResources;

namespace App
{
    /// <summary>
    /// The shared brushes, pens and fonts of the grids and printed reports, as 002's callers name
    /// them: the same objects as App.Core.GraphicsResources. The H.. names are the obfuscated
    /// names of GraphicsResources' fields, given in its declaration order (HG, Hg, HH, Hh, ...).
    /// </summary>
    public class GridPalette
    {
        public static readonly Brush HG = GraphicsResources.BlackBrush;
        public static readonly Brush Hg = GraphicsResources.DarkGrayBrush;
        public static readonly Brush HH = GraphicsResources.WhiteBrush;
        public static readonly Brush Hh = GraphicsResources.WhiteSmokeBrush;
        public static readonly Brush HI = GraphicsResources.YellowBrush;
        public static readonly Brush Hi = GraphicsResources.BlueVioletBrush;
        public static readonly Brush HJ = GraphicsResources.ButtonFaceBrush;
        public static readonly Pen Hj = GraphicsResources.DarkSlateGrayPen;
        public static readonly Pen Hk = GraphicsResources.LightGrayPen;
        public static readonly Pen Hn = GraphicsResources.Black1PxPen;
        public static readonly Pen Ho = GraphicsResources.White1PxPen;

        public static readonly Font TitleFont = GraphicsResources.RegularFont;
        public static readonly Font HeaderFont = GraphicsResources.BoldUnderlineSmallFont;
        public static readonly Font SampleFont = GraphicsResources.BoldSmallFont;
        public static readonly Font TextFont = GraphicsResources.SmallFont;
        public static readonly StringFormat CenteredFormat = GraphicsResources.CenteredStringFormat;
    }
}
