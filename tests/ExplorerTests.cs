using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Controls;
using QueryEditor;
using Xunit;

namespace App.Tests
{
    // Named queries and the explorer panel, the session log and saved result grids, run in
    // the query editor on the test DSN AppTest (EditorWindow), each in the editor's data folder of its own.
    public class ExplorerTests
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        private static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        // Answers the modal dialog of the given type once it shows (the user's input and OK).
        private static void Answering<TForm>(Action<TForm> answer, Action action) where TForm : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (TForm form in Application.OpenForms.OfType<TForm>().Where(f => f.Visible).ToList())
                {
                    timer.Stop();
                    answer(form);
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
            }
        }

        private static void Click(Control button) => button.GetType().GetMethod("PerformClick").Invoke(button, null);

        // The editor opened with its statement delimiter "GO" alone on its line (as the user sets it in the options;
        // its default is a hidden string) and the script typed in.
        private static QueryEditorForm OpenWith(string script)
        {
            var options = App.History.AppSettings.GetInstance().LoadPreferences();
            options.B("GO");
            options.h(true);
            options.i(false);
            QueryEditorForm editor = EditorWindow.Open();
            Get<Control>(editor, "sqlEditor").Text = script;
            return editor;
        }

        // Query > Execute: RunQuery stops on its hidden strings (see QueryEditorTests); RunStatements is the rest.
        private static void Run(QueryEditorForm editor, string script)
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => editor.RunQuery(null));
            typeof(QueryEditorForm).GetMethod("RunStatements", Any).Invoke(editor, new object[] { script });
            var done = Get<ToolStripSplitButton>(editor, "ToolbarRecentButton");
            for (DateTime end = DateTime.Now.AddSeconds(30); !done.Enabled && DateTime.Now < end;)
            {
                EditorWindow.Pump(50);
            }
            Assert.True(done.Enabled);
        }

        // File > Save named query (enabled for PRO by UpdateEditionMenus, as Startup does after the palette)
        // asks for a name and saves the query; the explorer panel's "Named queries" list shows it; its menu's Run
        // runs it on its own connection and puts the result as text on the clipboard, and Open opens it again: the
        // page already on its connection (OpenOrActivateSession) gets the query's text. The name
        // the dialog suggests comes from a marker comment whose key is a hidden string (LazyStringTable.BUH()), so it
        // suggests none and the user types one.
        [Fact]
        public void NamedQueryIsSavedListedAndOpenedAgain()
        {
            using (QueryEditorForm editor = OpenWith("select 14 as j14"))
            {
                var main = global::Dialogs.MainForm.GetInstance();
                typeof(global::Dialogs.MainForm).GetMethod("UpdateEditionMenus", Any).Invoke(main, null);
                Answering<Dialogs2.SaveNamedQueryDialog>(dialog =>
                {
                    Assert.Equal("", Get<ComboBox>(dialog, "queryNameComboBox").Text);
                    Get<ComboBox>(dialog, "queryNameComboBox").Text = "j14 named";
                    Click(Get<Control>(dialog, "okButton"));
                }, () => Get<ToolStripMenuItem>(main, "saveNamedQueryMenuItem").PerformClick());

                var list = Get<ImageListBox>(Get<ExplorerForm>(main, "explorer"), "namedQueryList");
                Assert.Equal(new[] { "j14 named" }, list.Items.Cast<object>().Select(item => item.ToString()));
                list.SelectedIndex = 0;
                Clipboard.Clear();
                list.ContextMenuStrip.Items[1].PerformClick();
                for (DateTime end = DateTime.Now.AddSeconds(20); !Clipboard.ContainsText() && DateTime.Now < end;)
                {
                    EditorWindow.Pump(50);
                }
                Assert.Equal(new[] { "j14", "14" }, Clipboard.GetText().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
                var text = Get<Control>(editor, "sqlEditor");
                text.Text = "";
                list.ContextMenuStrip.Items[0].PerformClick();
                for (DateTime end = DateTime.Now.AddSeconds(30); text.Text != "select 14 as j14" && DateTime.Now < end;)
                {
                    EditorWindow.Pump(50);
                }
                Assert.Equal("select 14 as j14", text.Text);
                Assert.Single(main.MdiChildren);
            }
        }

        // With "Log queries" ticked in the options (FontSpec.aA), each statement run is written to the
        // session log, a file named after the DSN in the log folder (FileHelper.h()): the statement, then the count of
        // its rows. The writes stay in the log's buffer: FinishExecution flushes the log at the run's end, after the
        // status line of the run's time, whose format is a hidden string (LazyStringTable.GetElapsedTimeFormat(), one
        // blank) and throws; the test flushes it as FinishExecution would go on to.
        // The log manager keeps the folder of its first use, so the test has it made afresh in the editor's data
        // folder. The log folder's name (LoadString2486) and the settings file's (CachedString4957) are hidden and
        // read as one blank: in the program's own data folder the log folder is the settings file's path, and the
        // log is not written at all (LogFileManager.Write only prints the error).
        [Fact]
        public void RunIsWrittenToTheSessionLog()
        {
            const string script = "select 15 as j15\nGO\nselect 16 as k";
            var options = App.History.AppSettings.GetInstance().LoadPreferences();
            var manager = typeof(Data.Generation.LogFileManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static);
            object programManager = manager.GetValue(null);
            manager.SetValue(null, null);
            options.aA(true);
            try
            {
                using (QueryEditorForm editor = OpenWith(script))
                {
                    Run(editor, script);
                    var logs = Data.Generation.LogFileManager.GetInstance();
                    string file = Path.Combine(App.Core.FileHelper.h(), "AppTest" + logs.defaultExtension);
                    Assert.Throws<FormatException>(() => TimeSpan.Zero.ToString(Resources2.LazyStringTable.GetElapsedTimeFormat()));
                    Assert.Equal(0, new FileInfo(file).Length);
                    logs.FlushWriter("AppTest", false);
                    logs.CloseAll();
                    string[] lines = File.ReadAllLines(file).Select(line => line.Trim()).Where(line => line.Length > 0).ToArray();
                    Assert.Equal(6, lines.Length);
                    Assert.EndsWith(WinSQL.Properties.Strings.ExecutingFollowingScript, lines[0]);
                    Assert.Equal(new[] { "select 15 as j15", "1" }, lines.Skip(1).Take(2));
                    Assert.EndsWith(WinSQL.Properties.Strings.ExecutingFollowingScript, lines[3]);
                    Assert.Equal(new[] { "select 16 as k", "1" }, lines.Skip(4));
                }
            }
            finally
            {
                options.aA(false);
                manager.SetValue(null, programManager);
            }
        }

        // The result grid's "Save grid" asks for a name (FriendlyNameForm) and saves the grid as a package
        // under that name (FileHelper.G) through ResultSetStore.SaveResultSet: its columns first, then its rows through
        // ResultTable.IsKnownColumn into a TabularData, which LoadResultSet reads back (ResultTable.LookupValue).
        // It stops in TabularData's constructor: its data and index temp files are named by the hidden prefixes
        // StringTable.GetString350() and GetString352(), the same four blanks, so the second handle on that one path
        // is refused (logged), and the first row written (SetData) throws in WriteRow. Only the columns file is left;
        // LoadResultSet finds no package. (The part file extensions, TQ(), ru(), rV(), rv(), read as one blank too.)
        [Fact]
        public void SavingAGridStopsAfterItsColumns()
        {
            const string script = "select 19 as j19, 'x' as s union all select 20, 'y'";
            using (QueryEditorForm editor = OpenWith(script))
            {
                Run(editor, script);
                FilterableDataGrid grid = Get<TabControl>(editor, "ResultTabs").TabPages.Cast<TabPage>()
                    .SelectMany(page => page.Controls.OfType<FilterableDataGrid>()).Single();
                grid.ContextMenuStrip.Show(grid, new System.Drawing.Point(5, 5));
                ToolStripItem save = grid.ContextMenuStrip.Items.Cast<ToolStripItem>().First(item => item.Text.StartsWith("Save grid"));
                Assert.Throws<NullReferenceException>(() => Answering<App.DataBagWizard.FriendlyNameForm>(dialog =>
                {
                    Get<TextBox>(dialog, "nameTextBox").Text = "j19 grid";
                    Click(Get<Control>(dialog, "okButton"));
                }, () => save.PerformClick()));
                grid.ContextMenuStrip.Close();

                string package = App.Core.FileHelper.G("j19 grid");
                var columns = (WinSQL.Logic.SerializedColumns)App.Core.FileHelper.A(package + Resources2.LazyStringTable.TQ(), typeof(WinSQL.Logic.SerializedColumns), out _);
                Assert.Equal(new[] { "j19", "s" }, columns.Columns.Select(column => column.ColumnLabel));
                var store = new Data.Generation.ResultSetStore();
                Assert.Null(store.LoadResultSet(package));
                Assert.Equal(Resources2.LazyStringTable.TP() + package + Resources2.LazyStringTable.Td(), store.LastError);
            }
        }

        // A grid's row store (TabularData) that is reset and filled again reads back its new rows. Its own temp files
        // share the one hidden-name path (above), so it is given two files of its own, which the reset opens.
        [Fact]
        public void ARowStoreFilledAgainAfterAResetReadsItsNewRows()
        {
            var data = new WinSQL.Logic.TabularData();
            string blank = data.DataFileName;
            data.DataFileName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            data.IndexFileName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                data.Reset();
                data.SetColCount(1);
                for (int row = 0; row < 60; row++)
                {
                    data.SetData(0, row, "a" + row);
                }
                Assert.Equal("a55", data.GetData(0, 55));

                data.Reset();
                for (int row = 0; row < 10; row++)
                {
                    data.SetData(0, row, "b" + row);
                }
                Assert.Equal(10, data.GetRowCount());
                Assert.Equal(new[] { "b0", "b9" }, new[] { data.GetData(0, 0), data.GetData(0, 9) });
            }
            finally
            {
                data.Cleanup();
                File.Delete(blank);
            }
        }
    }
}
