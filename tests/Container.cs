using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using MvvmCross.Plugins.Messenger;
using Xunit;

// The Mvx container is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public static class Container
    {
        /// <summary>A fresh container with the messenger and a main thread dispatcher that runs at once.</summary>
        public static IMvxMessenger Reset()
        {
            Mvx.ClearAll();
            var messenger = new MvxMessenger();
            Mvx.RegisterSingleton<IMvxMessenger>(messenger);
            Mvx.RegisterSingleton<IMvxMainThreadDispatcher>(new MvxImmediateMainThreadDispatcher());
            return messenger;
        }
    }
}
