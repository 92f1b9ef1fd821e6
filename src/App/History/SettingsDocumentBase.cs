namespace App.History
{
    /// <summary>
    /// A settings file of named sections (AppSettings keeps its values in one): A() gives the
    /// sections, b() writes the file back.
    /// </summary>
    public abstract class SettingsDocumentBase
    {
        public abstract SettingsSections A();

        public abstract void b();
    }
}
