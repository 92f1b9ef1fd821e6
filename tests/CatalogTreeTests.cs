using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.DataBagWizard;
using QueryEditor;
using WinSQL.ai;
using Xunit;
using static App.Tests.TestDb;

namespace App.Tests
{
    // The query editor's catalog tree and its "Explain with AI", after a catalog
    // refresh (F5). The tables, views and system tables folders stay empty: the ODBC table types asked for are hidden
    // strings (LazyStringTable.aF(), aP(), ao()). The procedures folder is filled when it is expanded.
    public class CatalogTreeTests : IClassFixture<AiServerFixture>
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly string url;

        public CatalogTreeTests(AiServerFixture server)
        {
            url = server.Url;
            Sql("create schema if not exists c24_s; create or replace function c24_s.c24_double(n int) returns int language sql as 'select 2 * n'");
        }

        // Expanding the procedures folder loads the database's procedures, each with its script node beneath;
        // selecting one shows its parameters.
        [Fact]
        public void ExpandingTheProceduresFolderLoadsThem()
        {
            using (QueryEditorForm editor = EditorWindow.Open())
            {
                TreeNode procedure = ExpandProcedures(editor);
                Assert.Empty(Get<TreeNode>(editor, "tablesNode").Nodes);
                Assert.Equal(WinSQL.Properties.Strings.ProcedureScript, procedure.Nodes.Cast<TreeNode>().Single().Text);

                procedure.TreeView.SelectedNode = procedure;
                Assert.Contains(Get<ListView>(editor, "detailsList").Items.Cast<ListViewItem>(), item => item.Text == "n" && item.SubItems[2].Text == "int4");
            }
        }

        // Explain with AI, in the tree's menu, is offered on a procedure's script node (not on the procedure) and sends
        // that script, as GetTableScript gives it, to the AI tab. Without a database plugin the script is a hidden
        // string (ProcedureInfo.BuildCondition: LazyStringTable.CachedText1798()), and so is the question's opening
        // (LazyStringTable.Bsy()): the question is blank, and the AI tab sends nothing.
        [Fact]
        public void ExplainWithAiIsOfferedForAProceduresScript()
        {
            using (QueryEditorForm editor = EditorWindow.Open())
            {
                Controls.AiAssistant chat = ConfigureOllamaAtStandIn(editor);
                TreeNode procedure = ExpandProcedures(editor);
                Assert.False(ExplainItem(editor, procedure).Available);
                ToolStripItem explain = ExplainItem(editor, procedure.Nodes[0]);
                Assert.True(explain.Available);

                explain.PerformClick();
                Assert.True(string.IsNullOrWhiteSpace((string)typeof(QueryEditorForm).GetMethod("GetTableScript", Any).Invoke(editor, new object[] { procedure, 3 })));
                Assert.Empty(Get<RichTextBox>(chat, "conversationBox").Text);
            }
        }

        // The procedures folder's "Run procedure" opens the stored procedure wizard on the selected function,
        // its parameters listed; Run prepares and executes the call with the values typed in. The call's words are
        // hidden strings (ProcedureInfo.BuildSql: LazyStringTable.CachedText1795(), CachedText1796(), GetString1544(),
        // GetString1557(), CachedText1794(), CachedText1797()): the server gets the bare name and refuses it. The status
        // keeps its leading blanks unless an option whose key is hidden is on (ObjectNameFilter.NormalizeLines), so the
        // message is compared trimmed.
        [Fact]
        public void RunProcedureExecutesTheCall()
        {
            Sql("create or replace function c24_s.h_add(a int, b int) returns int language sql as 'select a + b'");
            try
            {
                using (QueryEditorForm editor = EditorWindow.Open())
                {
                    TreeNode procedure = ExpandProcedures(editor, "h_add");
                    string[] shown = null;
                    var answer = new Timer { Interval = 100, Enabled = true };
                    answer.Tick += (sender, e) =>
                    {
                        foreach (var wizard in Application.OpenForms.OfType<global::Dialogs.StoredProcedureWizardForm>().Where(form => form.Visible).ToList())
                        {
                            answer.Stop();
                            var rows = Get<DataGridView>(wizard, "parameterGrid").Rows.Cast<DataGridViewRow>().ToList();
                            rows.Single(row => "a".Equals(row.Cells[0].Value)).Cells[3].Value = "2";
                            rows.Single(row => "b".Equals(row.Cells[0].Value)).Cells[3].Value = "3";
                            Get<Button>(wizard, "runButton").PerformClick();
                            shown = rows.Select(row => row.Cells[0].Value + "|" + row.Cells[2].Value + "=" + row.Cells[3].Value).Append(Get<Label>(wizard, "statusLabel").Text).ToArray();
                            wizard.Close();
                        }
                    };
                    MenuItem(editor, procedure, "ToolItem15").PerformClick();
                    answer.Dispose();
                    Assert.Equal(new[] { "|ReturnValue=", "a|Input=2", "b|Input=3" }, shown.Take(3));
                    Assert.StartsWith("ERROR: syntax error at or near \"c24_s\"", shown[3].TrimStart());
                }
            }
            finally
            {
                Sql("drop function c24_s.h_add(int, int)");
            }
        }

