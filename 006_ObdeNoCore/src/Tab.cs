/*
 * Tabs of the app; Dashboard is first, so it is the default value 0.
 */
namespace ObdeNo.Core
{
    public enum Tab
    {
        Dashboard,
        Info,
        Profile,
    }
}
