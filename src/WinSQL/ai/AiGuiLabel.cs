/*
 * Holds one input field that a provider exposes to the settings GUI: caption, tooltip, current
 * value, input kind, an optional pick list and two integer codes. The short constructors chain to
 * the full ones with both codes set to 0, and the pick-list constructors always set the input kind
 * to PickList.
 */
using System.Collections.Generic;

namespace WinSQL.ai
{
    public class AiGuiLabel
    {
        #region methods
        /// <summary>
        /// Delegates with callback and receiver codes of 0; PickListValues stays null until
        /// AddPickListValue is called.
        /// </summary>
        public AiGuiLabel(string label, string tip, string value, AiInputType iType) : this(label, tip, value, iType,0,0)
        {
        }

        public AiGuiLabel(string label,  string tip, string value, AiInputType iType, 
                          int callbackCode, int receiverCode)
        {
            Label = label;
            Value = value;
            InputType = iType;
            CallbackCode = callbackCode;
            ReceiverCode = receiverCode;

            // A null tip is stored as an empty string, so readers of Tip need no null check.
            Tip = tip ?? string.Empty;
        }

        public AiGuiLabel(string label, string tip, string value, List<string> pickListValues) : this(label,tip, value, pickListValues,0,0)
        {
        }

        public AiGuiLabel(string label, string tip, string value, List<string> pickListValues,
                          int callbackCode, int receiverCode) 
        {
            Label = label;
            Value = value;
            InputType = AiInputType.PickList;
            PickListValues = pickListValues;
            CallbackCode = callbackCode;
            ReceiverCode = receiverCode;

            Tip = tip ?? string.Empty;
        }

        #endregion methods

        #region properties

        public int CallbackCode { get; set; }

        public int ReceiverCode { get; set; }

        public string               Label { get; set; }

        public string Tip { get; set; }

        public string               Value { get; set; }

        public AiInputType          InputType { get; set; }

        public List<string> PickListValues;

        #endregion properties

        #region default implementation

        /// <summary>
        /// Creates the list on first use, so values can be added to a label built without one;
        /// duplicate values are kept.
        /// </summary>
        public void AddPickListValue(string value)
        {
            if (PickListValues == null)
            {
                PickListValues = new List<string>();
            }

            PickListValues.Add(value);
        }
        #endregion default implementation
    }
}
