/*
 * Keeps one database table's catalog metadata (columns, key columns, foreign keys, constraints,
 * triggers and a cached row count) and builds script and query text, XML and a delimited key
 * string from it. Most lists start null and are filled lazily: LoadColumns, LoadKeyColumns,
 * GetConstraints and LoadTriggers ask the ICatalog once and keep what they get. Most Build methods
 * read the fields as they stand, so callers load first. GetConstraints must load key columns
 * before ResolveConstraintKinds runs, because constraints are classified by comparing them with
 * the joined key column names, and BuildConstraintScript then leaves the matched ones out.
 * Defining DEBUG here keeps the Debug.Assert call in LoadKeyColumns compiled in under any build
 * configuration.
 */
#define DEBUG

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using App.Dialogs;
using App.Search;
using App.Sessions;
using Localization;
using WinSQL.Logic;

namespace App
{
    /// <summary>
    /// One catalog object. A null list field means "not loaded yet", and several methods treat that
    /// differently from an empty list.
    /// </summary>
    public class DbTable
    {
        public const String TableType = "TABLE";
        public const String ViewType = "VIEW";
        public const String SystemTableType = "SYSTEM TABLE";

        /// <summary>
        /// Result of the last successful CountRows. The value -1 means no count has been stored
        /// yet; CountRows never stores its own -1 or -2 failure codes here.
        /// </summary>
        private long cachedRowCount = -1L;
        private const String FieldDelimiter = "|||";
        public String Caption;
        public String Server;
        public String Description;
        public List<DBColumn> Columns;
        public List<CacheKey> ForeignKeys;
        /// <summary>
        /// Filled by side effects of catalog.GetIndexes or through ResetConstraints. Once non-null,
        /// GetConstraints stops reloading.
        /// </summary>
        protected List<WhereClauseBuilder> Constraints;
        public Boolean IsParsed;
        public String TableName;
        public Int64 ObjectId;
        /// <summary>
        /// Once non-null, even if empty, LoadKeyColumns no longer calls catalog.Apply.
        /// </summary>
        public List<TableRef> KeyColumns;
        public String Remarks;
        public String SchemaName;
        public Int64 Length;
        protected List<TriggerInfo> Triggers;
        public String Owner;
        /// <summary>
        /// Bit flags read by DescribeFlags: bits 1, 2 and 4 each add a text, and 0 has a text of
        /// its own.
        /// </summary>
        public Int32 Options;

        public DbTable()
        {

        }

        /// <summary>
        /// Splits the full name into table and schema with Serializer.H and Serializer.g. These are
        /// the same two calls MatchesQualifiedName uses, so a table built from a name matches that
        /// name again.
        /// </summary>
        public DbTable(String full_source_table_name)
        {
            TableName = Serializer.H(full_source_table_name);
            SchemaName = Serializer.g(full_source_table_name);
        }

        /** Add the specified foreign key to the list of foreign keys */
        public void AddForeignKey(CacheKey foreign_key)
        {
            // The list is created even when foreign_key is null. After any call, ForeignKeys is
            // therefore non-null, which makes FindRelatedTables return a list instead of null and
            // stops BuildForeignKeyList from logging an error.
            if (ForeignKeys == null)
            {
                ForeignKeys = new List<CacheKey>();
            }

            if (foreign_key != null)
            {
                ForeignKeys.Add(foreign_key);
            }
        }

        /// <summary>
        /// Adds the key unless an entry already in the list is equal by CacheKey.Equals. It creates
        /// the list on first use, like AddForeignKey.
        /// </summary>
        public void AddForeignKeyIfAbsent(CacheKey foreign_key)
        {
            if (ForeignKeys == null)
            {
                ForeignKeys = new List<CacheKey>();
            }

            // Linear scan, so adding n keys this way costs O(n²) comparisons.
            foreach (CacheKey fkey in ForeignKeys)
            {
                if (fkey.Equals(foreign_key))
                {
                    return;
                }
            }
            ForeignKeys.Add(foreign_key);
        }

        public void AddKeyColumn(TableRef index)
        {
            // Creating the list here also stops a later LoadKeyColumns from asking the catalog for
            // key columns.
            if (KeyColumns == null)
            {
                KeyColumns = new List<TableRef>();
            }

            if (index != null)
            {
                KeyColumns.Add(index);
            }
        }

        /// <summary>
        /// Duplicates are judged by a case-sensitive Name() comparison, whereas HasKeyColumn
        /// ignores case. Keeping names unique matters because FilterKeyColumns adds a column once
        /// for each key entry it matches.
        /// </summary>
        public void AddKeyColumnIfAbsent(TableRef index)
        {
            if (KeyColumns == null)
            {
                KeyColumns = new List<TableRef>();
            }

            foreach (TableRef ix in KeyColumns)
            {
                if (ix.Name().Equals(index.Name()))
                {
                    return;
                }
            }
            KeyColumns.Add(index);
        }

        /// <summary>
        /// Replaces any loaded constraints with a fresh empty list and returns it so the caller can
        /// fill it. Because the field is now non-null, GetConstraints will not reload from the
        /// catalog.
        /// </summary>
        public List<WhereClauseBuilder> ResetConstraints()
        {
            Constraints = new List<WhereClauseBuilder>();
            return Constraints;
        }

