/*
 * Holds one profile's text, which passes through Serializer.Sanitize on every assignment,
 * alongside lock, default and dirty flags and an untyped data object.
 */
using App.Dialogs;

namespace App
{
    public class ProfileSettings
    {
        private string text;
        public bool IsLocked;

        public string Text
        {
            get { return text; }
            set { text = Serializer.Sanitize(value); }
        }

        public bool IsDefault;

        public object Data;

        public byte[] ToBytes()
        {
            return Serializer.ToBytes(Text);
        }

        public bool IsDirty;
    }
}
