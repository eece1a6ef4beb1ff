/*
 * Lists the app's build configurations; Develop is the only one.
 */
namespace ObdeNo.Core
{
    public enum AppBuildConfig
    {
        Develop
    }
}
