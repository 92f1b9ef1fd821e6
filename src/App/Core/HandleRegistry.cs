using System;
using System.Collections.Generic;

namespace App.Core {
    /// <summary>
    /// The native buffers bound to each statement handle (OdbcApi keeps one registry for result
    /// columns and one for parameters), so they stay referenced while the driver may use them.
    /// </summary>
    public class HandleRegistry : Dictionary<IntPtr, List<ParamBuffer>> {
        /// <summary>
        /// Forgets the statement's buffers and frees their native memory.
        /// </summary>
        public void A(IntPtr statementHandle) {
            List<ParamBuffer> buffers;
            if (TryGetValue(statementHandle, out buffers)) {
                Remove(statementHandle);
                foreach (ParamBuffer buffer in buffers) buffer.Free();
            }
        }

        /// <summary>
        /// The data buffer of the parameter at the given position, or IntPtr.Zero when none is bound.
        /// </summary>
        public IntPtr A(IntPtr statementHandle, int index) {
            List<ParamBuffer> buffers;
            if (TryGetValue(statementHandle, out buffers)) {
                foreach (ParamBuffer buffer in buffers) {
                    if (buffer.nE == index) return buffer.Data;
                }
            }
            return IntPtr.Zero;
        }
    }
}
