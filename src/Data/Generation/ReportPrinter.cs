using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using App.Connections;
using App.Core;
using Resources2;

namespace Data.Generation
{
    /// <summary>
    /// Prints ExportOptions.DataSource in one of three layouts chosen by options.Format: a grid, cards
    /// (blocks) or one record per page. Paging state is kept in fields between PrintPage calls and
    /// reset in OnBeginPrint, so a new print or preview starts from the first record.
    /// </summary>
    internal class ReportPrinter
    {
        private readonly PrintDocument document;
        private readonly Font labelFont = new Font(LazyStringTable.ReportFontName(), 8, FontStyle.Bold);
        private readonly Font textFont = new Font(LazyStringTable.ReportFontName(), 8, FontStyle.Regular);
        private readonly Font footerFont = new Font(LazyStringTable.ReportFontName(), 8, FontStyle.Regular);
        private readonly Font fixedFont = new Font(LazyStringTable.FixedFontName(), 8, FontStyle.Regular);
        private readonly Font subtitleFont = new Font(LazyStringTable.ReportFontName(), 10, FontStyle.Bold);
        private readonly Font recordTitleFont = new Font(LazyStringTable.ReportFontName(), 10, FontStyle.Bold | FontStyle.Underline);
        private readonly StringFormat rightAlignFormat = new StringFormat() { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
        private readonly Font titleFont = new Font(LazyStringTable.ReportFontName(), 14, FontStyle.Bold | FontStyle.Underline);
        private int currentRecord;
        private int extraColumnPages;
        private int pageNumber;
        private int startColumn;
        private ExportOptions options;
        private float tableTop;
        private float lineHeight;
        private int columnPage;
        private int rowPage;

        internal ReportPrinter()
        {
            document = new PrintDocument();
            document.PrintPage += OnPrintPage;
            document.BeginPrint += OnBeginPrint;
        }

        /// <summary>
        /// Returns the widest "name plus separator" label, capped at MaxColumnWidth, for the label
        /// column in the one-record layout.
        /// </summary>
        private float GetLabelWidth(Graphics graphics)
        {
            float width = 0;
            for (int column = 0; column < options.DataSource.GetColumnCount(); column++)
            {
                SizeF size = graphics.MeasureString(options.DataSource.GetHeader(column) + LazyStringTable.ValueSeparator(), labelFont);
                if (size.Width > width)
                {
                    width = size.Width > options.MaxColumnWidth ? options.MaxColumnWidth : size.Width;
                }
            }

            return width;
        }

        /// <summary>
        /// Returns the tallest wrapped value on the visual line that starts at firstColumn. It
        /// stops at the first column whose left edge is not to the right of the previous one,
        /// because that column has wrapped to a new line.
        /// </summary>
        private float GetBlockHeight(Graphics graphics, int firstColumn, RectangleF bounds)
        {
            float lineLeft = 0;
            float height = 0;
            for (int column = firstColumn; column < options.DataSource.GetColumnCount(); column++)
            {
                if (GetColumnBounds(column, bounds, out float left, out _))
                {
                    if (lineLeft < left)
                    {
                        lineLeft = left;
                    }
                    else
                    {
                        return height;
                    }

                    string value = options.DataSource.GetCell(column, currentRecord, false);

                    SizeF size = graphics.MeasureString(value, fixedFont, options.ColumnWidths[column]);
                    if (size.Height > height)
                    {
                        height = size.Height;
                    }
                }
            }

            return height;
        }

        /// <summary>
        /// Finds the columns that fit across horizontal page number page; lastColumn is exclusive.
        /// Example: widths {300,300,300} with bounds 700 wide gives page 0 = [0,2) and page 1 =
        /// [2,3).
        /// </summary>
        public static void GetColumnRange(out int firstColumn, out int lastColumn, RectangleF bounds, int page, int[] widths)
        {
            int lineWidth = 0;
            int currentPage = 0;
            int pageStart = 0;
            for (int index = 0; index < widths.Length; index++)
            {
                lineWidth += widths[index];
                // A column that overflows starts the next page on its own, so its width becomes
                // the new running total.
                if (lineWidth > bounds.Width)
                {
                    if (currentPage == page)
                    {
                        firstColumn = pageStart;
                        lastColumn = index;
                        return;
                    }

                    currentPage++;
                    lineWidth = widths[index];
                    pageStart = index;
                }

                // The last page takes every remaining column. If page is past the last page, this
                // still returns the final range.
                if (index == widths.Length - 1)
                {
                    firstColumn = pageStart;
                    lastColumn = index + 1;
                    return;
                }
            }

            // Only reached when widths is empty, giving an empty range.
            firstColumn = 0;
            lastColumn = 0;
        }

        /// <summary>
        /// Lays columns left to right and wraps a column to bounds.X when it would cross
        /// bounds.Right. Returns that column's left and right edges in page coordinates. Returns
        /// false for an index past the last column.
        /// </summary>
        private bool GetColumnBounds(int column, RectangleF bounds, out float left, out float right)
        {
            if (column >= options.ColumnWidths.Length)
            {
                left = 0;
                right = 0;
                return false;
            }

            float x = bounds.X;
            float end = options.ColumnWidths[0];
            bool wrapped = false;
            for (int index = 0; index <= column; index++)
            {
                if (wrapped)
                {
                    // After a wrap, x was reset to bounds.X, so it is advanced past the wrapped
                    // column before the next column is placed.
                    x += options.ColumnWidths[index - 1];
                }

                end = x + options.ColumnWidths[index];
                if (end > bounds.Right)
                {
                    x = bounds.X;
                    end = options.ColumnWidths[index] + x;
                    wrapped = true;
                }
                else
                {
                    x += options.ColumnWidths[index];
                    wrapped = false;
                }
            }

            left = end - options.ColumnWidths[column];
            right = end;

            return true;
        }

        /// <summary>
        /// Widens each column to its widest measured value, capped at MaxColumnWidth; columns never
        /// shrink here. It also sets lineHeight and counts how many extra horizontal pages the grid
        /// needs. Because it adds to extraColumnPages, OnBeginPrint must reset that count before
        /// this runs again.
        /// </summary>
        private void CalculateColumnWidths(Graphics graphics, RectangleF bounds)
        {
            for (int k = 0; k < options.ColumnWidths.Length; k++)
            {
                Console.WriteLine(LazyStringTable.ColumnWidthLabel() + (k + 1).ToString() + LazyStringTable.ValueSeparator() + options.ColumnWidths[k].ToString());
            }

            for (int row = 0; row < options.DataSource.RowCount(); row++)
            {
                // Only the first rows are measured (row indexes 0 through 101), to bound the cost
                // on large results.
                if (row > 100)
                {
                    break;
                }

                for (int column = 0; column < options.ColumnWidths.Length; column++)
                {
                    string value = options.DataSource.GetCell(column, row, false);

                    // Very long values are cut to 500 characters before measuring; past
                    // MaxColumnWidth the cap decides the width anyway.
                    if (value != null && value.Length > 500)
                    {
                        value = value.Substring(0, 500);
                    }

                    SizeF size = graphics.MeasureString(value, textFont);
                    if (options.ColumnWidths[column] < size.Width)
                    {
                        options.ColumnWidths[column] = size.Width < options.MaxColumnWidth ? (int)size.Width : options.MaxColumnWidth;
                    }
                }
            }

            SizeF size2 = graphics.MeasureString(LazyStringTable.SampleText(), textFont);
            if (lineHeight < size2.Height)
            {
                lineHeight = (int)size2.Height;
            }

            int width = 0;
            foreach (int columnWidth in options.ColumnWidths)
            {
                // Counts the page breaks needed when widths are packed across bounds.Width.
                // Example: 400+400+400 in 700 gives 2 extra pages.
                if (width + columnWidth > bounds.Width)
                {
                    extraColumnPages++;
                    width = 0;
                }

                width += columnWidth;
            }
        }

        /// <summary>
        /// Runs once at the start of each print job, so a preview followed by a real print starts
        /// again from the first record and page.
        /// </summary>
        private void OnBeginPrint(object sender, PrintEventArgs e)
        {
            rowPage = 0;
            columnPage = 0;
            currentRecord = 0;
            extraColumnPages = 0;
            startColumn = 0;
            pageNumber = 0;
        }

        private void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            pageNumber++;

            // A 25-unit margin on every side of the page. PrintBlocks computes the same bounds
            // again itself.
            RectangleF bounds = RectangleHelper.Inflate(e.PageBounds, -25);

            if (options.Format == ReportFormat2.Grid)
            {
                PrintTable(e, bounds);
            }
            else if (options.Format == ReportFormat2.Cards)
            {
                PrintBlocks(e);
            }
            else
            {
                PrintRecord(e, bounds);
            }
        }

