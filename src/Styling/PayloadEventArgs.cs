/*
 * Carries a single IActivatable as event data; it is set once in the constructor and then exposed
 * read-only.
 */
using System;
using App.Editing;

namespace Styling
{
    public class PayloadEventArgs : EventArgs
    {
        private IActivatable payload;

        public PayloadEventArgs(IActivatable payload)
        {
            this.payload = payload;
        }

        /// <summary>
        /// Has no setter, so handlers can read the payload but cannot replace it.
        /// </summary>
        public IActivatable Payload
        {
            get { return this.payload; }
        }
    }
}
