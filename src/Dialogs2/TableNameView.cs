using System.Windows.Forms;

namespace Dialogs2
{
    /// <summary>
    /// Export wizard page showing the CREATE TABLE script for a new target table; the user may
    /// edit it before it is run.
    /// </summary>
    public class TableNameView : UserControl
    {
        private readonly TextBox scriptTextBox = new TextBox();

        public TableNameView()
        {
            scriptTextBox.Multiline = true;
            scriptTextBox.ScrollBars = ScrollBars.Both;
            scriptTextBox.WordWrap = false;
            scriptTextBox.Dock = DockStyle.Fill;
            Controls.Add(scriptTextBox);
        }

        public void SetScript(string script)
        {
            scriptTextBox.Text = script;
        }

        public string GetScript()
        {
            return scriptTextBox.Text;
        }
    }
}