        private int GetRowHeight(Graphics graphics, int row)
        {
            int height = 0;
            for (int column = 0; column < options.ColumnWidths.Length; column++)
            {
                string value = options.DataSource.GetCell(column, row, false) ?? LazyStringTable.EmptyText();
                if (value.Equals(LazyStringTable.NullMarker(), StringComparison.Ordinal))
                {
                    value = LazyStringTable.EmptyText();
                }

                try
                {
                    SizeF measured = graphics.MeasureString(value, textFont, options.ColumnWidths[column]);
                    if (measured.Height > height)
                    {
                        height = (int)measured.Height;
                    }
                }
                catch (Exception)
                {
                    if (lineHeight > height)
                    {
                        height = (int)lineHeight;
                    }
                }
            }

            return height;
        }

        private bool IsLastInLine(int column, float left, RectangleF bounds)
        {
            if (column == options.ColumnWidths.Length - 1)
            {
                return true;
            }

            if (GetColumnBounds(column + 1, bounds, out float nextLeft, out _))
            {
                return nextLeft < left;
            }

            return false;
        }

        private void PrintBlocks(PrintPageEventArgs e)
        {
            RectangleF bounds = RectangleHelper.Inflate(e.PageBounds, -25);
            float y = bounds.Y;

            // The report header and column-width measurement happen only on the page that starts
            // at the first record.
            if (currentRecord == 0)
            {
                y = PrintHeader(e, bounds);
            }

            PrintFooter(e, bounds, false);
            bool drawnOnPage = false;

            // At most 500 records go on one page; this caps the loop even when the records are
            // very short.
            for (int k = 0; k < 500; k++)
            {
                RectangleF rect;
                // startColumn is nonzero only when a record continued from the previous page; its
                // title is not printed again.
                if (startColumn == 0)
                {
                    y += lineHeight;
                    rect = new RectangleF(bounds.X, y, bounds.Width, lineHeight + 5);

                    string title = LazyStringTable.RecordLabel() + (currentRecord + 1).ToString() + LazyStringTable.RecordCountSeparator() + options.DataSource.RowCount().ToString();

                    e.Graphics.DrawString(title, recordTitleFont, Brushes.Black, rect);

                    y += lineHeight + 10;
                }

                float lineLeft = 0;
                float lineBottom = 0;
                for (int column = startColumn; column < options.ColumnWidths.Length; column++)
                {
                    if (GetColumnBounds(column, bounds, out float left, out float right))
                    {
                        string value = options.DataSource.GetCell(column, currentRecord, false);

                        // The last column on a visual line is stretched to the right margin.
                        if (IsLastInLine(column, left, bounds))
                        {
                            right = bounds.Right;
                        }

                        float height = GetBlockHeight(e.Graphics, column, bounds);
                        if (lineLeft < left)
                        {
                            lineLeft = left;
                        }
                        else
                        {
                            y += lineBottom + lineHeight * 2;
                            lineLeft = 0;
                            lineBottom = 0;
                        }

                        // Four spare lines are kept for the footer. The record continues on the
                        // next page from this column.
                        if (drawnOnPage && y + height + lineHeight * 4 > bounds.Bottom)
                        {
                            startColumn = column;
                            rowPage++;
                            e.HasMorePages = true;
                            return;
                        }

                        string name = options.DataSource.GetHeader(column);
                        rect = new RectangleF(left, y, right - left, lineHeight);
                        e.Graphics.FillRectangle(Brushes.Gray, rect);
                        e.Graphics.DrawRectangle(Pens.Black, rect.X, rect.Y, rect.Width, rect.Height);
                        e.Graphics.DrawString(name, textFont, Brushes.White, rect);

                        rect.Y += lineHeight + 5;
                        rect.Height = height;
                        e.Graphics.DrawString(value, textFont, Brushes.Black, rect);
                        drawnOnPage = true;
                        if (lineBottom < height)
                        {
                            lineBottom = height;
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString(LazyStringTable.ColumnOutOfRangePrefix() + column.ToString() + LazyStringTable.ColumnOutOfRangeSuffix(), fixedFont, Brushes.Black, bounds.X, y);
                    }
                }

                // A gap of 50 between records.
                y += 50;

                // After the last record, the method returns without setting HasMorePages, which
                // ends the job.
                if (currentRecord + 1 >= options.DataSource.RowCount())
                {
                    return;
                }

                currentRecord++;
                startColumn = 0;
                if (!(y + 50f > bounds.Bottom))
                {
                    continue;
                }

                startColumn = 0;
                rowPage++;
                e.HasMorePages = true;
                return;
            }
        }

        /// <summary>
        /// Shows a preview or a print dialog for reportOptions. Cancelling the print dialog prints
        /// nothing.
        /// </summary>
        internal void PrintReport(IWin32Window owner, ExportOptions reportOptions, bool preview)
        {
            options = reportOptions;
            document.DocumentName = reportOptions.Title;

            if (preview)
            {
                using (PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog())
                {
                    printPreviewDialog.Document = document;
                    printPreviewDialog.ShowDialog(owner);
                }
            }
            else
            {
                using (PrintDialog printDialog = new PrintDialog())
                {
                    printDialog.Document = document;

                    if (printDialog.ShowDialog(options.Owner) != DialogResult.OK)
                    {
                        return;
                    }

                    document.Print();
                }
            }
        }

        /// <summary>
        /// One record per page, printed as label/value rows. If the rows overflow the page, the
        /// rest of the columns continue on the next page and columnPage counts those continuation
        /// parts.
        /// </summary>
        private void PrintRecord(PrintPageEventArgs e, RectangleF bounds)
        {
            float y = bounds.Y;

            if (currentRecord == 0)
            {
                y = PrintHeader(e, bounds);
            }

            PrintFooter(e, bounds, true);

            RectangleF rect = new RectangleF(bounds.X, y, bounds.Width, lineHeight + 5);

            string title = LazyStringTable.RecordLabel() + (currentRecord + 1).ToString() + LazyStringTable.RecordCountSeparator() + options.DataSource.RowCount().ToString();

            e.Graphics.DrawString(title, recordTitleFont, Brushes.Black, rect);

            y += lineHeight + 10f;
            float labelWidth = GetLabelWidth(e.Graphics);

            for (int column = startColumn; column < options.ColumnWidths.Length; column++)
            {
                rect = new RectangleF(bounds.X, y, labelWidth, lineHeight);

                e.Graphics.DrawString(options.DataSource.GetHeader(column) + LazyStringTable.FieldLabelSuffix(), labelFont, Brushes.Black, rect, rightAlignFormat);

                string value = options.DataSource.GetCell(column, currentRecord, false);
                // Both null and the NullMarker text are printed as EmptyText.
                if (value == null || value.Equals(LazyStringTable.NullMarker(), System.StringComparison.Ordinal))
                {
                    value = LazyStringTable.EmptyText();
                }

                float width = bounds.Width - (labelWidth + 5);

                SizeF size = e.Graphics.MeasureString(value, textFont, (int)width);

                // Empty or short values still take a full line, so rows keep even spacing.
                if (size.Height < lineHeight)
                {
                    size.Height = lineHeight;
                }

                rect = new RectangleF(bounds.X + labelWidth + 5, y, bounds.Width - (labelWidth + 5), size.Height);
                e.Graphics.DrawString(value, textFont, Brushes.Black, rect);

                y = rect.Bottom + 10;

                // When fewer than 50 units remain above the bottom, the next column moves to a new
                // page.
                if (y <= bounds.Bottom - 50)
                {
                    continue;
                }

                startColumn = column + 1;
                columnPage++;
                e.HasMorePages = true;
                return;
            }

            currentRecord++;
            rowPage++;
            startColumn = 0;
            columnPage = 0;

            if (currentRecord < options.DataSource.RowCount())
            {
                e.HasMorePages = true;
            }
        }

        /// <summary>
        /// Draws the title, subtitle, query text, row and column counts, and the print time, then
        /// returns the y where the body starts. It also calls CalculateColumnWidths, so the body
        /// must be laid out after this.
        /// </summary>
        private float PrintHeader(PrintPageEventArgs e, RectangleF bounds)
        {
            CalculateColumnWidths(e.Graphics, bounds);

            StringFormat centerFormat = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };

            float y = bounds.Y;

            RectangleF rect = new RectangleF(bounds.X, y, bounds.Width, 40);

            e.Graphics.DrawString(options.Title, titleFont, Brushes.Black, rect, centerFormat);

            y += 40;
            
            rect = new RectangleF(bounds.X, y, bounds.Width, 15);
            
            e.Graphics.DrawString(LazyStringTable.ReportSubtitle(), subtitleFont, Brushes.Black, rect);

            y += 25;
            
            // The query is measured in textFont but drawn in fixedFont, so the reserved height
            // comes from the first font.
            SizeF size = e.Graphics.MeasureString(options.Query, textFont);
            
            rect = new RectangleF(bounds.X, y, bounds.Width, (int)size.Height + 10);
            
            e.Graphics.DrawString(options.Query, fixedFont, Brushes.Black, rect);
            y += (int)size.Height + 10;
            
            rect = new RectangleF(bounds.X, y, bounds.Width, 15);
            
            string s = LazyStringTable.RowCountLabel() + options.DataSource.RowCount().ToString() + LazyStringTable.ColumnCountLabel() + options.ColumnWidths.Length.ToString();
            
            e.Graphics.DrawString(s, textFont, Brushes.Black, rect);
            y += 15;
            
            rect = new RectangleF(bounds.X, y, bounds.Width, 15);
            
            s = LazyStringTable.PrintedAtLabel() + DateTime.Now.ToString(LazyStringTable.DateTimeFormat());
            
            e.Graphics.DrawString(s, textFont, Brushes.Black, rect);
            y += 20;

            return y;
        }

