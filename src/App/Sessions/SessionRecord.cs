/*
 * Holds one script record with its timestamp, parameter and row counts and a RecordKind. WriteTo
 * and ReadFrom move these through a ColumnStream in one fixed order: script text, timestamp as a
 * double, ParamCount, RowCount, then kind, so the two methods must change together. Each returns
 * the sum of the counts its stream calls report, and ReadFrom returns -1 on any failure it
 * detects.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using App.Dialogs;
using Localization;

namespace App.Sessions
{
    public class SessionRecord
    {
        public RecordKind Kind;
        //Input Script
        public String ScriptText;
        public DateTime Timestamp;
        public int ParamCount;
        public int RowCount;
        //Valid or Not( deserialized)
        public bool IsReading;

        public SessionRecord()
        {
            // New records take the current local time, which a successful ReadFrom replaces.
            this.Timestamp = DateTime.Now;
        }

        public int WriteTo(ColumnStream stream)
        {
            int written = 0;
            double time = Serializer.A(this.Timestamp);
            written += stream.a(this.ScriptText);
            written += stream.A(time);
            written += stream.b(this.ParamCount);
            written += stream.b(this.RowCount);
            written += stream.b((int)this.Kind);
            return written;
        }

        public int ReadFrom(ColumnStream stream)
        {
            int read = 0;
            try
            {
                // IsReading is set here and reset on every failure path, so after a read it is
                // true only when the record was accepted.
                this.IsReading = true;
                read += stream.A(out ScriptText);
                // Only the script read is checked on its own; the later calls are judged through
                // the running total.
                if (read == -1)
                {
                    this.IsReading = false;
                    return -1;
                }
                double time;
                read += stream.A(out time);
                read += stream.A(out ParamCount);
                read += stream.A(out RowCount);
                int kind;
                read += stream.A(out kind);
                if (read < 0)
                {
                    this.IsReading = false;
                    return -1;
                }
                // Kind must lie between 0 and Archived. ScriptText, ParamCount and RowCount are
                // read straight into the fields, so they are already overwritten when a record is
                // rejected here.
                if (kind < 0 || kind > (int)RecordKind.Archived)
                {
                    this.IsReading = false;
                    return -1;
                }
                this.Kind = (RecordKind)kind;
                this.Timestamp = Serializer.A(time);
            }
            catch (Exception ex)
            {
                Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.GetString142() + ex.Message);
                this.IsReading = false;
                return -1;
            }
            return read;
        }

        public override string ToString()
        {
            return String.Concat(StringTable.GetString55(), this.ScriptText, StringTable.GetString143(), this.Timestamp, StringTable.GetString144(), this.ParamCount, StringTable.GetString145(), this.RowCount, StringTable.GetString146(), this.Kind);
        }

        /// <summary>
        /// ReadFrom accepts values only up to Archived, so a kind added after it must also move
        /// that bound.
        /// </summary>
        public enum RecordKind
        {
            None = 0,
            Single = 1,
            Multiple = 2,
            Pinned = 3,
            Archived = 4
        }
    }
}
