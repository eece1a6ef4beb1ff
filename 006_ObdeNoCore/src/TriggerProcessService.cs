/*
 * Sends a usage trigger for a machine LiUID to the backend after a machine has been selected, and
 * turns any failure into a TrackingProcessException that keeps the original as inner exception.
 */
using System;
using System.Threading.Tasks;

namespace ObdeNo.Core
{
    /// <summary>
    /// Implementing class of <see cref="ITriggerProcessService"/>.
    /// </summary>
    public class TriggerProcessService : ITriggerProcessService
    {
        private readonly IAuthorizationProcessService _authorizationProcessService;
        private readonly ITriggerBackendService _triggerBackendService;

        public TriggerProcessService(IAuthorizationProcessService authorizationProcessService,
                ITriggerBackendService triggerBackendService)
        {
            _authorizationProcessService = authorizationProcessService;
            _triggerBackendService = triggerBackendService;
        }

        /// <inheritdoc/>
        public async Task TriggerMachineLiUidAfterSelectingMachine(string machineLiUID)
        {
            try
            {
                // Awaited without ConfigureAwait(false), so the method resumes on the captured
                // context when one exists.
                await _triggerBackendService.SendTriggerForLiUid(machineLiUID);
            }
            catch (Exception e)
            {
                // The message names the LiUID and the original error text.
                var logMessage = $"Failed to send trigger information for LiUID '{machineLiUID}': {e.Message}";

                throw new TrackingProcessException(logMessage, e);
            }
        }
    }
}
