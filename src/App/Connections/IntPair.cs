/*
 * Holds two 32-bit integers and packs them into an 8-byte buffer and back, the first in bytes 0 to
 * 3 and the second in bytes 4 to 7, in BitConverter's platform byte order.
 */
using System;
using System.Diagnostics;

namespace App.Connections
{
    public class IntPair
    {
        /// <summary>
        /// Two 4-byte ints, matching the length of the ToBytes array.
        /// </summary>
        public const int SerializedSize = 8;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int first;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int second;

        public IntPair()
        {
            this.SetSecond(0);
            this.SetFirst(0);
        }

        public int GetFirst() => first;

        public void SetFirst(int value) => first = value;

        public int GetSecond() => second;

        public void SetSecond(int value) => second = value;

        public bool IsValid()
        {
            // Zero counts as valid, so this fails only when either value is negative.
            return this.GetSecond() >= 0 && !(this.GetFirst() < 0);
        }

        public void FromBytes(byte[] buffer, int offset)
        {
            // BitConverter throws unless eight bytes remain from offset.
            this.SetFirst(BitConverter.ToInt32(buffer, offset));
            this.SetSecond(BitConverter.ToInt32(buffer, offset + 4));
        }

        public byte[] ToBytes()
        {
            var array = new byte[8];
            Array.Copy(BitConverter.GetBytes(this.GetFirst()), array, 4);
            Array.Copy(BitConverter.GetBytes(this.GetSecond()), 0, array, 4, 4);
            return array;
        }

        public override string ToString()
        {
            // The second value is printed before the first.
            return Resources2.LazyStringTable.CachedText1857() + this.GetSecond().ToString() + Resources2.LazyStringTable.GetString1603() + this.GetFirst().ToString();
        }
    }
}
