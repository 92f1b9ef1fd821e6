using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Controls;
using QueryEditor;
using Xunit;

namespace App.Tests
{
    // The query editor window on the test DSN AppTest, opened as the main window opens it (EditorWindow).
    // Query > Execute (RunQuery) stops on hidden strings before it runs anything: ScriptParser2 takes any text holding
    // a space for a macro call (pattern GetString1546, one blank) and ParseCall throws; past that the status line's
    // time format (Bgb, one blank) would throw. The tests show that stop, then run the rest of the job, RunStatements,
    // as RunQuery would.
    public class QueryEditorTests
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        private const string Script = "select 1 as a\nGO\nselect 2 as b union all select 3";

        private static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        // The editor with the script typed in and run: the statement delimiter is "GO" alone on its line, as the user
        // sets it in the options (its default is a hidden string).
        private static QueryEditorForm RunScript(string script = Script, Action<QueryEditorForm> before = null)
        {
            var options = App.History.AppSettings.GetInstance().LoadPreferences();
            options.B("GO");
            options.h(true);
            options.i(false);
            QueryEditorForm editor = EditorWindow.Open();
            Get<Control>(editor, "sqlEditor").Text = script;
            before?.Invoke(editor);
            Assert.Throws<ArgumentOutOfRangeException>(() => editor.RunQuery(null));
            typeof(QueryEditorForm).GetMethod("RunStatements", Any).Invoke(editor, new object[] { script });
            var done = Get<ToolStripSplitButton>(editor, "ToolbarRecentButton");
            for (DateTime end = DateTime.Now.AddSeconds(30); !done.Enabled && DateTime.Now < end;)
            {
                EditorWindow.Pump(50);
            }
            Assert.True(done.Enabled);
            return editor;
        }

        // A script of two statements fills two result grids, each with its statement's rows.
        [Fact]
        public void ScriptOfTwoStatementsFillsTwoResultGrids()
        {
            using (QueryEditorForm editor = RunScript())
            {
                var grids = Grids(editor);
                Assert.Equal(2, grids.Count);
                Assert.Equal(new[] { "1" }, Column(grids[0]));
                Assert.Equal(new[] { "2", "3" }, Column(grids[1]));
            }
        }

        // Each statement run leaves a history entry, the newest first, shown in the History tab's grid.
        [Fact]
        public void RunLeavesHistoryEntries()
        {
            using (QueryEditorForm editor = RunScript())
            {
                var history = Get<App.History.QueryHistory>(editor, "EditorBridge");
                Assert.Equal(2, history.RowCount());
                Assert.Equal("select 2 as b union all select 3", history.GetCell(2, 0));
                Assert.Equal("2", history.GetCell(5, 0));
                Assert.Equal("select 1 as a", history.GetCell(2, 1));
                Assert.Equal(2, Get<global::Dialogs.QueryHistoryGrid>(editor, "SearchOptions").RowCount);

                // Deleting the history removes the file it is saved to and loaded from.
                string file = System.IO.Path.Combine(App.Core.FileHelper.GetDataFolder(), "h13" + Resources2.LazyStringTable.GetString5191());
                System.IO.Directory.CreateDirectory(App.Core.FileHelper.GetDataFolder());
                System.IO.File.WriteAllText(file, "");
                history.DeleteHistoryFile("h13");
                Assert.False(System.IO.File.Exists(file));
            }
        }

        // The result grid's "Copy to clipboard" puts the header line and the selected row on the clipboard.
        // Which copy a menu item makes hinges on hidden strings: the items' tags (Tag0..Tag5) and the ones
        // CopyDataToClipboard compares them with (CopyTagMode1..8) all read as one blank, so every item copies so.
        [Fact]
        public void ResultGridCopiesToClipboard()
        {
            using (QueryEditorForm editor = RunScript())
            {
                Clipboard.Clear();
                FilterableDataGrid grid = Grids(editor)[1];
                grid.ContextMenuStrip.Show(grid, new System.Drawing.Point(5, 5));
                grid.ContextMenuStrip.Items.Cast<ToolStripItem>().First(item => "Copy to clipboard".Equals(item.Text)).PerformClick();
                grid.ContextMenuStrip.Close();
                for (DateTime end = DateTime.Now.AddSeconds(10); !Clipboard.ContainsText() && DateTime.Now < end;)
                {
                    EditorWindow.Pump(50);
                }
                Assert.Equal(new[] { "b", "2" }, Clipboard.GetText().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(line => line.Trim()));
            }
        }

