using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Resources2;

namespace Data.Generation
{
    /// <summary>
    /// Prints the text of a SQL editor, line by line in a fixed font, with the page number at the
    /// foot of each page. Long lines wrap within the margins.
    /// </summary>
    internal class DocumentPrinter
    {
        private readonly ScintillaNET.Scintilla editor;
        private readonly PrintDocument document = new PrintDocument();
        private readonly Font textFont = new Font(LazyStringTable.FixedFontName(), 9, FontStyle.Regular);
        private string[] lines;
        private int currentLine;
        private int pageNumber;

        internal DocumentPrinter(ScintillaNET.Scintilla editor)
        {
            this.editor = editor;
            document.BeginPrint += OnBeginPrint;
            document.PrintPage += OnPrintPage;
        }

        internal void ShowPreview(IWin32Window owner)
        {
            using (PrintPreviewDialog previewDialog = new PrintPreviewDialog())
            {
                previewDialog.Document = document;
                previewDialog.ShowDialog(owner);
            }
        }

        /// <summary>
        /// With showDialog the printer is chosen first, and cancelling prints nothing.
        /// </summary>
        internal void Print(bool showDialog)
        {
            if (showDialog)
            {
                using (PrintDialog printDialog = new PrintDialog())
                {
                    printDialog.Document = document;
                    if (printDialog.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            document.Print();
        }

        private void OnBeginPrint(object sender, PrintEventArgs e)
        {
            lines = (editor.Text ?? string.Empty).Replace("\r\n", "\n").Split('\n');
            currentLine = 0;
            pageNumber = 0;
        }

        private void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            pageNumber++;
            RectangleF bounds = e.MarginBounds;
            float footerHeight = textFont.GetHeight(e.Graphics) * 2;
            float y = bounds.Top;
            while (currentLine < lines.Length)
            {
                SizeF size = e.Graphics.MeasureString(lines[currentLine].Length == 0 ? " " : lines[currentLine], textFont, (int)bounds.Width);
                // A line that does not fit goes to the next page, unless it is the first on this
                // page and would never fit.
                if (y + size.Height > bounds.Bottom - footerHeight && y > bounds.Top)
                {
                    break;
                }
                e.Graphics.DrawString(lines[currentLine], textFont, Brushes.Black, new RectangleF(bounds.Left, y, bounds.Width, size.Height));
                y += size.Height;
                currentLine++;
            }
            StringFormat centerFormat = new StringFormat { Alignment = StringAlignment.Center };
            e.Graphics.DrawString(pageNumber.ToString(), textFont, Brushes.Black, new RectangleF(bounds.Left, bounds.Bottom - footerHeight / 2, bounds.Width, footerHeight), centerFormat);
            e.HasMorePages = currentLine < lines.Length;
        }
    }
}
