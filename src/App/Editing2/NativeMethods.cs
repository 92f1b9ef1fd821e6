using System;
using System.Runtime.InteropServices;

namespace App.Editing2
{
    /// <summary>
    /// Window messages sent to the panels' edit boxes, such as the cue banner that hints at what
    /// to type into an empty box.
    /// </summary>
    internal static class NativeMethods
    {
        [DllImport("user32", EntryPoint = "SendMessage", CharSet = CharSet.Unicode)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, string lParam);

        /// <summary>
        /// Sends the message with a text argument. Where the system has no user32 (Mono on
        /// Linux), the box simply shows no hint.
        /// </summary>
        internal static IntPtr A(IntPtr hWnd, int msg, int wParam, string lParam)
        {
            try
            {
                return SendMessage(hWnd, msg, wParam, lParam);
            }
            catch (DllNotFoundException)
            {
                return IntPtr.Zero;
            }
            catch (EntryPointNotFoundException)
            {
                return IntPtr.Zero;
            }
        }
    }
}
