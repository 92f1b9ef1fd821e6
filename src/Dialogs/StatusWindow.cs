using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dialogs
{
    /// <summary>
    /// One small borderless window that tells the user what a longer task is doing ("Connecting
    /// ...", "Saving ..."). A blank message hides it again.
    /// </summary>
    public class StatusWindow : Form
    {
        private static StatusWindow instance;
        private readonly Label messageLabel;

        private StatusWindow()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(360, 80);
            messageLabel = new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter
            };
            Controls.Add(messageLabel);
        }

        public static StatusWindow GetInstance()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new StatusWindow();
            }
            return instance;
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// Shows the message centred on the owner (on the screen without one), or hides the
        /// window when the message is blank.
        /// </summary>
        public void ShowMessage(string message, Form owner)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => ShowMessage(message, owner)));
                return;
            }
            if (string.IsNullOrWhiteSpace(message))
            {
                Hide();
                return;
            }

            messageLabel.Text = message;
            Rectangle area = owner != null && owner.Visible ? owner.Bounds : Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Left + (area.Width - Width) / 2, area.Top + (area.Height - Height) / 2);
            if (!Visible)
            {
                Show();
            }
            BringToFront();
            Refresh();
        }
    }
}
