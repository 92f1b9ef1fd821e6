using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using App.Connections;
using App.DataBagWizard;
using App.Editing2;
using App.History;
using Dialogs2;
using WinSQL.Logic;
using Xunit;
using AppContext = App.Connections.AppContext;
using static App.Tests.TestDb;

namespace App.Tests
{
    public class BackupDataBagTests : IDisposable
    {
        private readonly string schema = "h11_" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly string folder = Path.Combine(Path.GetTempPath(), "h11tests_" + Guid.NewGuid().ToString("N"));
        private readonly List<Database3> connections = new List<Database3>();

        public BackupDataBagTests()
        {
            WinSQL.Config.WinSqlPref.GetInstance().DisableJdbc = true;
            Directory.CreateDirectory(folder);
            Sql("create schema " + schema);
        }

        public void Dispose()
        {
            foreach (Database3 db in connections)
            {
                db.Disconnect();
            }
            Sql("drop schema if exists " + schema + " cascade");
        }

        private Database3 Connect()
        {
            Database3 db = AppContext.CreateDatabase(AppContext.GetModeForDsn("AppTest"));
            ColumnStatusBase status = db.Connect(Params());
            Assert.True(status.IsAcceptable(true), status.GetDisplayName());
            connections.Add(db);
            return db;
        }

        private TableInfo LoadTable(Database3 db, string owner, string name)
        {
            TableInfo table = db.FindTables(null, owner, name, "TABLE", null).Single();
            db.ResolveTable(table, null);
            return table;
        }

        private static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        private static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        // Offline backup of two tables, then the restore wizard reading the backup. Each table's entry file is
        // written with its definitions, but the rows are not: the row query TableInfo.BuildInsertStatement
        // starts with the hidden keyword LazyStringTable.CachedText1829() (blanks), so the server answers
        // 'syntax error at or near "id"', ExportJob.ExportTable returns false and the table gets no package
        // entry (logged). Then BackupJob.ExportProject formats the backup's date with the hidden pattern
        // LazyStringTable.GetString1733(), a single blank, which DateTime.ToString rejects with a
        // FormatException out of the file page; the backup lists no object, so nothing is restored. Last, a backup
        // of one table with a plugin that lists its triggers writes their scripts into the table's trigger file.
        [Fact]
        public void TwoTablesAreBackedUpAndTheRestoreStopsAtTheHiddenDateFormat()
        {
            Sql("create table " + schema + ".a (id int, name varchar(20))");
            Sql("create table " + schema + ".b (id int, made date)");
            Sql("insert into " + schema + ".a values (1, 'x')");
            Database3 db = Connect();
            var tables = new List<TableInfo> { LoadTable(db, schema, "a"), LoadTable(db, schema, "b") };
            string file = Path.Combine(folder, "AppTest.bak");
            // As BackupWizardForm.SetStack runs it, with triggers.
            var job = new BackupJob();
            Assert.True(job.ExportObjects(db, Params(), tables, new List<TableInfo>(), new List<ProcedureInfo>(), file, true));
            Assert.True(job.WasCancelled);
            Assert.Equal(4, job.ProcessedCount);
            Assert.True(File.Exists(file));
            string[] entries = Directory.GetFiles(folder).Where(f => f != file).ToArray();
            Assert.Equal(2, entries.Length);
            foreach (string entry in entries)
            {
                ImportSettings settings = new ExportJob().LoadFile(db, entry);
                Assert.Equal(2, settings.ColumnCount);
                Assert.Equal("id", settings.Table.Columns[0].ColumnName);
                Assert.Equal(db.GetConnectionInfo().BackendRdbmsName, settings.Label);
            }

            using (var wizard = new ConfirmDialog())
            {
                Set(wizard, "database", db);
                Set(wizard, "connection", Params());
                var page = new BackupFilePage(wizard);
                Assert.Throws<FormatException>(() => page.LoadBackupFile(file));
                // ExportProject had set IsBusy before the date was formatted, so the wizard goes on to its
                // object and options pages; with no table in the backup there is nothing to restore.
                Assert.True(wizard.a().IsBusy);
                MethodInfo showStep = wizard.GetType().GetMethod("ShowStep", BindingFlags.Instance | BindingFlags.NonPublic);
                showStep.Invoke(wizard, new object[] { 1 });
                showStep.Invoke(wizard, new object[] { 2 });
                Assert.Equal(2, (int)Field(wizard, "step"));
                Assert.Empty(wizard.a().GetProjectItems());
                Assert.Empty(wizard.GetTables());
            }

            // With a plugin whose trigger query lists a table's triggers, the backup writes their scripts into the
            // table's trigger file.
            Sql("create function " + schema + ".f() returns trigger language plpgsql as $$ begin return new; end $$");
            Sql("create trigger t_a before insert on " + schema + ".a for each row execute procedure " + schema + ".f()");
            string pluginFile = Path.Combine(folder, "plugin.xml");
            File.WriteAllText(pluginFile, "<Plugin><Name>pg</Name><Key>pg</Key><TriggerTemplate>select tgname, 'I', pg_get_triggerdef(oid) from pg_trigger where tgrelid = '"
                + schema + ".a'::regclass and not tgisinternal</TriggerTemplate></Plugin>");
            var plugin = new App.Core.ExportOptions();
            Assert.True(plugin.Load(pluginFile));
            ConnParamHolder withPlugin = Params();
            withPlugin.Plugin = plugin;
            string triggerFolder = Path.Combine(folder, "triggers");
            Directory.CreateDirectory(triggerFolder);
            var tableA = new List<TableInfo> { LoadTable(db, schema, "a") };
            Assert.True(new BackupJob().ExportObjects(db, withPlugin, tableA, new List<TableInfo>(), new List<ProcedureInfo>(), Path.Combine(triggerFolder, "AppTest.bak"), true));
            string script = tableA[0].LoadTriggers(db, plugin).Single().Script;
            Assert.Contains("t_a", script);
            Assert.Contains(Directory.GetFiles(triggerFolder), f => File.ReadAllText(f) == script);
        }

