using System.Collections.Concurrent;
using System.Runtime.Serialization.Json;

namespace App.Connections
{
    /// <summary>
    /// A connection string the user saved under a friendly name. Plain public fields with no
    /// checks; both stay null until assigned.
    /// </summary>
    public class SavedConnection
    {
        public string ConnectionString;
        public string FriendlyName;
    }
}
