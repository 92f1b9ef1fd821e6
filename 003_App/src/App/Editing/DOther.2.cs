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
	#region Runtime Code


<<<<<<< HEAD
=======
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
			ColumnStatusBase ret = fa.A( new QueryBundle( query, null ) );

			Debug.Assert( ret.IsAcceptable( true ), "ExecQuery failed: " + ret.DisplayName );

			// Each statement is closed before the next call reuses the connection.
			fa.H();

			List<TableInfo> lstTables;
			try {
				lstTables = fa.A( null, null, "fetest", "TABLE", null );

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
			List<DBColumn> columnsInUsersTable = fa.a( oneTable );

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
			ret = fa.A( new QueryBundle( oneQuery, null ) );
			Debug.Assert( ret.IsAcceptable( true ) );

			fa.H();

			Logger.A( null, "DDLs loaded!", "Debug message" );

		}

		void CreateAllTables()
		{
			string query = System.IO.File.ReadAllText( @"C:/temp/ddl.txt" );
			List<DbColumnInfo> colQP = fa.A( 2, null );
			// The statement is prepared with parameter info before values are uploaded; the upload
			// is skipped if preparation fails.
			ColumnStatusBase ret = fa.A( query, colQP, true );

			if ( ret.IsAcceptable( true ) ) {
				IResultSet colPVL = new ResultTable();

				ret = fa.A( colPVL, colQP );
				Debug.Assert( ret.IsAcceptable( true ), "UploadParamValues failed: " +
					ret.DisplayName );
			}

			fa.H();
		}


		void PopulateAllTables()
		{

			string query = System.IO.File.ReadAllText( @"C:/temp/q.sql" );

			ColumnStatusBase ret = fa.A( new QueryBundle( query, null ) );
			Debug.Assert( ret.IsAcceptable( true ) );

			// The count returned from the result here is then used as the number of result
			// columns.
			short rowCount = fa.A( ret );
			Logger.A( "Row Count = " + rowCount.ToString() );


			List<DBColumn> columnsInUsersTable = fa.A( rowCount );
			Int32 columnCount;
			for ( Int16 ctr = 0; ctr < rowCount; ctr++ ) {
				DBColumn oneColumn = columnsInUsersTable.ElementAt( ctr );
				Logger.A( oneColumn.PrintWithLength() );

			}

			columnCount = 1;
			// Fetches rows until the fetch status is no longer acceptable, which also covers the
			// end of the data.
			while ( true ) {
				ret = fa.h();
				if ( !ret.IsAcceptable( true ) )
					break;

				Int32 col;
				StringBuilder res = new StringBuilder( 32768 );
				for ( col = 0; col < rowCount; col++ ) {
					if ( columnCount == 4 && col == 1 ) {
						Logger.A( "just checking..." );
					}


					DBColumn oneColumn = columnsInUsersTable.ElementAt( col );
					CellValue oneResultItem = fa.A( oneColumn );
					res.Append( oneResultItem.A() ).Append( LazyStringTable.aL() );
				}
				Logger.A( res.ToString() );
				columnCount++;
			}   //All records fetched

			/* Close the open statement */
			fa.H();
		}

		public void ReportStatistics()
		{
			DateTime start = DateTime.Now;
			List<TableInfo> lstTables =
			fa.A( null, null, null, "TABLE", null );


			StringBuilder comboContentStBldr = new StringBuilder( 32768 );
			foreach ( TableInfo oneTable in lstTables ) {
				oneTable.C( fa );

				List<DBIndex> lstIndexes =
				oneTable.c( fa );

			}

			lstTables = fa.A( null, null, null, "VIEW", null );

			foreach ( TableInfo oneTable in lstTables ) {
				oneTable.C( fa );
			}

			List<TableInfo> lstPROC =
			fa.A( null, null, null, "P", null );

			foreach ( TableInfo oneProc in lstPROC ) {
				oneProc.C( fa );
			}

			DateTime end = DateTime.Now;
			Console.WriteLine( "Length: " + comboContentStBldr.Length.ToString() +
				" Took: " + end.Subtract( start ).Seconds.ToString() + " Seconds" );
		}


		void DropAllTables()
		{
			string query = System.IO.File.ReadAllText( @"C:/temp/drop_4_1_objects.txt" );

			ColumnStatusBase ret = fa.A( new QueryBundle( query, null ) );
			// A failed drop is only logged, so objects that do not exist yet do not stop the
			// reset.
			if ( !ret.IsAcceptable( true ) )
				Logger.A( ret.DisplayName );

			fa.H();


			query = System.IO.File.ReadAllText( @"C:/temp/drop_4_2_objects.txt" );
			ret = fa.A( new QueryBundle( query, null ) );
			if ( !ret.IsAcceptable( true ) )
				Logger.A( ret.DisplayName );

			fa.H();


			query = System.IO.File.ReadAllText( @"C:/temp/drop_4_3_objects.txt" );
			ret = fa.A( new QueryBundle( query, null ) );
			if ( !ret.IsAcceptable( true ) )
				Logger.A( ret.DisplayName );

			fa.H();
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


			ColumnStatusBase ret = fa.A( cph );
			if ( ret.IsAcceptable( true ) )
				ReportStatistics();

		}
	}
