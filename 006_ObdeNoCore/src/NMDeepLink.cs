/*
 * Declares an empty deep link type that holds no link data.
 */
namespace ObdeNo.Core
{
    public class NMDeepLink
    {
    }
}
