using System;

namespace App.DataBagWizard
{
    /// <summary>
    /// A snapshot of one worker that the debug window shows.
    /// </summary>
    public class DebugInfo
    {
        public int Id;
        public string Name;
        public string State;
        public DateTime Started;
        public string Message;
    }
}
