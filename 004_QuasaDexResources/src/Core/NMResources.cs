/*
 * Static shortcuts that resolve the color or strings service from the MvvmCross container on every
 * call and pass the key through to it, so the services must be registered before these are used.
 */
using MvvmCross.Platform;
using MvvmCross.Platform.UI;
using QuasaDex.Resources.Core.Color;
using QuasaDex.Resources.Core.I18n;

namespace QuasaDex.Resources.Core
{
    public static class NMResources
    {
        public static MvxColor GetColor(string key)
        {
            return Mvx.Resolve<INMColorService>().GetColor(key);
        }

        public static string GetString(string key)
        {
            return Mvx.Resolve<INMStringsService>().GetString(key);
        }
    }
}