        // Refreshing the catalog (F5) builds the tree anew: the database as its root, with the server's data
        // types. Its tables folder stays empty: the table type asked for is a hidden string (LazyStringTable.aF()).
        [Fact]
        public void CatalogRefreshRebuildsTree()
        {
            using (QueryEditorForm editor = EditorWindow.Open())
            {
                var tree = Get<TreeView>(editor, "objectTree");
                TreeNode before = EditorWindow.RefreshCatalog(editor);
                Assert.NotSame(before, tree.Nodes[0]);
                Assert.Equal("apptest", tree.Nodes[0].Text);
                Assert.Contains(tree.Nodes[0].Nodes.Cast<TreeNode>().SelectMany(node => node.Nodes.Cast<TreeNode>()), type => type.Text == "int4");
            }
        }

        // A statement the server refuses shows the server's message on the Messages tab; the script goes on with the
        // next statement, whose rows get a grid.
        [Fact]
        public void RefusedStatementShowsServerMessage()
        {
            using (QueryEditorForm editor = RunScript("select * from e4_no_such_table\nGO\nselect 4 as d"))
            {
                Assert.Contains("relation \"e4_no_such_table\" does not exist", Get<RichTextBox>(editor, "OutputBox").Text);
                Assert.Equal(new[] { "4" }, Column(Grids(editor).Single()));
            }
        }

        // Results as text (Query > Results in text): each statement's column, a rule, its rows and their count
        // are written to the Messages tab (with the statement before them when an option says so), and no grid is
        // made. The choice is saved, so the test puts grids back.
        [Fact]
        public void ResultsAsTextGoToMessages()
        {
            using (QueryEditorForm editor = RunScript(before: e => Assert.Throws<ArgumentOutOfRangeException>(() => e.SetResultsToText(null, EventArgs.Empty))))
            {
                try
                {
                    string text = string.Join("/", Get<RichTextBox>(editor, "OutputBox").Text.Split('\n')
                        .Select(line => line.Trim().TrimEnd('|').Trim()).Where(line => line.Length > 0));
                    Assert.Contains("a/------------/1/Rows affected 1/", text);
                    Assert.Contains("b/------------/2/3/Rows affected 2", text);
                    Assert.Empty(Grids(editor));
                }
                finally
                {
                    Assert.Throws<ArgumentOutOfRangeException>(() => editor.SetResultsToGrid(null, EventArgs.Empty));
                }
            }
        }

        // Completion on a qualified word: a bare column chosen for "t.co" replaces only the part after the dot, so the
        // alias and its dot stay. What InsertCompletion appends (LazyStringTable.L()) is hidden and reads as blanks.
        [Fact]
        public void CompletionAfterAliasKeepsTheDot()
        {
            using (QueryEditorForm editor = EditorWindow.Open())
            {
                var sql = Get<ScintillaNET.Scintilla>(editor, "sqlEditor");
                sql.Text = "select t.co";
                sql.GotoPosition(sql.TextLength);
                editor.InsertCompletion("col");
                Assert.StartsWith("select t.col", sql.Text);
            }
        }

        private static System.Collections.Generic.List<FilterableDataGrid> Grids(QueryEditorForm editor) =>
            Get<TabControl>(editor, "ResultTabs").TabPages.Cast<TabPage>().SelectMany(page => page.Controls.OfType<FilterableDataGrid>()).ToList();

        private static string[] Column(FilterableDataGrid grid)
        {
            var data = (IResultSet)typeof(FilterableDataGrid).GetField("GridDataSource", Any).GetValue(grid);
            return Enumerable.Range(0, grid.RowCount).Select(row => data.GetCell(0, row, false)).ToArray();
        }
    }
}
