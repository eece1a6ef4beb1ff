/*
 * Loads the usage scenarios of a machine, the activities of one scenario, and tracking files
 * referenced by URL. Scenario and activity lookups go through private Get methods that run inside
 * TryCallRequiringAuthorization. These build a GET request via the URL provider, let the base class
 * add authorization info and return the raw JSON from ProcessResponse. The public methods then
 * deserialize that JSON outside the authorization wrapper. A null JSON result, which only a 304
 * response produces, is passed on to the caller as null instead of a list. Tracking files skip
 * ProcessResponse and are returned as a stream.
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
using System.Text;

namespace ObdeNo.Core
{
    public  class UserScenariosBackendService : AbstractBackendService, IUserScenariosBackendService
    {
        private readonly IBackendUrlProviderService _backendUrlProviderService;

        public UserScenariosBackendService(IBackendUrlProviderService backendUrlProviderService, INMHttpClientPool httpClientPool, IEnsureAuthorizationService ensureAuthorizationService, IAuthorizationProcessService authorizationProcessService) : base(httpClientPool, ensureAuthorizationService, authorizationProcessService)
        {
            _backendUrlProviderService = backendUrlProviderService;
        }

        /// <summary>
        /// The URL is used as given, not built by the URL provider. Nothing here catches or wraps
        /// exceptions, so they surface with their original type.
        /// </summary>
        public async Task<TrackingFile> GetTrackingFile(string url)
        {
            return await _ensureAuthorizationService.TryCallRequiringAuthorization(async accessToken =>
            {
                var request = new HttpRequestMessage(HttpMethod.Get, url);
                request = UpdateRequestMessageBasedOnUserAuthorization(request, useAuthorizationInfoIfAvailable:true);

                var response = await _httpClientPool.GetOrCreateHttpClient().SendAsync(request).ConfigureAwait(false);
                ThrowIfCommonExceptionalStatusCode(response);

                string filename = "";
                var contentDisposition = response.Content.Headers.ContentDisposition;
                // The file name comes from the Content-Disposition header with quote characters
                // stripped; for example, a quoted "scan.dat" becomes scan.dat. Without the header
                // or its file name the empty default stays.
                filename = contentDisposition?.FileName?.Replace("\"", "") ?? filename;

                // The response is handed to TrackingFile together with its content stream and is
                // not disposed here. The stream is read from that response, and disposing the
                // response would also dispose its content and stream.
                return new TrackingFile(response, await response.Content.ReadAsStreamAsync().ConfigureAwait(false), filename);
            });
        }

        public async Task<IList<UserScenario>> GetAllUserScenariosAsync(string machineLiUID)
        {
            var userScenarioResponseJson = await GetUserScenarios(machineLiUID).ConfigureAwait(false);
            // Null means the backend answered 304, not that the machine has no scenarios.
            if (userScenarioResponseJson == null)
            {
                // No need to continue processing
                return null;
            }

            return DeserializeUserScenariosJson(userScenarioResponseJson);
        }

        public async Task<IList<UserScenarioActivity>> GetUserScenarioActivitiesAsync(string machineLiUID, string userScenarioIri)
        {
            // convert IRI to base64string
            var userScenarioIriAsBase64String = Convert.ToBase64String(Encoding.UTF8.GetBytes(userScenarioIri));

            // The IRI was Base64-encoded from its UTF-8 bytes above. For example, "ab" becomes
            // "YWI=", and that encoded form is what goes into the activities URL.
            var userScenarioActivitiesResponseJson = await GetUserScenarioActivities(machineLiUID, userScenarioIriAsBase64String).ConfigureAwait(false);
            if (userScenarioActivitiesResponseJson == null)
            {
                // No need to continue processing
                return null;
            }

            return DeserializeUserScenarioActivitiesJson(userScenarioActivitiesResponseJson);
        }

        private async Task<string> GetUserScenarios(string machineLiUid)
        {
            return await _ensureAuthorizationService.TryCallRequiringAuthorization(async accessToken =>
            {
                try
                {
                    var request = CreateUserScenariosRequest(machineLiUid, useAuthorizationInfoIfAvailable: true);
                    using var response = await _httpClientPool.GetOrCreateHttpClient().SendAsync(request).ConfigureAwait(false);

                    ThrowIfCommonExceptionalStatusCode(response);
                    // ProcessResponse may return null for a 304; that null passes through the
                    // authorization wrapper to GetAllUserScenariosAsync.
                    return await ProcessResponse(response).ConfigureAwait(false);
                }
                catch (Exception ex) when (ex is WelvaliaAuthorizationException)
                {
                    // Authorization exceptions keep their type. Everything else, including the
                    // UserScenariosBackendException from ProcessResponse, is wrapped in a new
                    // UserScenariosBackendException.
                    throw;
                }
                catch (Exception ex)
                {
                    throw new UserScenariosBackendException("An exception occurred while trying to get user scenarios data: " + ex.Message, ex);
                }
            });
        }

        /// <summary>
        /// iri is already the Base64 form produced by GetUserScenarioActivitiesAsync, and id is the
        /// machine LiUID.
        /// </summary>
        private async Task<string> GetUserScenarioActivities(string id, string iri)
        {
            return await _ensureAuthorizationService.TryCallRequiringAuthorization(async accessToken =>
            {
                try
                {
                    var request = CreateUserScenarioActivitiesRequest(id, iri, useAuthorizationInfoIfAvailable: true);
                    using var response = await _httpClientPool.GetOrCreateHttpClient().SendAsync(request).ConfigureAwait(false);

                    ThrowIfCommonExceptionalStatusCode(response);
                    return await ProcessResponse(response).ConfigureAwait(false);
                }
                catch (Exception ex) when (ex is WelvaliaAuthorizationException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    throw new UserScenariosBackendException("An exception occurred while trying to get user scenario activities data: " + ex.Message, ex);
                }
            });
        }

        private HttpRequestMessage CreateUserScenariosRequest(string machineLiUid, bool useAuthorizationInfoIfAvailable = false)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, _backendUrlProviderService.GetUserScenariosUrl(machineLiUid));
            return UpdateRequestMessageBasedOnUserAuthorization(request, useAuthorizationInfoIfAvailable);
        }

        private HttpRequestMessage CreateUserScenarioActivitiesRequest(string id, string iri, bool useAuthorizationInfoIfAvailable = false)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, _backendUrlProviderService.GetUserScenarioActivitiesUrl(id, iri));
            return UpdateRequestMessageBasedOnUserAuthorization(request, useAuthorizationInfoIfAvailable);
        }

        private async Task<string> ProcessResponse(HttpResponseMessage response)
        {
            // This check must come before the success check because 304 is not a success status;
            // it is the only path that returns null.
            if (response.StatusCode == HttpStatusCode.NotModified)
            {
                // No need to continue processing
                return null;
            }

            if (!response.IsSuccessStatusCode)
            {
                throw new UserScenariosBackendException($"Response has status code {response.StatusCode}.");
            }

            // A 204 passes here and is then rejected by the empty-body check.
            if (response.Content == null)
            {
                throw new UserScenariosBackendException($"Response has no content");
            }

            var responseJson = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            if (string.IsNullOrEmpty(responseJson))
            {
                throw new UserScenariosBackendException($"Failed to read content of response");
            }

            return responseJson;
        }

        private IList<UserScenario> DeserializeUserScenariosJson(string userScenariosResponseJson)
        {
            try
            {
                // The JSON is an object, and the scenario list is read from
                // UserScenariosResponse.UserScenarios. A body of literally null gives a null
                // object; the NullReferenceException from reading its property is caught below and
                // reported as a deserialization failure.
                return JsonConvert.DeserializeObject<UserScenariosResponse>(userScenariosResponseJson).UserScenarios;
            }
            catch (Exception ex)
            {
                throw new UserScenariosProcessException("Failed to deserialize user scenarios json", ex);
            }
        }

        private IList<UserScenarioActivity> DeserializeUserScenarioActivitiesJson(string userScenarioActivitiesResponseJson)
        {
            try
            {
                return JsonConvert.DeserializeObject<UserScenarioActivityResponse>(userScenarioActivitiesResponseJson).Activities;
            }
            catch (Exception ex)
            {
                // These process exceptions are thrown outside TryCallRequiringAuthorization and
                // reach callers of the public methods unwrapped.
                throw new UserScenariosProcessException("Failed to deserialize user scenario activities json", ex);
            }
        }
    }
}