>>>>>>> main
	#endregion
	public static class RedrawHelper
	{
		/// <summary>
		/// Win32 WM_SETREDRAW message.
		/// </summary>
		private const int WmSetRedraw = 11;
		[System.Runtime.InteropServices.DllImport( "user32", EntryPoint = "SendMessage", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true )]
		private static extern IntPtr SendMessage( IntPtr hWnd, Int32 msg, Int32 wp, IntPtr lp );
		/// <summary>
		/// Disable Redrawing for a Control and its Child Controls.
		/// </summary>
		/// <param name="win32Window">Window that should stop repainting.</param>
		public static void SuspendRedraw( IWin32Window win32Window )
		{
			// wParam 0 stops repainting; ResumeRedraw must be called afterwards, since the window
			// stays frozen until then.
			SendMessage( win32Window.Handle, WmSetRedraw, 0, IntPtr.Zero );
		}

		/// <summary>
		/// Enable Redrawing for a Control and its Child Controls.
		/// </summary>
		/// <param name="win32Window">Window that should be repainted.</param>
		public static void ResumeRedraw( IWin32Window win32Window )
		{
			SendMessage( win32Window.Handle, WmSetRedraw, 1, IntPtr.Zero );
		}
	}
	internal class NewsChecker
	{

		private static NewsChecker instance;

		int pendingNewsId;

		private NewsChecker()
		{
		}

		/// <summary>
		/// Singleton get api instance.
		/// </summary>
		/// <returns>Api instance.</returns>
		internal static NewsChecker GetInstance()
		{
			// Lazily created without locking; this assumes it is only called from one thread.
			return instance ?? ( instance = new NewsChecker() );
		}

		int GetOsFlag()
		{
			// Returns a single-bit flag so it can be tested against the os bitmask in the news
			// XML.
			if ( Logger.MB == CheckState2.lw )
				return 1;
			else if ( Logger.MB == CheckState2.lX )
				return 2;
			else if ( Logger.MB == CheckState2.lx )
				return 4;
			else
				return 8;
		}

		/// <summary>
		/// Api to check news.
		/// </summary>
		/// <returns>Latest news.</returns>
		public string FetchNews()
		{
			// Every failure or no-news case returns an empty string, so callers cannot tell "no
			// news" from an error.
			if ( WinSQL.Config.WinSqlPref.GetInstance().DisableNews ) return "";

			try {
				//Get command for fetching latest news from XML.
				var xmlString = DownloadNewsXml();

				if ( string.IsNullOrEmpty( xmlString ) )
					return "";

				var c = new XmlDocument();
				c.LoadXml( xmlString );

				string strCommand = "NONE";
				var node = c.SelectSingleNode( "newsandversioninfo/control" );

				if ( node != null )
					strCommand = node.InnerText;

				if ( strCommand.Equals( "NONE", StringComparison.OrdinalIgnoreCase ) ) {
					Logger.A( "News Command = NONE" );
					return "";
				}
				if ( strCommand.Equals( "CHANGELICENSE",
					StringComparison.InvariantCultureIgnoreCase ) ) {
					Logger.A( "News Command = CHANGELICENSE" );

					//Remove the license from the stored settings.
					AppSettings.A().A( "",
						"",
						"" );
					AppSettings.A().d();
					return "";
				}
				if ( !strCommand.Equals( "LATESTVERSION",
					StringComparison.InvariantCultureIgnoreCase ) )
					return "";

				//Else fetch latest news and version info.
				node = c.SelectSingleNode( "newsandversioninfo/latestversion" );
				if ( node?.Attributes == null )
					return "";

				var lastNewsIdOnline = node.Attributes[ "lastnewsid" ].Value;
				int lastNewsId;
				if ( !int.TryParse( lastNewsIdOnline, out lastNewsId ) )
					return "";

				//Check if news and version info should be shown to this OS user.
				if ( node.Attributes[ "os" ] != null ) {
					int availableOs;
					int.TryParse( node.Attributes[ "os" ].Value, out availableOs );

					// Only masks from 1 to 14 are applied; 0, a value that fails to parse, or 15
					// and above means the news is shown on every OS. For example, os=6 matches the
					// flags 2 and 4 only when both bits are set, which a single flag never is.
					if ( ( availableOs > 0 ) && ( availableOs < 15 ) ) {
						// All bits of the mask must be present in this OS flag.
						if ( !( ( this.GetOsFlag() & availableOs ) == availableOs ) )
							return "";
					}
				}

				//Only return news that has not been shown yet.

				if ( lastNewsId > WinSQL.Config.WinSqlPref.GetInstance().LastNewsId ) //If new news
                {
					// The id is kept but not saved here; SaveLastNewsId stores it once the news
					// has been shown, so it can appear again if that never happens.
					pendingNewsId = lastNewsId;

					var message = node.InnerText;
					// The message is HTML-decoded first and then percent-decoded.
					message = HttpUtility.HtmlDecode( message );
					message = Uri.UnescapeDataString( message );
					return message;


				}

				return "";
			} catch ( Exception e ) {
				Logger.A( "News Exception: " + e.Message );
				return "";
			}

		}

		public void SaveLastNewsId()
		{
			// Does nothing unless FetchNews has found newer news.
			if ( pendingNewsId <= 0 ) return;

			//Update pref with new news id to all already viewed news.
			WinSQL.Config.WinSqlPref.GetInstance().LastNewsId = pendingNewsId;
			WinSQL.Config.WinSqlPref.GetInstance().Save();


		}
		/// <summary>
		/// Return news xml stream.
		/// </summary>
		/// <returns>News xml stream.</returns>
		public string DownloadNewsXml()
		{
			var theClient = new WebClient();
			theClient.Headers.Add( "Accept-Language",
				"ar,en-US;q=0.7;en;q=0.3" );

			// The versioninfo query value depends on the logger state.
			var trialType = Logger.c() ? "forum" : "wsq";

			var newsStreamUrl = SqlFragments.GetInstance().GetScriptHeader() +
								"versioninfo=" + trialType +
								"&homedir=" + AppSettings.A().e().ServerAddress +
								"&machinename=" + FileHelper.B() +
								"&host=" + Dns.GetHostName();

			var newsStream = theClient.OpenRead( newsStreamUrl );
			if ( newsStream == null )
				return "";

			var reader = new StreamReader( newsStream );

			var s = reader.ReadToEnd();
			newsStream.Close();
			reader.Close();

			// The raw XML is also written to a file when the first file path exists.
			if ( File.Exists( LazyStringTable.BA() ) )
				FileHelper.A( s, LazyStringTable.Ba(), false );

			return s;
		}
	}

}
