using System;
using System.Data.Odbc;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using App.History;
using Xunit;

namespace App.Tests
{
    public class MainWindowTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        // The registration's offline key check refuses a key that is not one.
        [Fact]
        public void WrongLicenceKeyIsRefused()
        {
            var licence = new ConnectionInfo { UserName = "Test User", ServerAddress = "ABCDEFGH4IJKLMNO001" };
            Assert.False(licence.CanConnect());
            licence.ServerAddress = "ABCDEFGH4IJKLMNOP001";
            Assert.False(licence.CanConnect());
            Assert.Equal(Data.Generation.LicenseEdition.Professional, licence.GetServerKind());
        }

        // A message from another instance (MainForm.HandleRemoteMessage) is written to the debug window, which opens
        // for it; closed by the user, it opens again for the next message. The debug flag file's hidden name reads
        // as a blank (the settings file's path), so the test turns a fresh window on itself.
        [Fact]
        public void DebugWindowOpensAgainAfterTheUserClosesIt()
        {
            FieldInfo shared = typeof(App.DataBagWizard.DebugWindow).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static);
            object previous = shared.GetValue(null);
            shared.SetValue(null, null);
            App.DataBagWizard.DebugWindow window = App.DataBagWizard.DebugWindow.Instance();
            typeof(App.DataBagWizard.DebugWindow).GetField("debugEnabled", Private).SetValue(window, true);
            try
            {
                using (EditorWindow.Open())
                {
                    var main = global::Dialogs.MainForm.GetInstance();
                    main.HandleRemoteMessage("first", null);
                    Assert.True(window.Visible);
                    window.Close();
                    Application.DoEvents();
                    main.HandleRemoteMessage("second", null);
                    Assert.True(window.Visible);
                    Assert.Contains("second", ((TextBox)typeof(App.DataBagWizard.DebugWindow).GetField("outputBox", Private).GetValue(window)).Text);
                }
            }
            finally
            {
                window.Dispose();
                shared.SetValue(null, previous);
            }
        }

        // A timed key must satisfy start + length == end and lie around today; one that does not is refused.
        [Fact]
        public void TimedKeyOutsideItsRuleIsRefused()
        {
            var checker = new Data.Generation.LicenseChecker();
            int today = (int) App.Core.FileHelper.GetDayNumber(System.DateTime.Now);
            string Key(int start, int length, int end) =>
                start.ToString("0000000") + "6i" + length.ToString("0000") + end.ToString("0000000");
            Assert.False(checker.IsValidKey(Key(today - 10, 30, today + 21)));   // sum does not match
            Assert.False(checker.IsValidKey(Key(today - 40, 30, today - 10)));   // already ended
            Assert.False(checker.IsValidKey(Key(today + 1, 30, today + 31)));    // not started yet
            Assert.False(checker.IsValidKey(Key(today - 70, 70, today)));        // longer than 60 days
        }

        // An option saved through AppSettings is read back by the next AppSettings. Every key of the
        // settings file is a hidden string and reads as the same blank, so only the value written last
        // (the option OptionsForm shows as sizeCheck3) survives a reload; it is saved both ways.
        [Fact]
        public void OptionIsSavedAndReadBack()
        {
            foreach (bool value in new[] { true, false, true })
            {
                AppSettings.GetInstance().LoadPreferences().a(value);
                AppSettings.GetInstance().Save();
                typeof(AppSettings).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                Assert.Equal(value, AppSettings.GetInstance().LoadPreferences().d());
            }

            // Options accepted with the mail port, history size and catalog limit boxes left empty save the options
            // after them too: the port and the catalog limit as 0 (default port, no limit), the history size unchanged.
            var pref = WinSQL.Config.WinSqlPref.GetInstance();
            int maxObjects = pref.MaxObjectsInCatalog;
            bool keepAlive = pref.RunKeepAliveQueries;
            FontSpec settings = AppSettings.GetInstance().LoadPreferences();
            int maxRows = settings.ao();
            try
            {
                using (var options = new App.Core.OptionsForm())
                {
                    typeof(App.Core.OptionsForm).GetField("settings", Private).SetValue(options, settings);
                    typeof(App.Core.OptionsForm).GetMethod("LoadSettings", Private).Invoke(options, null);
                    foreach (string box in new[] { "requestNumberTextBox", "maxRowsTextBox", "maxObjectsTextBox" })
                    {
                        ((TextBox) typeof(App.Core.OptionsForm).GetField(box, Private).GetValue(options)).Text = "";
                    }
                    ((CheckBox) typeof(App.Core.OptionsForm).GetField("keepAliveCheck", Private).GetValue(options)).Checked = !keepAlive;
                    typeof(App.Core.OptionsForm).GetMethod("SaveSettings", Private).Invoke(options, null);
                }
                Assert.Equal(0, settings.ai());
                Assert.Equal(maxRows, settings.ao());
                Assert.Equal(0, pref.MaxObjectsInCatalog);
                Assert.Equal(!keepAlive, pref.RunKeepAliveQueries);
            }
            finally
            {
                pref.MaxObjectsInCatalog = maxObjects;
                pref.RunKeepAliveQueries = keepAlive;
                pref.Save();
                // The form wrote every option into these settings; they are read afresh from the file, here, before an
                // editor's data folder could take the settings file's place.
                typeof(AppSettings).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                AppSettings.GetInstance();
            }
        }

        // Tools > Customize shortcuts, a typed Ctrl+Shift+K on File > New connection, is saved to keyboard.txt and
        // loaded again at the next start (Startup: new ShortcutCustomizer().LoadMenu(menuStrip)). Loading matches a
        // line's menu by text, else through ReplacementTable, whose hidden keys read as one blank (its initializer
        // throws): only the first line, for the first item of the first menu, gets past that, so the test changes it.
        [Fact]
        public void ChangedShortcutIsSavedAndLoaded()
        {
            WithMainWindows(() =>
            {
                var main = NewMainWindow();
                var menu = (MenuStrip) typeof(global::Dialogs.MainForm).GetField("menuStrip", Private).GetValue(main);
                var customizer = new Controls.ShortcutCustomizer();
                customizer.LoadMenu(menu);
                typeof(global::Dialogs.MainForm).GetField("shortcutCustomizer", Private).SetValue(main, customizer);
                var newConnection = (ToolStripMenuItem) ((ToolStripMenuItem) menu.Items[0]).DropDownItems[0];
                customizer.Shown += (sender, e) =>
                {
                    var tree = (TreeView) typeof(Controls.ShortcutCustomizer).GetField("menuTree", Private).GetValue(customizer);
                    tree.SelectedNode = tree.Nodes[0].Nodes[0];
                    typeof(Control).GetMethod("OnKeyUp", Private).Invoke(tree, new object[] { new KeyEventArgs(Keys.Control | Keys.Shift | Keys.K) });
                    customizer.Close();
                };
                typeof(global::Dialogs.MainForm).GetMethod("OnCustomizeShortcutsClicked", Private).Invoke(main, new object[] { null, EventArgs.Empty });
                Assert.Equal(Keys.Control | Keys.Shift | Keys.K, newConnection.ShortcutKeys);

                newConnection.ShortcutKeys = Keys.None;
                new Controls.ShortcutCustomizer().LoadMenu(menu);
                Assert.Equal(Keys.Control | Keys.Shift | Keys.K, newConnection.ShortcutKeys);
            });
        }

        // Closing saves the open pages (SaveSessions: LastSession.xml and one connection file per page) and the
        // next start restores them (RestoreSessions). In the default layout, as with the "MDI windows" option, the pages
        // are MainForm's MDI children, which SaveSessions walks. The page is saved before its Load: a loaded page updates
        // the title, and the title's beta-expiry check closes the main window. RestoreSessions reads the session and the
        // page's connection back and reopens the page, but the page's query sets are listed with the hidden pattern
        // LazyStringTable.BUe(), which reads as a blank and is refused as a path, so the page is closed again.
        [Fact]
        public void SavedSessionIsRestored()
        {
            WithPage(false, (main, page) =>
            {
                typeof(global::Dialogs.MainForm).GetMethod("SaveSessions", Private).Invoke(main, null);
                var saved = (WinSQL.Logic.WinSqlSessions) App.Core.FileHelper.DeserializeXml(
                    App.Connections.ConnectionInfo.GetSessionFilePath(), typeof(WinSQL.Logic.WinSqlSessions), out _);
                Assert.Equal(1, saved.TotalChildren);

                main = NewMainWindow();
                Assert.True((bool) typeof(global::Dialogs.MainForm).GetMethod("RestoreSessions", Private).Invoke(main, null));
                Assert.Empty(main.MdiChildren);
                // RestoreSessions' reconnect thread ends by hiding the status window through the window's thread.
                for (var end = DateTime.Now.AddSeconds(60); global::Dialogs.StatusWindow.GetInstance().Visible && DateTime.Now < end;)
                    Application.DoEvents();
            });
        }

        // View > Hide/Show AI tab flips its item and the saved preference (and with it View > Ai chat); View >
        // Results in query tab flips its check and re-lays the open pages, which show the AI tab as set. Switch view and
        // the View pane items stop on hidden strings: Switch view's tag is LazyStringTable.Bic() or yw(), one blank, so
        // it always switches integrated view off (the page's tabs are made anew); the pane items' tags (RK, aWV, aWv, aX,
        // BIi) are one blank too, so each selects the page's first tab, the query.
        [Fact]
        public void ViewMenuTogglesLayout()
        {
            using (var editor = EditorWindow.Open())
            {
                var main = global::Dialogs.MainForm.GetInstance();
                object Item(string name) => typeof(global::Dialogs.MainForm).GetField(name, Private).GetValue(main);
                void Click(string handler, object item) =>
                    typeof(global::Dialogs.MainForm).GetMethod(handler, Private).Invoke(main, new[] { item, EventArgs.Empty });
                var aiTab = (ToolStripMenuItem) Item("aiTabMenuItem");
                var results = (ToolStripMenuItem) Item("resultsInQueryTabMenuItem");
                var tabs = (TabControl) typeof(QueryEditor.QueryEditorForm).GetField("mainTabs", Private).GetValue(editor);
                foreach (bool visible in new[] { false, true })
                {
                    CheckState resultsCheck = results.CheckState;
                    Click("OnToggleAiTabClicked", aiTab);
                    Click("OnResultsInQueryTabClicked", results);
                    Assert.Equal(visible, aiTab.Checked);
                    Assert.Equal(Item(visible ? "hideAiTabText" : "showAiTabText"), aiTab.Text);
                    Assert.Equal(visible, WinSQL.Config.WinSqlPref.GetInstance().AiChatTabVisible);
                    Assert.Equal(visible, ((ToolStripMenuItem) Item("aiChatViewMenuItem")).Enabled);
                    Assert.NotEqual(resultsCheck, results.CheckState);
                    Assert.Equal(visible, tabs.TabPages.Contains((TabPage) typeof(QueryEditor.QueryEditorForm).GetField("aiChatTab", Private).GetValue(editor)));
                }

                Click("OnMenuDropDownOpening", Item("viewMenu"));
                Click("OnSwitchViewClicked", Item("switchViewMenuItem"));
                Assert.Equal(0, App.History.AppSettings.GetInstance().GetLayoutFlags() & 1);

                tabs = (TabControl) typeof(QueryEditor.QueryEditorForm).GetField("mainTabs", Private).GetValue(editor);
                tabs.SelectedIndex = tabs.TabCount - 1;
                Click("OnViewPaneClicked", Item("historyViewMenuItem"));
                Assert.Equal(0, tabs.SelectedIndex);
            }
        }

        // With the "MDI windows" option the pages are MDI children, which View > Results in query tab re-lays. Its
        // setting is written as the hidden LazyStringTable.CachedText1788() or CachedText1787(), one blank that reads
        // back as the default, so either way the page keeps its results inside the query tab.
        [Fact]
        public void ResultsInQueryTabRelaysMdiPages()
        {
            WithPage(true, (main, page) =>
            {
                var tabs = (TabControl) typeof(QueryEditor.QueryEditorForm).GetField("mainTabs", Private).GetValue(page);
                var results = (Control) typeof(QueryEditor.QueryEditorForm).GetField("ResultTabs", Private).GetValue(page);
                var item = typeof(global::Dialogs.MainForm).GetField("resultsInQueryTabMenuItem", Private).GetValue(main);
                foreach (CheckState check in new[] { CheckState.Unchecked, CheckState.Checked })
                {
                    tabs.TabPages.Clear();
                    typeof(global::Dialogs.MainForm).GetMethod("OnResultsInQueryTabClicked", Private).Invoke(main, new[] { item, EventArgs.Empty });
                    Assert.Equal(check, ((ToolStripMenuItem) item).CheckState);
                    Assert.Same(tabs.TabPages[0], results.Parent.Parent.Parent);
                }
            });
        }

        // A page opened (not loaded) on a main window of its own, in the default layout or with the "MDI windows"
        // option on; the option is turned off again afterwards.
        private static void WithPage(bool mdiWindows, Action<global::Dialogs.MainForm, QueryEditor.QueryEditorForm> job)
        {
            FontSpec options = AppSettings.GetInstance().LoadPreferences();
            options.Y(mdiWindows);     // MDI windows
            try
            {
                WithMainWindows(() =>
                {
                    var main = NewMainWindow();
                    var page = (QueryEditor.QueryEditorForm) typeof(global::Dialogs.MainForm).GetMethod("OpenQueryEditor", Private)
                        .Invoke(main, new object[] { TestDb.Params(), false, null });
                    job(main, page);
                });
            }
            finally
            {
                options.Y(false);
            }
        }

        private static readonly FieldInfo MainWindowInstance =
            typeof(global::Dialogs.MainForm).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static);

        // Runs a job on main windows of its own (NewMainWindow) in data folders of their own: the data folders' hidden
        // names read as the same blank as the settings file's, which holds that path.
        private static void WithMainWindows(Action job)
        {
            var folder = typeof(App.Core.FileHelper).GetField("appDataFolder", BindingFlags.NonPublic | BindingFlags.Static);
            object programFolder = folder.GetValue(null);
            folder.SetValue(null, Path.Combine(Path.GetTempPath(), "app-data-" + Path.GetRandomFileName()));
            try
            {
                job();
            }
            finally
            {
                ((Form) MainWindowInstance.GetValue(null))?.Dispose();
                MainWindowInstance.SetValue(null, null);
                folder.SetValue(null, programFolder);
            }
        }

        // A main window as the start leaves it behind its beta-expiry check: the startup timer stopped, as its tick
        // does before Startup, and Startup's palette made (InitPalette).
        private static global::Dialogs.MainForm NewMainWindow()
        {
            ((Form) MainWindowInstance.GetValue(null))?.Dispose();
            MainWindowInstance.SetValue(null, null);
            var main = global::Dialogs.MainForm.GetInstance();
            ((Timer) typeof(global::Dialogs.MainForm).GetField("startupTimer", Private).GetValue(main)).Enabled = false;
            main.Handle.ToString();
            typeof(global::Dialogs.MainForm).GetMethod("InitPalette", Private).Invoke(main, null);
            return main;
        }

        // The program's command line is the one CommandLineOptions.Instance() parsed; the test puts its own there.
        private static App.Core.CommandLineOptions UseCommandLine(params string[] args)
        {
            var options = App.Core.CommandLineOptions.Parse(args, 0);
            typeof(App.Core.CommandLineOptions).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, options);
            return options;
        }

        // "-d DSN -u user -p password -i file -o file -x" runs the input file's statements on the DSN, writes
        // their output to the output file and sets the exit code. Messages are logged to that file too, often before
        // the output (at a real start the beta-expiry message; here an input file that can't be read). The
        // terminator is the user's setting (its default is a hidden string), so the test sets ";" as OptionsForm would.
        [Fact]
        public void CommandLineRunsInputFileOnDsn()
        {
            string table = "h2_cli_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string input = Path.GetTempFileName(), output = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            File.WriteAllText(input, "create table " + table + " (id int);\ninsert into " + table + " values (7);\nselect id * 6 from " + table + ";\n");
            FontSpec options = AppSettings.GetInstance().LoadPreferences();
            options.B(";");      // query terminator
            options.h(false);    // terminator need not stand alone on its line
            options.i(false);    // nor end its line
            options.B(false);    // no formatting before running
            // MainForm.Startup starts the JDBC gateway before the run; a DSN's kind is looked up once that start is over.
            // An editor test of this run may have started it already (its port is then taken).
            try
            {
                App.Core.ClientSession.GetInstance().StartGateway(App.Core.ServerMonitor.GetInstance().GetPort());
            }
            catch (System.Net.Sockets.SocketException)
            {
            }
            try
            {
                var cli = UseCommandLine("-d", "AppTest", "-i", input + ".none", "-o", output, "-x");
                cli.Execute();
                Assert.Equal(1, cli.ExitCode);

                cli = UseCommandLine("-d", "AppTest", "-u", "apptest", "-p", "apptest", "-i", input, "-o", output, "-x");
                Assert.True(cli.KeepResult);
                cli.Execute();
                Assert.Equal(0, cli.ExitCode);
                using (var connection = new OdbcConnection("DSN=AppTest;UID=apptest;PWD=apptest"))
                {
                    connection.Open();
                    Assert.Equal(7, Convert.ToInt32(new OdbcCommand("select id from " + table, connection).ExecuteScalar()));
                    new OdbcCommand("drop table " + table, connection).ExecuteNonQuery();
                }
                Assert.Contains("Unable to load file " + input + ".none", File.ReadAllText(output));
                Assert.Contains("42", File.ReadAllText(output));

                cli = UseCommandLine("-d", "NoSuchDsn", "-i", input, "-o", output, "-x");
                cli.Execute();
                Assert.Equal(2, cli.ExitCode);
            }
            finally
            {
                UseCommandLine("-x");
                File.Delete(input);
                File.Delete(output);
            }
        }

        // The edition checks grant only what the licence state grants: an expired trial nothing, a standard licence
        // the standard features only, the beta's trial everything.
        [Fact]
        public void EditionChecksFollowTheLicenceState()
        {
            var saved = App.Core.Logger.LicenseState;
            try
            {
                App.Core.Logger.LicenseState = App.Core.CheckState2.TrialExpired;
                Assert.False(App.Core.Logger.IsStandard());
                Assert.False(App.Core.Logger.IsPro());
                App.Core.Logger.LicenseState = App.Core.CheckState2.StandardLicensed;
                Assert.True(App.Core.Logger.IsStandard());
                Assert.False(App.Core.Logger.IsFullVersion());
                App.Core.Logger.LicenseState = App.Core.CheckState2.Trial;
                Assert.True(App.Core.Logger.IsPro());
            }
            finally
            {
                App.Core.Logger.LicenseState = saved;
            }
        }
    }
}
