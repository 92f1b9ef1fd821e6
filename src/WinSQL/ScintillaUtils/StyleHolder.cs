/*
 * Holds the editor's syntax highlighting setup in a shape that XmlSerializer can write and read.
 * That setup is a list of EditorStyle entries, two keyword strings, and a font name and size.
 * CreateDefaultStyles builds a holder with ten preset styles. An EditorStyle can also be copied
 * from a ScintillaNET style, and its Index is taken from that style's own index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Drawing;

namespace WinSQL.ScintillaUtils
{
    [Serializable]
    public class EditorStyleHolder
    {
        /// <summary>
        /// The constructor creates this list empty, and CreateDefaultStyles depends on that when it
        /// adds styles.
        /// </summary>
        public List<EditorStyle> Styles;
        public string Keyword1;
        public string Keyword2;
        public string FontName;
        public int Size;

        /// <summary>
        /// Builds a holder that uses Verdana at size 10 and has ten styles. A style's position in
        /// the list is not its Index: for example, the operator style is third in the list but has
        /// Index 7, and identifiers are ninth with Index 0.
        /// </summary>
        public static EditorStyleHolder CreateDefaultStyles()
        {
            // Create a new styler holder.
            EditorStyleHolder oneHolder = new EditorStyleHolder();
            oneHolder.FontName = "Verdana";
            oneHolder.Size = 10;

            // Create all default styles.

            // 1. Style for Comments.
            EditorStyle oneStyle = new EditorStyle();
            // Comments and line comments share the same green and differ only by their Index
            // values, 1 and 2.
            oneStyle.StyleName = Common.PREF_TXT_COMMENTS;
            oneStyle.ForeColor = Color.Green;
            oneStyle.Index = 1;
            oneHolder.Styles.Add(oneStyle);


            // 2. Style for Line Comments.
            oneStyle = new EditorStyle();
            oneStyle.StyleName = Common.PREF_TXT_LINECOMMENTS;
            oneStyle.ForeColor = Color.Green;
            oneStyle.Index = 2;
            oneHolder.Styles.Add(oneStyle);

            // 3. Style for Operator.
            oneStyle = new EditorStyle();
            oneStyle.StyleName = Common.PREF_TXT_OPERATOR;
            oneStyle.ForeColor = Color.BlueViolet;
            oneStyle.Index = 7;
            oneHolder.Styles.Add(oneStyle);

            // 4. Style for Numbers.
            oneStyle = new EditorStyle();
            oneStyle.StyleName = Common.PREF_TXT_NUMBERS;
            oneStyle.ForeColor = Color.DarkMagenta;
            oneStyle.Index = 4;
            oneHolder.Styles.Add(oneStyle);

            // 5. Style for Keyword1.
            oneStyle = new EditorStyle();
            oneStyle.StyleName = Common.PREF_TXT_KEYWORD1;
            oneStyle.ForeColor = Color.Red;
            // Keyword1 is the only red style and is bold.
            oneStyle.Bold = true;
            oneStyle.Index = 10;
            oneHolder.Styles.Add(oneStyle);

            // 6. Style for User Obj
            oneStyle = new EditorStyle();
            oneStyle.StyleName = Common.PREF_TXT_USERKEYWORD1;
            oneStyle.ForeColor = Color.Blue;
            // The user keyword style shares blue with Keyword2 but is not bold, so the two differ
            // only in weight and Index.
            oneStyle.Bold = false;
            oneStyle.Index = 6;
            oneHolder.Styles.Add(oneStyle);

            // 7. Style for Keyword2.
            oneStyle = new EditorStyle();
            oneStyle.StyleName = Common.PREF_TXT_KEYWORD2;
            oneStyle.ForeColor = Color.Blue;
            oneStyle.Bold = true;
            oneStyle.Index = 5;
            oneHolder.Styles.Add(oneStyle);

            // 8. Style for Varibles.
            oneStyle = new EditorStyle();
            oneStyle.StyleName = Common.PREF_TXT_VARIBLES;
            oneStyle.ForeColor = Color.CadetBlue;
            oneStyle.Bold = true;
            oneStyle.Index = 16;
            oneHolder.Styles.Add(oneStyle);

            // 9. Style for Identifiers.
            oneStyle = new EditorStyle();
            oneStyle.StyleName = Common.PREF_TXT_IDENTIFIERS;
            oneStyle.ForeColor = Color.Black;
            oneStyle.Bold = false;
            oneStyle.Index = 0;
            oneHolder.Styles.Add(oneStyle);

            // 10. Style for Message text.
            oneStyle = new EditorStyle();
            oneStyle.StyleName = Common.PREF_TXT_MESSAGES;
            oneStyle.ForeColor = Color.Black;
            oneStyle.Bold = false;
            // Message text is black like identifiers and is set apart only by its Index of 11.
            oneStyle.Index = 11;
            oneHolder.Styles.Add(oneStyle);

            // Done!
            return oneHolder;
        }

        public EditorStyleHolder()
        {
            // Each keyword set is a single string of words separated by spaces; the default
            // Keyword1 holds just the words set and current.
            Keyword1 = "set current ";
            Keyword2 = "GLOBAL and and as asc all begin begin between break by case case char character  cnt color  coltype column commit connect continue convert create current current current cursor databases date datetime decimal declare default default delete desc deselect end end end end end end end errlvl escape except fetch float for from generate group grouping having header heading hour hout image in index insert int integer interval into is junk join key left like log log mod money month not null numbers numeric open or order outer procedure quit real recompile return return return return right rnd rollback rowcount sec second select semicolon set run show some table timestamp timezone_hour timezone_minute to to token true tsequal uncommitted varying vax unix view where";
            // The list is created here so that a new holder starts with an empty, non-null list of
            // styles.
            Styles = new List<EditorStyle>();
        }
    }

    /// <summary>
    /// Highlighting style used to paint the text
    /// that this style applies to.
    /// </summary>
    [Serializable]
    public class EditorStyle
    {
        [XmlElement]
        public bool Italic;

        [XmlElement]
        public bool Underline;

        /// <summary>
        /// XmlColor is named as the element type, so this Color field is written and read through
        /// that type.
        /// </summary>
        [XmlElement(Type = typeof(ScintillaUtils.XmlColor))]
        public Color ForeColor;

        [XmlElement(Type = typeof(ScintillaUtils.XmlColor))]
        public Color BackColor;

        [XmlElement]
        public string StyleName;

        [XmlElement]
        public int Index;

        [XmlElement]
        public bool Bold;

        /// <summary>
        /// Initializes an instance of the EditorStyle class.
        /// </summary>
        /// <param name="oneStyle">The style with which to base the new EditorStyle.</param>
        /// <param name="name">The name of the style.</param>
        public EditorStyle(ScintillaNET.Style oneStyle, string name)
        {
            // Copies the colors, font flags and Index from the Scintilla style. StyleName comes
            // from the caller because it is not read from the style.
            BackColor = oneStyle.BackColor;
            Bold = oneStyle.Bold;
            ForeColor = oneStyle.ForeColor;
            Index = oneStyle.Index;
            Italic = oneStyle.Italic;
            Underline = oneStyle.Underline;
            StyleName = name;
        }

        /// <summary>
        /// Used by CreateDefaultStyles, and XmlSerializer needs it to recreate styles when reading.
        /// </summary>
        public EditorStyle()
        {
        }

        /// <summary>
        /// Returns StyleName, so any control that shows this object through ToString displays the
        /// style's name; the result is null when no name was set.
        /// </summary>
        public override string ToString()
        {
            return StyleName;
        }
    }
}
