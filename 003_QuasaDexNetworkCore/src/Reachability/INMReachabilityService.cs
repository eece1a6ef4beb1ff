/*
 * Contract for reachability: async queries for internet availability and connected network type,
 * plus events raised when either changes.
 */
using System;
using System.Threading.Tasks;

namespace QuasaDex.Network.Core.Reachability
{
    public interface INMReachabilityService
    {
        event EventHandler<bool> InternetConnectionAvailabilityChanged;
        event EventHandler<NMConnectedNetworkType> ConnectedNetworkTypeChanged;

        Task<bool> IsInternetConnectionAvailableAsync();

        Task<NMConnectedNetworkType> GetConnectedNetworkTypeAsync();
    }
}
