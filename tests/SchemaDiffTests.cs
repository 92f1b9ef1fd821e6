using System;
using System.Linq;
using App.Connections;
using System.IO;
using System.Reflection;
using Dialogs;
using WinSQL.Logic;
using Xunit;
using static App.Tests.TestDb;

namespace App.Tests
{
    // Schema diff and data diff against the test data source AppTest: two schemas whose tables differ by one column
    // or by one row's value.
    public class SchemaDiffTests : IDisposable
    {
        private readonly string schema = "h10_" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly string folder = Path.Combine(Path.GetTempPath(), "h10tests_" + Guid.NewGuid().ToString("N"));

        public SchemaDiffTests()
        {
            WinSQL.Config.WinSqlPref.GetInstance().DisableJdbc = true;
            Directory.CreateDirectory(folder);
            Sql("create schema " + schema + "_a");
            Sql("create schema " + schema + "_b");
        }

        public void Dispose()
        {
            Sql("drop schema if exists " + schema + "_a cascade");
            Sql("drop schema if exists " + schema + "_b cascade");
            Directory.Delete(folder, true);
        }

        // WinSQL.Properties.Resources is a hidden resource: its placeholder is empty, so every lookup reads null, and
        // the report's cells made of those nulls end the comparison with a NullReferenceException. The test gives
        // it a resource manager that answers blanks, as the program's hidden strings read, to reach the comparison.
        private sealed class BlankResources : System.Resources.ResourceManager
        {
            public override string GetString(string name, System.Globalization.CultureInfo culture)
            {
                return string.Empty;
            }
        }

        // Answers each hidden resource key with the key's own name, so that the settings' elements are told apart.
        private sealed class NamedResources : System.Resources.ResourceManager
        {
            public override string GetString(string name, System.Globalization.CultureInfo culture)
            {
                return name;
            }
        }

        // A compare session whose settings root has a plain name (the schema diff's root is a hidden string). It keeps
        // the settings node that SaveSettings builds and hands it.
        private sealed class NamedSession : App.DataBagWizard.DiffSessionBase
        {
            internal System.Xml.XmlNode Written;

            protected override string GetSettingsRoot(bool rooted = true)
            {
                return rooted ? "/diff/" : "diff";
            }

            internal override void WriteExtraSettings(System.Xml.XmlDocument doc, System.Xml.XmlNode basenode)
            {
                Written = basenode;
            }
        }

        private static readonly FieldInfo resourceManager = typeof(WinSQL.Properties.Resources).GetField("resourceMan", BindingFlags.NonPublic | BindingFlags.Static);