        /// <summary>
        /// Groups the foreign keys whose IsQuoted() is true by FormatLabel(). It emits one
        /// statement per group, with that label (escaped) as the referenced table and the collected
        /// Name() and Table() lists.
        /// </summary>
        private string BuildForeignKeyScript(ICatalog catalog)
        {
            if (ForeignKeys == null)
            {
                return StringTable.GetString43();
            }

            StringBuilder resultSb = new StringBuilder();
            // Hashtable enumeration order is unspecified, so the groups may come out in a
            // different order from the keys in ForeignKeys.
            Hashtable ht = new Hashtable();
            foreach (CacheKey fkey in ForeignKeys)
            {
                if (!fkey.IsQuoted())
                {
                    continue;
                }

                // Example: keys A and B with the same FormatLabel build one group whose NameList
                // is A, then StringTable text 94, then B. TypeList collects their Table() values
                // the same way.
                ForeignKeyGroup group = ht[fkey.FormatLabel()] as ForeignKeyGroup;
                if (group == null)
                {
                    group = new ForeignKeyGroup {
                        NameList = fkey.Name(), 
                        TypeList = fkey.Table()
                    };
                }
                else
                {
                    group.NameList = group.NameList + StringTable.GetString94() + fkey.Name();
                    group.TypeList = group.TypeList + StringTable.GetString94() + fkey.Table();

                    // Hashtable.Add throws on an existing key, so the old entry is removed before
                    // the grown group is added back.
                    ht.Remove(fkey.FormatLabel());
                }
                ht.Add(fkey.FormatLabel(), group);
            }

            IDictionaryEnumerator de = ht.GetEnumerator();
            while (de.MoveNext())
            {
                DictionaryEntry entry = de.Entry;

                string referencedTable = entry.Key as string;
                ForeignKeyGroup keyGroup = entry.Value as ForeignKeyGroup;
                if (referencedTable == null || keyGroup == null)
                {
                    continue;
                }
                // The heading text 287 is written only once, before the first group.
                if (resultSb.Length == 0)
                {
                    resultSb.Append(Helpers.LineBreak).Append(StringTable.GetString287());
                }

                resultSb.Append(Helpers.LineBreak).Append(Search.AppContext.A().c().kH).Append(Helpers.LineBreak);
                resultSb.Append(StringTable.GetString288()).Append(catalog.Escape(QualifiedName(StringTable.GetString43()), false)).Append(Helpers.LineBreak);
                resultSb.Append(StringTable.GetString289()).Append(keyGroup.NameList).Append(StringTable.GetString290()).Append(catalog.Escape(referencedTable, false)).Append(StringTable.GetString93()).Append(keyGroup.TypeList).Append(StringTable.GetString251());
            }
            return resultSb.ToString();
        }

        /// <summary>
        /// Builds the key-parameter tail used by the header, select, delete and data builders. The
        /// prefix text 291 is followed by each key column's GetFieldAsParam, joined with text 292.
        /// </summary>
        protected string BuildKeyParameters(bool asParam = true)
        {

            // With no key columns, the whole tail is text 43, with no prefix.
            if (KeyColumns == null || KeyColumns.Count == 0)
            {
                return StringTable.GetString43();
            }

            StringBuilder result = new StringBuilder();
            result.Append(Helpers.LineBreak).Append(StringTable.GetString291());
            // Columns are taken from Columns in table order, not KeyColumns order. If Columns is
            // not loaded, FilterKeyColumns logs an error and returns an empty list, so only the
            // prefix is written.
            List<DBColumn> keyCols = GetKeyColumns();
            for (int k = 0; k < keyCols.Count; k++)
            {
                if (k > 0)
                {
                    result.Append(StringTable.GetString292());
                }

                result.Append(keyCols[k].GetFieldAsParam(asParam));
            }

            return result.ToString();
        }

        /** Compare this table against another one and return flags
         * describing how well they match.
         */
        public int CompareStructure(DbTable other)
        {
            // Grades are cumulative: 1 for the same qualified name, +2 for the same column count,
            // +4 when all column names match pairwise by position, +8 when all data types match as
            // well. For example, same name and count but a different second column name returns 3,
            // and a full match returns 15.
            int compat_grading = 0;
            
            if (other == null)
            {
                return compat_grading;
            }

            // The name is passed through MatchesQualifiedName, so the schema and table are
            // compared case-insensitively.
            if (!other.MatchesQualifiedName(QualifiedName(StringTable.GetString43())))
            {
                return compat_grading;
            }

            compat_grading += 1;

            if (Columns == null || Columns.Count == 0 || other.Columns == null || 
                other.Columns.Count == 0)
            {
                return compat_grading;
            }

            if (Columns.Count == other.Columns.Count)
            {
                compat_grading += 2;
            }
            else
            {
                return compat_grading;
            }

            // only the data type is compared, not its length
            int eqCount = 0;
            for (int k = 0; k < Columns.Count; k++)
            {
                DBColumn colA = Columns[k];
                DBColumn colB = other.Columns[k];

                // Columns are paired by position, so the same columns in another order stop the
                // grading at 3.
                if (!colA.ColumnName.Equals(colB.ColumnName, 
                                            StringComparison.CurrentCultureIgnoreCase))
                {
                    return compat_grading;
                }

                if (colA.Datatype == colB.Datatype)
                {
                    eqCount++;
                }
            }
            compat_grading += 4;

            if (eqCount == Columns.Count)
            {
                compat_grading += 8;
            }
            return compat_grading;
        }

        /// <summary>
        /// Columns come from LoadColumns, so they may be fetched from the catalog here. A null
        /// result is written as an empty column section.
        /// </summary>
        public string ToXml(ICatalog catalog)
        {
            StringBuilder v = new StringBuilder();
            v.Append(StringTable.GetString293());
            v.Append(StringTable.GetString294()).Append(TableName).Append(StringTable.GetString295()).Append(SchemaName).Append(StringTable.GetString296());
            v.Append(StringTable.GetString297());
            foreach (DBColumn col in LoadColumns(catalog) ?? new List<DBColumn>())
            {
                v.Append(col.PrintAsXml());
            }
            v.Append(StringTable.GetString298());
            return v.ToString();
        }

