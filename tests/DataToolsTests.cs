using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Connections;
using App.DataBagWizard;
using Data.Generation;
using Dialogs;
using Dialogs2;
using WinSQL.Logic;
using Xunit;
using AppContext = App.Connections.AppContext;
using static App.Tests.TestDb;

namespace App.Tests
{
    // Data tools against the test data source AppTest: backup/restore, data bags, test data, schema diff, batch scripts
    // and the scheduler, each through the program's own classes.
    public class DataToolsTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own schema, such as
        /// "h6_" plus 8 hex digits.
        /// </summary>
        private readonly string schema = "h6_" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly string folder = Path.Combine(Path.GetTempPath(), "h6tests_" + Guid.NewGuid().ToString("N"));

        public DataToolsTests()
        {
            // No JDBC gateway runs in the tests; without this the catalog waits for it to start.
            WinSQL.Config.WinSqlPref.GetInstance().DisableJdbc = true;
            Directory.CreateDirectory(folder);
            Sql("create schema " + schema);
        }

        private readonly List<Database3> connections = new List<Database3>();

        /// <summary>
        /// Runs after each test; closing the connections first lets the cascade drop take the
        /// tables.
        /// </summary>
        public void Dispose()
        {
            // The program's connections hold locks on the test tables until they are closed.
            foreach (Database3 db in connections)
            {
                db.Disconnect();
            }
            Sql("drop schema if exists " + schema + " cascade");
            // "if exists" makes this a no-op for tests that never created the "_b" schema.
            Sql("drop schema if exists " + schema + "_b cascade");
        }

        private Database3 Connect()
        {
            Database3 db = AppContext.CreateDatabase(AppContext.GetModeForDsn("AppTest"));
            ColumnStatusBase status = db.Connect(Params());
            Assert.True(status.IsAcceptable(true), status.GetDisplayName());
            // Registered so that Dispose disconnects it even when the test fails.
            connections.Add(db);
            return db;
        }

        private static long Count(string table)
        {
            // The count comes back as an object whose numeric type depends on the provider, so it
            // is converted rather than cast.
            return Convert.ToInt64(Sql("select count(*) from " + table));
        }

        private TableInfo LoadTable(Database3 db, string owner, string name)
        {
            // Single throws unless exactly one table matches.
            TableInfo table = db.FindTables(null, owner, name, "TABLE", null).Single();
            db.ResolveTable(table, null);
            return table;
        }

        [Fact]
        public void AHundredRowsOfTestDataAreGenerated()
        {
            Sql("create table " + schema + ".t (id int, name varchar(30), made timestamp)");
            var data = new TestData(Params()) { TableName = schema + ".t", TotalRecords = 100 };
            data.FieldInfoList.Add(new TdFieldInfo("id", DataTypeFamily.DtfInteger));
            data.FieldInfoList.Add(new TdFieldInfo("name", DataTypeFamily.DtfChar));
            data.FieldInfoList.Add(new TdFieldInfo("made", DataTypeFamily.DtfDateTime));
            GenerationStatus status = new TestDataGenerator(data).Generate(null);
            Assert.Equal(0, status.ErrorCount);
            Assert.Equal(100, Count(schema + ".t"));
        }

        [Fact]
        public void StatusMailIsSentThroughTheLocalSmtpServer()
        {
            // A port from 2500 to 2899 makes clashes with other runs less likely, though it does
            // not guarantee a free port.
            int port = 2500 + new Random().Next(400);
            // The Debugging handler prints each received message to standard output, which the
            // test reads back.
            var info = new System.Diagnostics.ProcessStartInfo("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:" + port + " -c aiosmtpd.handlers.Debugging")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (var server = System.Diagnostics.Process.Start(info))
            {
                var output = new System.Text.StringBuilder();
                // Lines arrive on another thread while the test reads output, so both sides lock
                // it.
                server.OutputDataReceived += (sender, e) => { lock (output) output.AppendLine(e.Data); };
                server.BeginOutputReadLine();
                try
                {
                    bool sent = false;
                    // Retries for up to 5 s (50 × 100 ms) because the server needs time to start
                    // listening.
                    for (int attempt = 0; attempt < 50 && !sent; attempt++)
                    {
                        System.Threading.Thread.Sleep(100);
                        sent = new MailSender("127.0.0.1", port, null, null, false).Send("ops@localhost", null, null, "App", "app@localhost", "h6 status", "the task ran");
                    }
                    Assert.True(sent);
                    // Output is read asynchronously, so the subject may appear only after Send
                    // returns.
                    for (int wait = 0; wait < 50 && !output.ToString().Contains("h6 status"); wait++)
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                    Assert.Contains("h6 status", output.ToString());
                }
                finally
                {
                    // Killed in finally so the server does not outlive a failed assertion.
                    server.Kill();
                }
            }
        }

