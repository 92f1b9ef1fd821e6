using System.Collections.Generic;
using System.Linq;
using App.Connections;
using Dialogs;
using Dialogs2;
using WinSQL.Logic;
using Xunit;

namespace App.Tests
{
    // The ODBC layer and the catalog model against the test DSN AppTest (local PostgreSQL), through the database the
    // program creates for an ODBC data source (AppContext.CreateDatabase, as QueryEditorForm does).
    public class DataAccessTests
    {
        private static Database3 Open()
        {
            Database3 db = AppContext.CreateDatabase(AppContext.CachingMode.Odbc);
            ColumnStatusBase status = db.Connect(new ConnParamHolder { Dsn = "AppTest", Uid = "apptest", Pwd = "apptest", Options = ConnParamHolder.AutoCommitOption });
            Assert.True(status.IsAcceptable(true), status.DisplayName);
            return db;
        }

        private static void Run(Database3 db, string sql)
        {
            ColumnStatusBase status = db.ExecuteBundle(new QueryBundle(sql));
            Assert.True(status.IsAcceptable(false), sql + ": " + status.DisplayName);
            db.CloseCursor();
        }

        private static List<string> ReadFirstColumn(Database3 db, string sql)
        {
            var rows = new ResultTable();
            ColumnStatusBase status = db.ExecuteAndFill(new QueryBundle(sql), rows, new List<DBColumn>());
            Assert.True(status.IsAcceptable(true), sql + ": " + status.ShortName);
            return Enumerable.Range(0, rows.RowCount()).Select(r => rows.GetCell(0, r)).ToList();
        }

        // A connection is made with good credentials and the driver's answer reaches the caller; wrong ones are
        // refused with the driver's message.
        [Fact]
        public void ConnectsWithGoodCredentialsAndRefusesWrongOnes()
        {
            Database3 db = Open();
            Assert.Equal("PostgreSQL", db.GetConnectionInfo().BackendRdbmsName);
            db.Disconnect();

            Database3 wrong = AppContext.CreateDatabase(AppContext.CachingMode.Odbc);
            ColumnStatusBase refused = wrong.Connect(new ConnParamHolder { Dsn = "AppTest", Uid = "apptest", Pwd = "wrong" });
            Assert.False(refused.IsAcceptable(true));
            Assert.Contains("password", refused.DisplayName);
        }

        // A script of two statements runs as one batch; the column names and rows of both results are read
        // back, the second one after moving to the next result.
        [Fact]
        public void RunsScriptOfTwoStatementsAndReadsRowsAndColumnNames()
        {
            Database3 db = Open();
            ColumnStatusBase status = db.ExecuteBundle(new QueryBundle("select 1 as first_col, 'abc' as second_col union all select 2, null; select 'x' as third_col"));
            Assert.True(status.IsAcceptable(true), status.DisplayName);

            List<DBColumn> columns = db.ReadResultColumns(db.GetStatusCode(status));
            Assert.Equal(new[] { "first_col", "second_col" }, columns.Select(c => c.ColumnName));
            var rows = new List<string>();
            while (db.FetchNextRow().IsAcceptable(true))
            {
                CellValue second = db.GetCellValue(columns[1]);
                rows.Add(db.GetCellValue(columns[0]).Value + "|" + (second.IsNull ? "NULL" : second.Value));
            }
            Assert.Equal(new[] { "1|abc", "2|NULL" }, rows);

            Assert.True(db.TryGetConnectionParts(out int _, out string error, out string _), error);
            columns = db.ReadResultColumns(db.GetStatusCode(status));
            Assert.Equal("third_col", columns.Single().ColumnName);
            Assert.True(db.FetchNextRow().IsAcceptable(true));
            Assert.Equal("x", db.GetCellValue(columns[0]).Value);
            db.CloseCursor();
            db.Disconnect();
        }

        // Error path: a failing statement comes back not acceptable, with the driver's message.
        [Fact]
        public void ReportsTheDriversMessageForAFailingStatement()
        {
            Database3 db = Open();
            ColumnStatusBase status = db.ExecuteBundle(new QueryBundle("select * from h1_no_such_table"));
            Assert.False(status.IsAcceptable(false));
            Assert.Contains("h1_no_such_table", status.DisplayName);
            db.CloseCursor();
            db.Disconnect();
        }

        // With auto-commit off a rolled-back insert is gone and a committed one is seen by another connection.
        [Fact]
        public void CommitsAndRollsBack()
        {
            Database3 db = Open();
            Run(db, "drop table if exists h1_tx");
            Run(db, "create table h1_tx (id int)");
            Assert.True(db.SetAutoCommit(false).IsAcceptable(true));
            Run(db, "insert into h1_tx values (1)");
            Assert.True(db.Rollback().IsAcceptable(true));
            Run(db, "insert into h1_tx values (2)");
            Assert.True(db.Commit().IsAcceptable(true));

            Database3 other = Open();
            Assert.Equal(new[] { "2" }, ReadFirstColumn(other, "select id from h1_tx"));
            other.Disconnect();
            db.SetAutoCommit(true);
            Run(db, "drop table h1_tx");
            db.Disconnect();
        }

