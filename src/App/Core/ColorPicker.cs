using System.Drawing;
using System.Windows.Forms;

namespace App.Core
{
    /// <summary>
    /// A drop-down of colour names, each drawn with a swatch of its colour.
    /// </summary>
    public class ColorPicker : ComboBox
    {
        public ColorPicker()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        /// <summary>
        /// The chosen colour's name, or null when none is chosen.
        /// </summary>
        public string A()
        {
            return SelectedItem as string;
        }

        /// <summary>
        /// Chooses the colour of that name; a name not in the list leaves none chosen.
        /// </summary>
        public void A(string name)
        {
            SelectedIndex = name == null ? -1 : Items.IndexOf(name);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                string name = Items[e.Index].ToString();
                var swatch = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, 20, e.Bounds.Height - 4);
                using (var brush = new SolidBrush(Color.FromName(name)))
                {
                    e.Graphics.FillRectangle(brush, swatch);
                }
                e.Graphics.DrawRectangle(Pens.Black, swatch);
                TextRenderer.DrawText(e.Graphics, name, e.Font, new Point(swatch.Right + 4, e.Bounds.Top), e.ForeColor);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
