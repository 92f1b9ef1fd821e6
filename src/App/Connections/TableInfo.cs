/*
 * Holds the metadata of one database table or view, including owner, name, columns, keys, indexes
 * and triggers, and turns it into SQL text and readable descriptions. Columns, primary keys,
 * indexes and triggers are loaded lazily through the Database3 argument and cached in fields, so
 * the first Load or Ensure call reads from the database and later calls reuse the lists. Script
 * builders such as BuildCreateTableScript combine column lines, primary-key and foreign-key
 * statements and index statements, or hand over to enabled templates in ExportOptions. Each
 * foreign key carries a Parent flag that picks its side of a relation, and most relation helpers
 * filter on it. GetDefinitionKey and ParseDefinition round-trip the identifying fields as one
 * string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;

using App.Core;
using Controls;
using App.History;
using Dialogs;
using WinSQL.Logic;

namespace App.Connections
{

	/// <summary>
	/// Instances sort by qualified name through CompareTo. Most members expect OwnerName and
	/// TableName to be set first, either by the string constructor, by ParseDefinition or by direct
	/// assignment.
	/// </summary>
	public class TableInfo : IComparable<TableInfo>
	{
		public const string TableTypeName = "TABLE";
		public const string ViewTypeName = "VIEW";
		public const string SystemTableTypeName = "SYSTEM TABLE";

		/// <summary>
		/// A negative value means no count has been taken yet. CountRows fills it from a successful
		/// integer result and returns it on later calls unless a recount is requested.
		/// </summary>
		private long cachedRowCount = -1;
		/// <summary>
		/// Public copy that CountRows updates together with cachedRowCount; it stays -1 until a
		/// count succeeds.
		/// </summary>
		public long RowCount = -1;

		public string Catalog;
		public string DatabaseName;
		public string Description;
		/// <summary>
		/// Null until LoadColumns fetches the columns. Several builders read this field directly
		/// and treat null as not loaded rather than loading it themselves.
		/// </summary>
		public List<DBColumn> Columns;
		/// <summary>
		/// Each FkField's Parent flag tells which side of the relation this table is on.
		/// FindRelatedLinks treats a null list and an empty list as different states.
		/// </summary>
		public List<FkField> ForeignKeys;
		/// <summary>
		/// Loaded lazily: EnsureIndexes fills it once while it is null, and CreateIndexList
		/// replaces it with a fresh list.
		/// </summary>
		protected List<DBIndex> Indexes;
		/// <summary>
		/// Set only by ParseDefinition, and only after a five-part key has been read.
		/// </summary>
		public bool IsParsed;
		public string TableName;
		public long StoredSize;
		/// <summary>
		/// Null means the keys have not been fetched yet. EnsurePrimaryKeys always leaves it
		/// non-null, and empty when the table has no key or the fetch failed.
		/// </summary>
		public List<PkField> PrimaryKeys;
		public string Remarks;
		public string OwnerName;
		/// <summary>
		/// Cached by LoadTriggers, including an empty list after a failed or empty query.
		/// </summary>
		protected List<DbTrigger> Triggers;
		public string ObjectKind;
		/// <summary>
		/// Bit set read by DescribeFlags, where bits 1, 2 and 4 each add to the description.
		/// </summary>
		public int DependencyFlags;
		/// <summary>Name the query wizard gives the table in its SQL.</summary>
		public string Alias;

		private const string FieldSeparator = "|||";

		public TableInfo()
		{
		}

		/// <summary>
		/// Splits a dotted name into owner and table through FileHelper. How a name without a dot
		/// is split depends on those helpers.
		/// </summary>
		public TableInfo(string str)
		{
			TableName = FileHelper.GetSecondDotPart(str);
			OwnerName = FileHelper.GetFirstDotPart(str);
		}

		/// <summary>
		/// A null field is ignored, but the list is still created, so ForeignKeys becomes non-null
		/// even then.
		/// </summary>
		public void AddForeignKey(FkField field)
		{
			if (ForeignKeys == null)
				ForeignKeys = new List<FkField>();

			if (field != null)
				ForeignKeys.Add(field);
		}

		/// <summary>
		/// Duplicates are judged by FkField.Equals, and the first equal entry stops the add.
		/// </summary>
		public void AddForeignKeyIfAbsent(FkField field)
		{
			if (ForeignKeys == null)
				ForeignKeys = new List<FkField>();

			foreach (FkField f in ForeignKeys)
			{
				if (f.Equals(field))
					return;
			}

			ForeignKeys.Add(field);
		}

		/// <summary>
		/// Adds without a duplicate check, then logs the field name together with its
		/// DueToUniqueIndex and OnlyInModel flags.
		/// </summary>
		public void AddPrimaryKey(PkField field)
		{
			if (PrimaryKeys == null)
				PrimaryKeys = new List<PkField>();

			if (field != null)
			{
				PrimaryKeys.Add(field);
				Logger.WriteLog(Logger.LogLevel.Default, Resources2.LazyStringTable.CachedText1801() + QuoteQualifiedName(Resources2.LazyStringTable.GetString8()) + Resources2.LazyStringTable.GetString1534() + field.FieldName + Resources2.LazyStringTable.CachedText1802() + field.DueToUniqueIndex.ToString() + Resources2.LazyStringTable.GetString1545() + field.OnlyInModel.ToString());
			}
		}

		/// <summary>
		/// The duplicate test compares FieldName with case-sensitive string equality, so ID and id
		/// would both be kept.
		/// </summary>
		public void AddPrimaryKeyIfAbsent(PkField field)
		{
			if (PrimaryKeys == null)
				PrimaryKeys = new List<PkField>();

			foreach (PkField f in PrimaryKeys)
			{
				if (f.FieldName.Equals(field.FieldName))
					return;
			}

			PrimaryKeys.Add(field);
		}

		/// <summary>
		/// Discards any earlier index list and hands the new empty one to the caller to fill.
		/// </summary>
		public List<DBIndex> CreateIndexList()
		{
			Indexes = new List<DBIndex>();
			return Indexes;
		}

		/// <summary>
		/// Emits one statement per referenced table for the foreign keys where this table is the
		/// parent side. Returns an empty result when there are none.
		/// </summary>
		private string BuildForeignKeyScript(Database3 g)
		{
			if (ForeignKeys == null) return Resources2.LazyStringTable.GetString8();

			StringBuilder query = new StringBuilder();

			// hash of all db objects referenced in passed hashtable
			Hashtable otherTables = new Hashtable();
			IDictionaryEnumerator i;

			// table has foreign key, create hashtable key => value
			foreach (FkField field in ForeignKeys)
			{
				if (!field.Parent) continue; // we dont care about child relationships

				// Fields that point at the same other table are merged into one group, so a
				// composite key yields a single statement with its column lists joined in field
				// order.
				ColumnPairGroup doCorrelations = otherTables[field.GetOtherTableFullName()] as ColumnPairGroup;
				if (doCorrelations == null)
				{
					doCorrelations = new ColumnPairGroup();
					doCorrelations.LocalColumns = field.ThisFieldName;
					doCorrelations.ReferencedColumns = field.OtherFieldName;
				}
				else
				{
					doCorrelations.LocalColumns = doCorrelations.LocalColumns + Resources2.LazyStringTable.GetString1545() + g.QuoteIdentifiers(field.ThisFieldName, false);
					doCorrelations.ReferencedColumns = doCorrelations.ReferencedColumns + Resources2.LazyStringTable.GetString1545() + g.QuoteIdentifiers(field.OtherFieldName, false);
					// append new key/value to ones already there
					otherTables.Remove(field.GetOtherTableFullName());
				}

				// Hashtable.Add throws on an existing key, which is why a merged group is removed
				// first. The same group object is then added back.
				otherTables.Add(field.GetOtherTableFullName(), doCorrelations);
			}

			// Hashtable enumeration order is not defined, so statements for different referenced
			// tables can come out in any order.
			i = otherTables.GetEnumerator();
			while (i.MoveNext())
			{
				System.Collections.DictionaryEntry thisEntry = (System.Collections.DictionaryEntry)i.Entry;

				string thisKey = thisEntry.Key as string;
				ColumnPairGroup thisValue = thisEntry.Value as ColumnPairGroup;

				if (thisKey == null || thisValue == null)
					continue;

				// The leading header text is written once, before the first statement only.
				if (query.Length == 0)
					query.Append(Logger.NewLine).Append(Resources2.LazyStringTable.CachedText1803());

				// Each statement is preceded by the current connection profile's Text, placed
				// between line breaks.
				query.Append(Logger.NewLine).Append(AppSettings.GetInstance().GetConnectionProfile().Text).Append(Logger.NewLine);

				query.Append(Resources2.LazyStringTable.CachedText1804()).Append(g.QuoteIdentifiers(QuoteQualifiedName(Resources2.LazyStringTable.GetString8()), false)).Append(Logger.NewLine);
				query.Append(Resources2.LazyStringTable.CachedText1805()).Append(thisValue.LocalColumns).Append(Resources2.LazyStringTable.CachedText1806()).Append(g.QuoteIdentifiers(thisKey, false)).Append(Resources2.LazyStringTable.GetString1544()).Append(thisValue.ReferencedColumns).Append(Resources2.LazyStringTable.GetString1695());
			}

			// only return string if we actually have to perform correlation updates 
			return query.ToString();
		}

		/// <summary>
		/// Returns the fixed lead text, then every primary-key column rendered by
		/// GetFieldAsParam(forPks) and joined by a fixed text. Returns empty when no keys exist.
		/// Columns must already be loaded; otherwise GetPrimaryKeyColumns logs and only the lead
		/// text remains.
		/// </summary>
		protected string BuildPrimaryKeyClause(bool forPks = true)
		{
			if (PrimaryKeys == null || PrimaryKeys.Count == 0)
				return Resources2.LazyStringTable.GetString8();

			StringBuilder sb = new StringBuilder();
			sb.Append(Logger.NewLine).Append(Resources2.LazyStringTable.CachedText1807());

			List<DBColumn> theCols = GetPrimaryKeyColumns();
			for (int i = 0; i < theCols.Count; i++)
			{
				if (i > 0)
					sb.Append(Resources2.LazyStringTable.CachedText1808());
				sb.Append(theCols[i].GetFieldAsParam(forPks));
			}
			return sb.ToString();
		}

		/// <summary>
		/// The result is a bit set. It is 0 when compareThis is null or named differently. Bit 1
		/// means the names match, 2 means the column counts are equal, 4 means every column name is
		/// equal by position ignoring case, and 8 means every Datatype is equal too. Example: same
		/// names and count with one type different gives 1|2|4 = 7.
		/// </summary>
		public int CompareStructure(TableInfo compareThis)
		{
			int rc = 0;

			if (compareThis == null)
				return rc; // no name no cigar

			if (!compareThis.MatchesQualifiedName(QuoteQualifiedName(Resources2.LazyStringTable.GetString8())))
				return rc; // no name no cigar

			rc |= 1;

			// When either column list is null or empty, the result stays 1.
			if (!(Columns != null && Columns.Count > 0 && compareThis.Columns != null) || compareThis.Columns.Count == 0)
				return rc; // we have no columns to compare

			if (Columns.Count == compareThis.Columns.Count)
			{
				rc |= 2;// same number of cols 
			}
			else
			{
				// A different column count stops here, so bits 4 and 8 are only ever set together
				// with bit 2.
				return rc;
			}

			int dtypeCnt = 0;
			for (int i = 0; i < Columns.Count; i++)
			{
				DBColumn col_A = Columns[i];
				DBColumn col_B = compareThis.Columns[i];

				if (!col_A.ColumnName.Equals(col_B.ColumnName, StringComparison.CurrentCultureIgnoreCase))
				{
					// The first name mismatch returns without bit 4, even if later columns would
					// match.
					return rc; // mismatch colnames, no cigar
				}

				if (col_A.Datatype == col_B.Datatype)
				{
					dtypeCnt++;
				}
			}

			rc |= 4;// tables have same col names 

			if (dtypeCnt == Columns.Count)
				rc |= 8; // 100% col name & dtype match 

			return rc;
		}

		/// <summary>
		/// Loads columns on demand. A null column list produces the wrapper text with no column
		/// entries.
		/// </summary>
		public string ToXml(Database3 g)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(Resources2.LazyStringTable.CachedText1809());
			sb.Append(Resources2.LazyStringTable.CachedText1810()).Append(TableName).Append(Resources2.LazyStringTable.CachedText1811()).Append(OwnerName).Append(Resources2.LazyStringTable.CachedText1812());
			sb.Append(Resources2.LazyStringTable.CachedText1813());
			foreach (DBColumn col in LoadColumns(g) ?? new List<DBColumn>())
			{
				sb.Append(col.PrintAsXml());
			}
			sb.Append(Resources2.LazyStringTable.CachedText1814());
			return sb.ToString();
		}

		/**
		 * Generates the proper SQL to create this table based on the passed db options.
		 * If includeIndexes is true, the index statements are appended as well.
		 */
		public string BuildCreateTableScript(Database3 g, ExportOptions e, bool includeIndexes = false)
		{
			// An enabled create-table template replaces the built-in generation entirely.
			// includeIndexes then decides whether index statements follow.
			if (e?.CreateTableTemplate != null && e.CreateTableTemplate.IsEnabled)
				return RenderCreateTemplate(g, e, includeIndexes);

			StringBuilder createSql = new StringBuilder();
			try
			{
				createSql.Append(Resources2.LazyStringTable.CachedText1815()).Append(g.QuoteIdentifiers(QuoteQualifiedName(Resources2.LazyStringTable.GetString8()), true)).Append(Resources2.LazyStringTable.CachedText1816()).Append(DateTime.Now).Append(Logger.NewLine);
				createSql.Append(Resources2.LazyStringTable.GetString1693()).Append(g.QuoteIdentifiers(QuoteQualifiedName(Resources2.LazyStringTable.GetString8()), true)).Append(Resources2.LazyStringTable.CachedText1783()).Append(Logger.NewLine);

				List<DBColumn> columnsForCreateTable = LoadColumns(g);

				// generate columns needed
				// --------------------------------------
				EnsurePrimaryKeys(g);

				// Only a single-column key is marked inline on its column line; composite keys get
				// a separate statement below. Example: keys (A) mark column A inline, while keys
				// (A, B) mark nothing inline.
				PkField pk = (PrimaryKeys != null && PrimaryKeys.Count == 1) ? PrimaryKeys[0] : null;

				if (columnsForCreateTable != null)
				{
					foreach (DBColumn col in columnsForCreateTable)
					{
						// create col does not allow trailing comma
						if (col.ColumnNumber > 1)
						{
							// A separator goes before every column whose ColumnNumber exceeds 1,
							// so this list relies on column numbering starting at 1.
							createSql.Append(Resources2.LazyStringTable.GetString1545()).Append(Logger.NewLine);
						}
						createSql.Append(col.GenerateLineForCreateTable(g,
							pk != null && pk.FieldName.Equals(col.ColumnName, StringComparison.OrdinalIgnoreCase),
							false, false));
					}
				}
				else
				{
					// Missing columns are logged, and the script continues with no column lines.
					Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.CachedText1817() + QuoteQualifiedName(Resources2.LazyStringTable.GetString8()));
				}

				createSql.Append(Logger.NewLine).Append(Resources2.LazyStringTable.GetString1695());

				// build pkeys if any
				// --------------------------------------
				// dont print anything here if only one field is a key, in that case we will build this inline above.
				if (PrimaryKeys != null && PrimaryKeys.Count > 1)
				{
					// The composite key statement uses BuildPrimaryKeyList, which lists the keys
					// in PrimaryKeys order.
					StringBuilder sb = new StringBuilder();
					sb.Append(Resources2.LazyStringTable.CachedText1818()).Append(Logger.NewLine);
					sb.Append(Resources2.LazyStringTable.CachedText1804()).Append(g.QuoteIdentifiers(QuoteQualifiedName(Resources2.LazyStringTable.GetString8()), true)).Append(Resources2.LazyStringTable.CachedText1819()).Append(BuildPrimaryKeyList(g)).Append(Resources2.LazyStringTable.GetString1695());

					createSql.Append(Logger.NewLine).Append(AppSettings.GetInstance().GetConnectionProfile().Text).Append(Logger.NewLine).Append(sb);
				}

				// build foreign keys
				// --------------------------------------
				string other = BuildForeignKeyScript(g);
				if (!string.IsNullOrEmpty(other))
				{
					createSql.Append(other);
				}

				// indexes if any
				// --------------------------------------
				if (includeIndexes)
				{
					// The profile Text separates the table script from the index statements.
					createSql.Append(Logger.NewLine).Append(AppSettings.GetInstance().GetConnectionProfile().Text).Append(Logger.NewLine);
					createSql.Append(BuildIndexScript(g, e));
				}
			}
			catch (Exception e1)
			{
				// Any failure is logged, and the partial script built so far is still returned.
				Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.CachedText1820() + e1.Message + Resources2.LazyStringTable.CachedText1821() + e1.StackTrace);
			}

			return createSql.ToString();
		}

		/// <summary>
		/// Returns an empty string when no index list can be loaded. Indexes that
		/// MarkPrimaryKeyIndexes set to IsPk == 1 are left out. The profile Text goes between
		/// statements, not before the first one.
		/// </summary>
		private string BuildIndexScript(Database3 g, ExportOptions e)
		{
			if (EnsureIndexes(g) == null)
				return Resources2.LazyStringTable.GetString8();

			StringBuilder sb = new StringBuilder();

			List<DBIndex> indexes = EnsureIndexes(g);

			bool first = true;
			foreach (DBIndex index in indexes)
			{
				if (index.IsPk == 1)
					continue;

				if (first == true)
				{
					first = false;
				}
				else
				{
					sb.Append(Logger.NewLine).Append(AppSettings.GetInstance().GetConnectionProfile().Text).Append(Logger.NewLine);
				}

				sb.Append(index.GenerateCreateIndexStatement(g, this, e, false));
			}

			return sb.ToString();
		}

		/// <summary>
		/// Fills a definition with the quoted qualified name, the table name and the owner. The
		/// template generator expands it against the loaded data types and then wraps it using the
		/// generator's Position.
		/// </summary>
		private string RenderCreateTemplate(Database3 g, ExportOptions e, bool forExport)
		{
			IndexDefinition oo = new IndexDefinition();
			oo.Remark = QuoteQualifiedName(Resources2.LazyStringTable.GetString8());
			oo.Subject = TableName;
			oo.Name = OwnerName;

			IndexDefinition ooo = oo;

			string generatedSql = e.CreateTableTemplate.Generator.BuildColumnValues(ooo, null, g.LoadDataTypes(e));
			string generatedWithHeader = e.CreateTableTemplate.Generator.GenerateScript(g, generatedSql, e.CreateTableTemplate.Generator.Position);

			if (forExport)
			{
				// forExport carries includeIndexes from BuildCreateTableScript. When no index
				// statements result, the template output is returned unchanged.
				string sqlForIndexes = BuildIndexScript(g, e);
				if (string.IsNullOrEmpty(sqlForIndexes))
					return generatedWithHeader;

				StringBuilder sb = new StringBuilder();
				sb.Append(generatedWithHeader);
				sb.Append(sqlForIndexes);
				return sb.ToString();
			}

			return generatedWithHeader;
		}

		/// <summary>
		/// Returns empty when no options are passed or the alter template is disabled.
		/// </summary>
		public string RenderAlterTemplate(Database3 g, ExportOptions e)
		{
			if (e == null || !e.AlterTableTemplate.IsEnabled)
			{
				return Resources2.LazyStringTable.GetString8();
			}

			IndexDefinition oo = new IndexDefinition();
			oo.Remark = QuoteQualifiedName(Resources2.LazyStringTable.GetString8());
			oo.Subject = TableName;
			oo.Name = OwnerName;

			var ooo = oo;

			string generatedSql = e.AlterTableTemplate.Generator.BuildColumnValues(ooo, null, g.LoadDataTypes(e));
			int preservedMode = e.AlterTableTemplate.Generator.Position;
			// A Position below 1 is raised to 1, so the alter template always gets a mode of at
			// least 1, unlike the create template.
			if (preservedMode < 1)
				preservedMode = 1; // if not set

			string generatedWithHeader = e.AlterTableTemplate.Generator.GenerateScript(g, generatedSql, preservedMode);
			return generatedWithHeader;
		}

		/// <summary>
		/// Puts a fixed lead text before the quoted name. With prefix true, the primary-key clause
		/// is appended as well.
		/// </summary>
		public string GetQualifiedName(Database3 g, bool prefix = false)
		{
			string drop = Resources2.LazyStringTable.CachedText1822() + g.QuoteIdentifiers(QuoteQualifiedName(Resources2.LazyStringTable.GetString8()), false);
			if (!prefix)
				return drop;

			return drop + BuildPrimaryKeyClause(true);
		}

		/// <summary>
		/// Without a Database3 argument, the name is returned unquoted after the same lead text.
		/// </summary>
		public string GetDropStatement(Database3 g)
		{
			if (g == null)
				return Resources2.LazyStringTable.CachedText1823() + QuoteQualifiedName(Resources2.LazyStringTable.GetString8());

			return Resources2.LazyStringTable.CachedText1823() + g.QuoteIdentifiers(QuoteQualifiedName(Resources2.LazyStringTable.GetString8()), false);
		}

		/// <summary>
		/// Returns an INSERT INTO statement based on the passed params.
		/// </summary>
		/// <param name="g">The database object to use with the query</param>
		/// <param name="h">The string to be used as a prefix before constructing the sql string (usually set to a space)</param>
		/// <param name="i">Number of fields to be used for the query, if set to -1, all fields are used</param>
		/// <param name="j">True if you want to add the leading statement to the beginning of the generated sql</param>
		/// <param name="k">If true exclude auto incement fields from the query</param>
		/// <returns></returns>
		public string BuildColumnList(Database3 g, string h = " ", int i = -1, bool j = true, bool k = false)
		{
			// A null argument returns a fixed text instead of a statement.
			if (g == null)
				return Resources2.LazyStringTable.CachedText1824();

			StringBuilder sb = new StringBuilder();

			if (j)
			{
				sb.Append(Resources2.LazyStringTable.CachedText1825());
			}

			// Column names come from BuildColumnNames with the same limit i and the same
			// auto-increment skip k, so names and value slots line up one for one.
			sb.Append(g.QuoteIdentifiers(QuoteQualifiedName(Resources2.LazyStringTable.GetString8()), false)).Append(Resources2.LazyStringTable.CachedText1783()).Append(BuildColumnNames(g, i, true, false, k)).Append(Resources2.LazyStringTable.GetString1695()).Append(Logger.NewLine);

			sb.Append(Resources2.LazyStringTable.CachedText1826());

			StringBuilder sb2 = new StringBuilder();

			int curCol = 0;
			if (Columns != null)
			{
				foreach (DBColumn c in Columns)
				{
					if (k && c.IsAutoIncrement())
						continue;

					string heads;
					// perhaps overkill, but this will escape code for query like MS-Access does
					if (h.Equals(Resources2.LazyStringTable.GetString22()))
					{
						heads = (c.ActualDataType == null ? Resources2.LazyStringTable.GetString8() : c.ActualDataType.LiteralPrefix) +
							(c.ActualDataType == null ? Resources2.LazyStringTable.GetString8() : c.ActualDataType.LiteralSuffix);
					}
					else
					{
						heads = Resources2.LazyStringTable.GetString8();
					}

					// The first slot is the literal pair, or h when the pair is empty. Each later
					// slot is a separator, then h, then the pair. Example: h as a space with no
					// literal pair makes the first slot a single space.
					if (sb2.Length == 0)
					{
						sb2.Append(heads);
						if (sb2.Length == 0)
							sb2.Append(h);
					}
					else
					{
						sb2.Append(Resources2.LazyStringTable.GetString1576()).Append(h).Append(heads);
					}

					curCol++;
					// i counts only written columns, so skipped auto-increment columns do not use
					// up the limit.
					if (i > 0 && curCol >= i)
						break;
				}
			}
			else
			{
				// When columns are not loaded, a message text naming the table is returned instead
				// of a statement.
				return Resources2.LazyStringTable.CachedText1827() + QuoteQualifiedName(Resources2.LazyStringTable.GetString8());
			}

			sb.Append(sb2);
			sb.Append(Resources2.LazyStringTable.GetString1695());

			return sb.ToString();
		}

		/// <summary>
		/// h keeps or drops long columns through BuildColumnNames, and j appends the primary-key
		/// clause. i is passed on as countWithLiteralPrefixes.
		/// </summary>
		public string BuildInsertStatement(Database3 g, bool h = true, bool i = false, bool j = false)
		{
			string cols = BuildColumnNames(g, -1, h, i, false);
			// When no column qualifies or columns are not loaded, a fixed fallback text stands in
			// for the list.
			if (string.IsNullOrEmpty(cols))
				cols = Resources2.LazyStringTable.CachedText1828();

			string select = Resources2.LazyStringTable.CachedText1829() + cols + Logger.NewLine + Resources2.LazyStringTable.CachedText1830() + g.QuoteIdentifiers(QuoteQualifiedName(Resources2.LazyStringTable.GetString8()), false);
			if (!j)
				return select;

			return select + BuildPrimaryKeyClause(true);
		}

		/// <summary>
		/// Same shape as BuildInsertStatement, but the column list is the caller's names, each
		/// quoted, in the given order. A null or empty list uses the fallback text.
		/// </summary>
		public string BuildKeyClause(Database3 g, List<string> h, bool i = false)
		{
			StringBuilder cols = new StringBuilder();

			if (h == null || h.Count == 0)
			{
				cols.Append(Resources2.LazyStringTable.CachedText1828());
			}
			else
			{
				for (int curVal = 0; curVal < h.Count; curVal++)
				{
					if (curVal > 0)
					{
						cols.Append(Resources2.LazyStringTable.GetString1545());
					}
					cols.Append(g.QuoteIdentifiers(h[curVal], false));
				}
			}

			string select = Resources2.LazyStringTable.CachedText1829() + cols + Logger.NewLine + Resources2.LazyStringTable.CachedText1830() + g.QuoteIdentifiers(QuoteQualifiedName(Resources2.LazyStringTable.GetString8()), false);
			if (!i)
				return select;

			return select + BuildPrimaryKeyClause(true);
		}

		/// <summary>
		/// Built from three pieces: fixed text with the quoted name, a fixed line, and the
		/// primary-key clause, which is empty when the table has no keys.
		/// </summary>
		public string BuildTruncateScript(Database3 g)
		{
			StringBuilder updateStatement = new StringBuilder();

			updateStatement.Append(Resources2.LazyStringTable.CachedText1831()).Append(g.QuoteIdentifiers(QuoteQualifiedName(Resources2.LazyStringTable.GetString8()), false)).Append(Logger.NewLine);
			updateStatement.Append(Resources2.LazyStringTable.CachedText1832()).Append(Logger.NewLine);
			updateStatement.Append(BuildPrimaryKeyClause(true));

			return updateStatement.ToString();
		}

		/// <summary>
		/// Returns null when foreign keys were never set, and an empty list when the list exists
		/// but is empty. For every field on the requested side, each other table in allDBs whose
		/// owner and name match gets one RelationInfo. An empty OtherTableOwner matches any owner,
		/// so one field can yield several entries.
		/// </summary>
		public List<RelationInfo> FindRelatedLinks(bool parent, List<TableInfo> allDBs)
		{
			if (ForeignKeys == null)
				return null;

			List<RelationInfo> joins = new List<RelationInfo>();

			// no foreign keys, empty list
			if (ForeignKeys.Count == 0)
				return joins;

			foreach (FkField field in ForeignKeys)
			{
				foreach (TableInfo dbo in allDBs)
				{
					if (dbo == this)
						continue;

					if (field.Parent != parent)
						continue;

					if (dbo.MatchesOwnerAndName(field.OtherTableOwner, field.OtherTableName))
					{
						RelationInfo t = new RelationInfo();
						t.OwnerTable = dbo;
						t.IsQuoted = field.OnlyInModel;
						t.Alias = field.GetJoinTerm(null);
						joins.Add(t);
					}
				}
			}

			return joins;
		}

		/// <summary>
		/// Bit 1 sets the text, and bits 2 and 4 append to it. Example: flags 6 give the bit-2 text
		/// followed by the bit-4 text, while 0 gives a fixed text of its own.
		/// </summary>
		public string DescribeFlags()
		{
			if (DependencyFlags == 0)
				return Resources2.LazyStringTable.CachedText1833();

			string ret = Resources2.LazyStringTable.GetString8();

			if ((DependencyFlags & 1) == 1)
				ret = Resources2.LazyStringTable.GetString627();
			if ((DependencyFlags & 2) == 2)
				ret = ret + Resources2.LazyStringTable.CachedText1834();
			if ((DependencyFlags & 4) == 4)
				ret = ret + Resources2.LazyStringTable.CachedText1835();
			return ret;
		}

		/// <summary>
		/// Case-insensitive lookup. Returns null when the name is absent or columns are not loaded,
		/// and never loads them.
		/// </summary>
		public DBColumn FindColumn(string columnNameTarget)
		{
			return Columns?.FirstOrDefault(o => o.ColumnName.Equals(columnNameTarget, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// Cached after the first read. If ReadColumns returns null, the next call asks again.
		/// </summary>
		public List<DBColumn> LoadColumns(Database3 g)
		{
			if (Columns != null)
			{
				return Columns;
			}

			Columns = g.ReadColumns(this);
			return Columns;
		}

		/// <summary>
		/// Always returns a new list, empty when no foreign keys are set.
		/// </summary>
		public List<FkField> GetForeignKeysByParent(bool parent)
		{
			List<FkField> fields = new List<FkField>();
			if (ForeignKeys == null) return fields;

			foreach (FkField field in ForeignKeys)
			{
				if (field.Parent == parent)
				{
					fields.Add(field);
				}
			}

			return fields;
		}

		/// <summary>
		/// Joins the GetRelation output of each field on the requested side. A missing foreign-key
		/// list is logged and gives an empty string.
		/// </summary>
		public string GetRelationText(bool parent, bool includeOtherTable = true)
		{
			if (ForeignKeys == null)
			{
				Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.CachedText1836() + TableName);
				return Resources2.LazyStringTable.GetString8();
			}

			StringBuilder sb = new StringBuilder();
			foreach (FkField field in ForeignKeys)
			{
				if (field.Parent != parent)
					continue;

				if (sb.Length > 0)
				{
					sb.Append(Resources2.LazyStringTable.GetString1545());
				}

				sb.Append(field.GetRelation(includeOtherTable));
			}

			return sb.ToString();


		}

		/// <summary>
		/// Matches fields on the requested side whose other table name and owner equal dbObject's,
		/// using case-sensitive comparison. Each match is appended through its ToString.
		/// </summary>
		public string GetRelationTextTo(bool parent, TableInfo dbObject)
		{
			if (ForeignKeys == null)
			{
				Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.CachedText1836() + TableName);
				return Resources2.LazyStringTable.GetString8();
			}

			StringBuilder sb = new StringBuilder();
			foreach (FkField field in ForeignKeys)
			{
				if (field.Parent != parent)
					continue;

				if (field.OtherTableName.Equals(dbObject.TableName) &&
				    field.OtherTableOwner.Equals(dbObject.OwnerName))
				{
					if (sb.Length > 0)
					{
						sb.Append(Resources2.LazyStringTable.CachedText1808());
					}
					sb.Append(field);
				}
			}

			return sb.ToString();
		}


		/// <summary>
		/// Uses loaded columns only. With Columns null, FilterForeignKeyColumns logs and returns an
		/// empty list.
		/// </summary>
		public List<DBColumn> GetForeignKeyColumns()
		{
			return FilterForeignKeyColumns(Columns);
		}

		/// <summary>
		/// Returns a list of DBColumn objects that take part in a parent foreign key relation.
		/// </summary>
		/// <param name="h">List of DBColumn objects to search the foreign keys for.</param>
		/// <returns></returns>
		public List<DBColumn> FilterForeignKeyColumns(List<DBColumn> h)
		{
			List<DBColumn> pk = new List<DBColumn>();

			if (ForeignKeys == null)
			{
				return pk;
			}
			else if (h == null)
			{
				Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.CachedText1837() + QuoteQualifiedName(Resources2.LazyStringTable.GetString8()) + Resources2.LazyStringTable.CachedText1838());
				return pk;
			}

			// A column is added once per parent field that names it, so a column in two parent
			// keys appears twice. Output follows column order.
			foreach (DBColumn col in h)
			{
				foreach (FkField field in ForeignKeys)
				{
					if (!field.Parent)
						continue;

					// check for column name match
					if (col.ColumnName.Equals(field.ThisFieldName, StringComparison.OrdinalIgnoreCase))
					{
						pk.Add(col);
					}
				}
			}

			return pk;
		}

		// ------------------------------------------------
		// MEMBER FUNCTIONALITY
		// ------------------------------------------------

		public string QuoteQualifiedName(string q = "")
		{
			if (string.IsNullOrEmpty(OwnerName))
				return q + TableName + q;

			return q + OwnerName + q + Resources2.LazyStringTable.GetString1578() + q + TableName + q;
		}

		/// <summary>
		/// Exact, case-sensitive name match. Returns null when indexes are not loaded, and does not
		/// load them.
		/// </summary>
		public DBIndex FindIndex(string indexName)
		{
			return Indexes?.FirstOrDefault(o => o.Name.Equals(indexName));
		}

		/// <summary>
		/// Loads once while Indexes is null: it reads indexes, makes sure keys exist, then marks
		/// key indexes. The marking needs this order because it compares against PrimaryKeys.
		/// Returns whatever Indexes holds afterwards, which is null if the read left it unset.
		/// </summary>
		public List<DBIndex> EnsureIndexes(Database3 g)
		{
			if (Indexes == null)
			{
				g.ReadIndexes(this);
				EnsurePrimaryKeys(g);
				MarkPrimaryKeyIndexes(g);
			}

			return Indexes;
		}


		public List<DBColumn> GetPrimaryKeyColumns()
		{
			return FilterPrimaryKeyColumns(Columns, false);
		}

		/// <summary>
		/// Output follows PrimaryKeys order, with each key field adding every column whose name
		/// matches it ignoring case. Null keys give an empty list, and a null column list is
		/// logged.
		/// </summary>
		public List<DBColumn> FilterPrimaryKeyColumns(List<DBColumn> h, bool pkeysOnly = false)
		{
			List<DBColumn> pk = new List<DBColumn>();

			if (PrimaryKeys == null)
			{
				return pk;
			}
			else if (h == null)
			{
				Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.CachedText1839() + QuoteQualifiedName(Resources2.LazyStringTable.GetString8()) + Resources2.LazyStringTable.CachedText1838());
				return pk;
			}

			foreach (PkField field in PrimaryKeys)
			{
				bool fieldFound = false;
				foreach (DBColumn col in h)
				{
					if (field.DueToUniqueIndex && fieldFound)
						continue;

					// check for column name match
					if (col.ColumnName.Equals(field.FieldName, StringComparison.OrdinalIgnoreCase))
					{
						pk.Add(col);
					}

					if (pkeysOnly)
					{
						if (!field.DueToUniqueIndex)
							fieldFound = true;
					}
				}
			}

			return pk;
		}

		/// <summary>
		/// Returns the quoted key field names in PrimaryKeys order, joined by a fixed separator;
		/// empty when keys are null.
		/// </summary>
		public string BuildPrimaryKeyList(Database3 g)
		{
			if (PrimaryKeys == null)
				return Resources2.LazyStringTable.GetString8();

			StringBuilder sb = new StringBuilder();

			foreach (PkField field in PrimaryKeys)
			{
				if (sb.Length > 0)
				{
					sb.Append(Resources2.LazyStringTable.GetString1545());
				}
				sb.Append(g.QuoteIdentifiers(field.FieldName, false));
			}

			return sb.ToString();
		}

		/// <summary>
		/// Never returns null. Keys are fetched at most once through RefreshTable, and a failure is
		/// logged. If the list is still null it becomes empty, which also stops later calls from
		/// refreshing again.
		/// </summary>
		public List<PkField> EnsurePrimaryKeys(Database3 g)
		{
			if (PrimaryKeys != null)
				return PrimaryKeys;

			// we haven't set pkey yet??!?!?
			try
			{
				g.RefreshTable(this);
			}
			catch (Exception e)
			{
				Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.CachedText1840() + QuoteQualifiedName(Resources2.LazyStringTable.GetString8()) + Resources2.LazyStringTable.GetString1580() + e.Message);
			}

			// still null?!?!?
			Debug.Assert(PrimaryKeys != null);

			if (PrimaryKeys == null)
			{
				Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.CachedText1841() + QuoteQualifiedName(Resources2.LazyStringTable.GetString8()));
				PrimaryKeys = new List<PkField>();
			}

			return PrimaryKeys;
		}

		/// <summary>
		/// Returns the cached count unless executeRowCount is true. The result is the count on
		/// success, -1 when the query fails, and -2 when it returns no rows or a first cell that is
		/// not an integer. Example: a first cell of 42 caches and returns 42, and a later call with
		/// executeRowCount false returns 42 without a query.
		/// </summary>
		public long CountRows(Database3 g, ExportOptions e, bool executeRowCount, bool useDefaultQuery)
		{
			// row count already obtained
			if (!executeRowCount && cachedRowCount >= 0)
				return cachedRowCount;

			string generatedSql = null;
			// A row-count template is used when options are given and useDefaultQuery is false. An
			// empty template result falls back to a fixed query on the qualified name.
			if (e != null && !useDefaultQuery)
			{
				if (e.RowCountTemplate != null)
				{
					IndexDefinition oo = new IndexDefinition();
					oo.Remark = QuoteQualifiedName(Resources2.LazyStringTable.GetString8());
					oo.Owner = Resources2.LazyStringTable.GetString8();
					oo.Subject = TableName;
					oo.Name = OwnerName;

					IndexDefinition ooo = oo;
					generatedSql = e.RowCountTemplate.Generator.BuildColumnValues(ooo, null, g.LoadDataTypes(e));
				}
			}

			if (string.IsNullOrEmpty(generatedSql))
				generatedSql = Resources2.LazyStringTable.CachedText1842() + QuoteQualifiedName(Resources2.LazyStringTable.GetString8());

			IResultSet runThis = new ResultTable();
			List<DBColumn> l = new List<DBColumn>();
			runThis.SetQueryBundle(new QueryBundle(generatedSql, null));
			ColumnStatusBase m = g.ExecuteAndFill(runThis.GetQueryBundle(), runThis, l, -1);
			if (!m.IsAcceptable(true))
			{
				return -1;
			}

			// no row was returned
			int rows = runThis.RowCount();
			if (rows == 0)
				return -2;

			// Only the first cell of the first row is read.
			string countStr = runThis.GetCell(0, 0, false);

			// select count(*) returns a int/long, date of lastddl a string....
			if (long.TryParse(countStr, out var count))
			{
				cachedRowCount = count;
				RowCount = cachedRowCount; // store preserved copy
				return count;
			}

			return -2; // we just tried to run count on a non-integer result.  aka, date column
		}

		/**
		 * Builds a comma delimited query of column names used for inserting from this db object into itself
		 */
		public string BuildColumnNames(Database3 g, int max_cols = -1, bool includingBlobs = true, bool countWithLiteralPrefixes = false, bool stripAutoIncrements = false)
		{
			// wordWrap tracks only the text since the last break. Once it passes 80 characters, a
			// line break and a fixed text are inserted into cols and the tracker resets.
			StringBuilder cols = new StringBuilder();
			StringBuilder wordWrap = new StringBuilder();

			if (g == null)
				return Resources2.LazyStringTable.CachedText1824(); // should not happen, no construct given

            // Columns will be null if child exists but not open in explorer
            if (Columns == null)
            {
                Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.CachedText1843() + QuoteQualifiedName(Resources2.LazyStringTable.GetString8()));
                return Resources2.LazyStringTable.GetString8();
            }

			int i = 0;
			foreach (DBColumn col in Columns)
			{
				// With includingBlobs false, columns that IsLong reports past 32768 are skipped
				// and do not count toward max_cols.
				if (!includingBlobs && col.IsLong(32768))
					continue;

				if (stripAutoIncrements && col.IsAutoIncrement())
					continue;

				if (cols.Length == 0)
				{
					cols.Append(g.QuoteIdentifiers(col.ColumnName, false));
					wordWrap.Append(g.QuoteIdentifiers(col.ColumnName, false));
				}
				else
				{
					cols.Append(Resources2.LazyStringTable.GetString1545()).Append(g.QuoteIdentifiers(col.ColumnName, false));
					wordWrap.Append(Resources2.LazyStringTable.GetString1545()).Append(g.QuoteIdentifiers(col.ColumnName, false));
				}

				if (wordWrap.Length > 80)
				{
					wordWrap.Length = 0;
					cols.Append(Logger.NewLine).Append(Resources2.LazyStringTable.GetString74());
				}

				i++;
				// max_cols counts written columns; 0 or a negative value means no limit.
				if (max_cols > 0 && i >= max_cols)
					break;
			}

			return cols.ToString();
		}

		/// <summary>
		/// Returns the cached list when one is set. Null options return null without caching, so a
		/// later call with options still runs the query.
		/// </summary>
		public List<DbTrigger> LoadTriggers(Database3 g, ExportOptions e)
		{
			if (Triggers != null)
				return Triggers;

			if (e == null)
				return null;

			// The list is created before the query, so a failed or short result is cached as empty
			// and not retried.
			Triggers = new List<DbTrigger>();

			IndexDefinition analyzed = new IndexDefinition(this);
			string generated = e.TriggerTemplate.Generator.BuildColumnValues(analyzed, null, g.LoadDataTypes(e));
			if (string.IsNullOrEmpty(generated))
				return Triggers;

			IResultSet runThis = new ResultTable();
			List<DBColumn> l = new List<DBColumn>();

			runThis.SetQueryBundle(new QueryBundle(generated, null));
			ColumnStatusBase m = g.ExecuteAndFill(runThis.GetQueryBundle(), runThis, l, -1);

			if (!m.IsAcceptable(true))
			{
				Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.CachedText1844() + m.GetDisplayName());
				return Triggers;
			}

			// The result needs at least three columns, because name, type and script are read from
			// columns 0, 1 and 2.
			if (l.Count < 3)
			{
				Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.CachedText1845() + generated);
				return Triggers;
			}

			int rows = runThis.RowCount();
			for (int i = 0; i < rows; i++)
			{
				DbTrigger res = new DbTrigger();
				res.TriggerName = runThis.GetCell(0, i, false);
				res.TriggerType = runThis.GetCell(1, i, false);
				res.Script = runThis.GetCell(2, i, false);

				// Rows with the same name and type append their script to the first such trigger
				// in row order, so a body split over several rows is rejoined.
				DbTrigger existent = FindTrigger(Triggers, res);
				if (existent == null)
				{
					Triggers.Add(res);
				}
				else
				{
					existent.Script = existent.Script + res.Script;
				}
			}

			return Triggers;
		}

		/// <summary>
		/// Returns false when columns are not loaded.
		/// </summary>
		public bool HasAutoIncrementColumn()
		{
			if (Columns == null || Columns.Count == 0)
				return false;

			return Columns.Any(o => o.IsAutoIncrement());
		}

		/// <summary>
		/// True when the column is loaded and the driver reported it as nullable. Unknown columns
		/// count as not nullable.
		/// </summary>
		public bool IsColumnNullable(string columnName)
		{
			// The name is trimmed before the lookup, and Nullable must be exactly 1.
			DBColumn column = FindColumn(columnName.Trim());
			return column != null && column.Nullable == 1;
		}

		public bool HasPrimaryKeyField(string columnNameSource)
		{
			if (string.IsNullOrEmpty(columnNameSource) || PrimaryKeys == null || PrimaryKeys.Count == 0)
				return false;

			// The trimmed copy is matched ignoring case. Null or empty input and missing keys give
			// false.
			string copy = columnNameSource.Trim();

			return PrimaryKeys.Any(o => o.FieldName.Equals(copy, StringComparison.OrdinalIgnoreCase));
		}

		/**
		 * resets ourselves based on string passed as an arg as created by GetDefinitionKey()
		 */
		public bool ParseDefinition(string str)
		{
			if (string.IsNullOrEmpty(str))
				return false;

			// Expects exactly five parts in GetDefinitionKey order. Any part containing the
			// separator text yields more than five pieces, and parsing then fails with no field
			// changed.
			string[] data = str.Split(new string[] { Resources2.LazyStringTable.CachedText1846() }, StringSplitOptions.None);

			if (data.Length != 5)
				return false;

			DatabaseName = data[0];
			OwnerName = data[1];
			TableName = data[2];
			ObjectKind = data[3];
			Remarks = data[4];

			IsParsed = true;
			return true;
		}

		// return true if passed string matches the qualified name
		public bool MatchesQualifiedName(string lookFor)
		{
			// Splits the dotted text into owner and table through FileHelper, then matches the
			// same way MatchesOwnerAndName does.
			string tb = FileHelper.GetSecondDotPart(lookFor);
			string owner = FileHelper.GetFirstDotPart(lookFor);

			return MatchesOwnerAndName(owner, tb);
		}

		public bool MatchesNameInDialect(string b, Database3 g)
		{
			string jo = g.GetCatalogPart(b);
			string own = g.GetSchemaPart(b);
			return MatchesOwnerAndName(own, jo);
		}

		/// <summary>
		/// An empty owner c matches on the table name alone, ignoring case; otherwise both must
		/// match ignoring case. Example: (null, "orders") matches Orders under any owner.
		/// </summary>
		public bool MatchesOwnerAndName(string c, string tb)
		{
			if (string.IsNullOrEmpty(c))
			{
				return tb.Equals(TableName, StringComparison.OrdinalIgnoreCase);
			}
			else
			{
				return (c.Equals(OwnerName, StringComparison.OrdinalIgnoreCase) && tb.Equals(TableName, StringComparison.OrdinalIgnoreCase));
			}
		}

		/**
		 * Removes the Foreign Key relationship
		 */
		public bool RemoveMatchingForeignKey(bool isParent, RelationLine mr)
		{
			if (ForeignKeys == null)
				return false;

			if (ForeignKeys.Count == 0)
				return false;

			// iterate through foreign key fields 
			foreach (FkField field in ForeignKeys)
			{
				// Only foreign keys kept in the model alone can be removed, and only the first
				// match is removed.
				if (!field.OnlyInModel)
					continue;

				if (isParent)
				{
					// On the parent side the field is compared with the line's other column and
					// table; on the child side, with its this column and table. Both use
					// case-sensitive equality.
					if (field.OtherFieldName.Equals(mr.OtherColumn) &&
							field.GetOtherTableFullName().Equals(mr.OtherTable))
					{
						Logger.WriteLog(Logger.LogLevel.Default, Resources2.LazyStringTable.CachedText1847() + field.GetOtherTableFullName() + Resources2.LazyStringTable.GetString1578() + field.OtherFieldName + Resources2.LazyStringTable.CachedText1848() + QuoteQualifiedName(Resources2.LazyStringTable.GetString8()));
						ForeignKeys.Remove(field);
						// Returning right after Remove keeps the foreach from moving on over a
						// changed list, which would throw.
						return true;
					}
				}
				else
				{
					if (field.OtherFieldName.Equals(mr.ThisColumn) &&
							field.GetOtherTableFullName().Equals(mr.ThisTable))
					{
						Logger.WriteLog(Logger.LogLevel.Default, Resources2.LazyStringTable.CachedText1847() + field.GetOtherTableFullName() + Resources2.LazyStringTable.GetString1578() + field.OtherFieldName + Resources2.LazyStringTable.CachedText1848() + QuoteQualifiedName(Resources2.LazyStringTable.GetString8()));
						ForeignKeys.Remove(field);
						return true;
					}
				}
			}

			return false;
		}

		// find triggers with exact name and type
		private DbTrigger FindTrigger(List<DbTrigger> triggers, DbTrigger curTrigger)
		{
			// Any exception while comparing is logged and treated as no match, so the caller adds
			// the trigger as new.
			try
			{
				foreach (DbTrigger trig in triggers)
				{
					if (trig.GetNameWithType().Equals(curTrigger.GetNameWithType(), StringComparison.Ordinal))
						return trig;
				}
			}
			catch (Exception ex)
			{
				Logger.WriteLog(Logger.LogLevel.Persistent, Resources2.LazyStringTable.CachedText1849() + ex.Message);
			}

			return null;
		}

		// a str suitable for storage to map files
		public string GetDefinitionKey()
		{
			// Five fields joined by the same separator that ParseDefinition splits on; a null
			// field becomes an empty part.
			return DatabaseName + Resources2.LazyStringTable.CachedText1846() + OwnerName + Resources2.LazyStringTable.CachedText1846() + TableName + Resources2.LazyStringTable.CachedText1846() + ObjectKind + Resources2.LazyStringTable.CachedText1846() + Remarks;
		}

		/// <summary>
		/// Orders by qualified name, ignoring case under the current culture; dbObject must not be
		/// null.
		/// </summary>
		public int CompareTo(TableInfo dbObject)
		{
			// case insensitive compare
			return String.Compare(QuoteQualifiedName(Resources2.LazyStringTable.GetString8()), dbObject.QuoteQualifiedName(Resources2.LazyStringTable.GetString8()), StringComparison.CurrentCultureIgnoreCase);
		}

		public override string ToString()
		{
			return QuoteQualifiedName(Resources2.LazyStringTable.GetString8()) + Resources2.LazyStringTable.CachedText1850() + ObjectKind + Resources2.LazyStringTable.GetString21();
		}

		// marks which of the loaded indexes match the primary key
		private void MarkPrimaryKeyIndexes(Database3 g)
		{
			// Needs both indexes and keys; otherwise every index keeps its IsPk value.
			if (Indexes == null || Indexes.Count == 0 || PrimaryKeys == null || PrimaryKeys.Count == 0)
				return;

			foreach (DBIndex index in Indexes)
			{
				// IsPk 0 means not yet decided; 1 marks the key index and 2 any other index.
				if (index.IsPk != 0)
					continue; // keep only those that have not been calculated yet

				string pkAsString = FileHelper.RemoveWhitespace(BuildPrimaryKeyList(g));
				string colNames = FileHelper.RemoveWhitespace(index.ColNames);

				// Whitespace is stripped and case is ignored, but column order counts, so an index
				// listing the same columns in another order gets 2.
				if (string.IsNullOrEmpty(pkAsString) || string.IsNullOrEmpty(colNames))
					index.IsPk = 2;
				else index.IsPk = colNames.Equals(pkAsString, StringComparison.OrdinalIgnoreCase) ? 1 : 2;
			}
		}

		/// <summary>
		/// ORs bit 1 into key columns and bit 2 into parent foreign-key columns, so other bits are
		/// kept and a column in both ends with 3. Needs Columns loaded.
		/// </summary>
		public void MarkColumnFlags()
		{
			List<DBColumn> pkeys = GetPrimaryKeyColumns();
			foreach (DBColumn pk in pkeys)
			{
				pk.FieldOptions |= 1; // set PK state
			}

			pkeys = GetForeignKeyColumns();
			foreach (DBColumn fkey in pkeys)
			{
				fkey.FieldOptions |= 2; // set FKEY state
			}
		}

		/// <summary>
		/// Collects, for each referenced table, the local and referenced column lists that
		/// BuildForeignKeyScript writes out.
		/// </summary>
		private class ColumnPairGroup
		{
			public string ReferencedColumns;
			public string LocalColumns;
		}
	}
}
