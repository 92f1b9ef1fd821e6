/*
 * Bundles a flag word with index and item arrays as public fields.
 */
namespace App.Core {
    public class QueryBuffers {
        public ushort Flags;
        public int[] Indices;
        public object[] Items;
    }
}
