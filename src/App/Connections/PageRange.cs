/*
 * Holds a start offset and a length into a text, read and set through paired Start and Length
 * overloads.
 */
namespace App.Connections {
    public class PageRange {
        private int start;
        private int length;

        public int Start() {
            return start;
        }

        public void Start(int value) {
            start = value;
        }

        public int Length() {
            return length;
        }

        public void Length(int value) {
            length = value;
        }
    }
}
