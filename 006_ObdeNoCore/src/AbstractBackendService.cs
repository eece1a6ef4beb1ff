/*
 * Base of the backend services: the pooled HTTP client, the authorization services, the header
 * values for the user's or the anonymous authorization, and the status codes that all backend
 * calls treat alike.
 */
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using QuasaDex.Network.Core.Api;
using QuasaDex.Network.Core.Http;

namespace ObdeNo.Core
{
    public abstract class AbstractBackendService : NMAbstractApiService
    {
        protected readonly IEnsureAuthorizationService _ensureAuthorizationService;
        protected readonly IAuthorizationProcessService _authorizationProcessService;

        protected AbstractBackendService(INMHttpClientPool httpClientPool, IEnsureAuthorizationService ensureAuthorizationService, IAuthorizationProcessService authorizationProcessService) : base(httpClientPool)
        {
            _ensureAuthorizationService = ensureAuthorizationService;
            _authorizationProcessService = authorizationProcessService;
        }

        protected string CreateAuthorizationBearerValue()
        {
            return _authorizationProcessService.CreateAuthorizationBearerValue();
        }

        /// <summary>
        /// Adds the signed-in user's bearer value when asked to and available, else the anonymous Basic value.
        /// </summary>
        protected HttpRequestMessage UpdateRequestMessageBasedOnUserAuthorization(HttpRequestMessage request, bool useAuthorizationInfoIfAvailable)
        {
            if (useAuthorizationInfoIfAvailable && _authorizationProcessService.IsAuthorized)
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", CreateAuthorizationBearerValue());
            }
            else
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Basic", _authorizationProcessService.CreateAuthorizationBasicAnonymousValue());
            }

            return request;
        }

        /// <summary>
        /// A rejected authorization (401 or 403) ends the call with a <see cref="WelvaliaAuthorizationException"/>.
        /// </summary>
        protected void ThrowIfCommonExceptionalStatusCode(HttpResponseMessage response)
        {
            if (response.StatusCode == HttpStatusCode.Unauthorized || response.StatusCode == HttpStatusCode.Forbidden)
            {
                throw new WelvaliaAuthorizationException($"Response has status code {response.StatusCode}.");
            }
        }
    }
}
