using System.Windows.Forms;

namespace Dialogs
{
    /// <summary>
    /// The window of the Debug menu item (shown only when Logger.IsDebug()): an empty dialog a
    /// developer fills while testing.
    /// </summary>
    public class TestForm : Form
    {
        public TestForm()
        {
            Text = "Test";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
