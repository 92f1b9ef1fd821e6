/*
 * Fixed parameter names held as string constants; being const, their values are compiled into
 * every referencing assembly.
 */
namespace App.Core;

public class ParamNames
{
	public const string SchemaParam = "WinSQL_SCHEMA";

	public const string ObjectNameParam = "WinSQL_OBJNAME";

	public const string FullObjectNameParam = "WinSQL_FULLOBJNAME";

	public const string IndexNameParam = "WinSQL_INDEXNAME";

	public const string ParentValueParam = "WinSQL_PARENTVALUE";

	public const string OutputParam = "WinSQL_OutputParam";

	public const string TableFieldsParam = "WinSQL_TABLEFIELDS";
}
