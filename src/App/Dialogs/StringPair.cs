/*
 * Holds two read-only strings, set once by the constructor and returned by GetFirst and GetSecond.
 */
namespace App.Dialogs
{
    public class StringPair
    {
        public StringPair(string columnName, string dataType)
        {
            first = columnName;
            second = dataType;
        }

        public string GetSecond()
        {
            return second;
        }

        public string GetFirst()
        {
            return first;
        }

        private readonly string first;
        private readonly string second;
    }
}
