namespace App.Connections {
    using System;
    using App.Core;

    public class HistoryEntry {
        public EntryKind Status;
        public string FileName;
        public DateTime Timestamp;
        public int PageCount;
        public int PageSize;
        public bool IsBusy;

        public HistoryEntry() {
            Timestamp = DateTime.Now;
        }

        /// <summary>
        /// Writes name, timestamp as an OLE date double, page count, page size and status as an
        /// int. Read must consume them in this same order. Returns the sum of the per-field
        /// results.
        /// </summary>
        public int Write(EntryStream stream) {
            var total = 0;
            var timeAsDouble = FileHelper.ToOleDate(Timestamp);
            total += stream.WriteString(FileName);
            total += stream.WriteDouble(timeAsDouble);
            total += stream.WriteInt(PageCount);
            total += stream.WriteInt(PageSize);
            total += stream.WriteInt((int) Status);
            return total;
        }

        public int Read(EntryStream stream) {
            var total = 0;
            try {
                IsBusy = true;
                total += stream.ReadString(out FileName);
                // Only the name result has been added so far, so this stops before any further
                // reads. Later failures are caught by the summed check below.
                if (total == -1) {
                    IsBusy = false;
                    return -1;
                }

                total += stream.ReadDouble(out double timeAsDouble);

                total += stream.ReadInt(out PageCount);
                total += stream.ReadInt(out PageSize);
                total += stream.ReadInt(out int intType);
                if (total < 0) {
                    IsBusy = false;
                    return -1;
                }

                // Only 0 to 4 correspond to EntryKind members (Idle to Closed). The enum cast
                // would accept any int, so other values are rejected first.
                if (intType is < 0 or > 4) {
                    IsBusy = false;
                    return -1;
                }

                Status = (EntryKind) intType;

                Timestamp = FileHelper.FromOleDate(timeAsDouble);
            }
            catch (Exception ex) {
                Logger.WriteLog(Logger.LogLevel.Persistent, "TaggedFile.Deserialize " + ex.Message);
                IsBusy = false;
                return -1;
            }

            return total;
        }

        public override string ToString() {
            return "[" + FileName + "," + Timestamp + "," + PageCount + "," + PageSize + "," + Status;
        }

        public enum EntryKind {
            Idle,
            Loading,
            Ready,
            Saving,
            Closed
        }
    }
}
