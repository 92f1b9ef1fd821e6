using System.Collections.Generic;
using App.Connections;
using Dialogs;
using WinSQL.Logic;

namespace QueryEditor
{
    /// <summary>
    /// Server output of a session (DBMS_OUTPUT): switched on once per connection, then read after
    /// each run so that the editor can print what the statements wrote.
    /// </summary>
    public class SchemaInspector
    {
        private const string EnableOutput = "BEGIN DBMS_OUTPUT.ENABLE(NULL); END;";

        // Collects the pending lines in one value, each followed by a line feed.
        private const string ReadOutput =
            "WITH FUNCTION read_output RETURN VARCHAR2 IS line VARCHAR2(32767); status INTEGER; text VARCHAR2(32767); " +
            "BEGIN LOOP DBMS_OUTPUT.GET_LINE(line, status); EXIT WHEN status <> 0; text := text || line || CHR(10); END LOOP; RETURN text; END; " +
            "SELECT read_output FROM DUAL";

        public void ExecuteSchemaFix(Database3 database)
        {
            database.ExecuteSingleStatement(EnableOutput, null);
        }

        /// <summary>
        /// The lines written since the last call, or an empty string.
        /// </summary>
        public string ReadResultText(Database3 database)
        {
            ResultTable result = new ResultTable();
            if (!database.ExecuteAndFill(new QueryBundle(ReadOutput, null), result, new List<DBColumn>(), -1).IsAcceptable(true) || result.RowCount() == 0)
            {
                return string.Empty;
            }

            return result.GetCell(0, 0).TrimEnd('\n');
        }
    }
}
