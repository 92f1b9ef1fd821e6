namespace Controls
{
    public class DiagramOptions
    {
        /// <summary>
        /// Set separately from IsEnabled; nothing keeps the two consistent.
        /// </summary>
        public bool IsDisabled = false;
        public bool IsVisible = true;
        public bool IsEnabled = true;
        public bool HasChanges = false;
        public bool IsActive = true;
        public bool IsEditable = true;
    }
}
