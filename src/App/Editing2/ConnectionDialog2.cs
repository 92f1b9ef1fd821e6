using System.Collections.Generic;
using System.Windows.Forms;
using App.Connections;
using App.Core;
using Controls;
using Dialogs2;
using Resources2;
using WinSQL.Logic;

namespace App.Editing2
{
	/// <summary>
	/// Asks for one of the two connections of a compare (ConnectionPanel): shows the connection
	/// dialog, connects what the user chose and lists that database's schemas. Outside scheduler
	/// mode the connected database stays open for the caller; in scheduler mode only the
	/// connection settings are kept and the database is closed once its schemas are read.
	/// </summary>
	public class ConnectionDialog2 : ICatalogDataSource
	{
		private readonly bool schedulerMode;
		private ConnParamHolder connection;
		private Database3 database;
		private List<string> schemas;

		public ConnectionDialog2(bool schedulerMode)
		{
			this.schedulerMode = schedulerMode;
		}

		/// <summary>
		/// Shows the connection dialog; returns the connection made, or null when none was.
		/// </summary>
		public ConnParamHolder ShowFor(IWin32Window owner, bool dsnBased)
		{
			ConnectionDialog dialog = new ConnectionDialog(this);
			dialog.ShowFor(owner, dsnBased);
			dialog.Dispose();
			return connection;
		}

		/// <summary>
		/// Called by the connection dialog with the user's choice.
		/// </summary>
		public bool Connect(ConnParamHolder connParams)
		{
			Database3 db = AppContext.CreateDatabase(AppContext.GetModeForDsn(connParams.Dsn));
			ColumnStatusBase status = db.Connect(connParams);
			if (!status.IsAcceptable(true))
			{
				Logger.ShowMessage(null, status.DisplayName, LazyStringTable.GetString520());
				return false;
			}
			db.LoadDataTypes(connParams.Plugin);
			connection = connParams;
			schemas = db.ListSchemaNames();
			if (schedulerMode)
			{
				db.Disconnect();
			}
			else
			{
				database = db;
			}
			return true;
		}

		/// <summary>
		/// The connected database; null in scheduler mode.
		/// </summary>
		public Database3 GetDatabase()
		{
			return database;
		}

		public List<string> GetSchemas()
		{
			return schemas;
		}
	}
}
