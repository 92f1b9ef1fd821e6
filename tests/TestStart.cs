using System;
using System.Runtime.CompilerServices;

namespace App.Tests
{
    internal static class TestStart
    {
        // The program makes its settings first (MainForm's constructor). Hidden file and folder names read as one
        // blank, so the settings file and the data folders are one path, and whichever is made first holds it; the
        // tests make the settings first too, before any test can make a folder there.
        [ModuleInitializer]
        internal static void MakeSettingsFirst()
        {
            App.History.AppSettings.GetInstance();
        }
    }
}

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
