namespace QueryEditor
{
    /// <summary>
    /// The editor's state handed to the debug window: the status and schema texts, the caret
    /// position, whether the editor has the focus and the prompt (a DebugInfo record).
    /// </summary>
    public class AiChatSessionInfo : App.DataBagWizard.DebugInfo
    {
        public string SchemaInfo { get; set; }

        public int FocusPos { get; set; }

        public bool IsScintillaHasFocus { get; set; }

        public string StatusText { get; set; }

        public string UserPrompt { get; set; }
    }
}