        // The tree's diagram branch: "<Add diagram>" asks for the diagram's name, adds the diagram and opens it
        // in the relationship designer, which offers the tables to put in it. The designer then saves the diagram as XML,
        // whose element names are hidden strings (RelationDesigner.SaveToFile: LazyStringTable.Bkn()): XmlDocument refuses
        // the blank name. Both dialogs end by hiding themselves; Mono's WinForms then leaves the other windows disabled
        // (.NET enables them again), so the test enables them again.
        [Fact]
        public void AddDiagramOpensTheDesigner()
        {
            using (QueryEditorForm editor = EditorWindow.Open())
            {
                for (DateTime end = DateTime.Now.AddSeconds(30); Get<TreeNode>(editor, "TriggersNode") == null && DateTime.Now < end;)
                {
                    EditorWindow.Pump(50);
                }
                bool tablesOffered = false;
                var answer = new Timer { Interval = 100, Enabled = true };
                answer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Visible).ToList())
                    {
                        if (form is InputDialog)
                        {
                            Get<TextBox>(form, "inputTextBox").Text = "c24_diagram";
                            typeof(InputDialog).GetMethod("OnOkClick", Any).Invoke(form, new object[] { null, EventArgs.Empty });
                        }
                        else if (form is global::Dialogs.TableSelectionForm)
                        {
                            tablesOffered = true;
                            form.Close();
                        }
                    }
                };
                TreeNode add = Get<TreeNode>(editor, "TriggersNode");
                try
                {
                    Assert.Throws<System.Xml.XmlException>(() => add.TreeView.SelectedNode = add);
                }
                finally
                {
                    answer.Dispose();
                    foreach (Form form in Application.OpenForms)
                    {
                        form.Enabled = true;
                    }
                }

                TreeNode diagram = add.TreeView.SelectedNode;
                Assert.Equal("c24_diagram", diagram.Text);
                Assert.Same(add.Parent, diagram.Parent);
                Assert.True(tablesOffered);
                Assert.IsType<global::Dialogs.RelationDesigner>(Get<object>(editor, "ActiveSchema"));
            }
        }

        private static ToolStripItem ExplainItem(QueryEditorForm editor, TreeNode node) => MenuItem(editor, node, "ToolItem04");

        // The node selected and the tree's menu made ready for it, as its opening does; returns the menu's item kept
        // under that name (ToolItem04: Explain with AI, ToolItem15: Run procedure).
        private static ToolStripItem MenuItem(QueryEditorForm editor, TreeNode node, string name)
        {
            node.TreeView.SelectedNode = node;
            typeof(QueryEditorForm).GetMethod("UpdateContextMenu", Any).Invoke(editor, new object[] { node.TreeView.ContextMenuStrip, new CancelEventArgs() });
            object items = Get<object>(editor, "ExecutionState");
            return (ToolStripItem)items.GetType().GetField(name, Any).GetValue(items);
        }

        // The refreshed tree's procedures folder, expanded; returns the test's procedure in it.
        private static TreeNode ExpandProcedures(QueryEditorForm editor, string name = "c24_double")
        {
            EditorWindow.RefreshCatalog(editor);
            TreeNode folder = Get<TreeNode>(editor, "TablesNode");
            folder.Expand();
            return folder.Nodes.Cast<TreeNode>().Single(node => node.Text.StartsWith("c24_s") && node.Text.EndsWith(name));
        }

        // Ollama at the stand-in, picked in the AI configuration dialog, as AiTests does.
        private Controls.AiAssistant ConfigureOllamaAtStandIn(QueryEditorForm editor)
        {
            System.IO.Directory.CreateDirectory(App.Core.FileHelper.GetWinSqlConfigDir());
            WinSQL.Config.WinSqlPref.GetInstance().AiProviderName = AiProviderFactory.PvOllama;
            using (Dialogs2.AiConfigDialog dialog = new Dialogs2.AiConfigDialog())
            {
                Dialogs2.ProviderOptionsPanel panel = dialog.Controls.OfType<Dialogs2.ProviderOptionsPanel>().Single();
                panel.Controls.OfType<TextBox>().Single().Text = url;
                panel.Controls.OfType<ComboBox>().Single().Text = "standin-echo-large";
                typeof(Dialogs2.AiConfigDialog).GetMethod("OnOkClick", Any).Invoke(dialog, new object[] { null, EventArgs.Empty });
            }
            Controls.AiAssistant chat = Get<Controls.AiAssistant>(editor, "ActiveSession");
            for (DateTime end = DateTime.Now.AddSeconds(60); Get<AiProvider>(chat, "provider")?.IsSystemPromptAssigned() != true && DateTime.Now < end;)
            {
                EditorWindow.Pump(50);
            }
            return chat;
        }

        private static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);
    }
}
