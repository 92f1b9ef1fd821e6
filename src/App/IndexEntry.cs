using System;
using Localization;

namespace App
{
    /// <summary>
    /// Fixed 8-byte record in the index file: the first Int32 is written from DataOffset and the
    /// second from DataLength, in machine byte order.
    /// </summary>
    public class IndexEntry
    {
        public const int EntrySize = 8;

        public IndexEntry()
        {
            this.DataLength = 0;
            this.DataOffset = 0;
        }

        /// <summary>
        /// Gets or sets the data length.
        /// </summary>
        public int DataOffset { get; set; }

        /// <summary>
        /// Gets or sets the data pointer.
        /// </summary>
        public int DataLength { get; set; }

        /// <summary>
        /// Indicate if the IndividualData points to valid data
        /// </summary>
        ///
        /// <returns>
        /// Value
        /// </returns>
        public bool IsValid()
        {
            // -1 in either field marks a cell that was never written; both fields must be
            // non-negative for the entry to point at data.
            return (this.DataLength >= 0 && !(this.DataOffset < 0));
        }

        /// <summary>
        /// Reads 8 bytes starting at offset; the buffer must hold at least offset + 8 bytes or
        /// BitConverter throws.
        /// </summary>
        public void Load(byte[] buffer, int offset)
        {
            this.DataOffset = BitConverter.ToInt32(buffer, offset);
            this.DataLength = BitConverter.ToInt32(buffer, offset + 4);
        }

        public byte[] ToBytes()
        {
            byte[] bytes = new byte[8];
            Array.Copy(BitConverter.GetBytes(this.DataOffset), bytes, 4);
            Array.Copy(BitConverter.GetBytes(this.DataLength), 0, bytes, 4, 4);
            return bytes;
        }

        public override string ToString()
        {
            return StringTable.GetString337() + this.DataLength + StringTable.GetString155() + this.DataOffset;
        }
    }
}
