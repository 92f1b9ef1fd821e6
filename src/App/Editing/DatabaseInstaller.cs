#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using System.Net;
using System.Web;
using System.Windows.Forms;
using System.Diagnostics;
using WinSQL.Logic;
using App.Connections;
using App.Core;
using App.History;
using Controls;
using Dialogs;
using Dialogs2;
using Data.Generation;
using Resources2;

#endregion

namespace App.Editing
{
	/// <summary>
	/// Debug routine that resets and reloads test tables from SQL script files in a fixed local
	/// folder.
	/// </summary>
	internal class DatabaseInstaller
	{
		Database3 fa;


		public void Initialize( Database3 c )
		{

			fa = c;
			RunSetupScripts();

		}


		public void RunSetupScripts()
		{
			string queryFile = "";
			// The setup script is chosen by the backend name; any other engine stops here before
			// any script runs.
			if ( fa.GetConnectionInfo().BackendRdbmsName.Contains( "Microsoft SQL Server" ) )
				queryFile = "sql_server.txt";
			else if ( fa.GetConnectionInfo().BackendRdbmsName.Contains( "MySql" ) )
				queryFile = "mysql.txt";
			else
				throw new OdbcException( "Unknown Database engine: " + fa.GetConnectionInfo().BackendRdbmsName );

			string query = System.IO.File.ReadAllText( @"C:/temp/" + queryFile );
			ColumnStatusBase ret = fa.ExecuteBundle( new QueryBundle( query, null ) );

			Debug.Assert( ret.IsAcceptable( true ), "ExecQuery failed: " + ret.DisplayName );

			// Each statement is closed before the next call reuses the connection.
			fa.CloseCursor();

			List<TableInfo> lstTables;
			try {
				lstTables = fa.FindTables( null, null, "fetest", "TABLE", null );

				// Exactly one table named fetest must exist; none or several ends the routine
				// after a log entry.
				if ( lstTables.Count != 1 ) {
					throw new OdbcException( "Could not find the required table" );
				}
			} catch ( OdbcException ex ) {
				Logger.A( null, LazyStringTable.aG() + ex.Message, LazyStringTable.ag() );
				return;
			}

			TableInfo oneTable = lstTables.ElementAt( 0 );
			List<DBColumn> columnsInUsersTable = fa.ReadColumns( oneTable );

			if ( columnsInUsersTable == null ) {
				return;
			}   //No Columns found

			foreach ( DBColumn oneColumn in columnsInUsersTable ) {
				Logger.A( oneColumn.PrintWithLength() );
			}

			// Order matters: tables are dropped before they are recreated, and created before rows
			// are inserted.
			DropAllTables();
			CreateAllTables();
			PopulateAllTables();

			string oneQuery = System.IO.File.ReadAllText( @"C:/temp/ddl.txt" );
			ret = fa.ExecuteBundle( new QueryBundle( oneQuery, null ) );
			Debug.Assert( ret.IsAcceptable( true ) );

			fa.CloseCursor();

			Logger.A( null, "DDLs loaded!", "Debug message" );

		}

		void CreateAllTables()
		{
			string query = System.IO.File.ReadAllText( @"C:/temp/ddl.txt" );
			List<DbColumnInfo> colQP = fa.CreateParameters( 2, null );
			// The statement is prepared with parameter info before values are uploaded; the upload
			// is skipped if preparation fails.
			ColumnStatusBase ret = fa.ExecuteStatement( query, colQP, true );

			if ( ret.IsAcceptable( true ) ) {
				IResultSet colPVL = new ResultTable();

				ret = fa.ExecuteWithParams( colPVL, colQP );
				Debug.Assert( ret.IsAcceptable( true ), "UploadParamValues failed: " +
					ret.DisplayName );
			}

			fa.CloseCursor();
		}


