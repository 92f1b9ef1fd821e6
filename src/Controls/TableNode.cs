/*
 * Draws one table as a shadowed box of column rows, with the table name above it, and supplies the
 * anchor points that link routing uses. ReloadColumns picks the rows according to the options.
 * MeasureCells sizes one cell from the widest text, and GetBox derives the box from that cell
 * size, the row count and Location. A cellSize width of zero marks the size as stale, so Draw
 * remeasures on the first paint after ReloadColumns. SaveTo writes the name, owner and position
 * that RelationDesigner reads back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Xml;
using App.Connections;
using App.Core;
using Resources2;
using WinSQL.Logic;

namespace Controls
{
    /// <summary>
    /// Frame around a database table or view.
    /// </summary>
    public class TableNode
    {
        private const int Margin = 5;

        private const int Spacing = 3;

        /// <summary>
        /// Read on every measure and draw. Here options.YR limits rows to key columns and drops key
        /// suffixes, options.Yp adds data types, options.YP switches to vertical centering, and
        /// options.Yr allows the selected-name highlight.
        /// </summary>
        private readonly DiagramOptions options;

        public readonly TableInfo Table;

        /// <summary>
        /// Null until the first ReloadColumns call; until then GetBox assumes 10 rows.
        /// </summary>
        private List<DBColumn> columns;

        public ColumnDragForm Viewport;

        public bool IsSelected;
        
        public Point Location;

        /// <summary>
        /// Size of one row, taken from the widest measured string. A width of 0 makes Draw call
        /// MeasureCells.
        /// </summary>
        private Size cellSize = new Size(0, 0);

        public TableNode(Point pt, TableInfo db, DiagramOptions options)
        {
            Location = pt;
            Table = db;
            this.options = options;
        }

        /// <summary>
        /// Name + fields +
        /// </summary>
        /// <param name="g"></param>
        private void MeasureCells(Graphics g)
        {
            Debug.Assert(Table != null);

            // ReloadColumns resets the width to 0, so the comparisons below rebuild the size from
            // scratch.
            ReloadColumns();

            // Name
            var namesize = g.MeasureString(Table.TableName, GraphicsResources.RegularFont);
            // The height follows whichever text is widest, not whichever is tallest.
            if (cellSize.Width < namesize.Width)
            {
                cellSize.Width = (int)namesize.Width;
                cellSize.Height = (int)namesize.Height;
            }

            foreach (DBColumn l_StrField in columns)
            {
                // Field
                string l_Field = options.YR ? l_StrField.ColumnName : l_StrField.ColumnName + LazyStringTable.ano();

                // Type
                if (options.Yp)
                {
                    l_Field = l_Field + LazyStringTable.L() + l_StrField.PrintColumnDataTypeWithLength(false, false);
                }

                var l_SzField = g.MeasureString(l_Field, GraphicsResources.RegularFont);
                if (cellSize.Width < l_SzField.Width)
                {
                    cellSize.Width = (int)l_SzField.Width;
                    cellSize.Height = (int)l_SzField.Height;
                }
            }
        }

        private Rectangle GetBox()
        {
            int num = 10;
            if (columns != null)
            {
                num = columns.Count;
            }

            // The extra 10 px of width covers the 5 px left inset of the text. Height is rows
            // times (cell height + 3), plus 3: with 4 rows of height 15 that is 4*15 + 4*3 + 3 =
            // 75, and with no rows it is 3.
            int r_Width = cellSize.Width + 10;
            int r_Height = (num * cellSize.Height) + (num * 3) + 3;

            // The box is centered horizontally on Location.X in both cases. options.YP centers it
            // vertically too; otherwise Location.Y is the top edge.
            Rectangle l_Rect = options.YP ? new Rectangle(Location.X - (r_Width / 2), Location.Y - (r_Height / 2), r_Width, r_Height) : new Rectangle(Location.X - (r_Width / 2), Location.Y, r_Width, r_Height);
            return l_Rect;
        }

        public void Draw(Graphics g, Rectangle workingarea)
        {
            // Measuring is lazy because it needs a Graphics. ReloadColumns resets the width, so
            // the next paint remeasures.
            if (cellSize.Width == 0)
            {
                MeasureCells(g);
            }

            // A box outside the working area returns before anything is drawn, including the name
            // above it.
            Rectangle l_Rect = GetBox();

            // Fail fast if it cannot be displayed (cheap test on total box)
            if (!workingarea.IntersectsWith(l_Rect))
                return;

            // Shadow
            Rectangle shadow = new Rectangle(l_Rect.X + 5, l_Rect.Y + 5, l_Rect.Width, l_Rect.Height);
            g.FillRectangle(GraphicsResources.DarkGrayBrush, shadow);

            // Fill box
            g.FillRectangle(GraphicsResources.WhiteBrush, l_Rect);
            g.DrawRectangle(GraphicsResources.Black1PxPen, l_Rect);

            // Fields
            int a = 0;
            // Row c starts at top + c*(cell height + 3) + 3, matching the height GetBox reserves.
            for (int c = 0; c < columns.Count; c++)
            {
                DBColumn l_F = columns[c];

                // Name
                Font fieldfont = GraphicsResources.RegularFont;
                if (l_F.IsPartOfPk())
                {
                    fieldfont = GraphicsResources.BoldFont;
                }

                Point l_Pt = new Point(l_Rect.X + 5, l_Rect.Y + (c * cellSize.Height) + (c * 3) + 3);

                string l_FieldName;
                if (options.YR)
                {
                    l_FieldName = l_F.ColumnName;
                }
                else
                {
                    if (l_F.IsPartOfPk())
                    {
                        l_FieldName = l_F.ColumnName + LazyStringTable.ano();
                    }
                    else if (l_F.IsPartOfFk())
                    {
                        l_FieldName = l_F.ColumnName + LazyStringTable.anP();
                    }
                    else
                    {
                        l_FieldName = l_F.ColumnName;
                    }
                }

                g.DrawString(l_FieldName, fieldfont, GraphicsResources.BlackBrush, l_Pt);

                // The type text is placed 4 px to the right of the name, as measured in the name's
                // own font (possibly bold), and 2 px lower, in a smaller italic font.
                if (options.Yp)
                {
                    // Type
                    SizeF l_Sz = g.MeasureString(l_FieldName, fieldfont);
                    g.DrawString(l_F.PrintColumnDataTypeWithLength(false, false), GraphicsResources.ItalicSmallFont, GraphicsResources.BlackBrush, new PointF(l_Pt.X + l_Sz.Width + 4, l_Pt.Y + 2));
                }

                a++;
            }

            // Name
            if (IsSelected && options.Yr)
            {
                // The name sits in a 20 px band above the box. When the node is selected and
                // options.Yr is set, it is drawn white on a black band as wide as the measured
                // name.
                SizeF db_Size = g.MeasureString(Table.TableName, GraphicsResources.RegularFont);
                Rectangle db_Rect = new Rectangle(l_Rect.X, l_Rect.Y - 20, (int)db_Size.Width, 20);

                g.FillRectangle(GraphicsResources.BlackBrush, db_Rect);
                g.DrawString(Table.TableName, GraphicsResources.RegularFont, GraphicsResources.WhiteBrush, l_Rect.X, l_Rect.Y - 20);
            }
            else
            {
                g.DrawString(Table.TableName, GraphicsResources.RegularFont, GraphicsResources.BlackBrush, l_Rect.X, l_Rect.Y - 20);
            }

            // No fields
            if (a == 0)
            {
                // a counts the drawn rows, so this placeholder appears only for an empty column
                // list. It is centered horizontally, 20 px below the box top.
                string l_NoFields = LazyStringTable.anp();

                SizeF sizeF = g.MeasureString(l_NoFields, GraphicsResources.RegularFont);

                int midX = l_Rect.Left + (l_Rect.Width / 2);
                int location = midX - (int)(sizeF.Width / 2);

                g.DrawString(l_NoFields, GraphicsResources.RegularFont, GraphicsResources.BlackBrush, location, l_Rect.Y + 20);
            }
        }

        /// <summary>
        /// The order matters in three places. GetConnectionPoints emits points in this order,
        /// GetNearestAnchor maps index % 4 back to it, and BuildConnectors treats even values as
        /// horizontal edges and odd values as vertical ones.
        /// </summary>
        public enum AnchorSide
        {
            Top,
            Left,
            Bottom,
            Right
        }

        /// <summary>
        /// 8 points on each side of the box, 32 in all. The side of point n is n % 4: top, left, bottom, right.
        /// </summary>
        /// <returns></returns>
        public Point[] GetConnectionPoints()
        {
            // Points sit at 10% to 80% along each side, so the last fifth of every side has none.
            // For a box 100 wide at X 0, the top points fall at X 10, 20, ..., 80.
            Rectangle a = GetBox();

            var points = new Point[32];
            int n = 0;
            for (int i = 1; i <= 8; i++)
            {
                points[n++] = new Point(a.X + (int)(a.Width * i * 0.1), a.Y);
                points[n++] = new Point(a.X, a.Y + (int)(a.Height * i * 0.1));
                points[n++] = new Point(a.X + (int)(a.Width * i * 0.1), a.Y + a.Height);
                points[n++] = new Point(a.X + a.Width, a.Y + (int)(a.Height * i * 0.1));
            }

            return points;
        }

        public Point GetNearestAnchor(Point d_Point, out TableNode.AnchorSide typeout)
        {
            // Picks the point with the smallest Euclidean distance; the strict < keeps the lower
            // index on ties. For box (0,0,100,80) and target (50,200), the bottom point (50,80) at
            // index 4*4+2 = 18 wins, and 18 % 4 = 2 gives Bottom.
            var points = GetConnectionPoints();

            double num = 9.9999999E+07;
            int num2 = 0;

            for (int num3 = 0; num3 < points.Length; num3++)
            {
                double num4 = Math.Sqrt(((d_Point.X - points[num3].X) * (d_Point.X - points[num3].X)) + ((d_Point.Y - points[num3].Y) * (d_Point.Y - points[num3].Y)));
                if (num4 < num)
                {
                    num = num4;
                    num2 = num3;
                }
            }

            if (num2 % 4 == 0)
            {
                typeout = TableNode.AnchorSide.Top;
            }
            else if (num2 % 4 == 1)
            {
                typeout = TableNode.AnchorSide.Left;
            }
            else if (num2 % 4 == 2)
            {
                typeout = TableNode.AnchorSide.Bottom;
            }
            else
            {
                typeout = TableNode.AnchorSide.Right;
            }

            return points[num2];
        }

        public FkField GetForeignKeyTo(TableNode ds)
        {
            // Returns the first foreign key of this table whose other owner and name match ds's
            // table, so further keys to the same table are never returned. A null ds gives null.
            if (ds == null)
            {
                return null;
            }

            foreach (FkField l_Fk in Table.ForeignKeys)
            {
                if (ds.Table.MatchesOwnerAndName(l_Fk.OtherTableOwner, l_Fk.OtherTableName))
                {
                    return l_Fk;
                }
            }

            return null;
        }

        /// <summary>
        /// Grows the box by nPixels on each side; 0 returns the box as GetBox computed it.
        /// </summary>
        public Rectangle GetInflatedBounds(int nPixels = 0)
        {
            var rectangle = GetBox();
            rectangle.X -= nPixels;
            rectangle.Y -= nPixels;
            rectangle.Width += nPixels * 2;
            rectangle.Height += nPixels * 2;
            return rectangle;
        }

        /// <summary>
        /// Whether the table has no relations to other database objects.
        /// </summary>
        /// <returns></returns>
        public bool HasNoRelations()
        {
            // A node without a table counts as unrelated. Otherwise both key lists must be null or
            // empty.
            if (Table == null)
                return true;

            return (Table.ForeignKeys == null || Table.ForeignKeys.Count == 0) && (Table.PrimaryKeys == null || Table.PrimaryKeys.Count == 0);
        }

        /// <summary>
        /// Writes the table name, owner, X and Y as four sibling elements.
        /// RelationDesigner.LoadFromFile parses X and Y back with int.Parse.
        /// </summary>
        public void SaveTo(XmlDocument xmlDocument, XmlNode xmlNode)
        {
            XmlNode l_Table = xmlDocument.CreateElement(LazyStringTable.GetCachedString1283());
            l_Table.InnerText = Table.TableName;
            xmlNode.AppendChild(l_Table);

            l_Table = xmlDocument.CreateElement(LazyStringTable.anQ());
            l_Table.InnerText = Table.OwnerName;
            xmlNode.AppendChild(l_Table);

            l_Table = xmlDocument.CreateElement(LazyStringTable.anq());
            l_Table.InnerText = Location.X.ToString() ?? LazyStringTable.E();
            xmlNode.AppendChild(l_Table);

            l_Table = xmlDocument.CreateElement(LazyStringTable.anR());
            l_Table.InnerText = Location.Y.ToString() ?? LazyStringTable.E();
            xmlNode.AppendChild(l_Table);
        }

        public void ReloadColumns()
        {
            columns = new List<DBColumn>();

            // With options.YR set, only key columns are kept, primary ones first. List.Contains
            // drops a column already taken from the primary keys.
            if (options.YR)
            {
                var columnList = new List<DBColumn>();
                columnList.AddRange(Table.GetPrimaryKeyColumns());
                columnList.AddRange(Table.GetForeignKeyColumns());

                foreach (DBColumn l_Col in columnList)
                {
                    if (!columns.Contains(l_Col))
                    {
                        columns.Add(l_Col);
                    }
                }
            }
            else
            {
                if (Table.Columns != null)
                {
                    columns.AddRange(Table.Columns);
                }
            }

            // Forces Draw to remeasure, since the row set may have changed.
            cellSize.Width = 0;
        }
    }
}
