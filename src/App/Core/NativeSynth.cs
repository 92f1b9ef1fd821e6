namespace App.Core
{
    using System.Runtime.InteropServices;

    internal class NativeSynth
    {
        /// <summary>
        /// The string is marshalled as ANSI, and a missing DLL fails on first call.
        /// </summary>
        [DllImport("SynEng.dll")]
        public static extern int SynEngHello([MarshalAs(UnmanagedType.LPStr)] string s);
        [DllImport("SynEng.dll")]
        public static extern int SynEngSample();
    }
}
