/*
 * A StreamWriter that also remembers a file path, so its owner can later delete or launch that
 * file. Each constructor passes its arguments to the matching base constructor and then stores the
 * path.
 */
using System.IO;
using System.Text;
namespace Data.Generation
{
    class FileLogWriter:StreamWriter
    {
        /// <summary>
        /// With the Stream constructors this holds whatever path the caller passes; nothing checks
        /// that it matches the stream.
        /// </summary>
        internal string Path;
        internal FileLogWriter(Stream stream, string path):base(stream)
        {
            this.Path = path;
        }
        internal FileLogWriter(Stream stream, string path, Encoding encoding):base(stream,encoding)
        {
            this.Path = path;
        }
        internal FileLogWriter(Stream stream, string path, Encoding encoding, int bufferSize):base(stream,encoding,bufferSize)
        {
            this.Path = path;
        }
        internal FileLogWriter(string path):base(path)
        {
            this.Path=path;
        }
        internal FileLogWriter(string path, bool append):base(path,append)
        {
            this.Path=path;
        }
        internal FileLogWriter(string path, bool append, Encoding encoding):base(path,append,encoding)
        {
            this.Path=path;
        }
        internal FileLogWriter(string path, bool append, Encoding encoding, int bufferSize):base(path,append,encoding,bufferSize)
        {
            this.Path=path;
        }
    }
}
