using System.Collections.Generic;
using System.IO;
using System.Text;
using App.Connections;
using App.Core;
using App.DataBagWizard;
using Resources2;
using WinSQL.Logic;

namespace Controls
{
    /// <summary>
    /// Keeps the joins of a model that exist only in the model, in one file per model.
    /// </summary>

    // The model file is a simple list of 2 way joins, one per line.
    public class RelationStore
    {
        /// <summary>
        /// The full file path of a model's join file.
        /// </summary>
        /// <param name="d_Name"></param>
        /// <returns></returns>
        private string GetFilePath(string d_Name)
        {
            // The file sits in the folder FileHelper.C() returns, named after the model, so two
            // models with the same name share one join file.
            return Path.Combine(FileHelper.C(), d_Name + LazyStringTable.anK());
        }

        /// <summary>
        /// Adds the model's joins that involve the base table (baseparent) to the base table and to the table it is
        /// joined with.
        /// </summary>
        /// <param name="d_Name">The name of the model.</param>
        /// <param name="jC">The source of the tables.</param>
        /// <param name="baseparent">The base or initial table.</param>
        public void LoadRelations(string d_Name, IConnectionAware jC, TableInfo baseparent)
        {
            string d_Path = GetFilePath(d_Name);
            if (!File.Exists(d_Path))
                return;

            // Each line of the file is read as one join; a line without '=' or without a table
            // separator on the right is skipped, not reported.
            var l_Rows = FileHelper.b(d_Path, -1);

            foreach (var l_Row in l_Rows)
            {
                RelationLine l_Dn = new RelationLine(l_Row);
                if (!l_Dn.IsValid)
                    continue;

                // Only joins that name the base table on either side are applied; the rest of the
                // file is left for other base tables.
                if (baseparent.QuoteQualifiedName(LazyStringTable.E()).Equals(l_Dn.ThisTable))
                {
                    // FieldNumInTable of -1 marks a key column that is not a real column position
                    // in the table.
                    PkField l_PkField = new PkField() { FieldName = l_Dn.ThisColumn, OnlyInModel = true, FieldNumInTable = -1 };
                    baseparent.AddPrimaryKeyIfAbsent(l_PkField);

                    string l_CdTbl = FileHelper.h(l_Dn.OtherTable);
                    string l_CdScm = FileHelper.I(l_Dn.OtherTable);
                    TableInfo bu = jC.FindTable(l_CdTbl, l_CdScm, true);

                    // When the other table cannot be found, the key added to the base table above
                    // stays, but no foreign key is added on either side.
                    if (bu == null) continue;

                    // The other table gets the parent-side entry pointing back to the base table,
                    // and the base table gets the child side, so both ends can see the join.
                    FkField l_FkField = new FkField { OnlyInModel = true, OtherFieldName = l_Dn.ThisColumn, OtherTableName = baseparent.TableName, OtherTableOwner = baseparent.OwnerName, ThisFieldName = l_Dn.OtherColumn, Parent = true };
                    jC.WaitForTableLoad(bu);
                    bu.AddForeignKeyIfAbsent(l_FkField);

                    l_FkField = new FkField { OnlyInModel = true, OtherFieldName = l_Dn.OtherColumn, OtherTableName = bu.TableName, OtherTableOwner = bu.OwnerName, ThisFieldName = l_Dn.ThisColumn, Parent = false };
                    baseparent.AddForeignKeyIfAbsent(l_FkField);
                }
                else if (baseparent.QuoteQualifiedName(LazyStringTable.E()).Equals(l_Dn.OtherTable))
                {
                    string l_CdTbl = FileHelper.h(l_Dn.ThisTable);
                    string l_CdScm = FileHelper.I(l_Dn.ThisTable);
                    TableInfo bu = jC.FindTable(l_CdTbl, l_CdScm, true);

                    // When the table cannot be found the join is skipped, and in this branch
                    // nothing has been added to the base table yet.
                    if (bu == null) continue;

                    // The table is passed to jC.B before any field is added to it, just as in the
                    // branch above.
                    jC.WaitForTableLoad(bu);
                    FkField l_FkField = new FkField { OnlyInModel = true, OtherFieldName = l_Dn.ThisColumn, OtherTableName = bu.TableName, OtherTableOwner = bu.OwnerName, ThisFieldName = l_Dn.OtherColumn, Parent = true };
                    baseparent.AddForeignKeyIfAbsent(l_FkField);

                    PkField l_PkField = new PkField() { FieldName = l_Dn.ThisColumn, OnlyInModel = true, FieldNumInTable = -1 };
                    bu.AddPrimaryKeyIfAbsent(l_PkField);

                    l_FkField = new FkField { OnlyInModel = true, OtherFieldName = l_Dn.OtherColumn, OtherTableName = baseparent.TableName, OtherTableOwner = baseparent.OwnerName, ThisFieldName = l_Dn.ThisColumn, Parent = false };
                    bu.AddForeignKeyIfAbsent(l_FkField);
                }
            }
        }
        
