/*
 * Turns one join between two table boxes into drawable line segments. LinkComparer picks an anchor
 * point on each box. BuildConnectors splits the path between them into one, two or three Connector
 * segments, and Draw paints those segments, with arrow caps on the outer ends and the join term on
 * the middle or first segment. LinkComparer is also its own equality comparer, matching joins by
 * the qualified names of both tables and the join term. It writes its fields into an Xml node
 * whose element names RelationDesigner looks up again on load.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using App.Connections;
using App.Core;
using Resources2;

namespace Controls
{
    /// <summary>
    /// Describes a join link between 2 boundaries mapped on a view's foreground. Does not enforce an order of joined
    /// objects (ie: start object can be parent or child). To encode a direction, set HasEndArrow and HasStartArrow.
    /// </summary>
    public class Connector
    {
        /// <summary>
        /// Open chevron drawn as a stroke path from (-5,0) through the tip (0,-5) to (5,0). Each
        /// Connector builds its own caps, and Draw only attaches them to a short-lived pen.
        /// </summary>
        private readonly CustomLineCap endCap;

        /// <summary>
        /// Filled 5 by 5 arrowhead. BuildConnectors sets HasStartArrow only on the first segment of
        /// a route.
        /// </summary>
        private readonly CustomLineCap startCap;

        public bool HasEndArrow;

        public bool HasStartArrow;

        public Point EndPoint;

        public TableNode EndTable;

        public Point StartPoint;

        public TableNode StartTable;

        /// <summary>
        /// When this is false, Draw returns at once, but GetBounds and HitTest still work from the
        /// points.
        /// </summary>
        public bool IsVisible = true;

        public Connector()
        {
            GraphicsPath graphicsPath = new GraphicsPath();
            graphicsPath.AddLine(new Point(-5, 0), new Point(0, -5));
            graphicsPath.AddLine(new Point(0, -5), new Point(5, 0));
            endCap = new CustomLineCap(null, graphicsPath);

            startCap = new AdjustableArrowCap(5, 5, true);
        }

        /// <summary>
        /// The color comes from hoverin: red when set, black otherwise. Width and dash style come
        /// from selected: 2 px solid when selected, 1 px dash-dot otherwise.
        /// </summary>
        public void Draw(Graphics graphics, bool hoverin, bool selected)
        {
            if (!IsVisible)
                return;

            Color l_Color;
            int l_NPx;
            if (hoverin)
            {
                l_Color = Color.Red;
                l_NPx = selected ? 2 : 1;
            }
            else
            {
                l_Color = Color.Black;
                l_NPx = selected ? 2 : 1;
            }

            using (Pen pen = new Pen(l_Color, l_NPx))
            {
                pen.DashStyle = selected ? DashStyle.Solid : DashStyle.DashDot;

                // Caps are set on each pen separately, so a segment without the flag gets a plain
                // end even when other segments of the same route have arrows.
                if (HasStartArrow)
                {
                    pen.CustomStartCap = startCap;
                }

                if (HasEndArrow)
                {
                    pen.CustomEndCap = endCap;
                }

                graphics.DrawLine(pen, StartPoint, EndPoint);
            }
        }

        /// <summary>
        /// Axis-aligned box around the segment, grown by nPx on every side. For StartPoint (10,40)
        /// and EndPoint (30,20), the corner is (10,20) and the size 20 by 20; with nPx 10 the
        /// result is (0,10), sized 40 by 40.
        /// </summary>
        public Rectangle GetBounds(int nPx = 10)
        {
            Point l_Left = new Point(System.Math.Min(StartPoint.X, EndPoint.X), System.Math.Min(StartPoint.Y, EndPoint.Y));
            Point r_Right = new Point(System.Math.Max(StartPoint.X, EndPoint.X), System.Math.Max(StartPoint.Y, EndPoint.Y));

            int width = r_Right.X - l_Left.X;
            int height = r_Right.Y - l_Left.Y;
            return new Rectangle(l_Left.X - nPx, l_Left.Y - nPx, width + nPx * 2, height + nPx * 2);
        }

        /// <summary>
        /// Tests the padded bounding box, not the distance to the line. For a diagonal segment, a
        /// point near a corner of the box but far from the line still counts as a hit.
        /// </summary>
        public bool HitTest(Point d_Point)
        {
            return GetBounds(10).Contains(d_Point);
        }
    }

    /// <summary>
    /// Holds one join between a from node and a to node, with its join term and whether the join
    /// exists only in the model. Routing is recomputed on every Draw from the nodes' current
    /// positions, so moving a box needs no update here.
    /// </summary>
    public class LinkComparer : IEqualityComparer<LinkComparer>
    {
        private readonly TableNode toNode;

        private readonly string joinTerm;

        private readonly bool isOnlyInModel;

        private readonly TableNode fromNode;

        /// <summary>
        /// Passed as the selected argument of Connector.Draw, so true gives 2 px solid segments.
        /// DrawPlain does not use it.
        /// </summary>
        public bool IsDashed;

        public LinkComparer(TableNode ds, TableNode ds2, string joinTerm, bool isOnlyInModel)
        {
            fromNode = ds;
            toNode = ds2;
            this.joinTerm = joinTerm;
            this.isOnlyInModel = isOnlyInModel;
        }

        /// <summary>
        /// Compares the joined objects as per their names, and the associated expression if there is one.
        /// </summary>
        /// <param name="d_Ds1"></param>
        /// <param name="d_Ds2"></param>
        /// <returns></returns>
        public bool Equals(LinkComparer d_Ds1, LinkComparer d_Ds2)
        {
            // Null on either side, including both sides, compares unequal.
            if (d_Ds1 == null || d_Ds2 == null)
            {
                return false;
            }

            // When either join term is null, only the table pair decides. The comparison is
            // to-with-to and from-with-from, so a link from A to B does not equal one from B to A.
            if (d_Ds1.joinTerm == null || d_Ds2.joinTerm == null)
            {
                return d_Ds1.toNode.Table.QuoteQualifiedName(LazyStringTable.E()).Equals(d_Ds2.toNode.Table.QuoteQualifiedName(LazyStringTable.E()), System.StringComparison.Ordinal) && d_Ds1.fromNode.Table.QuoteQualifiedName(LazyStringTable.E()).Equals(d_Ds2.fromNode.Table.QuoteQualifiedName(LazyStringTable.E()), System.StringComparison.Ordinal);
            }

            return d_Ds1.toNode.Table.QuoteQualifiedName(LazyStringTable.E()).Equals(d_Ds2.toNode.Table.QuoteQualifiedName(LazyStringTable.E()), System.StringComparison.Ordinal) && d_Ds1.fromNode.Table.QuoteQualifiedName(LazyStringTable.E()).Equals(d_Ds2.fromNode.Table.QuoteQualifiedName(LazyStringTable.E()), System.StringComparison.Ordinal) && d_Ds1.joinTerm.Equals(d_Ds2.joinTerm, System.StringComparison.Ordinal);
        }

        /// <summary>
        /// Hashes only the two qualified names, in from-then-to order. Equal links therefore always
        /// get equal hashes, whether or not Equals also compared the join term. A null argument
        /// throws.
        /// </summary>
        public int GetHashCode(LinkComparer d_Ds)
        {
            var l_Ref = d_Ds.fromNode.Table.QuoteQualifiedName(LazyStringTable.E()) + d_Ds.toNode.Table.QuoteQualifiedName(LazyStringTable.E());

            return l_Ref.GetHashCode();
        }

        /// <summary>
        /// Each node contributes its anchor nearest to the other node's Location. The sides of
        /// those two anchors then choose the route shape in BuildConnectors.
        /// </summary>
        public List<Connector> RouteConnectors()
        {
            //Find the closest points of both boxes and link them
            TableNode.AnchorSide typeFinal;
            var finalP = fromNode.GetNearestAnchor(toNode.Location, out typeFinal);

            TableNode.AnchorSide l_Byle;
            var l_P2 = toNode.GetNearestAnchor(fromNode.Location, out l_Byle);

            return BuildConnectors(finalP, l_P2, typeFinal, l_Byle);
        }

        /// <summary>
        /// Link boxes from left to right without looking for their nearest anchors.
        /// </summary>
        /// <returns></returns>
        private List<Connector> RouteLeftToRight()
        {
            // Left and Right are 1 and 3, so they share parity. BuildConnectors therefore draws a
            // three-step route starting horizontally, unless the two points are nearly aligned.
            TableNode.AnchorSide l_StartPos = TableNode.AnchorSide.Left;
            TableNode.AnchorSide l_EndPos = TableNode.AnchorSide.Right;

            Point l_StartpPt = fromNode.Location;
            Point l_Endpt = toNode.Location;

            if (fromNode.Viewport != null && toNode.Viewport != null)
            {
                l_StartpPt = fromNode.Viewport.GetNearestEdge(toNode.Viewport.Left);
                l_Endpt = toNode.Viewport.GetNearestEdge(fromNode.Viewport.Left);
            }

            return BuildConnectors(l_StartpPt, l_Endpt, l_StartPos, l_EndPos);
        }

        /// <summary>
        /// Returns segments in path order; the first carries the start arrow and the last the end
        /// arrow. Integer halving truncates, so midpoints can fall half a pixel short.
        /// </summary>
        private static List<Connector> BuildConnectors(Point d_StartPoint, Point d_EndPoint, TableNode.AnchorSide d_StartSide, TableNode.AnchorSide d_EndSide)
        {
            List<Connector> l_List = new List<Connector>();

            Connector l_1;
            Connector l_2;
            Connector l_3;

            // horizontal and vertical links - make them straight
            if (System.Math.Abs(d_StartPoint.Y - d_EndPoint.Y) < 7 || System.Math.Abs(d_StartPoint.X - d_EndPoint.X) < 7)
            {
                // Points closer than 7 px on either axis become one straight segment with arrows
                // at both ends. For example, (100,50) to (300,55) differ by 5 in Y.
                l_1 = new Connector() { StartPoint = d_StartPoint, EndPoint = d_EndPoint };
                l_List.Add(l_1);

                l_1.HasStartArrow = true;
                l_1.HasEndArrow = true;

                return l_List;
            }

            // AnchorSide runs Top, Left, Bottom, Right as 0 to 3, so even values are horizontal
            // edges and odd values vertical ones. Different parity means the two anchors face
            // along different axes.
            int direction = (int)d_StartSide;
            int otherDirection = (int)d_EndSide;

            int midpoint;
            // sides on different axes
            if (direction % 2 != otherDirection % 2)
            {
                // straight link, but bend corner.
                Point newpt;

                // When the start is on Top or Bottom, the first segment runs vertically to the Y
                // halfway between the points, and the second runs straight to the end. For
                // (100,50) Top to (200,150) Left, the midpoint is 100, giving segments
                // (100,50)-(100,100) and (100,100)-(200,150).
                if (d_StartSide == TableNode.AnchorSide.Bottom || d_StartSide == TableNode.AnchorSide.Top)
                {
                    midpoint = (d_StartPoint.Y + d_EndPoint.Y) / 2;
                    newpt = new Point(d_StartPoint.X, midpoint);
                }
                else
                {
                    midpoint = (d_StartPoint.X + d_EndPoint.X) / 2;
                    newpt = new Point(midpoint, d_StartPoint.Y);
                }

                l_1 = new Connector() { StartPoint = d_StartPoint, EndPoint = newpt };
                l_2 = new Connector() { StartPoint = newpt, EndPoint = d_EndPoint };

                l_1.HasStartArrow = true;
                l_2.HasEndArrow = true;

                l_List.Add(l_1);
                l_List.Add(l_2);

                return l_List;
            }

            // Stepped link
            if (d_StartSide == TableNode.AnchorSide.Bottom || d_StartSide == TableNode.AnchorSide.Top)
            {
                // Sides on the same axis get three segments: out to the midline, across it, then
                // in. For (100,50) Bottom to (300,250) Top, the midpoint is 150 and the path is
                // (100,50), (100,150), (300,150), (300,250).
                midpoint = (d_StartPoint.Y + d_EndPoint.Y) / 2;
                l_1 = new Connector() { StartPoint = d_StartPoint, EndPoint = new Point(d_StartPoint.X, midpoint) };
                l_2 = new Connector() { StartPoint = l_1.EndPoint, EndPoint = new Point(d_EndPoint.X, midpoint) };
                l_3 = new Connector() { StartPoint = l_2.EndPoint, EndPoint = d_EndPoint };
            }
            else
            {
                midpoint = (d_StartPoint.X + d_EndPoint.X) / 2;
                l_1 = new Connector() { StartPoint = d_StartPoint, EndPoint = new Point(midpoint, d_StartPoint.Y) };
                l_2 = new Connector() { StartPoint = l_1.EndPoint, EndPoint = new Point(midpoint, d_EndPoint.Y) };
                l_3 = new Connector() { StartPoint = l_2.EndPoint, EndPoint = d_EndPoint };
            }

            l_1.HasStartArrow = true;
            l_3.HasEndArrow = true;

            l_List.Add(l_1);
            l_List.Add(l_2);
            l_List.Add(l_3);

            return l_List;
        }

        /// <summary>
        /// isOnlyInModel is passed as the hover flag, so model-only joins draw red. The join term
        /// is drawn after all segments, on top of them.
        /// </summary>
        public void Draw(Graphics graphics, Rectangle workingarea)
        {
            List<Connector> l_Links = RouteConnectors();

            foreach (Connector l_Link in l_Links)
            {
                l_Link.Draw(graphics, isOnlyInModel, IsDashed);
            }

            // Join term
            DrawJoinTerm(graphics, l_Links);
        }

        /// <summary>
        /// Routes through RouteLeftToRight and draws no join term. Segments here are never in the 2
        /// px solid style.
        /// </summary>
        public void DrawPlain(Graphics graphics, Rectangle workingarea)
        {
            List<Connector> l_Links = RouteLeftToRight();

            foreach (Connector l_Link in l_Links)
            {
                l_Link.Draw(graphics, isOnlyInModel, false);
            }
        }

        private void DrawJoinTerm(Graphics graphics, List<Connector> links)
        {
            SizeF textsize = graphics.MeasureString(joinTerm, GraphicsResources.SmallFont);

            // Labels the middle segment of a three-part route and the first segment otherwise. The
            // text is centered horizontally on that segment's midpoint, with its top at the
            // midpoint's Y.
            int l_Link = (links.Count == 3) ? 1 : 0;

            int midpointY = (links[l_Link].EndPoint.Y + links[l_Link].StartPoint.Y) / 2;
            int midpointX = (links[l_Link].EndPoint.X + links[l_Link].StartPoint.X) / 2;

            PointF pointF = new PointF(midpointX - (textsize.Width / 2), midpointY);

            graphics.DrawString(joinTerm, GraphicsResources.SmallFont, GraphicsResources.BlackBrush, pointF);
        }

        public TableInfo GetToTable()
        {
            return toNode.Table;
        }

        public string GetJoinTerm()
        {
            return joinTerm;
        }

        public TableInfo GetFromTable()
        {
            return fromNode.Table;
        }

        public bool ConnectsTo(TableInfo d_Table)
        {
            // Compares by reference, so a separate TableInfo instance with the same name does not
            // match.
            return ReferenceEquals(toNode.Table, d_Table) || ReferenceEquals(fromNode.Table, d_Table);
        }

        public bool IsOnlyInModel()
        {
            return isOnlyInModel;
        }

        /// <summary>
        /// Appends six elements in order: join term, model-only flag, from table name and owner,
        /// then to table name and owner. RelationDesigner.LoadFromFile looks up these element
        /// names.
        /// </summary>
        public void SaveTo(XmlDocument xmlDocument, XmlNode xmlNode)
        {
            XmlNode l_Table = xmlDocument.CreateElement(LazyStringTable.anl());
            l_Table.InnerText = joinTerm;
            xmlNode.AppendChild(l_Table);

            l_Table = xmlDocument.CreateElement(LazyStringTable.anM());
            l_Table.InnerText = isOnlyInModel ? LazyStringTable.P() : LazyStringTable.p();
            xmlNode.AppendChild(l_Table);

            l_Table = xmlDocument.CreateElement(LazyStringTable.anm());
            l_Table.InnerText = fromNode.Table.TableName;
            xmlNode.AppendChild(l_Table);

            l_Table = xmlDocument.CreateElement(LazyStringTable.anN());
            l_Table.InnerText = fromNode.Table.OwnerName;
            xmlNode.AppendChild(l_Table);

            l_Table = xmlDocument.CreateElement(LazyStringTable.ann());
            l_Table.InnerText = toNode.Table.TableName;
            xmlNode.AppendChild(l_Table);

            l_Table = xmlDocument.CreateElement(LazyStringTable.anO());
            l_Table.InnerText = toNode.Table.OwnerName;
            xmlNode.AppendChild(l_Table);
        }
    }
}
