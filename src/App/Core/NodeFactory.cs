namespace App.Core {
    using Dialogs2;

    public class NodeFactory
    {
        /// <summary>
        /// Each constant equals its number, but CreateNode switches on literals, so changing a
        /// value here does not change which type a kind builds.
        /// </summary>
        public const int Kind1 = 1;
        public const int Kind2 = 2;
        public const int Kind3 = 3;
        public const int Kind4 = 4;
        public const int Kind5 = 5;
        public const int Kind6 = 6;
        public const int Kind7 = 7;
        public const int Kind8 = 8;
        public const int Kind9 = 9;
        public const int Kind10 = 10;
        public const int Kind11 = 11;
        public const int Kind12 = 12;
        public const int Kind13 = 13;
        public const int Kind14 = 14;
        public const int Kind15 = 15;
        public const int Kind16 = 16;
        public const int Kind17 = 17;
        public const int Kind18 = 18;
        public const int Kind19 = 19;
        public const int Kind20 = 20;
        public const int Kind21 = 21;
        public const int Kind22 = 22;
        public const int Kind23 = 23;
        public const int Kind24 = 24;
        public const int Kind25 = 25;
        public const int Kind26 = 26;
        public const int Kind27 = 27;
        public const int Kind28 = 28;
        public const int Kind29 = 29;
        public const int Kind30 = 30;
        public const int Kind31 = 31;
        public const int Kind32 = 32;
        public const int Kind33 = 33;
        public const int Kind34 = 34;
        public const int Kind35 = 35;
        public const int Kind36 = 36;
        public const int Kind37 = 37;

        /// <summary>
        /// Codes not listed, including 17, 25, 28, zero, negatives and anything above 37, fall to
        /// the default and produce an IntegerEntry.
        /// </summary>
        internal ServerMessage CreateNode(int kind) {
            switch(kind) {
                case 10: case 14: case 15: 
                case 16: case 18: case 19: 
                case 20: case 21: case 22: 
                case 23: case 26: case 27:
                case 29: case 30: case 31: 
                // The grouping picks only the concrete type, and every object still receives the
                // original kind code.
                case 32: case 33: return new IndexedEntry(kind);
                case 5: case 6: case 7: return new IndexedDialog(kind);
                case 1: case 2: case 3: 
                case 4: case 8: case 9:
                case 11: case 12: case 13:
                case 24: case 34: case 35: case 36: case 37: return new ServerMessage(kind);
                default: return new IntegerEntry(kind);
            }
        }
    }
}
