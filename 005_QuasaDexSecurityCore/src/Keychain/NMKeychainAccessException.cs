/*
 * Defines the base exception type for keychain access failures, so callers can catch these
 * failures together.
 */
namespace QuasaDex.Security.Core.Keychain
{
    using System;

	public class NMKeychainAccessException : Exception
    {
		public NMKeychainAccessException()
        {
        }

        public NMKeychainAccessException(string message) : base(message)
        {
        }

        /// <summary>
        /// Keeps the underlying cause as InnerException.
        /// </summary>
        public NMKeychainAccessException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
