using System;
using System.IO;
using System.Runtime.InteropServices;

namespace App.Core
{
    /// <summary>
    /// Forces buffered file data to be written to disk.
    /// </summary>
    internal class FileFlusher
    {
        [DllImport("kernel32", EntryPoint = "FlushFileBuffers", SetLastError = true)]
        private static extern bool FlushFileBuffers(IntPtr handle);

        public static bool FlushStream(FileStream stream)
        {
            // Returns false without calling the native function when the stream has no handle; the
            // native result reports whether the flush succeeded.
            return stream.SafeFileHandle != null && FlushFileBuffers(stream.SafeFileHandle.DangerousGetHandle());
        }
    }
}
