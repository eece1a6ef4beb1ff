using System.Collections.Generic;
using System.Net.Http;

namespace QuasaDex.Network.Core.Http
{
    /// <summary>
    /// Hands out reusable HttpClient instances keyed by identifier.
    /// </summary>
    public interface INMHttpClientPool
    {
        /// <summary>
        /// Get the http client. By default a shared default instance is provided.
        /// </summary>
        HttpClient GetOrCreateHttpClient(string identifier = null, NMWebProxy webProxy = null);

        ISet<string> GetIdentifiersForPooledHttpClients();
    }
}
