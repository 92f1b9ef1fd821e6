/*
 * Handler signature for ValueChangedEventArgs, used by the Mutated and Refreshed events of
 * ISchemaProvider.
 */
namespace App.Sessions
{
	public delegate void ValueChangedHandler(object sender, ValueChangedEventArgs e);
}