        private static object Get(object target, string field)
        {
            return typeof(App.DataBagWizard.DiffSessionBase).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        private static void Set(object target, string field, object value)
        {
            typeof(App.DataBagWizard.DiffSessionBase).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        private static int CompareColumns(SchemaComparer comparer, TableInfo source, TableInfo target)
        {
            return (int)typeof(SchemaComparer).GetMethod("CompareTableColumns", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(comparer, new object[] { source, target, null });
        }

        [Fact]
        public void TheComparisonFindsTheColumnMissingInTheTarget()
        {
            Sql("create table " + schema + "_a.t (id int, name varchar(30), extra_col int)");
            Sql("create table " + schema + "_b.t (id int, name varchar(30))");
            Sql("create table " + schema + "_a.u (id int, same_col varchar(10))");
            Sql("create table " + schema + "_b.u (id int, same_col varchar(10))");
            Sql("create function " + schema + "_a.f(x int) returns int language sql as 'select x'");
            Sql("create function " + schema + "_b.f(x int) returns int language sql as 'select x'");
            Sql("create view " + schema + "_a.v as select 1 as x");
            Sql("create index t_id on " + schema + "_a.t (id)");
            Sql("create index t_name on " + schema + "_a.t (name)");
            Sql("create index t_name on " + schema + "_b.t (name)");
            resourceManager.SetValue(null, new BlankResources());
            var comparer = new SchemaComparer { SourceConnection = Params(), TargetConnection = Params() };
            try
            {
                Assert.True(comparer.ConnectBoth(), comparer.ErrorMessage);
                // The marks a report pass sets from the two labels (BuildReport).
                Set(comparer, "SourceLabel", "[same]");
                Set(comparer, "TargetLabel", "[differs]");
                var source = (Database3)Get(comparer, "SourceDatabase");
                var target = (Database3)Get(comparer, "TargetDatabase");
                TableInfo sourceT = source.FindTables(null, schema + "_a", "t", "TABLE", null).Single();
                TableInfo targetT = target.FindTables(null, schema + "_b", "t", "TABLE", null).Single();
                TableInfo sourceU = source.FindTables(null, schema + "_a", "u", "TABLE", null).Single();
                TableInfo targetU = target.FindTables(null, schema + "_b", "u", "TABLE", null).Single();

                // 0: a difference (extra_col has no counterpart), 1: the same columns.
                Assert.Equal(0, CompareColumns(comparer, sourceT, targetT));
                // The table's detail text marks the column as missing and the shared ones as the same.
                Assert.Matches(@"extra_col\W*\[differs\]", sourceT.Description);
                Assert.Matches(@"name\W*\[same\]", sourceT.Description);
                Assert.Equal(1, CompareColumns(comparer, sourceU, targetU));

                // The indexes: t_id has no counterpart in the target, so the table's indexes differ even though the
                // next index, t_name, is the same on both sides.
                Assert.Equal(2, sourceT.EnsureIndexes(source).Count);
                Assert.Equal(0, (int)typeof(SchemaComparer).GetMethod("CompareIndexes", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(comparer, new object[] { sourceT, targetT, null }));

                // The procedures' summary with only differences kept (IncludeProcedures): the procedure that is the
                // same on both sides is blanked out of it, and the report goes on.
                comparer.IncludeProcedures = true;
                Set(comparer, "SourceProcedures", source.FindProcedures(schema + "_a", null, null));
                Set(comparer, "TargetProcedures", target.FindProcedures(schema + "_b", null, null));
                var report = new System.Text.StringBuilder();
                Assert.True((bool)typeof(SchemaComparer).GetMethod("CompareProcedures", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(comparer, new object[] { report, null }));
                Assert.Equal("", ((System.Collections.Generic.List<ProcedureInfo>)Get(comparer, "SourceProcedures")).Single().Prefix);

                // A target list whose load failed after the source list loaded (left null): the procedures' and the
                // views' summaries are left out, and the report goes on.
                Set(comparer, "TargetProcedures", null);
                Assert.True((bool)typeof(SchemaComparer).GetMethod("CompareProcedures", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(comparer, new object[] { report, null }));
                Set(comparer, "SourceViews", source.FindTables(null, schema + "_a", null, "VIEW", null));
                Assert.NotEmpty((System.Collections.Generic.List<TableInfo>)Get(comparer, "SourceViews"));
                Assert.True((bool)typeof(SchemaComparer).GetMethod("CompareViews", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(comparer, new object[] { report, null }));
            }
            finally
            {
                comparer.CloseConnections();
                resourceManager.SetValue(null, null);
            }
        }

        // A schema diff saved with a source schema and no target schema, opened again on its connection page
        // (ConnectionPanel, with no connection made) and saved: the source schema is kept, and the empty target list
        // saves as no schema.
        [Fact]
        public void TheConnectionPageKeepsTheSavedSchema()
        {
            var comparer = new SchemaComparer();
            Set(comparer, "TargetFilter", schema + "_a");
            using (var page = new App.Editing2.ConnectionPanel(true))
            {
                page.LoadSettings(comparer);
                page.SaveSettings();
            }
            Assert.Equal(schema + "_a", Get(comparer, "TargetFilter"));
        }

        // Compare settings saved to a file and loaded again: each setting comes back into the field it was saved from.
        [Fact]
        public void TheSavedSettingsLoadIntoTheirOwnFields()
        {
            resourceManager.SetValue(null, new NamedResources());
            try
            {
                var saved = new NamedSession
                {
                    SourceConnection = Params(), TargetConnection = Params(),
                    SourceOwner = "owner", SourceSchema = "schema", SourceFilter = "filter", IncludeTriggers = true,
                    TargetOwner = "source side", TargetSchema = "target side", OutputFile = Path.Combine(folder, "report.html"),
                    TargetFilter = schema + "_a", TargetPath = schema + "_b", IncludeViews = true, IncludeProcedures = true
                };
                string file = Path.Combine(folder, "diff.xml");
                // The XML declaration's version is a hidden string too, which no key name answers: SaveSettings stops
                // there, after the settings node is built, and the test writes that node to the file.
                Assert.ThrowsAny<ArgumentException>(() => saved.SaveSettings(file));
                File.WriteAllText(file, saved.Written.OuterXml);

                var loaded = new NamedSession();
                Assert.True(loaded.LoadSettings(file), loaded.ErrorMessage);
                Assert.Equal(saved.OutputFile, loaded.OutputFile);
                Assert.Equal(saved.TargetFilter, loaded.TargetFilter);
                Assert.Equal(saved.TargetPath, loaded.TargetPath);
                Assert.Equal(saved.TargetOwner, loaded.TargetOwner);
                Assert.Equal(saved.TargetSchema, loaded.TargetSchema);
                Assert.Equal(saved.SourceOwner, loaded.SourceOwner);
                Assert.Equal(saved.SourceSchema, loaded.SourceSchema);
                Assert.Equal(saved.SourceFilter, loaded.SourceFilter);
                Assert.True(loaded.IncludeTriggers);
                Assert.True(loaded.IncludeViews);
                Assert.True(loaded.IncludeProcedures);
            }
            finally
            {
                resourceManager.SetValue(null, null);
            }
        }

        [Fact]
        public void TheDataDiffReportShowsTheChangedRowOnly()
        {
            Sql("create table " + schema + "_a.d (id int, v varchar(20))");
            Sql("create table " + schema + "_b.d (id int, v varchar(20))");
            Sql("insert into " + schema + "_a.d values (1, 'value_same'), (2, 'value_src')");
            Sql("insert into " + schema + "_b.d values (1, 'value_same'), (2, 'value_tgt')");
            resourceManager.SetValue(null, new BlankResources());
            try
            {
                var session = new App.Editing2.ComparisonOptions
                {
                    SourceConnection = Params(),
                    TargetConnection = Params(),
                    vv = Path.Combine(folder, "data.html")
                };
                var set = new App.DataBagWizard.FilterSet { Title = schema + "_a.d", Description = schema + "_b.d" };
                set.Criteria.Add(new App.DataBagWizard.FilterCriterion { Value = "id", IsNegated = true });
                set.Criteria.Add(new App.DataBagWizard.FilterCriterion { Value = "v", IsActive = true });
                session.apR.Add(set);

                Assert.True(session.RunComparison(null), session.ErrorMessage);
                string report = File.ReadAllText(session.vv);
                Assert.Contains("value_src", report);
                Assert.Contains("value_tgt", report);
                Assert.DoesNotContain("value_same", report);
            }
            finally
            {
                resourceManager.SetValue(null, null);
            }
        }
    }
}
