using System.IO;
using System.Windows.Forms;
using App.Editing;

namespace Data.Generation
{
    /// <summary>
    /// Shows a saved grid (the SQL script the result grid writes: its CREATE TABLE and INSERT
    /// statements) read-only in an editor, for the explorer's saved-grid list.
    /// </summary>
    public class GridViewerForm : Form
    {
        private readonly ScintillaNET.Scintilla editor;

        public GridViewerForm()
        {
            editor = new ScintillaNET.Scintilla { Dock = DockStyle.Fill };
            StyleManager.ApplyEditorStyles(editor);
            Controls.Add(editor);
            Width = 700;
            Height = 500;
            StartPosition = FormStartPosition.CenterParent;
        }

        public void ShowFile(IWin32Window owner, string path)
        {
            editor.Text = File.ReadAllText(path);
            editor.ReadOnly = true;
            ShowDialog(owner);
        }
    }
}
