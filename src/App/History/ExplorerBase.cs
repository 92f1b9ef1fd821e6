using System.Windows.Forms;
using App.Editing;

namespace App.History
{
    /// <summary>
    /// Base of the windows the main form hosts: the query editors and the explorer. They show as
    /// MDI children of the main form, or docked inside its palette control.
    /// </summary>
    public class ExplorerBase : Form
    {
        /// <summary>Shows the form as an MDI child; the caller has set MdiParent.</summary>
        public void ShowAsMdiChild()
        {
            Show();
        }

        /// <summary>
        /// Shows the form as a document of the host: an MDI child of the host's form, filling the MDI area, which
        /// the host (the palette) keeps over its document area.
        /// </summary>
        public void AttachTo(Control host)
        {
            MdiParent = host.FindForm();
            FormBorderStyle = FormBorderStyle.None;
            Dock = DockStyle.Fill;
            Show();
        }

        /// <summary>
        /// Shows the form inside the host on the side the state names: Clean/Locked left,
        /// Visible/Open right, Dirty/Writing top, Hidden/Unlocked bottom, Closed as the filling
        /// document, Reading as a floating window. Unset and Maximized keep it hidden.
        /// </summary>
        public void ShowIn(Control host, StateKind state)
        {
            if (state == StateKind.Unset || state == StateKind.Maximized)
            {
                Hide();
                return;
            }
            if (state == StateKind.Reading)
            {
                Show(host.FindForm());
                return;
            }

            TopLevel = false;
            FormBorderStyle = FormBorderStyle.None;
            if (state == StateKind.Clean || state == StateKind.Locked)
            {
                Dock = DockStyle.Left;
            }
            else if (state == StateKind.Visible || state == StateKind.Open)
            {
                Dock = DockStyle.Right;
            }
            else if (state == StateKind.Dirty || state == StateKind.Writing)
            {
                Dock = DockStyle.Top;
            }
            else if (state == StateKind.Hidden || state == StateKind.Unlocked)
            {
                Dock = DockStyle.Bottom;
            }
            else
            {
                Dock = DockStyle.Fill;
            }
            host.Controls.Add(this);
            Show();
            BringToFront();
        }
    }
}
