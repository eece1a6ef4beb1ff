using System.Threading;
using System.Threading.Tasks;

namespace QuasaDex.Security.Core.Fingerprint
{
    public enum NMFingerprintHardwareState
    {
        /// <summary>
        /// The user's device does not contain a fingerprint sensor. Fingerprint authentication is unavailable.
        /// </summary>
        Unavailable,
        /// <summary>
        /// The user's device contains fingerprint hardware, but has not had at least one fingerprint authenticated
        /// using the system. For example, on Android, no fingerprint has been added/trained through the OS' UI.
        /// </summary>
        AvailableButNotUsable,
        /// <summary>
        /// Fingerprint authentication is available.
        /// </summary>
        AvailableAndUsable
    }

    public interface INMFingerprintService
    {
        /// <summary>
        /// The device's fingerprint hardware state (for example `Available` or `Unavailable`).
        /// </summary>
        NMFingerprintHardwareState FingerprintHardwareState { get; }

        /// <summary>
        /// On iOS this will ask user for permission to use Fingerprint and prompt them for what they want to use it for.
        ///
        /// On Android this will ask the use to place their finger on the fingerprint sensor and authenticate what
        /// they want to use it for. Will also display the UI for fingerprint sensors in case the fingerprint
        /// sensor needs training for this device or what to do in case the fingerprint is not recognized
        /// </summary>
        /// <param name="hintText">The hint text shown beside the fingerprint UI on Android devices or the dialog on iOS devices.</param>
        Task<bool> RequestFingerprintAuthorization(string hintText, CancellationToken cancellationToken);
    }
}
