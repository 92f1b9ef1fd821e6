using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Controls;
using QueryEditor;
using Xunit;

namespace App.Tests
{
    // The result grid as a user works it after a run, from the grid's own menu (EditorWindow's editor, the
    // statement run as RunQuery runs it past its hidden-string stop: RunStatements).
    public class ResultGridTests
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        private const string Query = "select * from (values ('ab', 2), ('cd', 4), ('xcd', 9)) v(t, n)";

        private static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        // The editor with the query run, and its result grid with the first cell current.
        private static QueryEditorForm Run(out FilterableDataGrid grid)
        {
            QueryEditorForm editor = EditorWindow.Open();
            Get<Control>(editor, "sqlEditor").Text = Query;
            typeof(QueryEditorForm).GetMethod("RunStatements", Any).Invoke(editor, new object[] { Query });
            var done = Get<ToolStripSplitButton>(editor, "ToolbarRecentButton");
            for (DateTime end = DateTime.Now.AddSeconds(30); !done.Enabled && DateTime.Now < end;)
            {
                EditorWindow.Pump(50);
            }
            grid = Get<TabControl>(editor, "ResultTabs").TabPages.Cast<TabPage>().SelectMany(page => page.Controls.OfType<FilterableDataGrid>()).Single();
            grid.CurrentCell = grid[0, 0];
            return editor;
        }

        private static void Click(FilterableDataGrid grid, string text)
        {
            grid.ContextMenuStrip.Show(grid, new System.Drawing.Point(5, 5));
            grid.ContextMenuStrip.Items.Cast<ToolStripItem>().First(item => item.Text != null && item.Text.StartsWith(text, StringComparison.Ordinal)).PerformClick();
            grid.ContextMenuStrip.Close();
        }

        // "Zoom" opens the current cell's value in the zoom dialog (DataPreviewForm), its raw data tab.
        [Fact]
        public void ZoomShowsTheCurrentCell()
        {
            using (QueryEditorForm editor = Run(out FilterableDataGrid grid))
            {
                grid.CurrentCell = grid[0, 2];
                string shown = null;
                var answer = new Timer { Interval = 100, Enabled = true };
                answer.Tick += (sender, e) =>
                {
                    var zoom = Application.OpenForms.OfType<global::Dialogs.DataPreviewForm>().FirstOrDefault(form => form.Visible);
                    if (zoom != null)
                    {
                        answer.Stop();
                        shown = Get<RichTextBox>(zoom, "dataDisplayTextBox").Text;
                        zoom.Close();
                    }
                };
                Click(grid, WinSQL.Properties.Strings.Zoom);
                answer.Dispose();
                Assert.Equal("xcd", shown);
            }
        }

        // "Search..." opens the find box on the grid: each Find moves the current cell to the next row holding the
        // text, and stops at the last one (its "not found" message has hidden texts, GetString1385/1386); a whole
        // match skips cells that only contain it; with "all columns" off only the checked columns are searched.
        [Fact]
        public void FindMovesToNextMatchingCell()
        {
            using (QueryEditorForm editor = Run(out FilterableDataGrid grid))
            {
                Click(grid, WinSQL.Properties.Strings.Search);
                var find = global::Dialogs.MainForm.GetInstance().GetHelperWindow();
                try
                {
                    Assert.True(find.Visible);
                    Get<ComboBox>(find, "findComboBox").Text = "CD";
                    var button = Get<Button>(find, "findButton");
                    button.PerformClick();
                    Assert.Equal(1, grid.CurrentCell.RowIndex);
                    button.PerformClick();
                    Assert.Equal(2, grid.CurrentCell.RowIndex);
                    button.PerformClick();
                    Assert.Equal(2, grid.CurrentCell.RowIndex);
                    grid.CurrentCell = grid[0, 0];
                    Get<CheckBox>(find, "wholeMatchCheckBox").Checked = true;
                    button.PerformClick();
                    Assert.Equal(1, grid.CurrentCell.RowIndex);
                    button.PerformClick();
                    Assert.Equal(1, grid.CurrentCell.RowIndex);
                    Get<CheckBox>(find, "wholeMatchCheckBox").Checked = false;
                    Get<CheckBox>(find, "allColumnsCheckBox").Checked = false;
                    Get<CheckedListBox>(find, "columnsListBox").SetItemChecked(1, true);
                    grid.CurrentCell = grid[0, 0];
                    button.PerformClick();
                    Assert.Equal(0, grid.CurrentCell.RowIndex);
                    Get<ComboBox>(find, "findComboBox").Text = "9";
                    button.PerformClick();
                    Assert.Equal(new System.Drawing.Point(1, 2), new System.Drawing.Point(grid.CurrentCell.ColumnIndex, grid.CurrentCell.RowIndex));
                }
                finally
                {
                    find.Hide();
                }
            }
        }

