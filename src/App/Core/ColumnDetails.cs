/*
 * Plain per-column attributes: nullability, default, length, identity and comment.
 */
namespace App.Core;

public class ColumnDetails
{
	public bool IsNullable;

	public bool HasDefault;

	public string DefaultValue;

	public int Length;

	public bool IsIdentity;

	public string Comment;
}
