/*
 * Pairs a text with a caption, and converting it to a string shows only the text.
 */
namespace App.Core
{
    public class DisplayLabel
    {
        public string Text { get { return text; } set { text = value; } }
        string text;
        public string Caption { get { return caption; } set { caption = value; } }
        string caption;

        /// <summary>
        /// Returns null until Text is set, since the backing field starts as null.
        /// </summary>
        public override string ToString ()
        {
            return this.Text;
        }
    }
}
