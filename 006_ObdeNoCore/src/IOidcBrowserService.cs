/*
 * Provides the browser used by the OIDC client login and cancels a running login attempt.
 */
using IdentityModel.OidcClient.Browser;

namespace ObdeNo.Core
{
    public interface IOidcBrowserService
    {
        IBrowser GetBrowser();
        void CancelCurrentLoginAttempt();
    }
}
