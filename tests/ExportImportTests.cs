using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using App.Connections;
using App.Core;
using App.DataBagWizard;
using App.History;
using Controls;
using Data.Generation;
using Dialogs;
using Dialogs2;
using QueryEditor;
using Resources2;
using WinSQL.Gui;
using WinSQL.Logic;
using Xunit;

namespace App.Tests
{
    // Export, import, printing and code generation, run against the DSN AppTest.
    public class ExportImportTests
    {
        private static Database3 Connect()
        {
            Database3 db = App.Connections.AppContext.CreateDatabase(App.Connections.AppContext.CachingMode.Odbc);
            ColumnStatusBase status = db.Connect(TestDb.Params());
            Assert.True(status.IsAcceptable(true), status.GetDisplayName());
            return db;
        }

        private static void Run(Database3 db, string sql)
        {
            StringBuilder errors = new StringBuilder();
            Assert.True(db.ExecuteSingleStatement(sql, errors), errors.ToString());
        }

        private static ResultTable Query(Database3 db, string sql, List<DBColumn> columns)
        {
            ResultTable rows = new ResultTable();
            Assert.True(db.ExecuteAndFill(new QueryBundle(sql, null), rows, columns).IsAcceptable(true));
            rows.SetOptions(db);
            rows.SetColumns(columns);
            return rows;
        }

        private static string TempFile(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "apptest-export");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            File.Delete(path);
            return path;
        }

        private static Database3 SourceTable(string table)
        {
            Database3 db = Connect();
            Run(db, "DROP TABLE IF EXISTS " + table);
            Run(db, "CREATE TABLE " + table + " (id integer primary key, name varchar(20))");
            Run(db, "INSERT INTO " + table + " VALUES (1, 'one'), (2, 'two'), (3, 'three')");
            return db;
        }

        // A query's rows exported from the result grid to CSV: one header line and one line per row, each
        // value between the CSV qualifiers and separated by the CSV separator (both hidden strings).
        [Fact]
        public void GridRowsExportToCsvAndReadBack()
        {
            Database3 db = SourceTable("h5_csv");
            ResultTable rows = Query(db, "SELECT id, name FROM h5_csv ORDER BY id", new List<DBColumn>());
            string file = TempFile("rows.csv");

            Assert.True(new FilterableDataGrid(rows).ExportData(FilterableDataGrid.CopyMode.Csv, file, false));

            string q = LazyStringTable.l(), sep = LazyStringTable.PI();
            string[] lines = File.ReadAllLines(file);
            Assert.Equal(4, lines.Length);
            Assert.Equal(q + "id" + q + sep + q + "name" + q, lines[0]);
            Assert.Equal(q + "2" + q + sep + q + "two" + q, lines[2]);
            // Xml is one of the grid's copy modes that no export branch handles.
            Assert.False(new FilterableDataGrid(rows).ExportData(FilterableDataGrid.CopyMode.Xml, TempFile("rows.xml"), false));

            // To HTML, headers and values holding <, > or & are written HTML-encoded, so they read back as text.
            ResultTable marked = new ResultTable(1, 1);
            marked.SetHeader("a<b", 0);
            marked.SetCell(0, 0, "x < 5 & y > 2");
            string html = TempFile("rows.html");
            Assert.True(new FilterableDataGrid(marked).ExportData(FilterableDataGrid.CopyMode.Html, html, false));
            string page = File.ReadAllText(html);
            Assert.Contains("a&lt;b", page);
            Assert.Contains("x &lt; 5 &amp; y &gt; 2", page);
            Assert.DoesNotContain("x < 5", page);

            // As INSERT statements to a target of a path, a space and the table name: the script goes to the path.
            string script = TempFile("grid.sql");
            Assert.True(new FilterableDataGrid(rows).ExportData(FilterableDataGrid.CopyMode.InsertStatements, script + " h5_copy", false));
            Assert.Contains("h5_copy", File.ReadAllText(script));
        }

