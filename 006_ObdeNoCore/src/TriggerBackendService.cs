/*
 * Notifies the backend that a machine, identified by its LiUID, has been triggered.
 * SendTriggerForLiUid runs inside TryCallRequiringAuthorization and sends an authorized GET to
 * TriggerLiUidBaseUrl/{liUid} through the pooled HTTP client. It checks only the status; the
 * response body is not read.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using QuasaDex.Network.Core.Api;
using QuasaDex.Network.Core.Http;

namespace ObdeNo.Core
{
    public class TriggerBackendService : AbstractBackendService, ITriggerBackendService
    {
        private readonly IBackendUrlProviderService _backendUrlProviderService;

        public TriggerBackendService(IBackendUrlProviderService backendUrlProviderService, INMHttpClientPool httpClientPool, IEnsureAuthorizationService ensureAuthorizationService, IAuthorizationProcessService authorizationProcessService) : base(httpClientPool, ensureAuthorizationService, authorizationProcessService)
        {
            _backendUrlProviderService = backendUrlProviderService;
        }

        /// <summary>
        /// Only ever returns true: every failure surfaces as a TrackingBackendException or as the
        /// authorization exception, so callers handle errors through exceptions, not through the
        /// result.
        /// </summary>
        public async Task<bool> SendTriggerForLiUid(string machineLiUID)
        {
            return await _ensureAuthorizationService.TryCallRequiringAuthorization(async accessToken =>
            {
                try
                {
                    using var request = CreateMachineTrackingRequest(machineLiUID);
                    using var response = await _httpClientPool.GetOrCreateHttpClient().SendAsync(request).ConfigureAwait(false);

                    // The base class status check runs first; any non-success status it lets
                    // through becomes a TrackingBackendException naming the LiUID.
                    ThrowIfCommonExceptionalStatusCode(response);

                    if (!response.IsSuccessStatusCode)
                    {
                        throw new TrackingBackendException($"Response has status code {response.StatusCode} for sending trigger for LiUID '{machineLiUID}.");
                    }

                    return true;
                }
                catch (Exception ex) when (ex is TrackingBackendException or WelvaliaAuthorizationException)
                {
                    // Both the exception thrown just above and authorization exceptions keep their
                    // type instead of being wrapped a second time.
                    throw;
                }
                catch (Exception ex)
                {
                    throw new TrackingBackendException(
                        "An exception occurred while trying to send trigger for LiUID '" + machineLiUID + "': " + ex.Message, ex);
                }
            });
        }

        private HttpRequestMessage CreateMachineTrackingRequest(string liUid)
        {
            var url = CreateMachineTrackingUrl(liUid);
            var request = new HttpRequestMessage(HttpMethod.Get, url);

            // The bearer value comes from the base class and does not use the accessToken lambda
            // parameter.
            var accessToken = CreateAuthorizationBearerValue();
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            return request;
        }

        private string CreateMachineTrackingUrl(string liUid)
        {
            return _backendUrlProviderService.TriggerLiUidBaseUrl + "/" + liUid;
        }
    }
}
