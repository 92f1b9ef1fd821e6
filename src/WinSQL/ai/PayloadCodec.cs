using System;
using System.Security.Cryptography;
using System.Text;

namespace WinSQL.ai
{
    /// <summary>
    /// Encrypts the AI configuration file (it holds API keys) for the current user with the
    /// platform's data protection. DecryptBytes returns null when the data cannot be decrypted.
    /// </summary>
    internal class PayloadCodec
    {
        private static readonly byte[] Entropy = Encoding.UTF8.GetBytes("WinSQL.ai.config");

        public byte[] EncryptBytes(byte[] data)
        {
            return ProtectedData.Protect(data, Entropy, DataProtectionScope.CurrentUser);
        }

        public byte[] DecryptBytes(byte[] data)
        {
            try
            {
                return ProtectedData.Unprotect(data, Entropy, DataProtectionScope.CurrentUser);
            }
            catch (CryptographicException)
            {
                return null;
            }
        }
    }
}
