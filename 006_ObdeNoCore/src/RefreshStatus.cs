/*
 * Refresh states; Refreshed is first, so it is the default value 0.
 */
namespace ObdeNo.Core
{
    public enum RefreshStatus
    {
        Refreshed,
        Refreshing,
        NeedsRefreshing
    }
}
