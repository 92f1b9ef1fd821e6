/*
 * Settings that a caller fills and hands to ReportPrinter2.Execute; MeasureColumns widens
 * ColumnWidths in place, up to MaxColumnWidth, which defaults to 400.
 */
using System.Drawing;
using System.Windows.Forms;
using App.Dialogs;

namespace App
{
    internal class PrintJob
    {
        internal int[] ColumnWidths;
        internal IQueryBuilder Data;
        internal IndexKind Layout;
        internal Font HeaderFont;
        internal string Title;
        internal IWin32Window Owner;
        internal string Subtitle;
        internal bool ShowPreview;
        internal int MaxColumnWidth = 400;
    }
}
