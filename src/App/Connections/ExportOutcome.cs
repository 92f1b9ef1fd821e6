/*
 * Carries counts of restored tables, procedures and views, a status code and item paths from one
 * job.
 */
using System.Collections.Generic;

namespace App.Connections
{
	internal class ExportOutcome
	{
		internal string JobName;

		internal int TableSuccessCount;

		internal int ProcedureSuccessCount;

		internal int ViewSuccessCount;

		internal int TableTotal;

		internal int ProcedureTotal;

		internal int ViewTotal;

		internal int StatusCode;

		internal int PendingCount;

		internal List<string> ItemFiles;
	}
}
