/*
 * Lays out a relation diagram around one table. That table sits at the centre, tables linking into
 * it fan across the upper half and tables it links to fan across the lower half, each joined to
 * the centre by a LinkComparer. LoadRelations must run before TryCommit, since it stores the
 * connection that TryCommit uses to apply a relationship change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Controls;
using App.Connections;
using App.DataBagWizard;
using Resources2;

namespace Dialogs
{
	public class RelationDiagram : DiagramBase
	{
		/// <summary>
		/// Ten slots for the lower half. Slot 0 is the centre (width/2, height/2), slots 1 to 7 sit
		/// on rows at 5/6 and 4/6 of the height, and slots 8 and 9 sit at mid-height. For 800x600,
		/// slot 1 is (400,500) and slot 3 is (700,400).
		/// </summary>
		private System.Drawing.Point[] GetLowerPositions()
		{
			Point[] points = new Point[10];
			int width = Width;
			int height = Height;

			points[0].Y = height / 2;
			points[1].Y = 5 * height / 6;
			points[4].Y = 5 * height / 6;
			points[5].Y = 5 * height / 6;
			points[2].Y = 4 * height / 6;
			points[3].Y = 4 * height / 6;
			points[6].Y = 4 * height / 6;
			points[7].Y = 4 * height / 6;
			points[8].Y = height / 2;
			points[9].Y = height / 2;

			points[0].X = 4 * width / 8;
			points[2].X = 1 * width / 8;
			points[5].X = 2 * width / 8;
			points[6].X = 3 * width / 8;
			points[1].X = 4 * width / 8;
			points[7].X = 5 * width / 8;
			points[4].X = 6 * width / 8;
			points[3].X = 7 * width / 8;
			points[8].X = 2 * width / 8;
			points[9].X = 7 * width / 8;

			return points;
		}
		/// <summary>
		/// Mirror of the lower layout, with rows at height/6 and height/3 and the same x positions.
		/// For 800x600, slot 1 is (400,100) and slot 3 is (700,200).
		/// </summary>
		private System.Drawing.Point[] GetUpperPositions()
		{
			Point[] points = new Point[10];
			int width = Width;
			int height = Height;

			points[0].Y = height / 2;
			points[1].Y = 1 * height / 6;
			points[4].Y = 1 * height / 6;
			points[5].Y = 1 * height / 6;
			points[2].Y = 1 * height / 3;
			points[3].Y = 1 * height / 3;
			points[6].Y = 1 * height / 3;
			points[7].Y = 1 * height / 3;
			points[8].Y = height / 2;
			points[9].Y = height / 2;

			points[0].X = 4 * width / 8;
			points[2].X = 1 * width / 8;
			points[5].X = 2 * width / 8;
			points[6].X = 3 * width / 8;
			points[1].X = 4 * width / 8;
			points[7].X = 5 * width / 8;
			points[4].X = 6 * width / 8;
			points[3].X = 7 * width / 8;
			points[8].X = 2 * width / 8;
			points[9].X = 7 * width / 8;

			return points;
		}
		/// <summary>
		/// Returns false when there is no link. Otherwise it splits the join term at '=' and pairs
		/// the left part with the from table and the right part with the to table, each table named
		/// by its quoted qualified name.
		/// </summary>
		public override bool TryCommit()
		{
			LinkComparer link = this.e(); if (link == null) return false;
			char[] separators = new char[1] { '=' };
			string[] parts = link.GetJoinTerm().Split(separators);
			RelationLine relation = new RelationLine(link.GetFromTable().QuoteQualifiedName(LazyStringTable.E()), parts[0].Trim(), link.GetToTable().QuoteQualifiedName(LazyStringTable.E()), parts[1].Trim());
			return this.Yl.ApplyRelationshipChange(relation, link.GetFromTable(), link.GetToTable());
		}
		/// <summary>
		/// Upper slot 0 holds the centre table. Incoming relations (FindRelatedLinks with true)
		/// fill upper slots from 1, and outgoing ones fill lower slots from 1. Relations found
		/// among otherTables are appended after those from tables. When no incoming list comes
		/// back, only the centre node is added.
		/// </summary>
		public void LoadRelations(IConnectionAware connection, TableInfo table, System.Collections.Generic.List<TableInfo> tables, System.Collections.Generic.List<TableInfo> otherTables)
		{
			this.Yl = connection;
			E();
			if (table == null) return;
			Point[] upperPositions = GetUpperPositions();
			Point[] lowerPositions = GetLowerPositions();
			TableNode centerNode = new TableNode(upperPositions[0], table, this.YI);
			this.YG.Add(centerNode);
			System.Collections.Generic.List<RelationInfo> incoming = table.FindRelatedLinks(true, tables);
			System.Collections.Generic.List<RelationInfo> incomingOther = table.FindRelatedLinks(true, otherTables);
			System.Collections.Generic.List<RelationInfo> outgoing = table.FindRelatedLinks(false, tables);
			System.Collections.Generic.List<RelationInfo> outgoingOther = table.FindRelatedLinks(false, otherTables);

			if (incoming == null)
			{
				return;
			}
			if (incomingOther != null && incomingOther.Count > 0) incoming.AddRange(incomingOther);
			if (outgoingOther != null && outgoingOther.Count > 0) outgoing.AddRange(outgoingOther);
			this.YL = 0;
			int position = 1;
			foreach (RelationInfo relation in incoming)
			{
				// Positions past 9 reuse slot 9, so the ninth and all later related tables share
				// one spot.
				TableNode node = new TableNode(upperPositions[position > 9 ? 9 : position], relation.OwnerTable, this.YI);
				connection.WaitForTableLoad(relation.OwnerTable);
				this.YG.Add(node);
				// Incoming links run from the related node to the centre; the outgoing loop
				// reverses this.
				this.Yg.Add(new LinkComparer(node, centerNode, relation.Alias, relation.IsQuoted));
				position++;
				this.YL++;
			}
			// Slot numbering restarts for the lower half.
			position = 1;
			foreach (RelationInfo relation in outgoing)
			{
				TableNode node = new TableNode(lowerPositions[position > 9 ? 9 : position], relation.OwnerTable, this.YI);
				connection.WaitForTableLoad(relation.OwnerTable);
				this.YG.Add(node);
				this.Yg.Add(new LinkComparer(centerNode, node, relation.Alias, relation.IsQuoted));
				position++;
				this.YL++;
			}
		}
	}

}