        /// <summary>
        /// If connection.FH.eH is set, the whole script comes from BuildCustomCreateScript.
        /// Otherwise it is built from a header, one line per column, a separate primary-key
        /// statement for composite keys, foreign keys and, if asked for, constraints.
        /// </summary>
        public string BuildCreateTableScript(ICatalog catalog, ConnectionInfo connection, bool includeConstraints = false)
        {
            if (connection != null && connection.FH != null && connection.FH.eH)
            {
                return BuildCustomCreateScript(catalog, connection, includeConstraints);
            }

            StringBuilder bi = new StringBuilder();

            bi.Append(StringTable.GetString299()).Append(catalog.Escape(QualifiedName(StringTable.GetString43()), true)).Append(StringTable.GetString300()).Append(DateTime.Now).Append(Helpers.LineBreak);
            bi.Append(StringTable.GetString301()).Append(catalog.Escape(QualifiedName(StringTable.GetString43()), true)).Append(StringTable.GetString268()).Append(Helpers.LineBreak);

            // Columns and key columns are loaded first, because every later step reads these
            // fields.
            List<DBColumn> columns = LoadColumns(catalog);
            LoadKeyColumns(catalog);

            // A single key column is marked inline on its own column line. Two or more key columns
            // instead get the separate statement written below.
            TableRef ix = (KeyColumns != null && KeyColumns.Count == 1) ? KeyColumns[0] : null;

            foreach (DBColumn col in columns)
            {
                // The separator goes before every column except the one with ColumnNumber 1, which
                // assumes column numbers start at 1 in list order.
                if (col.ColumnNumber > 1)
                {
                    bi.Append(StringTable.GetString94()).Append(Helpers.LineBreak);
                }
                bi.Append(col.GenerateLineForCreateTable(catalog, (ix != null && ix.Name().Equals(col.ColumnName, StringComparison.OrdinalIgnoreCase)), false, false));
            }
            bi.Append(Helpers.LineBreak).Append(StringTable.GetString251());

            if (KeyColumns != null && KeyColumns.Count > 1)
            {
                StringBuilder pk = new StringBuilder();

                pk.Append(StringTable.GetString302()).Append(Helpers.LineBreak);
                // The composite key lists the names in KeyColumns order, joined with text 94 by
                // JoinKeyColumnNames.
                pk.Append(StringTable.GetString288()).Append(catalog.Escape(QualifiedName(StringTable.GetString43()), true)).Append(StringTable.GetString303()).Append(JoinKeyColumnNames()).Append(StringTable.GetString251());

                bi.Append(Helpers.LineBreak).Append(Search.AppContext.A().c().kH).Append(Helpers.LineBreak).Append(pk);
            }

            string foreignKeyScript = BuildForeignKeyScript(catalog);
            if (!string.IsNullOrEmpty(foreignKeyScript))
            {
                bi.Append(foreignKeyScript);
            }

            // Constraint output is separated from the rest by the kH text, as the composite key
            // statement is.
            if (includeConstraints)
            {
                bi.Append(Helpers.LineBreak).Append(Search.AppContext.A().c().kH).Append(Helpers.LineBreak);
                bi.Append(BuildConstraintScript(catalog, connection));
            }
            return bi.ToString();
        }

        /// <summary>
        /// Emits each constraint's BuildFilterSql, with the kH separator only between emitted
        /// constraints. The first constraint that is not skipped gets no leading separator.
        /// </summary>
        private string BuildConstraintScript(ICatalog catalog, ConnectionInfo connection)
        {
            if (GetConstraints(catalog) == null)
            {
                return StringTable.GetString43();
            }

            StringBuilder script = new StringBuilder();

            List<WhereClauseBuilder> constraints = GetConstraints(catalog);
            bool isFirst = true;
            foreach (WhereClauseBuilder constraint_src in constraints)
            {

                // Ordinal 1 is set by ResolveConstraintKinds when a constraint's Operand equals
                // the joined key column names, so only the key-matching constraint is dropped.
                // Constraints left at 0, for example when no key columns are known, are emitted.
                if (constraint_src.Ordinal == 1) // skip system generated constraint name
                {
                    continue;
                }

                if (isFirst)
                {
                    isFirst = false;
                }
                else
                {
                    script.Append(Helpers.LineBreak).Append(Search.AppContext.A().c().kH).Append(Helpers.LineBreak);
                }

                script.Append(constraint_src.BuildFilterSql(catalog, this, connection, false));
            }

            return script.ToString();
        }

        /// <summary>
        /// Builds the script through connection.FH.eg from a SqlStringBuilder holding the qualified
        /// name, table name and schema. Unlike the standard path, any constraint script is appended
        /// directly with no kH separator.
        /// </summary>
        private string BuildCustomCreateScript(ICatalog catalog, ConnectionInfo connection, bool includeConstraints)
        {
            SqlStringBuilder builder = new SqlStringBuilder();
            builder.c(QualifiedName(StringTable.GetString43()));
            builder.b(TableName);
            builder.A(SchemaName);

            string template = connection.FH.eg.A(builder, (string[]) null, catalog.ListEntries());
            string script = connection.FH.eg.A(catalog, template, connection.FH.eg.B());
            if (includeConstraints)
            {
                string constraintScript = BuildConstraintScript(catalog, connection);
                if (string.IsNullOrEmpty(constraintScript))
                {
                    return script;
                }

                StringBuilder bi = new StringBuilder();
                bi.Append(script);
                bi.Append(constraintScript);
                return bi.ToString();
            }
            return script;
        }

