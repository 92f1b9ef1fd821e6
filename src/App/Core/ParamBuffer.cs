using System;
using System.Runtime.InteropServices;
using System.Text;

namespace App.Core {
    /// <summary>
    /// Native memory for one bound result column or statement parameter. The managed side is the
    /// slot nE of the caller's arrays: nd[nE] holds the value, the lengths array the length or
    /// indicator. The kind of the first value (string, short, int, long, ...) decides how the
    /// buffer is read back.
    /// </summary>
    public class ParamBuffer {
        /// <summary>The caller's values; this buffer stands for nd[nE].</summary>
        public object[] nd;
        /// <summary>The buffer length reported to the driver, in bytes.</summary>
        public int ne;
        /// <summary>The slot of this buffer in nd and in the lengths array.</summary>
        public int nE;
        /// <summary>The length/indicator slot (an SQLLEN) passed to the driver.</summary>
        public IntPtr nf;
        /// <summary>The value pointer passed to the driver.</summary>
        public IntPtr nF;

        private readonly int[] lengths;
        private readonly Type kind;
        private readonly int size;
        private IntPtr data;

        public ParamBuffer(object[] values, int bufferSize, int[] lengths, int index) {
            nd = values;
            ne = bufferSize;
            nE = index;
            this.lengths = lengths;
            object value = values[index];
            kind = value != null ? value.GetType() : typeof(string);
            size = Math.Max(bufferSize, ByteCount(value)) + 2;
            data = Marshal.AllocHGlobal(size);
            for (int i = 0; i < size; i++) Marshal.WriteByte(data, i, 0);
            nf = Marshal.AllocHGlobal(IntPtr.Size);
            Marshal.WriteIntPtr(nf, IntPtr.Zero);
            // A data-at-execution parameter is bound with its token (an IntPtr) in place of a
            // buffer; the driver hands that token back from SQLParamData.
            nF = value is IntPtr ? (IntPtr)value : data;
        }

        /// <summary>The native data buffer.</summary>
        public IntPtr Data {
            get { return data; }
        }

        /// <summary>
        /// Writes a value into the native buffer.
        /// </summary>
        public void A(object value) {
            if (value == null || value is IntPtr) return;
            if (value is string) {
                byte[] bytes = Encoding.Unicode.GetBytes((string)value);
                int n = Math.Min(bytes.Length, size - 2) & ~1;
                Marshal.Copy(bytes, 0, data, n);
                Marshal.WriteInt16(data, n, 0);
            } else if (value is byte[]) {
                byte[] bytes = (byte[])value;
                Marshal.Copy(bytes, 0, data, Math.Min(bytes.Length, size));
            } else if (value is short) {
                Marshal.WriteInt16(data, (short)value);
            } else if (value is int) {
                Marshal.WriteInt32(data, (int)value);
            } else if (value is long) {
                Marshal.WriteInt64(data, (long)value);
            } else if (value is double) {
                Marshal.WriteInt64(data, BitConverter.DoubleToInt64Bits((double)value));
            } else if (value is float) {
                Marshal.Copy(new float[] { (float)value }, 0, data, 1);
            } else {
                A(value.ToString());
            }
        }

        /// <summary>
        /// Reads the buffer back into nd[nE] and the length/indicator into the lengths slot, as
        /// after a fetch or an execute with output parameters. A NULL value gives null and -1.
        /// </summary>
        public void a() {
            long indicator = Marshal.ReadIntPtr(nf).ToInt64();
            if (lengths != null && nE < lengths.Length) lengths[nE] = (int)indicator;
            if (indicator == -1) {
                nd[nE] = null;
                return;
            }
            if (kind == typeof(string)) {
                int bytes = indicator < 0 || indicator > size - 2 ? size - 2 : (int)indicator;
                string text = Marshal.PtrToStringUni(data, bytes / 2);
                int end = text.IndexOf('\0');
                nd[nE] = end >= 0 ? text.Substring(0, end) : text;
            } else if (kind == typeof(byte[])) {
                int bytes = indicator < 0 || indicator > size ? size : (int)indicator;
                byte[] copy = new byte[bytes];
                Marshal.Copy(data, copy, 0, bytes);
                nd[nE] = copy;
            } else if (kind == typeof(short)) {
                nd[nE] = Marshal.ReadInt16(data);
            } else if (kind == typeof(int)) {
                nd[nE] = Marshal.ReadInt32(data);
            } else if (kind == typeof(long)) {
                nd[nE] = Marshal.ReadInt64(data);
            } else if (kind == typeof(double)) {
                nd[nE] = BitConverter.Int64BitsToDouble(Marshal.ReadInt64(data));
            } else if (kind == typeof(float)) {
                float[] f = new float[1];
                Marshal.Copy(data, f, 0, 1);
                nd[nE] = f[0];
            }
        }

        /// <summary>
        /// Copies nd[nE] into the native buffer before execution and sets the length/indicator
        /// from the lengths slot: NULL (-1) and data-at-execution codes (-100 and below) are
        /// passed on; a text value is sent null-terminated.
        /// </summary>
        public void B() {
            object value = nd[nE];
            int length = lengths != null && nE < lengths.Length ? lengths[nE] : 0;
            if (value == null || length == -1) {
                Marshal.WriteIntPtr(nf, new IntPtr(-1));
                return;
            }
            if (length <= -100) {
                Marshal.WriteIntPtr(nf, new IntPtr(length));
                return;
            }
            if (value is IntPtr) {
                Marshal.WriteIntPtr(nf, new IntPtr(length));
                return;
            }
            A(value);
            if (value is string) {
                Marshal.WriteIntPtr(nf, new IntPtr(-3));
            } else if (value is byte[]) {
                Marshal.WriteIntPtr(nf, new IntPtr(Math.Min(((byte[])value).Length, size)));
            } else {
                Marshal.WriteIntPtr(nf, new IntPtr(ByteCount(value)));
            }
        }

        /// <summary>
        /// Frees the native memory; called when the statement's buffers are dropped.
        /// </summary>
        public void Free() {
            if (data != IntPtr.Zero) Marshal.FreeHGlobal(data);
            if (nf != IntPtr.Zero) Marshal.FreeHGlobal(nf);
            data = IntPtr.Zero;
            nf = IntPtr.Zero;
        }

        private static int ByteCount(object value) {
            if (value == null || value is IntPtr) return 0;
            if (value is string) return Encoding.Unicode.GetByteCount((string)value);
            if (value is byte[]) return ((byte[])value).Length;
            if (value is short) return 2;
            if (value is int || value is float) return 4;
            if (value is long || value is double) return 8;
            return Encoding.Unicode.GetByteCount(value.ToString());
        }
    }
}
