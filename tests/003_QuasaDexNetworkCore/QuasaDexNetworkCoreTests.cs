using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using QuasaDex.Network.Core;
using QuasaDex.Network.Core.BasicAuth;
using QuasaDex.Network.Core.DataTransferMonitor;
using QuasaDex.Network.Core.Http;
using QuasaDex.Network.Core.Reachability;
using Xunit;

namespace Tests.QuasaDexNetworkCore
{
    public class QuasaDexNetworkCoreTests
    {
        private class CountingFactory : INMDefaultHttpClientFactory
        {
            public int Created;
            public HttpClient CreateHttpClient(NMWebProxy webProxy = null) { Created++; return new HttpClient(); }
        }

        [Fact]
        public void PoolKeepsOneClientPerIdentifier()
        {
            Container.Reset();
            var factory = new CountingFactory();
            Mvx.RegisterSingleton<INMDefaultHttpClientFactory>(factory);
            var pool = new NMHttpClientPool();

            var shared = pool.GetOrCreateHttpClient();
            Assert.Same(shared, pool.GetOrCreateHttpClient());
            Assert.NotSame(shared, pool.GetOrCreateHttpClient("other"));
            Assert.Equal(2, factory.Created);
            Assert.Equal(new HashSet<string> { "DefaultHttpClientInstance", "other" }, pool.GetIdentifiersForPooledHttpClients());
        }

        [Fact]
        public void InlineCredentialsBecomeABasicAuthHeader()
        {
            var request = new HttpRequestMessage(HttpMethod.Get, "https://user:secret@example.org/data?x=1");
            new NMBasicAuthService().PrepareHttpRequestMessageWithInlineBasicAuth(request);

            Assert.Equal("https://example.org/data?x=1", request.RequestUri.AbsoluteUri);
            Assert.Equal("Basic", request.Headers.Authorization.Scheme);
            Assert.Equal("dXNlcjpzZWNyZXQ=", request.Headers.Authorization.Parameter);
        }

        private class Reachability : AbstractNMReachabilityService
        {
            public Reachability() { IsStarted = true; }
            public override Task<bool> IsInternetConnectionAvailableAsync() => Task.FromResult(IsConnected);
            public override Task<NMConnectedNetworkType> GetConnectedNetworkTypeAsync() => Task.FromResult(ConnectedNetworkType);
        }

        [Fact]
        public void ReachabilityPublishesOnlyRealChanges()
        {
            var messenger = Container.Reset();
            var connected = new List<bool>();
            var types = new List<NMConnectedNetworkType>();
            var token1 = messenger.Subscribe<NMInternetConnectionAvailabilityChangedMessage>(m => connected.Add(m.IsConnected));
            var token2 = messenger.Subscribe<NMConnectedNetworkTypeChangedMessage>(m => types.Add(m.ConnectedNetworkType));
            var service = new Reachability();
            var events = 0;
            service.InternetConnectionAvailabilityChanged += (s, e) => events++;

            service.IsConnected = true;
            service.IsConnected = true;
            service.IsConnected = false;
            service.ConnectedNetworkType = NMConnectedNetworkType.Wifi;

            Assert.Equal(new[] { true, false }, connected);
            Assert.Equal(2, events);
            Assert.Equal(new[] { NMConnectedNetworkType.Wifi }, types);
            GC.KeepAlive(token1);
            GC.KeepAlive(token2);
        }

        private class Monitor : NMAbstractDataTransferMonitorService
        {
            public readonly List<bool> Visibility = new List<bool>();
            protected override void UpdateDataTransferIndicatorVisibility(bool visible) { lock (Visibility) Visibility.Add(visible); }
        }

        [Fact]
        public async Task IndicatorHidesOnlyAfterTheLastTransferAndADelay()
        {
            Container.Reset();
            var monitor = new Monitor();
            monitor.StartDataTransfer();
            monitor.StartDataTransfer();
            monitor.StopDataTransfer();
            await Task.Delay(700);
            Assert.Equal(new[] { true, true }, monitor.Visibility);

            monitor.StopDataTransfer();
            monitor.StartDataTransfer();
            await Task.Delay(700);
            Assert.Equal(new[] { true, true, true }, monitor.Visibility);

            monitor.StopDataTransfer();
            for (int i = 0; i < 50 && monitor.Visibility.Count < 4; i++) await Task.Delay(100);
            Assert.Equal(new[] { true, true, true, false }, monitor.Visibility);
        }
    }
}
