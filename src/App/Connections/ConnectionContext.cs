using System.Collections.Generic;
using Dialogs2;

namespace App.Connections
{
	/// <summary>
	/// Plain holder with no constructor or logic, so every field keeps its default until a caller
	/// assigns it.
	/// </summary>
	class ConnectionContext
	{
		internal bool IsReadOnly;
		internal WinSQL.Logic.ConnParamHolder ConnectionParams;
		internal bool IsConnected;
		internal List<ImportTable> ColumnDefinitions;
		internal string ServerName;
		internal string DatabaseName;
	}
}
