/*
 * Loads the product groups in the preferred language with a GET to ProductGroupsUrl, authorized as
 * the user when signed in and anonymously otherwise, and turns the JSON array into ProductGroup
 * objects.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using QuasaDex.Network.Core.Http;

namespace ObdeNo.Core.Classes.Services.Backend.Implementations
{
    /// <summary>
    /// Takes the pooled client and the authorization header helpers from AbstractBackendService.
    /// </summary>
    public class ProductGroupsBackendService : AbstractBackendService, IProductGroupsBackendService
    {
        private readonly IBackendUrlProviderService _backendUrlProviderService;

        public ProductGroupsBackendService(IBackendUrlProviderService backendUrlProviderService, INMHttpClientPool httpClientPool, IEnsureAuthorizationService ensureAuthorizationService, IAuthorizationProcessService authorizationProcessService) : base(httpClientPool, ensureAuthorizationService, authorizationProcessService)
        {
            _backendUrlProviderService = backendUrlProviderService;
        }

        public async Task<IList<ProductGroup>> GetAllProductGroups()
        {
            // Passing true asks for the user's bearer value when signed in; otherwise the
            // anonymous Basic value is set, so the call also works signed out.
            var request = UpdateRequestMessageBasedOnUserAuthorization(new HttpRequestMessage(HttpMethod.Get, _backendUrlProviderService.ProductGroupsUrl), true);
            using var response = await _httpClientPool.GetOrCreateHttpClient().SendAsync(request).ConfigureAwait(false);

            // 401 and 403 become WelvaliaAuthorizationException first; any other non-success
            // status then falls through to the NMException below.
            ThrowIfCommonExceptionalStatusCode(response);
            if (!response.IsSuccessStatusCode)
            {
                throw new NMException($"Response has status code {response.StatusCode}.");
            }

            // A body of null yields null, which ProductGroupsProcessService replaces with an empty
            // list.
            return JsonConvert.DeserializeObject<List<ProductGroup>>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
        }
    }
}
