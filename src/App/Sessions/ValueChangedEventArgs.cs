using System;

namespace App.Sessions
{
    /// <summary>
    /// Event data for ValueChangedHandler (the Mutated and Refreshed events of ISchemaProvider).
    /// </summary>
    public class ValueChangedEventArgs : EventArgs
    {
    }
}
