using System;

namespace App.Sessions
{
    /// <summary>
    /// Event data for RecordChangedHandler.
    /// </summary>
    public class RecordChangedEventArgs : EventArgs
    {
    }
}
