using System.Windows.Forms;

namespace Controls
{
    /// <summary>
    /// The entry field of one column in a RecordNavigatorPanel (form view of a result).
    /// </summary>
    public class ColumnEditor : TextBox
    {
        private readonly RecordNavigatorPanel navigator;

        private bool dirty;

        public ColumnEditor(RecordNavigatorPanel navigator)
        {
            this.navigator = navigator;
        }

        /// <summary>
        /// Only digits, '.', '-' and control keys are typed into a numeric column.
        /// </summary>
        public bool NumericOnly { get; set; }

        public bool IsNumeric => NumericOnly;

        public void MarkDirty()
        {
            dirty = true;
        }

        public void CommitEdit()
        {
            if (dirty)
            {
                navigator.Commit(this);
                dirty = false;
            }
        }

        public void CancelEdit()
        {
            navigator.Revert(this);
            dirty = false;
        }

        public void MoveNext()
        {
            navigator.MoveBy(1);
        }

        public void MovePrevious()
        {
            navigator.MoveBy(-1);
        }
    }
}
