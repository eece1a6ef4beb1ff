/*
 * Messenger message carrying the new network type, published on the main thread after the
 * ConnectedNetworkTypeChanged event.
 */
using MvvmCross.Plugins.Messenger;

namespace QuasaDex.Network.Core.Reachability
{
    public class NMConnectedNetworkTypeChangedMessage
        : MvxMessage
    {
        public NMConnectedNetworkTypeChangedMessage(object sender, NMConnectedNetworkType connectedNetworkType) : base(sender)
        {
            ConnectedNetworkType = connectedNetworkType;
        }

        public NMConnectedNetworkType ConnectedNetworkType { get; set; }
    }
}
