using System;
using System.Text;
using App.Core;
using WinSQL.Logic;

namespace App.Connections
{
    /// <summary>
    /// The shared text side of SqlFormatter (the ScriptDom formatting is in
    /// Data/Generation/SQLStatementManager.cs): line-break normalizing, comment removal before
    /// statements are split or run, and the script variables ($TODAY, $UID ... as named in
    /// CodeTemplate2) filled in for a connection.
    /// </summary>
    public partial class SqlFormatter
    {
        private static SqlFormatter instance;

        // The script variables, as Dialogs2.CodeTemplate2 names them (repeated here so the
        // formatter, which the catalog classes use, does not depend on the template dialogs).
        private const string TokenBeginOfMonth = "$BOM";
        private const string TokenBeginOfYear = "$BOY";
        private const string TokenEndOfMonth = "$EOM";
        private const string TokenEndOfYear = "$EOY";
        private const string TokenNow = "$NOW";
        private const string TokenToday = "$TODAY";
        private const string TokenTomorrow = "$TOMORROW";
        private const string TokenYesterday = "$YESTERDAY";
        private const string TokenUserId = "$UID";

        public SqlFormatter()
        {
        }

        public static SqlFormatter GetInstance()
        {
            return instance ?? (instance = new SqlFormatter());
        }

        public static SqlFormatter Instance() => GetInstance();

        public static SqlFormatter A() => GetInstance();

        /// <summary>Every line break ("\r\n", "\r" or "\n") becomes Environment.NewLine.</summary>
        public string Normalize(string script)
        {
            if (string.IsNullOrEmpty(script))
            {
                return script;
            }
            return script.Replace("\r\n", "\n").Replace('\r', '\n').Replace("\n", Environment.NewLine);
        }

        public string A(string script) => Normalize(script);

        /// <summary>
        /// Removes "--" line comments and "/* */" block comments outside quoted text. With
        /// keepPositions each comment character becomes a space (line breaks stay), so offsets into
        /// the result match the input; otherwise the comments are cut out.
        /// </summary>
        public string RemoveComments(string script, bool keepPositions)
        {
            if (string.IsNullOrEmpty(script))
            {
                return script;
            }
            var sb = new StringBuilder(script.Length);
            int i = 0;
            while (i < script.Length)
            {
                char c = script[i];
                if (c == '\'' || c == '"')
                {
                    int end = script.IndexOf(c, i + 1);
                    end = end < 0 ? script.Length : end + 1;
                    sb.Append(script, i, end - i);
                    i = end;
                }
                else if (c == '-' && i + 1 < script.Length && script[i + 1] == '-')
                {
                    int end = i;
                    while (end < script.Length && script[end] != '\r' && script[end] != '\n')
                    {
                        end++;
                    }
                    Blank(sb, script, i, end, keepPositions);
                    i = end;
                }
                else if (c == '/' && i + 1 < script.Length && script[i + 1] == '*')
                {
                    int end = script.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    end = end < 0 ? script.Length : end + 2;
                    Blank(sb, script, i, end, keepPositions);
                    i = end;
                }
                else
                {
                    sb.Append(c);
                    i++;
                }
            }
            return sb.ToString();
        }

        public string B(string script, bool keepPositions) => RemoveComments(script, keepPositions);

        public string a(string line, bool keepPositions) => RemoveComments(line, keepPositions);

        public string Format(string script, bool keepPositions) => RemoveComments(script, keepPositions);

        public string StripComments(string script, bool keepPositions) => RemoveComments(script, keepPositions);

