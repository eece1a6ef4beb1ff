/*
 * Messenger message carrying the new internet availability, published on the main thread after the
 * matching .NET event.
 */
using MvvmCross.Plugins.Messenger;

namespace QuasaDex.Network.Core.Reachability
{
    public class NMInternetConnectionAvailabilityChangedMessage
        : MvxMessage
    {
        public NMInternetConnectionAvailabilityChangedMessage(object sender, bool isConnected) : base(sender)
        {
            IsConnected = isConnected;
        }

        public bool IsConnected { get; set; }
    }
}