        // "Print result grid" opens the print wizard on its output page; its Print (preview checked) previews
        // the grid's report (ReportPrinter's pages), not the editor's SQL. Laying out a page stops at the header's
        // hidden date format (LazyStringTable.DateTimeFormat()), whose FormatException the preview shows in a message
        // box (ExportImportTests.ResultPrintsToPrintPreviewUntilTheHiddenDateFormat checks that stop).
        [Fact]
        public void PrintResultGridPreviewsTheGridReport()
        {
            using (QueryEditorForm editor = Run(out FilterableDataGrid grid))
            {
                Type pages = null;
                var user = new Timer { Interval = 100, Enabled = true };
                user.Tick += (sender, e) =>
                {
                    Form shown = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Visible && form.Modal);
                    if (shown is App.DataBagWizard.PrintWizardForm)
                    {
                        Get<Button>(shown, "btnNextPrint").PerformClick();
                    }
                    else if (shown is PrintPreviewDialog preview)
                    {
                        pages = Get<Delegate>(preview.Document, "PrintPage").Method.DeclaringType;
                        preview.Close();
                    }
                    else
                    {
                        shown?.Close();
                    }
                };
                Click(grid, WinSQL.Properties.Strings.PrintResultGrid);
                user.Dispose();
                Assert.Equal(typeof(Data.Generation.ReportPrinter), pages);
            }
        }

        // Quick math (option "Enable quick math"): releasing the mouse over two or more numbers of one column shows
        // the hint over the main window's bottom-right corner; a selection across columns shows none. The hint's
        // text is the hidden resource Resources.QuickMath (key LazyStringTable.bM()) filled with figures formatted
        // by the hidden LazyStringTable.zZ(), so it reads blank here.
        [Fact]
        public void QuickMathHintForOneColumnOfNumbers()
        {
            var options = App.History.AppSettings.GetInstance().LoadPreferences();
            options.z(true);
            using (QueryEditorForm editor = Run(out FilterableDataGrid grid))
            {
                var hint = global::Dialogs.HintForm.GetInstance();
                hint.Hide();
                var mouseUp = typeof(QueryEditorForm).GetMethod("OnResultMouseDown", Any);
                grid.ClearSelection();
                grid[1, 0].Selected = true;
                grid[0, 1].Selected = true;
                mouseUp.Invoke(editor, new object[] { grid, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                Assert.False(hint.Visible);
                grid.ClearSelection();
                grid[1, 0].Selected = true;
                grid[1, 2].Selected = true;
                mouseUp.Invoke(editor, new object[] { grid, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                try
                {
                    Assert.True(hint.Visible);
                    var corner = global::Dialogs.MainForm.GetInstance().GetBottomRightLocation();
                    Assert.Equal(new System.Drawing.Rectangle(corner.X - 210, corner.Y - 125, 190, 105), hint.Bounds);
                }
                finally
                {
                    hint.Hide();
                    options.z(false);
                }
            }
        }
    }
}
