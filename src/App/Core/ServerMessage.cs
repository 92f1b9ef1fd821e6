using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace App.Core {
    /// <summary>
    /// One message of the local agent protocol (JDBC bridge and helper services): a type code, the
    /// session it belongs to and a list of byte arguments. On the wire: type (int), session id
    /// (long), argument count (int), then each argument as its length (int) and bytes. Numbers are
    /// big-endian and text is UTF-8, as the agent's data streams write them; a text length of -1
    /// stands for null. A reply echoes the request's type; types 5, 6 and 7 are errors whose first
    /// argument is the message.
    /// </summary>
    public class ServerMessage {
        private readonly int messageType;
        private long sessionId;
        private readonly List<byte[]> arguments = new List<byte[]>();

        public ServerMessage(int messageType) {
            this.messageType = messageType;
        }

        public int GetMessageType() {
            return messageType;
        }

        public void SetSessionId(long sessionId) {
            this.sessionId = sessionId;
        }

        public void AddString(string text) {
            arguments.Add(text == null ? new byte[0] : Encoding.UTF8.GetBytes(text));
        }

        public void AddNumber(long number) {
            AddString(number.ToString());
        }

        public void AddBytes(byte[] data) {
            arguments.Add(data ?? new byte[0]);
        }

        public List<byte[]> GetArguments() {
            return arguments;
        }

        public string GetString(int index) {
            return index < arguments.Count ? DecodeString(arguments[index]) : null;
        }

        public int GetInt(int index) {
            int value;
            return int.TryParse(GetString(index), out value) ? value : 0;
        }

        public long GetLong(int index) {
            long value;
            return long.TryParse(GetString(index), out value) ? value : 0L;
        }

        public bool IsSuccess() {
            return messageType != 5 && messageType != 6 && messageType != 7;
        }

        public string GetErrorText() {
            return arguments.Count > 0 ? GetString(0) : string.Empty;
        }

        /// <summary>
        /// Writes the message to the stream.
        /// </summary>
        public void C(Stream stream) {
            MemoryStream buffer = new MemoryStream();
            buffer.Write(GetBytes(messageType), 0, 4);
            buffer.Write(GetBytes(sessionId), 0, 8);
            buffer.Write(GetBytes(arguments.Count), 0, 4);
            foreach (byte[] argument in arguments) {
                buffer.Write(GetBytes(argument.Length), 0, 4);
                buffer.Write(argument, 0, argument.Length);
            }
            buffer.WriteTo(stream);
            stream.Flush();
        }

        /// <summary>
        /// Reads one message from the stream.
        /// </summary>
        public static ServerMessage A(Stream stream) {
            ServerMessage message = new ServerMessage(ToInt32(ReadBytes(stream, 4)));
            message.sessionId = ToInt64(ReadBytes(stream, 8));
            int count = ToInt32(ReadBytes(stream, 4));
            for (int i = 0; i < count; i++) {
                message.arguments.Add(ReadBytes(stream, ToInt32(ReadBytes(stream, 4))));
            }
            return message;
        }

        public static int ReadInt(NetworkStream stream) {
            return ToInt32(ReadBytes(stream, 4));
        }

        public static long ReadLong(NetworkStream stream) {
            return ToInt64(ReadBytes(stream, 8));
        }

        public static string ReadString(NetworkStream stream) {
            int length = ReadInt(stream);
            return length < 0 ? null : DecodeString(ReadBytes(stream, length));
        }

        /// <summary>
        /// Reads exactly length bytes; the stream ending first is an error.
        /// </summary>
        public static byte[] ReadBytes(Stream stream, int length) {
            byte[] data = new byte[length];
            int offset = 0;
            while (offset < length) {
                int read = stream.Read(data, offset, length - offset);
                if (read <= 0) {
                    throw new EndOfStreamException();
                }
                offset += read;
            }
            return data;
        }

        public static string DecodeString(byte[] data) {
            return data == null ? null : Encoding.UTF8.GetString(data);
        }

        public static byte[] GetBytes(int value) {
            return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }

        public static int ToInt32(byte[] data) {
            return (data[0] << 24) | (data[1] << 16) | (data[2] << 8) | data[3];
        }

        private static byte[] GetBytes(long value) {
            byte[] data = new byte[8];
            for (int i = 7; i >= 0; i--) {
                data[i] = (byte)value;
                value >>= 8;
            }
            return data;
        }

        private static long ToInt64(byte[] data) {
            long value = 0;
            for (int i = 0; i < 8; i++) {
                value = (value << 8) | data[i];
            }
            return value;
        }
    }
}
