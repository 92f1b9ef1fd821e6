// Part of the ScintillaNET stand-in (see Scintilla.cs): styles keep their settings; only the default
// style's font and colours reach the text box.
using System.Collections.Generic;
using System.Drawing;

namespace ScintillaNET
{
    public class Style
    {
        public const int Default = 32;
        public const int BraceLight = 34;
        public const int BraceBad = 35;

        private readonly Scintilla owner;
        private readonly int index;
        private string font;
        private int size;
        private Color backColor;
        private Color foreColor;

        internal Style(Scintilla owner, int index)
        {
            this.owner = owner;
            this.index = index;
            Reset();
        }

        internal void Reset()
        {
            font = "Verdana";
            size = 8;
            backColor = Color.White;
            foreColor = Color.Black;
            Bold = false;
            Italic = false;
            Underline = false;
        }

        internal void CopyFrom(Style other)
        {
            font = other.font;
            size = other.size;
            backColor = other.backColor;
            foreColor = other.foreColor;
            Bold = other.Bold;
            Italic = other.Italic;
            Underline = other.Underline;
        }

        public int Index
        {
            get { return index; }
        }

        public string Font
        {
            get { return font; }
            set { font = value; Changed(); }
        }

        public int Size
        {
            get { return size; }
            set { size = value; Changed(); }
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Changed(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; Changed(); }
        }

        public bool Bold { get; set; }

        public bool Italic { get; set; }

        public bool Underline { get; set; }

        private void Changed()
        {
            if (index == Default)
            {
                owner.ApplyDefaultStyle();
            }
        }
    }

    public class StyleCollection
    {
        private readonly Scintilla owner;
        private readonly Dictionary<int, Style> styles = new Dictionary<int, Style>();

        internal StyleCollection(Scintilla owner)
        {
            this.owner = owner;
        }

        public Style this[int index]
        {
            get
            {
                Style style;
                if (!styles.TryGetValue(index, out style))
                {
                    style = new Style(owner, index);
                    if (index != Style.Default && styles.ContainsKey(Style.Default))
                    {
                        style.CopyFrom(styles[Style.Default]);
                    }
                    styles[index] = style;
                }
                return style;
            }
        }

        internal void ClearAll()
        {
            Style def = this[Style.Default];
            foreach (Style style in styles.Values)
            {
                if (style != def)
                {
                    style.CopyFrom(def);
                }
            }
        }
    }
}
