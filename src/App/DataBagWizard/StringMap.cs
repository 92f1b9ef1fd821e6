/*
 * Wraps a public string-to-string dictionary, which stays null until a caller assigns one.
 */
namespace App.DataBagWizard
{
    public class StringMap
    {
        public System.Collections.Generic.Dictionary<string, string> entries;
    }
}
