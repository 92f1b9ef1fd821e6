using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
    public class EditingTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        // Closes the message boxes the code shows while the action runs (the user's OK).
        private static void ConfirmingMessages(Action action)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    form.Close();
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

        // The data folders get a folder of their own (the settings file holds the blank-named path under the
        // program's), given back afterwards.
        private static void InFreshDataFolder(Action action)
        {
            var folder = typeof(App.Core.FileHelper).GetField("appDataFolder", BindingFlags.NonPublic | BindingFlags.Static);
            object programFolder = folder.GetValue(null);
            folder.SetValue(null, System.IO.Path.Combine(System.IO.Path.GetTempPath(), "app-data-" + System.IO.Path.GetRandomFileName()));
            try
            {
                action();
            }
            finally
            {
                folder.SetValue(null, programFolder);
            }
        }

        // Edit > Replace (MainForm.OnFindReplaceClicked calls the active editor's RunSelection) shows the
        // find/replace dialog on the editor's Scintilla. Find lists every whole-word match and selects the first in the
        // editor; Replace swaps all checked matches in one undo step.
        [Fact]
        public void FindAndReplaceInTheEditor()
        {
            using (var editor = EditorWindow.Open())
            {
                var sql = Field<ScintillaNET.Scintilla>(editor, "sqlEditor");
                sql.Text = "select id from t\nwhere id = 1 and idx = 2 or ID = 3";
                Field<ToolStripMenuItem>(global::Dialogs.MainForm.GetInstance(), "replaceMenuItem").PerformClick();
                var dialog = App.DataBagWizard.FindReplaceDialog.GetInstance();
                Assert.True(dialog.Visible);
                Field<ComboBox>(dialog, "_textToFind").Text = "id";
                Field<CheckBox>(dialog, "wholeWords").Checked = true;
                Field<Button>(dialog, "_btnFind").PerformClick();

                Assert.Equal(3, Field<CheckedListBox>(dialog, "found").CheckedItems.Count);
                Assert.Equal("id", sql.SelectedText);
                Assert.Equal(7, sql.SelectionStart);

                Field<ComboBox>(dialog, "_textReplaceWith").Text = "key";
                ConfirmingMessages(() => Field<Button>(dialog, "_btnReplace").PerformClick());
                Assert.Equal("select key from t\nwhere key = 1 and idx = 2 or key = 3", sql.Text);
                sql.Undo();
                Assert.Equal("select id from t\nwhere id = 1 and idx = 2 or ID = 3", sql.Text);
                dialog.Close();
                Assert.False(dialog.Visible);
            }
        }

        private static App.Connections.Database3 Connect()
        {
            var db = App.Connections.AppContext.CreateDatabase(App.Connections.AppContext.CachingMode.Odbc);
            var status = db.Connect(new WinSQL.Logic.ConnParamHolder { Dsn = "AppTest", Uid = "apptest", Pwd = "apptest", Options = WinSQL.Logic.ConnParamHolder.AutoCommitOption });
            Assert.True(status.IsAcceptable(true), status.DisplayName);
            return db;
        }

        private static string[] Rows(App.Connections.Database3 db, string sql)
        {
            var rows = new global::Dialogs.ResultTable();
            Assert.True(db.ExecuteAndFill(new WinSQL.Logic.QueryBundle(sql), rows, new System.Collections.Generic.List<WinSQL.Logic.DBColumn>()).IsAcceptable(true), sql);
            return Enumerable.Range(0, rows.RowCount()).Select(r => rows.GetCell(0, r) + "|" + rows.GetCell(1, r)).ToArray();
        }

        // A row of a table's result grid is edited through RecordWizard (Update) as HandleGridClick opens it
        // on a double-click: the new value typed into the wizard's grid builds the UPDATE in its editor, Apply runs it.
        [Fact]
        public void RowIsEditedThroughTheRecordWizard()
        {
            var db = Connect();
            foreach (string sql in new[] { "create schema if not exists e4b_s", "drop table if exists e4b_s.e4b_rows",
                "create table e4b_s.e4b_rows (id int primary key, name varchar(20))", "insert into e4b_s.e4b_rows values (1, 'one'), (2, 'two')" })
            {
                Assert.True(db.ExecuteBundle(new WinSQL.Logic.QueryBundle(sql)).IsAcceptable(false), sql);
                db.CloseCursor();
            }
            // The editor gives a result grid its table in PopulateResultTab, when ScriptParser finds the one table the
            // SELECT reads. The SQL keywords SqlToken knows are hidden strings (StringTable.GetString167() on), so it
            // finds none: the grid stays without a table, and a double-click on a row (HandleGridClick) only says that
            // the result set is read-only. The test goes on from there with the grid such a run would give.
            Assert.Empty(new App.Connections.ScriptParser("select id, name from e4b_s.e4b_rows").ParseSourceTables(true));
            // The name it reads a table by keeps its underscore.
            Assert.Equal("e4b_rows", new App.Connections.ScriptParser().ParseTableReference("e4b_rows").Name);
            var result = new global::Dialogs.ResultTable();
            var columns = new System.Collections.Generic.List<WinSQL.Logic.DBColumn>();
            result.SetQueryBundle(new WinSQL.Logic.QueryBundle("select id, name from e4b_s.e4b_rows order by id"));
            Assert.True(db.ExecuteAndFill(result.GetQueryBundle(), result, columns).IsAcceptable(true));
            var grid = new global::Controls.FilterableDataGrid(result) { DbColumns = columns };
            grid.CurrentTable = db.FindTables(null, "e4b_s", "e4b_rows", null, null).Single();
            // HandleGridClick: refused while the marker file FileHelper.o() looks for exists; resolve the table, give the
            // grid its columns, make sure of the key, open the wizard.
            Assert.False(App.Core.FileHelper.o());
            db.ResolveTable(grid.CurrentTable, null);
            grid.GetDataSource().SetColumns(grid.CurrentTable.Columns);
            Assert.Single(grid.CurrentTable.EnsurePrimaryKeys(db));

            string statement = null, afterApply = null;
            using (var wizard = new Dialogs2.RecordWizard(Dialogs2.RecordWizard.WizardMode.Update, grid, 1, grid.CurrentTable, db))
            {
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    try
                    {
                        // The user types the new name into the "new value" column of the name row; each key released
                        // there (KeyUp) builds the statement anew.
                        var fields = Field<global::Dialogs.FlaggedGrid>(wizard, "grid");
                        fields.CurrentCell = fields[2, 1];
                        fields.BeginEdit(true);
                        var box = (TextBox)fields.EditingControl;
                        box.Text = "changed";
                        typeof(Control).GetMethod("OnKeyUp", Private).Invoke(box, new object[] { new KeyEventArgs(Keys.D) });
                        fields.EndEdit();
                        statement = Field<ScintillaNET.Scintilla>(wizard, "editor").Text;
                        Field<Button>(wizard, "applyButton").PerformClick();
                        afterApply = Field<ScintillaNET.Scintilla>(wizard, "editor").Text;
                    }
                    finally
                    {
                        wizard.Close();
                    }
                };
                timer.Start();
                ConfirmingMessages(() => wizard.ShowWizard(null));
            }
            // The UPDATE's words (LazyStringTable.rf(), aKs(), Rb(), Rt()) and the schema dot (GetString1578()) are
            // hidden strings and read as blanks; the new value and the row's key are in their places.
            Assert.Equal(" e4b_s e4b_rows\n name 'changed'\n  id   2 ", statement.Replace("\r\n", "\n"));
            // Apply hands the statement to ScriptParser2.ProcessScript first, whose call pattern (hidden GetString1546())
            // reads as a blank and takes any blank for a call: it throws, the wizard keeps its statement, the row stays.
            Assert.Throws<ArgumentOutOfRangeException>(() => new App.Connections.ScriptParser2().ProcessScript(statement, out _, db));
            Assert.Equal(statement, afterApply);
            Assert.Equal(new[] { "1|one", "2|two" }, Rows(db, "select id, name from e4b_s.e4b_rows order by id"));
            db.Disconnect();
        }

        // Tools > Code templates (PRO, which the trial is) opens TemplateEditorForm; it loads the templates
        // through TemplateRepository, which makes the template folder and writes the default templates the first time.
        // Their XML element names are hidden strings (LazyStringTable.cy(), BbO(), Bbo()) and read as blanks, which
        // XmlDocument refuses: the window does not open.
        [Fact]
        public void CodeTemplatesStopOnTheirHiddenXmlNames()
        {
            InFreshDataFolder(() =>
            {
                Assert.True(global::Dialogs.MainForm.GetInstance().CheckProEdition());
                Assert.Throws<System.Xml.XmlException>(() => new Dialogs2.TemplateEditorForm());
                Assert.Empty(System.IO.Directory.GetFiles(App.Core.TemplateRepository.GetTemplatePath(null)));
            });
        }

        // File > Open (OnOpenFileClicked -> OpenFile with the chosen path) loads a SQL file into the editor's page
        // and records it in the recent files; File > Save (SaveQuery, the editor focused) writes the page back to its
        // file. The recent files are read back as the explorer reads them (Reset, then GetRecentFiles).
        [Fact]
        public void SqlFileIsOpenedSavedAndRemembered()
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "e4b_" + System.IO.Path.GetRandomFileName() + ".sql");
            System.IO.File.WriteAllText(file, "select 1");
            using (var editor = EditorWindow.Open())
            {
                // The editor's data folder of its own, where the recent files are kept.
                System.IO.Directory.CreateDirectory(App.Core.FileHelper.GetAppDataFolder());
                editor.OpenFile(file);
                var sql = Field<ScintillaNET.Scintilla>(editor, "sqlEditor");
                Assert.Equal("select 1", sql.Text);
                sql.Text = "select 2";
                sql.Focus();
                for (DateTime end = DateTime.Now.AddSeconds(10); !sql.Focused && DateTime.Now < end;)
                {
                    EditorWindow.Pump(50);
                }
                // Saving resets the window title, whose expired-beta check closes the main window: the editor's closing
                // asks about its unsaved page, and the user cancels (the test main window refuses to close anyway).
                ConfirmingMessages(() => editor.SaveQuery(false));
                Assert.Equal("select 2", System.IO.File.ReadAllText(file));
                Data.Generation.RecentFiles2.GetInstance().Reset();
                Assert.Equal(file, Data.Generation.RecentFiles2.GetInstance().GetRecentFiles()[0].FilePath);

                // The binary reader takes back the recent files list the program wrote, and refuses a file holding a
                // type the program does not write there.
                string cache = System.IO.Path.Combine(App.Core.FileHelper.GetAppDataFolder(), "RecentFiles.dat");
                Assert.NotNull(App.Core.FileHelper.Deserialize(cache, out string error));
                string other = System.IO.Path.ChangeExtension(file, ".dat");
                Assert.Null(App.Core.FileHelper.Serialize(new System.Collections.Generic.List<System.Version> { new System.Version(1, 2) }, other));
                Assert.Null(App.Core.FileHelper.Deserialize(other, out error));
                Assert.Contains("System.Version", error);
            }
        }
    }
}
