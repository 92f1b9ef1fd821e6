/*
 * Keeps text for a named database object either in a file under a folder or in a row of one
 * designated table. That table is found by a fixed name, first among the database's tables and
 * then among its views. ResolveTarget finds the table, loads its columns and caches the outcome in
 * targetStatus until SetTarget resets it. BuildCreateScript emits a script for the table built on
 * the database's character type. ExportTo returns 1 when the text is found, 0 when absent and -1
 * on a failed query; the database path saves that result, and the database write in GetDetailsText
 * picks its statement from it, so a database read must come before a database write.
 */
using App.Connections;
using App.Core;
using Controls;
using Dialogs;
using Resources2;
using WinSQL.Logic;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Data.Generation
{
    internal class DbObjectScripter
    {
        public const string TableType = "TB";
        public const string TableFunctionType = "TF";
        public const string IndexType = "IN";
        public const string ToolTag = "WINSQLCM";
        public const string ViewType = "VW";
        public const string ProcedureType = "PR";
        /// <summary>
        /// Target table set by ResolveTarget or SetTarget; while it is null, database reads return
        /// 0 with the E() text and database writes return the uO() string without running anything.
        /// </summary>
        public TableInfo targetTable;
        /// <summary>
        /// Result of the latest database read (1, 0 or -1); file reads leave it alone. It starts at
        /// 0, so a database write with no read before it takes the absent-row form.
        /// </summary>
        private int lastReadResult;
        /// <summary>
        /// Cached outcome of ResolveTarget; any value other than Unresolved is returned at once
        /// without searching.
        /// </summary>
        private TargetStatus targetStatus;

        /// <summary>
        /// Searches tables, then views, for a name equal to GetDefaultName's string ignoring case,
        /// loads the match's columns and reports whether it has the column named by ue(). A table
        /// given to SetTarget stays unless a table of that name is found, and it stops the view
        /// search.
        /// </summary>
        public TargetStatus ResolveTarget(Database3 database, System.Collections.Generic.List<TableInfo> tables, System.Collections.Generic.List<TableInfo> views)
        {
            if (targetStatus != TargetStatus.Unresolved)
            {
                return targetStatus;
            }
            // A null list returns without caching, so the next call searches again.
            if (tables == null)
            {
                return TargetStatus.NotFound;
            }
            foreach (TableInfo table in tables)
            {
                if (table.TableName.Equals(LazyStringTable.uE(), StringComparison.OrdinalIgnoreCase))
                {
                    targetTable = table;
                    break;
                }
            }
            // views is read only when no table matched, so it may be null only in that case.
            if (targetTable == null)
            {
                foreach (TableInfo view in views)
                {
                    if (view.TableName.Equals(LazyStringTable.uE(), StringComparison.OrdinalIgnoreCase))
                    {
                        targetTable = view;
                        break;
                    }
                }
            }
            // The miss is cached as NotFoundCached but this call returns NotFound; the first call
            // gives NotFound and every later call, until SetTarget, gives NotFoundCached from the
            // first check.
            if (targetTable == null)
            {
                targetStatus = TargetStatus.NotFoundCached;
                return TargetStatus.NotFound;
            }
            // Columns must be loaded before FindColumn can see them.
            targetTable.LoadColumns(database);
            targetStatus = targetTable.FindColumn(LazyStringTable.ue()) == null ? TargetStatus.FoundWithoutColumn : TargetStatus.FoundWithColumn;
            return targetStatus;
        }

        public string BuildCreateScript(Database3 database)
        {
            DBDataType dataType = database.FindDataTypeForFamily(DataTypeFamily.DtfChar, null);
            if (dataType == null)
            {
                return LazyStringTable.uF();
            }
            StringBuilder script = new StringBuilder();
            // Both lengths are capped at the type's ColumnSize: with ColumnSize 8000 they stay 255
            // and 2000, with 1000 they become 255 and 1000, and with 100 both become 100.
            int nameLength = 255;
            int textLength = 2000;
            if (dataType.ColumnSize < nameLength)
            {
                nameLength = dataType.ColumnSize;
            }
            if (dataType.ColumnSize < textLength)
            {
                textLength = dataType.ColumnSize;
            }
            // The first segment names the object with GetDefaultName's string; the six after it
            // each use the character type's name, the first two with nameLength, the last with
            // textLength and the middle three with fixed fragments, and a final Qp() closes the
            // script.
            script.Append(LazyStringTable.Qo()).Append(LazyStringTable.uE()).Append(LazyStringTable.oS()).Append(Logger.Ma);
            script.Append(LazyStringTable.uf()).Append(dataType.TypeName).Append(LazyStringTable.oS()).Append(nameLength).Append(LazyStringTable.uG()).Append(Logger.Ma);
            script.Append(LazyStringTable.ug()).Append(dataType.TypeName).Append(LazyStringTable.oS()).Append(nameLength).Append(LazyStringTable.uG()).Append(Logger.Ma);
            script.Append(LazyStringTable.uH()).Append(dataType.TypeName).Append(LazyStringTable.uh()).Append(Logger.Ma);
            script.Append(LazyStringTable.uI()).Append(dataType.TypeName).Append(LazyStringTable.ui()).Append(Logger.Ma);
            script.Append(LazyStringTable.uJ()).Append(dataType.TypeName).Append(LazyStringTable.ui()).Append(Logger.Ma);
            script.Append(LazyStringTable.uj()).Append(dataType.TypeName).Append(LazyStringTable.oS()).Append(textLength).Append(LazyStringTable.Qp()).Append(Logger.Ma);
            script.Append(LazyStringTable.Qp());
            return script.ToString();
        }

        /// <summary>
        /// Puts folder under the path from FileHelper.O(), creating the directory when missing so
        /// reads and writes both find it.
        /// </summary>
        private string GetFilePath(string folder, string objectName, string suffix)
        {
            string directory = Path.Combine(FileHelper.O(), folder);
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
            // With suffix " v2 " the name is objectName, PT(), "v2" and uK(); a null or empty
            // suffix leaves out PT(), but an all-blank suffix keeps PT() followed by nothing.
            return string.IsNullOrEmpty(suffix) ? Path.Combine(directory, objectName + LazyStringTable.uK()) : Path.Combine(directory, objectName + LazyStringTable.PT() + suffix.Trim() + LazyStringTable.uK());
        }

        /// <summary>
        /// Clears the cached status so the next ResolveTarget call searches again.
        /// </summary>
        public void SetTarget(TableInfo table)
        {
            targetStatus = TargetStatus.Unresolved;
            targetTable = table;
        }

        /// <summary>
        /// Only the database result is stored in lastReadResult, where the later database write
        /// looks for it.
        /// </summary>
        public int ExportTo(bool useFile, string folder, Database3 database, string objectType, string objectName, string suffix, out string text)
        {
            if (useFile)
            {
                return ReadFromFile(folder, objectName, suffix, out text);
            }
            lastReadResult = ReadFromDatabase(database, objectName, suffix, objectType, out text);
            return lastReadResult;
        }
        private int ReadFromFile(string folder, string objectName, string suffix, out string text)
        {
            string path = GetFilePath(folder, objectName, suffix);
            // A missing file counts as absent: result 0 with the E() text.
            if (!File.Exists(path))
            {
                text = LazyStringTable.E();
                return 0;
            }
            // Whenever the file exists the result is 1.
            FileHelper.A(path, out text, -1);
            return 1;
        }
        private int ReadFromDatabase(Database3 database, string objectName, string suffix, string objectType, out string text)
        {
            if (targetTable == null)
            {
                text = LazyStringTable.E();
                return 0;
            }
            // Filters the target table by object name and type, each passed through FileHelper.d
            // before being joined into the statement.
            string sql = LazyStringTable.uk() + targetTable.QuoteQualifiedName(LazyStringTable.E()) + LazyStringTable.uL() + FileHelper.d(objectName) + LazyStringTable.ul() + FileHelper.d(objectType) + LazyStringTable.uM();
            // The suffix filter is always added; a missing suffix matches the empty stored value.
            sql = sql + LazyStringTable.um() + FileHelper.d(suffix ?? LazyStringTable.E()) + LazyStringTable.uM();
            IResultSet result = new ResultTable();
            System.Collections.Generic.List<WinSQL.Logic.DBColumn> columns = new List<DBColumn>();
            result.SetQueryBundle(new QueryBundle(sql, null));
            ColumnStatusBase status = database.ExecuteAndFill(result.GetQueryBundle(), result, columns, -1);
            // On a failed query the text carries the status's display name and the result is -1.
            if (!status.IsAcceptable(true))
            {
                text = status.GetDisplayName();
                return -1;
            }
            if (result.RowCount() == 0)
            {
                text = LazyStringTable.E();
                return 0;
            }
            // Only the first cell of the first row is used; further rows are ignored.
            text = result.GetCell(0, 0, false);
            return 1;
        }
        /// <summary>
        /// Writes text to a file or to the database and returns null on success or the failure
        /// message.
        /// </summary>
        public string GetDetailsText(bool useFile, string folder, Database3 database, string objectType, string objectName, string suffix, string text)
        {
            if (useFile)
            {
                return WriteToFile(folder, objectName, suffix, text);
            }
            return WriteToDatabase(database, objectType, objectName, suffix, text);
        }
        private string WriteToFile(string folder, string objectName, string suffix, string text)
        {
            string path = GetFilePath(folder, objectName, suffix);
            // On failure the message wraps the path between uN() and un().
            if (FileHelper.A(text, path, false))
            {
                return null;
            }
            return LazyStringTable.uN() + path + LazyStringTable.un();
        }
        private string WriteToDatabase(Database3 database, string objectType, string objectName, string suffix, string text)
        {
            if (targetTable == null)
            {
                return LazyStringTable.uO();
            }
            // A null suffix becomes E() so it matches the value the read filters on.
            if (suffix == null)
            {
                suffix = LazyStringTable.E();
            }
            string sql;
            // After a read that found nothing, the statement carries every value: name, suffix,
            // type, connected user, the current time from FileHelper.A and the text.
            if (lastReadResult == 0)
            {
                sql = LazyStringTable.rc() + targetTable.QuoteQualifiedName(LazyStringTable.E()) + LazyStringTable.uo() + Logger.Ma + LazyStringTable.uP() + FileHelper.d(objectName) + LazyStringTable.up() + FileHelper.d(suffix) + LazyStringTable.up() + FileHelper.d(objectType) + LazyStringTable.up() + FileHelper.d(database.GetConnectionInfo().ConnectedUserName) + LazyStringTable.up() + FileHelper.A(DateTime.Now, true) + LazyStringTable.up() + FileHelper.d(text) + LazyStringTable.uQ();
            }
            else
            {
                // After a failed read (-1) nothing is executed and the ut() string is returned.
                if (lastReadResult != 1)
                {
                    return LazyStringTable.ut();
                }
                // After a read that found the row, the statement carries text, user and time, then
                // name, suffix and type.
                sql = LazyStringTable.rf() + targetTable.QuoteQualifiedName(LazyStringTable.E()) + LazyStringTable.uq() + FileHelper.d(text) + LazyStringTable.uR() + FileHelper.d(database.GetConnectionInfo().ConnectedUserName) + LazyStringTable.ur() + FileHelper.A(DateTime.Now, true) + LazyStringTable.uS() + Logger.Ma + LazyStringTable.us() + FileHelper.d(objectName) + LazyStringTable.uT() + FileHelper.d(suffix) + LazyStringTable.ul() + FileHelper.d(objectType) + LazyStringTable.uM();
            }
            StringBuilder errors = new StringBuilder();
            // The error text collected by the execution is returned on failure; success returns
            // null.
            if (database.ExecuteSingleStatement(sql, errors))
            {
                return null;
            }
            return errors.ToString();
        }

        /// <summary>
        /// The same name ResolveTarget searches for and BuildCreateScript writes.
        /// </summary>
        public string GetDefaultName()
        {
            return LazyStringTable.uE();
        }
    }
}
