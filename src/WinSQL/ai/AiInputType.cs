namespace WinSQL.ai
{
    /// <summary>
    /// How a provider setting (AiGuiLabel) is entered in the AI configuration panel.
    /// </summary>
    public enum AiInputType
    {
        Text,
        Password,
        PickList
    }
}
