using System.Collections.Generic;

namespace App.DataBagWizard
{
    /// <summary>
    /// One ODBC driver of the driver pack: its name, the values ODBC registers for it (the
    /// driver file under WinSQL.Properties.Strings.DriverPathKey) and its state here.
    /// </summary>
    public class DriverEntry
    {
        public string Name;
        public readonly Dictionary<string, string> Values = new Dictionary<string, string>();
        public DriverState Kind;

        public string GetKindLabel()
        {
            return Kind.ToString();
        }
    }
}
