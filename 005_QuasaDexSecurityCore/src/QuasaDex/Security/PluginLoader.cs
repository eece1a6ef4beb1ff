using MvvmCross.Platform;
using MvvmCross.Platform.Plugins;

namespace QuasaDex.Security
{
    /// <summary>
    /// Secret plugin loader. This makes sure that the security implementations
    /// will be available for resolution in the IoC.
    /// </summary>
    public class PluginLoader
        : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
            Mvx.Resolve<IMvxPluginManager>().EnsurePlatformAdaptionLoaded<PluginLoader>();
        }
    }
}
