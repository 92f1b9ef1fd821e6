using System.Collections.Generic;

namespace App.History
{
    /// <summary>
    /// Source of rows for TextImportRunner: GetError is asked before connecting, GetMessage before
    /// the first row, then ReadRow until it returns null, and Finish at the end.
    /// </summary>
    public interface IRecordReader
    {
        string GetError();

        string GetMessage();

        List<string> ReadRow();

        long GetRowNumber();

        long GetRowCount();

        void Finish();
    }
}
