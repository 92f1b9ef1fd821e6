using System;
using System.Linq;
using Xunit;

namespace App.Tests
{
    public class EditorTests
    {
        // Format SQL (the query editor's format action, and the record wizard's): keywords
        // upper-cased, each clause on a line of its own, INTO kept on the INSERT line.
        [Fact]
        public void FormatSqlPutsClausesOnTheirOwnLines()
        {
            string nl = Environment.NewLine;
            var formatter = new App.Connections.SqlFormatter("\"");
            Data.Generation.SqlScriptResult select = formatter.Analyze("select a, b from t where a = 1 order by b");
            Assert.False(select.GetHasErrors());
            Assert.Equal("SELECT a, b " + nl + "FROM t " + nl + "WHERE a = 1 " + nl + "ORDER BY b", select.GetFormattedSql());
            Assert.Equal("INSERT INTO t (a, b) " + nl + "VALUES (1, 'x')", formatter.Analyze("insert into t (a, b) values (1, 'x')").GetFormattedSql());
        }

        // A statement that does not parse is reported, and its text still comes back, so the
        // editor drops nothing when it appends the result.
        [Fact]
        public void FormatSqlReportsWhatDoesNotParse()
        {
            Data.Generation.SqlScriptResult result = new App.Connections.SqlFormatter("\"").Analyze("selec x frm");
            Assert.True(result.GetHasErrors());
            Assert.False(string.IsNullOrEmpty(result.ErrorMessage));
            Assert.Contains("x", result.GetFormattedSql());
        }

        // Scripts are split on a comment-stripped copy but cut from the original, so stripping
        // must keep every offset; "--" inside quotes is text, not a comment.
        [Fact]
        public void CommentRemovalKeepsOffsets()
        {
            string script = "select 1 -- one\n/* two */select '--x'";
            string stripped = App.Connections.SqlFormatter.GetInstance().B(script, true);
            Assert.Equal(script.Length, stripped.Length);
            Assert.Equal("select 1       \n         select '--x'", stripped);
        }

        // Running a script: it is cut into statements at delimiter lines ("GO" alone on a line,
        // any case); the word elsewhere in a statement does not cut it.
        [Fact]
        public void ScriptIsSplitAtDelimiterLines()
        {
            var batch = new App.Connections.BatchExecutor();
            var dialect = new App.History.DialectInfo { Text = "GO", IsCached = true };
            Assert.Equal(3, batch.FindMatches("select 1\nGO\nselect 'go' as go\n  go  \nselect 3", dialect));
            Assert.Equal("select 1", batch.GetSegment(0).Trim());
            Assert.Equal("select 'go' as go", batch.GetSegment(1).Trim());
            Assert.Equal("select 3", batch.GetSegment(2).Trim());

            // Read from a file with ";" ending statements: two on one line stay apart from the next line's.
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(file, "select 1; select 2;\nselect 3;\n");
            Assert.True(batch.Open(file));
            Assert.Equal(new[] { "select 1", "select 2", "select 3" }, batch.ReadLines(new App.History.DialectInfo { Text = ";" }).Select(s => s.Trim()));
            batch.Close();
            System.IO.File.Delete(file);
        }

        // Sorting the result grid: a numeric sort orders 9 before 10, clicking the same column
        // again reverses it, and a text sort (a third click, ascending again) compares characters.
        [Fact]
        public void ResultGridSortsByColumn()
        {
            var table = new global::Dialogs.ResultTable(2, 10);
            string[] values = { "10", "9", "100" };
            for (int row = 0; row < values.Length; row++)
            {
                table.SetCell(0, row, values[row]);
                table.SetCell(1, row, "row" + row);
            }
            var grid = new global::Controls.FilterableDataGrid(table);

            grid.ToggleSort(0, true);
            Assert.Equal(new[] { "9", "10", "100" }, Column(table, 0));
            Assert.Equal(new[] { "row1", "row0", "row2" }, Column(table, 1));
            grid.ToggleSort(0, true);
            Assert.Equal(new[] { "100", "10", "9" }, Column(table, 0));
            grid.ToggleSort(0, false);
            Assert.Equal(new[] { "10", "100", "9" }, Column(table, 0));

            // With the first column hidden, a sort of the first shown column sorts the column shown there.
            var hiding = new global::Controls.FilterableDataGrid(table);
            hiding.HideColumn(0);
            hiding.ToggleSort(0, false);
            Assert.Equal(new[] { "row0", "row1", "row2" }, Column(table, 1));
        }

        // A column hidden in the result grid is shown again when the grid is given a new result
        // (SetDataSource, as browsing another table does): every column of the new result is
        // listed, read and exported in its place.
        [Fact]
        public void ResultGridShowsEveryColumnOfANewResult()
        {
            var first = new global::Dialogs.ResultTable(2, 10);
            first.SetHeader("id", 0);
            first.SetHeader("name", 1);
            var grid = new global::Controls.FilterableDataGrid(first);
            grid.HideColumn(0);
            Assert.Equal(new[] { "name" }, grid.GetVisibleHeaders());

            var second = new global::Dialogs.ResultTable(2, 10);
            second.SetHeader("code", 0);
            second.SetHeader("city", 1);
            second.SetCell(0, 0, "7");
            second.SetCell(1, 0, "Paris");
            grid.SetDataSource(second);
            Assert.False(grid.HasHiddenColumns());
            Assert.Equal(new[] { "code", "city" }, grid.GetVisibleHeaders());
            Assert.Equal("7", grid.GetCellValue(0, 0));
        }

        // Copying from the result grid puts the selected cells on the clipboard, row by row, the
        // cells joined by the grid's separator.
        [Fact]
        public void ResultGridCopiesTheSelectedCells()
        {
            var table = new global::Dialogs.ResultTable(2, 10);
            table.SetHeader("id", 0);
            table.SetHeader("name", 1);
            table.SetCell(0, 0, "1");
            table.SetCell(1, 0, "a");
            table.SetCell(0, 1, "2");
            table.SetCell(1, 1, "b");
            using (var form = new System.Windows.Forms.Form())
            {
                var grid = new global::Controls.FilterableDataGrid(table);
                form.Controls.Add(grid);
                form.Show();
                grid.RefreshRowCount();
                grid.ClearSelection();
                grid[0, 1].Selected = true;
                grid[1, 1].Selected = true;
                grid.CopySelection(0);
                Assert.Equal("2" + Resources2.LazyStringTable.aL() + "b", System.Windows.Forms.Clipboard.GetText());

                // Copied as an HTML table, headers and values holding markup are HTML-encoded.
                table.SetCell(1, 1, "<b>");
                grid.CopySelection(global::Controls.FilterableDataGrid.ExportCurrentCell);
                Assert.Contains("&lt;b&gt;", System.Windows.Forms.Clipboard.GetText());
                Assert.DoesNotContain("<b>", System.Windows.Forms.Clipboard.GetText());
            }
        }

        // Trimming a result keeps its first rows.
        [Fact]
        public void TrimmedResultKeepsItsFirstRows()
        {
            var table = new global::Dialogs.ResultTable(1, 10);
            for (int row = 0; row < 5; row++)
            {
                table.SetCell(0, row, "r" + row);
            }
            table.TrimRows(3);
            Assert.Equal(new[] { "r0", "r1", "r2" }, Column(table, 0));
        }

        private static string[] Column(global::Dialogs.ResultTable table, int column)
        {
            return Enumerable.Range(0, table.RowCount()).Select(row => table.GetCell(column, row)).ToArray();
        }
    }
}
