/*
 * Contract for a database session context that exposes its session, open flag and options, opens
 * schemas, renders SQL, commits, and raises Connected and Disconnected events.
 */
using System;

namespace App.Sessions
{
	public interface IDatabaseContext
	{
		SessionHandle Session { get; }

		bool IsOpen { get; set; }

		SessionOptions Transaction { get; }

		void Attach(IDatabaseContext context);

		void Close();

		void Flush();

		ISchemaProvider OpenSchema(string name);

		string RenderSql(ISchemaProvider provider, string sql);

		void Reset();

		void Commit();

		event EventHandler Connected;

		event EventHandler Disconnected;
	}
}
