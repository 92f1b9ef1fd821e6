/*
 * Draws a panel as a rounded rectangle with a vertical gradient fill, a faint gloss band along the
 * top and a thin border, in greens when Active is set and blues otherwise. OnPaint rebuilds the
 * outline from Radius and the current size on every paint, then fills it, overlays the gloss and
 * strokes the border in that order. OnResize invalidates the panel so the shape is redrawn
 * whenever its size changes.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace Controls
{
    class RoundedPanel : Panel
    {
        /// <summary>
        /// Used as the width and height of each corner arc's bounding box, so the visible corner
        /// radius is half this value.
        /// </summary>
        public int Radius { get; set; } = 15;

        public bool Active { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graphics = e.Graphics;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            // Inset by one pixel and shrunk by three so the 1.5-pixel border stays inside the
            // client area; e.g. a 100x50 panel gives a 97x47 box starting at (1,1).
            Rectangle bounds = new Rectangle(1, 1, base.Width - 3, base.Height - 3);
            int radius = Radius;
            // Four arcs, clockwise from the top-left starting at 180 degrees, are joined by the
            // path's implicit lines to trace the outline.
            path.AddArc(bounds.X, bounds.Y, radius, radius, 180f, 90f);
            path.AddArc(bounds.X + bounds.Width - radius, bounds.Y, radius, radius, 270f, 90f);
            path.AddArc(bounds.X + bounds.Width - radius, bounds.Y + bounds.Height - radius, radius, radius, 0f, 90f);
            path.AddArc(bounds.X, bounds.Y + bounds.Height - radius, radius, radius, 90f, 90f);
            path.CloseFigure();
            Color fillTop;
            Color fillBottom;
            Color border;
            if (Active)
            {
                fillTop = Color.FromArgb(255, 200, 250, 200);
                fillBottom = Color.FromArgb(255, 170, 235, 170);
                border = Color.FromArgb(255, 150, 220, 150);
            }
            else
            {
                fillTop = Color.FromArgb(255, 200, 230, 255);
                fillBottom = Color.FromArgb(255, 170, 210, 250);
                border = Color.FromArgb(255, 150, 200, 240);
            }
            // The fill is skipped when the box has no height, since a gradient brush cannot be
            // built from an empty rectangle.
            if (bounds.Height > 0)
            using (LinearGradientBrush fillBrush = new LinearGradientBrush(bounds, fillTop, fillBottom, LinearGradientMode.Vertical))
            {
                graphics.FillPath(fillBrush, path);
            }
            // The gloss band covers the top fifth of the box; e.g. a 47-pixel-high box gives a
            // 9-pixel band by integer division.
            Rectangle highlight = new Rectangle(bounds.X + 1, bounds.Y + 1, bounds.Width - 2, bounds.Height / 5);
            System.Drawing.Drawing2D.GraphicsPath gloss = new System.Drawing.Drawing2D.GraphicsPath();
            gloss.AddArc(highlight.X, highlight.Y, radius - 1, radius - 1, 180f, 90f);
            gloss.AddArc(highlight.X + highlight.Width - radius + 1, highlight.Y, radius - 1, radius - 1, 270f, 90f);
            // Only the top corners are rounded; the band's bottom edge is a straight line drawn
            // right to left.
            gloss.AddLine(highlight.X + highlight.Width, highlight.Y + highlight.Height, highlight.X, highlight.Y + highlight.Height);
            gloss.CloseFigure();
            if (highlight.Height > 0)
            using (LinearGradientBrush glossBrush = new LinearGradientBrush(highlight, Color.FromArgb(40, 255, 255, 255), Color.FromArgb(10, 255, 255, 255), LinearGradientMode.Vertical))
            {
                graphics.FillPath(glossBrush, gloss);
            }
            using (Pen pen = new Pen(border, 1.5f))
            {
                graphics.DrawPath(pen, path);
            }
            path.Dispose();
            gloss.Dispose();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The outline depends on the size, so the whole panel must be repainted rather than
            // only the newly exposed area.
            Invalidate();
        }
    }
}