        private static object Call(object target, string method, params object[] args)
        {
            // GetMethod gives null for an unknown name, so a misspelt method fails here with a
            // NullReferenceException.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        private static void Set(object target, string field, object value)
        {
            // Only fields declared on the runtime type are found; private fields of a base class
            // are not.
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        private static object Get(object target, string field)
        {
            return target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        // Tools > Create new table (MainForm.OnCreateTableClicked, the editor's ShowSchemaDialog) opens
        // NewTableForm; a column name typed into its grid shows in the preview once the cell is left. Before the mend
        // Mono's EndEdit re-raised CellValueChanged without end as the form was shown (the run died of a stack overflow).
        [Fact]
        public void NewTablePreviewFollowsTheColumnGrid()
        {
            using (var editor = EditorWindow.Open())
            {
                string preview = null;
                // The Assert expects preview to be set once the call below returns, so a timer
                // ticking in the form's message loop plays the user.
                var user = new Timer { Interval = 100, Enabled = true };
                user.Tick += (sender, e) =>
                {
                    var form = Application.OpenForms.OfType<NewTableForm>().FirstOrDefault(f => f.Visible);
                    if (form == null) return;
                    // Stopped first so that no later tick drives the form a second time.
                    user.Stop();
                    ((TextBox)Get(form, "txtTableName")).Text = "h6_new";
                    var grid = (DataGridView)Get(form, "dgvColumns");
                    grid.CurrentCell = grid[0, 0];
                    grid.EditingControl.Text = "h6_col";
                    // Moving to the next cell ends the edit, and that is when the preview picks up
                    // the name.
                    grid.CurrentCell = grid[1, 0];
                    preview = ((Control)Get(form, "txtPreview")).Text;
                    form.Close();
                };
                Call(MainForm.GetInstance(), "OnCreateTableClicked", null, EventArgs.Empty);
                user.Dispose();
                Assert.Contains("h6_col", preview);
            }
        }

        [Fact]
        public void AFolderOfTwoScriptsIsRunByTheBatchRunner()
        {
            Sql("create table " + schema + ".log (n int)");
            File.WriteAllText(Path.Combine(folder, "1.sql"), "insert into " + schema + ".log values (1);\ninsert into " + schema + ".log values (2);\n");
            File.WriteAllText(Path.Combine(folder, "2.sql"), "insert into " + schema + ".log values (3);\n");
            using (var form = new ExecuteScriptsForm())
            {
                // Reading Handle creates the window without showing the form.
                IntPtr handle = form.Handle;
                Set(form, "database", Connect());
                Set(form, "logName", "h6batch");
                // Sorted so that 1.sql runs before 2.sql, since GetFiles returns files in no fixed
                // order.
                foreach (string file in Directory.GetFiles(folder, "*.sql").OrderBy(f => f))
                {
                    Call(form, "AddFile", file);
                }
                var listBox = (ListBox)form.GetType().GetField("fileListBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                foreach (Controls.ListItem item in listBox.Items)
                {
                    Call(form, "ExecuteFile", item.GetTag());
                }
            }
            // Two rows come from 1.sql and one from 2.sql.
            Assert.Equal(3, Count(schema + ".log"));
        }

        [Fact]
        public void AScriptIsScheduledListedAndRunNow()
        {
            Environment.SetEnvironmentVariable("TASKSCHEDULER_STORE", folder);
            string name = schema + "_task";
            string marker = Path.Combine(folder, "ran");
            var scheduler = new ScriptScheduler();
            scheduler.SaveEntry(name, "select 1");
            try
            {
                using (var service = new Microsoft.Win32.TaskScheduler.TaskService())
                {
                    service.AddTask(name, new Microsoft.Win32.TaskScheduler.DailyTrigger(),
                        new Microsoft.Win32.TaskScheduler.ExecAction("/bin/sh", "-c \"echo ok > " + marker + "\"", folder));
                }
                using (var dialog = new ScheduleDialog())
                {
                    var listBox = (ListBox)dialog.GetType().GetField("taskListBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                    int index = listBox.Items.Cast<Controls.ListItem>().ToList().FindIndex(item => item.Text == name);
                    Assert.True(index > 0);
                    Assert.IsType<Microsoft.Win32.TaskScheduler.Task>(((Controls.ListItem)listBox.Items[index]).GetTag());
                    listBox.SelectedIndex = index;
                    Call(dialog, "RunNow_Click", null, EventArgs.Empty);
                }
                // The task runs on its own, so this waits up to 5 s for the marker file.
                for (int wait = 0; wait < 50 && !File.Exists(marker); wait++)
                {
                    System.Threading.Thread.Sleep(100);
                }
                Assert.True(File.Exists(marker));
                // LastRunTime stays MinValue until the task has run.
                Assert.NotEqual(DateTime.MinValue, scheduler.FindTask(name).LastRunTime);
            }
            finally
            {
                // Runs in finally so the entry does not outlive a failed assertion.
                scheduler.RemoveEntry(name);
            }
        }
    }
}
