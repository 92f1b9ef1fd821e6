/*
 * Holds a tick count and a dirty flag that starts false.
 */
namespace App.Dialogs
{
    class ChangeRecord
    {
        public long modifiedTicks;
        public bool isDirty = false;
    }
}
