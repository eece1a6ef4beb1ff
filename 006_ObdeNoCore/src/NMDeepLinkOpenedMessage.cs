/*
 * Messenger message that hands an NMDeepLink to subscribers. The link is stored in a private field
 * and exposed read-only.
 */
using MvvmCross.Plugins.Messenger;

namespace ObdeNo.Core
{
    public class NMDeepLinkOpenedMessage : MvxMessage
    {
		private NMDeepLink _deepLink;

		public NMDeepLinkOpenedMessage(object sender, NMDeepLink deepLink) : base(sender)
        {
			_deepLink = deepLink;
		}

        public NMDeepLink DeepLink
        {
            get
            {
                return _deepLink;
            }
        }
    }
}
