/*
 * Extends a column status with a pipe-separated item list; the status code stays -1 unless a short
 * code is passed to the constructor.
 */
using System;

namespace Dialogs2
{
    internal class StatusResult : App.Connections.ColumnStatusBase
    {
        public string Items;

        public StatusResult()
        {
            StatusCode = -1;
        }

        public StatusResult(string g)
        {
            StatusCode = -1;
            DisplayName = g;
        }

        public StatusResult(short g)
        {
            StatusCode = g;
        }

        public bool ContainsItem(string g)
        {
            if ((object)Items == null)
            {
                return false;
            }

            // Each segment is compared whole and case-insensitively, so Items "a|B" matches "b"
            // but not "a|B".
            string[] parts = Items.Split(new char[] { '|' });
            foreach (string part in parts)
            {
                if (part.Equals(g, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
