/*
 * Wraps ServerMessage, passing the given index straight to its constructor.
 */
namespace Dialogs2
{
    using App.Core;

    internal class IndexedDialog : ServerMessage
    {
        public IndexedDialog(int index) : base(index)
        {
        }
    }
}
