/*
 * Six parameter kinds numbered 0 to 5; Input is the default.
 */
namespace App
{
	public enum ParameterKind
	{
		Input,
		InputOutput,
		Output,
		ReturnValue,
		Named,
		Positional
	}
}
