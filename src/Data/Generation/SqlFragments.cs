/*
 * Hands out fixed script fragments and connection-based strings from one shared instance. Each
 * fragment is a LazyStringTable entry passed through FileHelper.c. The connection strings append
 * the server address, and GetEncodedValue also adds the URL-encoded user name and FileHelper.B().
 */
using App.History;
using App.Core;
using Resources2;
using System.Web;

namespace Data.Generation
{
    internal class SqlFragments
    {
        #region singleton implementation

        private static SqlFragments instance;

        internal static SqlFragments GetInstance()
        {
            return instance ?? (instance = new SqlFragments());
        }

        /// <summary>
        /// Private, so GetInstance is the only way to get an object.
        /// </summary>
        private SqlFragments()
        {
        }
        #endregion


        internal string GetScriptPrefix()
        {
            return FileHelper.c(LazyStringTable.Uy());
        }
        internal string GetScriptSuffix()
        {
            return FileHelper.c(LazyStringTable.UZ());
        }

        internal string GetScriptSeparator()
        {
            return FileHelper.c(LazyStringTable.Uz());

        }

        internal string GetScriptHeader()
        {
            return FileHelper.c(LazyStringTable.uA());
        }
        internal string GetScriptFooter()
        {
            return FileHelper.c(LazyStringTable.ua());
        }

        /// <summary>
        /// The server address is appended as it stands, without encoding.
        /// </summary>
        internal string GetQualifiedName(ConnectionInfo connection)
        {
            return FileHelper.c(LazyStringTable.uB()) + connection.ServerAddress;
        }

        internal string GetEncodedValue(ConnectionInfo connection)
        {
            // UrlEncode escapes reserved characters, so the user name "a b&c" becomes "a+b%26c";
            // the server address beside it is not encoded.
            string encodedUser = HttpUtility.UrlEncode(connection.UserName);
            string value = FileHelper.c(LazyStringTable.ub()) + connection.ServerAddress + FileHelper.c(LazyStringTable.uC()) + encodedUser + FileHelper.c(LazyStringTable.uc()) + FileHelper.B();
            return value;
        }

        public string GetCommentStart()
        {
            return FileHelper.c(LazyStringTable.uD());
        }

        public string GetCommentEnd()
        {
            return FileHelper.c(LazyStringTable.ud());
        }
    }
}
