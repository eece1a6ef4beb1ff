using QuasaDex.Network.Core.Http;

namespace QuasaDex.Network.Core.Api
{
    /// <summary>
    /// Base of the services that call a web API; they send their requests through the pooled HTTP clients.
    /// </summary>
    public abstract class NMAbstractApiService
    {
        protected readonly INMHttpClientPool _httpClientPool;

        protected NMAbstractApiService(INMHttpClientPool httpClientPool)
        {
            _httpClientPool = httpClientPool;
        }
    }
}