        // A data bag made of a table as DataBagWizardForm.RunExport makes it, then read and imported into
        // another table as TableImportWizard.RunTransfer does. The bag's header, column definitions and create
        // script are written and read back, but its rows are not: the row query (TableInfo.BuildInsertStatement) starts
        // with the hidden keyword LazyStringTable.CachedText1829() and its column separator GetString1545() is
        // blank too, so the server reports 'syntax error at or near "id"' and ExportTable returns false with
        // that message. The row count query (TableInfo.CountRows) is built of hidden keywords too and fails,
        // so the bag holds -1 rows and the import brings none.
        [Fact]
        public void ATableMadeIntoADataBagStopsAtTheHiddenRowQueryAndImportsNoRows()
        {
            Sql("create table " + schema + ".src (id int, name varchar(20))");
            Sql("insert into " + schema + ".src values (1, 'a'), (2, 'b')");
            Sql("create table " + schema + ".dst (id int, name varchar(20))");
            Database3 db = Connect();
            TableInfo source = LoadTable(db, schema, "src");
            string file = ExportJob.BuildOutputPath(folder, source.TableName);
            var job = new ExportJob();
            // Made and read on a machine whose culture writes a decimal comma: the bag's date still reads back.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            DateTime before = DateTime.Now.AddMinutes(-1);
            ImportSettings settings;
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                Assert.False(job.ExportTable(Params(), db, source, file, -1));
                settings = job.LoadFile(db, file);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            Assert.InRange(settings.GetCreatedDate(), before, DateTime.Now.AddMinutes(1));
            Assert.Matches("syntax error at or near \"+id\"+", job.GetErrorMessage());
            // The failed count leaves the row total at -1, for which GetProgress reports a fresh zero progress.
            Assert.False(job.GetProgress(false).Completed);

            Assert.Equal(2, settings.ColumnCount);
            Assert.Equal(new[] { "id", "name" }, settings.Table.Columns.Select(c => c.ColumnName));
            Assert.Equal(db.GetConnectionInfo().BackendRdbmsName, settings.Label);
            Assert.Equal(-1, settings.RowCount);

            // Its transfer, as TableImportWizard.RunTransfer runs it, into the other table.
            ConnParamHolder parameters = Params();
            var runner = new TextImportRunner(db)
            {
                DataSourceName = parameters.Dsn,
                SkipRows = settings.ColumnCount,
                Password = parameters.Pwd,
                TableName = schema + ".dst",
                UserId = parameters.Uid
            };
            runner.Execute(new DelimitedFileReader(settings), true);
            Assert.Equal(0L, runner.GetProgress().RowsWritten);
            Assert.Equal(0L, Convert.ToInt64(Sql("select count(*) from " + schema + ".dst")));
        }

