using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using App.Connections;
using App.DataBagWizard;

namespace Controls
{
	/// <summary>
	/// Canvas of a table diagram: draws the table boxes (YG) and the links between them (Yg),
	/// lets the user select and drag boxes and pick a link, and zooms. The subclasses fill it and
	/// decide what deleting, committing and the table list do.
	/// </summary>
	public class DiagramBase : UserControl
	{
		/// <summary>The table boxes.</summary>
		protected readonly List<TableNode> YG = new List<TableNode>();

		/// <summary>The links between boxes.</summary>
		protected readonly List<LinkComparer> Yg = new List<LinkComparer>();

		/// <summary>The window that owns the connection and the catalog.</summary>
		protected IConnectionAware Yl;

		/// <summary>Display options shared by every box: YR only key fields, Yp data types, YP boxes centred on
		/// their location.</summary>
		protected readonly DiagramOptions YI = new DiagramOptions();

		/// <summary>Number of related tables shown.</summary>
		protected int YL;

		private float scale = 1f;

		private TableNode dragged;

		private Point dragOffset;

		private LinkComparer selectedLink;

		public DiagramBase()
		{
			DoubleBuffered = true;
			AutoScroll = true;
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		/// <summary>
		/// The box showing the table, null when the table is not shown.
		/// </summary>
		public TableNode A(TableInfo table)
		{
			foreach (TableNode node in YG)
			{
				if (ReferenceEquals(node.Table, table) || node.Table.QuoteQualifiedName(string.Empty).Equals(table.QuoteQualifiedName(string.Empty), StringComparison.OrdinalIgnoreCase))
				{
					return node;
				}
			}
			return null;
		}

		/// <summary>
		/// Removes the links that end at the box.
		/// </summary>
		protected void A(TableNode node)
		{
			Yg.RemoveAll(link => link.ConnectsTo(node.Table));
			if (selectedLink != null && !Yg.Contains(selectedLink))
			{
				selectedLink = null;
			}
		}

		/// <summary>
		/// Starts a new diagram by choosing its tables.
		/// </summary>
		public void A()
		{
			ShowEditor();
		}

		/// <summary>
		/// Empties the diagram.
		/// </summary>
		public void E()
		{
			YG.Clear();
			Yg.Clear();
			selectedLink = null;
			dragged = null;
			YL = 0;
			Invalidate();
		}

		/// <summary>
		/// The selected link, null when none is.
		/// </summary>
		protected LinkComparer e()
		{
			return selectedLink;
		}

		/// <summary>
		/// Keeps the selected link; false when there is nothing to keep.
		/// </summary>
		public virtual bool TryCommit()
		{
			return false;
		}

		/// <summary>
		/// Shows the list of tables to add.
		/// </summary>
		public virtual void ShowEditor()
		{
		}

		/// <summary>
		/// Deletes the selected box or link; false when nothing was deleted.
		/// </summary>
		public virtual bool DeleteSelected()
		{
			return false;
		}

		/// <summary>
		/// The file the diagram is kept in, null when it is not kept.
		/// </summary>
		public virtual string GetDataFilePath()
		{
			return null;
		}

		/// <summary>
		/// Called after each change; a diagram kept in a file saves it here.
		/// </summary>
		protected virtual void OnIdle()
		{
		}

		public void ShowTables()
		{
			ShowEditor();
		}

		public bool DeleteSelection()
		{
			bool deleted = DeleteSelected();
			if (deleted)
			{
				OnIdle();
			}
			Invalidate();
			return deleted;
		}

		public string GetFilePath()
		{
			return GetDataFilePath();
		}

		public TableInfo GetSelectedTable()
		{
			foreach (TableNode node in YG)
			{
				if (node.IsSelected)
				{
					return node.Table;
				}
			}
			return null;
		}

		/// <summary>
		/// The table whose box is under the mouse, null when none is.
		/// </summary>
		public TableInfo GetTableAt(MouseEventArgs e)
		{
			TableNode node = NodeAt(e.Location);
			return node == null ? null : node.Table;
		}

		public void SetDisplayOptions(bool onlyKeyFields, bool dataTypes, bool centred)
		{
			YI.YR = onlyKeyFields;
			YI.Yp = dataTypes;
			YI.YP = centred;
			foreach (TableNode node in YG)
			{
				node.ReloadColumns();
			}
			OnIdle();
			Invalidate();
		}

		public bool ShowsOnlyKeyFields()
		{
			return YI.YR;
		}

		public bool ShowsDataTypes()
		{
			return YI.Yp;
		}

		/// <summary>
		/// Puts the boxes in rows, left to right, as wide as the view allows.
		/// </summary>
		public void ArrangeTables()
		{
			int x = 20;
			int y = 20;
			int rowHeight = 0;
			int width = Math.Max(200, (int)(ClientSize.Width / scale));
			foreach (TableNode node in YG)
			{
				Rectangle bounds = node.GetInflatedBounds(0);
				if (x > 20 && x + bounds.Width > width)
				{
					x = 20;
					y += rowHeight + 40;
					rowHeight = 0;
				}
				// Location is the box's top centre, or its centre for centred boxes.
				node.Location = new Point(x + bounds.Width / 2, YI.YP ? y + bounds.Height / 2 : y);
				x += bounds.Width + 40;
				rowHeight = Math.Max(rowHeight, bounds.Height);
			}
			OnIdle();
			Invalidate();
		}

		/// <summary>
		/// Zooms in or out by a quarter, between a quarter and four times the size.
		/// </summary>
		public void Zoom(bool zoomIn)
		{
			scale = zoomIn ? Math.Min(4f, scale * 1.25f) : Math.Max(0.25f, scale / 1.25f);
		}

		/// <summary>
		/// Set while the diagram is drawn onto a printed page, where no link shows as selected.
		/// </summary>
		public bool PrintMode { get; set; }

		/// <summary>
		/// Draws the diagram with the given graphics, as it is drawn on screen (used to print it).
		/// </summary>
		public void PaintTo(PaintEventArgs e)
		{
			OnPaint(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.ScaleTransform(scale, scale);
			Rectangle area = new Rectangle(0, 0, (int)(ClientSize.Width / scale) + 1, (int)(ClientSize.Height / scale) + 1);
			foreach (LinkComparer link in Yg)
			{
				link.IsDashed = !PrintMode && ReferenceEquals(link, selectedLink);
				link.Draw(g, area);
			}
			foreach (TableNode node in YG)
			{
				node.Draw(g, area);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			Point point = ToDiagram(e.Location);
			TableNode hit = NodeAt(e.Location);
			foreach (TableNode node in YG)
			{
				node.IsSelected = ReferenceEquals(node, hit);
			}
			selectedLink = null;
			if (hit != null)
			{
				dragged = hit;
				dragOffset = new Point(point.X - hit.Location.X, point.Y - hit.Location.Y);
			}
			else
			{
				foreach (LinkComparer link in Yg)
				{
					foreach (Connector connector in link.RouteConnectors())
					{
						if (connector.HitTest(point))
						{
							selectedLink = link;
							break;
						}
					}
					if (selectedLink != null)
					{
						break;
					}
				}
			}
			Invalidate();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (dragged == null || e.Button != MouseButtons.Left)
			{
				return;
			}
			Point point = ToDiagram(e.Location);
			dragged.Location = new Point(point.X - dragOffset.X, point.Y - dragOffset.Y);
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (dragged != null)
			{
				dragged = null;
				OnIdle();
			}
		}

		private Point ToDiagram(Point point)
		{
			return new Point((int)(point.X / scale), (int)(point.Y / scale));
		}

		private TableNode NodeAt(Point location)
		{
			Point point = ToDiagram(location);
			// The last box drawn is on top, so it is found first.
			for (int index = YG.Count - 1; index >= 0; index--)
			{
				if (YG[index].GetInflatedBounds(0).Contains(point))
				{
					return YG[index];
				}
			}
			return null;
		}
	}
}