        // The catalog of a table with a primary key, a foreign key and an index, of a view and of a function.
        [Fact]
        public void ReadsCatalogOfTableWithKeysAndIndex()
        {
            Database3 db = Open();
            Run(db, "drop view if exists h1_view");
            Run(db, "drop table if exists h1_child");
            Run(db, "drop table if exists h1_parent");
            Run(db, "create table h1_parent (id int primary key)");
            Run(db, "create table h1_child (id int primary key, parent_id int references h1_parent (id), name varchar(20))");
            Run(db, "create index h1_child_name on h1_child (name)");

            // As the catalog tree does: find the table, then resolve its columns and keys, then its indexes.
            TableInfo table = db.FindTables(null, "public", "h1_child", null, null).Single();
            Assert.Equal("public", table.OwnerName);
            db.ResolveTable(table, null);
            Assert.Equal(new[] { "id", "parent_id", "name" }, table.Columns.Select(c => c.ColumnName));
            Assert.Equal("id", table.PrimaryKeys.Single().FieldName);
            FkField fk = table.ForeignKeys.Single();
            Assert.Equal("parent_id", fk.ThisFieldName);
            Assert.Equal("h1_parent", fk.OtherTableName);
            Assert.Equal("id", fk.OtherFieldName);
            Assert.Contains(table.EnsureIndexes(db), i => i.Name == "h1_child_name" && i.ColNames == "name");

            // Views and procedures with their parameters (a null name pattern lists them all).
            Run(db, "create or replace view h1_view as select id from h1_child");
            Run(db, "create or replace function h1_add(a int, b int) returns int as 'select a + b' language sql");
            Assert.Equal("VIEW", db.FindTables(null, "public", "h1_view", "VIEW", null).Single().ObjectKind);
            ProcedureInfo procedure = db.FindProcedures("public", null, null).Single(p => p.TableName == "h1_add");
            Assert.Equal(new[] { "ReturnValue", "Input", "Input" }, db.ReadParameters(procedure).Select(c => c.ColumnType.ToString()));
            // h1_add's parameters have no defaults, so none of them carries one.
            Assert.All(db.ReadParameters(procedure), c => Assert.Null(c.DefaultValue));
            Run(db, "drop function h1_add(int, int)");
            Run(db, "drop view h1_view");

            Run(db, "drop table h1_child");
            Run(db, "drop table h1_parent");
            db.Disconnect();
        }

