/*
 * Pairs an id and display name with a TemplateKind and maps that kind to a ColumnRole.
 */
using App.History;

namespace App.Core;

internal class TaskEntry
{
	internal int Id;

	internal string Name;

	internal TemplateKind Priority;

	internal TaskEntry(int id, string name, TemplateKind priority)
	{
		Name = name;
		Priority = priority;
		Id = id;
	}

	public override string ToString()
	{
		return Name;
	}

	/// <summary>
	/// Any kind other than Procedure, Function, Table or View yields Default.
	/// </summary>
	public ColumnRole ToCategory()
	{
		if (Priority == TemplateKind.Procedure || Priority == TemplateKind.Function)
		{
			return ColumnRole.Primary;
		}
		if (Priority == TemplateKind.Table || Priority == TemplateKind.View)
		{
			return ColumnRole.Secondary;
		}
		return ColumnRole.Default;
	}
}