        /// <summary>
        /// Returns text 43 when there is no connection or connection.Fl.eH is false. Otherwise it
        /// builds the query through connection.Fl.eg.
        /// </summary>
        public string BuildPreviewQuery(ICatalog catalog, ConnectionInfo connection)
        {
            if (connection == null || !connection.Fl.eH)
            {
                return StringTable.GetString43();
            }

            SqlStringBuilder builder = new SqlStringBuilder();
            builder.c(QualifiedName(StringTable.GetString43()));
            builder.b(TableName);
            builder.A(SchemaName);

            string template = connection.Fl.eg.A(builder, (string[]) null, catalog.ListEntries());

            // The row limit is raised to at least 1. For example, a value of 0 or -5 from B()
            // becomes 1.
            int rowLimit = connection.Fl.eg.B();
            if (rowLimit < 1)
            {
                rowLimit = 1;
            }

            string query = connection.Fl.eg.A(catalog, template, rowLimit);
            return query;
        }

        /// <summary>
        /// Escapes the qualified name with the catalog. When withKeys is set, the key-parameter
        /// tail from BuildKeyParameters is appended.
        /// </summary>
        public string BuildTableHeader(ICatalog catalog, bool withKeys = false)
        {
            string statement = StringTable.GetString304() + catalog.Escape(QualifiedName(StringTable.GetString43()), false);
            if (!withKeys)
            {
                return statement;
            }

            return statement + BuildKeyParameters(true);
        }

        /// <summary>
        /// Without a catalog the qualified name is written unescaped rather than failing.
        /// </summary>
        public string BuildTableLabel(ICatalog catalog)
        {
            if (catalog == null)
            {
                return StringTable.GetString305() + QualifiedName(StringTable.GetString43());
            }

            return StringTable.GetString305() + catalog.Escape(QualifiedName(StringTable.GetString43()), false);
        }

        /// <summary>
        /// Builds an escaped column name list followed by a value list. Both apply the same
        /// maxColumns limit and skipAutoIncrement filter and neither drops long columns, so the two
        /// lists count the same columns.
        /// </summary>
        public string BuildColumnList(ICatalog catalog, string valueSeparator = " ", int maxColumns = -1, bool withPrefix = true,
                               bool skipAutoIncrement = false)
        {
            if (catalog == null)
            {
                return StringTable.GetString306();
            }

            StringBuilder v = new StringBuilder();

            if (withPrefix)
            {
                v.Append(StringTable.GetString307());
            }
            v.Append(catalog.Escape(QualifiedName(StringTable.GetString43()), false)).Append(StringTable.GetString268()).Append(BuildColumnNameList(catalog, maxColumns, true, false, skipAutoIncrement)).
                Append(StringTable.GetString251()).Append(Helpers.LineBreak);

            v.Append(StringTable.GetString308());

            StringBuilder values = new StringBuilder();
            int count = 0;
            if (Columns != null)
            {
                foreach (DBColumn col in Columns)
                {
                    if (skipAutoIncrement && col.IsAutoIncrement())
                    {
                        continue;
                    }

                    string cast_fn;
                    // Only when valueSeparator equals text 57 does each value get its data type's
                    // Cs and CT parts. Otherwise the value part is text 43.
                    if (valueSeparator.Equals(StringTable.GetString57()))
                    {
                        cast_fn = ((col.ActualDataType == null) ? StringTable.GetString43(): col.ActualDataType.Cs) + ((col.ActualDataType == null) ? StringTable.GetString43(): col.ActualDataType.CT);
                    }
                    else
                    {
                        cast_fn = StringTable.GetString43();
                    }

                    // The first value is cast_fn alone. If that leaves the buffer empty, the
                    // separator is written instead. Later values are text 130, then the separator,
                    // then cast_fn. For example, with empty cast_fn and separator " ", three
                    // columns give " ", then text 130 and " ", twice more.
                    if (values.Length == 0)
                    {
                        values.Append(cast_fn);
                        if (values.Length == 0)
                        {
                            values.Append(valueSeparator);
                        }
                    }
                    else
                    {
                        values.Append(StringTable.GetString130()).Append(valueSeparator).Append(cast_fn);
                    }

                    count++;
                    // Only columns that are not skipped count toward maxColumns. A value of 0 or
                    // below means no limit.
                    if (maxColumns > 0 && count >= maxColumns)
                    {
                        break;
                    }
                }
            }
            else
            {
                // A null Columns returns text 309 plus the name, discarding the prefix already
                // built.
                return StringTable.GetString309() + QualifiedName(StringTable.GetString43());
            }

            v.Append(values);
            v.Append(StringTable.GetString251());

            return v.ToString();
        }

        /// <summary>
        /// Builds the statement from text 310, the column list and text 311 with the escaped table
        /// name. includeLong false leaves out columns where IsLong(32768) is true.
        /// </summary>
        public string BuildSelectStatement(ICatalog catalog, bool includeLong = true,
                               bool reserved = false, bool withKeys = false)
        {
            string statement = StringTable.GetString310() + BuildColumnNameList(catalog, -1, includeLong, reserved, false) +
                   Helpers.LineBreak + StringTable.GetString311() + catalog.Escape(QualifiedName(StringTable.GetString43()), false);

            if (!withKeys)
            {
                return statement;
            }

            return statement + BuildKeyParameters(true);
        }

        /// <summary>
        /// Lists the given column names escaped and joined with text 94. A null or empty list uses
        /// text 312 in their place. The tail from text 310 onward is the same as in
        /// BuildSelectStatement.
        /// </summary>
        public string BuildDeleteStatement(ICatalog catalog, List<string> cols_to_update,
                               bool withKeys = false)
        {

            StringBuilder v = new StringBuilder();

            if (cols_to_update == null || cols_to_update.Count == 0)
            {
                v.Append(StringTable.GetString312());
            }
            else
            {

                for (int k = 0; k < cols_to_update.Count; k++)
                {
                    if (k > 0)
                    {
                        v.Append(StringTable.GetString94());
                    }
                    v.Append(catalog.Escape(cols_to_update[k], false));
                }
            }

            string statement = StringTable.GetString310() + v + Helpers.LineBreak + StringTable.GetString311() + catalog.Escape(QualifiedName(StringTable.GetString43()), false);

            if (!withKeys)
            {
                return statement;
            }

            return statement + BuildKeyParameters(true);
        }

