using System.Collections.Generic;

namespace App.History
{
    /// <summary>
    /// The sections of a settings document, in file order.
    /// </summary>
    public class SettingsSections
    {
        internal readonly List<SettingsSection> Items = new List<SettingsSection>();

        /// <summary>
        /// The section of that name, or null when the document has none.
        /// </summary>
        public SettingsSection A(string name)
        {
            foreach (SettingsSection section in Items)
            {
                if (section.Name == name)
                {
                    return section;
                }
            }
            return null;
        }

        /// <summary>
        /// Adds an empty section of that name.
        /// </summary>
        public SettingsSection a(string name)
        {
            var section = new SettingsSection(name);
            Items.Add(section);
            return section;
        }
    }
}
