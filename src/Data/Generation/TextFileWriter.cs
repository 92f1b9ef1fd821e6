/*
 * A thin wrapper that opens a StreamWriter on the path at construction, appending by default, and
 * writes lines until Close.
 */
using System.IO;

namespace Data.Generation
{
    class TextFileWriter
    {
        readonly StreamWriter writer;

        internal TextFileWriter(string path, bool append = true)
        {
            this.writer = new StreamWriter(path, append);
        }
        internal void Close()
        {
            this.writer.Close();
        }

        internal void WriteLine(string v)
        {
            this.writer.WriteLine(v);
        }
    }  
}
