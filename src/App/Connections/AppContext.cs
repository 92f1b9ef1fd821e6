using App.Core;
using Localization;
using QueryEditor;

namespace App.Connections
{
    public class AppContext
    {
        /// <summary>
        /// How a database is reached: straight through ODBC, or through the JDBC agent.
        /// </summary>
        public enum CachingMode
        {
            Odbc = 1,
            Default = Odbc,
            Standard = Odbc,
            NoCache = Odbc,
            with_profiling_and_schema = Odbc,
            aKc = Odbc,
            aKd = Odbc,
            Extended = 2,
            Jdbc = 3,
            Disabled = Jdbc,
            Shared = Jdbc,
            Bulk = Jdbc,
            with_profiling_and_schema_v2 = Jdbc
        }

        /// <summary>
        /// Only ODBC and JDBC are handled; any other value reaches the exception, which
        /// includes the kind in its message.
        /// </summary>
        public static Database3 CreateDatabase(CachingMode kind)
        {
            if (kind == CachingMode.Odbc)
            {
                return new OdbcDatabase();
            }
            else if (kind == CachingMode.Jdbc)
            {
                return new OdbcMetadataConnection();
            }
            else throw new OdbcException(StringTable.GetString336() + kind);
        }

        /// <summary>
        /// A DSN registered as a JDBC data source is reached through the agent; any other
        /// through ODBC.
        /// </summary>
        public static CachingMode GetModeForDsn(string dsn)
        {
            if (!string.IsNullOrEmpty(dsn)
                && (DataSourceRegistry.Load(true).FindDataSource(dsn) != null || DataSourceRegistry.Load(false).FindDataSource(dsn) != null))
            {
                return CachingMode.Jdbc;
            }
            return CachingMode.Odbc;
        }
    }
}
