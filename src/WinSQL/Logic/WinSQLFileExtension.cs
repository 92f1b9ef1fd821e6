/*
 * Collects the file-name suffixes for the program's own file types as string constants, each
 * including the leading dot. It also provides one check that recognises SQL script files by
 * suffix. Every member is a constant or static, so callers never need an instance.
 */
namespace WinSQL.Logic
{
    internal class WinSqlFileExtension
    {
        public const string CatCache = ".cce";
        public const string CodeGenConfig = ".cgc";
        public const string DataBag = ".dbag";
        public const string Executable = ".exe";
        public const string InsertIntoScriptTemplate = ".iist";
        public const string WinSqlExportTemplate = ".wet";
        public const string SqlScript = ".sql";
        public const string SqlScript32 = ".sql32";

        /// <summary>
        /// .Net SqlConnectionStringBuilder finds .sql64 strings and considers them as valid ODBC files with "PocketPC.Sql64.NET Wizard" attribute name,
        /// so a catalog name ending in .sql may be parsed into an extra "PocketPC.Sql64.NET Wizard" attribute.
        /// Avoid this!
        /// </summary>
        public const string SqlScript64 = ".sql64";
          
        public const string PlainTextFile = ".txt";
        public const string UserComments = ".wcm";
        public const string LocalRelationships = ".lre";
        public const string LocalPrimaryKeys = ".lpk";
        public const string History = ".history";
        public const string RdbmsInfo = ".info";
        public const string TestDataTemplate = ".tdtx";
        public const string ScheduledScript = ".wxf";
        public const string ScheduledScriptLong = ".winsqlscript";
        public const string DataDiffTemplate = ".ddt";
        public const string SchemaDiffTemplate = ".wdt";
        public const string ErDiagram = ".werx";
        public const string HtmlExportTemplate = ".het";
        public const string TextImportTemplate = ".wte";
        public const string OfflineBackup = ".obak";
        public const string SqlWorkbook = ".wwb";
        public const string SsQuerySet = ".qset";
        public const string SsGridData = ".gdata";
        public const string SsGridIndex = ".gindex";
        public const string SsGridMeta = ".gmeta";
        public const string SsGridColMeta = ".cmeta";
        public const string SsConn = ".dbconn";
        public const string SavedGrid = ".wsg";
        public const string NamedQueries = ".nsql";
        public const string TableCache = ".tch";


        /// <summary>
        /// Matches the end of the name ignoring case, so Query.SQL and a.Sql64 pass while a.sqlx
        /// and a.sql.bak fail. A null fileName throws. Each suffix is tested separately because
        /// .sql32 and .sql64 do not end with .sql.
        /// </summary>
        public static bool IsValidSqlExtension(string fileName)
        {
            return (fileName.EndsWith(SqlScript, System.StringComparison.OrdinalIgnoreCase) ||
                    fileName.EndsWith(SqlScript32, System.StringComparison.OrdinalIgnoreCase) ||
                    fileName.EndsWith(SqlScript64, System.StringComparison.OrdinalIgnoreCase));
        }
    }
}
