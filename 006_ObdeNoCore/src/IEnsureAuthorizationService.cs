/*
 * Runs a delegate that receives an access token string and returns its result.
 */
using System;
using System.Threading.Tasks;

namespace ObdeNo.Core
{
    public interface IEnsureAuthorizationService
    {
        Task<TResult> TryCallRequiringAuthorization<TResult>(Func<string, Task<TResult>> callRequiringAccessToken);
    }
}
