/*
 * Fills the empty table header hook with a relationship diagram. For each table it loads stored
 * relations and resolves the table. It then paints a print-mode diagram sized to the full page
 * bounds, not the inset print area.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using App.Connections;
using Controls;
using Dialogs;

namespace App.History
{
	internal class ResultViewer : TablePrinter
	{
		protected override void DrawTable(PrintPageEventArgs e, TableInfo table)
		{
			new RelationStore().LoadRelations(model.CatalogSource.GetConnectionParams().Dsn, model.CatalogSource, table);
			model.Connection.ResolveTable(table, model.Plugin);
			RectangleF bounds = e.PageBounds;
			PaintEventArgs pe = new PaintEventArgs(e.Graphics, new Rectangle((int)bounds.X, (int)bounds.Y, (int)bounds.Width, (int)bounds.Height));
			RelationDiagram diagram = new RelationDiagram
			{
				Width = (int)bounds.Width,
				Height = (int)bounds.Height,
				Top = 0,
				Left = 0
			};
			// Whether the table has foreign keys becomes the first display option.
			bool hasForeignKeys = table.ForeignKeys != null && table.ForeignKeys.Count != 0;
			diagram.PrintMode = true;
			diagram.SetDisplayOptions(hasForeignKeys, false, true);
			diagram.LoadRelations(model.CatalogSource, table, model.tables, model.selectedTables);
			diagram.PaintTo(pe);
		}
	}
}
