/*
 * User flow states; Unknown is first, so it is the default value 0.
 */
namespace ObdeNo.Core
{
    public enum UserFlowState
    {
        Unknown,
        ActivityInfoShown,
        ActivityInfoWithButtonShown,
    }
}
