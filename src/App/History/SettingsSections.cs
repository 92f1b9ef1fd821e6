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
        /// The section of that name. A name the document lacks gets an empty section, so its
        /// values read as missing and writing them adds the section to the file. (AppSettings
        /// expects its main section in the default file that Init writes; that file's text is a
        /// hidden string and reads as blanks, so without this no setting could be read or kept.)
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
            return a(name);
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
