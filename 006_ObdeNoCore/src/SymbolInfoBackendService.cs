/*
 * Fetches the description text for one symbol of one machine as the raw JSON string the backend
 * returns. GetSymbolInfo runs inside the authorization service's TryCallRequiringAuthorization and
 * builds a GET request with a bearer header. It sends the request through the pooled HTTP client,
 * then hands the response first to the base class status check and then to ProcessResponse. Any
 * failure other than its own exception or an authorization exception is wrapped in a
 * SymbolInfoBackendException that carries both identifiers.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using QuasaDex.Network.Core.Api;
using QuasaDex.Network.Core.Http;
using QuasaDex.Resources.Core.I18n;

namespace ObdeNo.Core
{
    public class SymbolInfoBackendService : AbstractBackendService, ISymbolInfoBackendService
    {
        private readonly IBackendUrlProviderService _backendUrlProviderService;
        private readonly INMLocaleService _nmLocaleService;

        public SymbolInfoBackendService(IBackendUrlProviderService backendUrlProviderService, INMLocaleService nmLocaleService, INMHttpClientPool httpClientPool, IEnsureAuthorizationService ensureAuthorizationService, IAuthorizationProcessService authorizationProcessService) : base(httpClientPool, ensureAuthorizationService, authorizationProcessService)
        {
            _backendUrlProviderService = backendUrlProviderService;
            _nmLocaleService = nmLocaleService;
        }

        public async Task<string> GetSymbolInfo(string machineLiUID, string symbolIdentifier)
        {
            return await _ensureAuthorizationService.TryCallRequiringAuthorization(async accessToken =>
            {
                try
                {
                    using var request = CreateSymbolInfoRequest(machineLiUID, symbolIdentifier);
                    using var response = await _httpClientPool.GetOrCreateHttpClient().SendAsync(request).ConfigureAwait(false);

                    ThrowIfCommonExceptionalStatusCode(response);
                    return await ProcessResponse(response);
                }
                catch (Exception ex) when (ex is SymbolInfoBackendException or WelvaliaAuthorizationException)
                {
                    // Own exceptions and authorization exceptions pass through unchanged, so
                    // callers can still tell them apart by type; only other failures are wrapped
                    // below.
                    throw;
                }
                catch (Exception ex)
                {
                    throw new SymbolInfoBackendException(
                        "An exception occurred while trying to get symbol info for machine LiUID '" + machineLiUID
                        + "' and symbol identifier '" + symbolIdentifier + "': " + ex.Message, ex);
                }
            });
        }

        private HttpRequestMessage CreateSymbolInfoRequest(string machineLiUID, string symbolIdentifier)
        {
            var url = CreateUrlForSymbolInfo(machineLiUID, symbolIdentifier);
            var request = new HttpRequestMessage(HttpMethod.Get, url);

            // The header value comes from the base class's CreateAuthorizationBearerValue, not
            // from the accessToken lambda parameter, which this request never sees.
            var accessToken = CreateAuthorizationBearerValue();
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            return request;
        }

        private string CreateUrlForSymbolInfo(string machineLiUID, string symbolIdentifier)
        {
            // The symbol identifier goes into the path as Base64 of its UTF-8 bytes. For example,
            // "A1" becomes "QTE=", so the URL reads
            // SymbolsInfoBaseUrl/{machineLiUID}/QTE=?lang={LanguageCode}.
            byte[] bytesToEncode = Encoding.UTF8.GetBytes(symbolIdentifier);
            return _backendUrlProviderService.SymbolsInfoBaseUrl + "/" + machineLiUID + "/" + Convert.ToBase64String(bytesToEncode) + "?lang=" + _nmLocaleService.LanguageCode;
        }

        private async Task<string> ProcessResponse(HttpResponseMessage response)
        {
            if (!response.IsSuccessStatusCode)
            {
                throw new SymbolInfoBackendException($"Response has status code {response.StatusCode}.");
            }

            // A 204 counts as success for IsSuccessStatusCode, so it is rejected here explicitly.
            // An empty body read below is rejected too, so the caller never gets null or an empty
            // string.
            if (response.StatusCode == HttpStatusCode.NoContent || response.Content == null)
            {
                throw new SymbolInfoBackendException($"Response has no content");
            }

            var symbolInfoResponseJson = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            if (string.IsNullOrEmpty(symbolInfoResponseJson))
            {
                throw new SymbolInfoBackendException($"Failed to read content of response.");
            }

            return symbolInfoResponseJson;
        }
    }
}
