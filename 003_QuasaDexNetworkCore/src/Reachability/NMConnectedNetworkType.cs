/*
 * Network kinds reported by reachability. None is the default value, so an unset field reads None.
 */
namespace QuasaDex.Network.Core.Reachability
{
    public enum NMConnectedNetworkType
    {
        None,
        Wifi,
        Mobile
    }
}