        /// <summary>
        /// Draws the footer on the line starting at bounds.Height. showParts gives "row page /
        /// column page"; otherwise it shows the running page number.
        /// </summary>
        private void PrintFooter(PrintPageEventArgs e, RectangleF bounds, bool showParts)
        {
            RectangleF rect = new RectangleF(bounds.X, bounds.Height, bounds.Width, 15);
            string text;
            
            if (showParts)
            {
                text = LazyStringTable.PageLabel() + (rowPage + 1).ToString() + LazyStringTable.PagePartSeparator() + (columnPage + 1).ToString();
            }
            else
            {
                text = LazyStringTable.PageLabel() + pageNumber.ToString();
            }

            StringFormat centerFormat = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };
            
            e.Graphics.DrawString(text, footerFont, Brushes.Black, rect, centerFormat);
        }

        /// <summary>
        /// Prints the grid. Pages go through every column band for one block of rows before moving
        /// down: columnPage cycles from 0 to extraColumnPages, then rowPage advances and
        /// currentRecord moves to the first row not yet printed.
        /// </summary>
        private void PrintTable(PrintPageEventArgs e, RectangleF bounds)
        {
            float y = bounds.Y;
            PrintFooter(e, bounds, true);
            if (rowPage == 0 && columnPage == 0)
            {
                y = PrintHeader(e, bounds);
                tableTop = y;
            }

            // Only on the first row page does the grid start below the header, whose position is
            // stored in tableTop.
            if (rowPage == 0)
            {
                y = tableTop;
            }

            StringFormat format = new StringFormat
            {
                Trimming = StringTrimming.None
            };
            int rowCount = options.DataSource.RowCount();
            GetColumnRange(out int firstColumn, out int lastColumn, bounds, columnPage, options.ColumnWidths);
            
            for (int row = currentRecord; row < rowCount; row++)
            {
                float x = bounds.Left;
                int rowHeight = 0;
                // Three lines are kept free at the bottom for the footer.
                bool pageFull = y + lineHeight * 3 > bounds.Bottom;
                if (pageFull)
                {
                    e.HasMorePages = true;
                    // After the last column band, the next page moves on to the next rows;
                    // otherwise the same rows repeat with the next band.
                    if (columnPage == extraColumnPages)
                    {
                        currentRecord = row;
                        rowPage++;
                        columnPage = 0;
                        return;
                    }

                    columnPage++;
                    return;
                }

                // The column header band is drawn above the first row on each page.
                if (row == currentRecord)
                {
                    e.Graphics.FillRectangle(Brushes.Black, new RectangleF(bounds.X, y, bounds.Width, lineHeight));
                    for (int column = firstColumn; column < lastColumn; column++)
                    {
                        string name = options.DataSource.GetHeader(column) ?? LazyStringTable.EmptyText();
                        RectangleF cell = new RectangleF(x, y, options.ColumnWidths[column], lineHeight);
                        e.Graphics.DrawString(name, textFont, Brushes.White, cell, format);
                        x += options.ColumnWidths[column];
                    }

                    y += lineHeight;
                }

                x = bounds.Left;
                if (row % 2 == 0)
                {
                    e.Graphics.FillRectangle(Brushes.LightGray, new RectangleF(bounds.X, y, bounds.Width, lineHeight));
                }

                for (int column = firstColumn; column < lastColumn; column++)
                {
                    string value = options.DataSource.GetCell(column, row, false) ?? LazyStringTable.EmptyText();
                    if (value.Equals(LazyStringTable.NullMarker(), StringComparison.Ordinal))
                    {
                        value = LazyStringTable.EmptyText();
                    }

                    RectangleF cell = new RectangleF(x, y, options.ColumnWidths[column], lineHeight);

                    SizeF size = new SizeF(cell.Width, lineHeight);
                    SizeF measured;

                    // If measuring fails, the value is logged and the row falls back to one line
                    // height, so printing still goes on.
                    try
                    {
                        measured = e.Graphics.MeasureString(value, textFont, (int)cell.Width);
                        cell.Height = measured.Height;
                    }
                    catch (Exception exception)
                    {
                        measured = new SizeF(size.Width, lineHeight);

                        Logger.Log(Logger.LogLevel.Error2, LazyStringTable.MeasureFailedMessage() + value + LazyStringTable.ListSeparator() + exception.Message);
                    }

                    e.Graphics.DrawString(value, textFont, Brushes.Black, cell);
                    x += options.ColumnWidths[column];
                    if (measured.Height > rowHeight)
                    {
                        rowHeight = (int)measured.Height;
                    }
                }

                rowHeight = Math.Max(rowHeight, GetRowHeight(e.Graphics, row));
                y += rowHeight;
            }

            // All rows fitted, but there are column bands still to the right.
            if (lastColumn < options.ColumnWidths.Length)
            {
                e.HasMorePages = true;
                columnPage++;
            }
        }
    }
}