        /// <summary>
        /// Always appends the key-parameter tail. A table without key columns gets text 43 there.
        /// </summary>
        public string BuildDataScript(ICatalog catalog)
        {

            StringBuilder v = new StringBuilder();
            v.Append(StringTable.GetString313()).Append(catalog.Escape(QualifiedName(StringTable.GetString43()), false)).Append(Helpers.LineBreak);

            v.Append(StringTable.GetString314()).Append(Helpers.LineBreak);

            v.Append(BuildKeyParameters(true));

            return v.ToString();
        }

        /// <summary>
        /// Returns null when foreign keys were never loaded, and an empty list when there are none.
        /// This lets callers tell "unknown" from "no relations".
        /// </summary>
        public List<ExportItem> FindRelatedTables(bool referencing, List<DbTable> tables)
        {
            if (ForeignKeys == null)
            {
                return null;
            }

            List<ExportItem> matched_tables = new List<ExportItem>();

            if (ForeignKeys.Count == 0)
            {
                return matched_tables;
            }

            foreach (CacheKey foreignKey in ForeignKeys)
            {
                foreach (DbTable table in tables)
                {
                    if (table == this)
                    {
                        continue;
                    }

                    // Only keys whose IsQuoted() equals referencing are used, so one call follows
                    // one direction of the relation.
                    if (!(foreignKey.IsQuoted() == referencing))
                    {
                        continue;
                    }

                    // A table in the list matches when its schema and table name equal the key's
                    // Schema() and Catalog(), case-insensitively. The table is added once per
                    // matching key, so it can appear more than once.
                    if (table.IsSameTable(foreignKey.Schema(), foreignKey.Catalog()))
                    {
                        // The item is preselected when the key's IsTemporary() is true. It is
                        // named with FormatQualified, with no table passed.
                        ExportItem item = new ExportItem {
                            Table = table, 
                            IsSelected = foreignKey.IsTemporary(), 
                            Name = foreignKey.FormatQualified((DbTable)null)
                        };
                        matched_tables.Add(item);
                    }
                }
            }
            return matched_tables;
        }

        /** Compatibility grading flags.
         */
        public String DescribeFlags()
        {
            // Bits above 4 are ignored. For example, Options 6 gives text 317 plus 318, and
            // Options 8 gives text 43, not text 315.
            if (Options == 0)
            {
                return StringTable.GetString315();
            }

            String gradeA = StringTable.GetString43();
            if ((Options & 1) == 1)
            {
                gradeA = StringTable.GetString316();
            }
            if ((Options & 2) == 2)
            {
                gradeA = gradeA + StringTable.GetString317();
            }
            if ((Options & 4) == 4)
            {
                gradeA = gradeA + StringTable.GetString318();
            }

            return gradeA;
        }

        /// <summary>
        /// Case-insensitive lookup of the first column with that name. It returns null when columns
        /// are not loaded or the name is not found.
        /// </summary>
        public DBColumn FindColumn(String columnName)
        {
            return Columns == null
                       ? null
                       : Columns.FirstOrDefault(delegate(DBColumn col)
                                               {
                                                   return col.ColumnName.Equals(columnName, StringComparison.OrdinalIgnoreCase);
                                               });
        }

        /** Return the columns of this table, loading them on first use.
         */
        public List<DBColumn> LoadColumns(ICatalog catalog)
        {
            // A null from the catalog is not cached, so the next call asks again.
            if (Columns == null)
            {
                Columns = catalog.GetColumns(this);
            }
            return Columns;
        }

        /// <summary>
        /// Returns a new list of the keys whose IsQuoted() equals referencing. It never returns
        /// null, even when foreign keys were never loaded.
        /// </summary>
        public List<CacheKey> GetForeignKeys(bool referencing)
        {
            List<CacheKey> matching_keys = new List<CacheKey>();
            if (ForeignKeys == null) return matching_keys;
            foreach (CacheKey key in ForeignKeys)
            {
                if (key.IsQuoted() == referencing)
                {
                    matching_keys.Add(key);
                }
            }
            return matching_keys;
        }

        /// <summary>
        /// Joins Describe() of the keys in the chosen direction with text 94. Unloaded foreign keys
        /// are logged as an error, while loaded keys with no match give an empty string quietly.
        /// </summary>
        public String BuildForeignKeyList(bool referencing, bool add_tablename_too = true)
        {
            if (ForeignKeys == null)
            {
                Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.GetString319() + TableName);
                return StringTable.GetString43();
            }

            StringBuilder v = new StringBuilder();
            
            foreach (CacheKey key in ForeignKeys)
            {
                if (key.IsQuoted() != referencing)
                {
                    continue;
                }

                if (v.Length > 0)
                {
                    v.Append(StringTable.GetString94());
                }
                v.Append(key.Describe(add_tablename_too));
            }

            return v.ToString();
        }

        public String BuildForeignKeyReferences(bool referencing, DbTable table)
        {
            if (ForeignKeys == null)
            {
                Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.GetString319() + TableName);
                return StringTable.GetString43();
            }

            StringBuilder v = new StringBuilder();
            
            foreach (CacheKey key in ForeignKeys)
            {
                if (key.IsQuoted() != referencing)
                {
                    continue;
                }

                // The key's Catalog() and Schema() must equal the given table's name and schema
                // exactly (case-sensitive), unlike IsSameTable, which ignores case.
                if (!key.Catalog().Equals(table.TableName) || !key.Schema().Equals(table.SchemaName))
                {
                    continue;
                }

                if (v.Length > 0)
                {
                    v.Append(StringTable.GetString292());
                }
                v.Append(key.ToString());
            }