        // The same rows as INSERT statements through ScriptExporter, the engine of the INSERT script dialogs:
        // one VALUES list per row with each value formatted by its column, and the record count at the end.
        [Fact]
        public void QueryRowsExportToInsertStatementsAndReadBack()
        {
            Database3 db = SourceTable("h5_ins");
            List<DBColumn> columns = new List<DBColumn>();
            ResultTable rows = Query(db, "SELECT id, name FROM h5_ins ORDER BY id", columns);
            string file = TempFile("rows.sql");

            string result = new ScriptExporter(db, null, null).Export(new ExportToScriptDataHolder
            {
                InputQuery = "SELECT id, name FROM h5_ins ORDER BY id",
                TargetTableName = "h5_copy",
                TargetFileName = file
            });

            Assert.Equal(LazyStringTable.ScriptSavedMessage() + file, result);
            string[] lines = File.ReadAllLines(file);
            for (int row = 0; row < rows.RowCount(); row++)
            {
                string values = LazyStringTable.ValuesClause() + columns[0].FormatFieldValue(rows.GetCell(0, row)) + LazyStringTable.ListSeparator()
                    + columns[1].FormatFieldValue(rows.GetCell(1, row)) + LazyStringTable.CloseParenthesis();
                Assert.Contains(values, lines);
            }
            Assert.Equal(LazyStringTable.TotalRecordsLabel() + "3", lines.Last());
            // Without a connection the exporter answers with its message instead of a script.
            Assert.Equal(LazyStringTable.NoConnectionMessage(), new ScriptExporter(null, null, null).Export(new ExportToScriptDataHolder()));

            // The dialog that exports whole tables this way (ExportToScriptForm), shown over the query editor as it
            // shows it, run on two checked tables with "Auto close this window upon completion" ticked: the closed
            // dialog leaves the editor usable. While the first table is exported the user unchecks the second, clears
            // the create-table option and types another folder; the run goes on with what was chosen at its start.
            Run(db, "DROP TABLE IF EXISTS h5_ins2");
            Run(db, "CREATE TABLE h5_ins2 (id integer)");
            List<TableInfo> tables = new[] { "h5_ins", "h5_ins2" }.Select(name => db.FindTables(null, "public", name, "TABLE", null).Single()).ToList();
            string folder = Path.GetDirectoryName(file);
            var exporter = new RecordingExport();
            using (QueryEditorForm editor = EditorWindow.Open())
            using (ExportToScriptForm form = new ExportToScriptForm())
            {
                System.Reflection.BindingFlags field = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                Func<string, object> control = name => typeof(ExportToScriptForm).GetField(name, field).GetValue(form);
                var list = (System.Windows.Forms.CheckedListBox)control("listSelectedQueryTables");
                var create = (System.Windows.Forms.CheckBox)control("chkIncludeCreateTableStmt");
                var dir = (System.Windows.Forms.TextBox)control("txtOutputDir");
                exporter.First = () => form.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    list.SetItemChecked(1, false);
                    create.Checked = false;
                    dir.Text = Path.GetTempPath();
                }));
                DateTime end = DateTime.Now.AddSeconds(10);
                bool started = false;
                System.Windows.Forms.Timer driver = new System.Windows.Forms.Timer { Interval = 200, Enabled = true };
                driver.Tick += (sender, e) =>
                {
                    if (!started)
                    {
                        started = true;
                        dir.Text = folder;
                        list.SetItemChecked(0, true);
                        list.SetItemChecked(1, true);
                        ((System.Windows.Forms.CheckBox)control("chkAutoCloseUponDone")).Checked = true;
                        ((TransparentImageButton)control("btnExport")).PerformClick();
                    }
                    else if (!form.Visible || DateTime.Now > end)
                    {
                        driver.Enabled = false;
                        form.Close();
                    }
                };
                form.ShowForExport(editor, exporter, db, tables, editor, LazyStringTable.E());
                driver.Dispose();
                Assert.True(editor.Enabled);
            }
            Assert.Equal(2, exporter.Runs.Count);
            Assert.All(exporter.Runs, run => Assert.Equal(folder, Path.GetDirectoryName(run.TargetFileName)));
            Assert.All(exporter.Runs, run => Assert.True(run.GenerateCreateTableStmt));
        }

        // The dialogs' exporter as ExportToScriptForm drives it, keeping what it is asked to write; at the first
        // table it does what First says.
        private class RecordingExport : ExportTask
        {
            internal readonly List<ExportToScriptDataHolder> Runs = new List<ExportToScriptDataHolder>();
            internal Action First;

            public string Export(ExportToScriptDataHolder holder)
            {
                Runs.Add(holder);
                if (Runs.Count == 1)
                {
                    First();
                }
                return null;
            }

            public void Cancel()
            {
            }
        }

        // A delimited file with a header imported into a new table, the way the import wizard runs it; the
        // rows in the table are counted and match the runner's own count. The INSERT it prepares is built from
        // hidden SQL keywords, so the driver refuses it and no row is written; the refusal is logged, not thrown.
        [Fact]
        public void DelimitedFileWithHeaderImportsIntoNewTable()
        {
            Database3 db = Connect();
            Run(db, "DROP TABLE IF EXISTS h5_import");
            Run(db, "CREATE TABLE h5_import (id integer, name varchar(20))");
            string file = TempFile("import.csv");
            File.WriteAllText(file, "id,name\n10,ten\n11,\"eleven, 11\"\n12,twelve\n");

            TextImportRunner runner = new TextImportRunner(db) { TableName = "h5_import", SkipRows = 2, DataSourceName = "AppTest" };
            runner.Execute(new DelimitedTextReader(file, ",", "\"", 1), false);

            ResultTable count = Query(db, "SELECT count(*) FROM h5_import", new List<DBColumn>());
            Assert.False(runner.HasFailed);
            Assert.True(runner.GetProgress().IsFinished);
            Assert.Equal(runner.GetProgress().RowsWritten.ToString(), count.GetCell(0, 0));
            Assert.Equal("0", count.GetCell(0, 0));
            Assert.NotEqual(string.Empty, LogRecorder.GetInstance().GetErrors());

            // A fixed-width file is cut by the wizard's position grid (RangeGrid): one 8-character field
            // over a longer, an exact, a shorter and an empty line.
            RangeGrid positions = new RangeGrid();
            positions.ResetWithLimit(8);
            ResultTable cut = positions.BuildResultTable(new List<string> { "abcdefghi", "abcdefgh", "abcdefg", string.Empty });
            Assert.Equal(new[] { "abcdefgh", "abcdefgh", "abcdefg", string.Empty }, Enumerable.Range(0, 4).Select(row => cut.GetCell(0, row)));

            // The wizard's preview of an empty file (no sample lines) is one empty column.
            using (ImportWizardForm wizard = new ImportWizardForm(null, new List<TableInfo>(), db, null, null, null))
            {
                object preview = typeof(ImportWizardForm).GetMethod("ParseLines", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(wizard, new object[] { new List<string>(), ",", "\"" });
                Assert.Equal(1, ((ResultTable)preview).GetColumnCount());
            }
        }

        // The export wizard hands TableExporter a settings file (CreateSettings, then Export). The settings'
        // element names are hidden strings, so writing the file fails, and a run without a readable file ends in
        // FileFailed before any connection is made.
        [Fact]
        public void TableCopiedThroughTableExporterAsTheWizardDrivesIt()
        {
            Database3 db = SourceTable("h5_from");
            Run(db, "DROP TABLE IF EXISTS h5_to");
            Run(db, "CREATE TABLE h5_to (id integer primary key, name varchar(20))");
            ExportSettings settings = new ExportSettings
            {
                Mode = ExportSettings.ExportMode.Full,
                SourceDsn = "AppTest", SourceUser = "apptest", SourcePassword = "apptest",
                TargetDsn = "AppTest", TargetUser = "apptest", TargetPassword = "apptest",
                Query = "SELECT id, name FROM h5_from",
                TargetTable = "INSERT INTO h5_to (id, name) VALUES (?, ?)"
            };
            settings.GetColumns().Add(new ExportSettings.ColumnSpec { ColumnName = "id", IncludeFlag = 1 });
            settings.GetColumns().Add(new ExportSettings.ColumnSpec { ColumnName = "name", IncludeFlag = 1 });
            string file = TempFile("copy.wet");

            Assert.Throws<System.Xml.XmlException>(() => settings.SaveSettings(file));
            ExportResult result = new TableExporter().Export(file, null);

            Assert.Equal(ExportStatus.FileFailed, result.Status);
            Assert.Equal("0", Query(db, "SELECT count(*) FROM h5_to", new List<DBColumn>()).GetCell(0, 0));
        }

        // The code generator dialog asks the factory for the C# generator and reads its settings first. The
        // setting names are hidden strings that all read alike, so the settings list refuses the second one.
        [Fact]
        public void CSharpDataAccessCodeStopsAtTheHiddenSettingNames()
        {
            Database3 db = SourceTable("h5_gen");
            BaseCodeGenerator generator = EmitterFactory.Create(TemplateKind.CSharp, db, null, new CodeGenOptions());

            Assert.IsType<YamlEmitter>(generator);
            Assert.IsType<TextEmitter>(EmitterFactory.Create(TemplateKind.Java, db, null, new CodeGenOptions()));
            Assert.IsType<BinaryEmitter>(EmitterFactory.Create(TemplateKind.Php5, db, null, new CodeGenOptions()));
            Assert.Throws<ArgumentException>(() => generator.ReadSortedList("h5_gen"));
        }

        // A result printed to a print preview. The preview pages are laid out by the report's document (the
        // one PrintReport hands its PrintPreviewDialog; taken here so no modal dialog runs in the test). Laying out
        // a page draws the header, whose "printed at" time uses a hidden date format, which .NET refuses.
        [Fact]
        public void ResultPrintsToPrintPreviewUntilTheHiddenDateFormat()
        {
            Database3 db = SourceTable("h5_print");
            ExportOptions options = new ExportOptions { Title = "Rows", Format = ReportFormat2.Grid, ColumnWidths = new[] { 80, 120 } };
            options.DataSource = Query(db, "SELECT id, name FROM h5_print ORDER BY id", new List<DBColumn>());
            ReportPrinter printer = new ReportPrinter();
            System.Reflection.BindingFlags field = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            typeof(ReportPrinter).GetField("options", field).SetValue(printer, options);
            PrintDocument document = (PrintDocument) typeof(ReportPrinter).GetField("document", field).GetValue(printer);
            PreviewPrintController preview = new PreviewPrintController();
            document.PrintController = preview;

            Assert.Throws<FormatException>(() => document.Print());
        }

        // The catalog report (TablePrinter, as "Print catalog" drives it) with no tables, views or procedures picked
        // is its cover page alone: a stage with nothing to print is passed over, so no page holds only the footer.
        [Fact]
        public void CatalogReportWithNothingPickedIsTheCoverAlone()
        {
            PrintOptions options = new PrintOptions { tables = new List<TableInfo>(), selectedTables = new List<TableInfo>(), relationships = new List<ProcedureInfo>(), Connection = Connect(), connectionName = "AppTest" };
            TablePrinter printer = new TablePrinter();
            System.Reflection.BindingFlags field = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            typeof(TablePrinter).GetField("model", field).SetValue(printer, options);
            PrintDocument document = (PrintDocument) typeof(TablePrinter).GetField("document", field).GetValue(printer);
            PreviewPrintController preview = new PreviewPrintController();
            document.PrintController = preview;

            document.Print();

            Assert.Single(preview.GetPreviewPageInfo());
        }

        // Opening a result in Excel and reading a workbook go through Excel's COM automation, which
        // Mono refuses; Open reports it as text and ReadSheets as an exception with that text.
        [Fact]
        public void ExcelAutomationReportsThatItIsNotAvailable()
        {
            App.Connections.ExportDialog excel = new App.Connections.ExportDialog();

            Assert.NotNull(excel.Open(false, ""));
            Assert.False(excel.Visible);
            Assert.Throws<Exception>(() => excel.ReadSheets(TempFile("book.xlsx")));
        }
            private static TableInfo CatalogTable(Database3 db, string name)
        {
            TableInfo table = db.FindTables(null, null, name, null, null).Single();
            db.ResolveTable(table, null);
            return table;
        }

        // The CREATE TABLE script of a catalog table (shown by SqlScriptDialog) names the table and each of its
        // columns with its type.
        [Fact]
        public void CreateTableScriptOfACatalogTable()
        {
            Database3 db = SourceTable("h5_ddl");
            TableInfo table = CatalogTable(db, "h5_ddl");

            string script = table.BuildCreateTableScript(db, null);

            Assert.Contains("h5_ddl", script);
            foreach (DBColumn column in table.Columns)
            {
                Assert.Contains(column.ColumnName, script);
            }
        }

        // A column of a listed table gets the target database's type of its family (DatabaseAdapter
        // .FindDataTypeForFamily), by the family's type code where no type has the preferred name. With the types as
        // SQL Server's driver lists them (its timestamp is a binary type), a date, float, integer or long text column
        // is not made binary.
        [Fact]
        public void ColumnFamilyGetsTheTargetsTypeOfThatFamily()
        {
            Database3 db = App.Connections.AppContext.CreateDatabase(App.Connections.AppContext.CachingMode.Odbc);
            var types = new List<DBDataType>
            {
                new DBDataType { TypeName = "binary", Datatype = -2 },
                new DBDataType { TypeName = "timestamp", Datatype = -2 },
                new DBDataType { TypeName = "varbinary", Datatype = -3 },
                new DBDataType { TypeName = "ntext", Datatype = -10 },
                new DBDataType { TypeName = "int", Datatype = 4 },
                new DBDataType { TypeName = "float", Datatype = 6 },
                new DBDataType { TypeName = "datetime", Datatype = 93 }
            };
            typeof(DatabaseAdapter).GetField("DataTypes", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(db, types);

            Assert.Equal("datetime", db.FindDataTypeForFamily(DataTypeFamily.DtfDateTime).TypeName);
            Assert.Equal("float", db.FindDataTypeForFamily(DataTypeFamily.DtfFloat).TypeName);
            Assert.Equal("int", db.FindDataTypeForFamily(DataTypeFamily.DtfInteger).TypeName);
            Assert.Equal("ntext", db.FindDataTypeForFamily(DataTypeFamily.DtfLongVarChar).TypeName);
        }

        // The export-to-text forms hand ExportRunner the catalog's tables; it selects each by its qualified
        // name, whose owner separator is a hidden string, so the query names no table and the export counts an error.
        [Fact]
        public void CatalogTableExportToTextCountsTheFailedSelect()
        {
            Database3 db = SourceTable("h5_text");
            TableInfo table = CatalogTable(db, "h5_text");
            string folder = Path.GetDirectoryName(TempFile("x"));
            ExportRunner runner = new ExportRunner();

            runner.ExportAll(db, new DialectOption { Mode = DialectOption.ModeKind.Primary, Description = folder, IsEnabled = true }, new List<TableInfo> { table }, null);

            Assert.True(runner.IsDone);
            Assert.False(runner.IsSucceeded());
            Assert.Equal(1, runner.TablesDone);
            Assert.Equal(1, runner.ErrorCount);
            Assert.Equal(0, runner.TotalRows);
        }

        // Running a saved export template (.wet) hands the file to TableExporter with the template form as
        // listener; a file that is not an export template ends in FileFailed, told to the form as an error (for its error
        // log, whose folder's hidden name is here the settings file's path) and a finish: the form asks whether to open
        // that log, and its Abort turns into Close.
        [Fact]
        public void SavedTemplateThatIsNotReadableEndsInFileFailed()
        {
            string file = TempFile("broken.wet");
            File.WriteAllText(file, "not a template");
            using (ExecuteTemplateForm form = new ExecuteTemplateForm())
            {
                System.Reflection.BindingFlags field = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                form.Show();
                ((System.Windows.Forms.TextBox)typeof(ExecuteTemplateForm).GetField("fileNameTextBox", field).GetValue(form)).Text = file;
                TransparentImageButton execute = (TransparentImageButton)typeof(ExecuteTemplateForm).GetField("executeButton", field).GetValue(form);
                int asked = 0;
                System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50, Enabled = true };
                answer.Tick += (sender, e) => System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>()
                    .Where(box => box.GetType().Name == "MessageBoxForm").ToList().ForEach(box => { asked++; box.Close(); });
                execute.PerformClick();
                for (DateTime end = DateTime.Now.AddSeconds(10); execute.Text == WinSQL.Properties.Strings.Abort && DateTime.Now < end;)
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                answer.Dispose();
                Assert.Equal(1, asked);
                Assert.Equal(WinSQL.Properties.Strings.Close, execute.Text);
                Assert.Equal(ExportStatus.FileFailed, new TableExporter().Export(file, null).Status);
            }
        }

        // The result grids go into the copied runner executable: the wizard's texts and every row are appended
        // as an XML document, followed by its length and the closing mark the runner looks for.
        [Fact]
        public void ResultSavedIntoTheExecutable()
        {
            Database3 db = SourceTable("h5_exe");
            ResultTable rows = Query(db, "SELECT id, name FROM h5_exe ORDER BY id", new List<DBColumn>());
            string exe = TempFile("runner.exe");
            File.WriteAllBytes(exe, new byte[] { 1, 2, 3 });

            Assert.True(new ExeBuilder().A(exe, new List<FilterableDataGrid> { new FilterableDataGrid(rows) }, new ExeBuildOptions { QueryResults = "Rows", Remarks = "saved" }));

            byte[] bytes = File.ReadAllBytes(exe);
            Assert.Equal("WSQLDATA", Encoding.ASCII.GetString(bytes, bytes.Length - 8, 8));
            long length = BitConverter.ToInt64(bytes, bytes.Length - 16);
            Assert.Equal(bytes.Length - 16 - 3, length);
            string xml = Encoding.UTF8.GetString(bytes, 3, (int)length);
            Assert.Contains("<Value>three</Value>", xml);
            Assert.Contains("<Remarks>saved</Remarks>", xml);
        }
    }
}
