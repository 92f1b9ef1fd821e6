using System.Windows.Forms;

namespace App.DataBagWizard
{
    /// <summary>
    /// Fields are public and start at 0 and false on construction.
    /// </summary>
    class ColumnLayout
    {
        public long Timestamp;
        public bool IsModified;
    }
}
