/*
 * Sends a damage report as JSON with a POST to the damage report address of its machine,
 * authorized as the signed-in user. A status other than success becomes a
 * DamageReportBackendException.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using QuasaDex.Network.Core.Http;

namespace ObdeNo.Core
{
    public class DamageReportBackendService : AbstractBackendService, IDamageReportBackendService
    {
        private readonly IBackendUrlProviderService _backendUrlProviderService;

        public DamageReportBackendService(IBackendUrlProviderService backendUrlProviderService, INMHttpClientPool httpClientPool, IEnsureAuthorizationService ensureAuthorizationService, IAuthorizationProcessService authorizationProcessService) : base(httpClientPool, ensureAuthorizationService, authorizationProcessService)
        {
            _backendUrlProviderService = backendUrlProviderService;
        }

        public async Task SaveDamageReport(DamageReport damageReport, CancellationTokenSource cancellationTokenSource)
        {
            await _ensureAuthorizationService.TryCallRequiringAuhorization(async accessToken =>
            {
                var request = new HttpRequestMessage(HttpMethod.Post, _backendUrlProviderService.GetSaveDamageReportUrl(damageReport.LiUID))
                {
                    Content = new StringContent(JsonConvert.SerializeObject(damageReport), Encoding.UTF8, "application/json"),
                };
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", CreateAuthorizationBearerValue());

                using var response = await _httpClientPool.GetOrCreateHttpClient().SendAsync(request, cancellationTokenSource.Token).ConfigureAwait(false);

                ThrowIfCommonExceptionalStatusCode(response);
                if (!response.IsSuccessStatusCode)
                {
                    throw new DamageReportBackendException($"Response has status code {response.StatusCode}.");
                }

                return true;
            });
        }
    }
}
