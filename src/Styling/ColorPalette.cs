using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using App.Editing;

namespace Styling
{
    /// <summary>
    /// The main window's docking area: the explorer docks inside it (ExplorerBase.ShowIn), and its
    /// document area, the part no docked window takes, holds the main window's MDI area, where the
    /// query editors are MDI children: filling it (ExplorerBase.AttachTo), or, with DockPlacement
    /// Right, as MDI windows. Its background is the theme's panel gradient.
    /// </summary>
    public class ColorPalette : Panel
    {
        public Placement DockPlacement { get; set; }

        public PaletteTheme Theme { get; } = new PaletteTheme();

        public ColorPalette()
        {
            // Without ResizeRedraw only the newly exposed strip would repaint, leaving a stretched
            // gradient.
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // The MdiClient is a sibling in Parent.Controls, so with no parent there is nothing to
            // place.
            if (Parent == null)
            {
                return;
            }
            // The area shrinks by each visible docked child. For example, DisplayRectangle
            // 0,0,800,600 with a left-docked explorer ending at x 200 leaves 200,0,800,600.
            Rectangle area = DisplayRectangle;
            foreach (Control control in Controls)
            {
                if (!control.Visible)
                {
                    continue;
                }
                if (control.Dock == DockStyle.Left)
                {
                    area = Rectangle.FromLTRB(control.Right, area.Top, area.Right, area.Bottom);
                }
                else if (control.Dock == DockStyle.Right)
                {
                    area = Rectangle.FromLTRB(area.Left, area.Top, control.Left, area.Bottom);
                }
                else if (control.Dock == DockStyle.Top)
                {
                    area = Rectangle.FromLTRB(area.Left, control.Bottom, area.Right, area.Bottom);
                }
                else if (control.Dock == DockStyle.Bottom)
                {
                    area = Rectangle.FromLTRB(area.Left, area.Top, area.Right, control.Top);
                }
            }
            foreach (Control control in Parent.Controls)
            {
                if (control is MdiClient client)
                {
                    Rectangle bounds = area;
                    // The area is in this panel's coordinates. The MdiClient sits in the parent's,
                    // so with Location 0,30 the area 200,0 becomes 200,30.
                    bounds.Offset(Location);
                    // While docked, the parent's own layout would override the bounds set below.
                    client.Dock = DockStyle.None;
                    // Bounds is assigned only when it differs, so an unchanged layout does not
                    // resize the client again.
                    if (client.Bounds != bounds)
                    {
                        client.Bounds = bounds;
                    }
                    // Index 0 is the top of the z-order. The client must lie over this panel,
                    // which covers the same area.
                    if (Parent.Controls.GetChildIndex(client) != 0)
                    {
                        client.BringToFront();
                    }
                }
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // LinearGradientBrush throws on a rectangle with zero width or height, as when
            // minimized.
            if (ClientRectangle.Width <= 0 || ClientRectangle.Height <= 0)
            {
                return;
            }
            GradientColorBase gradient = Theme.GetColors().GetPanel().GetBackground();
            using (var brush = new LinearGradientBrush(ClientRectangle, gradient.StartColor, gradient.EndColor, gradient.GradientDirection))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }
    }
}
