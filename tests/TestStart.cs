using System;
using System.Runtime.CompilerServices;

namespace App.Tests
{
    internal static class TestStart
    {
        // The program makes its settings first (MainForm's constructor). Hidden file and folder names read as one
        // blank, so the settings file and the data folders are one path, and whichever is made first holds it; the
        // tests make the settings first too, before any test can make a folder there.
        // The program reads its command line once (CommandLineOptions.Instance()); the tests give it "-x" (keep the
        // result), under which messages are logged instead of shown, as the runner's own "-xml" would read anyway.
        [ModuleInitializer]
        internal static void MakeSettingsFirst()
        {
            typeof(App.Core.CommandLineOptions).GetField("instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .SetValue(null, App.Core.CommandLineOptions.Parse(new[] { "-x" }, 0));
            App.History.AppSettings.GetInstance();
        }
    }
}

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace App.Tests
{
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;

    internal static class EditorWindow
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        // A query editor connected to the test DSN, made as MainForm's Startup makes it after its beta-expiry check
        // (the tests do Startup's part, so its timer is stopped as its tick does first): the main window shown, the
        // JDBC gateway started (a DSN's kind is looked up once that start is over), the palette (InitPalette), then
        // OpenQueryEditor. The data folders get a folder of their own first, since the settings file holds the
        // blank-named path under the program's; disposing the editor gives them back (the editor's folder holds
        // that blank-named path in its turn, so settings made later must not be made there).
        // The beta has expired, and every title reset (MainForm.SetDocumentTitle with no file name, as each new
        // query page makes) runs UpdateTitle's expiry check again: it shows its message and closes the main window,
        // which disposes the editors in it. The tests begin behind that check, so the test main window refuses to
        // close; the check itself runs as written, and its message is answered with OK.
        internal static QueryEditor.QueryEditorForm Open()
        {
            var folder = typeof(App.Core.FileHelper).GetField("appDataFolder", BindingFlags.NonPublic | BindingFlags.Static);
            object programFolder = folder.GetValue(null);
            folder.SetValue(null, Path.Combine(Path.GetTempPath(), "app-data-" + Path.GetRandomFileName()));
            // The pages fill the palette's document area, the "MDI windows" option off as it starts. (Every option's
            // hidden key reads as the same blank, so an option saved by another test sets them all.)
            App.History.AppSettings.GetInstance().LoadPreferences().Y(false);
            var main = global::Dialogs.MainForm.GetInstance();
            if (typeof(global::Dialogs.MainForm).GetField("palette", Private).GetValue(main) == null)
            {
                ((Timer)typeof(global::Dialogs.MainForm).GetField("startupTimer", Private).GetValue(main)).Enabled = false;
                main.FormClosing += (sender, e) => e.Cancel = true;
                var okExpiredBeta = new Timer { Interval = 100, Enabled = true };
                okExpiredBeta.Tick += (sender, e) => DismissExpiredBetaMessage();
                foreach (Control area in main.Controls)
                {
                    if (area is MdiClient)
                    {
                        area.ControlAdded += (sender, e) => RefuseMainWindowsClose((Form)e.Control);
                    }
                }
                main.Show();
                main.StartJdbcGateway();
                typeof(global::Dialogs.MainForm).GetMethod("InitPalette", Private).Invoke(main, null);
            }
            var connection = TestDb.Params();
            var editor = (QueryEditor.QueryEditorForm)typeof(global::Dialogs.MainForm).GetMethod("OpenQueryEditor", Private)
                .Invoke(main, new object[] { connection, true, null });
            editor.Disposed += (sender, e) => folder.SetValue(null, programFolder);
            return editor;
        }

        // The pages are the main window's MDI children, which its close asks first (CloseReason.MdiFormClosing): a
        // page that lets it pass has let go of its session before the main window refuses. Test pages refuse it too.
        private static void RefuseMainWindowsClose(Form page)
        {
            var own = (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), page, page.GetType().GetMethod(
                "OnFormClosing", Private, null, new[] { typeof(object), typeof(FormClosingEventArgs) }, null));
            page.FormClosing -= own;
            page.FormClosing += (sender, e) =>
            {
                if (e.CloseReason == CloseReason.MdiFormClosing)
                    e.Cancel = true;
                else
                    own(sender, e);
            };
        }

        // The expiry message is a modal box (unless the command line asks for messages to be logged, as xunit's
        // "-xml" does by chance); a user would press OK, the test does the same.
        private static void DismissExpiredBetaMessage()
        {
            foreach (Form form in Application.OpenForms)
            {
                var text = form.GetType().GetField("msgbox_text", Private);
                if (text != null && WinSQL.Properties.Strings.BetaVersionHasExpired.Equals(text.GetValue(form)))
                {
                    form.Close();
                    return;
                }
            }
        }

        // The catalog refresh as its toolbar button runs it (OnRefreshCatalogClick), once the first tree has come;
        // waits for the new tree and returns the root it replaced.
        internal static TreeNode RefreshCatalog(QueryEditor.QueryEditorForm editor)
        {
            const BindingFlags any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            var tree = (TreeView)typeof(QueryEditor.QueryEditorForm).GetField("objectTree", any).GetValue(editor);
            for (var end = System.DateTime.Now.AddSeconds(30); tree.Nodes.Count == 0 && System.DateTime.Now < end;)
            {
                Pump(50);
            }
            TreeNode before = tree.Nodes[0];
            typeof(QueryEditor.QueryEditorForm).GetMethod("OnRefreshCatalogClick", any).Invoke(editor, new object[] { null, System.EventArgs.Empty });
            for (var end = System.DateTime.Now.AddSeconds(30); tree.Nodes[0] == before && System.DateTime.Now < end;)
            {
                Pump(50);
            }
            return before;
        }

        // Lets the window's thread run for the given time (results come back through Invoke).
        internal static void Pump(int milliseconds)
        {
            for (var end = System.DateTime.Now.AddMilliseconds(milliseconds); System.DateTime.Now < end;)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}

namespace App.Tests
{
    // The test DSN: the program's connection parameters for it, and a plain ODBC connection for setting up tables.
    internal static class TestDb
    {
        internal static WinSQL.Logic.ConnParamHolder Params()
        {
            return new WinSQL.Logic.ConnParamHolder { Dsn = "AppTest", Uid = "apptest", Pwd = "apptest" };
        }

        internal static object Sql(string sql)
        {
            using (var connection = new System.Data.Odbc.OdbcConnection("DSN=AppTest;UID=apptest;PWD=apptest"))
            {
                connection.Open();
                using (var command = new System.Data.Odbc.OdbcCommand(sql, connection))
                {
                    return command.ExecuteScalar();
                }
            }
        }
    }
}
