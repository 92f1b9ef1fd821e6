using System.Collections.Generic;

namespace App.History
{
    /// <summary>
    /// One section of a settings document: keys and their text values, in file order.
    /// </summary>
    public class SettingsSection
    {
        public readonly string Name;
        internal readonly List<KeyValuePair<string, string>> Values = new List<KeyValuePair<string, string>>();

        public SettingsSection(string name)
        {
            Name = name;
        }

        /// <summary>
        /// The value of the key, or null when the section has none.
        /// </summary>
        public string B(string key)
        {
            foreach (KeyValuePair<string, string> pair in Values)
            {
                if (pair.Key == key)
                {
                    return pair.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// The value of the key as a number; defaultValue when it is missing or not a number.
        /// </summary>
        public int A(string key, int defaultValue)
        {
            int result;
            return int.TryParse(B(key), out result) ? result : defaultValue;
        }

        /// <summary>
        /// Sets the key to the value's text, adding the key when the section has none.
        /// </summary>
        public void A(string key, object value)
        {
            string text = value?.ToString() ?? "";
            for (int index = 0; index < Values.Count; index++)
            {
                if (Values[index].Key == key)
                {
                    Values[index] = new KeyValuePair<string, string>(key, text);
                    return;
                }
            }
            Values.Add(new KeyValuePair<string, string>(key, text));
        }
    }
}
