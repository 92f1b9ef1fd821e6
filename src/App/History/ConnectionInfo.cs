/*
 * Holds a database name, user and server address, and queries a LicenseChecker about them.
 * CanConnect verifies the user and address pair as a key, GetServerKind classifies the address,
 * and GetServerVersionText turns that kind into display text.
 */
namespace App.History
{
    using Data.Generation;
    using Resources2;
    using ServerKind = Data.Generation.LicenseEdition;

    internal class ConnectionInfo
    {
        internal string DatabaseName;
        internal string UserName;
        internal string ServerAddress;

        /// <summary>
        /// The licensee: the name the licence key was issued to.
        /// </summary>
        internal string RegisteredUser => UserName;

        internal bool CanConnect()
        {
            // A blank user or address fails at once, so the checker never sees empty input.
            if (string.IsNullOrEmpty(this.UserName) || string.IsNullOrEmpty(this.ServerAddress))
            {
                return false;
            }
            return new LicenseChecker().VerifyKey(this.UserName, this.ServerAddress);
        }

        internal ServerKind GetServerKind()
        {
            LicenseChecker checker = new LicenseChecker();
            return checker.GetKeyType(this.ServerAddress);
        }

        internal string GetServerVersionText()
        {
            ServerKind kind = this.GetServerKind();
            // Kinds iq/iQ, iP/ip and io each pick their own string, which goes through
            // FileHelper.c. Any other kind returns awB unchanged.
            return ((kind != ServerKind.iq) && (kind != ServerKind.iQ)) ? (((kind != ServerKind.iP) && (kind != ServerKind.ip)) ? ((kind != ServerKind.io) ? LazyStringTable.awB() : App.Core.FileHelper.c(LazyStringTable.awa())) : App.Core.FileHelper.c(LazyStringTable.awA())) : App.Core.FileHelper.c(LazyStringTable.aWz());
        }
    }
}
