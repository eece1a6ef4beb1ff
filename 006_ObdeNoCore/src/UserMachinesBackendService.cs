/*
 * Loads the list of machines assigned to the signed-in user. GetAllUserMachines runs inside
 * TryCallRequiringAuthorization and sends an authorized GET to UserMachinesUrl. It checks the
 * response through the base class and ProcessResponse, then turns the JSON array into Machine
 * objects with Newtonsoft.Json.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using QuasaDex.Network.Core.Api;
using QuasaDex.Network.Core.Http;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ObdeNo.Core
{
    public class UserMachinesBackendService : AbstractBackendService, IUserMachinesBackendService
    {
        private readonly IBackendUrlProviderService _backendUrlProviderService;

        public UserMachinesBackendService(IBackendUrlProviderService backendUrlProviderService, INMHttpClientPool httpClientPool, IEnsureAuthorizationService ensureAuthorizationService, IAuthorizationProcessService authorizationProcessService) : base(httpClientPool, ensureAuthorizationService, authorizationProcessService)
        {
            _backendUrlProviderService = backendUrlProviderService;
        }

        public async Task<IList<Machine>> GetAllUserMachines()
        {
            return await _ensureAuthorizationService.TryCallRequiringAuthorization(async accessToken =>
            {
                try
                {
                    var request = new HttpRequestMessage(HttpMethod.Get, _backendUrlProviderService.UserMachinesUrl);

                    // The header comes from the base class's CreateAuthorizationBearerValue; the
                    // accessToken passed into the lambda is not used.
                    var bearerValue = CreateAuthorizationBearerValue();
                    request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", bearerValue);

                    using var response = await _httpClientPool.GetOrCreateHttpClient().SendAsync(request).ConfigureAwait(false);

                    ThrowIfCommonExceptionalStatusCode(response);
                    var userMachinesResponseJson = await ProcessResponse(response);
                    return DeserializeUserMachinesJson(userMachinesResponseJson);
                }
                catch (Exception ex) when (ex is WelvaliaAuthorizationException)
                {
                    // Only authorization exceptions pass through. Every other failure is wrapped
                    // into a new UserMachinesBackendException that names the current user,
                    // including the UserMachinesBackendException from ProcessResponse and the
                    // UserMachinesProcessException from deserialization.
                    throw;
                }
                catch (Exception ex)
                {
                    throw new UserMachinesBackendException(
                        "An exception occurred while trying to get machines for user '" + _authorizationProcessService.CurrentLoggedInName + "': " + ex.Message, ex);
                }
            });
        }

        private async Task<string> ProcessResponse(HttpResponseMessage response)
        {
            if (!response.IsSuccessStatusCode)
            {
                throw new UserMachinesBackendException($"Response has status code {response.StatusCode}.");
            }

            // A 204 counts as success, so it is rejected here. Together with the empty-body check
            // below, this means the deserializer always gets non-empty text.
            if (response.StatusCode == System.Net.HttpStatusCode.NoContent || response.Content == null)
            {
                throw new UserMachinesBackendException($"Response has no content");
            }

            var userMachinesResponseJson = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            if (string.IsNullOrEmpty(userMachinesResponseJson))
            {
                throw new UserMachinesBackendException($"Failed to read content of response.");
            }

            return userMachinesResponseJson;
        }

        private IList<Machine> DeserializeUserMachinesJson(string userMachinesResponseJson)
        {
            try
            {
                // The body is expected to be a JSON array; for example, [{...},{...}] gives a
                // two-element list. A body of literally null deserializes to a null list without
                // error.
                return JsonConvert.DeserializeObject<List<Machine>>(userMachinesResponseJson);
            }
            catch (Exception ex)
            {
                // Parse errors become a UserMachinesProcessException, which the calling method
                // then wraps once more.
                throw new UserMachinesProcessException("Failed to deserialize user machines json", ex);
            }
        }
    }
}
