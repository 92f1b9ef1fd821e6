using System.Collections.Concurrent;
using System.Runtime.Serialization.Json;

namespace App.Connections
{
    /// <summary>
    /// Plain public fields with no checks; both stay null until assigned.
    /// </summary>
    public class SavedConnection
    {
        public string FirstText;
        public string SecondText;
    }
}