        /// <summary>
        /// Comments out the lines that start with '#' (after blanks), for drivers that do not take
        /// hash comments; '#' elsewhere (temporary table names) is left alone.
        /// </summary>
        public string RemoveHashComments(string script, bool keepPositions)
        {
            if (string.IsNullOrEmpty(script))
            {
                return script;
            }
            var sb = new StringBuilder(script.Length);
            int i = 0;
            while (i < script.Length)
            {
                int end = i;
                while (end < script.Length && script[end] != '\r' && script[end] != '\n')
                {
                    end++;
                }
                string line = script.Substring(i, end - i);
                int hash = line.Length - line.TrimStart().Length;
                if (hash < line.Length && line[hash] == '#')
                {
                    sb.Append(line, 0, hash);
                    Blank(sb, script, i + hash, end, keepPositions);
                }
                else
                {
                    sb.Append(line);
                }
                int next = end < script.Length ? end + 1 : end;
                if (next < script.Length && script[end] == '\r' && script[next] == '\n')
                {
                    next++;
                }
                sb.Append(script, end, next - end);
                i = next;
            }
            return sb.ToString();
        }

        private static void Blank(StringBuilder sb, string script, int start, int end, bool keepPositions)
        {
            if (!keepPositions)
            {
                return;
            }
            for (int k = start; k < end; k++)
            {
                char c = script[k];
                sb.Append(c == '\r' || c == '\n' ? c : ' ');
            }
        }

        /// <summary>
        /// Fills in the script variables: the dates ($BOM, $BOY, $EOM, $EOY,
        /// $NOW, $TODAY, $TOMORROW, $YESTERDAY, from one reading of the clock) and $UID, the
        /// connected user (from the database's connection, else the connection parameters).
        /// </summary>
        public string ReplaceVariables(ConnParamHolder connParams, Database3 database, string script, string tableName, string columnName)
        {
            if (string.IsNullOrEmpty(script) || script.IndexOf('$') < 0)
            {
                return script;
            }
            DateTime now = DateTime.Now;
            DateTime today = new DateTime(now.Year, now.Month, now.Day);
            DateTime endOfMonth = (now.Month < 12 ? new DateTime(now.Year, now.Month + 1, 1) : new DateTime(now.Year + 1, 1, 1)).AddDays(-1.0);
            // Longer names first, so $TODAY is not taken for part of another name.
            script = Replace(script, TokenYesterday, FileHelper.A(today.AddDays(-1.0), true));
            script = Replace(script, TokenTomorrow, FileHelper.A(today.AddDays(1.0), true));
            script = Replace(script, TokenToday, FileHelper.A(today, true));
            script = Replace(script, TokenNow, FileHelper.A(now, true));
            script = Replace(script, TokenBeginOfMonth, FileHelper.A(new DateTime(now.Year, now.Month, 1), true));
            script = Replace(script, TokenBeginOfYear, FileHelper.A(new DateTime(now.Year, 1, 1), true));
            script = Replace(script, TokenEndOfMonth, FileHelper.A(endOfMonth, true));
            script = Replace(script, TokenEndOfYear, FileHelper.A(new DateTime(now.Year, 12, 31), true));
            string user = database != null && database.GetConnectionInfo() != null ? database.GetConnectionInfo().ConnectedUserName : connParams?.Uid;
            if (user != null)
            {
                script = Replace(script, TokenUserId, user);
            }
            return script;
        }

        public string A(ConnParamHolder connParams, Database3 database, string script, string tableName, string columnName) => ReplaceVariables(connParams, database, script, tableName, columnName);

        public string Format(ConnParamHolder connParams, Database3 database, string script, string tableName, string columnName) => ReplaceVariables(connParams, database, script, tableName, columnName);

        public string ApplyParams(ConnParamHolder connParams, Database3 database, string script, string tableName, string columnName) => ReplaceVariables(connParams, database, script, tableName, columnName);

        public string BuildScript(ConnParamHolder connParams, Database3 database, string script, string tableName, string columnName) => ReplaceVariables(connParams, database, script, tableName, columnName);

        private static string Replace(string script, string token, string value)
        {
            int index = script.IndexOf(token, StringComparison.OrdinalIgnoreCase);
            while (index >= 0)
            {
                script = script.Substring(0, index) + value + script.Substring(index + token.Length);
                index = script.IndexOf(token, index + value.Length, StringComparison.OrdinalIgnoreCase);
            }
            return script;
        }
    }
}
