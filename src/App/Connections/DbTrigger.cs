using System;
using Localization;

namespace App.Connections
{
    /// <summary>
    /// One trigger of a table as the plugin's trigger query lists it: name, event type and script.
    /// </summary>
    [Serializable]
    public class DbTrigger
    {
        private string nameWithType;
        public string TriggerName;
        public string TriggerType;
        public string Script;

        /// <summary>
        /// The name followed by the marker of its event (delete, insert, update or other).
        /// </summary>
        public string GetNameWithType()
        {
            // The name is computed once; later changes to TriggerName or TriggerType do not affect it.
            if (nameWithType != null)
            {
                return nameWithType;
            }

            switch (string.IsNullOrEmpty(TriggerType) ? 'X' : TriggerType[0])
            {
                case 'D':
                    nameWithType = TriggerName + StringTable.GetString331();
                    break;

                case 'I':
                    nameWithType = TriggerName + StringTable.GetString332();
                    break;

                case 'U':
                    nameWithType = TriggerName + StringTable.GetString333();
                    break;

                default:
                    nameWithType = TriggerName + StringTable.GetString334();
                    break;
            }
            return nameWithType;
        }
    }
}