		void PopulateAllTables()
		{

			string query = System.IO.File.ReadAllText( @"C:/temp/q.sql" );

			ColumnStatusBase ret = fa.ExecuteBundle( new QueryBundle( query, null ) );
			Debug.Assert( ret.IsAcceptable( true ) );

			// The count returned from the result here is then used as the number of result
			// columns.
			short rowCount = fa.GetStatusCode( ret );
			Logger.A( "Row Count = " + rowCount.ToString() );


			List<DBColumn> columnsInUsersTable = fa.ReadResultColumns( rowCount );
			Int32 columnCount;
			for ( Int16 ctr = 0; ctr < rowCount; ctr++ ) {
				DBColumn oneColumn = columnsInUsersTable.ElementAt( ctr );
				Logger.A( oneColumn.PrintWithLength() );

			}

			columnCount = 1;
			// Fetches rows until the fetch status is no longer acceptable, which also covers the
			// end of the data.
			while ( true ) {
				ret = fa.FetchNextRow();
				if ( !ret.IsAcceptable( true ) )
					break;

				Int32 col;
				StringBuilder res = new StringBuilder( 32768 );
				for ( col = 0; col < rowCount; col++ ) {
					if ( columnCount == 4 && col == 1 ) {
						Logger.A( "just checking..." );
					}


					DBColumn oneColumn = columnsInUsersTable.ElementAt( col );
					CellValue oneResultItem = fa.GetCellValue( oneColumn );
					res.Append( oneResultItem.Value ).Append( LazyStringTable.aL() );
				}
				Logger.A( res.ToString() );
				columnCount++;
			}   //All records fetched

			/* Close the open statement */
			fa.CloseCursor();
		}

		public void ReportStatistics()
		{
			DateTime start = DateTime.Now;
			List<TableInfo> lstTables =
			fa.FindTables( null, null, null, "TABLE", null );


			StringBuilder comboContentStBldr = new StringBuilder( 32768 );
			foreach ( TableInfo oneTable in lstTables ) {
				oneTable.LoadColumns( fa );

				List<DBIndex> lstIndexes =
				oneTable.EnsureIndexes( fa );

			}

			lstTables = fa.FindTables( null, null, null, "VIEW", null );

			foreach ( TableInfo oneTable in lstTables ) {
				oneTable.LoadColumns( fa );
			}

			List<TableInfo> lstPROC =
			fa.FindTables( null, null, null, "P", null );

			foreach ( TableInfo oneProc in lstPROC ) {
				oneProc.LoadColumns( fa );
			}

			DateTime end = DateTime.Now;
			Console.WriteLine( "Length: " + comboContentStBldr.Length.ToString() +
				" Took: " + end.Subtract( start ).Seconds.ToString() + " Seconds" );
		}


		void DropAllTables()
		{
			string query = System.IO.File.ReadAllText( @"C:/temp/drop_4_1_objects.txt" );

			ColumnStatusBase ret = fa.ExecuteBundle( new QueryBundle( query, null ) );
			// A failed drop is only logged, so objects that do not exist yet do not stop the
			// reset.
			if ( !ret.IsAcceptable( true ) )
				Logger.A( ret.DisplayName );

			fa.CloseCursor();


			query = System.IO.File.ReadAllText( @"C:/temp/drop_4_2_objects.txt" );
			ret = fa.ExecuteBundle( new QueryBundle( query, null ) );
			if ( !ret.IsAcceptable( true ) )
				Logger.A( ret.DisplayName );

			fa.CloseCursor();


			query = System.IO.File.ReadAllText( @"C:/temp/drop_4_3_objects.txt" );
			ret = fa.ExecuteBundle( new QueryBundle( query, null ) );
			if ( !ret.IsAcceptable( true ) )
				Logger.A( ret.DisplayName );

			fa.CloseCursor();
		}

		public void Connect()
		{

			WinSQL.Logic.ConnParamHolder cph =
			new WinSQL.Logic.ConnParamHolder();

			cph.Dsn = "MyPgConn";
			cph.Uid = "Admin";
			cph.Pwd = "<password>";

			fa = App.Connections.AppContext.CreateDatabase(
				App.Connections.AppContext.CachingMode.aKc );


			ColumnStatusBase ret = fa.Connect( cph );
			if ( ret.IsAcceptable( true ) )
				ReportStatistics();

		}
	}
}
