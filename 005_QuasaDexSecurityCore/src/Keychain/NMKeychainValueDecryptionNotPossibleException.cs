/*
 * Defines a keychain exception for values that cannot be decrypted; because it derives from the
 * access exception, handlers for that base type also catch it.
 */
namespace QuasaDex.Security.Core.Keychain
{
    using System;

    public class NMKeychainValueDecryptionNotPossibleException : NMKeychainAccessException
    {
        public NMKeychainValueDecryptionNotPossibleException()
        {
        }

        public NMKeychainValueDecryptionNotPossibleException(string message) : base(message)
        {
        }

        public NMKeychainValueDecryptionNotPossibleException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
