/*
 * Defines the background and foreground lifecycle messages that NMApp subscribes to; each carries
 * only the sender passed to MvxMessage.
 */
using MvvmCross.Plugins.Messenger;

namespace QuasaDex.Core.Core
{
    // Corresponds to UIApplicationDelegate's ApplicationDidEnterBackground()
    public class NMAppDidEnterBackgroundMessage : MvxMessage
    {
		public NMAppDidEnterBackgroundMessage(object sender) : base(sender)
		{
		}
	}

    // Corresponds to UIApplicationDelegate's ApplicationWillEnterForeground()
    public class NMAppWillEnterForegroundMessage : MvxMessage
    {
		public NMAppWillEnterForegroundMessage(object sender) : base(sender)
        {
		}
	}
}
