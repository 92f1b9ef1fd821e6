/*
 * Carries a plugin's name and description; each constant holds a string equal to its own
 * identifier, so code can use these keys without retyping the text.
 */
namespace App.Core;

public class PluginCapabilities
{
	public string PluginName;

	public string PluginDescription;

	/// <summary>
	/// Being const, each value is compiled into referencing code, so changing one changes the key
	/// every caller compares against, while callers built earlier keep the old text.
	/// </summary>
	public const string BrowseLimitQuery = "BrowseLimitQuery";

	public const string DisplayVarBinaryAsText = "DisplayVarBinaryAsText";

	public const string MinLengthVarBinary = "MinLengthVarBinary";

	public const string DisplayWarningMessages = "DisplayWarningMessages";

	public const string SupportsCommentsNatively = "SupportsCommentsNatively";

	public const string FetchParentRelationship = "FetchParentRelationship";

	public const string FetchDependentRelationship = "FetchDependentRelationship";

	public const string RequireParenInSPIfNoParam = "RequireParenInSPIfNoParam";

	public const string PreScriptForAutoInc = "PreScriptForAutoInc";

	public const string PostScriptForAutoInc = "PostScriptForAutoInc";

	public const string HideIndexStartingWith = "HideIndexStartingWith";

	public const string IgnoreTableIndexes = "IgnoreTableIndexes";

	public const string IgnoredObjectsInIntelliTips = "IgnoredObjectsInIntelliTips";

	public const string IgnoredObjectsInCatalog = "IgnoredObjectsInCatalog";

	public const string IngoreViewsWhenFiltering = "IngoreViewsWhenFiltering";

	public const string KeepAliveQuery = "KeepAliveQuery";
}
