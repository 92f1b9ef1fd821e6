/*
 * Holds six string properties describing an entry built from a table, and flattens them into a
 * seven-slot string row. The table constructor fills Remark, Subject and Name from a TableInfo,
 * and BuildRow later reads all six properties, putting one shared table string in place of any
 * that is still null.
 */
namespace App.Core
{
	using System;
	using System.Diagnostics;

	public class IndexDefinition
	{
		public IndexDefinition()
		{
		}

		public IndexDefinition(App.Connections.TableInfo table)
		{
			// A null table leaves every property null, so BuildRow falls back to the table string
			// for all six slots; Owner, Title and Version are never set here either way.
			if (table == null) return;
			Remark = table.QuoteQualifiedName(Resources2.LazyStringTable.GetString8());
			Subject = table.TableName;
			Name = table.OwnerName;
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string name;

		public string Name
		{
			get => name;
			set => name = value;
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string title;

		public string Title
		{
			get => title;
			set => title = value;
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string version;

		public string Version
		{
			get => version;
			set => version = value;
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string subject;

		public string Subject
		{
			get => subject;
			set => subject = value;
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string owner;

		public string Owner
		{
			get => owner;
			set => owner = value;
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string remark;

		public string Remark
		{
			get => remark;
			set => remark = value;
		}

		public string[] BuildRow()
		{
			// Slot 0 is never assigned and stays null; slots 1 to 6 hold Name, Subject, Remark,
			// Owner, Title and Version, so a caller reading the row must skip index 0.
			string[] array = new string[7];
			array[3] = Remark ?? Resources2.LazyStringTable.GetString8();
			array[4] = Owner ?? Resources2.LazyStringTable.GetString8();
			array[2] = Subject ?? Resources2.LazyStringTable.GetString8();
			array[6] = Version ?? Resources2.LazyStringTable.GetString8();
			array[5] = Title ?? Resources2.LazyStringTable.GetString8();
			array[1] = Name ?? Resources2.LazyStringTable.GetString8();
			return array;
		}

		// The obfuscated names of the setters above, in declaration order, as QueryEditorForm
		// calls them.
		public void A(string value) => Name = value;
		public void a(string value) => Title = value;
		public void B(string value) => Version = value;
		public void b(string value) => Subject = value;
		public void C(string value) => Owner = value;
		public void c(string value) => Remark = value;
	}
}
