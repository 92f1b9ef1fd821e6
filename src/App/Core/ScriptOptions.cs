/*
 * Pairs a ScriptBuilder with a flag marking it enabled.
 */
namespace App.Core;

public class ScriptOptions
{
	public ScriptBuilder Generator;
	public bool IsEnabled;
}
