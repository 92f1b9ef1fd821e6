/*
 * Lets each open log writer carry the path it writes to, which LogManager caches and reads back
 * when opening a log in a viewer; TextFileWriter is a small line writer over a StreamWriter that
 * appends by default.
 */
using System;
using System.IO;
using System.Text;

namespace App
{
    internal class LogFileWriter : StreamWriter
    {
        /// <summary>
        /// Set from the path argument only; for the stream-based constructors it is not checked
        /// against the stream.
        /// </summary>
        internal string FilePath;

        internal LogFileWriter(Stream stream, String path)
            : base(stream)
        {
            FilePath = path;
        }

        internal LogFileWriter(Stream stream, String path, Encoding encoding)
            : base(stream, encoding)
        {
            FilePath = path;
        }

        internal LogFileWriter(Stream stream, String path, Encoding encoding, int bufferSize)
            : base(stream, encoding, bufferSize)
        {
            FilePath = path;
        }

        internal LogFileWriter(String path)
            : base(path)
        {
            FilePath = path;
        }

        internal LogFileWriter(String path, bool append)
            : base(path, append)
        {
            FilePath = path;
        }

        internal LogFileWriter(String path, bool append, Encoding encoding)
            : base(path, append, encoding)
        {
            FilePath = path;
        }

        internal LogFileWriter(String path, bool append, Encoding encoding, int bufferSize)
            : base(path, append, encoding, bufferSize)
        {
            FilePath = path;
        }
    }

    internal class TextFileWriter
    {
        private readonly StreamWriter writer;

        internal TextFileWriter(String path, bool append = true)
        {
            // With append true existing text is kept and a missing file is created; Close must be
            // called for buffered lines to reach the file.
            writer = new StreamWriter(path, append);
        }

        internal void Close()
        {
            writer.Close();
        }

        internal void WriteLine(String line)
        {
            writer.WriteLine(line);
        }
    }
}
