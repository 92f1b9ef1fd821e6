/*
 * Pairs a sort key with display text so that items order by key, ignoring case under the invariant
 * culture, while the display text stays separate.
 */
namespace App.Dialogs
{
    public class CaseInsensitiveKey : System.IComparable<CaseInsensitiveKey>
    {
        public CaseInsensitiveKey(string index, string displayIndex)
        {
            sortKey = index;
            displayText = displayIndex;
        }

        /// <summary>
        /// "abc" and "ABC" compare as 0 here.
        /// </summary>
        public int CompareTo(CaseInsensitiveKey other)
        {
            return string.Compare(sortKey, other.sortKey, System.StringComparison.InvariantCultureIgnoreCase);
        }

        public string GetDisplayText()
        {
            return displayText;
        }

        public string GetSortKey()
        {
            return sortKey;
        }

        private readonly string displayText;
        private readonly string sortKey;
    }
}
