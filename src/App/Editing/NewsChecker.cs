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
					// flags 2 and 4.
					if ( ( availableOs > 0 ) && ( availableOs < 15 ) ) {
						// This OS flag must be one of the bits in the mask.
						if ( ( this.GetOsFlag() & availableOs ) == 0 )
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
