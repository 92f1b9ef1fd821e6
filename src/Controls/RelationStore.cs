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
}
