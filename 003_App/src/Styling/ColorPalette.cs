using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using App.Editing;

namespace Styling
{
    /// <summary>
    /// The main window's docking area: the explorer and the query editors show inside it
    /// (ExplorerBase.ShowIn), or, with DockPlacement Right, the editors are MDI children beside
    /// it. Its background is the theme's panel gradient.
    /// </summary>
    public class ColorPalette : Panel
    {
        public Placement DockPlacement { get; set; }

        public PaletteTheme Theme { get; } = new PaletteTheme();

        /// <summary>
        /// The document in front: the topmost window filling the palette (ExplorerBase.AttachTo), as
        /// the active MDI child is when the editors are MDI children.
        /// </summary>
        public Form ActiveDocument
        {
            get
            {
                foreach (Control control in Controls)
                {
                    if (control is Form form && form.Dock == DockStyle.Fill && form.Visible)
                    {
                        return form;
                    }
                }
                return null;
            }
        }

        public ColorPalette()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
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
