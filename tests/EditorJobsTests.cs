using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QueryEditor;
using Xunit;

namespace App.Tests
{
    // Explain SQL, Display native SQL and Save columns to files of the query editor, run from the main menu, the SQL
    // editor's menu and a result grid's menu of an editor opened as the main window opens it (EditorWindow), and the
    // SQL wizard on that editor's connection.
    public class EditorJobsTests
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        private static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        // Runs the action while a user reads and closes each message box and each dialog of type T (the program
        // logs its messages instead when its command line has "-x", as xunit's "-xml" has: the test turns that off).
        private static List<string> Answering<T>(Action<T> onDialog, Action action) where T : Form
        {
            var messages = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        messages.Add(Get<string>(form, "msgbox_text"));
                        form.Close();
                    }
                    else if (form is T dialog && dialog.Visible)
                    {
                        onDialog(dialog);
                    }
                }
            };
            var options = App.Core.CommandLineOptions.Instance();
            bool keep = options.KeepResult;
            options.KeepResult = false;
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                options.KeepResult = keep;
            }
            return messages;
        }

        private static void Click(ContextMenuStrip menu, Control owner, string text)
        {
            menu.Show(owner, new System.Drawing.Point(5, 5));
            menu.Items.Cast<ToolStripItem>().First(item => item.Text.StartsWith(text)).PerformClick();
            menu.Close();
        }

        // Query > Explain SQL reaches the editor (GetScriptText), which needs the connection's plugin for the
        // plan statements. No plugin is found for the test DSN (PluginRegistry lists the program folder's files whose
        // names have a hidden prefix and suffix, and none ships), so the editor says that a plugin is needed.
        [Fact]
        public void ExplainSqlAsksForAPlugin()
        {
            using (QueryEditorForm editor = EditorWindow.Open())
            {
                Get<ScintillaNET.Scintilla>(editor, "sqlEditor").Text = "select 1";
                var explain = Get<ToolStripMenuItem>(global::Dialogs.MainForm.GetInstance(), "explainSqlMenuItem");
                Assert.True(explain.Enabled);
                var messages = Answering<Form>(f => { }, () => explain.PerformClick());
                Assert.Contains(WinSQL.Properties.Strings.APluginIsNotAvailableToRunThisFeatureYouCanOnlyRun, messages);
            }
        }

        // "Display native SQL" puts the driver's native form of the selected SQL (SQLNativeSql) in place of
        // the selection: psqlODBC gives the text back as it is. Extended copy > "Convert to code" shows SqlCodeDialog
        // with C# code that writes the SQL line by line (quotes escaped), each line with its line break, into a stream
        // named by the variable box; the Java and Visual Basic code write the same lines.
        [Fact]
        public void NativeSqlAndSqlToCode()
        {
            using (QueryEditorForm editor = EditorWindow.Open())
            {
                var sql = Get<ScintillaNET.Scintilla>(editor, "sqlEditor");
                sql.Text = "select {fn ucase('a')} as x";
                sql.SelectAll();
                Click(sql.ContextMenuStrip, sql, WinSQL.Properties.Strings.DisplayNativeSql);
                Assert.Equal("select {fn ucase('a')} as x", sql.Text);

                sql.Text = "select \"a\"\nfrom t";
                string code = null, java = null, basic = null;
                Answering<global::Dialogs.SqlCodeDialog>(dialog =>
                {
                    code = Get<TextBox>(dialog, "codeTextBox").Text;
                    Get<ComboBox>(dialog, "languageComboBox").SelectedIndex = 2;
                    java = Get<TextBox>(dialog, "codeTextBox").Text;
                    Get<ComboBox>(dialog, "languageComboBox").SelectedIndex = 1;
                    basic = Get<TextBox>(dialog, "codeTextBox").Text;
                    dialog.Close();
                }, () =>
                {
                    sql.ContextMenuStrip.Show(sql, new System.Drawing.Point(5, 5));
                    var extended = (ToolStripMenuItem)sql.ContextMenuStrip.Items.Cast<ToolStripItem>().First(item => item.Text == WinSQL.Properties.Strings.ExtendedCopy);
                    extended.DropDownItems.Cast<ToolStripItem>().First(item => item.Text.StartsWith(WinSQL.Properties.Strings.ConvertToCode)).PerformClick();
                    sql.ContextMenuStrip.Close();
                });
                string variable = WinSQL.Properties.Strings.Sqlstr;
                Assert.Equal(new[] { "var " + variable + " = new System.IO.MemoryStream(37);",
                    variable + ".Write(System.Text.Encoding.ASCII.GetBytes(\"select \\\"a\\\"\\r\\n\"), 0, \"select \\\"a\\\"\\r\\n\".Length);",
                    variable + ".Write(System.Text.Encoding.ASCII.GetBytes(\"from t\\r\\n\"), 0, \"from t\\r\\n\".Length);" },
                    code.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
                Assert.Equal(new[] { "var " + variable + " = new java.io.ByteArrayOutputStream(37);",
                    variable + ".write(\"select \\\"a\\\"\\r\\n\".getBytes());",
                    variable + ".write(\"from t\\r\\n\".getBytes());" },
                    java.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
                Assert.Equal(new[] { "Dim " + variable + " = New System.IO.MemoryStream",
                    variable + ".Write(System.Text.Encoding.ASCII.GetBytes(\"select \"\"a\"\"\" & vbCrLf),0,(\"select \"\"a\"\"\" & vbCrLf).Length)",
                    variable + ".Write(System.Text.Encoding.ASCII.GetBytes(\"from t\" & vbCrLf),0,(\"from t\" & vbCrLf).Length)" },
                    basic.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
            }
        }

        // Query > SQL wizard with "SQL syntax" (join syntax) on: each table added to the canvas comes into the FROM
        // clause once, when two foreign keys link the same two tables, and when the canvas holds two chains of tables
        // with no key between them. (The clause's words are Strings placeholders; the table names are real.)
        [Fact]
        public void SqlWizardJoinsEachTableOnce()
        {
            string schema = "wz_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            TestDb.Sql("create schema " + schema);
            try
            {
                TestDb.Sql("create table " + schema + ".a (id int primary key)");
                TestDb.Sql("create table " + schema + ".b (id int, a1 int references " + schema + ".a, a2 int references " + schema + ".a)");
                TestDb.Sql("create table " + schema + ".c (id int primary key)");
                TestDb.Sql("create table " + schema + ".d (id int, c1 int references " + schema + ".c)");
                using (QueryEditorForm editor = EditorWindow.Open())
                using (var wizard = new global::Dialogs.SqlWizardForm())
                {
                    // What ShowWizard takes from the editor; the tables are then added as its table picker adds them.
                    var db = (App.Connections.Database3)typeof(QueryEditorForm).GetMethod("GetActiveConnection", Any).Invoke(editor, null);
                    typeof(global::Dialogs.SqlWizardForm).GetField("database", Any).SetValue(wizard, db);
                    typeof(global::Dialogs.SqlWizardForm).GetField("connectionParams", Any).SetValue(wizard, Get<WinSQL.Logic.ConnParamHolder>(editor, "connectionParams"));
                    typeof(global::Dialogs.SqlWizardForm).GetField("connectionAware", Any).SetValue(wizard, editor);
                    typeof(global::Dialogs.SqlWizardForm).GetMethod("CreateScriptEditor", Any).Invoke(wizard, null);
                    Assert.NotEqual(IntPtr.Zero, wizard.Handle);
                    var tables = new[] { "a", "b", "c", "d" }.Select(name => db.FindTables(null, schema, name, "TABLE", null).Single()).ToList();
                    foreach (var table in tables)
                    {
                        wizard.AddTable(table);
                    }
                    EditorWindow.Pump(200);
                    string from = Get<ScintillaNET.Scintilla>(wizard, "scriptEditor").Text;
                    foreach (var table in tables)
                    {
                        string name = table.QuoteQualifiedName(WinSQL.Properties.Strings.Brackets);
                        Assert.True(1 == System.Text.RegularExpressions.Regex.Matches(from, System.Text.RegularExpressions.Regex.Escape(name)).Count, name + " in " + from);
                    }
                }
            }
            finally
            {
                TestDb.Sql("drop schema " + schema + " cascade");
            }
        }

        // "Save columns to files" on a result grid's bytea column writes each row's bytes to a file of its own
        // in the output folder the user chose before (kept in the preferences), named by the row number; a null cell
        // gives no file. The file name's prefix and the extension offered for binary columns are hidden strings
        // (CachedString7727, CachedString7719): they read as blanks around the row number.
        [Fact]
        public void BlobColumnIsSavedToFiles()
        {
            var db = App.Connections.AppContext.CreateDatabase(App.Connections.AppContext.CachingMode.Odbc);
            Assert.True(db.Connect(new WinSQL.Logic.ConnParamHolder { Dsn = "AppTest", Uid = "apptest", Pwd = "apptest", Options = WinSQL.Logic.ConnParamHolder.AutoCommitOption }).IsAcceptable(true));
            foreach (string statement in new[] { "drop table if exists j11_blobs", "create table j11_blobs (id int primary key, data bytea)",
                "insert into j11_blobs values (1, '\\x00ff41'::bytea), (2, null), (3, '\\x4243'::bytea)" })
            {
                Assert.True(db.ExecuteBundle(new WinSQL.Logic.QueryBundle(statement)).IsAcceptable(false), statement);
                db.CloseCursor();
            }
            var preferences = WinSQL.Config.WinSqlPref.GetInstance();
            string folder = Path.Combine(Path.GetTempPath(), "j11-out-" + Path.GetRandomFileName()), chosen = preferences.GridOutputFolder;
            Directory.CreateDirectory(folder);
            var options = App.History.AppSettings.GetInstance().LoadPreferences();
            options.B("GO");
            options.h(true);
            options.i(false);
            using (QueryEditorForm editor = EditorWindow.Open())
            {
                try
                {
                    preferences.GridOutputFolder = folder;
                    // Query > Execute stops on hidden strings before it runs anything (see QueryEditorTests); the
                    // rest of its job, RunStatements, fills the grid.
                    typeof(QueryEditorForm).GetMethod("RunStatements", Any).Invoke(editor, new object[] { "select id, data from j11_blobs order by id" });
                    var done = Get<ToolStripSplitButton>(editor, "ToolbarRecentButton");
                    for (DateTime end = DateTime.Now.AddSeconds(30); !done.Enabled && DateTime.Now < end;)
                    {
                        EditorWindow.Pump(50);
                    }
                    var grid = Get<TabControl>(editor, "ResultTabs").TabPages.Cast<TabPage>().SelectMany(page => page.Controls.OfType<Controls.FilterableDataGrid>()).Single();
                    grid.CurrentCell = grid[1, 0];
                    Answering<Dialogs2.SaveColumnDialog>(dialog => Get<Button>(dialog, "btnSave").PerformClick(),
                        () => Click(grid.ContextMenuStrip, grid, WinSQL.Properties.Strings.SaveColumnsToFiles));
                    for (DateTime end = DateTime.Now.AddSeconds(10); Directory.GetFiles(folder).Length < 2 && DateTime.Now < end;)
                    {
                        EditorWindow.Pump(50);
                    }
                    Assert.Equal(new[] { "1=00-FF-41", "3=42-43" }, Directory.GetFiles(folder)
                        .Select(file => Path.GetFileName(file).Trim() + "=" + BitConverter.ToString(File.ReadAllBytes(file))).OrderBy(entry => entry));
                }
                finally
                {
                    preferences.GridOutputFolder = chosen;
                    Directory.Delete(folder, true);
                }
            }
        }
    }
}
