using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dialogs
{
    /// <summary>
    /// A small borderless hint that shows a text for a while and hides itself (the query editor's
    /// quick-math figures, "displaying associated records"). The caller places it through
    /// Left/Top and may resize it.
    /// </summary>
    public class HintForm : Form
    {
        private static HintForm instance;
        private readonly RichTextBox textBox;
        private readonly Timer hideTimer;

        private HintForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(500, 80);
            BackColor = SystemColors.Info;
            textBox = new RichTextBox
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                BorderStyle = BorderStyle.None,
                BackColor = SystemColors.Info,
                ForeColor = SystemColors.InfoText,
                ScrollBars = RichTextBoxScrollBars.None
            };
            textBox.Click += (sender, e) => Hide();
            Controls.Add(textBox);
            hideTimer = new Timer();
            hideTimer.Tick += OnHideTimerTick;
        }

        public static HintForm GetInstance()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new HintForm();
            }
            return instance;
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>Sets the hint text; rich text is taken as RTF when it is RTF.</summary>
        public void ShowHint(string text, bool rich)
        {
            text = text ?? string.Empty;
            if (rich && text.StartsWith(@"{\rtf", StringComparison.Ordinal))
            {
                textBox.Rtf = text;
            }
            else
            {
                textBox.Text = text;
            }
        }

        /// <summary>Shows the hint over the owner and hides it after the given milliseconds.</summary>
        public void ShowForDuration(int milliseconds, Form owner)
        {
            hideTimer.Stop();
            if (!Visible)
            {
                Show(owner);
            }
            hideTimer.Interval = Math.Max(1, milliseconds);
            hideTimer.Start();
        }

        private void OnHideTimerTick(object sender, EventArgs e)
        {
            hideTimer.Stop();
            Hide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                hideTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