        // A table's catalog cache file (TableMetadata, the file ObjectCacheStore keeps per table) whose columns entry
        // cannot be read gives no columns, and the table's lists are still written over it by the same store.
        [Fact]
        public void CatalogCacheWithAnUnreadableColumnsEntryIsWrittenAgain()
        {
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
            System.IO.Directory.CreateDirectory(folder);
            var table = new TableInfo { TableName = "h1_cache", ObjectKind = "TABLE", Columns = new List<DBColumn> { new DBColumn { ColumnName = "id" } } };
            string name = table.QuoteQualifiedName(Resources2.LazyStringTable.E());
            string archive = (string)typeof(TableMetadata).GetMethod("GetArchivePath", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .Invoke(null, new object[] { folder, name, table.ObjectKind });
            // The columns entry, cut short, under the name that Load takes for columns.
            string entry = Resources2.LazyStringTable.po() + "columns.xml";
            string cut = System.IO.Path.Combine(folder, "cut.xml");
            System.IO.File.WriteAllText(cut, "<SerializedColumns><Columns>");
            var written = new PackageFile(archive);
            written.AddFile(cut, 'C', "");
            ((List<DatabaseObject>)typeof(PackageFile).GetField("pending", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .GetValue(written))[0].EntryName = entry;
            Assert.True(written.Commit(), written.ErrorMessage);
            try
            {
                var metadata = new TableMetadata(folder, name, table.ObjectKind);
                Assert.Null(metadata.GetColumns());

                metadata.Save(folder, table);

                var package = new PackageFile(archive);
                Assert.True(package.Open(), package.ErrorMessage);
                Assert.Contains(package.GetEntries(), e => e.KindCode == "C" && e.EntryName != entry);
            }
            finally
            {
                System.IO.Directory.Delete(folder, true);
            }
        }

        // A prepared statement takes its values through bound parameters (a null value is sent as SQL NULL) and
        // reports the rows it changed.
        [Fact]
        public void BindsParametersIncludingNull()
        {
            Database3 db = Open();
            Run(db, "drop table if exists h1_params");
            Run(db, "create table h1_params (id int, name varchar(20))");
            var parameters = new List<DbColumnInfo>
            {
                new QueryEditor.NativeTypeMapper { Datatype = 4, DisplaySize = 10 },
                new QueryEditor.NativeTypeMapper { Datatype = 12, DisplaySize = 20 },
            };
            ColumnStatusBase prepared = db.ExecuteStatement("insert into h1_params values (?, ?)", parameters, false);
            Assert.True(prepared.IsAcceptable(true), prepared.DisplayName);
            parameters[0].Handle = "7";
            parameters[1].Handle = "seven";
            ColumnStatusBase inserted = db.ExecuteWithParams(null, parameters);
            Assert.True(inserted.IsAcceptable(true), inserted.DisplayName);
            Assert.Equal(1, db.GetRowCount(inserted));
            parameters[0].Handle = "8";
            parameters[1].Handle = null;
            inserted = db.ExecuteWithParams(null, parameters);
            Assert.True(inserted.IsAcceptable(true), inserted.DisplayName);
            db.CloseCursor();

            Assert.Equal(new[] { "7:seven", "8:NULL" }, ReadFirstColumn(db, "select id || ':' || coalesce(name, 'NULL') from h1_params order by id"));
            Run(db, "drop table h1_params");
            db.Disconnect();
        }

        // A procedure call through the agent (a JDBC data source) gets its output parameters back after the reply's
        // four values (result-set flag, affected rows, parameter count, message), each parameter its own. The agent
        // is a separate program; a stand-in on a local port answers the call on the statement's open stream.
        [Fact]
        public void ProcedureCallThroughTheAgentBindsEachOutputParameter()
        {
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
                using (var tcp = new System.Net.Sockets.TcpClient("127.0.0.1", port))
                using (var agent = listener.AcceptTcpClient())
                {
                    // The agent's answer to the call waits on the stream before the call is sent.
                    var reply = new App.Core.ServerMessage(26);
                    reply.AddNumber(0);
                    reply.AddNumber(0);
                    reply.AddNumber(2);
                    reply.AddString("done");
                    reply.AddBytes(new DbColumnInfo { ColumnType = ColumnType.Output, Handle = "11" }.ToBytes());
                    reply.AddBytes(new DbColumnInfo { ColumnType = ColumnType.InputOutput, Handle = "22" }.ToBytes());
                    reply.C(agent.GetStream());

                    Database3 db = AppContext.CreateDatabase(AppContext.CachingMode.Jdbc);
                    ((DatabaseAdapter)db).IsConnected = true;
                    var statementClient = new App.Core.SocketClient(port);
                    var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                    typeof(App.Core.SocketClient).GetField("m_client", flags).SetValue(statementClient, tcp);
                    typeof(App.Core.SocketClient).GetField("m_stream", flags).SetValue(statementClient, tcp.GetStream());
                    db.GetType().GetField("activeClient", flags).SetValue(db, statementClient);
                    var parameters = new List<DbColumnInfo>
                    {
                        new DbColumnInfo { ColumnType = ColumnType.Output },
                        new DbColumnInfo { ColumnType = ColumnType.InputOutput, Handle = "2" },
                    };

                    ColumnStatusBase status = db.ExecuteWithParams(null, parameters);

                    Assert.True(status.IsAcceptable(true), status.DisplayName);
                    Assert.Equal("11", parameters[0].Handle);
                    Assert.Equal("22", parameters[1].Handle);

                    // A call whose result set comes without column descriptions (a dti count other than 1): the
                    // rows still fill as many columns as the count says.
                    reply = new App.Core.ServerMessage(26);
                    reply.AddNumber(1);
                    reply.AddNumber(0);
                    reply.AddNumber(0);
                    reply.AddString("done");
                    reply.C(agent.GetStream());
                    var rest = new System.IO.MemoryStream();
                    System.Action<int> writeInt = value => rest.Write(App.Core.ServerMessage.GetBytes(value), 0, 4);
                    System.Action<string> writeString = text =>
                    {
                        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(text);
                        writeInt(bytes.Length);
                        rest.Write(bytes, 0, bytes.Length);
                    };
                    writeInt(1);
                    writeString("rows");
                    writeInt(2);
                    writeInt(0);
                    rest.Write(new byte[] { 0, 0, 0, 0, 0, 0, 0, 1 }, 0, 8);
                    writeString("a");
                    writeString("b");
                    rest.Write(new byte[] { 255, 255, 255, 255, 255, 255, 255, 255 }, 0, 8);
                    rest.WriteTo(agent.GetStream());

                    var rows = new ResultTable();
                    status = db.ExecuteWithParams(rows, null);

                    Assert.True(status.IsAcceptable(true), status.DisplayName);
                    Assert.Equal(new[] { "a", "b" }, new[] { rows.GetCell(0, 0), rows.GetCell(1, 0) });
                }
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
