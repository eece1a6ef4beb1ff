/*
 * Creates HttpClient instances, optionally routed through a given web proxy.
 */
using System.Net.Http;

namespace QuasaDex.Network.Core.Http
{
    public interface INMHttpClientFactory
    {
        HttpClient CreateHttpClient(NMWebProxy webProxy = null);
    }
}
