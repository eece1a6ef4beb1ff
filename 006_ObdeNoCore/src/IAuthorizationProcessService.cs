/*
 * Signs the user in and out through OpenID Connect, refreshes the access token and builds the
 * authorization header values that the backend services send.
 */
using System.Threading;
using System.Threading.Tasks;

namespace ObdeNo.Core
{
    public interface IAuthorizationProcessService
    {
        bool IsAuthorized { get; }
        AuthorizationInfo CurrentAuthorizationInfo { get; }
        string CurrentLoggedInName { get; }

        Task<AuthorizationInfo> AttemptLogin(CancellationToken cancellationToken = default);
        Task<AuthorizationInfo> RefreshAccessToken();
        Task PurgeLoginData();

        string CreateAuthorizationBasicAnonymousValue();
        string CreateAuthorizationBearerValue();
        string CreateDefaultAuthorizationBearerValue();
    }
}
