/*
 * Caches one HttpClient per identifier. Each is created on first request through the registered
 * INMHttpClientFactory or, if none is registered, the default factory.
 */
using System.Collections.Generic;
using System.Net.Http;
using MvvmCross.Platform;

namespace QuasaDex.Network.Core.Http
{
    public class NMHttpClientPool : INMHttpClientPool
    {
        private const string DefaultIdentifier = "DefaultHttpClientInstance";

        private readonly INMHttpClientFactory _httpClientFactory;
        private readonly IDictionary<string, HttpClient> _pool = new Dictionary<string, HttpClient>();

        public NMHttpClientPool()
        {
            if (!Mvx.TryResolve(out _httpClientFactory))
            {
                _httpClientFactory = Mvx.Resolve<INMDefaultHttpClientFactory>();
            }
        }

        public HttpClient GetOrCreateHttpClient(string identifier = null, NMWebProxy webProxy = null)
        {
            // A null identifier shares the single client stored under DefaultIdentifier.
            if (identifier == null)
            {
                identifier = DefaultIdentifier;
            }
    
            // The proxy is only used when the client is created. Later calls with the same
            // identifier return the existing client whatever proxy they pass.
            if (!_pool.ContainsKey(identifier))
            {
                _pool[identifier] = _httpClientFactory.CreateHttpClient(webProxy);
            }

            return _pool[identifier];
        }

        public ISet<string> GetIdentifiersForPooledHttpClients()
        {
            return new HashSet<string>(_pool.Keys);
        }
    }
}
