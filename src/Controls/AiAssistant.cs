using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using App.Core;
using QueryEditor;
using WinSQL.ai;
using WinSQL.Config;
using WinSQL.Properties;

namespace Controls
{
    /// <summary>
    /// The AI chat of a query editor (its AI tab): the conversation above, the question box and
    /// Send below. It talks to the provider chosen in the AI configuration; the editor gives it the
    /// system prompt about the connected database (A) and sends it questions of its own (B).
    /// </summary>
    public class AiAssistant : UserControl
    {
        private readonly QueryEditorForm owner;

        private readonly object providerLock = new object();

        private AiProvider provider;

        private RichTextBox conversationBox;

        private TextBox promptBox;

        private Button sendButton;

        public AiAssistant(QueryEditorForm owner)
        {
            this.owner = owner;
            Dock = DockStyle.Fill;

            this.conversationBox = new RichTextBox
                                   {
                                       Dock = DockStyle.Fill,
                                       ReadOnly = true,
                                       BackColor = SystemColors.Window,
                                   };
            Panel inputPanel = new Panel { Dock = DockStyle.Bottom, Height = 70 };
            this.sendButton = new Button { Text = Strings.Send, Dock = DockStyle.Right, Width = 90 };
            this.promptBox = new TextBox
                             {
                                 Dock = DockStyle.Fill,
                                 Multiline = true,
                                 ScrollBars = ScrollBars.Vertical,
                                 AcceptsReturn = true,
                             };
            this.sendButton.Click += this.OnSendClick;
            // Ctrl+Enter sends the question as the button does.
            this.promptBox.KeyDown += this.OnPromptKeyDown;
            inputPanel.Controls.Add(this.promptBox);
            inputPanel.Controls.Add(this.sendButton);
            Controls.Add(this.conversationBox);
            Controls.Add(inputPanel);
        }

        /// <summary>
        /// Gives the provider the system prompt about the connected database and, when included,
        /// its schema. Called by the editor on a worker thread once the catalog is read.
        /// </summary>
        public void A(string rdbmsName, string rdbmsVersion, string driverName, string driverVersion, bool odbc, string schema)
        {
            AiProvider aiProvider = this.GetProvider();
            aiProvider?.AssignSystemPrompt(rdbmsName, rdbmsVersion, driverName, driverVersion, odbc, schema);
        }

        /// <summary>
        /// Asks a question: shows it, sends it with the details of the tables it names (when the
        /// schema is included on demand) and shows the answer or the error.
        /// </summary>
        public async Task B(string prompt)
        {
            if (string.IsNullOrWhiteSpace(prompt))
            {
                return;
            }

            AiProvider aiProvider = this.GetProvider();
            if (aiProvider == null)
            {
                Logger.ShowMessage(this, Strings.AiFunctionalityIsNotConfiguredPleaseConfigureAnAiP);
                return;
            }

            // The system prompt comes from the editor's worker thread once the catalog is read.
            if (!aiProvider.IsSystemPromptAssigned())
            {
                Logger.ShowMessage(this, Strings.PleaseWaitWinsqlIsStillPreparingForAi);
                return;
            }

            this.AppendMessage(Constants.You, prompt);
            this.sendButton.Enabled = false;
            try
            {
                string context = await Task.Run(() => this.owner.BuildAiContext(prompt, aiProvider));
                string request = string.IsNullOrEmpty(context) ? prompt : context + Environment.NewLine + prompt;
                WinSqlPref pref = WinSqlPref.GetInstance();
                AiResponse response = await Task.Run(() => aiProvider.SubmitRequest(null, request, pref.MaxTokenForAi, pref.AiTemperature, true));
                this.AppendMessage(Constants.WinSQLAI, response.IsError ? response.ErrorMessage : response.Response);
            }
            finally
            {
                this.sendButton.Enabled = true;
            }
        }

        /// <summary>
        /// Saves the conversation as a web page.
        /// </summary>
        public void c()
        {
            AiProvider aiProvider = this.provider;
            if (aiProvider == null || aiProvider.GetConversationHistoryCount() == 0)
            {
                Logger.ShowMessage(this, Strings.ThereIsNothingToSaveYet);
                return;
            }

            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "HTML (*.html)|*.html", DefaultExt = "html" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    aiProvider.SaveConversationHistory(dialog.FileName);
                }
            }
        }

        public void CopyText()
        {
            if (this.conversationBox.SelectionLength > 0 && !this.promptBox.Focused)
            {
                this.conversationBox.Copy();
            }
            else
            {
                this.promptBox.Copy();
            }
        }

        public void PasteText()
        {
            this.promptBox.Paste();
        }

        private AiProvider GetProvider()
        {
            lock (this.providerLock)
            {
                if (this.provider == null)
                {
                    this.provider = new AiProviderFactory().CreateProvider();
                }

                return this.provider;
            }
        }

        private void AppendMessage(string who, string text)
        {
            this.conversationBox.SelectionStart = this.conversationBox.TextLength;
            this.conversationBox.SelectionFont = new Font(this.conversationBox.Font, FontStyle.Bold);
            this.conversationBox.AppendText(who + Environment.NewLine);
            this.conversationBox.SelectionFont = this.conversationBox.Font;
            this.conversationBox.AppendText(text + Environment.NewLine + Environment.NewLine);
            this.conversationBox.ScrollToCaret();
        }

        private async void OnSendClick(object sender, EventArgs e)
        {
            string prompt = this.promptBox.Text.Trim();
            if (prompt.Length == 0)
            {
                return;
            }

            this.promptBox.Clear();
            await this.B(prompt);
        }

        private void OnPromptKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                this.OnSendClick(sender, e);
            }
        }
    }
}
