/*
 * Prints a PrintJob's rows and columns through a PrintDocument in one of three layouts picked by
 * job.Layout: a table split into column slices (Clustered), caption-and-value blocks that flow
 * across the page (Unclustered), or one label/value form per record (any other value). Execute
 * stores the job and opens a preview or print dialog. The framework then raises BeginPrint, which
 * resets the position fields, and then PrintPage once per page until HasMorePages stays false.
 * Each handler returns after one page, so currentRow, currentColumn, verticalPage and
 * horizontalPage record where the next page resumes. The header's call to MeasureColumns settles
 * column widths, lineHeight and columnPageCount before any body is drawn.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Localization;

namespace App
{
    internal class ReportPrinter2
    {
        private readonly PrintDocument document;
        /// <summary>
        /// Next data row to print; a page that runs out of room leaves it at the row to resume
        /// with.
        /// </summary>
        private int currentRow;
        /// <summary>
        /// Horizontal page breaks counted by MeasureColumns; the table prints slices 0 through this
        /// value for each band of rows.
        /// </summary>
        private int columnPageCount;
        /// <summary>
        /// Count of OnPrintPage calls, shown as the page number in the block layout's footer.
        /// </summary>
        private int printedPages;
        /// <summary>
        /// Field to resume from when a block or form record spans pages; 0 means the start of a
        /// record.
        /// </summary>
        private int currentColumn;
        private PrintJob job;
        /// <summary>
        /// Y just below the header on the first page; every slice of the first row band starts here
        /// so its rows line up with that page.
        /// </summary>
        private float tableTop;
        /// <summary>
        /// Height of one text line; MeasureColumns can raise it and nothing here lowers it.
        /// </summary>
        private float lineHeight;
        private int horizontalPage;
        /// <summary>
        /// verticalPage counts row bands or records, and horizontalPage counts column slices or
        /// continuation pages within one of them.
        /// </summary>
        private int verticalPage;
        private readonly Font boldFont = new Font(StringTable.GetString12(), 8f, FontStyle.Bold);
        private readonly Font regularFont = new Font(StringTable.GetString12(), 8f);
        private readonly Font footerFont = new Font(StringTable.GetString12(), 8f);
        private readonly Font fixedFont = new Font(StringTable.GetString402(), 8f);
        private readonly Font subheadingFont = new Font(StringTable.GetString12(), 10f, FontStyle.Bold);
        private readonly Font sectionFont = new Font(StringTable.GetString12(), 10f, FontStyle.Bold | FontStyle.Underline);
        private readonly StringFormat rightAlignFormat = new StringFormat
        {
            Alignment = StringAlignment.Far,
            LineAlignment = StringAlignment.Center
        };
        private readonly Font titleFont = new Font(StringTable.GetString12(), 14f, FontStyle.Bold | FontStyle.Underline);

        internal ReportPrinter2()
        {
            document = new PrintDocument();
            // BeginPrint fires before the first page of every print or preview render, so each run
            // starts from the top.
            document.PrintPage += new PrintPageEventHandler(this.OnPrintPage);
            document.BeginPrint += new PrintEventHandler(this.OnBeginPrint);
        }

        private float GetLabelColumnWidth(Graphics graphics)
        {
            // Widest bold caption plus suffix, capped at MaxColumnWidth: captions measuring 120
            // and 520 under the default cap give 400.
            float width = 0f;
            for (int i = 0; i < job.Data.CountColumns(); i++)
            {
                SizeF sizeF = graphics.MeasureString(job.Data.Format(i) + StringTable.GetString403(), boldFont);
                if (sizeF.Width > width)
                {
                    width = (sizeF.Width > (float)job.MaxColumnWidth) ? ((float)job.MaxColumnWidth) : sizeF.Width;
                }
            }
            return width;
        }

        private float GetRowBlockHeight(Graphics graphics, int firstColumn, RectangleF bounds)
        {
            // Walks columns from firstColumn along one visual line, stopping where a left edge is
            // not right of the previous one, which is where GetColumnBounds wrapped; returns the
            // tallest of currentRow's values wrapped at their column widths.
            float lastLeft = 0f;
            float maxHeight = 0f;
            for (int i = firstColumn; i < job.Data.CountColumns(); i++)
            {
                float left;
                float right;
                if (this.GetColumnBounds(i, bounds, out left, out right))
                {
                    if (lastLeft >= left)
                    {
                        break;
                    }
                    lastLeft = left;
                    string value = job.Data.Slice(i, currentRow, false);
                    SizeF sizeF = graphics.MeasureString(value, fixedFont, job.ColumnWidths[i]);
                    if (sizeF.Height > maxHeight)
                    {
                        maxHeight = sizeF.Height;
                    }
                }
            }
            return maxHeight;
        }

        public static void GetColumnRange(out int firstColumn, out int endColumn, RectangleF bounds, int page, int[] widths)
        {
            // Returns the half-open range [firstColumn, endColumn) of page page, where each page
            // holds columns whose running width stays within bounds.Width. With widths 300, 300,
            // 300 and width 700, page 0 is [0,2) because the third column brings the total to 900,
            // and page 1 is [2,3). A page number past the end gets the last page's range, and an
            // empty widths array gives [0,0).
            int lineWidth = 0;
            int currentPage = 0;
            int pageStart = 0;
            for (int i = 0; i < widths.Length; i++)
            {
                lineWidth += widths[i];
                if ((float)lineWidth > bounds.Width)
                {
                    if (currentPage == page)
                    {
                        firstColumn = pageStart;
                        endColumn = i;
                        return;
                    }
                    currentPage++;
                    // The column that overflowed opens the next page, so the new total starts with
                    // its width.
                    lineWidth = widths[i];
                    pageStart = i;
                }
                // The last column closes the open page, and endColumn is set one past it.
                if (i == widths.Length - 1)
                {
                    firstColumn = pageStart;
                    endColumn = i + 1;
                    return;
                }
            }
            firstColumn = 0;
            endColumn = 0;
        }

        private bool GetColumnBounds(int column, RectangleF bounds, out float left, out float right)
        {
            // Indexes past ColumnWidths return false with zero bounds.
            if (job.ColumnWidths.Length <= column)
            {
                left = 0f;
                right = 0f;
                return false;
            }
            float x = bounds.X;
            float end = (float)job.ColumnWidths[0];
            bool wrapped = false;
            for (int i = 0; i <= column; i++)
            {
                // After a wrap, x was reset to bounds.X without counting the wrapped column, so
                // its width is added here before the next column is placed.
                if (wrapped)
                {
                    x += (float)job.ColumnWidths[i - 1];
                }
                end = x + (float)job.ColumnWidths[i];
                // A column that would cross bounds.Right starts a new line at bounds.X. With X 25,
                // Right 825 and widths 400, 400, 400, column 0 spans 25 to 425, column 1 ends
                // exactly at 825 and stays on the line, and column 2 wraps to 25 to 425.
                if (end > bounds.Right)
                {
                    x = bounds.X;
                    end = (float)job.ColumnWidths[i] + x;
                    wrapped = true;
                }
                else
                {
                    x += (float)job.ColumnWidths[i];
                    wrapped = false;
                }
            }
            // left is taken from the right edge, so one formula covers both wrapped and unwrapped
            // columns.
            left = end - (float)job.ColumnWidths[column];
            right = end;
            return true;
        }

        private void MeasureColumns(Graphics graphics, RectangleF bounds)
        {
            for (int i = 0; i < job.ColumnWidths.Length; i++)
            {
                Console.WriteLine(StringTable.GetString404() + (i + 1) + StringTable.GetString403() + job.ColumnWidths[i]);
            }
            for (int row = 0; row < job.Data.GetDepth(); row++)
            {
                // Only rows 0 through 100, 101 rows in all, are sampled; later rows do not affect
                // widths.
                if (row > 100)
                {
                    break;
                }
                for (int column = 0; column < job.ColumnWidths.Length; column++)
                {
                    string text = job.Data.Slice(column, row, false) ?? StringTable.GetString43();
                    // Only the first 500 characters are measured.
                    if (text.Length > 500)
                    {
                        text = text.Substring(0, 500);
                    }
                    SizeF sizeF = graphics.MeasureString(text, regularFont);
                    // Widths only grow, to the unwrapped width truncated to int and capped: text
                    // measuring 250.7 in a 100 column sets 250, and text measuring 900 sets 400
                    // under the default cap.
                    if ((float)job.ColumnWidths[column] < sizeF.Width)
                    {
                        job.ColumnWidths[column] = ((sizeF.Width < (float)job.MaxColumnWidth) ? ((int)sizeF.Width) : job.MaxColumnWidth);
                    }
                }
            }
            SizeF lineSize = graphics.MeasureString(StringTable.GetString405(), regularFont);
            // lineHeight only rises, to the sample string's height truncated to a whole number.
            if (lineHeight < lineSize.Height)
            {
                lineHeight = (int)lineSize.Height;
            }
            int lineWidth = 0;
            int[] widths = job.ColumnWidths;
            foreach (int width in widths)
            {
                // Uses the same overflow test as GetColumnRange, so break counts match its pages:
                // widths 300, 300, 300 within 700 give one break, columnPageCount 1, and slices 0
                // and 1.
                if ((float)(lineWidth + width) > bounds.Width)
                {
                    columnPageCount++;
                    lineWidth = 0;
                }
                lineWidth += width;
            }
        }

        private void OnBeginPrint(object sender, PrintEventArgs e)
        {
            // Resetting here means a preview followed by a real print starts again from the first
            // row.
            verticalPage = 0;
            horizontalPage = 0;
            currentRow = 0;
            columnPageCount = 0;
            currentColumn = 0;
        }

        private void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            printedPages++;
            // A 25-unit margin on each side, e.g. an 850 by 1100 page gives (25, 25, 800, 1050).
            RectangleF bounds = RectangleHelper.Inflate(e.PageBounds, -25);
            if (job.Layout == IndexKind.Clustered)
            {
                this.PrintTable(e, bounds);
                return;
            }
            if (job.Layout == IndexKind.Unclustered)
            {
                this.PrintBlocks(e);
                return;
            }
            this.PrintRecords(e, bounds);
        }

        private bool IsLastInLine(int column, float left, RectangleF bounds)
        {
            // The final column, or one whose successor wraps to a smaller left edge, ends a visual
            // line, and the block layout stretches that cell to bounds.Right.
            if (column == job.ColumnWidths.Length - 1)
            {
                return true;
            }
            float nextLeft;
            float nextRight;
            return this.GetColumnBounds(column + 1, bounds, out nextLeft, out nextRight) && nextLeft < left;
        }

        private void PrintBlocks(PrintPageEventArgs e)
        {
            RectangleF bounds = RectangleHelper.Inflate(e.PageBounds, -25);
            float y = bounds.Y;
            // The header is drawn while row 0 is current, which covers the first page and any
            // continuation of record 0.
            if (currentRow == 0)
            {
                y = this.PrintHeader(e, bounds);
            }
            this.PrintFooter(e, bounds, false);
            // drawnOnPage forces at least one cell onto each page; otherwise a value taller than
            // the page would break to a new page before anything was drawn, over and over.
            bool drawnOnPage = false;
            int blockCount = 0;
            while (blockCount < 500)
            {
                float lastLeft;
                float lineMaxHeight;
                // A record title is drawn only when a record starts, not when one resumes partway
                // through on a new page.
                if (currentColumn == 0)
                {
                    y += lineHeight;
                    RectangleF layoutRectangle = new RectangleF(bounds.X, y, bounds.Width, lineHeight + 5f);
                    string title = StringTable.GetString406() + (currentRow + 1) + StringTable.GetString407() + job.Data.GetDepth();
                    e.Graphics.DrawString(title, sectionFont, Brushes.Black, layoutRectangle);
                    y += lineHeight + 10f;
                }
                lastLeft = 0f;
                lineMaxHeight = 0f;
                for (int i = currentColumn; i < job.ColumnWidths.Length; i++)
                {
                    float left;
                    float right;
                    if (this.GetColumnBounds(i, bounds, out left, out right))
                    {
                        string value = job.Data.Slice(i, currentRow, false);
                        if (this.IsLastInLine(i, left, bounds))
                        {
                            right = bounds.Right;
                        }
                        // Tallest value on the visual line that starts at this column, used both
                        // for the fit test and as the value cell's height.
                        float valueHeight = this.GetRowBlockHeight(e.Graphics, i, bounds);
                        // A left edge no greater than the previous one means the line wrapped, so
                        // y moves past the previous line's tallest value plus two lines for
                        // caption and gap.
                        if (lastLeft < left)
                        {
                            lastLeft = left;
                        }
                        else
                        {
                            y += lineMaxHeight + lineHeight * 2f;
                            lastLeft = 0f;
                            lineMaxHeight = 0f;
                        }
                        // If the cell would leave less than four lines above bounds.Bottom, the
                        // next page resumes at this column of the same record.
                        if (drawnOnPage && y + valueHeight + lineHeight * 4f > bounds.Bottom)
                        {
                            currentColumn = i;
                            verticalPage++;
                            e.HasMorePages = true;
                            return;
                        }
                        string caption = job.Data.Format(i);
                        // Gray caption cell with a black border and white text, with the value
                        // drawn 5 units below it at the measured height.
                        RectangleF cellRect = new RectangleF(left, y, right - left, lineHeight);
                        e.Graphics.FillRectangle(Brushes.Gray, cellRect);
                        e.Graphics.DrawRectangle(Pens.Black, cellRect.X, cellRect.Y, cellRect.Width, cellRect.Height);
                        e.Graphics.DrawString(caption, regularFont, Brushes.White, cellRect);
                        cellRect.Y += lineHeight + 5f;
                        cellRect.Height = valueHeight;
                        e.Graphics.DrawString(value, regularFont, Brushes.Black, cellRect);
                        drawnOnPage = true;
                        if (lineMaxHeight < valueHeight)
                        {
                            lineMaxHeight = valueHeight;
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString(StringTable.GetString408() + i + StringTable.GetString409(), fixedFont, Brushes.Black, bounds.X, y);
                    }
                }
                // Records are 50 units apart, and the next record starts on this page only if that
                // gap still fits above bounds.Bottom.
                y += 50f;
                currentRow++;
                currentColumn = 0;
                // After the last record the loop ends with HasMorePages still false, which ends
                // the run.
                if (currentRow >= job.Data.GetDepth())
                {
                    break;
                }
                if (y + 50f <= bounds.Bottom)
                {
                    blockCount++;
                    continue;
                }
                currentColumn = 0;
                verticalPage++;
                e.HasMorePages = true;
                return;
            }
        }

        internal void Execute(IWin32Window owner, PrintJob printJob, bool preview)
        {
            // The job is stored before any dialog renders pages, because every handler reads it.
            job = printJob;
            document.DocumentName = printJob.Title;
            if (preview)
            {
                // Preview renders the document itself, raising BeginPrint and PrintPage. It is
                // parented to owner, while the print dialog below uses job.Owner.
                using (PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog())
                {
                    printPreviewDialog.Document = document;
                    printPreviewDialog.ShowDialog(owner);
                    return;
                }
            }
            using (PrintDialog printDialog = new PrintDialog())
            {
                printDialog.Document = document;
                if (printDialog.ShowDialog(job.Owner) == DialogResult.OK)
                {
                    document.Print();
                }
            }
        }

        private void PrintRecords(PrintPageEventArgs e, RectangleF bounds)
        {
            // One record per group of pages: each field prints as a right-aligned label beside its
            // wrapped value, and the next record begins on a new page.
            float y = bounds.Y;
            if (currentRow == 0)
            {
                y = this.PrintHeader(e, bounds);
            }
            this.PrintFooter(e, bounds, true);
            RectangleF layoutRectangle = new RectangleF(bounds.X, y, bounds.Width, lineHeight + 5f);
            string title = StringTable.GetString406() + (currentRow + 1) + StringTable.GetString407() + job.Data.GetDepth();
            e.Graphics.DrawString(title, sectionFont, Brushes.Black, layoutRectangle);
            y += lineHeight + 10f;
            // All labels share one width, the widest caption capped at MaxColumnWidth, and values
            // get the rest of the width minus a 5-unit gap.
            float labelWidth = this.GetLabelColumnWidth(e.Graphics);
            for (int i = currentColumn; i < job.ColumnWidths.Length; i++)
            {
                layoutRectangle = new RectangleF(bounds.X, y, labelWidth, lineHeight);
                string label = job.Data.Format(i) + StringTable.GetString410();
                e.Graphics.DrawString(label, boldFont, Brushes.Black, layoutRectangle, rightAlignFormat);
                string value = job.Data.Slice(i, currentRow, false);
                // A null value, or one equal to the table's GetString248 text, prints as the
                // GetString43 text.
                if (value == null || value.Equals(StringTable.GetString248(), StringComparison.Ordinal))
                {
                    value = StringTable.GetString43();
                }
                float valueWidth = bounds.Width - (labelWidth + 5f);
                SizeF sizeF = e.Graphics.MeasureString(value, regularFont, (int)valueWidth);
                // Every field takes at least one line, even when its value measures shorter.
                if (sizeF.Height < lineHeight)
                {
                    sizeF.Height = lineHeight;
                }
                layoutRectangle = new RectangleF(bounds.X + labelWidth + 5f, y, bounds.Width - (labelWidth + 5f), sizeF.Height);
                e.Graphics.DrawString(value, regularFont, Brushes.Black, layoutRectangle);
                y = layoutRectangle.Bottom + 10f;
                // The fit test runs after the field is drawn: once y passes 50 units above the
                // bottom, the next page continues this record from the following field and counts
                // as a further horizontal page.
                if (y > bounds.Bottom - 50f)
                {
                    currentColumn = i + 1;
                    horizontalPage++;
                    e.HasMorePages = true;
                    return;
                }
            }
            // With the record finished, the field and continuation counters go back to 0 and the
            // next record gets its own page; after the last record HasMorePages stays false.
            currentRow++;
            verticalPage++;
            currentColumn = 0;
            horizontalPage = 0;
            if (currentRow < job.Data.GetDepth())
            {
                e.HasMorePages = true;
            }
        }

        private float PrintHeader(PrintPageEventArgs e, RectangleF bounds)
        {
            // Runs before any body drawing so that widths, lineHeight and columnPageCount are
            // settled for the layouts.
            this.MeasureColumns(e.Graphics, bounds);
            StringFormat stringFormat = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };
            // Fixed bands from the top: 40 for the title, 25 for the subheading, the subtitle's
            // height plus 10, 15 for the counts and 20 for the timestamp, and the return value is
            // where the body starts. With bounds.Y 25 and a subtitle measuring 14, that is 25 + 40
            // + 25 + 24 + 15 + 20 = 149.
            float y = bounds.Y;
            RectangleF layoutRectangle = new RectangleF(bounds.X, y, bounds.Width, 40f);
            e.Graphics.DrawString(job.Title, titleFont, Brushes.Black, layoutRectangle, stringFormat);
            y += 40f;
            layoutRectangle = new RectangleF(bounds.X, y, bounds.Width, 15f);
            e.Graphics.DrawString(StringTable.GetString411(), subheadingFont, Brushes.Black, layoutRectangle);
            y += 25f;
            SizeF sizeF = e.Graphics.MeasureString(job.Subtitle, regularFont);
            layoutRectangle = new RectangleF(bounds.X, y, bounds.Width, (int)sizeF.Height+10);
            e.Graphics.DrawString(job.Subtitle, fixedFont, Brushes.Black, layoutRectangle);
            y += (int)sizeF.Height+10;
            layoutRectangle = new RectangleF(bounds.X, y, bounds.Width, 15f);
            string text = StringTable.GetString412() + job.Data.GetDepth() + StringTable.GetString413() + job.ColumnWidths.Length;
            e.Graphics.DrawString(text, regularFont, Brushes.Black, layoutRectangle);
            y += 15f;
            layoutRectangle = new RectangleF(bounds.X, y, bounds.Width, 15f);
            text = StringTable.GetString414() + DateTime.Now.ToString(StringTable.GetString415());
            e.Graphics.DrawString(text, regularFont, Brushes.Black, layoutRectangle);
            y += 20f;
            return y;
        }

        private void PrintFooter(PrintPageEventArgs e, RectangleF bounds, bool showPosition)
        {
            // Placed at y = bounds.Height, which with the 25-unit margin lies 25 above
            // bounds.Bottom: on an 1100-high page that is 1050, against a bottom of 1075.
            RectangleF layoutRectangle = new RectangleF(bounds.X, bounds.Height, bounds.Width, 15f);
            string text;
            // The table and form layouts show vertical and horizontal position, and the block
            // layout shows the running page count.
            if (showPosition)
            {
                text = StringTable.GetString221() + (verticalPage + 1) + StringTable.GetString1() + (horizontalPage + 1);
            }
            else
            {
                text = StringTable.GetString221() + printedPages;
            }
            StringFormat format = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };
            e.Graphics.DrawString(text, footerFont, Brushes.Black, layoutRectangle, format);
        }

        /// <summary>
        /// Tallest wrapped cell of a row across all columns, so every column slice gives the row
        /// the same height.
        /// </summary>
        private int GetTableRowHeight(Graphics graphics, int row)
        {
            int height = 0;
            for (int column = 0; column < job.ColumnWidths.Length; column++)
            {
                string value = job.Data.Slice(column, row, false) ?? StringTable.GetString43();
                if (value.Equals(StringTable.GetString248(), StringComparison.Ordinal))
                {
                    value = StringTable.GetString43();
                }
                // Null and placeholder values are measured as the replacement text, a measuring
                // error counts as one line, and the result is truncated to a whole number.
                float cellHeight = lineHeight;
                try
                {
                    cellHeight = graphics.MeasureString(value, regularFont, job.ColumnWidths[column]).Height;
                }
                catch (Exception)
                {
                    cellHeight = lineHeight;
                }
                if (cellHeight > (float)height)
                {
                    height = (int)cellHeight;
                }
            }
            return height;
        }

        private void PrintTable(PrintPageEventArgs e, RectangleF bounds)
        {
            float y = bounds.Y;
            // The footer is drawn first, so it appears on every page wherever the body stops.
            this.PrintFooter(e, bounds, true);
            if (verticalPage == 0 && horizontalPage == 0)
            {
                y = this.PrintHeader(e, bounds);
                tableTop = y;
            }
            // Every slice of the first band starts at tableTop, so the same rows fit as on the
            // first page; later bands start at bounds.Y.
            if (verticalPage == 0)
            {
                y = tableTop;
            }
            StringFormat stringFormat = new StringFormat
            {
                Trimming = StringTrimming.None
            };
            int rowCount = job.Data.GetDepth();
            int firstColumn;
            int endColumn;
            GetColumnRange(out firstColumn, out endColumn, bounds, horizontalPage, job.ColumnWidths);
            for (int row = currentRow; row < rowCount; row++)
            {
                float x = bounds.Left;
                // The height comes from every column, not just this slice, so each slice breaks
                // after the same row.
                int rowHeight = this.GetTableRowHeight(e.Graphics, row);
                // The page ends when less than three lines remain. On the last slice
                // (horizontalPage == columnPageCount) the next band starts at this row; otherwise
                // currentRow is unchanged and the next page prints the same rows' next slice. With
                // columnPageCount 2 and 40 rows per page, rows 0 to 39 print as slices 0, 1 and 2,
                // then rows 40 to 79 do the same.
                if (y + lineHeight * 3f > bounds.Bottom)
                {
                    e.HasMorePages = true;
                    if (horizontalPage == columnPageCount)
                    {
                        currentRow = row;
                        verticalPage++;
                        horizontalPage = 0;
                    }
                    else
                    {
                        horizontalPage++;
                    }
                    return;
                }
                // The first row on a page gets a black bar above it with white captions for this
                // slice.
                if (row == currentRow)
                {
                    e.Graphics.FillRectangle(Brushes.Black, new RectangleF(bounds.X, y, bounds.Width, lineHeight));
                    for (int column = firstColumn; column < endColumn; column++)
                    {
                        string caption = job.Data.Format(column) ?? StringTable.GetString43();
                        RectangleF layoutRectangle = new RectangleF(x, y, job.ColumnWidths[column], lineHeight);
                        e.Graphics.DrawString(caption, regularFont, Brushes.White, layoutRectangle, stringFormat);
                        x += (float)job.ColumnWidths[column];
                    }
                    y += lineHeight;
                }
                x = bounds.Left;
                // Shading follows the absolute row index, so stripes stay consistent across slices
                // and pages; it covers one line height only.
                if (row % 2 == 0)
                {
                    e.Graphics.FillRectangle(Brushes.LightGray, new RectangleF(bounds.X, y, bounds.Width, lineHeight));
                }
                for (int column = firstColumn; column < endColumn; column++)
                {
                    string value = job.Data.Slice(column, row, false) ?? StringTable.GetString43();
                    if (value.Equals(StringTable.GetString248(), StringComparison.Ordinal))
                    {
                        value = StringTable.GetString43();
                    }
                    // Each cell is drawn at its measured wrapped height, and a measuring failure
                    // is logged and counted as one line.
                    RectangleF cellRect = new RectangleF(x, y, job.ColumnWidths[column], lineHeight);
                    SizeF cellSize = new SizeF(cellRect.Width, lineHeight);
                    try
                    {
                        SizeF sizeF = e.Graphics.MeasureString(value, regularFont, (int)cellRect.Width);
                        cellRect.Height = sizeF.Height;
                        cellSize = sizeF;
                    }
                    catch (Exception ex)
                    {
                        cellSize = new SizeF(cellSize.Width, lineHeight);
                        Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.GetString416() + value + StringTable.GetString94() + ex.Message);
                    }
                    e.Graphics.DrawString(value, regularFont, Brushes.Black, cellRect);
                    x += (float)job.ColumnWidths[column];
                    if (cellSize.Height > (float)rowHeight)
                    {
                        rowHeight = (int)cellSize.Height;
                    }
                }
                y += (float)rowHeight;
            }
            // Rows ran out but columns remain, so the next page prints this band's next slice; on
            // the final slice endColumn equals the column count and the run ends.
            if (endColumn < job.ColumnWidths.Length)
            {
                e.HasMorePages = true;
                horizontalPage++;
            }
        }
    }
}
