using System.Windows.Forms;

namespace App.DataBagWizard
{
    /// <summary>
    /// The print width of one result column and whether it is right-aligned; 0 and false on construction.
    /// </summary>
    class ColumnLayout
    {
        public long Width;
        public bool RightAlign;
    }
}
