/*
 * A tree node carrying ScriptOptions plus links to its parent and children, a depth, a label and a
 * join kind.
 */
using System;
using System.Collections.Generic;
using App.Core;
using App.Sessions;
using Data.Generation;

namespace Dialogs2;

public class NodeData : ScriptOptions
{
	/// <summary>
	/// Children and Parent are plain references; nothing here keeps them consistent with each other
	/// or with Depth.
	/// </summary>
	public List<NodeData> Children;

	public JoinType NodeKind;

	public bool IsExpanded;

	public int Depth;

	public string Label;

	public NodeData Parent;

	public char Separator;

	public bool IsRequired;

	public string Description;

	/// <summary>
	/// Compares value case-insensitively against four join keywords; anything unmatched becomes
	/// Cross, and a null value throws.
	/// </summary>
	public void ParseKind(string value)
	{
		if (value.Equals(Resources2.LazyStringTable.GetInnerJoinKeyword(), StringComparison.OrdinalIgnoreCase))
		{
			NodeKind = JoinType.Inner;
		}
		else if (value.Equals(Resources2.LazyStringTable.GetRightJoinKeyword(), StringComparison.OrdinalIgnoreCase))
		{
			NodeKind = JoinType.Right;
		}
		else if (value.Equals(Resources2.LazyStringTable.GetLeftJoinKeyword(), StringComparison.OrdinalIgnoreCase))
		{
			NodeKind = JoinType.Left;
		}
		else if (value.Equals(Resources2.LazyStringTable.GetFullJoinKeyword(), StringComparison.OrdinalIgnoreCase))
		{
			NodeKind = JoinType.Full;
		}
		else
		{
			NodeKind = JoinType.Cross;
		}
	}

	/// <summary>What the node opens as, in the query editor's plugin tree.</summary>
	public QueryEditor.DBEnum ObjectType;
}