        // The data bag export of several tables (DataBagExportForm), shown as the query editor shows it and run with
        // its Export button, three times: with no table checked; with the table checked, its bag already there and
        // the overwrite declined; and with the table checked and overwriting allowed. Each run ends with the dialog
        // back in its Export state and usable, and the last one writes the table's bag into the chosen folder.
        [Fact]
        public void TheDataBagExportFormEndsEachRunAndWritesTheCheckedTable()
        {
            Sql("create table " + schema + ".a (id int, name varchar(20))");
            Database3 db = Connect();
            var tables = new List<TableInfo> { LoadTable(db, schema, "a") };
            string file = ExportJob.BuildOutputPath(folder, "a");
            File.WriteAllText(file, "old");
            var ends = new List<string>();
            // The dialog is shown over the main window, which EditorWindow.Open makes as the program's start does;
            // it also gives the data folders a folder of their own, where the dialog makes its export folder.
            using (EditorWindow.Open())
            using (var form = new DataBagExportForm())
            {
                var list = (System.Windows.Forms.CheckedListBox)Field(form, "tableList");
                var export = (System.Windows.Forms.Button)Field(form, "exportButton");
                var close = (System.Windows.Forms.Button)Field(form, "closeButton");
                var overwrite = (System.Windows.Forms.CheckBox)Field(form, "overwriteCheckBox");
                // The question whether to overwrite the bag (its message names the file) is answered No: its box is
                // closed.
                var answer = new System.Windows.Forms.Timer { Interval = 100 };
                answer.Tick += (sender, e) =>
                {
                    foreach (System.Windows.Forms.Form open in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList())
                    {
                        FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (text != null && text.GetValue(open) is string message && message.Contains(file))
                        {
                            open.Close();
                        }
                    }
                };
                // Each run is given ten seconds to come back to its Export state.
                int step = 0;
                bool busy = false;
                DateTime end = DateTime.Now;
                var driver = new System.Windows.Forms.Timer { Interval = 200 };
                driver.Tick += (sender, e) =>
                {
                    if (busy)
                    {
                        return;
                    }
                    busy = true;
                    try
                    {
                        if (step > 0 && export.Text != WinSQL.Properties.Strings.Export && DateTime.Now < end)
                        {
                            return;
                        }
                        if (step > 0)
                        {
                            ends.Add(export.Text + "/" + close.Enabled + "/" + list.Enabled + "/" + overwrite.Enabled);
                        }
                        step++;
                        if (step == 1)
                        {
                            ((System.Windows.Forms.TextBox)Field(form, "directoryTextBox")).Text = folder;
                            overwrite.Checked = false;
                        }
                        else if (step == 2)
                        {
                            list.SetItemChecked(0, true);
                        }
                        else if (step == 3)
                        {
                            list.SetItemChecked(0, true);
                            overwrite.Checked = true;
                        }
                        else
                        {
                            driver.Enabled = false;
                            form.Close();
                            return;
                        }
                        end = DateTime.Now.AddSeconds(10);
                        try
                        {
                            export.PerformClick();
                        }
                        catch (Exception x)
                        {
                            ends.Add(x.Message);
                        }
                    }
                    finally
                    {
                        busy = false;
                    }
                };
                answer.Enabled = true;
                driver.Enabled = true;
                try
                {
                    form.ShowForExport(Params(), db, tables, new List<TableInfo>());
                }
                finally
                {
                    answer.Dispose();
                    driver.Dispose();
                }
            }
            string usable = WinSQL.Properties.Strings.Export + "/True/True/True";
            Assert.Equal(new[] { usable, usable, usable }, ends);
            ImportSettings settings = new ExportJob().LoadFile(db, file);
            Assert.NotNull(settings);
            Assert.Equal(2, settings.ColumnCount);

            // Closed from its title bar while exporting the first of two tables (its bag is a named pipe, so the
            // worker waits on it until the dialog has closed): the run is aborted as by the Abort button, so the
            // worker ends after that table and writes no bag for the second.
            Sql("create table " + schema + ".b1 (id int)");
            Sql("create table " + schema + ".b2 (id int)");
            var two = new List<TableInfo> { LoadTable(db, schema, "b1"), LoadTable(db, schema, "b2") };
            string pipe = ExportJob.BuildOutputPath(folder, "b1");
            System.Diagnostics.Process.Start("mkfifo", "\"" + pipe + "\"").WaitForExit();
            using (EditorWindow.Open())
            using (var form = new DataBagExportForm())
            {
                var list = (System.Windows.Forms.CheckedListBox)Field(form, "tableList");
                var export = (System.Windows.Forms.Button)Field(form, "exportButton");
                DateTime end = DateTime.Now.AddSeconds(10);
                bool started = false;
                var driver = new System.Windows.Forms.Timer { Interval = 200 };
                driver.Tick += (sender, e) =>
                {
                    if (!started)
                    {
                        started = true;
                        ((System.Windows.Forms.TextBox)Field(form, "directoryTextBox")).Text = folder;
                        list.SetItemChecked(0, true);
                        list.SetItemChecked(1, true);
                        export.PerformClick();
                    }
                    // The worker names the table once it is past its abort check and about to open the bag.
                    else if (Field(form, "currentTableName") != null || DateTime.Now > end)
                    {
                        driver.Enabled = false;
                        form.Close();
                    }
                };
                driver.Enabled = true;
                try
                {
                    form.ShowForExport(Params(), db, two, new List<TableInfo>());
                }
                finally
                {
                    driver.Dispose();
                }
                var reader = new System.Threading.Thread(() =>
                {
                    using (var stream = new FileStream(pipe, FileMode.Open, FileAccess.Read))
                    {
                        stream.CopyTo(Stream.Null);
                    }
                }) { IsBackground = true };
                reader.Start();
                end = DateTime.Now.AddSeconds(20);
                while (!(bool)Field(form, "exportFinished") && DateTime.Now < end)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                Assert.True((bool)Field(form, "exportFinished"));
            }
            Assert.False(File.Exists(ExportJob.BuildOutputPath(folder, "b2")));
        }
    }
}
