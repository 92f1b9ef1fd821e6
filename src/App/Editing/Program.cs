/*
 * Starts the Windows Forms message loop on the single main form instance. Any exception that
 * escapes startup or the loop is caught and logged as an error with its stack trace, and then Main
 * returns.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using App.Core;
using Dialogs;

#endregion

namespace App.Editing
{
	#region Runtime Code

	/// <summary>
	/// Starting point of this application.
	/// </summary>
	internal static class Program
	{

		/// <summary>
		/// Main entry of WinSQL. 
		/// </summary>
		[STAThread]
		static void Main()
		{
			try {

				System.Windows.Forms.Application.EnableVisualStyles();
				// This must run before any window is created, and that holds here because the main
				// form is only built on the next line.
				System.Windows.Forms.Application.SetCompatibleTextRenderingDefault( false );
				System.Windows.Forms.Application.Run( MainForm.GetInstance() );

			} catch ( Exception ex ) {
				Logger.A( Logger.LogLevel.Error2, "Main Crashed: " + ex.Message + " StackTrace: " + ex.StackTrace );
			}
		}

	}


	#endregion
}
