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
            // Returns false when the stream has no handle. FlushFileBuffers (kernel32) is not there
            // under Mono; Flush(true) has the runtime write the file to disk the same way.
            if (stream.SafeFileHandle == null)
                return false;
            stream.Flush(true);
            return true;
        }
    }
}
