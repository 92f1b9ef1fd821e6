using System;
using System.Windows.Forms;
using WinSQL.Properties;

namespace Dialogs2
{
    /// <summary>
    /// Last page of the export wizard: shows the summary and script, then the export's progress.
    /// Its Stop button asks the running export to end.
    /// </summary>
    public class ScriptPage : UserControl
    {
        private readonly TextBox outputTextBox = new TextBox();
        private readonly Button stopButton = new Button();
        private volatile bool stopRequested;

        public ScriptPage()
        {
            outputTextBox.Multiline = true;
            outputTextBox.ReadOnly = true;
            outputTextBox.ScrollBars = ScrollBars.Both;
            outputTextBox.WordWrap = false;
            outputTextBox.Dock = DockStyle.Fill;
            stopButton.Text = Strings.Stop;
            stopButton.Dock = DockStyle.Bottom;
            stopButton.Click += OnStopClick;
            Controls.Add(outputTextBox);
            Controls.Add(stopButton);
        }

        public void SetText(string text)
        {
            outputTextBox.Text = text;
        }

        /// <summary>
        /// Adds a line; called from the export thread too, so the text box is reached through
        /// Invoke when needed.
        /// </summary>
        public void AppendText(string text)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => AppendText(text)));
                return;
            }
            outputTextBox.AppendText(text + Environment.NewLine);
        }

        /// <summary>
        /// Empties the output and clears an earlier stop request, before a new run.
        /// </summary>
        public void ClearOutput()
        {
            stopRequested = false;
            outputTextBox.Clear();
        }

        /// <summary>
        /// True once Stop was pressed during the current run.
        /// </summary>
        public bool IsReady()
        {
            return stopRequested;
        }

        private void OnStopClick(object sender, EventArgs e)
        {
            stopRequested = true;
        }
    }
}
