/*
 * Holds a status code with arrays of indexes and payload objects.
 */
namespace App.Dialogs
{
    public class DataBlock
    {
        public ushort StatusCode;
        public int[] Indexes;
        public object[] Payloads;
    }
}
