/*
 * Prints or previews a schema report by driving a PrintDocument page by page. ShowPrintDialog
 * stores the PrintJob that every drawing method reads, and the document then raises OnBeginPrint
 * once and OnPrintPage for each page. Because each call produces exactly one page, progress lives
 * in fields between calls: phase picks the section, ItemIndex the current table, view or object,
 * RowOffset the first column row still to print, and sectionState whether a table's details page
 * was emitted. Drawing helpers return true when the current item is complete, which tells
 * OnPrintPage to advance ItemIndex.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using App.Search;
using WinSQL.Logic;
using App.Sessions;
using App.Dialogs;
using Localization;

namespace App
{
    internal class ReportPrinter
    {
        /// <summary>
        /// Created once in the constructor and reused for every dialog, so its handlers stay
        /// attached across print runs.
        /// </summary>
        protected readonly PrintDocument Document;
        /// <summary>
        /// Index of the next column row to draw for the current table or view; DrawColumns stores
        /// it when a page fills and resets it to 0 after the last row.
        /// </summary>
        protected int RowOffset;
        /// <summary>
        /// Position within the list of the current phase; reset to 0 whenever the phase changes.
        /// </summary>
        protected int ItemIndex;
        private PrintPhase phase = PrintPhase.Cover;
        /// <summary>
        /// Incremented at the start of each page before the footer is drawn, so the first page
        /// shows 1.
        /// </summary>
        protected int PageNumber = 0;
        /// <summary>
        /// Set by ShowPrintDialog; every handler dereferences it, so printing must not start before
        /// that call.
        /// </summary>
        protected PrintJob Job;

        /// <summary>
        /// Cover-page fonts; the family name comes from StringTable and the sizes are in points.
        /// </summary>
        protected readonly System.Drawing.Font HeadingFont = new System.Drawing.Font(StringTable.GetString12(), 14, System.Drawing.FontStyle.Italic);
        protected readonly System.Drawing.Font SubFont = new System.Drawing.Font(StringTable.GetString12(), 12, System.Drawing.FontStyle.Italic);
        protected readonly System.Drawing.Font SectionFont = new System.Drawing.Font(StringTable.GetString12(), 14, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);

        /// <summary>
        /// Subscribes the page handlers once; ShowPrintDialog only swaps the job.
        /// </summary>
        internal ReportPrinter()
        {
            Document = new PrintDocument();
            Document.PrintPage += OnPrintPage;
            Document.BeginPrint += OnBeginPrint;
        }

        /// <summary>
        /// Draws the header and as many column rows as fit, starting at RowOffset. Returns false
        /// after saving the first row that did not fit in RowOffset, so the next page resumes there
        /// with a continuation marker in the title, and returns true once the last row is drawn.
        /// Views skip the key and nullability columns.
        /// </summary>
        private bool DrawColumns(System.Drawing.Printing.PrintPageEventArgs args, DbTable table, bool isView)
        {
            System.Drawing.Graphics graphics = args.Graphics;
            var title = StringTable.GetString206() + table.QualifiedName(StringTable.GetString43()) + StringTable.GetString57() +
                    (isView ? StringTable.GetString208() : StringTable.GetString207());
            // A non-zero RowOffset means this table or view already started on an earlier page.
            if (RowOffset > 0)
            {
                title += StringTable.GetString209();
            }

            var area = GetPrintArea(args);
            // Title sits 20 below the area top, the rule 18 lower, the header 22 lower, then 10
            // more before the loop, so the first row lands at area.Y + 70 plus one row step.
            float y = area.Y + 20;
            graphics.DrawString(title, GridPalette.TitleFont, System.Drawing.Brushes.Black, new System.Drawing.PointF(area.X, y));

            y += 18;
            graphics.DrawLine(System.Drawing.Pens.Black, new System.Drawing.PointF(area.X, y), new System.Drawing.PointF(area.X + area.Width, y));

            y += 22;
            var nameLocation = new System.Drawing.PointF(area.X, y);
            // Columns start at 0, 30, 70 and 85 percent of the area width.
            var typeLocation = new System.Drawing.PointF(area.X + area.Width * 0.3f, y);
            var keyLocation = new System.Drawing.PointF(area.X + area.Width * 0.7f, y);
            var nullLocation = new System.Drawing.PointF(area.X + area.Width * 0.85f, y);

            graphics.DrawString(StringTable.GetString210(), GridPalette.HeaderFont, System.Drawing.Brushes.Black, nameLocation);
            graphics.DrawString(StringTable.GetString211(), GridPalette.HeaderFont, System.Drawing.Brushes.Black, typeLocation);
            if (!isView)
            {
                graphics.DrawString(StringTable.GetString212(), GridPalette.HeaderFont, System.Drawing.Brushes.Black, keyLocation);
                graphics.DrawString(StringTable.GetString213(), GridPalette.HeaderFont, System.Drawing.Brushes.Black, nullLocation);
            }
            // The sample string only measures one row height in GridPalette.SampleFont; each row
            // advances by that height plus 4.
            var rowSize = graphics.MeasureString(StringTable.GetString214(), GridPalette.SampleFont);

            y += 10;
            for (int index = RowOffset; index < table.Columns.Count; index++)
            {
                DBColumn column = table.Columns[index];
                y += rowSize.Height + 4;

                // Rows stop 60 units above the bottom of the area, which keeps them above the
                // 50-unit footer band. Example: with area.Bottom at 1050, a row whose y would be
                // 1000 is deferred because 1060 exceeds 1050.
                if (y + 60 > area.Bottom)
                {
                    RowOffset = index;
                    return false;
                }

                nameLocation.Y = y;
                typeLocation.Y = y;
                keyLocation.Y = y;
                nullLocation.Y = y;

                // The foreign-key label replaces the non-key text when that text is null or empty
                // and is appended to the primary-key text otherwise, so a column in both keys
                // shows both.
                string keyText = column.IsPartOfPk() ? StringTable.GetString215() : StringTable.GetString43();
                if (column.IsPartOfFk())
                {
                    if (string.IsNullOrEmpty(keyText))
                    {
                        keyText = StringTable.GetString216();
                    }
                    else
                    {
                        keyText += StringTable.GetString217();
                    }
                }
                graphics.DrawString(column.ColumnName, GridPalette.TextFont, System.Drawing.Brushes.Black, nameLocation);
                graphics.DrawString(column.PrintColumnDataTypeWithLength(false), GridPalette.TextFont, System.Drawing.Brushes.Black, typeLocation);
                if (!isView)
                {
                    graphics.DrawString(keyText, GridPalette.TextFont, System.Drawing.Brushes.Black, keyLocation);
                    graphics.DrawString(column.NullableAsString(), GridPalette.TextFont, System.Drawing.Brushes.Black, nullLocation);
                }
                // Resetting after the final row lets the next table or view start from its first
                // column.
                if (index == table.Columns.Count - 1)
                {
                    RowOffset = 0;
                }
            }

            return true;
        }

        /// <summary>
        /// Content and footer both use this rectangle, derived from the page bounds through
        /// RectangleHelper.Inflate with -50.
        /// </summary>
        private System.Drawing.RectangleF GetPrintArea(System.Drawing.Printing.PrintPageEventArgs args)
        {
            return RectangleHelper.Inflate(args.PageBounds, -50);
        }

        /// <summary>
        /// Runs at the start of each print or preview render, so a preview followed by a print
        /// restarts page numbering at the cover.
        /// </summary>
        private void OnBeginPrint(object sender, System.Drawing.Printing.PrintEventArgs args)
        {
            PageNumber = 0;
            phase = PrintPhase.Cover;
        }

        /// <summary>
        /// Sections in print order; Keys is the section that prints Job.Objects.
        /// </summary>
        private enum PrintPhase
        {
            Cover,
            Tables,
            Views,
            Keys
        }

        /// <summary>
        /// Start means DrawTable still has to emit the current table's details page, Finished means
        /// it is printing that table's column rows.
        /// </summary>
        private enum SectionState
        {
            Start,
            Finished
        }

        /// <summary>
        /// Each call prints one page: the footer first, then the content of the current phase.
        /// Phases run in this order: cover, tables, views, then other objects. A phase with a null
        /// or empty list is skipped, and printing ends when no phase after it has anything to draw.
        /// </summary>
        private void OnPrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs args)
        {
            PageNumber++;
            DrawFooter(args);
            if (phase == PrintPhase.Cover)
            {
                DrawCover(args);
                phase = PrintPhase.Tables;
                // Decides from the remaining lists whether any page follows the cover; with no
                // tables, views or objects the report is a single page.
                args.HasMorePages = AdvancePastEmptyPhases();
                ItemIndex = 0;
            }
            else if (phase == PrintPhase.Tables && Job.Tables != null && Job.Tables.Count > 0)
            {
                if (DrawTable(args))
                {
                    ItemIndex++;
                }
                // Set before the end check so a table still in progress, or one that just got its
                // details page, always requests another page.
                args.HasMorePages = true;
                if (!(ItemIndex < Job.Tables.Count))
                {
                    phase = PrintPhase.Views;
                    ItemIndex = 0;
                    // Cleared so the first view starts at its first column row.
                    RowOffset = 0;
                    args.HasMorePages = AdvancePastEmptyPhases();
                    return;
                }
            }
            else if (phase == PrintPhase.Views && Job.Views != null && Job.Views.Count > 0)
            {
                if (DrawView(args))
                {
                    ItemIndex++;
                }
                args.HasMorePages = true;
                if (!(ItemIndex < Job.Views.Count))
                {
                    phase = PrintPhase.Keys;
                    ItemIndex = 0;
                    args.HasMorePages = AdvancePastEmptyPhases();
                    return;
                }
            }
            else if (phase == PrintPhase.Keys && Job.Objects != null && Job.Objects.Count > 0)
            {
                if (DrawObject(args))
                {
                    ItemIndex++;
                }

                // When the last object is done, HasMorePages keeps its default of false, which
                // ends the document.
                if (!(ItemIndex < Job.Objects.Count))
                {
                    ItemIndex = 0;
                    return;
                }
                args.HasMorePages = true;
            }
        }

        /// <summary>
        /// Moves forward over phases whose list is null or empty and reports whether the phase it
        /// lands on has anything to print. Example: no tables and two views moves the phase to
        /// Views and returns true, while no tables, no views and a null Objects list lands on Keys
        /// and returns false.
        /// </summary>
        private bool AdvancePastEmptyPhases()
        {
            if (phase == PrintPhase.Tables && (Job.Tables == null || Job.Tables.Count == 0))
            {
                phase = PrintPhase.Views;
            }
            if (phase == PrintPhase.Views && (Job.Views == null || Job.Views.Count == 0))
            {
                phase = PrintPhase.Keys;
            }
            return phase != PrintPhase.Keys || (Job.Objects != null && Job.Objects.Count > 0);
        }

        /// <summary>
        /// Stores the job before any rendering because the page handlers read it. Preview renders
        /// the pages inside the dialog, while the print path calls Document.Print only when the
        /// user confirms with OK.
        /// </summary>
        internal void ShowPrintDialog(bool preview, PrintJob job)
        {
            Job = job;
            Document.DocumentName = job.Title;
            if (preview)
            {
                using (System.Windows.Forms.PrintPreviewDialog previewDialog = new System.Windows.Forms.PrintPreviewDialog())
                {
                    previewDialog.Document = Document;
                    previewDialog.ShowDialog(Job.Owner);
                }
            }
            else
            {
                using (var printDialog = new System.Windows.Forms.PrintDialog())
                {
                    printDialog.Document = Document;
                    if (printDialog.ShowDialog(Job.Owner) == System.Windows.Forms.DialogResult.OK)
                    {
                        Document.Print();
                    }
                }
            }
        }

        /// <summary>
        /// Prints the columns from GetColumnsWithKeyFirst for the current object on one page. Rows
        /// that would reach the footer margin end the loop, and the method returns true in every
        /// case, so OnPrintPage moves to the next object after a single page.
        /// </summary>
        private bool DrawObject(System.Drawing.Printing.PrintPageEventArgs args)
        {
            QualifiedTable item = Job.Objects[ItemIndex];
            List<TypedColumn> columns = item.GetColumnsWithKeyFirst(Job.Server);
            var area = GetPrintArea(args);

            System.Drawing.Graphics graphics = args.Graphics;
            graphics.DrawString(StringTable.GetString218() + item.GetQuotedName(StringTable.GetString43()), SubFont, System.Drawing.Brushes.Black, new System.Drawing.PointF(area.X, area.Y));

            float y = area.Y + 50;
            var nameLocation = new System.Drawing.PointF(area.X, y);
            var typeLocation = new System.Drawing.PointF(area.X + area.Width * 0.3f, y);
            var kindLocation = new System.Drawing.PointF(area.X + area.Width * 0.7f, y);
            var nullLocation = new System.Drawing.PointF(area.X + area.Width * 0.85f, y);
            graphics.DrawString(StringTable.GetString219(), GridPalette.HeaderFont, System.Drawing.Brushes.Black, nameLocation);
            graphics.DrawString(StringTable.GetString211(), GridPalette.HeaderFont, System.Drawing.Brushes.Black, typeLocation);
            graphics.DrawString(StringTable.GetString220(), GridPalette.HeaderFont, System.Drawing.Brushes.Black, kindLocation);
            graphics.DrawString(StringTable.GetString213(), GridPalette.HeaderFont, System.Drawing.Brushes.Black, nullLocation);

            var rowSize = graphics.MeasureString(StringTable.GetString214(), GridPalette.SampleFont);
            y += 10;
            for (int index = 0; index < columns.Count; index++)
            {
                TypedColumn column = columns[index];
                y += rowSize.Height + 4;

                if (y + 60 > area.Bottom)
                {
                    RowOffset = index;
                    break;
                }
                nameLocation.Y = y;
                typeLocation.Y = y;
                kindLocation.Y = y;
                nullLocation.Y = y;
                graphics.DrawString(column.ColumnName, GridPalette.TextFont, System.Drawing.Brushes.Black, nameLocation);
                graphics.DrawString(column.PrintColumnDataTypeWithLength(false), GridPalette.TextFont, System.Drawing.Brushes.Black, typeLocation);
                graphics.DrawString(column.GetKindLabel(), GridPalette.TextFont, System.Drawing.Brushes.Black, kindLocation);
                graphics.DrawString(column.NullableAsString(), GridPalette.TextFont, System.Drawing.Brushes.Black, nullLocation);
                // Reset after the last row so the shared offset does not carry into later items.
                if (index == columns.Count - 1)
                {
                    RowOffset = 0;
                }
            }

            return true;
        }

        /// <summary>
        /// Hook for a table's first page; the base version draws nothing, so subclasses decide what
        /// the details page shows.
        /// </summary>
        protected virtual void DrawTableDetails(System.Drawing.Printing.PrintPageEventArgs args, DbTable table)
        {
        }

        private SectionState sectionState = SectionState.Start;

        /// <summary>
        /// Spreads one table over at least two pages: the first call draws the details and returns
        /// false so ItemIndex stays put, then later calls draw column rows until DrawColumns
        /// reports completion, which sets sectionState back to Start for the next table.
        /// </summary>
        private bool DrawTable(System.Drawing.Printing.PrintPageEventArgs args)
        {
            DbTable table = Job.Tables[ItemIndex];
            if (sectionState == SectionState.Start)
            {
                DrawTableDetails(args, table);
                sectionState = SectionState.Finished;
                RowOffset = 0;
            }
            else
            {
                bool done = DrawColumns(args, table, false);
                if (done)
                {
                    sectionState = SectionState.Start;
                }
                return done;
            }
            return false;
        }

        /// <summary>
        /// Views have no details page; each call goes straight to DrawColumns with the key and
        /// nullability columns suppressed and returns its result, so ItemIndex only advances once
        /// the view is complete.
        /// </summary>
        private bool DrawView(System.Drawing.Printing.PrintPageEventArgs args)
        {
            DbTable view = Job.Views[ItemIndex];
            // Called on every page a view occupies, before its columns are drawn.
            Job.Server.CountRows(view, Job.Options);
            bool done = DrawColumns(args, view, true);
            if (done)
            {
                sectionState = SectionState.Start;
            }
            return done;
        }

        private void DrawFooter(System.Drawing.Printing.PrintPageEventArgs args)
        {
            var area = GetPrintArea(args);
            // The footer is the bottom 50 units of the print area, with the page number centered
            // in it.
            var footer = new System.Drawing.RectangleF(area.X, area.Y + area.Height - 50, area.Width, 50);
            string text = StringTable.GetString221() + PageNumber;
            args.Graphics.DrawString(text, GridPalette.TextFont, System.Drawing.Brushes.Black, footer, GridPalette.CenteredFormat);
        }

        /// <summary>
        /// Centers the job title 100 above the middle of the area with the server name 50 below it,
        /// then, 150 below the title, starts a summary block whose labels sit at the left edge and
        /// whose values sit 300 to the right, one measured line apart.
        /// </summary>
        private void DrawCover(System.Drawing.Printing.PrintPageEventArgs args)
        {
            var area = GetPrintArea(args);
            float centerX = area.X + area.Width / 2;
            float y = area.Y + area.Height / 2 - 100;

            args.Graphics.DrawString(Job.Title, SectionFont, System.Drawing.Brushes.Black, new System.Drawing.PointF(centerX, y), GridPalette.CenteredFormat);
            args.Graphics.DrawString(StringTable.GetString222() + Job.Server.GetServerName(), HeadingFont, System.Drawing.Brushes.Black, new System.Drawing.PointF(centerX, y + 50),
                                  GridPalette.CenteredFormat);
            y += 150;

            args.Graphics.DrawString(StringTable.GetString223(), SubFont, System.Drawing.Brushes.Black, new System.Drawing.PointF(area.X, y));
            var lineSize = args.Graphics.MeasureString(StringTable.GetString224(), SubFont);
            y += lineSize.Height;

            args.Graphics.DrawLine(System.Drawing.Pens.Black, new System.Drawing.PointF(area.X, y), new System.Drawing.PointF(area.Right, y));
            y += lineSize.Height;

            args.Graphics.DrawString(StringTable.GetString225(), SubFont, System.Drawing.Brushes.Black, new System.Drawing.PointF(area.X, y));
            args.Graphics.DrawString(Job.Server.GetServerName(), SubFont, System.Drawing.Brushes.Black, new System.Drawing.PointF(area.X + 300, y));
            y += lineSize.Height;

            args.Graphics.DrawString(StringTable.GetString226(), SubFont, System.Drawing.Brushes.Black, new System.Drawing.PointF(area.X, y));
            // A null list counts as 0, so the cover prints even when a section is absent.
            args.Graphics.DrawString("" + (Job.Tables == null ? 0 : Job.Tables.Count), SubFont, System.Drawing.Brushes.Black, new System.Drawing.PointF(area.X + 300, y));
            y += lineSize.Height;

            args.Graphics.DrawString(StringTable.GetString227(), SubFont, System.Drawing.Brushes.Black, new System.Drawing.PointF(area.X, y));
            args.Graphics.DrawString("" + (Job.Views == null ? 0 : Job.Views.Count), SubFont, System.Drawing.Brushes.Black, new System.Drawing.PointF(area.X + 300, y));
            y += lineSize.Height;

            args.Graphics.DrawString(StringTable.GetString228(), SubFont, System.Drawing.Brushes.Black, new System.Drawing.PointF(area.X, y));
            args.Graphics.DrawString("" + (Job.Objects == null ? 0 : Job.Objects.Count), SubFont, System.Drawing.Brushes.Black, new System.Drawing.PointF(area.X + 300, y));
        }
    }
}