        /// <summary>
        /// Adds a join to the model file, unless the file already holds it.
        /// </summary>
        /// <param name="d_Name">Name of the model to save.</param>
        /// <param name="baseparent">The baseparent table.</param>
        /// <param name="cp">Field on baseparent.</param>
        /// <param name="child">Child table.</param>
        /// <param name="co">Field on child.</param>
        public void SaveRelation(string d_Name, TableInfo baseparent, DBColumn cp, TableInfo child, DBColumn co)
        {
            string d_Path = GetFilePath(d_Name);

            RelationLine l_Dn = new RelationLine(baseparent, cp, child, co);
            // With no file yet the new join becomes the whole file, so no duplicate check is
            // needed.
            if (!File.Exists(d_Path))
            {
                if (!FileHelper.A(l_Dn.ToString(), GetFilePath(d_Name), false))
                {
                    Logger.A(Logger.LogLevel.Error2, LazyStringTable.ank() + d_Name);
                }

                // write new join directly
                return;
            }

            // The file is rebuilt from scratch: lines that do not parse are dropped, and valid
            // ones are written back unchanged.
            StringBuilder builder = new StringBuilder();

            List<string> l_Rows = FileHelper.b(d_Path, -1);

            foreach (string l_Row in l_Rows)
            {
                RelationLine l_Dn_Curr = new RelationLine(l_Row);

                if (!l_Dn_Curr.IsValid)
                    continue;
                
                // The join is already stored, so the method returns without writing and the file,
                // including any invalid lines, stays as it was.
                if (l_Dn_Curr.Equals(l_Dn))
                    return;

                // Logger.Ma separates the lines; the new join is appended last, with no separator
                // after it.
                builder.Append(l_Row).Append(Logger.Ma);
            }

            builder.Append(l_Dn);
            if (!FileHelper.A(builder.ToString(), GetFilePath(d_Name), false))
            {
                Logger.A(Logger.LogLevel.Error2, LazyStringTable.ank() + d_Name);
            }
        }

