using System;
using System.Linq;
using System.Windows.Forms;
using Controls;
using Dialogs;
using Xunit;

namespace App.Tests
{
    public class PartsTests
    {
        // The grid find box (002's SearchDialog, opened by MainForm/QueryEditorForm as FindDialog) searches the rows
        // after the current one, all columns, ignoring case by default, and makes the matching cell current.
        [Fact]
        public void FindDialogMovesToTheNextMatchingCell()
        {
            WithFindDialogOnCities((grid, dlg) =>
            {
                dlg.Controls.OfType<ComboBox>().Single().Text = "berlin";
                var find = (IButtonControl) dlg.AcceptButton;

                find.PerformClick();
                Assert.Equal(1, grid.CurrentCell.RowIndex);
                Assert.Equal(1, grid.CurrentCell.ColumnIndex);

                find.PerformClick();
                Assert.Equal(2, grid.CurrentCell.RowIndex);
            });
        }

        // Match case compares ordinally, and Up searches the rows before the current one.
        [Fact]
        public void FindDialogHonoursMatchCaseAndDirection()
        {
            WithFindDialogOnCities((grid, dlg) =>
            {
                var boxes = dlg.Controls.OfType<GroupBox>().ToList();
                var options = boxes.Single(b => b.Controls.OfType<CheckBox>().Any());
                var direction = boxes.Single(b => b.Controls.OfType<RadioButton>().Any());
                options.Controls.OfType<CheckBox>().Single(c => c.TabIndex == 1).Checked = true; // match case
                var text = dlg.Controls.OfType<ComboBox>().Single();
                var find = (IButtonControl) dlg.AcceptButton;

                text.Text = "berlin";
                find.PerformClick();
                Assert.Equal(2, grid.CurrentCell.RowIndex);

                direction.Controls.OfType<RadioButton>().Single(r => r.TabIndex == 0).Checked = true; // up
                text.Text = "Paris";
                find.PerformClick();
                Assert.Equal(0, grid.CurrentCell.RowIndex);
                Assert.Equal(1, grid.CurrentCell.ColumnIndex);
            });
        }

        // The key/value grid of the code generator shows one row per loaded entry and saves one entry per row, even
        // when the list it is given is empty.
        [Fact]
        public void RecordGridLoadsAndSavesOneRowPerEntry()
        {
            using (var grid = new RecordGrid())
            {
                grid.LoadRows(new System.Collections.Generic.List<Dialogs2.EntityBase> { new Dialogs2.ConnectionCredentials("a", "1"), new Dialogs2.ConnectionCredentials("b", "2") });
                Assert.Equal(2, grid.RowCount);
                Assert.Equal(2, grid.SaveRows().Count);

                grid.LoadRows(new System.Collections.Generic.List<Dialogs2.EntityBase>());
                Assert.Equal(0, grid.RowCount);
                Assert.Empty(grid.SaveRows());
            }
        }

        // A result grid of three people and their cities, in a window, with the find box shown for it.
        private static void WithFindDialogOnCities(Action<FilterableDataGrid, FindDialog> test)
        {
            var table = new ResultTable(2, 3);
            table.SetHeader("name", 0);
            table.SetHeader("city", 1);
            string[,] cells = { { "alice", "Paris" }, { "bob", "Berlin" }, { "carol", "berlin" } };
            for (int r = 0; r < 3; r++)
                for (int c = 0; c < 2; c++)
                    table.SetCell(c, r, cells[r, c]);
            using (var owner = new Form())
            {
                var grid = new FilterableDataGrid(table);
                owner.Controls.Add(grid);
                grid.RefreshRowCount();
                owner.Show();
                grid.CurrentCell = grid.Rows[0].Cells[0];
                using (var dlg = new FindDialog())
                {
                    dlg.ShowForGrid(grid, owner);
                    test(grid, dlg);
                }
            }
        }
    }
}
