/*
 * Pairs two strings set at construction; First returns the first constructor argument and Second
 * returns the second.
 */
namespace App.Core {
    public class StringPair {
        private readonly string foreignKeyName;
        private readonly string dataType;

        public StringPair(string dataType, string fKName) {
            foreignKeyName = fKName;
            this.dataType = dataType;
        }

        public string Second() {
            return foreignKeyName;
        }

        public string First() {
            return dataType;
        }
    }
}
