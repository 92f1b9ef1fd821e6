namespace WinSQL.ScintillaUtils
{
    /// <summary>
    /// Names of the editor's highlighting styles, as saved with each style and listed in the
    /// options.
    /// </summary>
    public static class Common
    {
        public const string PREF_TXT_COMMENTS = "Comments";
        public const string PREF_TXT_LINECOMMENTS = "Line comments";
        public const string PREF_TXT_OPERATOR = "Operators";
        public const string PREF_TXT_NUMBERS = "Numbers";
        public const string PREF_TXT_KEYWORD1 = "Keywords 1";
        public const string PREF_TXT_KEYWORD2 = "Keywords 2";
        public const string PREF_TXT_USERKEYWORD1 = "User objects";
        public const string PREF_TXT_IDENTIFIERS = "Identifiers";
        public const string PREF_TXT_VARIBLES = "Variables";
        public const string PREF_TXT_MESSAGES = "Messages";
    }
}
