namespace App.Editing2
{
    /// <summary>
    /// What an editor or viewer is made for: the mode the value is edited in.
    /// </summary>
    public class ColumnMapping2
    {
        private readonly EditMode mode;

        public ColumnMapping2(EditMode mode)
        {
            this.mode = mode;
        }

        public EditMode GetMode()
        {
            return mode;
        }
    }
}
