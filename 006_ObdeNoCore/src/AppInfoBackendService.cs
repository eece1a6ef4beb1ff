/*
 * Reads app info and news from the public app-info service: a plain GET without authorization
 * whose JSON body is turned into the models. Any failure becomes an AppInfoBackendException.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using QuasaDex.Network.Core.Http;

namespace ObdeNo.Core
{
    public class AppInfoBackendService : IAppInfoBackendService
    {
        private readonly IBackendUrlProviderService _backendUrlProviderService;
        private readonly INMHttpClientPool _httpClientPool;

        public AppInfoBackendService(IBackendUrlProviderService backendUrlProviderService, INMHttpClientPool httpClientPool)
        {
            _backendUrlProviderService = backendUrlProviderService;
            _httpClientPool = httpClientPool;
        }

        public Task<AppInfo> GetAppInfo()
        {
            // GetAppInfoUrl is requested as it is, with no query added.
            return Get<AppInfo>(_backendUrlProviderService.GetAppInfoUrl);
        }

        public Task<AppNews> GetAppNews(string language, int offset, int limit)
        {
            // The language is URL-escaped and null becomes an empty value; offset and limit are
            // sent as given, so language "de", offset 20 and limit 10 give
            // ?language=de&offset=20&limit=10.
            return Get<AppNews>(_backendUrlProviderService.GetAppNewsBaseUrl + $"?language={Uri.EscapeDataString(language ?? "")}&offset={offset}&limit={limit}");
        }

        private async Task<T> Get<T>(string url)
        {
            try
            {
                // The request carries no Authorization header; the response is disposed when the
                // method leaves, after its body has been read.
                using var response = await _httpClientPool.GetOrCreateHttpClient().GetAsync(url).ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                {
                    throw new AppInfoBackendException($"Response has status code {response.StatusCode}.");
                }

                // An empty body or a literal null deserializes to null, which is returned without
                // error.
                return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
            }
            catch (Exception ex) when (ex is not AppInfoBackendException)
            {
                // Wraps every other failure, such as network errors, timeouts or bad JSON, with
                // the original as inner exception; the catch filter keeps the status-code
                // exception from being wrapped a second time.
                throw new AppInfoBackendException("An exception occurred while trying to get app info: " + ex.Message, ex);
            }
        }
    }
}
