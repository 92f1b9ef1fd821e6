/*
 * Holds a text label paired with an integer amount, both publicly writable fields.
 */
namespace Controls
{
    public class SortKey
    {
        public string Label;
        public int Amount;

        public SortKey(string label, int amount)
        {
            Amount = amount;
            Label = label;
        }
    }
}
