/*
 * Describes one table or procedure: it reads the columns through Database3, builds statement text
 * and a qualified name from them, and binds caller-supplied values to copies of those columns
 * before running them. GetColumns loads the column list once and caches it in Columns, so every
 * later step uses the same ordering, with any identity column first. BindColumns feeds
 * ApplyBinding, which calls BuildSql and then runs two execution steps in sequence. Any failure
 * ends in a null result plus a display message in the out parameter.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Data.SqlClient;

using Dialogs2;

using App.Core;

using Controls;

using Resources2;

namespace App.Connections
{
	public class ProcedureInfo
	{
		/// <summary>
		/// Cache filled by the first GetColumns call and returned as is afterwards, even when a
		/// different Database3 is passed; set it to null to force a reload.
		/// </summary>
		public List<DbColumnInfo> Columns;
		public string TableName;
		public string SchemaName;
		public string Prefix;

        public TableKind Mode;

        public enum TableKind
        {
            Unset = 0,
            Primary = 1,
            Unique = 2,
        }

        /// <summary>
        /// Composes the statement text from the table's columns and its qualified name
        /// </summary>
        public string BuildSql(Database3 sqlExec)
        {
            List<DbColumnInfo> colList = this.GetColumns(sqlExec);

            string identityColName = LazyStringTable.GetString8();
            string nonIdentityColNames = LazyStringTable.GetString8();

            for (int i = 0; i < colList.Count; i++)
            {
                DbColumnInfo col = colList[i];

                // If more than one column is an identity, the identity text is simply assigned
                // again, so the result is the same as for one.
                if (col.ColumnType == ColumnType.Identity)
                {
                    identityColName = LazyStringTable.CachedText1793();
                }
                else
                {
                    // The first non-identity column adds one fixed piece and each later one adds a
                    // different piece, so the pieces are separated correctly without a trailing
                    // separator.
                    nonIdentityColNames += (nonIdentityColNames.Length == 0) ? LazyStringTable.GetString1557() : LazyStringTable.CachedText1794();
                }
            }

            // The quote character comes from the connection, so the name is quoted in that
            // database's own style.
            string quote = sqlExec.GetConnectionInfo().IdentifierQuoteChar;

            return LazyStringTable.CachedText1795() + identityColName + LazyStringTable.CachedText1796() + this.GetQualifiedName(quote) + LazyStringTable.GetString1544() + nonIdentityColNames + LazyStringTable.CachedText1797();
        }

        public List<DbColumnInfo> GetColumns(Database3 sqlExec)
        {
            if (this.Columns != null)
            {
                return this.Columns;
            }

            List<DbColumnInfo> listCols = sqlExec.ReadParameters(this);

            // Move the identity column to the front
            int colIxIdentity = -1;
            // The loop does not stop at the first match, so with several identity columns the last
            // one is moved.
            for (int i = 0; i < listCols.Count; i++)
            {
                if (listCols[i].ColumnType == ColumnType.Identity)
                {
                    colIxIdentity = i;
                }
            }

            // Index 0 already means front and -1 means none; in both cases the read list is cached
            // unchanged. Example: identity at index 2 of [a,b,id,c] gives [id,a,b,c].
            if (colIxIdentity > 0)
            {
                this.Columns = new List<DbColumnInfo> { listCols[colIxIdentity] };

                for (int i = 0; i < listCols.Count; i++)
                {
                    if (i == colIxIdentity)
                    {
                        continue;
                    }
                    this.Columns.Add(listCols[i]);
                }
            }
            else
            {
                this.Columns = listCols;
            }

            return this.Columns;
        }

        /// <summary>
        /// Gets the qualified and optionally quoted table name
        /// </summary>
        /// <remarks>
        /// "table-name"; "schema-name"."table-name"
        /// </remarks>
        public string GetQualifiedName(string quote = "")
        {
            // Names are quoted only when needed
            if (string.IsNullOrEmpty(this.SchemaName))
            {
                // Quotes are added only when the name contains this marker text; otherwise the
                // bare name is returned.
                if (this.TableName.Contains(LazyStringTable.GetString22()))
                {
                    return quote + this.TableName + quote;
                }
                else
                {
                    return this.TableName;
                }
            }
            else
            {
                // If either part contains the marker, both schema and table are quoted, so the
                // pair stays consistent.
                if (this.TableName.Contains(LazyStringTable.GetString22()) || this.SchemaName.Contains(LazyStringTable.GetString22()))
                {
                    return quote + this.SchemaName + quote + LazyStringTable.GetString1578() + quote + this.TableName + quote;
                }
                else
                {
                    return this.SchemaName + LazyStringTable.GetString1578() + this.TableName;
                }
            }
        }

        /// <summary>
        /// Composes a filter condition for the table.
        /// </summary>
        public string BuildCondition(Database3 sqlExec, ExportOptions changes)
        {
            // Without export options, a fixed text is returned and no generator runs.
            if (changes == null)
            {
                return LazyStringTable.CachedText1798();
            }

            IndexDefinition dstTable = new IndexDefinition
            {
                Remark = this.GetQualifiedName(LazyStringTable.GetString8()),
                Subject = TableName,
                Name = SchemaName
            };

            string whereFilter = changes.Scope.Generator.BuildColumnValues(dstTable, null, sqlExec.LoadDataTypes(changes));

            // A position of zero or less is replaced by 1, so the script always starts at position
            // 1 or later.
            string filter = changes.Scope.Generator.GenerateScript(sqlExec, whereFilter, (changes.Scope.Generator.Position > 0) ? changes.Scope.Generator.Position : 1);

            return filter;
        }

        /// <summary>
        /// Binds the input values to copies of the table's columns and runs the lookup.
        /// </summary>
        public List<DbColumnInfo> BindColumns(Database3 sqlExec, IResultSet database, List<string> inputValues, out string output)
        {
            List<DbColumnInfo> colList = this.GetColumns(sqlExec);

            // Extra input values are ignored, but too few stop the binding. Example: 3 columns and
            // 2 values return null with a fixed message.
            if (inputValues.Count < colList.Count)
            {
                System.Diagnostics.Debug.Assert(true, LazyStringTable.CachedText1799());
                output = LazyStringTable.CachedText1800();
                return null;
            }

            // Fresh parameter objects are filled, so the cached Columns list is never changed by a
            // binding.
            List<DbColumnInfo> colClones = sqlExec.CreateParameters(colList.Count, null);

            for (int i = 0; i < colClones.Count; i++)
            {
                colClones[i].CloneFrom(colList[i]);
                colClones[i].Handle = inputValues[i];
                // The column type is copied again after CloneFrom, so each clone keeps the
                // source's type, which BuildSql relies on when it checks for identity.
                colClones[i].ColumnType = colList[i].ColumnType;
            }

            return this.ApplyBinding(sqlExec, database, out output, colClones);
        }

        // Data Manipulation
        List<DbColumnInfo> ApplyBinding(Database3 sqlExec, IResultSet database, out string output, List<DbColumnInfo> where)
        {
            string tableRef = this.BuildSql(sqlExec);

            // The built statement must succeed before the parameterised execution is tried; if
            // either step fails, its display name becomes the output.
            ColumnStatusBase result = sqlExec.ExecuteStatement(tableRef, where, false);

            if (result.IsAcceptable(true))
            {
                result = sqlExec.ExecuteWithParams(database, where);

                if (!result.IsAcceptable(true))
                {
                    output = result.GetDisplayName();
                    return null;
                }
            }
            else
            {
                output = result.GetDisplayName();
                return null;
            }

            // On success the output is set to a fixed text, and the bound clones are returned to
            // the caller.
            output = LazyStringTable.GetString8();

            return where;
        }
    }
}
