/*
 * Holds one execution record and serializes it to an EntryStream as message, an OLE date double
 * for the timestamp, duration, row count and kind, in that order. Read consumes the fields in the
 * order Write produces them. Both return the summed counts the stream reports. Read returns -1 and
 * clears IsValid on any failure, including an exception, which is logged.
 */
namespace App.Connections {
    using System;
    using App.Core;

    public class HistoryEntry {
        public EntryKind Kind;
        public string Message;
        public DateTime Timestamp;
        public int Duration;
        public int RowsAffected;
        /// <summary>
        /// Set by Read: true after a complete read, false after any failure.
        /// </summary>
        public bool IsValid;

        public HistoryEntry() {
            // Creation time, replaced by Read only when the record is accepted.
            Timestamp = DateTime.Now;
        }

        public int Write(EntryStream stream) {
            var total = 0;
            var timeAsDouble = FileHelper.ToOleDate(Timestamp);
            total += stream.WriteString(Message);
            total += stream.WriteDouble(timeAsDouble);
            total += stream.WriteInt(Duration);
            total += stream.WriteInt(RowsAffected);
            total += stream.WriteInt((int) Kind);
            return total;
        }

        public int Read(EntryStream stream) {
            var total = 0;
            try {
                IsValid = true;
                total += stream.ReadString(out Message);
                // Only the string read is checked alone; later reads are checked through the
                // running total.
                if (total == -1) {
                    IsValid = false;
                    return -1;
                }

                total += stream.ReadDouble(out double timeAsDouble);

                total += stream.ReadInt(out Duration);
                total += stream.ReadInt(out RowsAffected);
                total += stream.ReadInt(out int intType);
                if (total < 0) {
                    IsValid = false;
                    return -1;
                }

                // Only 0 to 4 are accepted as EntryKind values. The enum cast
                // would accept any int, so other values are rejected first.
                if (intType is < 0 or > 4) {
                    IsValid = false;
                    return -1;
                }

                // Kind and Timestamp are assigned only after the range check, though Message and
                // the counts are already overwritten when it fails.
                Kind = (EntryKind) intType;

                Timestamp = FileHelper.FromOleDate(timeAsDouble);
            }
            catch (Exception ex) {
                Logger.WriteLog(Logger.LogLevel.Persistent, "TaggedFile.Deserialize " + ex.Message);
                IsValid = false;
                return -1;
            }

            return total;
        }

        public override string ToString() {
            return "[" + Message + "," + Timestamp + "," + Duration + "," + RowsAffected + "," + Kind;
        }

        public enum EntryKind {
            /// <summary>
            /// Read rejects negative kinds, so Unknown is never read back.
            /// </summary>
            Unknown = -1,
            Query,
            Updated,
            Executed,
            Failed,
            // A data change is a statement that reported affected rows, a schema change one that
            // completed without a count.
            DataChange = Updated,
            SchemaChange = Executed
        }
    }
}
