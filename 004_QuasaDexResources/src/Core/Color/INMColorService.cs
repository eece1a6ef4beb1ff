/*
 * Declares a lookup that turns a string key into an MvvmCross color value.
 */
using MvvmCross.Platform.UI;

namespace QuasaDex.Resources.Core.Color
{
    public interface INMColorService
    {
        MvxColor GetColor(string key);
    }
}
