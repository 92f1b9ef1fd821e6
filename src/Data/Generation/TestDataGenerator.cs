/*
 * Fills one table with generated rows as a TestData object describes and reports progress in a
 * GenerationStatus. Generate connects, optionally switches catalog and turns off auto-commit, then
 * clones one parameter per used field from the table's column. It loads other-table values into
 * ResultCache and runs the statement from GenerateCreateTableStatement with those parameters. For
 * each row it then fills every parameter with null or generated data and runs ExecuteWithParams. A
 * connection, missing-column or statement failure ends the run early, while a failed row is only
 * logged and counted.
 */
using App.Core;
using WinSQL.Logic;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using App.Connections;
using App.History;
using Dialogs2;
using Resources2;

namespace Data.Generation
{
    public class TestDataGenerator
    {
        public const string LogName = "TestDataLog";
        private readonly WinSQL.Logic.TestData testData;
        private Database3 database;

        public TestDataGenerator(WinSQL.Logic.TestData data)
        {
            testData = data;
        }
        /// <summary>
        /// GeneratedCount also reports the phase: -1 while connecting, -2 once connected and 0 from
        /// the start of the rows; GetPercentComplete gives 0 for all three.
        /// </summary>
        public GenerationStatus Generate(IEditorHost host)
        {
            GenerationStatus status = new GenerationStatus()
            {
                TotalCount = testData.TotalRecords
            };

            LogFileManager.GetInstance().Write(LazyStringTable.UN(), LazyStringTable.Un(), LazyStringTable.sc(), false, false, true);
            status.GeneratedCount = -1;
            host?.A(status, false);

            // Connect has already set ErrorMessage, and the status goes back with GeneratedCount
            // still -1.
            if (!this.Connect(status))
            {
                status.ErrorCount++;
                LogFileManager.GetInstance().WriteToDefault(LazyStringTable.UN(), LazyStringTable.UO() + status.ErrorMessage, false);
                return status;
            }
            status.GeneratedCount = -2;
            host?.A(status, false);

            // Switches only when a catalog is given and differs, compared case-sensitively.
            if (!string.IsNullOrEmpty(testData.CatalogName) && !database.GetDatabaseName().Equals(testData.CatalogName))
            {
                database.ChangeDatabase(testData.CatalogName);
            }
            if (testData.UseTransaction)
            {
                database.SetAutoCommit(false);
            }
            TableInfo table = new TableInfo(testData.TableName);
            // Loads the table's columns, which the field loop looks up by name.
            database.ResolveTable(table, null);

            status.GeneratedCount = 0;

            Debug.Assert(table.Columns != null && table.Columns.Count > 0);
            List<DbColumnInfo> columns = new List<DbColumnInfo>();
            // Builds the parameter list in field order, skipping NoValue and ignored fields; the
            // row loop applies the same skip, so its index always points at the parameter made for
            // the same field.
            foreach (WinSQL.Logic.TdFieldInfo fieldInfo in testData.FieldInfoList)
            {
                if (fieldInfo.GetFieldInfoType() == FieldValueSource.NoValue || fieldInfo.Ignored == 1)
                {
                    continue;
                }
                WinSQL.Logic.DBColumn dbColumn = table.FindColumn(fieldInfo.ColumnName);
                // A field without a matching column stops the run before any row is written.
                if (dbColumn == null)
                {
                    status.ErrorMessage = LazyStringTable.Uo() + fieldInfo.ColumnName + LazyStringTable.UP();
                    status.ErrorCount++;
                    LogFileManager.GetInstance().WriteToDefault(LazyStringTable.UN(), status.ErrorMessage, false);
                    return status;
                }
                // Parameters are made by the connection, which binds only its own kind.
                DbColumnInfo parameter = database.CreateParameters(1, null)[0];
                parameter.CloneFrom(dbColumn);
                columns.Add(parameter);
            }

            // Emptied first so results from an earlier run are not reused.
            ResultCache.GetInstance().ClearCache();
            foreach (WinSQL.Logic.TdFieldInfo fieldInfo in testData.FieldInfoList)
            {
                if (fieldInfo.GetFieldInfoType() == FieldValueSource.FromOtherTable)
                {
                    WinSQL.Logic.TdFieldFromTable tdFieldFromTable = fieldInfo as WinSQL.Logic.TdFieldFromTable;
                    if (tdFieldFromTable != null)
                    {
                        ResultCache.GetInstance().AddMessage(tdFieldFromTable.TableName, tdFieldFromTable.FieldName);
                    }
                }
            }

            // Loads every registered table once, before any row is generated.
            ResultCache.GetInstance().ExecutePending(database);
            // A failure here stops the run with the Up() prefix and the status's display name.
            ColumnStatusBase createStatus = database.ExecuteStatement(testData.GenerateCreateTableStatement(LazyStringTable.E()), columns, false);
            if (!createStatus.IsAcceptable(true))
            {
                status.ErrorMessage = LazyStringTable.Up() + createStatus.GetDisplayName();
                status.ErrorCount++;
                LogFileManager.GetInstance().WriteToDefault(LazyStringTable.UN(), status.ErrorMessage, false);
                return status;
            }

            for (int rowNumber = 0; rowNumber < testData.TotalRecords; rowNumber++)
            {
                int index = 0;
                foreach (WinSQL.Logic.TdFieldInfo fieldInfo in testData.FieldInfoList)
                {
                    if (fieldInfo.GetFieldInfoType() == FieldValueSource.NoValue || fieldInfo.Ignored == 1)
                    {
                        continue;
                    }
                    int chance = FileHelper.A(1, 100);
                    // The field gets null when the value from FileHelper.A(1, 100) is below
                    // NullPercentage, and generated data otherwise.
                    if (chance < fieldInfo.NullPercentage)
                    {
                        columns[index].IsNullable = true;
                        columns[index].Handle = null;
                    }
                    else
                    {
                        // Lengths are capped to fit an int and then at 32768: a length of
                        // 5,000,000,000 becomes int.MaxValue and then 32768, while 100 stays 100.
                        int length = columns[index].ColumnLength > 2147483647L ? int.MaxValue : (int)columns[index].ColumnLength;
                        if (length > 32768)
                        {
                            length = 32768;
                        }
                        columns[index].Handle = fieldInfo.GenerateData(length, 1, rowNumber);
                        columns[index].IsNullable = false;
                    }
                    index++;
                }

                // A failed row is logged with its 1-based number and counted in ErrorCount; the
                // loop goes on with the next row.
                ColumnStatusBase insertStatus = database.ExecuteWithParams(null, columns);
                if (!insertStatus.IsAcceptable(true))
                {
                    LogFileManager.GetInstance().WriteToDefault(LazyStringTable.UN(), LazyStringTable.UQ() + ((rowNumber + 1).ToString()) + LazyStringTable.PK() + insertStatus.GetDisplayName(), false);
                    status.ErrorCount++;
                }
                else
                {
                    status.GeneratedCount++;
                }
                // The host is told at rows 0, 100, 200 and so on, each time after that row has
                // run.
                if (rowNumber % 100 == 0)
                {
                    host?.A(status, false);
                }
            }
            // With auto-commit turned off above, the rows are kept only once committed.
            if (testData.UseTransaction)
            {
                database.Commit();
            }
            return status;
        }

        /// <summary>
        /// Creates a connection of the mode matching the DSN and connects it. On failure it writes
        /// the connection status's display name after the Uq() prefix into ErrorMessage and returns
        /// false.
        /// </summary>
        private bool Connect(GenerationStatus status)
        {
            database = App.Connections.AppContext.CreateDatabase(App.Connections.AppContext.GetModeForDsn(testData.GetConnParamHolder().Dsn));
            ColumnStatusBase connectStatus = database.Connect(testData.GetConnParamHolder());
            if (!connectStatus.IsAcceptable(true))
            {
                status.ErrorMessage = LazyStringTable.Uq() + connectStatus.GetDisplayName();
                return false;
            }
            return true;
        }
    }
}