        /// <summary>
        /// Deletes a join from the model file.
        /// </summary>
        /// <param name="d_Name">Name of the model.</param>
        /// <param name="d_Dn">The join expression to delete.</param>
        /// <returns></returns>
        public bool RemoveRelation(string d_Name, RelationLine d_Dn)
        {
            string d_Path = GetFilePath(d_Name);

            StringBuilder builder = new StringBuilder();

            // The file is read even if it is missing; this method does not call File.Exists first.
            List<string> l_Rows = FileHelper.b(d_Path, -1);

            bool found = false;

            foreach (string l_Row in l_Rows)
            {
                RelationLine l_Dn_Curr = new RelationLine(l_Row);

                if (!l_Dn_Curr.IsValid)
                    continue;

                // Every line equal to the join is removed, so duplicates are removed too.
                if (l_Dn_Curr.Equals(d_Dn))
                {
                    found = true;
                    continue;
                }

                builder.Append(l_Row).Append(Logger.Ma);
            }

            // When nothing matched, the file is not rewritten and invalid lines stay in it.
            if (!found)
            {
                return false;
            }

            // The file is rewritten only after at least one line was removed, and it drops any
            // lines that do not parse.
            if (!FileHelper.A(builder.ToString(), GetFilePath(d_Name), false))
            {
                Logger.A(Logger.LogLevel.Error2, LazyStringTable.ank() + d_Name);
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// Equatable row for a join expression inside a model's join file. It represents a single join term between a
    /// column of one table and a column of another.
    /// </summary>
    public class RelationLine
    {
        public readonly string OtherColumn;

        public readonly string OtherTable;

        public readonly string ThisColumn;

        public readonly string ThisTable;

        /// <summary>
        /// False when the row has no '=' or the right side has its separator at position 0; such
        /// rows are ignored by every caller.
        /// </summary>
        public readonly bool IsValid;

        /// <summary>
        /// Reads a row of a model's join file.
        /// </summary>
        /// <param name="d_Row"></param>
        public RelationLine(string d_Row)
        {
            this.IsValid = false;

            var l_Index = d_Row.IndexOf('=');
            if (l_Index == -1)
            {
                return;
            }

            var l_Left = d_Row.Substring(0, l_Index).Trim();
            // Only the first '=' splits the row, so any later '=' ends up in the right side.
            var l_Right = d_Row.Substring(l_Index + 1).Trim();

            // Left
            var l_TCscdIndex = l_Left.IndexOf(LazyStringTable.anL(), System.StringComparison.Ordinal);
            // A separator at the start of the left side means no table is named, and the table is
            // taken as the LazyStringTable.E() value.
            if (l_TCscdIndex == 0)
            {
                this.ThisTable = LazyStringTable.E();
                // The offset of 2 assumes the separator is two characters long; the same offset is
                // used on the right side.
                this.ThisColumn = l_Left.Substring(2);
            }
            else
            {
                // When the separator is missing, l_TCscdIndex is -1 and Substring(0, -1) throws,
                // so the caller gets an exception instead of an invalid row.
                this.ThisTable = l_Left.Substring(0, l_TCscdIndex);
                this.ThisColumn = l_Left.Substring(l_TCscdIndex + 2);
            }

            // Right
            l_TCscdIndex = l_Right.IndexOf(LazyStringTable.anL(), System.StringComparison.Ordinal);
            if (l_TCscdIndex == 0)
                return;

            this.OtherTable = l_Right.Substring(0, l_TCscdIndex);
            this.OtherColumn = l_Right.Substring(l_TCscdIndex + 2);

            this.IsValid = true;
        }

        /// <summary>
        /// The objects make a symmetric join.
        /// </summary>
        /// <param name="d_Co"></param>
        /// <param name="d_CoField"></param>
        /// <param name="d_CoChild"></param>
        /// <param name="d_CoChildField"></param>
        public RelationLine(TableInfo d_Co, DBColumn d_CoField, TableInfo d_CoChild, DBColumn d_CoChildField)
        {
            ThisTable = d_Co.QuoteQualifiedName(LazyStringTable.E());
            ThisColumn = d_CoField.ColumnName;

            OtherTable = d_CoChild.QuoteQualifiedName(LazyStringTable.E());
            OtherColumn = d_CoChildField.ColumnName;
        }

        public RelationLine(string d_CoSchema, string d_CoField, string d_CoChildSchema, string d_CoChildField)
        {
            ThisTable = d_CoSchema;
            ThisColumn = d_CoField;

            OtherTable = d_CoChildSchema;
            OtherColumn = d_CoChildField;
        }

        protected bool HasSameFields(RelationLine d_Dn)
        {
            if (!string.Equals(ThisTable, d_Dn.ThisTable))
                return false;

            if (!string.Equals(ThisColumn, d_Dn.ThisColumn))
                return false;

            if (!string.Equals(OtherTable, d_Dn.OtherTable))
                return false;

            return string.Equals(OtherColumn, d_Dn.OtherColumn);
        }

        public override bool Equals(object d_Obj)
        {
            // Rows are equal only when both are of exactly the same type and all four fields match
            // with an ordinal, case-sensitive comparison.
            if (ReferenceEquals(null, d_Obj))
                return false;
            if (ReferenceEquals(this, d_Obj))
                return true;
            return d_Obj.GetType() == GetType() && HasSameFields((RelationLine)d_Obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // 397 is an odd multiplier that spreads the four fields apart; null fields count
                // as 0, matching how string.Equals treats null.
                var hashCode = (ThisTable != null ? ThisTable.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (ThisColumn != null ? ThisColumn.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (OtherTable != null ? OtherTable.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (OtherColumn != null ? OtherColumn.GetHashCode() : 0);
                return hashCode;
            }
        }

        public override string ToString()
        {
            // The output has to be readable by the string constructor: table, separator, column,
            // LazyStringTable.Rb(), table, separator, column.
            return ThisTable + LazyStringTable.anL() + ThisColumn + LazyStringTable.Rb() + OtherTable + LazyStringTable.anL() + OtherColumn;
        }
    }
}
