using System.Collections.Generic;
using App.Connections;
using WinSQL.Logic;

namespace App.DataBagWizard
{
    /// <summary>
    /// Gives the columns of a table (LookupForm asks the query editor for them).
    /// </summary>
    public delegate List<DBColumn> ColumnProvider(TableInfo table);
}