            return v.ToString();
        }

        public List<DBColumn> GetForeignKeyColumns()
        {
            return FilterForeignKeyColumns(Columns);
        }

        /// <summary>
        /// Returns the columns whose name matches, ignoring case, the Name() of a key with
        /// IsQuoted() true. A column is added once per matching key. The list is empty when keys or
        /// columns are missing, and missing columns are logged as an error.
        /// </summary>
        public List<DBColumn> FilterForeignKeyColumns(List<DBColumn> columns)
        {
            List<DBColumn> matched_cols = new List<DBColumn>();
            if (ForeignKeys == null)
            {
                return matched_cols;
            }

            if (columns == null)
            {
                Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.GetString320() + QualifiedName(StringTable.GetString43()) + StringTable.GetString321());
                return matched_cols;
            }

            foreach (DBColumn col in columns)
            {
                foreach (CacheKey key in ForeignKeys)
                {
                    if (!key.IsQuoted())
                    {
                        continue;
                    }

                    if (col.ColumnName.Equals(key.Name(), StringComparison.OrdinalIgnoreCase))
                    {
                        matched_cols.Add(col);
                    }
                }
            }
            return matched_cols;
        }

        /// <summary>
        /// Wraps each part in quote. Example: schema "sales", table "orders" and quote "[" give
        /// "[sales[", text 276, then "[orders[". Without a schema it is just quote, table, quote.
        /// </summary>
        public string QualifiedName(string quote = "")
        {
            if (string.IsNullOrEmpty(SchemaName))
            {
                return quote + TableName + quote;
            }

            return quote + SchemaName + quote + StringTable.GetString276() + quote + TableName + quote;
        }

        /// <summary> Find a constraint by its name.</summary>
        public WhereClauseBuilder FindConstraint(string name_of_constraint)
        {
            // Only searches constraints that are already loaded, so GetConstraints should be
            // called first. The name match is case-sensitive on FieldName.
            if (Constraints == null)
            {
                return null;
            }

            return Constraints.FirstOrDefault(delegate(WhereClauseBuilder constraint) { return constraint.FieldName.Equals(name_of_constraint); });
        }

        /// <summary> Return constraints, loading them on first use.
        /// </summary>
        public List<WhereClauseBuilder> GetConstraints(ICatalog catalog)
        {
            // Constraints is filled only through side effects of catalog.GetIndexes on this table.
            // If it stays null, null is returned and the next call tries again.
            if (Constraints == null)
            {
                catalog.GetIndexes(this);

                // Key columns must be loaded before ResolveConstraintKinds, which compares
                // constraints with them.
                LoadKeyColumns(catalog);
                ResolveConstraintKinds();
            }
            return Constraints;
        }

        public List<DBColumn> GetKeyColumns()
        {
            return FilterKeyColumns(Columns);
        }

        /// <summary>
        /// Returns the columns whose name matches a key column's Name(), ignoring case, in column
        /// order. It follows the same rules for empty and missing input as FilterForeignKeyColumns.
        /// </summary>
        public List<DBColumn> FilterKeyColumns(List<DBColumn> columns)
        {
            List<DBColumn> matched_cols = new List<DBColumn>();
            if (KeyColumns == null)
            {
                return matched_cols;
            }

            if (columns == null)
            {
                Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.GetString322() + QualifiedName(StringTable.GetString43()) + StringTable.GetString321());
                return matched_cols;
            }

            foreach (DBColumn col in columns)
            {
                foreach (TableRef key in KeyColumns)
                {
                    if (col.ColumnName.Equals(key.Name(), StringComparison.OrdinalIgnoreCase))
                    {
                        matched_cols.Add(col);
                    }
                }
            }
            return matched_cols;
        }

        /// <summary>
        /// Names are joined in KeyColumns order with text 94. ResolveConstraintKinds compares this
        /// string with constraint operands, so changing the separator or the order changes which
        /// constraint is treated as the key.
        /// </summary>
        public string JoinKeyColumnNames()
        {
            if (KeyColumns == null)
            {
                return StringTable.GetString43();
            }

            StringBuilder v = new StringBuilder();
            foreach (TableRef key in KeyColumns)
            {
                if (v.Length > 0)
                {
                    v.Append(StringTable.GetString94());
                }
                v.Append(key.Name());
            }
            return v.ToString();
        }

        public List<TableRef> LoadKeyColumns(ICatalog catalog)
        {
            if (KeyColumns == null)
            {
                // catalog.Apply is expected to fill KeyColumns. An exception is logged and not
                // rethrown, so the fallback below still runs.
                try
                {
                    catalog.Apply(this);
                }
                catch (Exception e)
                {
                    Helpers.WriteLog(Helpers.LogLevel.Error,
                                                  StringTable.GetString323() + QualifiedName(StringTable.GetString43()) + StringTable.GetString132() + e.Message);
                }
                Debug.Assert(KeyColumns != null);

                // An empty list replaces null, so callers never get null and the catalog is not
                // asked again on later calls.
                if (KeyColumns == null)
                {
                    Helpers.WriteLog(Helpers.LogLevel.Error,
                                                  StringTable.GetString324() + QualifiedName(StringTable.GetString43()));

                    KeyColumns = new List<TableRef>();
                }
            }
            return KeyColumns;
        }

        /// <summary>
        /// Returns the cached count unless forceRetrieve is set. Otherwise it runs a count query
        /// and reads the first cell. The result is -1 when the query fails, -2 when there is no row
        /// or the value is not a number; only a parsed count is cached.
        /// </summary>
        public long CountRows(ICatalog catalog, ConnectionInfo connection, bool forceRetrieve, bool countAll)
        {
            if (!forceRetrieve && cachedRowCount >= 0)
            {
                return cachedRowCount;
            }

            string query = null;
            // A custom query through connection.Fj is tried only when countAll is false. If it is
            // empty or unavailable, the generic text 325 query on the escaped name is used.
            if (connection != null && !countAll)
            {
                if (connection.Fj != null)
                {
                    SqlStringBuilder builder = new SqlStringBuilder();
                    builder.c(QualifiedName(StringTable.GetString43()));
                    builder.C(StringTable.GetString43());
                    builder.b(TableName);
                    builder.A(SchemaName);

                    query = connection.Fj.eg.A(builder, (string[]) null, catalog.ListEntries());
                }
            }

            if (string.IsNullOrEmpty(query))
            {
                query = StringTable.GetString325() + catalog.Escape(QualifiedName(StringTable.GetString43()), false);
            }

            IQueryBuilder buffer = new GridBuffer();
            List<DBColumn> cols = new List<DBColumn>();
            buffer.Load(new QueryBundle(query, (List<QueryParam>) null));
            OperationResult result = catalog.Materialize(buffer.GetBundle(), buffer, cols, -1);
            if (!result.IsAcceptable(true))
            {
                return -1;
            }

            int resultCount = buffer.GetDepth();
            if (resultCount == 0)
            {
                return -2;
            }

            // Slice takes column, then row, as in LoadTriggers, so this reads column 0 of row 0.
            String num = buffer.Slice(0, 0, false);

            Int64 rowCount;
            if (Int64.TryParse(num, out rowCount))
            {
                cachedRowCount = rowCount;
                return rowCount;
            }

            return -2;
        }

        /** Build the comma separated list of escaped column names, wrapping
         * the output once a line grows beyond 80 characters.
         */
        public string BuildColumnNameList(ICatalog catalog, int maxColumns = -1, bool includeLong = true, bool reserved = false, bool skipAutoIncrement = false)
        {
            StringBuilder names = new StringBuilder();
            StringBuilder currentLine = new StringBuilder();
            if (catalog == null)
            {
                return StringTable.GetString306();
            }

            if (Columns == null)
            {
                Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.GetString326() + QualifiedName(StringTable.GetString43()));
                return StringTable.GetString43();
            }

            int count = 0;
            // Long columns (IsLong(32768)) and auto-increment columns can be left out. maxColumns
            // counts only the names actually written.
            foreach (DBColumn col in Columns)
            {
                if (!includeLong && col.IsLong(32768))
                {
                    continue;
                }

                if (skipAutoIncrement && col.IsAutoIncrement())
                {
                    continue;
                }

                string escapedName = catalog.Escape(col.ColumnName, false);
                if (names.Length == 0)
                {
                    names.Append(escapedName);
                    currentLine.Append(escapedName);
                }
                else
                {
                    names.Append(StringTable.GetString94()).Append(escapedName);
                    currentLine.Append(StringTable.GetString94()).Append(escapedName);
                }

                // The line length counts separators too. Once it passes 80, for example at 85, a
                // break and text 250 are written and counting restarts. The next name's separator
                // then comes after that break.
                if (currentLine.Length > 80)
                {
                    currentLine.Length = 0;
                    names.Append(Helpers.LineBreak).Append(StringTable.GetString250());
                }

                count++;
                if (maxColumns > 0 && count >= maxColumns)
                {
                    break;
                }
            }
            return names.ToString();
        }

        /// <summary>
        /// Triggers are cached after the first real attempt, including an empty list when the query
        /// is empty, fails or returns fewer than three columns. A null connection returns null and
        /// caches nothing.
        /// </summary>
        public List<TriggerInfo> LoadTriggers(ICatalog catalog, ConnectionInfo connection)
        {
            if (Triggers != null)
            {
                return Triggers;
            }

            if (connection == null)
            {
                return null;
            }

            Triggers = new List<TriggerInfo>();
            SqlStringBuilder builder = new SqlStringBuilder(this);
            string query = connection.FL.eg.A(builder, (string[]) null, catalog.ListEntries());
            if (string.IsNullOrEmpty(query))
            {
                return Triggers;
            }

            IQueryBuilder buffer = new GridBuffer();
            List<DBColumn> columns = new List<DBColumn>();
            buffer.Load(new QueryBundle(query, (List<QueryParam>) null));
            OperationResult result = catalog.Materialize(buffer.GetBundle(), buffer, columns, -1);
            if (!result.IsAcceptable(true))
            {
                Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.GetString327() + result.GetDescription());
                return Triggers;
            }

            if (columns.Count < 3)
            {
                Helpers.WriteLog(Helpers.LogLevel.Error, StringTable.GetString328() + query);
                return Triggers;
            }

            int resultCount = buffer.GetDepth();
            for (int i = 0; i < resultCount; i++)
            {
                // Each row maps column 0 to BaseName, column 1 to EventCode and column 2 to
                // Script.
                TriggerInfo trigger = new TriggerInfo {
                    BaseName = buffer.Slice(0, i, false), 
                    EventCode = buffer.Slice(1, i, false), 
                    Script = buffer.Slice(2, i, false)
                };
                Triggers.Add(trigger);
            }

            return Triggers;
        }

        /// <summary>
        /// Only checks columns already loaded, so it returns false before LoadColumns has run.
        /// </summary>
        public bool HasAutoIncrementColumn()
        {
            if (Columns == null || Columns.Count == 0)
            {
                return false;
            }

            return Columns.Any(col => col.IsAutoIncrement());
        }

        /** Return whether this table contains a key column with the given name.
         */
        public bool HasKeyColumn(String is_name)
        {
            if (string.IsNullOrEmpty(is_name) || KeyColumns == null || KeyColumns.Count == 0)
            {
                return false;
            }
            // The given name is trimmed and compared ignoring case, so " id " matches a key column
            // named "ID".
            return KeyColumns.Any(delegate(TableRef ix){ return ix.Name().Equals(is_name.Trim(), StringComparison.OrdinalIgnoreCase); });
        }

        /** Load the table definition from a previously stored string.
         */
        public bool ParseDefinition(String sharedInfoStr)
        {
            if (string.IsNullOrEmpty(sharedInfoStr))
            {
                return false;
            }

            // The input must split into exactly five parts on the text 329 delimiter, in ToKey's
            // order. A field that itself contains the delimiter yields more parts and the parse
            // fails, leaving the fields unchanged.
            string[] items = sharedInfoStr.Split(new[] {StringTable.GetString329()},
                                                  StringSplitOptions.None);
            if (items.Length != 5)
            {
                return false;
            }

            Server = items[0];
            SchemaName = items[1];
            TableName = items[2];
            Owner = items[3];
            Remarks = items[4];

            IsParsed = true;
            return true;
        }

        /** Determines whether the given full name denotes this table.
         */
        public bool MatchesQualifiedName(String full_name)
        {
            // Splits the name the same way the one-argument constructor does.
            String owner_name = Serializer.H(full_name);
            String schema = Serializer.g(full_name);

            return IsSameTable(schema, owner_name);
        }

        /** Determines whether the given full name, as split by the catalog,
         * denotes this table.
         */
        public bool MatchesTable(String full_name, ICatalog catalog)
        {
            String owner_name = catalog.Canonicalize(full_name);
            String schema = catalog.Normalize(full_name);
            return IsSameTable(schema, owner_name);
        }

        /// <summary>
        /// An empty schema compares only the table name. Otherwise both the schema and the table
        /// name must match. Both comparisons ignore case.
        /// </summary>
        public bool IsSameTable(string schema, string owner_name)
        {
            if (string.IsNullOrEmpty(schema))
            {
                return owner_name.Equals(TableName, StringComparison.OrdinalIgnoreCase);
            }
            
            return schema.Equals(SchemaName, StringComparison.OrdinalIgnoreCase) && owner_name.Equals(TableName, StringComparison.OrdinalIgnoreCase);
        }

        /** Serialize the shareable table information.
         */
        public String ToKey()
        {
            // Writes the five fields in the order ParseDefinition reads them. Null fields become
            // empty text, so they come back from a parse as empty strings, not null.
            return Server + StringTable.GetString329() + SchemaName + StringTable.GetString329() + TableName + StringTable.GetString329() +
                   Owner + StringTable.GetString329() + Remarks;
        }

        public override String ToString()
        {
            return QualifiedName(StringTable.GetString43()) + StringTable.GetString330() + Owner +
                   StringTable.GetString56();
        }

        /// <summary>
        /// Only constraints with Ordinal 0 are classified. They get 1 when their Operand, passed
        /// through Serializer.I, equals the joined key column names (also passed through
        /// Serializer.I) ignoring case, and 2 otherwise. With no constraints or no key columns,
        /// every Ordinal is left as it was.
        /// </summary>
        private void ResolveConstraintKinds()
        {
            if (Constraints == null || Constraints.Count == 0 || KeyColumns == null || KeyColumns.Count == 0)
            {
                return;
            }

            foreach (WhereClauseBuilder constraint in Constraints)
            {
                if (constraint.Ordinal != 0)
                {
                    continue;
                }

                String key = Serializer.I(this.JoinKeyColumnNames());
                String constraint_name = Serializer.I(constraint.Operand);

                // If either side is empty the constraint is classed as 2, so BuildConstraintScript
                // still emits it.
                if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(constraint_name))
                {
                    constraint.Ordinal = 2;
                }
                else
                {
                    constraint.Ordinal = constraint_name.Equals(key, StringComparison.OrdinalIgnoreCase) ? 1 : 2;
                }
            }
        }

        /// <summary>
        /// ORs bit 1 into key columns and bit 2 into foreign key columns, keeping other bits, so a
        /// column that is both ends up with 3. It reads only loaded fields, so columns and keys
        /// must be loaded first.
        /// </summary>
        public void MarkColumnFlags()
        {
            List<DBColumn> columns = GetKeyColumns();
            foreach (DBColumn col in columns)
            {
                col.FieldOptions |= 1;
            }
            columns = GetForeignKeyColumns();
            foreach (DBColumn col in columns)
            {
                col.FieldOptions |= 2;
            }
        }

        /// <summary>
        /// Collects, per referenced label, the joined key names and table values for
        /// BuildForeignKeyScript.
        /// </summary>
        private class ForeignKeyGroup
        {
            public string TypeList;
            public string NameList;
        }
    }

    [Serializable]
    public class TriggerInfo
    {
        /// <summary>
        /// Set on the first TriggerName call and never cleared, so later changes to BaseName or
        /// EventCode do not change the name.
        /// </summary>
        private string cachedName;
        public string Script;
        public string BaseName;
        public string EventCode;

        /// <summary>
        /// Appends a suffix chosen by the first character of EventCode. For example, "UPDATE" gives
        /// BaseName plus text 333. The match is case-sensitive, so "update" and an empty code fall
        /// to the default suffix 334.
        /// </summary>
        public string TriggerName()
        {
            if (cachedName != null)
            {
                return cachedName;
            }

            switch (TriggerKind())
            {
                case 'D':
                    cachedName = BaseName + StringTable.GetString331();
                    break;

                case 'I':
                    cachedName = BaseName + StringTable.GetString332();
                    break;

                case 'U':
                    cachedName = BaseName + StringTable.GetString333();
                    break;

                default:
                    cachedName = BaseName + StringTable.GetString334();
                    break;
            }
            return cachedName;
        }

        /// <summary>
        /// Returns 'X' for a null or empty EventCode. 'X' matches no case in TriggerName.
        /// </summary>
        public char TriggerKind()
        {
            return string.IsNullOrEmpty(EventCode) ? 'X' : EventCode[0];
        }
    }
}
