/*
 * Finishes setting up the query editor once a connection exists, then declares several private
 * enums. CompleteConnectAsync stops the blink timer, refreshes the caption and, depending on one
 * bit of the connection options, either starts a catalog fetch or awaits a query run. It then
 * restores history when the logger allows it, creates the idle timer and the 30-second timer on
 * the first call only, and either hooks grid events or shows a status message. An exception at any
 * step is logged and ends the remaining steps.
 */
using System;
using System.Windows.Forms;
using App.Connections;
using App.Core;
using App.DataBagWizard;
using App.History;
using Controls;
using Dialogs;
using Resources2;
using WinSQL.Properties;
using StatusBar = Controls.StatusBar;

namespace QueryEditor
{
    public partial class QueryEditorForm : ExplorerBase, ICatalogDataSource, IConnectionAware, ObjectFilter, ICatalogEvents
    {
        /// <summary>
        /// Being async void, callers cannot await it or see its exceptions, so the catch below is
        /// where every failure ends up.
        /// </summary>
        private async void CompleteConnectAsync()
        {
            try
            {
                BlinkTimer.Enabled = false;
                UpdateCaption();
                IsClosing = false;
                // Tests bit value 2; e.g. Options 6 gives 6 & 2 = 2, so the catalog fetch starts
                // without being awaited under a warning icon, while Options 4 awaits the query run
                // before the ready icon is set.
                if ((connectionParams.Options & 2) == 2)
                {
                    QuerySetStore.SetStateIcon(StatusBar.StateIcon.Warning);
                    FetchCatalogAsync();
                }
                else
                {
                    await RunQueryAsync(false, true, false);
                    QuerySetStore.SetStateIcon(StatusBar.StateIcon.Ready);
                }
                // The logger's history is restored before editor content, keyed by the DSN or
                // friendly name, is loaded, and only then are row counts refreshed and the tasks
                // menu rebuilt.
                if (Logger.IsHistoryEnabled())
                {
                    StatusWindow.GetInstance().ShowMessage(Strings.RestoringHistory, null);
                    Logger.RestoreHistory();
                    EditorBridge.LoadFromFile(connectionParams.GetDsnOrFriendlyName());
                    SearchOptions.RefreshRowCount();
                    BuildTasksMenu();
                }
                else
                {
                    if (ToolbarConnectionButton != null)
                    {
                        ToolbarConnectionButton.Visible = false;
                    }
                }
                // The null checks make repeat calls reuse the existing timers instead of creating
                // more timers and attaching duplicate Tick handlers.
                if (StatusTimer == null)
                {
                    // Passing Components puts the timer in that container, so it is disposed along
                    // with it.
                    StatusTimer = new System.Windows.Forms.Timer(Components)
                    {
                        Interval = AppSettings.GetInstance().GetEditorSettings().GetIdleInterval()
                    };
                    StatusTimer.Tick += OnEditorIdle;
                    StatusTimer.Enabled = true;
                }
                if (AutoSaveTimer == null)
                {
                    // Fires every 30000 ms, i.e. every 30 seconds, running the tree refresh
                    // handler.
                    AutoSaveTimer = new System.Windows.Forms.Timer(Components)
                    {
                        Interval = 30000
                    };
                    AutoSaveTimer.Tick += OnTreeRefreshTick;
                    AutoSaveTimer.Enabled = true;
                }
                if (ShowErrorDialogs)
                {
                    HookGridEvents();
                }
                else
                {
                    StatusWindow.GetInstance().ShowMessage(LazyStringTable.GetStatusMessage(), null);
                }
                // Set only after all earlier steps succeed; an exception skips it and leaves the
                // previous value.
                IsHandlingError = true;
            }
            catch (Exception ex)
            {
                Logger.Log(Logger.LogLevel.Error2, LazyStringTable.CachedString7728() + FileHelper.FormatException(ex));
            }
        }

        private enum ConnectionState
        {
            Idle,
            Connecting,
            Connected,
            Disconnecting,
            Faulted
        }

        private enum ClipboardAction
        {
            Unknown,
            Pending,
            Queued,
            Running,
            Paused,
            Resumed,
            Cancelled,
            Retrying,
            Skipped,
            Partial,
            Succeeded,
            Warning,
            Failed,
            TimedOut
        }

        private enum ActiveTab
        {
            Off,
            Low,
            Normal,
            High,
            Critical
        }

        private enum Density
        {
            None,
            Small,
            Medium,
            Large,
            Full
        }

        private enum Toggle
        {
            Disabled,
            Enabled
        }

        private enum ExecutionMode
        {
            Left,
            Top,
            Right,
            Bottom
        }
    }
}
