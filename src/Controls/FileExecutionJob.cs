/*
 * Tracks a file queued for execution and starts counting its lines on a separate thread as soon as
 * it is created, so the constructor returns immediately. LineCount stays -1 until counting
 * finishes, and GetStatusText shows a pending message until then. Once the count is stored, the
 * host is asked to refresh its file list.
 */
using System.Threading;
using App.Connections;
using App.History;
using Resources2;

namespace Controls
{
    internal class FileExecutionJob
    {
        private readonly IExecutionHost host;
        internal readonly string FilePath;
        internal int LineCount = -1;

        internal FileExecutionJob(IExecutionHost host, string filePath)
        {
            FilePath = filePath;
            this.host = host;
            StartCounting();
        }

        private void StartCounting()
        {
            Thread thread = new Thread(CountLines);
            thread.Start();
        }

        private void CountLines()
        {
            BatchExecutor executor = new BatchExecutor();
            executor.Open(FilePath);
            LineCount = executor.CountLines(AppSettings.GetInstance().GetConnectionProfile());
            host.RefreshFileList();
        }

        internal string GetStatusText()
        {
            if (LineCount == -1)
            {
                return LazyStringTable.aJj();
            }
            return LazyStringTable.aJK() + LineCount;
        }
    }
}
