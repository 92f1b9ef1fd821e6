/*
 * A schema-qualified object name with a selection flag.
 */
namespace App.Core;

public class SelectableItem
{
	public string SchemaName;

	public string ObjectName;

	public bool IsSelected;
}
