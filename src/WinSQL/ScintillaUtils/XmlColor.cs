using System.Drawing;
using System.Xml.Serialization;

namespace WinSQL.ScintillaUtils
{
    /// <summary>
    /// Lets a Color field go through XmlSerializer (EditorStyle's ForeColor and BackColor): the
    /// colour is written as its HTML name or #RRGGBB and converts to and from Color implicitly.
    /// </summary>
    public class XmlColor
    {
        private Color color = Color.Black;

        public XmlColor()
        {
        }

        public XmlColor(Color color)
        {
            this.color = color;
        }

        [XmlText]
        public string Web
        {
            get { return ColorTranslator.ToHtml(color); }
            set { color = ColorTranslator.FromHtml(value); }
        }

        public static implicit operator Color(XmlColor value)
        {
            return value == null ? Color.Empty : value.color;
        }

        public static implicit operator XmlColor(Color value)
        {
            return new XmlColor(value);
        }
    }
}
