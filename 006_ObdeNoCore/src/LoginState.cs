/*
 * Outcomes of a login attempt; Undefined is first, so it is the default value 0.
 */
namespace ObdeNo.Core
{
    public enum LoginState
    {
        Undefined,
        Canceled,
        Failed,
        Success
    }
}
