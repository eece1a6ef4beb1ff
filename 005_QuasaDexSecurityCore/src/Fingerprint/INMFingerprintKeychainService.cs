using System.Threading;
using System.Threading.Tasks;

namespace QuasaDex.Security.Core.Fingerprint
{
    /// <summary>
    /// A device keychain/keystore service which stores passwords securely based on
    /// fingerprint authentication only, with no additional OS-specific authentication
    /// (e.g. device unlock codes). <see cref="INMFingerprintService"/> contains the
    /// functionality for platform-specific fingerprint authentication, while this
    /// interface presents a cross-platform interface to full-device key storage services
    /// which use fingerprint authentication.
    /// </summary>
    public interface INMFingerprintKeychainService
    {
        /// <summary>
        /// Whether the underlying fingerprint service can gain access to the device keychain.
        /// If the underlying implementation is a stub, this should return `false` seemingly
        /// unconditionally.
        /// </summary>
        bool CanAccessKeychain { get; }

        /// <summary>
        /// Sets a password based on a specific key.
        /// </summary>
        /// <param name="key">The key which the password will be associated with.</param>
        /// <param name="password">The password to be associated with the key.</param>
        /// <param name="cancellationToken">
        /// A cancellation token to use for cancelling the associated prompt for user fingerprint
        /// authentication to store the password securely. This cancellation token is used
        /// specifically for authenticating access to the user's full-device key store. If
        /// a regular prompt asking for the user's fingerprint is cancelled, the fallback 
        /// device authentication or PIN must be used instead if available.
        /// </param>
        Task SavePassword(string key, string password, CancellationToken cancellationToken);

        /// <summary>
        /// Loads a key's value out of the device keychain. May throw parsing exceptions
        /// unless required preconditions have been established.
        /// </summary>
        /// <param name="key">The password's keychain key string.</param>
        /// <param name="cancellationToken">
        /// A cancellation token to use for cancelling the associated prompt for user fingerprint
        /// authentication to read the password securely. This cancellation token is used
        /// specifically for authenticating access to the user's full-device key store. If
        /// a regular prompt asking for the user's fingerprint is cancelled, the fallback 
        /// device authentication or PIN must be used instead if available.
        /// </param>
        Task<string> LoadPassword(string key, CancellationToken cancellationToken);

        /// <summary>
        /// Removes a password from the keystore by its key. If the password's key does
        /// not exist in the keystore, implementations should ignore and carry on
        /// normally without an exception.
        /// </summary>
        /// <param name="key">The password's keychain key string.</param>
        Task RemovePassword(string key);
    }
}
