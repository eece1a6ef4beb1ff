/*
 * Downloads symbol data as raw JSON, either for a single machine or for a whole product group,
 * optionally as a conditional fetch. Each public method builds a GET request whose URL comes from
 * the URL provider and lets the base class add authorization information. It adds
 * If-Modified-Since when a date is given, sends the request through the pooled HTTP client and
 * passes the response to ProcessResponse. Unlike the other backend services, these calls are not
 * wrapped in TryCallRequiringAuthorization. A null result means the backend answered 304 and the
 * caller's stored data is still current.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using QuasaDex.Network.Core.Api;
using QuasaDex.Network.Core.Http;

namespace ObdeNo.Core
{
    public class SymbolsBackendService : AbstractBackendService, ISymbolsBackendService
    {
        private readonly IBackendUrlProviderService _backendUrlProviderService;

        public SymbolsBackendService(IBackendUrlProviderService backendUrlProviderService, INMHttpClientPool httpClientPool, IEnsureAuthorizationService ensureAuthorizationService, IAuthorizationProcessService authorizationProcessService) : base(httpClientPool, ensureAuthorizationService, authorizationProcessService)
        {
            _backendUrlProviderService = backendUrlProviderService;
        }

        /// <summary>
        /// Pass default(DateTime) to request the full data; any other value makes the request
        /// conditional, and the result may then be null.
        /// </summary>
        public async Task<string> GetSymbolsDataForMachine(string selectedMachineId, DateTime modifiedSince = default)
        {
            try
            {
                using var request = CreateSymbolsRequestForMachine(selectedMachineId, modifiedSince, true);
                using var response = await _httpClientPool.GetOrCreateHttpClient().SendAsync(request).ConfigureAwait(false);

                return await ProcessResponse(response).ConfigureAwait(false);
            }
            catch (Exception ex) when (ex is SymbolsBackendException or WelvaliaAuthorizationException)
            {
                // SymbolsBackendException from ProcessResponse and authorization exceptions
                // propagate unchanged. Anything else, for example a network failure from
                // SendAsync, is wrapped together with its message.
                throw;
            }
            catch (Exception ex)
            {
                throw new SymbolsBackendException(
                    "An exception occurred while trying to get symbols data: " + ex.Message, ex);
            }
        }

        private HttpRequestMessage CreateSymbolsRequestForMachine(string selectedMachineId, DateTime modifiedSince, bool useAuthorizationInfoIfAvailable = false)
        {
            var url = _backendUrlProviderService.GetSymbolsUrlForMachine(selectedMachineId);
            var request = new HttpRequestMessage(HttpMethod.Get, url);
            // The caller passes true, so the base class may add the user's authorization info; the
            // message it returns replaces the local one.
            request = UpdateRequestMessageBasedOnUserAuthorization(request, useAuthorizationInfoIfAvailable);

            // default(DateTime) is DateTime.MinValue and means no header is sent. The
            // DateTimeOffset takes its offset from the value's Kind: a Utc value gets offset zero,
            // while a Local or Unspecified value is read as local time.
            if (modifiedSince != default)
            {
                request.Headers.IfModifiedSince = new DateTimeOffset(modifiedSince);
            }

            return request;
        }

        public async Task<string> GetSymbolsDataForProductGroup(string selectedProductGroupId, DateTime modifiedSince = default)
        {
            try
            {
                using var request = CreateSymbolsRequestForProductGroup(selectedProductGroupId, modifiedSince, true);
                using var response = await _httpClientPool.GetOrCreateHttpClient().SendAsync(request).ConfigureAwait(false);

                return await ProcessResponse(response).ConfigureAwait(false);
            }
            catch (Exception ex) when (ex is SymbolsBackendException or WelvaliaAuthorizationException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new SymbolsBackendException(
                    "An exception occurred while trying to get symbols data: " + ex.Message, ex);
            }
        }

        private HttpRequestMessage CreateSymbolsRequestForProductGroup(string selectedProductGroupId, DateTime modifiedSince, bool useAuthorizationInfoIfAvailable = false)
        {
            var url = _backendUrlProviderService.GetSymbolsUrlForProductGroup(selectedProductGroupId);
            var request = new HttpRequestMessage(HttpMethod.Get, url);
            request = UpdateRequestMessageBasedOnUserAuthorization(request, useAuthorizationInfoIfAvailable);

            if (modifiedSince != default)
            {
                request.Headers.IfModifiedSince = new DateTimeOffset(modifiedSince);
            }

            return request;
        }

        private HttpRequestMessage CreateSymbolsRequest(DateTime modifiedSince, bool useAuthorizationInfoIfAvailable = false)
        {
            var url = _backendUrlProviderService.GetSymbolsUrl();
            var request = new HttpRequestMessage(HttpMethod.Get, url);
            request = UpdateRequestMessageBasedOnUserAuthorization(request, useAuthorizationInfoIfAvailable);

            if (modifiedSince != default)
            {
                request.Headers.IfModifiedSince = new DateTimeOffset(modifiedSince);
            }

            return request;
        }

        private async Task<string> ProcessResponse(HttpResponseMessage response)
        {
            // 304 is not a success status, so it must be checked before IsSuccessStatusCode. The
            // null returned here is what the public methods hand back as "not modified".
            if (response.StatusCode == HttpStatusCode.NotModified)
            {
                // No need to continue processing
                return null;
            }

            if (!response.IsSuccessStatusCode)
            {
                throw new SymbolsBackendException($"Response has status code {response.StatusCode}.");
            }

            // A 204 passes both checks and then fails on the empty body below with "Failed to read
            // content of response".
            if (response.Content == null)
            {
                throw new SymbolsBackendException($"Response has no content");
            }

            var symbolsResponseJson = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            if (string.IsNullOrEmpty(symbolsResponseJson))
            {
                throw new SymbolsBackendException($"Failed to read content of response");
            }

            return symbolsResponseJson;
        }
    }
}
