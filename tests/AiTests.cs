using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WinSQL.ai;
using Xunit;

namespace App.Tests
{
    // The stand-in model server (stubs/AiServer/ai_server.py) on 127.0.0.1, one per test class.
    public sealed class AiServerFixture : IDisposable
    {
        private readonly Process process;

        public AiServerFixture()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "AiServer", "ai_server.py")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }

            process = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(dir, "stubs", "AiServer", "ai_server.py") + "\" --port 0")
                                    {
                                        UseShellExecute = false,
                                        RedirectStandardOutput = true,
                                        RedirectStandardError = true,
                                    });
            process.ErrorDataReceived += (s, e) => { };
            process.BeginErrorReadLine();
            string first = process.StandardOutput.ReadLine();
            Url = "http://127.0.0.1:" + first.Split(' ')[1];
        }

        public string Url { get; }

        public void Dispose()
        {
            process.Kill();
            process.Dispose();
        }
    }

    public class AiTests : IClassFixture<AiServerFixture>
    {
        private readonly string url;

        public AiTests(AiServerFixture server)
        {
            url = server.Url;
        }

        // Ollama: the model list comes from the server's /api/tags and a question comes back answered through /api/chat,
        // with the system prompt about the connected database in front of the conversation.
        [Fact]
        public void OllamaListsModelsAndAnswers()
        {
            OllamaAi ai = (OllamaAi)new AiProviderFactory().CreateProvider(AiProviderFactory.PvOllama);
            ai.AddConfigParameter(OllamaAi.OllamaUrlConfigKey, url);
            ai.AddConfigParameter(OllamaAi.OllamaModelConfigKey, "standin-echo");
            Assert.Equal(new[] { "standin-echo", "standin-echo-large" }, ai.FetchAvailableModelNames(null));
            Assert.Null(ai.ValidateConnection());

            ai.StartNewChatSession();
            ai.AssignSystemPrompt("PostgreSQL", "16", "psqlODBC", "16.0", true, null);
            AiResponse response = ai.SubmitRequest(null, "How many rows has table t?", 200, 0.1f, true);

            Assert.False(response.IsError, response.ErrorMessage);
            Assert.Equal("Stand-in answer (model standin-echo, 2 messages): How many rows has table t?", response.Response);
            Assert.Equal(2, ai.GetConversationHistoryCount());
        }

        // The OpenAI-style providers (OpenAI, Azure OpenAI, Gemini, Llama) speak to the endpoint in their settings:
        // the models come from .../models beside the chat URL, the answer from .../chat/completions.
        [Theory]
        [InlineData(AiProviderFactory.PvOpenAi)]
        [InlineData(AiProviderFactory.PvAzureOpenAi)]
        [InlineData(AiProviderFactory.PvGoogle)]
        [InlineData(AiProviderFactory.PvMetaLlama)]
        public void OpenAiStyleProvidersListModelsAndAnswer(string providerName)
        {
            OpenAi ai = (OpenAi)new AiProviderFactory().CreateProvider(providerName);
            Assert.Equal(providerName, ai.GetProviderName());
            ai.AddConfigParameter(OpenAi.OpenAiApiKeyConfigKey, "test-key");
            ai.AddConfigParameter(OpenAi.OpenAiBaseUrlConfigKey, url + "/v1/chat/completions");
            ai.AddConfigParameter(OpenAi.OpenAiModelConfigKey, "standin-echo");

            Assert.Equal(new[] { "standin-echo", "standin-echo-large" }, ai.FetchAvailableModelNamesFromProvider(out string errors));
            Assert.Equal(string.Empty, errors);

            ai.StartNewChatSession();
            AiResponse response = ai.SubmitRequest("You explain SQL.", "What is a join?", 200, 0.1f, true);
            Assert.False(response.IsError, response.ErrorMessage);
            Assert.Equal("Stand-in answer (model standin-echo, 2 messages): What is a join?", response.Response);
        }

        // A reply the server marks as an error is reported as an error, and a saved chat keeps the question without an answer.
        [Fact]
        public void OllamaErrorReplyIsReportedAndNotAnswered()
        {
            OllamaAi ai = new OllamaAi();
            ai.AddConfigParameter(OllamaAi.OllamaUrlConfigKey, url);
            ai.AddConfigParameter(OllamaAi.OllamaModelConfigKey, "no-such-model");
            ai.StartNewChatSession();
            ai.AssignSystemPrompt("PostgreSQL", "16", "psqlODBC", "16.0", true, null);

            AiResponse response = ai.SubmitRequest(null, "Hello?", 200, 0.1f, true);

            Assert.True(response.IsError);
            Assert.Contains("no-such-model", response.ErrorMessage);
            Assert.Equal(1, ai.GetConversationHistoryCount());
        }

        // Without an API key nothing is sent; a one-off request (saveChat false) leaves no trace in the conversation.
        [Fact]
        public void OpenAiNeedsKeyAndOneOffRequestsLeaveNoHistory()
        {
            OpenAi ai = new OpenAi();
            ai.StartNewChatSession();
            Assert.True(ai.SubmitRequest("s", "q", 10, 0.1f, true).IsError);
            Assert.Equal(0, ai.GetConversationHistoryCount());

            ai.AddConfigParameter(OpenAi.OpenAiApiKeyConfigKey, "test-key");
            ai.AddConfigParameter(OpenAi.OpenAiBaseUrlConfigKey, url + "/v1/chat/completions");
            Assert.False(ai.SubmitRequest("s", "q", 10, 0.1f, false).IsError);
            Assert.Equal(0, ai.GetConversationHistoryCount());

            // Also when nothing answers at the endpoint, so the request fails before any reply.
            ai.AddConfigParameter(OpenAi.OpenAiBaseUrlConfigKey, "http://127.0.0.1:1/v1/chat/completions");
            Assert.True(ai.SubmitRequest("s", "q", 10, 0.1f, false).IsError);
            Assert.Equal(0, ai.GetConversationHistoryCount());
        }

        // The tables a question needs are the names in the model's answer that stand in the available list; with a
        // separator given, a list name's schema part is left off, so the bare table names of the answer are found.
        // (The stand-in's answer echoes the question, whose last parts name two tables.)
        [Fact]
        public void TablesOfAQuestionAreThoseOfTheAnswerInTheAvailableList()
        {
            OllamaAi ai = new OllamaAi();
            ai.AddConfigParameter(OllamaAi.OllamaUrlConfigKey, url);
            ai.AddConfigParameter(OllamaAi.OllamaModelConfigKey, "standin-echo");
            ai.StartNewChatSession();

            Assert.Equal(new[] { "orders", "Items" }, ai.FetchTableNamesFromUserPrompt("Rows per customer; orders; Items", "public.orders, public.items", "."));
        }

        // The chosen provider's settings survive in the encrypted AI configuration file.
        [Fact]
        public void ConfigurationIsSavedEncryptedAndReadBack()
        {
            Directory.CreateDirectory(App.Core.FileHelper.GetWinSqlConfigDir());
            OllamaAi ai = new OllamaAi();
            ai.AddConfigParameter(OllamaAi.OllamaUrlConfigKey, url);
            ai.AddConfigParameter(OllamaAi.OllamaModelConfigKey, "standin-echo-large");
            Assert.True(ai.SaveConfiguration());

            OllamaAi again = new OllamaAi();
            Assert.True(again.ReadProvider());
            Assert.Contains("standin-echo-large", again.PrintConfiguration());

            // A file that decrypts to something other than the settings is refused and leaves the settings in use.
            string file = Path.Combine(App.Core.FileHelper.GetWinSqlConfigDir(), Constants.AIConfigFile);
            File.WriteAllBytes(file, new PayloadCodec().EncryptBytes(App.Core.FileHelper.ObjectToBytes(new System.Collections.Generic.List<string> { "standin-echo" })));
            Assert.False(again.ReadProvider());
            Assert.Contains("standin-echo-large", again.PrintConfiguration());
            OllamaAi fresh = new OllamaAi();
            fresh.PrintConfiguration();
            fresh.AddConfigParameter(OllamaAi.OllamaModelConfigKey, "standin-echo");
            Assert.Contains("standin-echo", fresh.PrintConfiguration());
            Assert.True(ai.SaveConfiguration());
        }

        // The AI tab of a query editor, configured for Ollama at the stand-in in the configuration dialog: a question
        // typed in the tab comes back with the stand-in's answer.
        [Fact]
        public void AiTabAnswersAQuestion()
        {
            QueryEditor.QueryEditorForm closed;
            using (QueryEditor.QueryEditorForm editor = EditorWindow.Open())
            {
                Controls.AiAssistant chat = ConfigureOllamaAtStandIn(editor);
                Field<TextBox>(chat, "promptBox").Text = "Which tables are there?";
                typeof(Controls.AiAssistant).GetMethod("OnSendClick", Private).Invoke(chat, new object[] { null, EventArgs.Empty });

                Assert.Contains("Stand-in answer (model standin-echo-large, 2 messages): Which tables are there?", FirstAnswer(chat));
                closed = editor;
            }

            // The editor tells its AI tab about the database on a thread of its own; once the editor is closed, that
            // thread ends quietly instead of failing on the closed editor's controls (which ends the program).
            Exception failure = null;
            var send = new System.Threading.Thread(() =>
            {
                try
                {
                    typeof(QueryEditor.QueryEditorForm).GetMethod("SendSchemaToAssistant", Private).Invoke(closed, null);
                }
                catch (TargetInvocationException e)
                {
                    failure = e.InnerException;
                }
            });
            send.Start();
            send.Join();
            Assert.Null(failure);
        }

        // Explain with AI (the editor's menu) sends the editor's SQL to the provider; the stand-in echoes the question.
        [Fact]
        public void ExplainWithAiSendsTheEditorsSql()
        {
            using (QueryEditor.QueryEditorForm editor = EditorWindow.Open())
            {
                Controls.AiAssistant chat = ConfigureOllamaAtStandIn(editor);
                Field<ScintillaNET.Scintilla>(editor, "sqlEditor").Text = "select count(*) from a8_orders";
                Field<ToolStripItem>(editor, "ToolbarPrintItem").PerformClick();

                Assert.EndsWith("select count(*) from a8_orders", FirstAnswer(chat).Trim());
            }
        }

        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        private static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, Private).GetValue(owner);

        // In the AI configuration dialog, picks Ollama at the stand-in; then waits until the editor has told its AI tab's
        // provider about the connected database.
        private Controls.AiAssistant ConfigureOllamaAtStandIn(QueryEditor.QueryEditorForm editor)
        {
            Directory.CreateDirectory(App.Core.FileHelper.GetWinSqlConfigDir());
            WinSQL.Config.WinSqlPref.GetInstance().AiProviderName = AiProviderFactory.PvOllama;
            using (Dialogs2.AiConfigDialog dialog = new Dialogs2.AiConfigDialog())
            {
                Dialogs2.ProviderOptionsPanel panel = dialog.Controls.OfType<Dialogs2.ProviderOptionsPanel>().Single();
                panel.Controls.OfType<TextBox>().Single().Text = url;
                panel.Controls.OfType<ComboBox>().Single().Text = "standin-echo-large";
                typeof(Dialogs2.AiConfigDialog).GetMethod("OnOkClick", Private).Invoke(dialog, new object[] { null, EventArgs.Empty });
            }

            Controls.AiAssistant chat = Field<Controls.AiAssistant>(editor, "ActiveSession");
            Assert.True(Pump(() => Field<AiProvider>(chat, "provider")?.IsSystemPromptAssigned() == true));
            return chat;
        }

        // The first answer shown in the tab, once it is there.
        private static string FirstAnswer(Controls.AiAssistant chat)
        {
            RichTextBox conversation = Field<RichTextBox>(chat, "conversationBox");
            Assert.True(Pump(() => conversation.Text.Contains(Constants.WinSQLAI)));
            return conversation.Text.Substring(conversation.Text.IndexOf(Constants.WinSQLAI));
        }

        private static bool Pump(Func<bool> done)
        {
            for (DateTime end = DateTime.Now.AddSeconds(60); !done() && DateTime.Now < end;)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }

            return done();
        }

        // The configuration dialog shows the chosen provider's settings; leaving Ollama's URL field fills the model
        // list from that server.
        [Fact]
        public void ConfigDialogListsTheModelsOfTheEnteredServer()
        {
            WinSQL.Config.WinSqlPref.GetInstance().AiProviderName = AiProviderFactory.PvOllama;
            using (Dialogs2.AiConfigDialog dialog = new Dialogs2.AiConfigDialog())
            {
                Dialogs2.ProviderOptionsPanel panel = dialog.Controls.OfType<Dialogs2.ProviderOptionsPanel>().Single();
                TextBox urlBox = panel.Controls.OfType<TextBox>().Single();
                urlBox.Text = url;
                typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(urlBox, new object[] { EventArgs.Empty });

                ComboBox models = panel.Controls.OfType<ComboBox>().Single();
                Assert.Equal(new[] { "standin-echo", "standin-echo-large" }, models.Items.Cast<string>());
            }
        }
    }
}
