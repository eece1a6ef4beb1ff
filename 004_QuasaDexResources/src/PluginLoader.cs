/*
 * Offers one shared loader that asks the MvvmCross plugin manager to load the platform-specific
 * adaptation registered for this plugin.
 */
using MvvmCross.Platform;
using MvvmCross.Platform.Plugins;
namespace QuasaDex.Resources
{
    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded() => Mvx.Resolve<IMvxPluginManager>().EnsurePlatformAdaptionLoaded<PluginLoader>();
    }
}
