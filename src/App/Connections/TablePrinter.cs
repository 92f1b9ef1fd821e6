/*
 * Paginates a connection's schema into a printed or previewed document: a cover page, then each
 * table (a header page from the overridable DrawTable, then its column list), then each entry of
 * selectedTables as a names-and-types list, then the parameters of each procedure in
 * relationships. OnPrintPage works as a state machine. stage picks the section, itemIndex the
 * entry within it, itemStage whether the current table's header is done, and resumeIndex the first
 * row still to draw when a list spans pages. ShowViewer must set the model before printing, since
 * every page reads it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using App.Core;
using Dialogs2;
using WinSQL.Logic;

namespace App.Connections
{
	internal class TablePrinter
	{
		/// <summary>
		/// Its BeginPrint and PrintPage events drive all drawing; it is created once and reused for
		/// each ShowViewer call.
		/// </summary>
		protected readonly PrintDocument document;

		/// <summary>
		/// Set when a column list overflows so the next page continues at that row; reset to 0
		/// after the last row.
		/// </summary>
		protected int resumeIndex;

		/// <summary>
		/// Position within the list of the current stage; reset to 0 on each stage change.
		/// </summary>
		protected int itemIndex;

		private PrintStage stage;

		protected int pageNumber;

		protected PrintOptions model;

		private ItemStage itemStage;

		/// <summary>
		/// The three fonts share one family name from the string table and differ only in size and
		/// style.
		/// </summary>
		protected readonly Font titleFont = new Font(Resources2.LazyStringTable.GetString1652(), 14f, FontStyle.Italic);

		protected readonly Font bodyFont = new Font(Resources2.LazyStringTable.GetString1652(), 12f, FontStyle.Italic);

		protected readonly Font headingFont = new Font(Resources2.LazyStringTable.GetString1652(), 14f, FontStyle.Bold | FontStyle.Italic | FontStyle.Underline);

		internal TablePrinter()
		{
			document = new PrintDocument();
			document.PrintPage += OnPrintPage;
			document.BeginPrint += OnBeginPrint;
		}

		/// <summary>
		/// Runs before each print or preview run, so page numbers restart at 1 and output always
		/// begins with the cover.
		/// </summary>
		private void OnBeginPrint(object sender, PrintEventArgs e)
		{
			pageNumber = 0;
			stage = PrintStage.Cover;
		}

		/// <summary>
		/// Called once per page; the value of HasMorePages on return decides whether another page
		/// follows.
		/// </summary>
		private void OnPrintPage(object sender, PrintPageEventArgs e)
		{
			pageNumber++;
			// Drawn first so every page, the cover included, carries its number.
			DrawPageFooter(e);
			if (stage == PrintStage.Cover)
			{
				DrawCover(e);
				stage = PrintStage.Tables;
				// Later sections may be empty. With no tables and two selected tables, this lands
				// on Views and returns true.
				e.HasMorePages = AdvancePastEmptyStages();
				itemIndex = 0;
			}
			else
			{
				if (stage == PrintStage.Tables && model.tables != null && model.tables.Count > 0)
				{
					// Returns true only on the page that finishes a table's column list. For two
					// tables whose columns each fit on one page, pages 2 to 5 are header, columns,
					// header, columns.
					if (PrintTable(e))
					{
						itemIndex++;
					}
					e.HasMorePages = true;
					if (!(itemIndex < model.tables.Count))
					{
						stage = PrintStage.Views;
						itemIndex = 0;
						resumeIndex = 0;
						e.HasMorePages = AdvancePastEmptyStages();
						// Returning here starts the next section on a fresh page.
						return;
					}
				}
				if (stage == PrintStage.Views && model.selectedTables != null && model.selectedTables.Count > 0)
				{
					if (PrintView(e))
					{
						itemIndex++;
					}
					e.HasMorePages = true;
					if (!(itemIndex < model.selectedTables.Count))
					{
						stage = PrintStage.Summaries;
						itemIndex = 0;
						e.HasMorePages = AdvancePastEmptyStages();
						return;
					}
				}
				if (stage == PrintStage.Summaries && model.relationships != null && model.relationships.Count > 0)
				{
					if (PrintProcedure(e))
					{
						itemIndex++;
					}
					// Apart from a stage change with nothing left to print, only this stage leaves
					// HasMorePages false, which ends the document after the last procedure.
					if (!(itemIndex < model.relationships.Count))
					{
						itemIndex = 0;
					}
					else
						e.HasMorePages = true;
				}
			}
		}

		/// <summary>
		/// Skips sections whose list is null or empty and reports whether anything is left. It
		/// returns false only when it ends on Summaries with no procedures.
		/// </summary>
		private bool AdvancePastEmptyStages()
		{
			if (stage == PrintStage.Tables && (model.tables == null || model.tables.Count == 0))
			{
				stage = PrintStage.Views;
			}
			if (stage == PrintStage.Views && (model.selectedTables == null || model.selectedTables.Count == 0))
			{
				stage = PrintStage.Summaries;
			}
			return stage != PrintStage.Summaries || (model.relationships != null && model.relationships.Count > 0);
		}

		/// <summary>
		/// Draws a title, a rule and a header row, then one line per column from resumeIndex on, at
		/// 0, 30, 70 and 85 percent of the print width; namesOnly drops the key and nullable
		/// columns. Returns false when the page fills first, otherwise true, including for a table
		/// with no columns.
		/// </summary>
		private bool DrawColumns(PrintPageEventArgs e, TableInfo table, bool namesOnly)
		{
			Graphics graphics = e.Graphics;
			string title = Resources2.LazyStringTable.GetString1653() + table.QuoteQualifiedName(Resources2.LazyStringTable.GetString8()) + Resources2.LazyStringTable.GetString22() + (namesOnly ? Resources2.LazyStringTable.GetString1655() : Resources2.LazyStringTable.GetString1654());
			if (resumeIndex > 0)
			{
				// A resumed list gets an extra suffix on its title.
				title += Resources2.LazyStringTable.GetString1656();
			}
			RectangleF bounds = GetPrintArea(e);
			float y = bounds.Y + 20f;
			graphics.DrawString(title, GraphicsResources.RegularFont, Brushes.Black, new PointF(bounds.X, y));
			y += 18f;
			graphics.DrawLine(Pens.Black, new PointF(bounds.X, y), new PointF(bounds.X + bounds.Width, y));
			y += 22f;
			PointF namePosition = new PointF(bounds.X, y);
			PointF typePosition = new PointF(bounds.X + bounds.Width * 0.3f, y);
			PointF keyPosition = new PointF(bounds.X + bounds.Width * 0.7f, y);
			PointF nullablePosition = new PointF(bounds.X + bounds.Width * 0.85f, y);
			graphics.DrawString(Resources2.LazyStringTable.GetString1657(), GraphicsResources.BoldUnderlineSmallFont, Brushes.Black, namePosition);
			graphics.DrawString(Resources2.LazyStringTable.GetString432(), GraphicsResources.BoldUnderlineSmallFont, Brushes.Black, typePosition);
			if (!namesOnly)
			{
				graphics.DrawString(Resources2.LazyStringTable.GetString1658(), GraphicsResources.BoldUnderlineSmallFont, Brushes.Black, keyPosition);
				graphics.DrawString(Resources2.LazyStringTable.GetString871(), GraphicsResources.BoldUnderlineSmallFont, Brushes.Black, nullablePosition);
			}
			// Row height is the measured height of a sample string plus 4 units of spacing.
			SizeF rowSize = graphics.MeasureString(Resources2.LazyStringTable.GetString1659(), GraphicsResources.BoldSmallFont);
			y += 10f;
			for (int index = resumeIndex; index < table.Columns.Count; index++)
			{
				DBColumn column = table.Columns[index];
				y += rowSize.Height + 4f;
				// Keeps a 60-unit margin above the bottom of the print area, which clears the
				// footer band.
				if (y + 60f > bounds.Bottom)
				{
					resumeIndex = index;
					return false;
				}
				namePosition.Y = y;
				typePosition.Y = y;
				keyPosition.Y = y;
				nullablePosition.Y = y;
				string keyText = (column.IsPartOfPk() ? Resources2.LazyStringTable.GetString1660() : Resources2.LazyStringTable.GetString8());
				// Foreign-key text replaces keyText when that is null or empty and is otherwise
				// appended, so a column in both keys shows both markers.
				if (column.IsPartOfFk())
				{
					if (string.IsNullOrEmpty(keyText))
					{
						keyText = Resources2.LazyStringTable.GetString1661();
					}
					else
					{
						keyText += Resources2.LazyStringTable.GetString1662();
					}
				}
				graphics.DrawString(column.ColumnName, GraphicsResources.SmallFont, Brushes.Black, namePosition);
				graphics.DrawString(column.PrintColumnDataTypeWithLength(false, false), GraphicsResources.SmallFont, Brushes.Black, typePosition);
				if (!namesOnly)
				{
					graphics.DrawString(keyText, GraphicsResources.SmallFont, Brushes.Black, keyPosition);
					graphics.DrawString(column.NullableAsString(), GraphicsResources.SmallFont, Brushes.Black, nullablePosition);
				}
				if (index == table.Columns.Count - 1)
				{
					resumeIndex = 0;
				}
			}
			return true;
		}

		/// <summary>
		/// Draws one procedure's parameters in the same four-column layout as DrawColumns, with
		/// direction in place of key text; rows start 50 units below the name line.
		/// </summary>
		private bool PrintProcedure(PrintPageEventArgs e)
		{
			ProcedureInfo procedure = model.relationships[itemIndex];
			List<DbColumnInfo> columns = procedure.GetColumns(model.Connection);
			RectangleF bounds = GetPrintArea(e);
			Graphics graphics = e.Graphics;
			graphics.DrawString(Resources2.LazyStringTable.GetString1663() + procedure.GetQualifiedName(Resources2.LazyStringTable.GetString8()), bodyFont, Brushes.Black, new PointF(bounds.X, bounds.Y));
			float y = bounds.Y + 50f;
			PointF namePosition = new PointF(bounds.X, y);
			PointF typePosition = new PointF(bounds.X + bounds.Width * 0.3f, y);
			PointF directionPosition = new PointF(bounds.X + bounds.Width * 0.7f, y);
			PointF nullablePosition = new PointF(bounds.X + bounds.Width * 0.85f, y);
			graphics.DrawString(Resources2.LazyStringTable.GetString1664(), GraphicsResources.BoldUnderlineSmallFont, Brushes.Black, namePosition);
			graphics.DrawString(Resources2.LazyStringTable.GetString432(), GraphicsResources.BoldUnderlineSmallFont, Brushes.Black, typePosition);
			graphics.DrawString(Resources2.LazyStringTable.GetString1374(), GraphicsResources.BoldUnderlineSmallFont, Brushes.Black, directionPosition);
			graphics.DrawString(Resources2.LazyStringTable.GetString871(), GraphicsResources.BoldUnderlineSmallFont, Brushes.Black, nullablePosition);
			SizeF rowSize = graphics.MeasureString(Resources2.LazyStringTable.GetString1659(), GraphicsResources.BoldSmallFont);
			y += 10f;
			for (int index = 0; index < columns.Count; index++)
			{
				DbColumnInfo column = columns[index];
				y += rowSize.Height + 4f;
				if (y + 60f > bounds.Bottom)
				{
					resumeIndex = index;
					break;
				}
				namePosition.Y = y;
				typePosition.Y = y;
				directionPosition.Y = y;
				nullablePosition.Y = y;
				graphics.DrawString(column.ColumnName, GraphicsResources.SmallFont, Brushes.Black, namePosition);
				graphics.DrawString(column.PrintColumnDataTypeWithLength(false, false), GraphicsResources.SmallFont, Brushes.Black, typePosition);
				graphics.DrawString(column.GetTypeLabel(), GraphicsResources.SmallFont, Brushes.Black, directionPosition);
				graphics.DrawString(column.NullableAsString(), GraphicsResources.SmallFont, Brushes.Black, nullablePosition);
				if (index == columns.Count - 1)
				{
					resumeIndex = 0;
				}
			}
			return true;
		}

		/// <summary>
		/// Hook for a table's header page. Here it draws nothing, so that page carries only its
		/// footer.
		/// </summary>
		protected virtual void DrawTable(PrintPageEventArgs e, TableInfo table)
		{
		}

		/// <summary>
		/// Each table takes at least two pages. In Ready it draws the header and returns false, so
		/// the columns start on the next page. In HeaderDrawn it draws columns and goes back to
		/// Ready once all are printed.
		/// </summary>
		private bool PrintTable(PrintPageEventArgs e)
		{
			TableInfo table = model.tables[itemIndex];
			if (itemStage == ItemStage.Ready)
			{
				DrawTable(e, table);
				itemStage = ItemStage.HeaderDrawn;
				resumeIndex = 0;
			}
			else
			{
				bool done = DrawColumns(e, table, false);
				if (done)
				{
					itemStage = ItemStage.Ready;
				}
				return done;
			}
			return false;
		}

		private bool PrintView(PrintPageEventArgs e)
		{
			TableInfo table = model.selectedTables[itemIndex];
			// The table is resolved on every page of a view, including continuation pages.
			model.Connection.ResolveTable(table, model.Plugin);
			bool done = DrawColumns(e, table, true);
			if (done)
			{
				itemStage = ItemStage.Ready;
			}
			return done;
		}

		private void DrawPageFooter(PrintPageEventArgs e)
		{
			RectangleF bounds = GetPrintArea(e);
			// The bottom 50 units of the print area hold the centered footer, a string-table
			// prefix followed by the page number.
			RectangleF layoutRectangle = new RectangleF(bounds.X, bounds.Y + bounds.Height - 50f, bounds.Width, 50f);
			string footer = Resources2.LazyStringTable.GetString0() + pageNumber;
			e.Graphics.DrawString(footer, GraphicsResources.SmallFont, Brushes.Black, layoutRectangle, GraphicsResources.CenteredStringFormat);
		}

		/// <summary>
		/// Centers the connection and database names around a point 100 units above the vertical
		/// middle. Label and value rows follow, with values 300 units from the left edge, spaced by
		/// the measured height of a sample string.
		/// </summary>
		private void DrawCover(PrintPageEventArgs e)
		{
			RectangleF bounds = GetPrintArea(e);
			float centerX = bounds.X + bounds.Width / 2f;
			float y = bounds.Y + bounds.Height / 2f - 100f;
			e.Graphics.DrawString(model.connectionName, headingFont, Brushes.Black, new PointF(centerX, y), GraphicsResources.CenteredStringFormat);
			e.Graphics.DrawString(Resources2.LazyStringTable.GetString1665() + model.Connection.GetDatabaseName(), titleFont, Brushes.Black, new PointF(centerX, y + 50f), GraphicsResources.CenteredStringFormat);
			y += 150f;
			e.Graphics.DrawString(Resources2.LazyStringTable.GetString1666(), bodyFont, Brushes.Black, new PointF(bounds.X, y));
			SizeF lineSize = e.Graphics.MeasureString(Resources2.LazyStringTable.GetCachedString1271(), bodyFont);
			y += lineSize.Height;
			e.Graphics.DrawLine(Pens.Black, new PointF(bounds.X, y), new PointF(bounds.Right, y));
			y += lineSize.Height;
			e.Graphics.DrawString(Resources2.LazyStringTable.GetString1667(), bodyFont, Brushes.Black, new PointF(bounds.X, y));
			e.Graphics.DrawString(model.Connection.GetDatabaseName(), bodyFont, Brushes.Black, new PointF(bounds.X + 300f, y));
			y += lineSize.Height;
			e.Graphics.DrawString(Resources2.LazyStringTable.GetString1668(), bodyFont, Brushes.Black, new PointF(bounds.X, y));
			e.Graphics.DrawString(model.tables.Count.ToString() ?? Resources2.LazyStringTable.GetString8(), bodyFont, Brushes.Black, new PointF(bounds.X + 300f, y));
			y += lineSize.Height;
			e.Graphics.DrawString(Resources2.LazyStringTable.GetString1669(), bodyFont, Brushes.Black, new PointF(bounds.X, y));
			e.Graphics.DrawString(model.selectedTables.Count.ToString() ?? Resources2.LazyStringTable.GetString8(), bodyFont, Brushes.Black, new PointF(bounds.X + 300f, y));
			y += lineSize.Height;
			e.Graphics.DrawString(Resources2.LazyStringTable.GetString1670(), bodyFont, Brushes.Black, new PointF(bounds.X, y));
			e.Graphics.DrawString(((model.relationships == null) ? 0 : model.relationships.Count).ToString() ?? Resources2.LazyStringTable.GetString8(), bodyFont, Brushes.Black, new PointF(bounds.X + 300f, y));
		}

		/// <summary>
		/// Shared by every drawing method, so all pages lay out within the same rectangle derived
		/// from the page bounds.
		/// </summary>
		private RectangleF GetPrintArea(PrintPageEventArgs e)
		{
			return RectangleHelper.Inflate(e.PageBounds, -50);
		}

		/// <summary>
		/// Stores the options for the page handlers. It then shows either a preview, which renders
		/// pages through the same events, or a print dialog that prints only on OK.
		/// </summary>
		internal void ShowViewer(bool preview, PrintOptions options)
		{
			model = options;
			document.DocumentName = options.connectionName;
			if (preview)
			{
				using (PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog())
				{
					printPreviewDialog.Document = document;
					printPreviewDialog.ShowDialog(model.Owner);
				}
				return;
			}
			using (PrintDialog printDialog = new PrintDialog())
			{
				printDialog.Document = document;
				if (printDialog.ShowDialog(model.Owner) == DialogResult.OK)
				{
					document.Print();
				}
			}
		}

		/// <summary>
		/// Sections in print order; OnPrintPage only moves forward through them.
		/// </summary>
		private enum PrintStage
		{
			Cover,
			Tables,
			Views,
			Summaries
		}

		private enum ItemStage
		{
			Ready,
			HeaderDrawn
		}
	}
}
