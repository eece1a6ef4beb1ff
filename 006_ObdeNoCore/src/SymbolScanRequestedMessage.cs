/*
 * Messenger message for a symbol scan request. It carries a user string that is fixed at
 * construction.
 */
using MvvmCross.Plugins.Messenger;

namespace ObdeNo.Core
{
    public class SymbolScanRequestedMessage : MvxMessage
    {
        public SymbolScanRequestedMessage(object sender, string user) : base(sender)
        {
            User = user;
        }

        public string User { get; private set; }
    }
}
